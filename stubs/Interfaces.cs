// Stand-in for the host's connector API (Norvivia.C4.SimpleInterfaces): IConnector and its repositories, read off the wrappers in src/ValidationConnector.
using System;
using System.Collections.Generic;
using System.IO;
using Norvivia.C4.SimpleInterfaces.RawEntities;

namespace Norvivia.C4.SimpleInterfaces
{
    public interface IConnector
    {
        ConnectionResult Connect(Uri serverUrl, string userName, string password, out string sessionToken);
        void Disconnect();
        void SetUserContext(ConnectedClientId userContext);
        IMessagePump Messages { get; }
        IPersonRepository Persons { get; }
        IDeviceRepository Devices { get; }
        IRegionRepository Regions { get; }
        ILogRepository Logs { get; }
        IDriverRepository Drivers { get; }
        IPermissionRepository Permissions { get; }
        IVisitorModuleRepository VisitorModule { get; }
        ICredentialRepository Credentials { get; }
        IEventRepository Event { get; }
        ICalendarRepository Calendars { get; }
        IEnterpriseRepository Enterprise { get; }
        ITicketManagement TicketManagement { get; }
        IStatusMap StatusMap { get; }
        IRegionPresenceHistory RegionPresences { get; }
        Dictionary<string, Dictionary<string, string>> GetTranslationResources();
    }

    public interface IMessagePump
    {
        event EventHandler<MessageEventArgs> OnMessage;
        event EventHandler<MessagePumpStateChangedEventArgs> OnStateChanged;
        bool Send(RawMessage message);
        void Start();
        void Stop();
        void SetFilter(Guid filterId);
        void ClearFilter();
    }

    public interface IPersonRepository
    {
        List<RawPerson> LoadPersons();
        List<RawPerson> LoadNakedPersons();
        List<RawPerson> LoadPersonsBasic();
        List<RawPerson> LoadPersonsSubtree(Guid subtreeRootId);
        List<RawPerson> LoadPersonsSubtreeBasic(Guid subtreeRootId);
        RawPerson GetPerson(Guid personId);
        RawPerson GetPersonBasic(Guid personId);
        RawPerson GetCurrentLoggedUser();
        RawPerson GetCurrentLoggedUserBasic();
        RawPerson IdentifyByPhoto(byte[] photoDataBytes);
        List<RawPerson> FilterPerson(Guid filterId);
        List<RawPerson> FilterPerson(string filter);
        List<RawPerson> FilterPersons(Guid filterId, Dictionary<string, dynamic> arguments);
        List<RawCredential> GetCredentials(Guid personId);
        void CreatePerson(RawPerson person);
        void UpdatePerson(RawPerson person);
        void ImportPerson(List<RawPerson> persons);
        void DeletePerson(RawPerson person);
        void ArchivePerson(RawPerson person);
        void RestorePerson(RawPerson person);
        Stream GetDocumentById(Guid docId);
        Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> personIds);
    }

    public interface IDeviceRepository
    {
        List<RawDevice> LoadDevices();
        List<RawDevice> LoadNakedDevices();
        List<RawDevice> LoadDevicesBasic();
        List<RawDevice> LoadDevicesSubtree(Guid subtreeRootId);
        List<RawDevice> LoadDevicesSubtreeBasic(Guid subtreeRootId);
        RawDevice GetDevice(Guid deviceId);
        RawDevice GetDeviceBasic(Guid deviceId);
        List<RawDevice> FilterDevice(Guid filterId);
        List<RawDevice> FilterDevice(string filter);
        void CreateDevice(RawDevice device);
        void UpdateDevice(RawDevice device);
        void ImportDevice(List<RawDevice> devices);
        void DeleteDevice(RawDevice device);
        void ArchiveDevice(RawDevice device);
        void RestoreDevice(RawDevice device);
        Dictionary<Guid, List<Guid>> GetStatuses(DateTime changedFrom = default);
        Dictionary<Guid, string> GetSubStatuses();
        Dictionary<Guid, List<Guid>> GetCanAddUnderDefinition();
        List<Guid> GetIngressPointDefinition();
        List<RawDevice> GetAllParents(Guid deviceId);
        Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> deviceIds);
    }

    public interface IRegionRepository
    {
        List<RawRegion> LoadRegions();
        List<RawRegion> LoadNakedRegions();
        List<RawRegion> LoadRegionsBasic();
        List<RawRegion> LoadRegionsSubtree(Guid subtreeRootId);
        List<RawRegion> LoadRegionsSubtreeBasic(Guid subtreeRootId);
        RawRegion GetRegion(Guid regionId);
        RawRegion GetRegionBasic(Guid regionId);
        List<RawRegion> FilterRegion(Guid filterId);
        List<RawRegion> FilterRegion(string filter);
        List<PersonInRegion> GetPresentPersons(Guid regionId);
        void CreateRegion(RawRegion region);
        void UpdateRegion(RawRegion region);
        void ImportRegion(List<RawRegion> regions);
        void DeleteRegion(RawRegion region);
        void ArchiveRegion(RawRegion region);
        void RestoreRegion(RawRegion region);
        Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> regionIds);
    }

    public interface ILogRepository
    {
        List<RawLog> LoadLogsBySourceTime(DateTime utcFrom, DateTime utcTo, int top);
        List<RawLog> LoadLogsByCreateTime(DateTime utcFrom, DateTime utcTo, int top);
        List<RawLog> GetLogs(Guid filterId, DateTime utcFrom, DateTime utcTo, int top);
        List<RawLog> GetLogs(string filter, DateTime utcFrom, DateTime utcTo, int top);
        List<RawLog> GetLogs(Guid filterId, Dictionary<string, object> arguments, Paging page);
        void CreateLog(RawLog log);
        Stream GetDocumentById(Guid docId);
    }

    public interface IDriverRepository
    {
        List<SimpleDriver> LoadDrivers(Guid driverManagerId);
    }

    public interface IPermissionRepository
    {
        List<Permission> GetAll();
        Permission GetPermission(Guid permissionId);
        void Create(Permission permission);
        void Update(Permission permission);
        void Delete(Permission permission);
        void Create(List<Permission> permissions);
    }

    public interface IVisitorModuleRepository
    {
        IVisitorRepository Visitors { get; }
        IVisitRepository Visits { get; }
        IReceptionRepository Receptions { get; }
        IVisitorSettingsRepository Settings { get; }
    }

    public interface IVisitorRepository
    {
        List<RawVisitor> GetAll();
        RawVisitor Get(Guid visitorId);
        void Create(RawVisitor visitor);
        void Update(RawVisitor visitor);
        void Delete(RawVisitor visitor);
        Stream GetDocumentById(Guid docId);
    }

    public interface IVisitRepository
    {
        List<RawVisit> GetAll();
        List<RawVisit> GetAll(Guid receptionId, Guid visitState);
        RawVisit GetVisit(Guid visitId);
        List<RawVisit> Filter(Guid receptionId);
        void Create(RawVisit visit);
        void Update(RawVisit visit);
        void Delete(RawVisit visit);
        List<RawCredential> GetCredentials(Guid visitId);
        Stream GetDocumentById(Guid docId);
    }

    public interface IReceptionRepository
    {
        List<RawReception> GetAll();
        RawReception Get(Guid receptionId);
        void Create(RawReception reception);
        void Update(RawReception reception);
        void Delete(RawReception reception);
    }

    public interface IVisitorSettingsRepository
    {
        RawVisitorModuleSettings Get();
        void Update(RawVisitorModuleSettings visitorModuleSettings);
    }

    public interface ICredentialRepository
    {
        List<RawCredential> GetAll();
        List<RawCredential> GetAllBasic();
        RawCredential GetById(Guid id);
        RawCredential GetByIdBasic(Guid id);
        List<RawCredential> GetByCategory(Guid credentialCategoryId);
        List<RawCredential> GetByCategoryBasic(Guid credentialCategoryId);
        List<RawCredential> GetByHolder(Guid holderId);
        List<RawCredential> GetByHolderBasic(Guid holderId);
        List<RawCredential> GetUnassignedCards();
        List<RawCredential> GetUnassignedCardsBasic();
        void Create(RawCredential credential);
        void Update(RawCredential credential);
        void Delete(RawCredential credential);
        void MergeCredentials(List<RawCredential> credentials, Guid combinationId);
        void UnmergeCredentials(Guid combinationId);
        Dictionary<Guid, string> GetEnabledCardTypes();
        Dictionary<Guid, string> GetEnabledFingerprintTypes();
        List<RawCredential> GetCredentialsByCombinationId(Guid combinationId);
        List<RawCredential> GetCredentialsByCombinationIdBasic(Guid combinationId);
        List<Finger> GetFingers(Guid credentialId);
        List<RawCredential> GetRandomPins(int pinLenght);
        bool CanCreateCredential(RawCredential credential);
        Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> credentialIds);
    }

    public interface IEventRepository
    {
        List<RawEvent> GetAll();
        RawEvent Get(Guid id);
        List<RawEvent> GetParents(Guid id);
        List<RawEvent> GetChildren(Guid id);
        void Create(RawEvent simpleEvent);
    }

    public interface ICalendarRepository
    {
        List<RawCalendar> GetAll();
        RawCalendar Get(Guid calendarId);
        void Create(RawCalendar calendar);
        void Update(RawCalendar calendar);
        void Delete(RawCalendar calendar);
    }

    public interface IEnterpriseRepository
    {
        List<RawEnterprise> LoadEnterprises();
        RawEnterprise GetEnterprise(Guid enterpriseId);
        List<RawEnterprise> CreateEnterprise(RawEnterprise enterprise);
        void UpdateEnterprise(RawEnterprise enterprise);
        void ImportEnterprise(List<RawEnterprise> enterprises);
        void DeleteEnterprise(RawEnterprise enterprise);
        void ArchiveEnterprise(RawEnterprise enterprise);
        void RestoreEnterprise(RawEnterprise enterprise);
    }

    public interface ITicketManagement
    {
        List<RawTicket> LoadTickets();
        RawTicket GetTicket(Guid ticketId);
        List<RawTicket> FilterTickets(Guid filterId);
        List<RawTicket> FilterTickets(Guid filterId, Dictionary<string, object> arguments);
        void Update(RawTicket ticket);
        void Create(RawTicket ticket);
        void Delete(RawTicket ticket);
    }

    public interface IStatusMap
    {
        void Add(RawDevice entity);
        void ChangeParent(RawDevice entity, Guid newParentId);
        Dictionary<Guid, List<Guid>> Get(dynamic dynQuery);
    }

    public interface IRegionPresenceHistory
    {
        List<RawRegionPresence> GetAll();
        RawRegionPresence Get(Guid id);
        List<RawRegionPresence> Filter(Guid filterId, Dictionary<string, object> arguments);
        void Create(RawRegionPresence regionPresence);
        void Update(RawRegionPresence regionPresence);
        void Delete(RawRegionPresence regionPresence);
    }
}
