/*
 * Checks region requests before create, update, archive, restore and delete, and throws on the
 * first rule that fails. Every failure follows one pattern: an error object is built, its Code and
 * Description are logged through Validation, and a ValidationException carrying that error is
 * thrown, so a method that returns normally means the request passed. Stored state is read through
 * the connector's Regions and Devices, and category pairings and category changes are decided by
 * the category checker. The root region, EntityRoot.Region, cannot be archived or deleted, and an
 * update to it must keep its stored parent and the Region category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    /// <summary>
    /// Holds no mutable state after construction; each check reads current data from the connector
    /// at call time, so a result reflects the store at that moment.
    /// </summary>
    internal class RegionsValidator
    {
        private static readonly Logger _log = Log.CreateLogger(typeof(RegionRepository).FullName);
        /// <summary>
        /// Data key that a DeviceRef region must carry; its value is turned into text and parsed as
        /// the Guid of the referenced device.
        /// </summary>
        private static readonly string _requiredDataKeyForDeviceRef = "DeviceId";

        private readonly IConnector _connector;
        private readonly IEntityCategoryChecker _categoryChecker;
        /// <summary>
        /// Maps each public static Guid field of RegionCategory to its field name; only the keys
        /// are consulted here, as the set of categories a region may use.
        /// </summary>
        private readonly Dictionary<Guid, string> _regionCategoryNameId;

        internal RegionsValidator(IConnector connector, IEntityCategoryChecker categoryChecker)
        {
            _connector = connector;
            _categoryChecker = categoryChecker;
            // Reflection picks the public static fields typed Guid and reads each value with a
            // null target, because static fields need no instance; ToDictionary throws
            // ArgumentException if two such fields hold the same Guid, so construction would fail.
            _regionCategoryNameId = typeof(RegionCategory).GetFields(BindingFlags.Static | BindingFlags.Public)
                .Where(f => f.FieldType == typeof(Guid))
                .ToDictionary(f => (Guid)f.GetValue(null), f => f.Name);
        }

        // Region validation used for AddRegion method
        // For every new entity, check if all the parameters are present, if entity can be added to given parent and if region already exists
        public void AssertCanCreateRegion(RawRegion region)
        {
            // Fetched before any check but only consulted after the empty-Guid and known-category
            // checks, so a request that also has, say, an empty ParentId reports the empty
            // property rather than the already-existing region.
            var dbRegion = _connector.Regions.GetRegion(region.Id);

            // The three empty-Guid checks run in the order Id, ParentId, CategoryId, and only the
            // first empty one is reported.
            if (region.Id == Guid.Empty)
            {
                var nullOrEmptyPropertyError = new NullOrEmptyPropertyError(region.Id, nameof(region.Id));
                _log.Validation(nullOrEmptyPropertyError.Code, nullOrEmptyPropertyError.Description);
                throw new ValidationException(nullOrEmptyPropertyError);
            }

            if (region.ParentId == Guid.Empty)
            {
                var nullOrEmptyPropertyError = new NullOrEmptyPropertyError(region.ParentId, nameof(region.ParentId));
                _log.Validation(nullOrEmptyPropertyError.Code, nullOrEmptyPropertyError.Description);
                throw new ValidationException(nullOrEmptyPropertyError);
            }

            if (region.CategoryId == Guid.Empty)
            {
                var nullOrEmptyPropertyError = new NullOrEmptyPropertyError(region.CategoryId, nameof(region.CategoryId));
                _log.Validation(nullOrEmptyPropertyError.Code, nullOrEmptyPropertyError.Description);
                throw new ValidationException(nullOrEmptyPropertyError);
            }

            // check if provided category is present on C4
            if (!_regionCategoryNameId.ContainsKey(region.CategoryId))
            {
                // A non-empty Guid that matches no RegionCategory field lands here.
                var wrongCategoryError = new WrongCategoryError(region.Id, region.CategoryId);
                _log.Validation(wrongCategoryError.Code, wrongCategoryError.Description);
                throw new ValidationException(wrongCategoryError);
            }

            // is there a region with this id
            if (dbRegion != null)
            {
                // Creation requires a fresh Id; any region the lookup returns for it blocks the
                // create.
                var entityAlreadyExistsError = new EntityAlreadyExistsError(dbRegion.Id);
                _log.Validation(entityAlreadyExistsError.Code, entityAlreadyExistsError.Description);
                throw new ValidationException(entityAlreadyExistsError);
            }

            var parent = _connector.Regions.GetRegion(region.ParentId);

            if(parent == null)
            {
                var parentMissingError = new ParentMissingError(region.Id, region.ParentId);
                _log.Validation(parentMissingError.Code, parentMissingError.Description);
                throw new ValidationException(parentMissingError);
            }

            if (parent.Archived)
            {
                // Nothing may be created under an archived parent.
                var parentIsArchivedError = new ParentIsArchivedError(region.Id, region.ParentId);
                _log.Validation(parentIsArchivedError.Code, parentIsArchivedError.Description);
                throw new ValidationException(parentIsArchivedError);
            }

            // Name is checked only after the parent lookups, so a nameless region under a missing
            // parent reports the missing parent instead.
            if (string.IsNullOrEmpty(region.Name))
            {
                var nullOrEmptyPropertyError = new NullOrEmptyPropertyError(region.Id, nameof(region.Name));
                _log.Validation(nullOrEmptyPropertyError.Code, nullOrEmptyPropertyError.Description);
                throw new ValidationException(nullOrEmptyPropertyError);
            }

            // The checker gets both full entities and decides whether this category may sit under
            // the parent's category.
            if (!_categoryChecker.CanAddUnder(region, parent))
            {
                var wrongCategoryUnderError = new WrongCategoryUnderError(region.Id, region.CategoryId, parent.Id, parent.CategoryId);
                _log.Validation(wrongCategoryUnderError.Code, wrongCategoryUnderError.Description);
                throw new ValidationException(wrongCategoryUnderError);
            }

            // check to see if is added for device, if there is then the dataKey of that device has to be  present

            if (region.CategoryId != RegionCategory.DeviceRef)
            {
                // Only DeviceRef regions need device data; every other category passes once the
                // checks above succeed.
                return;
            }

            // TryGetValue separates an absent key from a key whose value is null; a null value
            // passes here and is handled by the parse below.
            if (!region.Data.TryGetValue(_requiredDataKeyForDeviceRef, out object objectDeviceId))
            {
                var requiredDataError = new RequiredDataError(region.Id, _requiredDataKeyForDeviceRef);
                _log.Validation(requiredDataError.Code, requiredDataError.Description);
                throw new ValidationException(requiredDataError);
            }

            // The stored value is turned into text and parsed; a value whose text is not a Guid
            // names no device.
            Guid.TryParse(objectDeviceId?.ToString(), out Guid deviceId);
            // When the value is null or not Guid text, TryParse leaves deviceId as Guid.Empty, and
            // that is the id looked up and reported in the error.
            var referencedDevice = _connector.Devices.GetDevice(deviceId);

            if(referencedDevice == null)
            {
                var referencedEntityDoesNotExistError = new ReferencedEntityDoesNotExistError(region.Id, deviceId);
                _log.Validation(referencedEntityDoesNotExistError.Code, referencedEntityDoesNotExistError.Description);
                throw new ValidationException(referencedEntityDoesNotExistError);
            }
        }

        // Region Validation method used for UpdateRegion method
        public void AssertCanUpdateRegion(RawRegion region)
        {
            // Same fetch-first order as creation, but here the stored region must exist, because
            // its archive state, parent, category and data are compared with the request.
            var dbRegion = _connector.Regions.GetRegion(region.Id);

            if (region.Id == Guid.Empty)
            {
                var nullOrEmptyPropertyError = new NullOrEmptyPropertyError(region.Id, nameof(region.Id));
                _log.Validation(nullOrEmptyPropertyError.Code, nullOrEmptyPropertyError.Description);
                throw new ValidationException(nullOrEmptyPropertyError);
            }

            if (region.ParentId == Guid.Empty)
            {
                var nullOrEmptyPropertyError = new NullOrEmptyPropertyError(region.ParentId, nameof(region.ParentId));
                _log.Validation(nullOrEmptyPropertyError.Code, nullOrEmptyPropertyError.Description);
                throw new ValidationException(nullOrEmptyPropertyError);
            }
                
            if (region.CategoryId == Guid.Empty)
            {
                var nullOrEmptyPropertyError = new NullOrEmptyPropertyError(region.CategoryId, nameof(region.CategoryId));
                _log.Validation(nullOrEmptyPropertyError.Code, nullOrEmptyPropertyError.Description);
                throw new ValidationException(nullOrEmptyPropertyError);
            }

            // check if provided category is present on C4
            if (!_regionCategoryNameId.ContainsKey(region.CategoryId))
            {
                var wrongCategoryError = new WrongCategoryError(region.Id, region.CategoryId);
                _log.Validation(wrongCategoryError.Code, wrongCategoryError.Description);
                throw new ValidationException(wrongCategoryError);
            }

            if (dbRegion == null)
            {
                var entityDoesNotExistError = new EntityDoesNotExistError(region.Id);
                _log.Validation(entityDoesNotExistError.Code, entityDoesNotExistError.Description);
                throw new ValidationException(entityDoesNotExistError);
            }

            // is archived

            if (dbRegion.Archived && region.Archived)
            {
                // Fails only when the stored region and the request are both archived; an archived
                // region may be updated with Archived false, and an active one may arrive with
                // Archived true, which passes here unless it is the root.
                var entityIsArchivedError = new EntityIsArchivedError(dbRegion.Id);
                _log.Validation(entityIsArchivedError.Code, entityIsArchivedError.Description);
                throw new ValidationException(entityIsArchivedError);
            }

            // if the region being changed is root

            if (region.Id.Equals(EntityRoot.Region))
            {
                // Root rules: it may not be archived, it must keep its stored ParentId, and its
                // requested category must be RegionCategory.Region.
                if (region.Archived)
                {
                    var archiveOrDeleteRootError = new ArchiveOrDeleteRootError(region.Id);
                    _log.Validation(archiveOrDeleteRootError.Code, archiveOrDeleteRootError.Description);
                    throw new ValidationException(archiveOrDeleteRootError);
                }

                // check if it has a parent and if parent is not the same
                if (!region.ParentId.Equals(dbRegion.ParentId))
                {
                    var cannotChangeRootParentError = new CannotChangeRootParentError(region.Id);
                    _log.Validation(cannotChangeRootParentError.Code, cannotChangeRootParentError.Description);
                    throw new ValidationException(cannotChangeRootParentError);
                }

                // check if it has the same category
                if (!region.CategoryId.Equals(RegionCategory.Region))
                {
                    var cannotChangeRootCategoryError = new CannotChangeRootCategoryError(region.Id);
                    _log.Validation(cannotChangeRootCategoryError.Code, cannotChangeRootCategoryError.Description);
                    throw new ValidationException(cannotChangeRootCategoryError);
                }
            }

            // we want to update the region

            // check if the region has a parent
            var parent = _connector.Regions.GetRegion(region.ParentId);

            // A missing parent is tolerated only for the root, whose ParentId has just been held
            // to its stored value; for any other region it is an error.
            if (parent == null)
            {
                if (!region.Id.Equals(EntityRoot.Region))
                {
                    var parentMissingError = new ParentMissingError(region.Id, region.ParentId);
                    _log.Validation(parentMissingError.Code, parentMissingError.Description);
                    throw new ValidationException(parentMissingError);
                }
            }

            // check if that parent is archived
            if (parent != null && parent.Archived)
            {
                // The null guard covers the root case where no parent region was found.
                var parentIsArchivedError = new ParentIsArchivedError(region.Id, region.ParentId);
                _log.Validation(parentIsArchivedError.Code, parentIsArchivedError.Description);
                throw new ValidationException(parentIsArchivedError);
            }

            // check if it has a name
            if (string.IsNullOrEmpty(region.Name))
            {
                var nullOrEmptyPropertyError = new NullOrEmptyPropertyError(region.Id, nameof(region.Name));
                _log.Validation(nullOrEmptyPropertyError.Code, nullOrEmptyPropertyError.Description);
                throw new ValidationException(nullOrEmptyPropertyError);
            }

            // check if parent is not the same as region or, when it moves, one of its descendants

            if (region.ParentId.Equals(region.Id) || !region.ParentId.Equals(dbRegion.ParentId) && _connector.Regions.LoadRegionsSubtreeBasic(region.Id).Exists(r => r.Id.Equals(region.ParentId)))
            {
                // Reached when the new parent is the region itself, or when the parent changes and
                // the new parent appears in the region's subtree; since && binds tighter than ||,
                // the subtree is loaded only when the parent changes. Example: moving A under its
                // grandchild C finds C in A's subtree and fails.
                var circularReferenceError = new CircularReferenceError(region.Id);
                _log.Validation(circularReferenceError.Code, circularReferenceError.Description);
                throw new ValidationException(circularReferenceError);
            }

            // verify relation between region category and parent.
            if (parent != null && !_categoryChecker.CanAddUnder(region, parent))
            {
                // Skipped when there is no parent, which by this point can only happen for the
                // root.
                var wrongCategoryUnderError = new WrongCategoryUnderError(region.Id, region.CategoryId, parent.Id, parent.CategoryId);
                _log.Validation(wrongCategoryUnderError.Code, wrongCategoryUnderError.Description);
                throw new ValidationException(wrongCategoryUnderError);
            }

            // check if category can be updated
            if (dbRegion.CategoryId != region.CategoryId && !_categoryChecker.CanChangeCategory(dbRegion.CategoryId, region.CategoryId))
            {
                // The category rule runs only when the category differs from the stored one; the
                // checker gets the stored category first and the requested one second, so moving
                // from Region to DeviceRef needs CanChangeCategory(Region, DeviceRef) to return
                // true.
                var cannotChangeCategoryError = new CannotChangeCategoryError(region.Id, dbRegion.CategoryId, region.CategoryId);
                _log.Validation(cannotChangeCategoryError.Code, cannotChangeCategoryError.Description);
                throw new ValidationException(cannotChangeCategoryError);
            }

            // check to see if is added for device, if there is then the dataKey of that device has to be  present and it has to remain that same

            if (region.CategoryId != RegionCategory.DeviceRef)
            {
                // Non-DeviceRef regions are done; a DeviceRef region must keep naming the same
                // device as before.
                return;
            }

            if (!region.Data.ContainsKey(_requiredDataKeyForDeviceRef))
            {
                // Unlike creation, presence of the key is enough here; the value itself is read in
                // the comparison below.
                var requiredDataError = new RequiredDataError(region.Id, _requiredDataKeyForDeviceRef);
                _log.Validation(requiredDataError.Code, requiredDataError.Description);
                throw new ValidationException(requiredDataError);
            }

            // new deviceId is not the same as the one present before
            if (!Guid.Parse(region.Data[_requiredDataKeyForDeviceRef].ToString()).Equals(Guid.Parse(dbRegion.Data[_requiredDataKeyForDeviceRef].ToString())))
            {
                // Both values are parsed as Guids before comparing, so text that differs only in
                // letter case or surrounding braces still counts as the same device.
                var cannotChangeReferencedEntityError = new CannotChangeReferencedEntityError(region.Id);
                _log.Validation(cannotChangeReferencedEntityError.Code, cannotChangeReferencedEntityError.Description);
                throw new ValidationException(cannotChangeReferencedEntityError);
            }
        }

        // Region Validation method used for ArchiveRegion method
        public void AssertCanArchiveRegion(RawRegion region)
        {
            if (region == null)
            {
                // A null region means the caller's lookup found nothing, so this error carries no
                // id.
                var entityDoesNotExistError = new EntityDoesNotExistError();
                _log.Validation(entityDoesNotExistError.Code, entityDoesNotExistError.Description);
                throw new ValidationException(entityDoesNotExistError);
            }

            if (region.Id.Equals(EntityRoot.Region))
            {
                // The root can never be archived; any other existing region passes, whatever its
                // archive state.
                var archiveOrDeleteRootError = new ArchiveOrDeleteRootError(region.Id);
                _log.Validation(archiveOrDeleteRootError.Code, archiveOrDeleteRootError.Description);
                throw new ValidationException(archiveOrDeleteRootError);
            }
        }

        // Region Validation method used for RestoreRegion method
        public void AssertCanRestoreRegion(RawRegion region)
        {
            if (region == null)
            {
                var entityDoesNotExistError = new EntityDoesNotExistError();
                _log.Validation(entityDoesNotExistError.Code, entityDoesNotExistError.Description);
                throw new ValidationException(entityDoesNotExistError);
            }

          
            // Restoring requires a present, non-archived parent; the region's own archive state
            // and root status are not examined here.
            var parent = _connector.Regions.GetRegion(region.ParentId);

            if (parent == null)
            {
                var parentMissingError = new ParentMissingError(region.Id, region.ParentId);
                _log.Validation(parentMissingError.Code, parentMissingError.Description);
                throw new ValidationException(parentMissingError);
            }
            
            if (parent.Archived)
            {
                // The error names the fetched parent's Id rather than the request's ParentId.
                var parentIsArchivedError = new ParentIsArchivedError(region.Id, parent.Id);
                _log.Validation(parentIsArchivedError.Code, parentIsArchivedError.Description);
                throw new ValidationException(parentIsArchivedError);
            }
        }

        // Region Validation method used for DeleteRegion method
        public void AssertCanDeleteRegion(RawRegion region)
        {
            if (region == null)
            {
                // Deletion follows the same rules as archiving: the region must exist and must not
                // be the root.
                var entityDoesNotExistError = new EntityDoesNotExistError();
                _log.Validation(entityDoesNotExistError.Code, entityDoesNotExistError.Description);
                throw new ValidationException(entityDoesNotExistError);
            }

            if (region.Id.Equals(EntityRoot.Region))
            {
                var archiveOrDeleteRootError = new ArchiveOrDeleteRootError(region.Id);
                _log.Validation(archiveOrDeleteRootError.Code, archiveOrDeleteRootError.Description);
                throw new ValidationException(archiveOrDeleteRootError);
            }
        }

        // Region Validation method used for GetRegionPersons method
        public void AssertCanGetPresentPersons(Guid regionId)
        {

        }
    }
}
