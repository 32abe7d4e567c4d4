/*
 * Front for the connector's region presence records. Reads, including filtered reads that take an
 * argument dictionary, pass straight through. Create, update and delete each run the matching
 * RegionPresenceValidator assertion before the connector call. Every call first logs a trace entry
 * carrying the relevant id.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.ValidationConnector.Validators;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class RegionPresenceHistory : IRegionPresenceHistory
    {
        private readonly RegionPresenceValidator _regionPresenceValidator;

        private static readonly Logger _log = Log.CreateLogger(typeof (RegionPresenceHistory).FullName);

        private readonly IConnector _connector;

        internal RegionPresenceHistory(IConnector connector)
        {
            _connector = connector;
            // The validator is built on the same connector instance as the store calls.
            _regionPresenceValidator = new RegionPresenceValidator(connector);
        }

        #region IRegionPresenceHistory Members

        #region Non Modifier Methodes
        public List<RawRegionPresence> GetAll()
        {
            _log.TraceMethod("()");
            return _connector.RegionPresences.GetAll();
        }

        public RawRegionPresence Get(System.Guid id)
        {
            _log.TraceMethod(string.Format("RegionPresenceId='{0}'", id));
            return _connector.RegionPresences.Get(id);
        }

        public List<RawRegionPresence> Filter(Guid filterId, Dictionary<string, object> arguments)
        {
            _log.TraceMethod(string.Format("FilterId='{0}'", filterId));
            // filterId and arguments are passed on unchanged; only the filter id appears in the
            // trace, not the arguments.
            return _connector.RegionPresences.Filter(filterId, arguments);
        }
        #endregion

        public void Create(RawRegionPresence regionPresence)
        {
            // regionPresence.Id is read here, so a null record fails at the trace call before
            // validation.
            _log.TraceMethod(string.Format("RegionPresenceId='{0}'", regionPresence.Id));

            // Runs before the write; if the assertion throws, the connector never receives the
            // record.
            _regionPresenceValidator.AssertThatCanCreateRegionPresence(regionPresence);

            _connector.RegionPresences.Create(regionPresence);
        }

        public void Update(RawRegionPresence regionPresence)
        {
            _log.TraceMethod(string.Format("RegionPresenceId='{0}'", regionPresence.Id));

            // Update follows the same validate-then-write order as Create.
            _regionPresenceValidator.AssertThatCanUpdateRegionPresence(regionPresence);

            _connector.RegionPresences.Update(regionPresence);
        }

        public void Delete(RawRegionPresence regionPresence)
        {
            _log.TraceMethod(string.Format("RegionPresenceId='{0}'", regionPresence.Id));

            // Deletes are validated as well, so a rejected delete leaves the record in place.
            _regionPresenceValidator.AssertThatCanDeleteRegionPresence(regionPresence);

            _connector.RegionPresences.Delete(regionPresence);
        }
        #endregion
    }
}
