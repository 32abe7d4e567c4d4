/*
 * Exposes the connector's event store. Lookups of all events, of one event, and of an event's
 * parents or children go straight through. Only Create is validated, by EventValidator, before it
 * is handed to the connector; no update or delete is offered here.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class EventRepository : IEventRepository
    {
        #region IEventRepository Members

        private static readonly Logger _log = Log.CreateLogger(typeof (EventRepository).FullName);

        private readonly IConnector _connector;
        private readonly EventValidator _eventValidator;

        internal EventRepository(IConnector connector)
        {
            _connector = connector;
            // The validator shares this repository's connector instance.
            _eventValidator = new EventValidator(_connector);
        }

        public List<RawEvent> GetAll()
        {
            _log.TraceMethod("()");
            return _connector.Event.GetAll();
        }

        public RawEvent Get(Guid id)
        {
            _log.TraceMethod(string.Format("Id='{0}'", id));
            return _connector.Event.Get(id);
        }

        public List<RawEvent> GetParents(Guid id)
        {
            _log.TraceMethod(string.Format("Id='{0}'", id));
            // Parents and children are both keyed by the event's own id and come from the
            // connector unchanged.
            return _connector.Event.GetParents(id);
        }

        public List<RawEvent> GetChildren(Guid id)
        {
            _log.TraceMethod(string.Format("Id='{0}'", id));
            return _connector.Event.GetChildren(id);
        }

        public void Create(RawEvent simpleEvent)
        {
            _log.TraceMethod(string.Format("EventId='{0}'", simpleEvent.Id));

            // Validation comes first, so the connector only receives events once
            // AssertCanCreateEvent has returned.
            _eventValidator.AssertCanCreateEvent(simpleEvent);

            _connector.Event.Create(simpleEvent);
        }

        #endregion
    }
}
