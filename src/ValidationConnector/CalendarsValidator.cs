/*
 * Checks a calendar before it is created, updated or deleted, reading the stored state through the
 * given connector's Calendars.Get. Each failed check builds an error, logs its code and
 * description, and throws a ValidationException carrying it. Because of this, only the first
 * failure is reported and later checks do not run.
 */
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class CalendarsValidator
    {
        private readonly IConnector _connector;
        private static readonly Logger _log = Log.CreateLogger(typeof(CalendarRepository).FullName);

        internal CalendarsValidator(IConnector connector)
        {
            _connector = connector;
        }

        public void AssertThatCanCreateCalendar(RawCalendar calendar)
        {
            // Create needs the Id to be unused; this lookup runs first, so a duplicate Id is
            // reported even when the name or the time range is also bad.
            if (_connector.Calendars.Get(calendar.Id) != null)
            {
                var error = new EntityAlreadyExistsError(calendar.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            if (string.IsNullOrEmpty(calendar.Name))
            {
                var error = new NullOrEmptyPropertyError(calendar.Id, nameof(RawCalendar.Name));
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            // Equal bounds are rejected too: From 09:00 with To 09:00 fails, and so does To before
            // From.
            if (calendar.To <= calendar.From)
            {
                var error = new TimeFromBiggerToError(calendar.From, calendar.To);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        /// <summary>
        /// The name and time-range rules match those for create, but here the Id must already
        /// exist.
        /// </summary>
        public void AssertThatCanUpdateCalendar(RawCalendar calendar)
        {
            if (_connector.Calendars.Get(calendar.Id) == null)
            {
                var error = new EntityDoesNotExistError(calendar.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            if (string.IsNullOrEmpty(calendar.Name))
            {
                var error = new NullOrEmptyPropertyError(calendar.Id, nameof(RawCalendar.Name));
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }

            if (calendar.To <= calendar.From)
            {
                var error = new TimeFromBiggerToError(calendar.From, calendar.To);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }

        /// <summary>
        /// Delete only checks that the calendar exists; its other fields are not examined.
        /// </summary>
        public void AssertThatCanDeleteCalendar(RawCalendar calendar)
        {
            if (_connector.Calendars.Get(calendar.Id) == null)
            {
                var error = new EntityDoesNotExistError(calendar.Id);
                _log.Validation(error.Code, error.Description);
                throw new ValidationException(error);
            }
        }
    }
}
