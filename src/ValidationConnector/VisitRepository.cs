/*
 * Serves visit reads and writes by tracing each call and forwarding it to the Visits repository of
 * the given connector's visitor module. Create, Update and Delete first call the matching
 * VisitsValidator assertion, so an exception thrown there stops the write from reaching the
 * connector. Read methods add no checks and return the inner results unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    /// <summary>
    /// Implementation of IVisitRepository interface.
    /// </summary>
    /// <remarks><seealso cref="IVisitRepository"/> for documentation.</remarks>
    internal class VisitRepository : IVisitRepository
    {
        /// <summary>
        /// Private field of <see cref="IConnector"/> type.
        /// </summary>
        private readonly IConnector _connector;

        /// <summary>
        /// Built once per repository from the same connector, so validation looks at the same store
        /// the writes go to.
        /// </summary>
        private readonly VisitsValidator _visitsValidator;

        /// <summary>
        /// The lightweight log for this class.
        /// </summary>
        private static readonly Logger _log = Log.CreateLogger(typeof(VisitRepository).FullName);

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connector">Private field of <see cref="IConnector"/> type.</param>
        public VisitRepository(IConnector connector)
        {
            this._connector = connector;
            _visitsValidator = new VisitsValidator(connector);
        }

        /// <summary>
        /// This method returns list of all visits.
        /// </summary>
        /// <returns>Returns list of <see cref="RawVisit"/> instances.</returns>
        /// <remarks><seealso cref="IVisitRepository.GetAll()"/> for documentation.</remarks>
        public List<RawVisit> GetAll()
        {
            _log.TraceMethod();
            return _connector.VisitorModule.Visits.GetAll();
        }

        /// <summary>
        /// Filtering by reception and by visit state is done by the inner repository; this overload
        /// only passes both ids through.
        /// </summary>
        public List<RawVisit> GetAll(Guid receptionId, Guid visitState)
        {
            _log.TraceMethod($"ReceptionId={receptionId}, VisitStateId={visitState}");
            return _connector.VisitorModule.Visits.GetAll(receptionId, visitState);
        }

        public RawVisit GetVisit(Guid visitId)
        {
            _log.TraceMethod($"visitId='{visitId}'");
            return _connector.VisitorModule.Visits.GetVisit(visitId);
        }

        public List<RawVisit> Filter(Guid receptionId)
        {
            _log.TraceMethod($"ReceptionId='{receptionId}'");
            return _connector.VisitorModule.Visits.Filter(receptionId);
        }

        public void Create(RawVisit visit)
        {
            _log.TraceMethod($"visit='{visit.Id}'");
            // Must run before the forward; in the other order, an invalid visit would be stored
            // before the error is raised.
            _visitsValidator.AssertCanCreateVisit(visit);
            _connector.VisitorModule.Visits.Create(visit);
        }

        public void Update(RawVisit visit)
        {
            _log.TraceMethod($"visit='{visit.Id}'");
            _visitsValidator.AssertCanUpdateVisit(visit);
            _connector.VisitorModule.Visits.Update(visit);
        }

        public void Delete(RawVisit visit)
        {
            // Unlike Create and Update, this trace carries no visit id.
            _log.TraceMethod();
            _visitsValidator.AssertCanDeleteVisit(visit);
            _connector.VisitorModule.Visits.Delete(visit);
        }

        public List<RawCredential> GetCredentials(Guid visitId)
        {
            _log.TraceMethod($"visit='{visitId}'");
            return _connector.VisitorModule.Visits.GetCredentials(visitId);
        }

        /// <summary>
        /// The stream comes straight from the inner repository; this method neither reads nor
        /// disposes it, so closing it is left to the caller.
        /// </summary>
        public Stream GetDocumentById(Guid docId)
        {
            _log.TraceMethod($"DocumentId='{docId}'");
            return _connector.VisitorModule.Visits.GetDocumentById(docId);
        }
    }
}
