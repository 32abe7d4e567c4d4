using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Norvivia.C4.Connectors;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// One test a job, through a ValidationConnector connected to the shipped data as admin.
    /// </summary>
    public class JobTests
    {
        private readonly ValidationConnector _connector = Seed.Connect();

        [Fact]
        public void Connect_sets_the_user_context_with_the_users_language()
        {
            Assert.Equal(Seed.Admin, _connector.Persons.GetCurrentLoggedUser().Id);
            Assert.Equal("Administratoren", _connector.Persons.GetPerson(Seed.Role).Name);
            Assert.Equal(ConnectionResult.Failed, new ValidationConnector().Connect(Seed.DataFile, "nobody", "any", out _));
        }
    }
}
