/*
 * Checks the refusals of visits, visitors, receptions, logs, tickets, events, calendars and
 * permissions, through one ValidationConnector per test case from Seed.Connect. Most cases build a
 * valid entity, break one field and expect a specific error type inside a ValidationException.
 * Some also check which field the error's Description names. The facts walk one entity through a
 * series of calls, where later refusals rely on the creates that succeeded earlier.
 */
using System;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// The refusals of the visitor module's, the log's, the ticket's, the event's and the
    /// calendar's validators, in the order they check them.
    /// </summary>
    public class RuleTests
    {
        private readonly ValidationConnector _connector = Seed.Connect();

        /// <summary>
        /// Creating this visit succeeds, as the "existing" case and the update test show, even
        /// though IDVisitor names no stored visitor.
        /// </summary>
        private static RawVisit Visit() => new RawVisit { Id = Guid.NewGuid(), Data = { ["IDVisitor"] = Guid.NewGuid(), ["State"] = VisitState.Active } };

        [Theory]
        [InlineData("existing", typeof(EntityAlreadyExistsError))]
        [InlineData("IDVisitor", typeof(RequiredDataError))]
        [InlineData("State", typeof(RequiredDataError))]
        [InlineData("IDReception", typeof(ReferencedEntityDoesNotExistError))]
        [InlineData("IDPerson", typeof(ReferencedEntityDoesNotExistError))]
        [InlineData("IDAccessLevel", typeof(ReferencedEntityDoesNotExistError))]
        [InlineData("reception null", typeof(ReferencedEntityDoesNotExistError))]
        public void Visit_create_refuses(string rule, Type error)
        {
            var visits = _connector.VisitorModule.Visits;
            var visit = Visit();
            // The rule doubles as a Data key. IDVisitor and State, which the valid visit already
            // holds, are blanked to "" and give RequiredDataError. IDReception, IDPerson and
            // IDAccessLevel get a random Guid that names no entity.
            if (rule == "existing")
                visits.Create(visit);
            else if (rule == "reception null")
                visit.Data["IDReception"] = null;
            else if (visit.Data.ContainsKey(rule))
                visit.Data[rule] = "";
            else
                visit.Data[rule] = Guid.NewGuid();

            Seed.Refused(error, () => visits.Create(visit));
        }

        [Theory]
        [InlineData("f8261e23-573b-4610-827b-69384ce4536b", true)]
        [InlineData("62e963ca-f9c3-42f6-ac6d-1924104ea95e", false)]
        [InlineData("bceb7b53-66d2-46e6-ab44-90eb8dfc986a", false)]
        public void Visit_update_checks_references_unless_closed_or_canceled(string state, bool refused)
        {
            var visits = _connector.VisitorModule.Visits;
            var visit = Visit();
            visits.Create(visit);
            // Only the state marked true makes the update check IDReception; for the two states
            // marked false the same unknown reference is accepted.
            visit.Data["State"] = Guid.Parse(state);
            visit.Data["IDReception"] = Guid.NewGuid();

            if (refused)
            {
                Seed.Refused<ReferencedEntityDoesNotExistError>(() => visits.Update(visit));
                // A string IDReception is also refused as a reference that does not exist.
                visit.Data["IDReception"] = "main";
                Seed.Refused<ReferencedEntityDoesNotExistError>(() => visits.Update(visit));
            }
            else
                visits.Update(visit);
            // Whatever the state, updating a visit that was never created and deleting null both
            // give EntityDoesNotExistError.
            Seed.Refused<EntityDoesNotExistError>(() => visits.Update(Visit()));
            Seed.Refused<EntityDoesNotExistError>(() => visits.Delete(null));
        }

        [Fact]
        public void Visitors_and_receptions_refuse_duplicates_unknowns_and_blank_names()
        {
            var module = _connector.VisitorModule;
            var visitor = new RawVisitor { Id = Guid.NewGuid() };
            module.Visitors.Create(visitor);
            // Creating the same visitor twice is refused once the first create has stored it.
            Seed.Refused<EntityAlreadyExistsError>(() => module.Visitors.Create(visitor));
            Seed.Refused<EntityDoesNotExistError>(() => module.Visitors.Update(new RawVisitor { Id = Guid.NewGuid() }));
            Seed.Refused<EntityDoesNotExistError>(() => module.Visitors.Delete(null));

            var reception = new RawReception { Id = Guid.NewGuid(), Name = "Side entrance" };
            // The main reception already exists, so creating it again is a duplicate, and deleting
            // it is refused as a system reception.
            Seed.Refused<EntityAlreadyExistsError>(() => module.Receptions.Create(module.Receptions.Get(ReceptionsValidator.MainReceptionId)));
            // This uses reception's id but no name, and it is refused before storing, so reception
            // is still unknown to the update just below.
            Seed.Refused<NullOrEmptyPropertyError>(() => module.Receptions.Create(new RawReception { Id = reception.Id }));
            Seed.Refused<EntityDoesNotExistError>(() => module.Receptions.Update(reception));
            module.Receptions.Create(reception);
            reception.Name = "";
            Seed.Refused<NullOrEmptyPropertyError>(() => module.Receptions.Update(reception));
            Seed.Refused<EntityDoesNotExistError>(() => module.Receptions.Delete(null));
            Seed.Refused<CannotDeleteSystemReceptionError>(() => module.Receptions.Delete(module.Receptions.Get(ReceptionsValidator.MainReceptionId)));
            // An ordinary reception deletes, and Get then returns null for its id.
            module.Receptions.Delete(reception);
            Assert.Null(module.Receptions.Get(reception.Id));
        }

        [Theory]
        [InlineData("Id")]
        [InlineData("CategoryId")]
        [InlineData("SourceTime")]
        [InlineData("Priority")]
        public void Log_create_names_the_first_missing_field(string missing)
        {
            // SourceTime and Priority are present with null values. Each case removes one field,
            // and the Description must quote that field in single quotes, for example 'Priority'.
            var log = new RawLog { Id = Guid.NewGuid(), CategoryId = LogCategory.DriverInstalled, Data = { ["SourceTime"] = null, ["Priority"] = null } };
            if (missing == "Id")
            {
                // Both Id and CategoryId are emptied, yet the error must name Id, so Id is
                // reported first.
                log.Id = Guid.Empty;
                log.CategoryId = Guid.Empty;
            }
            else if (missing == "CategoryId")
                log.CategoryId = Guid.Empty;
            else
                log.Data.Remove(missing);

            var error = Seed.Refused<RequiredDataError>(() => _connector.Logs.CreateLog(log));
            Assert.Contains($"'{missing}'", error.Description);
        }

        [Fact]
        public void Log_time_ranges_must_end_after_they_start()
        {
            var time = new DateTime(2026, 12, 1);
            // Equal from and to times are refused. A range ending one hour later is accepted and
            // returns no logs.
            Seed.Refused<TimeFromBiggerToError>(() => _connector.Logs.LoadLogsBySourceTime(time, time, 1));
            Assert.Empty(_connector.Logs.LoadLogsBySourceTime(time, time.AddHours(1), 1));
        }

        [Fact]
        public void Ticket_writes_name_the_first_missing_key()
        {
            var ticket = new RawTicket { Id = Guid.NewGuid(), State = TicketState.Acked };
            // A ticket holding only an id and a state is refused on update, and Priority is the
            // first key reported.
            Assert.Contains("'Priority'", Seed.Refused<RequiredDataError>(() => _connector.TicketManagement.Update(ticket)).Description);
        }

        [Fact]
        public void Event_create_refuses_existing_ids_and_missing_parents()
        {
            // Seed.EventRoot already exists in the seeded data, so creating it is a duplicate.
            Seed.Refused<EntityAlreadyExistsError>(() => _connector.Event.Create(new RawEvent { Id = Seed.EventRoot }));
            Seed.Refused<ParentMissingError>(() => _connector.Event.Create(new RawEvent { Id = Guid.NewGuid(), ParentId = Guid.NewGuid() }));
        }

        [Fact]
        public void Calendar_writes_refuse_duplicates_blank_names_and_empty_periods()
        {
            var calendars = _connector.Calendars;
            // From equals To and Name is unset. The steps fix one fault at a time: on update, the
            // unknown id is reported before the name; on create, the name is reported before the
            // period.
            var calendar = new RawCalendar { Id = Guid.NewGuid(), From = new DateTime(2027, 1, 1), To = new DateTime(2027, 1, 1) };
            Seed.Refused<EntityDoesNotExistError>(() => calendars.Update(calendar));
            Seed.Refused<NullOrEmptyPropertyError>(() => calendars.Create(calendar));
            calendar.Name = "Holidays";
            Seed.Refused<TimeFromBiggerToError>(() => calendars.Create(calendar));
            // A one-day period passes, so To only has to come after From.
            calendar.To = calendar.From.AddDays(1);
            calendars.Create(calendar);
            Seed.Refused<EntityAlreadyExistsError>(() => calendars.Create(calendar));
            calendar.Name = "";
            // After a successful create, blanking the name refuses the update with the same error
            // as on create.
            Seed.Refused<NullOrEmptyPropertyError>(() => calendars.Update(calendar));
        }

        [Fact]
        public void Permission_delete_refuses_nothing()
        {
            // Deleting null is refused as an entity that does not exist, as it is for visits,
            // visitors and receptions.
            Seed.Refused<EntityDoesNotExistError>(() => _connector.Permissions.Delete(null));
        }
    }
}
