/*
 * Fronts the visitor module's reception store. Get and GetAll pass straight through with a trace
 * entry. Create, Update and Delete first call the matching ReceptionsValidator check, which is
 * created in the constructor over the same connector.
 */
namespace Norvivia.C4.ValidationConnector
{
    using System;
    using System.Collections.Generic;
    using Norvivia.C4.SimpleInterfaces;
    using Norvivia.C4.SimpleInterfaces.RawEntities;
	using Norvivia.Logging;

    class ReceptionRepository : IReceptionRepository
    {
        private static readonly Logger _log = Log.CreateLogger(typeof(ReceptionRepository).FullName);

        private readonly IConnector _connector;
        private readonly ReceptionsValidator _receptionsValidator;

        public ReceptionRepository(IConnector connector)
        {
            _connector = connector;
            _receptionsValidator = new ReceptionsValidator(connector);
        }

        public List<RawReception> GetAll()
        {
            _log.TraceMethod("()", "GetAll");
            // Reads reach receptions through the connector's visitor module and run no check.
            return _connector.VisitorModule.Receptions.GetAll();

        }

        public RawReception Get(Guid receptionId)
        {
            _log.TraceMethod($"ReceptionId='{receptionId}'", "Get");
            return _connector.VisitorModule.Receptions.Get(receptionId);
        }

        public void Create(RawReception reception)
        {
            _log.TraceMethod($"ReceptionId='{reception.Id}'", "Create");
            // An exception from this check stops the call before the connector creates the
            // reception; Update and Delete use the same order.
            _receptionsValidator.AsserCanCreateReception(reception);
            _connector.VisitorModule.Receptions.Create(reception);
        }

        public void Update(RawReception reception)
        {
            _log.TraceMethod($"ReceptionId='{reception.Id}'", "Update");
            _receptionsValidator.AsserCanUpdateReception(reception);
            _connector.VisitorModule.Receptions.Update(reception);
        }

        public void Delete(RawReception reception)
        {
            // The delete trace carries no id, unlike Create and Update.
            _log.TraceMethod("()", "Delete");
            _receptionsValidator.AssertCanDeleteReception(reception);
            _connector.VisitorModule.Receptions.Delete(reception);
        }
    }
}
