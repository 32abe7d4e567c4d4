using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Norvivia.C4.ConnectorsConfiguration;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Configuration;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    /// <summary>
    /// Implementation <see cref="IConnector"/> interface.
    /// </summary>
    /// <remarks><seealso cref="IConnector"/> for documentation.</remarks>
    internal class ValidationConnector : IConnector
    {
        /// <summary>
        /// Reference to inner private connector.
        /// This is the connector we are extending/wrapping.
        /// </summary>
        private readonly IConnector _connector;

        /// <summary>
        /// Cached instance of <see cref="EventRepository"/>.
        /// </summary>
        private IEventRepository _event;

        /// <summary>
        /// Cached instance of <see cref="CalendarRepository"/>.
        /// </summary>
        private ICalendarRepository _calendars;

        /// <summary>
        /// Created on first access, like Event and Calendars.
        /// </summary>
        private IStatusMap _statusMap;

        /// <summary>
        /// The lightweight log for this class.
        /// </summary>
        private static readonly Logger _log = Log.CreateLogger(typeof(VisitRepository).FullName);

        /// <summary>
        /// The system ID.
        /// </summary>
        private static readonly Guid _systemId = Guid.Parse("f84acbd0-9b48-411e-9bf6-00425b5acf1f");

        /// <summary>
        /// Object used to synchronize access to Translator.Initialize.
        /// </summary>
        private static readonly object _translatorInitializationLock = new object();

        /// <summary>
        /// LogTranslator instance used in more parts of the Connector.
        /// </summary>
        private LogTranslator _logTranslator;

        /// <summary>
        /// Flag whether the Translator has been initialized.
        /// </summary>
        private static bool _translatorInitialized;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>This constructor inherits configuration from the connector wrapped via <see cref="ConnectorsConfiguration"/> service.</remarks>
        public ValidationConnector()
        {
            _log.TraceMethod();

            // Chooses which connector configuration to wrap; an empty setting means the file
            // connector.
            string configurationName = Config.AppSettings.Get("ConnectorConfiguration");

            configurationName = !string.IsNullOrEmpty(configurationName) ? configurationName : ConnectorConfiguration.FileConnector;
            IConnector vanillaConnector = ConnectorsConfiguration.ConnectorsConfiguration.GetConnectorFor(GetType().Assembly.GetName().Name, configurationName);

            Messages = new MessagePump(vanillaConnector);
            Persons = new PersonRepository(vanillaConnector);
            Devices = new DeviceRepository(vanillaConnector);
            Regions = new RegionRepository(vanillaConnector);
            Logs = new LogRepository(vanillaConnector);
            Drivers = new DriverRepository(vanillaConnector);
            Permissions = new PermissionRepository(vanillaConnector);
            VisitorModule = new VisitorModuleRepository(vanillaConnector);
            Credentials = new CredentialRepository(vanillaConnector);
            Enterprise = new EnterpriseRepository(vanillaConnector);
            TicketManagement = new TicketManagement(vanillaConnector);
            RegionPresences = new RegionPresenceHistory(vanillaConnector);

            // also allow messages from the connector to go through us
            vanillaConnector.Messages.OnMessage += OnMessageFromConnector;
            // Events are re-raised from this connector so subscribers see it as the sender and
            // logs arrive translated.
            vanillaConnector.Messages.OnStateChanged += OnStateChangedFromConnector;

            _connector = vanillaConnector;
        }

        public ConnectionResult Connect(Uri serverUrl, string userName, string password, out string sessionToken)
        {
            var result = _connector.Connect(serverUrl, userName, password, out sessionToken);

            // Checked by type name because the file connector never sets a user context itself
            // after connecting.
            if (result == ConnectionResult.Success && _connector.GetType().Name == "FileConnector")
            {
                // When file connector simulates connection, it does not call OnConnectedClientIdChanged and we need to call SetUserContext as the real connectors do
                // The value of ConnectedClientId so far does not matter so just fake it
                RawPerson logUser = Persons.GetCurrentLoggedUser();
                // Only the user id matters here; the client id is generated and the address is
                // loopback.
                ConnectedClientId userContext = new ConnectedClientId(Guid.NewGuid(), logUser.Id, ClientType.UiClient, "127.0.0.1");
                SetUserContext(userContext);
            }

            return result;
        }

        public void Disconnect()
        {
            _log.TraceMethod();

            _connector.Messages.OnMessage -= OnMessageFromConnector;
            _connector.Messages.OnStateChanged -= OnStateChangedFromConnector;
            _connector.Disconnect();
        }

        public void SetUserContext(ConnectedClientId userContext)
        {
            _log.Trace($"UserID='{userContext.UserId}'");

            _connector.SetUserContext(userContext);

            // The resource table is static, so only the first user context in the process loads
            // it.
            lock (_translatorInitializationLock)
            {
                if (!_translatorInitialized)
                {
                    Translator.Initialize(_connector.GetTranslationResources());
                    _translatorInitialized = true;
                }
            }

            // For the system user no culture is set and logs stay untranslated.
            if (!userContext.UserId.Equals(_systemId))
            {

                RawPerson user = _connector.Persons.GetPerson(userContext.UserId);

                if (user == null)
                {
                    // Thrown after the translator was already initialised, so that step is not
                    // undone.
                    throw new InvalidOperationException("Logged user not found");
                }

                CultureInfo culture = GetUserCulture(user);

                // Preload all events
                var events = _connector.Event.GetAll().ToDictionary(e => e.Id, e => e.RsxKey);

                // One translator instance is shared so logs from every source use the same culture
                // and event keys.
                var logTranslator = new LogTranslator(culture, events);

                ((LogRepository)Logs).LogTranslator = logTranslator;
                ((PersonRepository)Persons).Culture = culture;
                ((DeviceRepository)Devices).Culture = culture;
                ((TicketManagement)TicketManagement).LogTranslator = logTranslator;
                _logTranslator = logTranslator;


                ((DeviceRepository)Devices).DeviceCommandsTranslator = new DeviceCommandsTranslator(culture);
            }
        }

        public IMessagePump Messages { get; set; }

        public IPersonRepository Persons { get; set; }

        public IDeviceRepository Devices { get; set; }

        public IRegionRepository Regions { get; set; }

        public ILogRepository Logs { get; set; }

        public IDriverRepository Drivers { get; set; }

        public IPermissionRepository Permissions { get; set; }

        public IVisitorModuleRepository VisitorModule { get; set; }

        public ICredentialRepository Credentials { get; set; }

        public IEventRepository Event => _event ?? (_event = new EventRepository(_connector));

        public ICalendarRepository Calendars => _calendars ?? (_calendars = new CalendarRepository(_connector));

        public IEnterpriseRepository Enterprise { get; set; }
        public ITicketManagement TicketManagement { get; set; }

        public IStatusMap StatusMap => _statusMap ?? (_statusMap = new StatusMap(_connector));

        public IRegionPresenceHistory RegionPresences { get; }

        /// <summary>
        /// Get all resource sets. Invokes the connector method.
        /// </summary>
        /// <returns>Returns the translation tables in a dictionary where the index is the name of the resource set.</returns>
        public Dictionary<string, Dictionary<string, string>> GetTranslationResources()
        {
            return _connector.GetTranslationResources();
        }

        /// <summary>
        /// Translates log messages and propagates the event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMessageFromConnector(object sender, MessageEventArgs e)
        {
            if (e.Message.CategoryId == MessageCategory.Log)
            {
                if (e.Message.SimpleEntity is RawLog log)
                {
                    // Null-conditional because logs can arrive before any non-system user context
                    // sets a translator.
                    _logTranslator?.TranslateLogs(new List<RawLog> { log });
                }
            }
            
            ((MessagePump)Messages).InvokeOnMessage(this, e);
        }

        /// <summary>
        /// Re-raised with this connector as sender.
        /// </summary>
        private void OnStateChangedFromConnector(object sender, MessagePumpStateChangedEventArgs e)
        {
            ((MessagePump)Messages).InvokeOnStateChanged(this, e);
        }

        /// <summary>
        /// Gets information about current logging culture from logged user data.
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        private static CultureInfo GetUserCulture(RawPerson user)
        {
            _log.TraceMethod();

            // The person's own Language setting takes precedence over the inherited one.
            if (user.Data.TryGetValue("Language", out object lang) || user.Data.TryGetValue("inh_Language", out lang))
            {
                // The stored value carries a "Language." prefix, e.g. "Language.de-DE" gives
                // "de-DE"; shorter values make Substring throw.
                var culture = (lang as string)?.Substring("Language.".Length);
                if (!string.IsNullOrEmpty(culture))
                {
                    return new CultureInfo(culture);
                }
            }

            // Used when neither language is set or the value ends at the prefix.
            return new CultureInfo("en-GB");
        }
    }
}
