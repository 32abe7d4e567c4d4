/*
 * Decides whether a device-tree entity may be placed under a given parent, and whether an entity's
 * category may change to another. CanAddUnder applies its rules in a fixed order and stops at the
 * first that decides: an AdvancedServer shortcut, a repository lookup for device references under
 * an access level, static category tables, and last the device-type table built by the
 * constructor. CanChangeCategory uses only its own static table of allowed transitions. The static
 * tables are shared by all instances, while the ingress point set and device-type table are per
 * instance and come from the constructor.
 */
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvivia.C4.ValidationConnector
{
    internal class DeviceCategoryChecker : IEntityCategoryChecker
    {
        private readonly IDeviceRepository _deviceRepository;
        /// <summary>
        /// Maps a child device type Id to the device type Ids allowed as its parent; internal and
        /// not readonly, so code in the assembly can replace or edit it after construction.
        /// </summary>
        internal Dictionary<Guid, HashSet<Guid>> CanAddUnderDeviceTypeDefinition;
        /// <summary>
        /// Device type Ids that a device reference may point to when placed under an access level;
        /// the caller's set is stored as is, so later changes to it are seen here.
        /// </summary>
        internal HashSet<Guid> IngressPointDefinition;

        /// <summary>
        /// Key is the child's category, value the categories allowed as its parent. BusController
        /// may go under Folder, but Folder has no BusController parent entry, so Folder under
        /// BusController is refused.
        /// </summary>
        private static readonly Dictionary<Guid, HashSet<Guid>> _canAddUnderCategoryDefinition = new Dictionary<Guid, HashSet<Guid>>()
        {
            {DeviceCategory.Root, new HashSet<Guid>() {DeviceCategory.Root  } },
            {DeviceCategory.AccessLevel, new HashSet<Guid>() {DeviceCategory.Root  } },
            {DeviceCategory.Folder, new HashSet<Guid>() {DeviceCategory.Root , DeviceCategory.AdvancedServer, DeviceCategory.DriverManager } },
            {DeviceCategory.BusController, new HashSet<Guid>() {DeviceCategory.Root, DeviceCategory.AdvancedServer, DeviceCategory.DriverManager, DeviceCategory.Folder   } },
            {DeviceCategory.AdvancedServer, new HashSet<Guid>() {DeviceCategory.Root } },
            {DeviceCategory.DriverManager, new HashSet<Guid>() { DeviceCategory.Root, DeviceCategory.AdvancedServer} },
        };
        /// <summary>
        /// Keyed by the parent's entity Id, not its category, and read only when the parent's
        /// category is Root; it narrows which child categories each specific root accepts.
        /// AccessLevel under the DeviceSuperRoot root is refused because that set lists only Root.
        /// </summary>
        private static readonly Dictionary<Guid, HashSet<Guid>> _canAddUnderDefinitionByParent = new Dictionary<Guid, HashSet<Guid>>()
        {
            {EntityRoot.DeviceSuperRoot, new HashSet<Guid>() { DeviceCategory.Root  } },
            {EntityRoot.AccessLevelRoot, new HashSet<Guid>() { DeviceCategory.AccessLevel } },
            {EntityRoot.Device, new HashSet<Guid>() { DeviceCategory.Folder, DeviceCategory.AdvancedServer, DeviceCategory.DriverManager, DeviceCategory.BusController } }
        };
        /// <summary>
        /// Key is the current category, value the categories it may change to; transitions are
        /// one-way, so Panel to AlarmPanel passes but AlarmPanel to Panel returns false. Repeated
        /// entries in an initializer collapse, since HashSet.Add ignores a value already present.
        /// </summary>
        private static readonly Dictionary<Guid, HashSet<Guid>> _canChangeToDefinition = new Dictionary<Guid, HashSet<Guid>>()
        {
            {DeviceCategory.Panel, new HashSet<Guid>() {DeviceCategory.AlarmPanel , DeviceCategory.FirePanel , DeviceCategory.AccessPanel} },
            {DeviceCategory.Input, new HashSet<Guid>() { DeviceCategory.Key } },
            {DeviceCategory.Detector, new HashSet<Guid>() { DeviceCategory.EmergencyButton, DeviceCategory.GlassBreakDetector, DeviceCategory.DualDetector, DeviceCategory.ShockDetector,
                                                            DeviceCategory.CentreDetector, DeviceCategory.InfraDetector , DeviceCategory.FireDetector, DeviceCategory.CoDetector , DeviceCategory.FireDetector,
                                                            DeviceCategory.ThermoDifferentialDetector , DeviceCategory.ThermoDifferentialDetector , DeviceCategory.MaxTemperatureDetector, DeviceCategory.FireDetectorInCeiling,
                                                            DeviceCategory.FireDetectorInFloor, DeviceCategory.FireAlarmCallPoint, DeviceCategory.FireInput} },
            { DeviceCategory.FireDetector, new HashSet<Guid>() { DeviceCategory.ThermoDifferentialDetector , DeviceCategory.ThermoDifferentialDetector , DeviceCategory.MaxTemperatureDetector, DeviceCategory.FireDetectorInCeiling,
                                                                  DeviceCategory.FireDetectorInFloor, DeviceCategory.FireAlarmCallPoint, DeviceCategory.FireInput} },
            {DeviceCategory.Door, new HashSet<Guid>() { DeviceCategory.Ramp } },
            {DeviceCategory.CardReader, new HashSet<Guid>() { DeviceCategory.Keypad, DeviceCategory.KeypadAndCardReader, DeviceCategory.FingerPrintReader } },

        };


        /// <summary>
        /// Each list is copied into a new HashSet, so duplicate parent types collapse and later
        /// edits to the caller's lists are not seen.
        /// </summary>
        public DeviceCategoryChecker(HashSet<Guid> ingressPointDefinition, Dictionary<Guid, List<Guid>> canAddUnderDeviceTypeDefinition, IDeviceRepository deviceRepository)
        {
            IngressPointDefinition = ingressPointDefinition;
            _deviceRepository = deviceRepository;
            CanAddUnderDeviceTypeDefinition = new Dictionary<Guid, HashSet<Guid>>();
            foreach (var e in canAddUnderDeviceTypeDefinition)
                CanAddUnderDeviceTypeDefinition.Add(e.Key, new HashSet<Guid>(e.Value));
        }
        /// <summary>
        /// This method analyses if entry can be added under new entry parent（based on belows）:
        ///     - Category definition
        ///     - Devicetype definition(e.g. fingerprint reader under doors)
        ///     - Parent entry definition(e.g. access level can be under device super root)
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="newEntityParent"></param>
        /// <returns></returns>
        public bool CanAddUnder(SimpleEntity entity, SimpleEntity newEntityParent)
        {
            // AdvancedServer on either side bypasses every later rule, including the Root-by-Id
            // table: AccessLevel under an AdvancedServer returns true though its category entry
            // lists only Root.
            if (entity.CategoryId == DeviceCategory.AdvancedServer || newEntityParent.CategoryId == DeviceCategory.AdvancedServer)
                return true;
            // INGRESS POINT and READER
            // Only the referenced device's type decides this case. No later rule is tried.
            if (entity.CategoryId == DeviceCategory.DeviceRef && newEntityParent.CategoryId == DeviceCategory.AccessLevel)
            {
                // The type comes from the referenced device's own data, not from the reference
                // entity, so this needs a repository lookup.
                var device = _deviceRepository.GetDevice(entity.Data.GetValueOrDefault<Guid>("DeviceId"));
                var deviceTypeId = device.Data.GetValueOrDefault<Guid>("DeviceTypeId");

                if (IngressPointDefinition.Contains(deviceTypeId))
                    return true;
                else
                    return false;
            }

            //This is for all other based on category definition （Root>AccessLevelRoot for example)
            if (_canAddUnderCategoryDefinition.Keys.Contains(entity.CategoryId))
            {
                // Example: an AccessLevel entity under a Root parent whose Id is EntityRoot.Device
                // fails here, because that set holds Folder, AdvancedServer, DriverManager and
                // BusController. A Root parent whose Id is not a key skips this check and goes on
                // to the category table.
                if (newEntityParent.CategoryId == DeviceCategory.Root && _canAddUnderDefinitionByParent.TryGetValue(newEntityParent.Id, out var allowedChildCategories) && !allowedChildCategories.Contains(entity.CategoryId))
                    return false;
                // The key was checked just above, so this lookup succeeds and returns; entities
                // with a category in this table never reach the device-type rules.
                if (_canAddUnderCategoryDefinition.TryGetValue(entity.CategoryId, out var allowedParentCategories))
                    return allowedParentCategories.Contains(newEntityParent.CategoryId);
            }

            //This is for all other based on device type definition（Keypad under KeypadAndreader for example)
            var entityDeviceTypeId = entity.Data.GetValueOrDefault<Guid>("DeviceTypeId");
            // From here on only device types matter: a category not in the category table is
            // decided by the child's and parent's DeviceTypeId values.
            var newEntityparentDeviceTypeId = newEntityParent.Data.GetValueOrDefault<Guid>("DeviceTypeId");
            if (CanAddUnderDeviceTypeDefinition.TryGetValue(entityDeviceTypeId, out var allowedParentDeviceTypes))
                if (allowedParentDeviceTypes.Contains(newEntityparentDeviceTypeId))
                    return true;
            // Reached when the child's device type has no entry or the parent's type is not in its
            // allowed set.
            return false;
        }
        public bool CanChangeCategory(Guid oldCategoryId, Guid newCategoryId)
        {
            // Keeping the same category is always allowed, even for a category with no entry in
            // the table.
            if (oldCategoryId == newCategoryId)
                return true;
            // Only categories that are keys may change: Input to Key and Door to Ramp pass, while
            // Key to Input returns false because Key has no entry.
            if (_canChangeToDefinition.TryGetValue(oldCategoryId, out var newCategories))
                return newCategories.Contains(newCategoryId);
            return false;
        }

    }
}
