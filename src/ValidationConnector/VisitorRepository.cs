/*
 * Fronts the visitor module's visitor store. GetAll, Get and GetDocumentById pass straight through
 * with a trace entry. Create, Update and Delete first call the matching VisitorsValidator check,
 * which is created in the constructor over the same connector.
 */
namespace Norvivia.C4.ValidationConnector
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Norvivia.C4.SimpleInterfaces;
    using Norvivia.C4.SimpleInterfaces.RawEntities;
	using Norvivia.Logging;

    class VisitorRepository : IVisitorRepository
    {
        private static readonly Logger _log = Log.CreateLogger(typeof(VisitorRepository).FullName);

        private readonly IConnector _connector;
        private readonly VisitorsValidator _visitorsValidator;

        public VisitorRepository(IConnector connector)
        {
            _connector = connector;
            _visitorsValidator = new VisitorsValidator(connector);
        }

        public List<RawVisitor> GetAll()
        {
            _log.TraceMethod("()", "GetAll");
            return _connector.VisitorModule.Visitors.GetAll();
        }

        public RawVisitor Get(Guid visitorId)
        {
            _log.TraceMethod($"visitorId='{visitorId}'", "Get");
            return _connector.VisitorModule.Visitors.Get(visitorId);
        }

        public void Create(RawVisitor visitor)
        {
            _log.TraceMethod($"visitorId='{visitor.Id}'", "Create");
            // An exception from this check stops the call before the connector creates the
            // visitor; Update and Delete keep the same check-then-write order.
            _visitorsValidator.AssertCanCreateVisitor(visitor);
            _connector.VisitorModule.Visitors.Create(visitor);
        }

        public void Update(RawVisitor visitor)
        {
            _log.TraceMethod($"visitorId='{visitor.Id}'", "Update");
            _visitorsValidator.AssertCanUpdateVisitor(visitor);
            _connector.VisitorModule.Visitors.Update(visitor);
        }

        public void Delete(RawVisitor visitor)
        {
            // Only the method name is traced here, without the visitor's id.
            _log.TraceMethod("()", "Delete");
            _visitorsValidator.AssertCanDeleteVisitor(visitor);
            _connector.VisitorModule.Visitors.Delete(visitor);
        }

        public Stream GetDocumentById(Guid docId)
        {
            _log.TraceMethod($"docId='{docId}'", "GetDocumentById");
            // The stream comes straight from the connector and is returned without being read or
            // wrapped.
            return _connector.VisitorModule.Visitors.GetDocumentById(docId);
        }
    }
}
