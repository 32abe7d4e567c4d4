/*
 * Runs ValidationConnector's repositories and message pump end to end against the seeded data, one
 * fact for each area. Most facts follow one pattern: read seeded entities back, often translated
 * into the logged-in user's language, then create, update, archive, restore and delete a new
 * entity. They assert that invalid writes are refused with a named error, while imports go through
 * unchecked. A few facts build a FileConnector themselves and wrap it in MessagePump or
 * DeviceRepository, so they can change the file's data or observe what the wrapper passes on. Each
 * fact gets a fresh connector, so its writes stay local.
 */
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
            // Connect has logged in as the seeded admin, and the seeded role's name comes back as
            // Administratoren. A login that matches no user returns ConnectionResult.Failed
            // instead of throwing.
            Assert.Equal(Seed.Admin, _connector.Persons.GetCurrentLoggedUser().Id);
            Assert.Equal("Administratoren", _connector.Persons.GetPerson(Seed.Role).Name);
            Assert.Equal(ConnectionResult.Failed, new ValidationConnector().Connect(Seed.DataFile, "nobody", "any", out _));
        }

        [Fact]
        public void Visitor_module_keeps_visitors_with_visits_and_system_receptions()
        {
            // A visitor with an active visit cannot be deleted, and the refusal's Description
            // names the visit id. Once the visit is gone the visitor can be deleted. The general
            // reception cannot be deleted at all.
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

            // The int written to the settings is read back as a long, so the assertion compares
            // with 10L; a plain 10 would not be equal.
            var settings = module.Settings.Get();
            settings.Data["MaxVisitDays"] = 10;
            module.Settings.Update(settings);
            Assert.Equal(10L, module.Settings.Get().Data["MaxVisitDays"]);
        }

        [Fact]
        public void Messages_pass_commands_logs_and_statuses_and_refuse_the_rest()
        {
            // Commands, logs and statuses pass. A status passes even with a random CategoryId,
            // while a person with no category is refused as the wrong type, so the SimpleEntity's
            // type decides the message check. A command without DeviceId is refused for missing
            // data.
            var pump = _connector.Messages;
            pump.Start();

            Assert.True(pump.Send(new RawMessage { CategoryId = MessageCategory.Command, SimpleEntity = new RawCommand { Data = { ["DeviceId"] = Seed.Door } } }));
            Assert.True(pump.Send(new RawMessage { CategoryId = MessageCategory.Log, SimpleEntity = new RawLog() }));
            Assert.True(pump.Send(new RawMessage { CategoryId = Guid.NewGuid(), SimpleEntity = new RawStatus() }));
            Seed.Refused<WrongMessageTypeError>(() => pump.Send(new RawMessage { SimpleEntity = new RawPerson() }));
            Seed.Refused<RequiredDataError>(() => pump.Send(new RawMessage { CategoryId = MessageCategory.Command, SimpleEntity = new RawCommand() }));

            pump.Stop();
            // After Stop, Send returns false instead of throwing.
            Assert.False(pump.Send(new RawMessage { CategoryId = MessageCategory.Log, SimpleEntity = new RawLog() }));
        }

        [Fact]
        public void Message_pump_passes_the_filter_on()
        {
            // MessagePump is built straight on a FileConnector, so the test can read
            // FileMessagePump.FilterId. It shows SetFilter passes the id through and ClearFilter
            // resets it to Guid.Empty.
            var file = new FileConnector();
            var pump = new MessagePump(file);
            var id = Guid.NewGuid();

            pump.SetFilter(id);
            Assert.Equal(id, ((FileMessagePump)file.Messages).FilterId);
            pump.ClearFilter();
            Assert.Equal(Guid.Empty, ((FileMessagePump)file.Messages).FilterId);
        }

        [Fact]
        public void Received_logs_arrive_translated_from_the_connector()
        {
            // Both handlers record their sender. Expecting the connector twice means one state
            // change and one message arrive, and that both are raised with the ValidationConnector
            // as sender. The log's Name arrives as text built from its DriverName.
            var senders = new List<object>();
            RawLog received = null;
            _connector.Messages.OnStateChanged += (sender, e) => senders.Add(sender);
            _connector.Messages.OnMessage += (sender, e) =>
            {
                senders.Add(sender);
                received = (RawLog)e.Message.SimpleEntity;
            };

            _connector.Messages.Start();
            _connector.Messages.Send(new RawMessage { CategoryId = MessageCategory.Log, SimpleEntity = new RawLog { CategoryId = LogCategory.DriverInstalled, Data = { ["DriverName"] = "X" } } });

            Assert.Equal("Treiber X auf Geräte installiert", received.Name);
            Assert.Equal(new object[] { _connector, _connector }, senders);
        }

        [Fact]
        public void Person_reads_translate_roles()
        {
            // Name and Data["Name"] both come back translated, and Description reads "Full
            // access".
            var role = _connector.Persons.LoadPersons().Single(p => p.Id == Seed.Role);

            Assert.Equal("Administratoren", role.Name);
            Assert.Equal("Administratoren", role.Data["Name"]);
            Assert.Equal("Full access", role.Data["Description"]);
            // The role root's subtree returns two entries, and an unknown root gives an empty list
            // rather than an error.
            Assert.Equal(2, _connector.Persons.LoadPersonsSubtree(EntityRoot.RoleRoot).Count);
            Assert.Empty(_connector.Persons.LoadPersonsSubtree(Guid.NewGuid()));
        }

        [Fact]
        public void Person_writes_are_checked_and_imports_are_not()
        {
            var persons = _connector.Persons;
            var person = new RawPerson
            {
                Id = Guid.NewGuid(), ParentId = EntityRoot.Person, CategoryId = PersonCategory.Person,
                Data = { ["Name"] = "Eva", ["#Photo"] = new SimpleDocument { Id = Guid.NewGuid(), Payload = Seed.Png } },
                Credentials = new List<RawCredential> { new RawCredential { Id = Guid.NewGuid(), CategoryId = CredentialCategory.Card, CardTypeId = Seed.CardType, Code = "12a" } }
            };
            // A card code containing a letter is refused. With digits only, the create succeeds
            // together with the photo.
            Seed.Refused<InvalidCardNumberError>(() => persons.CreatePerson(person));
            person.Credentials[0].Code = "123";
            persons.CreatePerson(person);

            person.Data["Name"] = "Eva B.";
            // An auth_Login entry with Windows authentication is accepted on update.
            person.Data["auth_Login"] = new Authentication { Type = AuthenticationType.WindowsAuthentication, Account = "eva" };
            persons.UpdatePerson(person);
            Assert.Equal("Eva B.", persons.GetPerson(person.Id).Data["Name"]);
            // Three bytes that are not an image make the update fail with InvalidImageFormatError.
            person.Data["#Photo"] = new SimpleDocument { Payload = new byte[] { 1, 2, 3 } };
            Seed.Refused<InvalidImageFormatError>(() => persons.UpdatePerson(person));

            persons.ArchivePerson(person);
            Assert.True(persons.GetPerson(person.Id).Archived);
            persons.RestorePerson(person);
            Assert.False(persons.GetPerson(person.Id).Archived);
            // The seeded role cannot be archived because it is a reference entity, and the person
            // root cannot be deleted.
            Seed.Refused<CannotArchiveReferenceEntityError>(() => persons.ArchivePerson(persons.GetPerson(Seed.Role)));

            Seed.Refused<ArchiveOrDeleteRootError>(() => persons.DeletePerson(persons.GetPerson(EntityRoot.Person)));
            persons.DeletePerson(person);
            Assert.Null(persons.GetPerson(person.Id));

            // Import stores a person whose parent id matches nothing and which has no category,
            // reusing the deleted person's id, which shows imports skip the write checks.
            persons.ImportPerson(new List<RawPerson> { new RawPerson { Id = person.Id, ParentId = Guid.NewGuid(), Data = { ["Photo"] = "x" } } });
            Assert.NotNull(persons.GetPerson(person.Id));
        }

        [Fact]
        public void Device_reads_translate_commands_and_the_root_name()
        {
            var devices = _connector.Devices;

            // Door commands and the device root name come back translated. GetAllParents lists the
            // ancestors nearest first (controller, device root, super root), and the root's name
            // is translated there too.
            Assert.Equal(new[] { "Öffnen", "Sperren" }, devices.GetDevice(Seed.Door).Commands.Values);
            Assert.Equal("Geräte", devices.LoadDevices().Single(d => d.Id == EntityRoot.Device).Name);
            Assert.Equal(new[] { Seed.Controller, EntityRoot.Device, EntityRoot.DeviceSuperRoot }, devices.GetAllParents(Seed.Door).Select(d => d.Id));
            Assert.Equal("Geräte", devices.GetAllParents(Seed.Door)[1].Name);
            // Statuses read since DateTime.MinValue report the door as Normal. The type map and
            // the ingress list return the seeded definitions.
            Assert.Equal(new[] { StatusCategory.Normal }, devices.GetStatuses(DateTime.MinValue)[Seed.Door]);
            Assert.Equal("Battery low", devices.GetSubStatuses().Values.Single());
            Assert.Equal(new[] { Seed.ControllerType }, devices.GetCanAddUnderDefinition()[Seed.DoorType]);
            Assert.Equal(new[] { Seed.DoorType }, devices.GetIngressPointDefinition());
            Assert.Empty(devices.LoadDevicesSubtree(Guid.NewGuid()));
        }

        [Fact]
        public void Device_writes_are_checked_and_imports_are_not()
        {
            var devices = _connector.Devices;
            var door = new RawDevice { Id = Guid.NewGuid(), ParentId = Seed.Controller, CategoryId = DeviceCategory.Door, Name = "Side door", Data = { ["DeviceTypeId"] = Seed.DoorType } };
            devices.CreateDevice(door);
            Seed.Refused<EntityAlreadyExistsError>(() => devices.CreateDevice(door));

            door.Name = "Back door";
            devices.UpdateDevice(door);
            Assert.Equal("Back door", devices.GetDevice(door.Id).Name);
            // Changing the door's category to Relay on update is refused.
            door.CategoryId = DeviceCategory.Relay;
            Seed.Refused<CannotChangeCategoryError>(() => devices.UpdateDevice(door));

            devices.ArchiveDevice(door);
            Assert.True(devices.GetDevice(door.Id).Archived);
            devices.RestoreDevice(door);
            Assert.False(devices.GetDevice(door.Id).Archived);
            Seed.Refused<CannotArchiveReferenceEntityError>(() => devices.ArchiveDevice(devices.GetDevice(Seed.AccessLevel)));

            // The seeded door counts as running, so its delete is refused while the new door
            // deletes.
            Seed.Refused<DeleteRunningDeviceError>(() => devices.DeleteDevice(devices.GetDevice(Seed.Door)));
            devices.DeleteDevice(door);
            Assert.Null(devices.GetDevice(door.Id));

            // Import accepts a device with a parent id that matches nothing and no category or
            // type.
            devices.ImportDevice(new List<RawDevice> { new RawDevice { Id = door.Id, ParentId = Guid.NewGuid() } });
            Assert.NotNull(devices.GetDevice(door.Id));
        }

        [Fact]
        public void A_driver_installed_log_refreshes_the_device_type_rules()
        {
            // Works on a FileConnector directly so the test can edit the file's
            // CanAddUnderDefinition. Adding a rule for the reader type is not enough on its own:
            // the repository keeps the rules it read earlier. It reloads them only after a
            // DriverInstalled log is sent through the file's messages, and then the reader is
            // accepted under the door.
            var file = Seed.ConnectFile();
            var devices = new DeviceRepository(file);
            var reader = new RawDevice { Id = Guid.NewGuid(), ParentId = Seed.Door, CategoryId = DeviceCategory.CardReader, Data = { ["DeviceTypeId"] = Seed.ReaderType } };
            Seed.Refused<WrongDeviceTypeUnderError>(() => devices.CreateDevice(reader));

            file.Data.CanAddUnderDefinition[Seed.ReaderType] = new List<Guid> { Seed.DoorType };
            Seed.Refused<WrongDeviceTypeUnderError>(() => devices.CreateDevice(reader));
            file.Messages.Send(new RawMessage { CategoryId = MessageCategory.Log, SimpleEntity = new RawLog { CategoryId = LogCategory.DriverInstalled } });

            devices.CreateDevice(reader);
            Assert.NotNull(file.Devices.GetDevice(reader.Id));
        }

        [Fact]
        public void Regions_are_read_and_checked_on_write()
        {
            var regions = _connector.Regions;
            // The region root reads back as Site, and the admin is its one present person.
            Assert.Equal("Site", regions.GetRegion(EntityRoot.Region).Name);
            Assert.Equal(Seed.Admin, regions.GetPresentPersons(EntityRoot.Region).Single().PersonId);

            var hall = new RawRegion { Id = Guid.NewGuid(), ParentId = EntityRoot.Region, CategoryId = RegionCategory.Region, Name = "Hall" };
            regions.CreateRegion(hall);
            hall.Name = "Big hall";
            regions.UpdateRegion(hall);
            Assert.Equal("Big hall", regions.GetRegion(hall.Id).Name);
            regions.ArchiveRegion(hall);
            Assert.True(regions.GetRegion(hall.Id).Archived);
            regions.RestoreRegion(hall);
            Assert.False(regions.GetRegion(hall.Id).Archived);

            Seed.Refused<ArchiveOrDeleteRootError>(() => regions.DeleteRegion(regions.GetRegion(EntityRoot.Region)));
            regions.DeleteRegion(hall);
            Assert.Null(regions.GetRegion(hall.Id));
        }

        [Fact]
        public void Logs_are_loaded_translated_and_checked_on_create()
        {
            var logs = _connector.Logs;
            var from = new DateTime(2026, 1, 1);
            var to = new DateTime(2027, 1, 1);

            // This window holds exactly one seeded log, found both by source time and by the
            // "driver" text search.
            Assert.Equal(Seed.DriverLogText, logs.LoadLogsBySourceTime(from, to, 10).Single().Name);
            Assert.Equal(Seed.DriverLogText, logs.GetLogs("driver", from, to, 10).Single().Name);
            // Swapped bounds are refused with TimeFromBiggerToError.
            Seed.Refused<TimeFromBiggerToError>(() => logs.LoadLogsByCreateTime(to, from, 10));

            var log = new RawLog { Id = Guid.NewGuid(), CategoryId = LogCategory.DriverInstalled, Data = { ["SourceTime"] = DateTime.UtcNow } };
            // A log without Priority is refused. With Priority and an attached document it is
            // accepted.
            Seed.Refused<RequiredDataError>(() => logs.CreateLog(log));
            var documentId = Guid.NewGuid();
            log.Data["Priority"] = 1;
            log.Data["#Document"] = new SimpleDocument { Id = documentId, Payload = new byte[] { 1, 2 } };
            logs.CreateLog(log);

            // The count of two includes the log just created.
            Assert.Equal(2, logs.LoadLogsByCreateTime(DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(5), 10).Count);
            // The document is returned as a stream, which the test casts to MemoryStream; its
            // bytes match the payload stored with the log.
            using (var document = (MemoryStream)logs.GetDocumentById(documentId))
                Assert.Equal(new byte[] { 1, 2 }, document.ToArray());
        }

        [Fact]
        public void Tickets_translate_their_logs_and_are_checked_on_write()
        {
            var tickets = _connector.TicketManagement;
            var ticket = tickets.GetTicket(Seed.Ticket);
            // The ticket's associated log has the same translated name as in the log reads.
            Assert.Equal(Seed.DriverLogText, ticket.LogAssociations.Single().Name);

            var created = new RawTicket { Id = Guid.NewGuid(), State = TicketState.None, Data = { ["Priority"] = 1 } };
            // Creating a ticket needs Severity as well as Priority, and an update with an empty
            // State is refused.
            Seed.Refused<RequiredDataError>(() => tickets.Create(created));
            created.Data["Severity"] = 2;
            tickets.Create(created);
            created.State = Guid.Empty;
            Seed.Refused<NullOrEmptyPropertyError>(() => tickets.Update(created));

            tickets.Delete(created);
            Assert.Null(tickets.GetTicket(created.Id));
        }

        [Fact]
        public void Credentials_are_read_and_checked_on_write()
        {
            var credentials = _connector.Credentials;
            Assert.Equal(Seed.Card, credentials.GetByHolder(Seed.Admin).Single().Id);
            Assert.Equal("EM 125 kHz", credentials.GetEnabledCardTypes()[Seed.CardType]);

            // GetRandomPins(4) returns one PIN whose code is four digits. It is created for the
            // admin, and a later change of its holder is refused on update.
            var pin = credentials.GetRandomPins(4).Single();
            Assert.Matches("^[0-9]{4}$", pin.Code);
            pin.HolderId = Seed.Admin;
            credentials.Create(pin);
            Seed.Refused<EntityAlreadyExistsError>(() => credentials.Create(pin));
            pin.HolderId = Seed.Company;
            Seed.Refused<CannotChangeCredentialHolderError>(() => credentials.Update(pin));

            var combinationId = Guid.NewGuid();
            // The admin now holds the seeded card and the new PIN, so the combination has two
            // members. Reusing the combination id is refused even with an empty list.
            credentials.MergeCredentials(credentials.GetByHolder(Seed.Admin), combinationId);
            Assert.Equal(2, credentials.GetCredentialsByCombinationId(combinationId).Count);
            Seed.Refused<DuplicityCombinationIdError>(() => credentials.MergeCredentials(new List<RawCredential>(), combinationId));
            // A merged PIN cannot be deleted until it is unmerged. Unmerging the same id a second
            // time fails because the combination no longer exists.
            Seed.Refused<CannotDeleteMergedCredentialError>(() => credentials.Delete(credentials.GetById(pin.Id)));

            credentials.UnmergeCredentials(combinationId);
            Seed.Refused<CombinationIdDoesNotExistError>(() => credentials.UnmergeCredentials(combinationId));
            credentials.Delete(credentials.GetById(pin.Id));
            Assert.Null(credentials.GetById(pin.Id));
        }

        [Fact]
        public void Permissions_are_checked_on_write_and_refused_in_bulk()
        {
            var permissions = _connector.Permissions;
            var permission = new Permission { Id = Guid.NewGuid() };
            permissions.Create(permission);
            Seed.Refused<EntityAlreadyExistsError>(() => permissions.Create(permission));
            permissions.Update(permission);
            Seed.Refused<EntityDoesNotExistError>(() => permissions.Update(new Permission { Id = Guid.NewGuid() }));
            permissions.Delete(permission);
            Assert.Null(permissions.GetPermission(permission.Id));

            // Single-entity writes are checked for existence, while the list overload of Create
            // throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => permissions.Create(new List<Permission> { new Permission { Id = Guid.NewGuid() } }));
        }

        [Fact]
        public void Events_are_read_and_checked_on_create()
        {
            var events = _connector.Event;
            // The DriverInstalled log category is also an event id, whose parent is the event
            // root. A new event can be created under the root but is refused under
            // DriverInstalled.
            Assert.Equal(new[] { Seed.EventRoot }, events.GetParents(LogCategory.DriverInstalled).Select(e => e.Id));
            Assert.Equal(LogCategory.DriverInstalled, events.GetChildren(Seed.EventRoot).Single().Id);

            var created = new RawEvent { Id = Guid.NewGuid(), ParentId = Seed.EventRoot };
            events.Create(created);
            Assert.NotNull(events.Get(created.Id));
            Seed.Refused<CanAddUnderError>(() => events.Create(new RawEvent { Id = Guid.NewGuid(), ParentId = LogCategory.DriverInstalled }));
        }

        [Fact]
        public void Calendars_are_checked_on_write()
        {
            var calendars = _connector.Calendars;
            var calendar = new RawCalendar { Id = Guid.NewGuid(), Name = "Holidays", From = new DateTime(2027, 1, 1), To = new DateTime(2027, 1, 2) };
            calendars.Create(calendar);
            Assert.Equal("Holidays", calendars.GetAll().Single().Name);

            calendar.To = calendar.From;
            // To equal to From is refused, so a calendar needs From strictly before To.
            Seed.Refused<TimeFromBiggerToError>(() => calendars.Update(calendar));
            calendars.Delete(calendar);
            Seed.Refused<EntityDoesNotExistError>(() => calendars.Delete(calendar));
        }

        [Fact]
        public void Region_presences_are_checked_on_write()
        {
            var presences = _connector.RegionPresences;
            // The seeded data holds one presence. Creating it again is refused, and once it is
            // deleted both update and delete report it missing.
            var presence = presences.GetAll().Single();
            Seed.Refused<EntityAlreadyExistsError>(() => presences.Create(presence));
            presences.Update(presence);
            presences.Delete(presence);
            Assert.Null(presences.Get(presence.Id));
            Seed.Refused<EntityDoesNotExistError>(() => presences.Update(presence));
            Seed.Refused<EntityDoesNotExistError>(() => presences.Delete(presence));
        }

        [Fact]
        public void Enterprises_pass_through()
        {
            var enterprises = _connector.Enterprise;
            var enterprise = new RawEnterprise { Id = Guid.NewGuid(), Name = "Branch" };

            // CreateEnterprise returns a collection holding the new enterprise. The empty result
            // after delete shows the seeded data has no other enterprise.
            Assert.Equal(enterprise.Id, enterprises.CreateEnterprise(enterprise).Single().Id);
            enterprises.ArchiveEnterprise(enterprise);
            Assert.True(enterprises.GetEnterprise(enterprise.Id).Archived);
            enterprises.DeleteEnterprise(enterprise);
            Assert.Empty(enterprises.LoadEnterprises());
        }

        [Fact]
        public void Drivers_of_a_driver_manager_are_loaded()
        {
            Assert.Equal("Door driver", _connector.Drivers.LoadDrivers(Seed.DriverManager).Single().Name);
        }

        [Fact]
        public void Status_map_answers_the_statuses_under_a_device()
        {
            var map = _connector.StatusMap;
            var door = _connector.Devices.GetDevice(Seed.Door);
            // The map is given the controller and the door. Get on the controller returns statuses
            // keyed by the devices under it, with the door Normal. After the door is moved to
            // another parent, it drops out of the controller's result.
            map.Add(_connector.Devices.GetDevice(Seed.Controller));
            map.Add(door);

            Assert.Equal(new[] { StatusCategory.Normal }, map.Get(Seed.Controller)[Seed.Door]);
            map.ChangeParent(door, Guid.NewGuid());
            Assert.False(map.Get(Seed.Controller).ContainsKey(Seed.Door));
        }

        [Fact]
        public void Translation_resources_come_from_the_connector()
        {
            // Resources are keyed by culture and then by key; de-DE Devices.Root is the text read
            // back for the device root name above.
            Assert.Equal("Geräte", _connector.GetTranslationResources()["de-DE"]["Devices.Root"]);
        }
    }
}
