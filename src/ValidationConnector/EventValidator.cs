/*
 * Checks, before an event is created, that its id is not already taken, that its parent exists and
 * that the parent allows children, looking both up through the connector's Event store. Each
 * failed check builds an error, logs its code and description, and throws a ValidationException
 * carrying it, so the first failing check ends the method and later ones never run.
 */
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class EventValidator
    {
        private static readonly Logger _log = Log.CreateLogger(typeof(EventValidator).FullName);
        private readonly IConnector _connector;

        internal EventValidator(IConnector connector)
        {
            _connector = connector;
        }

        public void AssertCanCreateEvent(RawEvent simpleEvent)
        {
            if (_connector.Event.Get(simpleEvent.Id) != null)
            {
                var error = new EntityAlreadyExistsError(simpleEvent.Id);

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }

            // Reached only when the id is free; the parent fetched here is reused by the CanAdd
            // check below.
            var parent = _connector.Event.Get(simpleEvent.ParentId);

            if (parent == null)
            {
                var error = new ParentMissingError(simpleEvent.Id, simpleEvent.ParentId);

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }

            if (!parent.CanAdd)
            {
                var error = new CanAddUnderError(simpleEvent.Id, simpleEvent.ParentId);

                _log.Validation(error.Code, error.Description);

                throw new ValidationException(error);
            }
        }
    }
}
