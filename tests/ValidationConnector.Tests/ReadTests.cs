/*
 * Checks that reads through the connector's persons, devices, logs and tickets return translated
 * text from the shipped data. Each theory maps a read name to one repository call with a switch
 * expression. Single-entity reads are wrapped in lists, so the same assertion covers every call.
 * Role names are expected in German for most person reads and in English for current-user reads.
 * LoadNakedPersons is expected to give the raw key. Device commands stay untranslated for naked
 * and filter reads, while the device root name is translated on every device read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// Which reads translate: each read of persons, devices, logs and tickets, against the shipped
    /// data. The admin reads German.
    /// </summary>
    public class ReadTests
    {
        /// <summary>
        /// The window starts at a fixed point and ends one day after the current UTC time, so
        /// entries written up to the moment of the run fall inside it.
        /// </summary>
        private static readonly DateTime From = new DateTime(2026, 1, 1);
        private static readonly DateTime To = DateTime.UtcNow.AddDays(1);

        private readonly ValidationConnector _connector = Seed.Connect();

        [Theory]
        [InlineData("LoadPersonsBasic", "Administratoren")]
        [InlineData("LoadPersonsSubtree", "Administratoren")]
        [InlineData("LoadPersonsSubtreeBasic", "Administratoren")]
        [InlineData("GetPersonBasic", "Administratoren")]
        [InlineData("GetCurrentLoggedUser", "Administrators")]
        [InlineData("GetCurrentLoggedUserBasic", "Administrators")]
        [InlineData("IdentifyByPhoto", "Administratoren")]
        [InlineData("FilterPerson", "Administratoren")]
        [InlineData("LoadNakedPersons", "Roles.Administrator")]
        public void Person_reads_translate_role_names(string read, string roleName)
        {
            var persons = _connector.Persons;
            // The current-user reads need a user context, and this one is built for Seed.Role, so
            // the role is the entity returned. These rows expect the English name.
            if (read.StartsWith("GetCurrentLoggedUser"))
                _connector.SetUserContext(Seed.UserContext(Seed.Role));
            if (read == "IdentifyByPhoto")
            {
                // The naked copy of the role gets a photo of Seed.Png and is imported back, so
                // IdentifyByPhoto with the same bytes can find it.
                var role = persons.LoadNakedPersons().Single(p => p.Id == Seed.Role);
                role.Data["#Photo"] = new SimpleDocument { Id = Guid.NewGuid(), Payload = Seed.Png };
                persons.ImportPerson(new List<RawPerson> { role });
            }

            var result = read switch
            {
                "LoadPersonsBasic" => persons.LoadPersonsBasic(),
                "LoadPersonsSubtree" => persons.LoadPersonsSubtree(EntityRoot.RoleRoot),
                "LoadPersonsSubtreeBasic" => persons.LoadPersonsSubtreeBasic(EntityRoot.RoleRoot),
                "GetPersonBasic" => new List<RawPerson> { persons.GetPersonBasic(Seed.Role) },
                "GetCurrentLoggedUser" => new List<RawPerson> { persons.GetCurrentLoggedUser() },
                "GetCurrentLoggedUserBasic" => new List<RawPerson> { persons.GetCurrentLoggedUserBasic() },
                "IdentifyByPhoto" => new List<RawPerson> { persons.IdentifyByPhoto(Seed.Png) },
                "FilterPerson" => persons.FilterPerson("roles."),
                _ => persons.LoadNakedPersons()
            };

            // Single throws unless the role appears exactly once, so a missing or duplicated role
            // fails the test.
            Assert.Equal(roleName, result.Single(p => p.Id == Seed.Role).Name);
        }

        [Theory]
        [InlineData("LoadDevices", true)]
        [InlineData("LoadDevicesBasic", true)]
        [InlineData("LoadDevicesSubtree", true)]
        [InlineData("LoadDevicesSubtreeBasic", true)]
        [InlineData("GetDevice", true)]
        [InlineData("GetDeviceBasic", true)]
        [InlineData("LoadNakedDevices", false)]
        [InlineData("FilterDevice", false)]
        public void Device_reads_translate_the_root_name_and_most_commands(string read, bool commandsTranslated)
        {
            var devices = _connector.Devices;
            var result = read switch
            {
                "LoadDevices" => devices.LoadDevices(),
                "LoadDevicesBasic" => devices.LoadDevicesBasic(),
                "LoadDevicesSubtree" => devices.LoadDevicesSubtree(EntityRoot.DeviceSuperRoot),
                "LoadDevicesSubtreeBasic" => devices.LoadDevicesSubtreeBasic(EntityRoot.DeviceSuperRoot),
                "GetDevice" => new List<RawDevice> { devices.GetDevice(Seed.Door), devices.GetDevice(EntityRoot.Device) },
                "GetDeviceBasic" => new List<RawDevice> { devices.GetDeviceBasic(Seed.Door), devices.GetDeviceBasic(EntityRoot.Device) },
                "LoadNakedDevices" => devices.LoadNakedDevices(),
                _ => devices.FilterDevice(Seed.Filter).Concat(devices.FilterDevice("devices.root")).ToList()
            };

            // Commands.Values is compared in order against the pair for the read, German or
            // English.
            Assert.Equal(commandsTranslated ? new[] { "Öffnen", "Sperren" } : new[] { "Open", "Lock" }, result.Single(d => d.Id == Seed.Door).Commands.Values);
            Assert.Equal("Geräte", result.Single(d => d.Id == EntityRoot.Device).Name);
        }

        [Theory]
        [InlineData("LoadLogsByCreateTime")]
        [InlineData("GetLogs by filter id")]
        [InlineData("GetLogs by page")]
        [InlineData("LoadTickets")]
        [InlineData("FilterTickets")]
        [InlineData("FilterTickets with arguments")]
        public void Log_and_ticket_reads_translate_the_logs(string read)
        {
            var logs = _connector.Logs;
            var tickets = _connector.TicketManagement;
            var result = read switch
            {
                "LoadLogsByCreateTime" => logs.LoadLogsByCreateTime(From, To, 5),
                "GetLogs by filter id" => logs.GetLogs(Seed.Filter, From, To, 5),
                "GetLogs by page" => logs.GetLogs(Seed.Filter, new Dictionary<string, object> { ["Priority"] = 1 }, new Paging { PageSize = 5 }),
                "LoadTickets" => tickets.LoadTickets().Single().LogAssociations,
                "FilterTickets" => tickets.FilterTickets(Seed.Filter).Single().LogAssociations,
                _ => tickets.FilterTickets(Seed.Filter, new Dictionary<string, object> { ["Severity"] = "2" }).Single().LogAssociations
            };

            // Exactly one log is expected, and its name must equal Seed.DriverLogText.
            Assert.Equal(Seed.DriverLogText, result.Single().Name);
        }
    }
}
