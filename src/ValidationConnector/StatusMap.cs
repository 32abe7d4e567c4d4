/*
 * Logs and then forwards status map calls to the connector without validation: adding a device,
 * moving it under a new parent, and running a query. Its logger has the fixed name "StatusMap",
 * and it uses plain Trace rather than TraceMethod.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class StatusMap : IStatusMap
    {
        #region IStatusMap Members

        private static readonly Logger _log = Log.CreateLogger("StatusMap");

        private readonly IConnector _connector;

        internal StatusMap(IConnector connector)
        {
            _connector = connector;
        }

        public void Add(RawDevice entity)
        {
            _log.Trace(string.Format("DeviceEntityId='{0}'", entity.Id));

            _connector.StatusMap.Add(entity);
        }

        public void ChangeParent(RawDevice entity, Guid newParentId)
        {
            // Only the new parent id is logged, not the device id.
            _log.Trace(string.Format("NewParentId='{0}'", newParentId));

            _connector.StatusMap.ChangeParent(entity, newParentId);
        }

        public Dictionary<Guid, List<Guid>> Get(dynamic dynQuery)
        {
            // dynQuery is dynamic, so these calls are bound at run time and the logged text is
            // whatever the query object formats to.
            _log.Trace(string.Format("dynQuery='{0}'", dynQuery));
            // The dynamic result is converted to the dictionary type at run time, so a result of
            // another type fails here rather than at compile time.
            return _connector.StatusMap.Get(dynQuery);
        }

        #endregion
    }
}
