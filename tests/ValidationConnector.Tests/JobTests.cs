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

        [Fact]
        public void Visitor_module_keeps_visitors_with_visits_and_system_receptions()
        {
            var module = _connector.VisitorModule;
            var visitor = new RawVisitor { Id = Guid.NewGuid(), Name = "Guest" };
            module.Visitors.Create(visitor);
            var visit = new RawVisit { Id = Guid.NewGuid(), Data = { ["IDVisitor"] = visitor.Id, ["State"] = VisitState.Active, ["IDReception"] = ReceptionsValidator.MainReceptionId } };
            module.Visits.Create(visit);

            Assert.Equal(visit.Id, module.Visits.GetAll(ReceptionsValidator.MainReceptionId, VisitState.Active).Single().Id);
            Assert.Contains(visit.Id.ToString(), Seed.Refused<DeleteActiveVisitError>(() => module.Visitors.Delete(visitor)).Description);

            module.Visits.Delete(visit);
            module.Visitors.Delete(visitor);
            Assert.Null(module.Visitors.Get(visitor.Id));
            Seed.Refused<CannotDeleteSystemReceptionError>(() => module.Receptions.Delete(module.Receptions.Get(ReceptionsValidator.GeneralReceptionId)));

            var settings = module.Settings.Get();
            settings.Data["MaxVisitDays"] = 10;
            module.Settings.Update(settings);
            Assert.Equal(10L, module.Settings.Get().Data["MaxVisitDays"]);
        }
    }
}
