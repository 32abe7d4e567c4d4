/*
 * Forwards reads and updates of the visitor module's settings to the connector, adding only a
 * trace entry. Unlike the other visitor-module repositories here, it builds no validator, so
 * Update passes settings on unchecked.
 */
namespace Norvivia.C4.ValidationConnector
{
    using Norvivia.C4.SimpleInterfaces;
    using Norvivia.C4.SimpleInterfaces.RawEntities;
	using Norvivia.Logging;

	internal class VisitorSettingsRepository : IVisitorSettingsRepository
    {
        private static readonly Logger _log = Log.CreateLogger(typeof( VisitorSettingsRepository).FullName);

        private readonly IConnector _connector;
        public VisitorSettingsRepository(IConnector connector)
        {
            _connector = connector;
        }

        public RawVisitorModuleSettings Get()
        {
            _log.TraceMethod("()", "Get");
            return _connector.VisitorModule.Settings.Get();
        }

        public void Update(RawVisitorModuleSettings visitorModuleSettings)
        {
            _log.TraceMethod("()", "Update");
            // The settings object is passed to the connector as given.
            _connector.VisitorModule.Settings.Update(visitorModuleSettings);
        }
    }
}
