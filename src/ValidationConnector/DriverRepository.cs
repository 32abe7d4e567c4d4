/*
 * Forwards driver loading for one driver manager id to the connector's Drivers member after a
 * trace; there is no validation or translation, and the connector's list is returned as is.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class DriverRepository : IDriverRepository
    {
        private static readonly Logger _log = Norvivia.Logging.Log.CreateLogger(typeof(DriverRepository).FullName);

        private readonly IConnector _connector;

        internal DriverRepository(IConnector connector)
        {
            _connector = connector;
        }

        public List<SimpleDriver> LoadDrivers(Guid driverManagerId)
        {
            _log.TraceMethod($"GetId='{driverManagerId}'");
            return _connector.Drivers.LoadDrivers(driverManagerId);
        }

    }
}
