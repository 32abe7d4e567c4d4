/*
 * Wraps the connector's calendar store so that reads pass straight through, while create, update
 * and delete first run the matching CalendarsValidator assertion. Each call writes a trace entry
 * before doing anything else. The connector write only runs once the assertion has returned.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class CalendarRepository : ICalendarRepository
    {
        #region ICalendarRepository Members

        private static readonly Logger _log = Log.CreateLogger(typeof (CalendarRepository).FullName);

        private readonly IConnector _connector;
        private readonly CalendarsValidator _calendarsValidator;

        public CalendarRepository(IConnector connector)
        {
            _connector = connector;
            // The validator is built on the same connector instance that the writes go through.
            _calendarsValidator = new CalendarsValidator(connector);  
        }

        #region Non Mofidier Methodes

        public List<RawCalendar> GetAll()
        {
            _log.TraceMethod("()");
            return _connector.Calendars.GetAll();
        }

        #endregion

        public RawCalendar Get(Guid calendarId)
        {
            _log.TraceMethod(string.Format("CalendarId='{0}'", calendarId));
            return _connector.Calendars.Get(calendarId);
        }

        public void Create(RawCalendar calendar)
        {
            // calendar.Id is read here, so a null calendar fails at this trace call, before
            // validation is reached.
            _log.TraceMethod(string.Format("CalendarId='{0}'", calendar.Id));

            // Checked before the connector write; if the assertion throws, nothing is created.
            _calendarsValidator.AssertThatCanCreateCalendar(calendar);

            _connector.Calendars.Create(calendar);
        }

        public void Update(RawCalendar calendar)
        {
            _log.TraceMethod(string.Format("CalendarId='{0}'", calendar.Id));

            // Same order as Create: the assertion must return before the update reaches the
            // connector.
            _calendarsValidator.AssertThatCanUpdateCalendar(calendar);

            _connector.Calendars.Update(calendar);
        }

        public void Delete(RawCalendar calendar)
        {
            _log.TraceMethod(string.Format("CalendarId='{0}'", calendar.Id));

            // Deletes are validated too, so a calendar the validator rejects stays in the store.
            _calendarsValidator.AssertThatCanDeleteCalendar(calendar);

            _connector.Calendars.Delete(calendar);
        }

        #endregion
    }
}
