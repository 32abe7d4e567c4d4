/*
 * Passes enterprise reads and writes straight to the connector's Enterprise member, logging a
 * trace of each call first. Unlike the credential, device and log repositories, it holds no
 * validator or translator. As a result, create, update, import, delete, archive and restore reach
 * the connector with no check made in this class.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    internal class EnterpriseRepository : IEnterpriseRepository
    {
        private static readonly Logger _log = Log.CreateLogger(typeof(EnterpriseRepository).FullName);

        private readonly IConnector _connector;

        internal EnterpriseRepository(IConnector connector)
        {
            _connector = connector;
        }

        public List<RawEnterprise> LoadEnterprises()
        {
            _log.TraceMethod();
            return _connector.Enterprise.LoadEnterprises();
        }

        public RawEnterprise GetEnterprise(Guid enterpriseId)
        {
            _log.TraceMethod($"EnterpriseId='{enterpriseId}'");
            return _connector.Enterprise.GetEnterprise(enterpriseId);
        }

        /// <summary>
        /// Returns whatever list the connector produces for the create; this method neither builds
        /// nor inspects it.
        /// </summary>
        public List<RawEnterprise> CreateEnterprise(RawEnterprise enterprise)
        {
            _log.TraceMethod($"Enterprise='{enterprise}'");
            return _connector.Enterprise.CreateEnterprise(enterprise);
        }

        public void UpdateEnterprise(RawEnterprise enterprise)
        {
            _log.TraceMethod($"Enterprise='{enterprise}'");
            _connector.Enterprise.UpdateEnterprise(enterprise);
        }

        /// <summary>
        /// The whole batch is handed over in one call; nothing here checks for an empty or null
        /// list.
        /// </summary>
        public void ImportEnterprise(List<RawEnterprise> enterprises)
        {
            _log.TraceMethod($"Enterprises='{enterprises}'");
            _connector.Enterprise.ImportEnterprise(enterprises);
        }

        public void DeleteEnterprise(RawEnterprise enterprise)
        {
            _log.TraceMethod($"Enterprise='{enterprise}'");
            _connector.Enterprise.DeleteEnterprise(enterprise);
        }

        public void ArchiveEnterprise(RawEnterprise enterprise)
        {
            _log.TraceMethod($"Enterprise='{enterprise}'");
            _connector.Enterprise.ArchiveEnterprise(enterprise);
        }

        public void RestoreEnterprise(RawEnterprise enterprise)
        {
            _log.TraceMethod($"Enterprise='{enterprise}'");
            _connector.Enterprise.RestoreEnterprise(enterprise);
        }
    }
}
