// Stand-in for the host's file connector: its message pump and repositories, each doing the work on FileConnector.Data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.RawEntities;

namespace Norvivia.C4.Connectors
{
    /// <summary>
    /// While started, every message sent is handed to the subscribers, as the server echoes it.
    /// </summary>
    public class FileMessagePump : IMessagePump
    {
        public event EventHandler<MessageEventArgs> OnMessage;
        public event EventHandler<MessagePumpStateChangedEventArgs> OnStateChanged;

        public bool Started { get; private set; }
        public Guid FilterId { get; private set; }

        public bool Send(RawMessage message)
        {
            if (!Started)
                return false;
            OnMessage?.Invoke(this, new MessageEventArgs(message));
            return true;
        }

        public void Start()
        {
            Started = true;
            OnStateChanged?.Invoke(this, new MessagePumpStateChangedEventArgs(true));
        }

        public void Stop()
        {
            Started = false;
            OnStateChanged?.Invoke(this, new MessagePumpStateChangedEventArgs(false));
        }

        public void SetFilter(Guid filterId)
        {
            FilterId = filterId;
        }

        public void ClearFilter()
        {
            FilterId = Guid.Empty;
        }
    }

    /// <summary>
    /// Get, create, update and delete on one store, shared by the plain repositories.
    /// </summary>
    public class FileStoreRepository<T> where T : SimpleEntity
    {
        protected readonly FileConnector Connector;
        private readonly Func<FileConnectorData, EntityStore<T>> _storeOf;

        internal FileStoreRepository(FileConnector connector, Func<FileConnectorData, EntityStore<T>> storeOf)
        {
            Connector = connector;
            _storeOf = storeOf;
        }

        protected EntityStore<T> Store => _storeOf(Connector.Data);

        public List<T> GetAll() => Store.GetAll();
        public T Get(Guid id) => Store.Get(id);
        public void Create(T entity) => Store.Put(entity);
        public void Update(T entity) => Store.Put(entity);
        public void Delete(T entity) => Store.Delete(entity);
        public Stream GetDocumentById(Guid docId) => Connector.GetDocument(docId);
        public Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> ids) => Store.LoadLazyData(prefixes, ids);
    }

    public class FilePersonRepository : FileStoreRepository<RawPerson>, IPersonRepository
    {
        internal FilePersonRepository(FileConnector connector) : base(connector, d => d.Persons) { }

        public List<RawPerson> LoadPersons() => GetAll();
        public List<RawPerson> LoadNakedPersons() => GetAll();
        public List<RawPerson> LoadPersonsBasic() => GetAll();
        public List<RawPerson> LoadPersonsSubtree(Guid subtreeRootId) => Store.Subtree(subtreeRootId);
        public List<RawPerson> LoadPersonsSubtreeBasic(Guid subtreeRootId) => Store.Subtree(subtreeRootId);
        public RawPerson GetPerson(Guid personId) => Get(personId);
        public RawPerson GetPersonBasic(Guid personId) => Get(personId);
        public RawPerson GetCurrentLoggedUser() => Get(Connector.CurrentUserId);
        public RawPerson GetCurrentLoggedUserBasic() => Get(Connector.CurrentUserId);

        public RawPerson IdentifyByPhoto(byte[] photoDataBytes)
        {
            return Store.Find(p => p.Data.GetValueOrDefault<SimpleDocument>("#Photo")?.Payload?.SequenceEqual(photoDataBytes) == true).FirstOrDefault();
        }

        public List<RawPerson> FilterPerson(Guid filterId) => Connector.Filter(Store, filterId);
        public List<RawPerson> FilterPerson(string filter) => Store.Filter(filter);
        public List<RawPerson> FilterPersons(Guid filterId, Dictionary<string, dynamic> arguments) => Connector.Filter(Store, filterId, arguments);
        public List<RawCredential> GetCredentials(Guid personId) => Connector.Data.Credentials.Find(c => c.HolderId == personId);
        public void CreatePerson(RawPerson person) => Create(person);
        public void UpdatePerson(RawPerson person) => Update(person);
        public void ImportPerson(List<RawPerson> persons) => persons.ForEach(Update);
        public void DeletePerson(RawPerson person) => Delete(person);
        public void ArchivePerson(RawPerson person) => Store.SetArchived(person, true);
        public void RestorePerson(RawPerson person) => Store.SetArchived(person, false);
    }

    public class FileDeviceRepository : FileStoreRepository<RawDevice>, IDeviceRepository
    {
        internal FileDeviceRepository(FileConnector connector) : base(connector, d => d.Devices) { }

        public List<RawDevice> LoadDevices() => GetAll();
        public List<RawDevice> LoadNakedDevices() => GetAll();
        public List<RawDevice> LoadDevicesBasic() => GetAll();
        public List<RawDevice> LoadDevicesSubtree(Guid subtreeRootId) => Store.Subtree(subtreeRootId);
        public List<RawDevice> LoadDevicesSubtreeBasic(Guid subtreeRootId) => Store.Subtree(subtreeRootId);
        public RawDevice GetDevice(Guid deviceId) => Get(deviceId);
        public RawDevice GetDeviceBasic(Guid deviceId) => Get(deviceId);
        public List<RawDevice> FilterDevice(Guid filterId) => Connector.Filter(Store, filterId);
        public List<RawDevice> FilterDevice(string filter) => Store.Filter(filter);
        public void CreateDevice(RawDevice device) => Create(device);
        public void UpdateDevice(RawDevice device) => Update(device);
        public void ImportDevice(List<RawDevice> devices) => devices.ForEach(Update);
        public void DeleteDevice(RawDevice device) => Delete(device);
        public void ArchiveDevice(RawDevice device) => Store.SetArchived(device, true);
        public void RestoreDevice(RawDevice device) => Store.SetArchived(device, false);

        /// <summary>
        /// The statuses changed at or after <paramref name="changedFrom"/>; the default gives all.
        /// </summary>
        public Dictionary<Guid, List<Guid>> GetStatuses(DateTime changedFrom = default)
        {
            return Connector.Data.Statuses.Where(s => s.Changed >= changedFrom).ToDictionary(s => s.DeviceId, s => s.Statuses.ToList());
        }

        public Dictionary<Guid, string> GetSubStatuses() => new Dictionary<Guid, string>(Connector.Data.SubStatuses);
        public Dictionary<Guid, List<Guid>> GetCanAddUnderDefinition() => Connector.Data.CanAddUnderDefinition.ToDictionary(d => d.Key, d => d.Value.ToList());
        public List<Guid> GetIngressPointDefinition() => Connector.Data.IngressPointDefinition.ToList();
        public List<RawDevice> GetAllParents(Guid deviceId) => Store.Parents(deviceId);
    }

    public class FileRegionRepository : FileStoreRepository<RawRegion>, IRegionRepository
    {
        internal FileRegionRepository(FileConnector connector) : base(connector, d => d.Regions) { }

        public List<RawRegion> LoadRegions() => GetAll();
        public List<RawRegion> LoadNakedRegions() => GetAll();
        public List<RawRegion> LoadRegionsBasic() => GetAll();
        public List<RawRegion> LoadRegionsSubtree(Guid subtreeRootId) => Store.Subtree(subtreeRootId);
        public List<RawRegion> LoadRegionsSubtreeBasic(Guid subtreeRootId) => Store.Subtree(subtreeRootId);
        public RawRegion GetRegion(Guid regionId) => Get(regionId);
        public RawRegion GetRegionBasic(Guid regionId) => Get(regionId);
        public List<RawRegion> FilterRegion(Guid filterId) => Connector.Filter(Store, filterId);
        public List<RawRegion> FilterRegion(string filter) => Store.Filter(filter);

        /// <summary>
        /// The persons of the region presences (Data IDRegion, IDPerson) of that region.
        /// </summary>
        public List<PersonInRegion> GetPresentPersons(Guid regionId)
        {
            return Connector.Data.RegionPresences.Find(p => p.Data.GetValueOrDefault<Guid>("IDRegion") == regionId)
                .Select(p => new PersonInRegion { PersonId = p.Data.GetValueOrDefault<Guid>("IDPerson"), RegionId = regionId }).ToList();
        }

        public void CreateRegion(RawRegion region) => Create(region);
        public void UpdateRegion(RawRegion region) => Update(region);
        public void ImportRegion(List<RawRegion> regions) => regions.ForEach(Update);
        public void DeleteRegion(RawRegion region) => Delete(region);
        public void ArchiveRegion(RawRegion region) => Store.SetArchived(region, true);
        public void RestoreRegion(RawRegion region) => Store.SetArchived(region, false);
    }

    public class FileLogRepository : FileStoreRepository<RawLog>, ILogRepository
    {
        internal FileLogRepository(FileConnector connector) : base(connector, d => d.Logs) { }

        public List<RawLog> LoadLogsBySourceTime(DateTime utcFrom, DateTime utcTo, int top) => Newest(Store.GetAll(), SourceTime, utcFrom, utcTo, top);
        public List<RawLog> LoadLogsByCreateTime(DateTime utcFrom, DateTime utcTo, int top) => Newest(Store.GetAll(), StoredTime, utcFrom, utcTo, top);
        public List<RawLog> GetLogs(Guid filterId, DateTime utcFrom, DateTime utcTo, int top) => Newest(Connector.Filter(Store, filterId), SourceTime, utcFrom, utcTo, top);
        public List<RawLog> GetLogs(string filter, DateTime utcFrom, DateTime utcTo, int top) => Newest(Store.Filter(filter), SourceTime, utcFrom, utcTo, top);

        public List<RawLog> GetLogs(Guid filterId, Dictionary<string, object> arguments, Paging page)
        {
            var logs = Connector.Filter(Store, filterId, arguments).OrderByDescending(SourceTime);
            return (page == null ? logs : logs.Skip(page.PageIndex * page.PageSize).Take(page.PageSize)).ToList();
        }

        public void CreateLog(RawLog log)
        {
            Create(log);
            Connector.LogStoredTimes[log.Id] = DateTime.UtcNow;
        }

        private static DateTime SourceTime(RawLog log) => log.Data.GetValueOrDefault<DateTime>("SourceTime");

        private DateTime StoredTime(RawLog log) => Connector.LogStoredTimes.GetValueOrDefault(log.Id);

        private static List<RawLog> Newest(List<RawLog> logs, Func<RawLog, DateTime> time, DateTime utcFrom, DateTime utcTo, int top)
        {
            return logs.Where(l => time(l) >= utcFrom && time(l) <= utcTo).OrderByDescending(time).Take(top).ToList();
        }
    }

    public class FileDriverRepository : IDriverRepository
    {
        private readonly FileConnector _connector;

        internal FileDriverRepository(FileConnector connector)
        {
            _connector = connector;
        }

        public List<SimpleDriver> LoadDrivers(Guid driverManagerId) => _connector.Data.Drivers.Find(d => d.ParentId == driverManagerId);
    }

    public class FilePermissionRepository : FileStoreRepository<Permission>, IPermissionRepository
    {
        internal FilePermissionRepository(FileConnector connector) : base(connector, d => d.Permissions) { }

        public Permission GetPermission(Guid permissionId) => Get(permissionId);
        public void Create(List<Permission> permissions) => permissions.ForEach(Create);
    }

    public class FileVisitorModuleRepository : IVisitorModuleRepository
    {
        internal FileVisitorModuleRepository(FileConnector connector)
        {
            Visitors = new FileVisitorRepository(connector);
            Visits = new FileVisitRepository(connector);
            Receptions = new FileReceptionRepository(connector);
            Settings = new FileVisitorSettingsRepository(connector);
        }

        public IVisitorRepository Visitors { get; }
        public IVisitRepository Visits { get; }
        public IReceptionRepository Receptions { get; }
        public IVisitorSettingsRepository Settings { get; }
    }

    public class FileVisitorRepository : FileStoreRepository<RawVisitor>, IVisitorRepository
    {
        internal FileVisitorRepository(FileConnector connector) : base(connector, d => d.Visitors) { }
    }

    /// <summary>
    /// A visit names its reception, visitor and state in Data: IDReception, IDVisitor, State.
    /// </summary>
    public class FileVisitRepository : FileStoreRepository<RawVisit>, IVisitRepository
    {
        internal FileVisitRepository(FileConnector connector) : base(connector, d => d.Visits) { }

        public List<RawVisit> GetAll(Guid receptionId, Guid visitState)
        {
            return Store.Find(v => v.Data.GetValueOrDefault<Guid>("IDReception") == receptionId && v.Data.GetValueOrDefault<Guid>("State") == visitState);
        }

        public RawVisit GetVisit(Guid visitId) => Get(visitId);
        public List<RawVisit> Filter(Guid receptionId) => Store.Find(v => v.Data.GetValueOrDefault<Guid>("IDReception") == receptionId);

        /// <summary>
        /// The credentials that the visit's visitor holds.
        /// </summary>
        public List<RawCredential> GetCredentials(Guid visitId)
        {
            var visitorId = Get(visitId)?.Data.GetValueOrDefault<Guid>("IDVisitor");
            return Connector.Data.Credentials.Find(c => c.HolderId == visitorId);
        }
    }

    public class FileReceptionRepository : FileStoreRepository<RawReception>, IReceptionRepository
    {
        internal FileReceptionRepository(FileConnector connector) : base(connector, d => d.Receptions) { }
    }

    public class FileVisitorSettingsRepository : IVisitorSettingsRepository
    {
        private readonly FileConnector _connector;

        internal FileVisitorSettingsRepository(FileConnector connector)
        {
            _connector = connector;
        }

        public RawVisitorModuleSettings Get() => FileConnector.Clone(_connector.Data.VisitorSettings);
        public void Update(RawVisitorModuleSettings visitorModuleSettings) => _connector.Data.VisitorSettings = FileConnector.Clone(visitorModuleSettings);
    }

    public class FileCredentialRepository : FileStoreRepository<RawCredential>, ICredentialRepository
    {
        /// <summary>
        /// The platform's card and pin credential categories.
        /// </summary>
        private static readonly Guid CardCategory = new Guid("f373e087-d762-42e8-81f8-339e77092938");
        private static readonly Guid PinCategory = new Guid("bcfa4527-f231-41db-a46f-9d77935d308f");
        private static readonly Random Random = new Random();

        internal FileCredentialRepository(FileConnector connector) : base(connector, d => d.Credentials) { }

        public List<RawCredential> GetAllBasic() => GetAll();
        public RawCredential GetById(Guid id) => Get(id);
        public RawCredential GetByIdBasic(Guid id) => Get(id);
        public List<RawCredential> GetByCategory(Guid credentialCategoryId) => Store.Find(c => c.CategoryId == credentialCategoryId);
        public List<RawCredential> GetByCategoryBasic(Guid credentialCategoryId) => GetByCategory(credentialCategoryId);
        public List<RawCredential> GetByHolder(Guid holderId) => Store.Find(c => c.HolderId == holderId);
        public List<RawCredential> GetByHolderBasic(Guid holderId) => GetByHolder(holderId);
        public List<RawCredential> GetUnassignedCards() => Store.Find(c => c.CategoryId == CardCategory && c.HolderId == Guid.Empty);
        public List<RawCredential> GetUnassignedCardsBasic() => GetUnassignedCards();

        public void MergeCredentials(List<RawCredential> credentials, Guid combinationId)
        {
            foreach (var credential in credentials.Where(c => Store.Contains(c.Id)))
                Store[credential.Id].CombinationId = combinationId;
        }

        public void UnmergeCredentials(Guid combinationId)
        {
            foreach (var credential in Store.Where(c => c.CombinationId == combinationId))
                credential.CombinationId = Guid.Empty;
        }

        public Dictionary<Guid, string> GetEnabledCardTypes() => new Dictionary<Guid, string>(Connector.Data.CardTypes);
        public Dictionary<Guid, string> GetEnabledFingerprintTypes() => new Dictionary<Guid, string>(Connector.Data.FingerprintTypes);
        public List<RawCredential> GetCredentialsByCombinationId(Guid combinationId) => Store.Find(c => c.CombinationId == combinationId);
        public List<RawCredential> GetCredentialsByCombinationIdBasic(Guid combinationId) => GetCredentialsByCombinationId(combinationId);
        public List<Finger> GetFingers(Guid credentialId) => Get(credentialId)?.Data.GetValueOrDefault<FingerCollection>("Fingers")?.Fingers ?? new List<Finger>();

        /// <summary>
        /// A new, unstored Pin credential whose random code of that many digits no stored Pin uses.
        /// </summary>
        public List<RawCredential> GetRandomPins(int pinLenght)
        {
            string code;
            do
            {
                code = string.Concat(Enumerable.Range(0, pinLenght).Select(_ => (char)('0' + Random.Next(10))));
            }
            while (Store.Any(c => c.CategoryId == PinCategory && c.Code == code));
            return new List<RawCredential> { new RawCredential { Id = Guid.NewGuid(), CategoryId = PinCategory, Code = code } };
        }

        public bool CanCreateCredential(RawCredential credential) => !Store.Any(c => c.CategoryId == credential.CategoryId && c.Code == credential.Code);
    }

    public class FileEventRepository : FileStoreRepository<RawEvent>, IEventRepository
    {
        internal FileEventRepository(FileConnector connector) : base(connector, d => d.Events) { }

        public List<RawEvent> GetParents(Guid id) => Store.Parents(id);
        public List<RawEvent> GetChildren(Guid id) => Store.Find(e => e.ParentId == id);
    }

    public class FileCalendarRepository : FileStoreRepository<RawCalendar>, ICalendarRepository
    {
        internal FileCalendarRepository(FileConnector connector) : base(connector, d => d.Calendars) { }
    }

    public class FileEnterpriseRepository : FileStoreRepository<RawEnterprise>, IEnterpriseRepository
    {
        internal FileEnterpriseRepository(FileConnector connector) : base(connector, d => d.Enterprises) { }

        public List<RawEnterprise> LoadEnterprises() => GetAll();
        public RawEnterprise GetEnterprise(Guid enterpriseId) => Get(enterpriseId);

        /// <summary>
        /// Stores the enterprise and answers every enterprise now stored.
        /// </summary>
        public List<RawEnterprise> CreateEnterprise(RawEnterprise enterprise)
        {
            Create(enterprise);
            return GetAll();
        }

        public void UpdateEnterprise(RawEnterprise enterprise) => Update(enterprise);
        public void ImportEnterprise(List<RawEnterprise> enterprises) => enterprises.ForEach(Update);
        public void DeleteEnterprise(RawEnterprise enterprise) => Delete(enterprise);
        public void ArchiveEnterprise(RawEnterprise enterprise) => Store.SetArchived(enterprise, true);
        public void RestoreEnterprise(RawEnterprise enterprise) => Store.SetArchived(enterprise, false);
    }

    public class FileTicketManagement : FileStoreRepository<RawTicket>, ITicketManagement
    {
        internal FileTicketManagement(FileConnector connector) : base(connector, d => d.Tickets) { }

        public List<RawTicket> LoadTickets() => GetAll();
        public RawTicket GetTicket(Guid ticketId) => Get(ticketId);
        public List<RawTicket> FilterTickets(Guid filterId) => Connector.Filter(Store, filterId);
        public List<RawTicket> FilterTickets(Guid filterId, Dictionary<string, object> arguments) => Connector.Filter(Store, filterId, arguments);
    }

    /// <summary>
    /// Keeps a device-to-parent map; Get(device id) answers the statuses of that device and of the
    /// devices under it in the map.
    /// </summary>
    public class FileStatusMap : IStatusMap
    {
        private readonly FileConnector _connector;
        private readonly Dictionary<Guid, Guid> _parents = new Dictionary<Guid, Guid>();

        internal FileStatusMap(FileConnector connector)
        {
            _connector = connector;
        }

        public void Add(RawDevice entity) => _parents[entity.Id] = entity.ParentId;
        public void ChangeParent(RawDevice entity, Guid newParentId) => _parents[entity.Id] = newParentId;

        public Dictionary<Guid, List<Guid>> Get(dynamic dynQuery)
        {
            Guid rootId = dynQuery;
            var ids = new List<Guid> { rootId };
            for (var i = 0; i < ids.Count; i++)
                ids.AddRange(_parents.Where(p => p.Value == ids[i] && !ids.Contains(p.Key)).Select(p => p.Key));
            var statuses = _connector.Devices.GetStatuses();
            return ids.ToDictionary(id => id, id => statuses.GetValueOrDefault(id) ?? new List<Guid>());
        }
    }

    public class FileRegionPresenceHistory : FileStoreRepository<RawRegionPresence>, IRegionPresenceHistory
    {
        internal FileRegionPresenceHistory(FileConnector connector) : base(connector, d => d.RegionPresences) { }

        public List<RawRegionPresence> Filter(Guid filterId, Dictionary<string, object> arguments) => Connector.Filter(Store, filterId, arguments);
    }
}
