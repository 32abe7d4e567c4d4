// Stand-in for the host's file connector, the server that ValidationConnector wraps: every entity in memory, loaded from a JSON data file at Connect.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;

namespace Norvivia.C4.Connectors
{
    /// <summary>
    /// Answers every repository from <see cref="Data"/>. Reads hand out copies, as a server would,
    /// so callers that change what they read do not change the store.
    /// </summary>
    public class FileConnector : IConnector
    {
        internal static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        /// <summary>
        /// The loaded data; public so that a test can change it.
        /// </summary>
        public FileConnectorData Data { get; private set; } = new FileConnectorData();

        internal Guid CurrentUserId;

        /// <summary>
        /// When each log was stored: at Connect for the loaded ones, else at CreateLog.
        /// </summary>
        internal readonly Dictionary<Guid, DateTime> LogStoredTimes = new Dictionary<Guid, DateTime>();

        public FileConnector()
        {
            Messages = new FileMessagePump();
            Persons = new FilePersonRepository(this);
            Devices = new FileDeviceRepository(this);
            Regions = new FileRegionRepository(this);
            Logs = new FileLogRepository(this);
            Drivers = new FileDriverRepository(this);
            Permissions = new FilePermissionRepository(this);
            VisitorModule = new FileVisitorModuleRepository(this);
            Credentials = new FileCredentialRepository(this);
            Event = new FileEventRepository(this);
            Calendars = new FileCalendarRepository(this);
            Enterprise = new FileEnterpriseRepository(this);
            TicketManagement = new FileTicketManagement(this);
            StatusMap = new FileStatusMap(this);
            RegionPresences = new FileRegionPresenceHistory(this);
        }

        /// <summary>
        /// Loads the data file named by <paramref name="serverUrl"/>; the person whose auth_Login
        /// account is <paramref name="userName"/> becomes the logged user. The password is not
        /// checked: sign-in is not rebuilt here.
        /// </summary>
        public ConnectionResult Connect(Uri serverUrl, string userName, string password, out string sessionToken)
        {
            Data = JsonConvert.DeserializeObject<FileConnectorData>(File.ReadAllText(serverUrl.LocalPath), JsonSettings);
            var now = DateTime.UtcNow;
            foreach (var log in Data.Logs)
                LogStoredTimes[log.Id] = now;

            var user = Data.Persons.FirstOrDefault(p => p.Data.GetValueOrDefault<Authentication>("auth_Login") is Authentication login && login.Account == userName);
            sessionToken = user == null ? null : Guid.NewGuid().ToString();
            if (user == null)
                return ConnectionResult.Failed;
            CurrentUserId = user.Id;
            return ConnectionResult.Success;
        }

        public void Disconnect()
        {
            Messages.Stop();
            CurrentUserId = Guid.Empty;
        }

        public void SetUserContext(ConnectedClientId userContext)
        {
            CurrentUserId = userContext.UserId;
        }

        public IMessagePump Messages { get; }
        public IPersonRepository Persons { get; }
        public IDeviceRepository Devices { get; }
        public IRegionRepository Regions { get; }
        public ILogRepository Logs { get; }
        public IDriverRepository Drivers { get; }
        public IPermissionRepository Permissions { get; }
        public IVisitorModuleRepository VisitorModule { get; }
        public ICredentialRepository Credentials { get; }
        public IEventRepository Event { get; }
        public ICalendarRepository Calendars { get; }
        public IEnterpriseRepository Enterprise { get; }
        public ITicketManagement TicketManagement { get; }
        public IStatusMap StatusMap { get; }
        public IRegionPresenceHistory RegionPresences { get; }

        public Dictionary<string, Dictionary<string, string>> GetTranslationResources()
        {
            return Data.Translations;
        }

        internal static T Clone<T>(T value)
        {
            return value == null ? default : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, JsonSettings), JsonSettings);
        }

        /// <summary>
        /// The document with this Id in any stored entity's Data, as a stream over its payload.
        /// </summary>
        internal Stream GetDocument(Guid docId)
        {
            var document = Data.AllEntities().SelectMany(e => e.Data.Values).OfType<SimpleDocument>().FirstOrDefault(d => d.Id == docId);
            return document == null ? null : new MemoryStream(document.Payload);
        }

        /// <summary>
        /// The entities that a filter id names: its filter text from the data file, and the arguments.
        /// </summary>
        internal List<T> Filter<T>(EntityStore<T> store, Guid filterId, IDictionary<string, object> arguments = null) where T : SimpleEntity
        {
            return Data.Filters.TryGetValue(filterId, out var text) ? store.Filter(text, arguments) : new List<T>();
        }
    }

    /// <summary>
    /// The content of the data file.
    /// </summary>
    public class FileConnectorData
    {
        public Dictionary<string, Dictionary<string, string>> Translations { get; set; } = new Dictionary<string, Dictionary<string, string>>();
        public EntityStore<RawPerson> Persons { get; set; } = new EntityStore<RawPerson>();
        public EntityStore<RawDevice> Devices { get; set; } = new EntityStore<RawDevice>();
        public EntityStore<RawRegion> Regions { get; set; } = new EntityStore<RawRegion>();
        public EntityStore<RawLog> Logs { get; set; } = new EntityStore<RawLog>();
        public EntityStore<RawEvent> Events { get; set; } = new EntityStore<RawEvent>();
        public EntityStore<RawCredential> Credentials { get; set; } = new EntityStore<RawCredential>();
        public EntityStore<Permission> Permissions { get; set; } = new EntityStore<Permission>();
        public EntityStore<RawVisitor> Visitors { get; set; } = new EntityStore<RawVisitor>();
        public EntityStore<RawVisit> Visits { get; set; } = new EntityStore<RawVisit>();
        public EntityStore<RawReception> Receptions { get; set; } = new EntityStore<RawReception>();
        public EntityStore<RawCalendar> Calendars { get; set; } = new EntityStore<RawCalendar>();
        public EntityStore<RawEnterprise> Enterprises { get; set; } = new EntityStore<RawEnterprise>();
        public EntityStore<RawTicket> Tickets { get; set; } = new EntityStore<RawTicket>();
        public EntityStore<RawRegionPresence> RegionPresences { get; set; } = new EntityStore<RawRegionPresence>();
        public EntityStore<SimpleDriver> Drivers { get; set; } = new EntityStore<SimpleDriver>();
        public RawVisitorModuleSettings VisitorSettings { get; set; } = new RawVisitorModuleSettings();
        public List<DeviceStatus> Statuses { get; set; } = new List<DeviceStatus>();
        public Dictionary<Guid, string> SubStatuses { get; set; } = new Dictionary<Guid, string>();
        /// <summary>
        /// Device-type rules: a device type and the parent device types it may sit under.
        /// </summary>
        public Dictionary<Guid, List<Guid>> CanAddUnderDefinition { get; set; } = new Dictionary<Guid, List<Guid>>();
        public List<Guid> IngressPointDefinition { get; set; } = new List<Guid>();
        public Dictionary<Guid, string> CardTypes { get; set; } = new Dictionary<Guid, string>();
        public Dictionary<Guid, string> FingerprintTypes { get; set; } = new Dictionary<Guid, string>();
        /// <summary>
        /// Filter texts by filter id.
        /// </summary>
        public Dictionary<Guid, string> Filters { get; set; } = new Dictionary<Guid, string>();

        internal IEnumerable<SimpleEntity> AllEntities()
        {
            return new IEnumerable<SimpleEntity>[]
            {
                Persons, Devices, Regions, Logs, Events, Credentials, Permissions, Visitors, Visits, Receptions,
                Calendars, Enterprises, Tickets, RegionPresences, Drivers
            }.SelectMany(store => store);
        }
    }

    public class DeviceStatus
    {
        public Guid DeviceId { get; set; }
        public List<Guid> Statuses { get; set; } = new List<Guid>();
        public DateTime Changed { get; set; }
    }

    /// <summary>
    /// One kind of entity by Id. Reads give copies and writes store copies.
    /// </summary>
    public class EntityStore<T> : KeyedCollection<Guid, T> where T : SimpleEntity
    {
        protected override Guid GetKeyForItem(T item)
        {
            return item.Id;
        }

        public T Get(Guid id)
        {
            return TryGetValue(id, out var item) ? FileConnector.Clone(item) : null;
        }

        public List<T> GetAll()
        {
            return Find(e => true);
        }

        public List<T> Find(Func<T, bool> predicate)
        {
            return Items.Where(predicate).Select(FileConnector.Clone).ToList();
        }

        public void Put(T item)
        {
            Remove(item.Id);
            Add(FileConnector.Clone(item));
        }

        public void Delete(T item)
        {
            Remove(item.Id);
        }

        public void SetArchived(T item, bool archived)
        {
            if (TryGetValue(item.Id, out var stored))
                stored.Archived = archived;
        }

        /// <summary>
        /// The root and every descendant; empty for an unknown root.
        /// </summary>
        public List<T> Subtree(Guid rootId)
        {
            var ids = new HashSet<Guid>();
            var pending = new Queue<Guid>();
            if (Contains(rootId))
                pending.Enqueue(rootId);
            while (pending.Count > 0)
            {
                var id = pending.Dequeue();
                if (!ids.Add(id))
                    continue;
                foreach (var child in Items.Where(e => e.ParentId == id))
                    pending.Enqueue(child.Id);
            }
            return Find(e => ids.Contains(e.Id));
        }

        /// <summary>
        /// The ancestors, from the parent up to the root.
        /// </summary>
        public List<T> Parents(Guid id)
        {
            var parents = new List<T>();
            while (TryGetValue(id, out var item) && TryGetValue(item.ParentId, out var parent) && parents.All(p => p.Id != parent.Id))
            {
                parents.Add(FileConnector.Clone(parent));
                id = parent.Id;
            }
            return parents;
        }

        /// <summary>
        /// Entities whose Name contains the text, ignoring case, and whose Data equals, as text,
        /// each argument given.
        /// </summary>
        public List<T> Filter(string text, IDictionary<string, object> arguments = null)
        {
            return Find(e => (e.Name ?? string.Empty).Contains(text ?? string.Empty, StringComparison.OrdinalIgnoreCase)
                && (arguments ?? new Dictionary<string, object>()).All(a => e.Data.TryGetValue(a.Key, out var value) && value?.ToString() == a.Value?.ToString()));
        }

        /// <summary>
        /// For each known id, its Data entries whose key starts with one of the prefixes.
        /// </summary>
        public Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> ids)
        {
            return Find(e => ids.Contains(e.Id)).ToDictionary(e => e.Id,
                e => (IDictionary<string, object>)e.Data.Where(d => prefixes.Any(p => d.Key.StartsWith(p, StringComparison.Ordinal))).ToDictionary(d => d.Key, d => d.Value));
        }
    }
}
