/*
 * Groups the four visitor-module repositories. The constructor builds each one once over the same
 * connector, so they all forward to one back end, and the get-only properties keep them fixed for
 * this object's life.
 */
namespace Norvivia.C4.ValidationConnector
{
    using Norvivia.C4.SimpleInterfaces;
    using Norvivia.C4.SimpleInterfaces.RawEntities;
	using Norvivia.Logging;

    class VisitorModuleRepository : IVisitorModuleRepository
    {

        internal VisitorModuleRepository(IConnector connector)
        {
            Visitors = new VisitorRepository(connector);
            Visits = new VisitRepository(connector);
            Receptions = new ReceptionRepository(connector);
            Settings = new VisitorSettingsRepository(connector);
        }

        public IVisitorRepository Visitors { get; }
        public IVisitRepository Visits { get; }
        public IReceptionRepository Receptions { get; }
        public IVisitorSettingsRepository Settings { get; }
    }
}
