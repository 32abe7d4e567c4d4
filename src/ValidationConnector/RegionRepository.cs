/*
 * Passes region operations through to the connector with trace logging. Loading, filtering, import
 * and lazy-data calls forward without checks and, unlike the person repository, without
 * translation. GetPresentPersons and the single-region writes first call a RegionsValidator check,
 * which is built on first use together with a RegionCategoryChecker. An exception from the check
 * stops the call before the connector acts.
 */
namespace Norvivia.C4.ValidationConnector
{
    using System;
    using System.Collections.Generic;
    using Norvivia.C4.SimpleInterfaces;
    using Norvivia.C4.SimpleInterfaces.RawEntities;
	using Norvivia.Logging;

    class RegionRepository : IRegionRepository
    {
        private static readonly Logger _log = Log.CreateLogger(typeof( RegionRepository).FullName);

        private readonly IConnector _connector;
        /// <summary>
        /// Wrapped in Lazy so that a repository used only for reads does not construct the
        /// validator or its category checker; the factory runs once, on first access.
        /// </summary>
        private readonly Lazy<RegionsValidator> _regionsValidator;

        private RegionsValidator RegionsValidator => _regionsValidator.Value;

        internal RegionRepository(IConnector connector)
        {
            _connector = connector;
            // The lambda captures the constructor's connector argument, the same object stored in
            // _connector.
            _regionsValidator = new Lazy<RegionsValidator>(() => new RegionsValidator(connector, new RegionCategoryChecker()));
        }

        public List<RawRegion> LoadRegions()
        {
            _log.TraceMethod("()", "LoadRegions");
            return _connector.Regions.LoadRegions();
        }

        public List<RawRegion> LoadNakedRegions()
        {
            // Unlike the other loads, no trace entry is written.
            return _connector.Regions.LoadNakedRegions();
        }

        public List<RawRegion> LoadRegionsBasic()
        {
            _log.TraceMethod("()", "LoadRegionsBasic");
            return _connector.Regions.LoadRegionsBasic();
        }

        public List<RawRegion> LoadRegionsSubtree(Guid subtreeRootId)
        {
            _log.TraceMethod($"subtreeRootId='{subtreeRootId}'", "LoadRegionsSubtree");
            // Unlike in the person repository, subtree loads run no check and do not return an
            // early empty list.
            return _connector.Regions.LoadRegionsSubtree(subtreeRootId);
        }

        public List<RawRegion> LoadRegionsSubtreeBasic(Guid subtreeRootId)
        {
            _log.TraceMethod($"SubtreeRootId='{subtreeRootId}'", "LoadRegionsSubtreeBasic");
            return _connector.Regions.LoadRegionsSubtreeBasic(subtreeRootId);
        }

        public RawRegion GetRegion(Guid regionId)
        {
            _log.TraceMethod($"RegionId='{regionId}'", "GetRegion");
            return _connector.Regions.GetRegion(regionId);
        }

        public RawRegion GetRegionBasic(Guid regionId)
        {
            _log.TraceMethod($"RegionId='{regionId}'", "GetRegionBasic");
            return _connector.Regions.GetRegionBasic(regionId);
        }

        public List<RawRegion> FilterRegion(Guid filterId)
        {
            _log.TraceMethod($"FilterId='{filterId}'", "FilterRegion");
            return _connector.Regions.FilterRegion(filterId);
        }

        public List<RawRegion> FilterRegion(string filter)
        {
            _log.TraceMethod("Filter='" + filter + "'", "FilterRegion");
            return _connector.Regions.FilterRegion(filter);
        }

        public List<PersonInRegion> GetPresentPersons(Guid regionId)
        {
            _log.TraceMethod($"RegionId='{regionId}'", "GetPresentPersons");
            // Present persons pass through the validator before the connector is asked, unlike
            // every other region read.
            RegionsValidator.AssertCanGetPresentPersons(regionId);
            return _connector.Regions.GetPresentPersons(regionId);
        }

        public void CreateRegion(RawRegion region)
        {
            _log.TraceMethod($"RegionId='{region.Id}'", "CreateRegion");
            RegionsValidator.AssertCanCreateRegion(region);
            _connector.Regions.CreateRegion(region);
        }

        public void UpdateRegion(RawRegion region)
        {
            _log.TraceMethod($"RegionId='{region.Id}'", "UpdateRegion");
            RegionsValidator.AssertCanUpdateRegion(region);
            _connector.Regions.UpdateRegion(region);
        }

        public void ImportRegion(List<RawRegion> regions)
        {
            _log.TraceMethod("()", "ImportRegion");
            // Bulk import skips the validator that CreateRegion and UpdateRegion apply to single
            // regions.
            _connector.Regions.ImportRegion(regions);
        }

        public void DeleteRegion(RawRegion region)
        {
            _log.TraceMethod("()", "DeleteRegion");
            RegionsValidator.AssertCanDeleteRegion(region);

            // The id is traced only after the check returns, so a refused delete leaves only the
            // entry trace; ArchiveRegion does the same.
            _log.Trace($"RegionId='{region.Id}'");

            _connector.Regions.DeleteRegion(region);
        }

        public void ArchiveRegion(RawRegion region)
        {
            _log.TraceMethod("()", "ArchiveRegion");
            RegionsValidator.AssertCanArchiveRegion(region);

            _log.Trace($"RegionId='{region.Id}'");

            _connector.Regions.ArchiveRegion(region);
        }

        public void RestoreRegion(RawRegion region)
        {
            _log.TraceMethod("()", "RestoreRegion");
            RegionsValidator.AssertCanRestoreRegion(region);

            // A second method trace, this time with the id, is written once the check has passed.
            _log.TraceMethod($"RegionId='{region.Id}'", "RestoreRegion");

            _connector.Regions.RestoreRegion(region);
        }

        public Dictionary<Guid, IDictionary<string, object>> LoadLazyData(List<string> prefixes, List<Guid> regionIds)
        {
            _log.TraceMethod("()", "LoadLazyData");
            // Prefixes and ids go to the connector unchanged, and its result is returned as is.
            return _connector.Regions.LoadLazyData(prefixes, regionIds);
        }
    }
}
