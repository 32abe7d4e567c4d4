/*
 * Validates device create, update, archive, delete and restore requests against the connector's
 * current device tree, logging each rejection's code and description and then throwing a
 * ValidationException that carries the error. Each Assert method first checks the incoming
 * RawDevice's own fields. It then looks up the stored device, its parent and sometimes a
 * referenced device or subtree through the connector. Last, it asks the category checker whether
 * the device may sit under that parent. The set of valid categories is built once by reflection,
 * and connector messages about driver installation rebuild the checker's placement tables that
 * every CanAddUnder call relies on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Norvivia.C4.ConnectorsConfiguration;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Norvivia.Logging;

namespace Norvivia.C4.ValidationConnector
{
    /// <summary>
    /// Keeps no per-request state; each Assert call reads the connector afresh, and the only shared
    /// mutable data is the category checker's definition tables, rewritten by the message handler.
    /// </summary>
    internal class DevicesValidator
    {
        /// <summary>
        /// One logger is shared by all instances. Every failure path logs through Validation before
        /// throwing, so rejections are recorded even if the caller catches the exception.
        /// </summary>
        private static readonly Logger _log = Log.CreateLogger(typeof(DeviceRepository).FullName);

        private readonly IConnector _connector;
        private readonly IEntityCategoryChecker _categoryChecker;
        /// <summary>
        /// Keys are the Guid values of DeviceCategory's public static Guid fields and values are
        /// the field names. Only the keys are consulted here, as the set of accepted categories.
        /// </summary>
        private readonly Dictionary<Guid, string> _deviceCategoryNameId;

        /// <summary>
        /// Data key for the device type. Most devices must have it, and its value becomes the
        /// device type reported in WrongDeviceTypeUnderError.
        /// </summary>
        private readonly string _requiredKey = "DeviceTypeId";
        /// <summary>
        /// Data key through which a DeviceRef device names the device it points to; the literal
        /// "DeviceId" used in the duplicate check below is the same key.
        /// </summary>
        private static readonly string _requiredKeyForDeviceRef = "DeviceId";

        internal DevicesValidator(IConnector connector, IEntityCategoryChecker categoryChecker)
        {
            _connector = connector;
            _categoryChecker = categoryChecker;
            // GetValue(null) works because the fields are static, and the Where filter keeps only
            // Guid-typed fields so the cast cannot fail; two fields with the same Guid would make
            // ToDictionary throw here.
            _deviceCategoryNameId = typeof(DeviceCategory).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(Guid)).ToDictionary(f => (Guid) f.GetValue(null), f => f.Name);
            _connector.Messages.Start(); // Necessary condition to receive messages, to process driver installation
            _connector.Messages.OnMessage += CheckNewInstalledDriver;
        }

        /// <summary>
        /// Checks if can load devices subtree. Returns false if cannot.
        /// </summary>
        /// <param name="subtreeRootId">Id of subtree root.</param>
        public bool AssertCanLoadDevicesSubtree(Guid subtreeRootId)
        {
            // Only existence is tested; the result does not depend on the root's Archived flag or
            // on anything below it.
            if (_connector.Devices.GetDevice(subtreeRootId) is null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if can create device. Throws exception if cannot.
        /// </summary>
        /// <param name="device">Device for checking.</param>
        public void AssertCanCreateDevice(RawDevice device)
        {
            // The lookup runs before the empty-Id check, but its result is read only later, so
            // errors come in a fixed order: empty fields, unknown category, Root category,
            // existing id, then parent problems.
            RawDevice existingDevice = _connector.Devices.GetDevice(device.Id);
            if (device.Id == Guid.Empty)
            {
                NullOrEmptyPropertyError err = new NullOrEmptyPropertyError(device.Id, "Id");
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            if (device.ParentId == Guid.Empty)
            {
                NullOrEmptyPropertyError err = new NullOrEmptyPropertyError(device.ParentId, "ParentId");
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            if (device.CategoryId == Guid.Empty)
            {
                NullOrEmptyPropertyError err = new NullOrEmptyPropertyError(device.CategoryId, "CategoryId");
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // The category must be one of the Guids collected in the constructor; any other
            // non-empty Guid gives WrongCategoryError.
            if (!_deviceCategoryNameId.ContainsKey(device.CategoryId))
            {
                WrongCategoryError err = new WrongCategoryError(device.Id, device.CategoryId);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // A Root-category device can never be created through this method, whatever its
            // parent.
            if (device.CategoryId.Equals(DeviceCategory.Root))
            {
                RootAlreadyExistsError err = new RootAlreadyExistsError(device.Id);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            if (existingDevice != null)
            {
                EntityAlreadyExistsError err = new EntityAlreadyExistsError(existingDevice.Id);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // The parent must exist and be active; its category is used below both for the
            // DeviceTypeId exemption and for placement.
            RawDevice parentDevice = _connector.Devices.GetDevice(device.ParentId);
            if (parentDevice == null)
            {
                ParentMissingError err = new ParentMissingError(device.Id, device.ParentId);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }
            if (parentDevice.Archived)
            {
                ParentIsArchivedError err = new ParentIsArchivedError(device.Id, device.ParentId);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // If the key is absent, value stays null and the null-conditional below turns that
            // into an empty string.
            device.Data.TryGetValue(_requiredKey, out object value);
            // DeviceTypeId is required unless the device or its parent is an AccessLevel. For
            // example, a DeviceRef under an AccessLevel needs none, but a DeviceRef under any
            // other category still needs a value whose ToString is non-empty.
            if (device.CategoryId != DeviceCategory.AccessLevel && parentDevice.CategoryId != DeviceCategory.AccessLevel)
            {
                if (String.IsNullOrEmpty(value?.ToString()))
                {
                    RequiredDataError err = new RequiredDataError(device.Id, _requiredKey);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
            }

            if (device.CategoryId == DeviceCategory.DeviceRef)
            {
                // A DeviceRef must name its target; the value's string form is parsed as a Guid.
                if (!device.Data.TryGetValue(_requiredKeyForDeviceRef, out object valueForRef))
                {
                    RequiredDataError err = new RequiredDataError(device.Id, _requiredKeyForDeviceRef);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }

                // The referenced device has to exist in the connector at creation time.
                var deviceRef = _connector.Devices.GetDevice(Guid.Parse(valueForRef.ToString()));
                if (deviceRef == null)
                {
                    ReferencedEntityDoesNotExistError err = new ReferencedEntityDoesNotExistError(device.Id, Guid.Parse(valueForRef.ToString()));
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }

                // A DeviceRef may carry no Data key containing an underscore; for example a key
                // "Name_x" is rejected, and this is reported as CannotChangeReferencedEntityError.
                if (device.Data.Keys.ToList().Any(k => k.Contains("_")))
                {
                    CannotChangeReferencedEntityError err = new CannotChangeReferencedEntityError(device.Id);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }

                // Rejects a second reference to the same target among the devices
                // LoadDevicesSubtree returns for the parent, counting only those that have a
                // DeviceId entry. If that call returns null, the comparison null > 0 is false and
                // the check passes.
                var devId = Guid.Parse(device.Data["DeviceId"].ToString());
                if (_connector.Devices.LoadDevicesSubtree(device.ParentId)?.Where(d => d.Data.ContainsKey("DeviceId")).Where(d => Guid.Parse(d.Data["DeviceId"].ToString()) == devId).ToList().Count > 0)
                {
                    DuplicityEntityReferenceError err = new DuplicityEntityReferenceError(device.Id, device.ParentId, Guid.Parse(device.Data["DeviceId"].ToString()));
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
            }

            // Placement is checked last. AccessLevel and Root devices get a category error; all
            // others get a device-type error naming the DeviceTypeId values of the device and its
            // parent.
            if (!_categoryChecker.CanAddUnder(device, parentDevice))
            {
                if (device.CategoryId == DeviceCategory.AccessLevel || device.CategoryId == DeviceCategory.Root)
                {
                    WrongCategoryUnderError err = new WrongCategoryUnderError(device.Id, device.CategoryId, parentDevice.Id, parentDevice.CategoryId);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
                else
                {
                    var deviceType = device.Data.GetValueOrDefault<Guid>("DeviceTypeId");
                    var parentDeviceType = parentDevice.Data.GetValueOrDefault<Guid>("DeviceTypeId");
                    WrongDeviceTypeUnderError err = new WrongDeviceTypeUnderError(device.Id, deviceType, parentDevice.Id, parentDeviceType);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
            }
        }

        /// <summary>
        /// Checks if can update device. Throws exception if cannot.
        /// </summary>
        /// <param name="device">Device for checking.</param>
        public void AssertCanUpdateDevice(RawDevice device)
        {
            // The stored version supplies the current archived state, parent, category and
            // DeviceRef target, which the incoming device is compared against below.
            var loadedDevice = _connector.Devices.GetDevice(device.Id);
            if (device.Id == Guid.Empty)
            {
                NullOrEmptyPropertyError err = new NullOrEmptyPropertyError(device.Id, "Id");
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            if (device.ParentId == Guid.Empty)
            {
                NullOrEmptyPropertyError err = new NullOrEmptyPropertyError(device.ParentId, "ParentId");
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            if (device.CategoryId == Guid.Empty)
            {
                NullOrEmptyPropertyError err = new NullOrEmptyPropertyError(device.CategoryId, "CategoryId");
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            if (!_deviceCategoryNameId.ContainsKey(device.CategoryId))
            {
                WrongCategoryError err = new WrongCategoryError(device.Id, device.CategoryId);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // Only existing devices can be updated; this follows the field checks, so an empty Id
            // is reported as empty rather than missing.
            if (loadedDevice == null)
            {
                EntityDoesNotExistError err = new EntityDoesNotExistError(device.Id);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // Rejected only when both stored and incoming copies are archived. Archiving an active
            // device or un-archiving an archived one passes this check.
            if (loadedDevice.Archived && device.Archived)
            {
                EntityIsArchivedError err = new EntityIsArchivedError(loadedDevice.Id);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // A Root device may be updated only if it keeps its stored parent.
            if (device.CategoryId == DeviceCategory.Root)
            {
                if (!device.ParentId.Equals(loadedDevice.ParentId))
                {
                    CannotChangeRootParentError err = new CannotChangeRootParentError(device.Id);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
            }

            // A missing parent is tolerated only for DeviceSuperRoot. In that case parentDevice
            // stays null for the remaining checks.
            var parentDevice = _connector.Devices.GetDevice(device.ParentId);
            if (parentDevice is null)
            {
                if (!device.Id.Equals(EntityRoot.DeviceSuperRoot))
                {
                    ParentMissingError err = new ParentMissingError(device.Id, device.ParentId);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
            }

            if (parentDevice != null && parentDevice.Archived)
            {
                ParentIsArchivedError err = new ParentIsArchivedError(device.Id, device.ParentId);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // Unlike creation, the exemption depends only on the device's own category:
            // AccessLevel, DeviceRef and Root need no DeviceTypeId, and the parent's category does
            // not matter.
            device.Data.TryGetValue(_requiredKey, out object value);
            if (device.CategoryId != DeviceCategory.AccessLevel && device.CategoryId != DeviceCategory.DeviceRef && device.CategoryId != DeviceCategory.Root)
            {
                if (String.IsNullOrEmpty(value?.ToString()))
                {
                    RequiredDataError err = new RequiredDataError(device.Id, _requiredKey);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
            }

            // Only a device naming itself as its own parent is caught here.
            if (device.ParentId.Equals(device.Id))
            {
                CircularReferenceError err = new CircularReferenceError(device.Id);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // An unchanged category skips the checker; a changed one must be allowed for the
            // stored-to-new pair, e.g. moving from A to B needs CanChangeCategory(A, B).
            if (loadedDevice.CategoryId != device.CategoryId && !_categoryChecker.CanChangeCategory(loadedDevice.CategoryId, device.CategoryId))
            {
                CannotChangeCategoryError err = new CannotChangeCategoryError(device.Id, loadedDevice.CategoryId, device.CategoryId);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // Unlike creation, the target's existence is not rechecked; instead the target must
            // equal the stored one.
            if (device.CategoryId == DeviceCategory.DeviceRef)
            {
                if (!device.Data.ContainsKey(_requiredKeyForDeviceRef))
                {
                    RequiredDataError err = new RequiredDataError(device.Id, _requiredKeyForDeviceRef);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }

                // Both sides are parsed as Guids, so string forms that differ only in format still
                // compare equal.
                if (!Guid.Parse(device.Data[_requiredKeyForDeviceRef].ToString()).Equals(Guid.Parse(loadedDevice.Data[_requiredKeyForDeviceRef].ToString())))
                {
                    CannotChangeReferencedEntityError err = new CannotChangeReferencedEntityError(device.Id);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
                if (device.Data.Keys.ToList().Any(k => k.Contains("_")))
                {
                    CannotChangeReferencedEntityError err = new CannotChangeReferencedEntityError(device.Id);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
            }

            // Besides AccessLevel and Root, a DeviceRef placed under an AccessLevel also gets the
            // category error; other refused placements get the device-type error.
            if (!_categoryChecker.CanAddUnder(device, parentDevice))
            {
                if (device.CategoryId == DeviceCategory.AccessLevel || device.CategoryId == DeviceCategory.Root || (device.CategoryId == DeviceCategory.DeviceRef && parentDevice.CategoryId == DeviceCategory.AccessLevel))
                {
                    WrongCategoryUnderError err = new WrongCategoryUnderError(device.Id, device.CategoryId, parentDevice.Id, parentDevice.CategoryId);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
                else
                {
                    var deviceType = device.Data.GetValueOrDefault<Guid>("DeviceTypeId");
                    var parentDeviceType = parentDevice.Data.GetValueOrDefault<Guid>("DeviceTypeId");
                    WrongDeviceTypeUnderError err = new WrongDeviceTypeUnderError(device.Id, deviceType, parentDevice.Id, parentDeviceType);
                    _log.Validation(err.Code, err.Description);
                    throw new ValidationException(err);
                }
            }
        }

        /// <summary>
        /// Checks if can archive device. Throws exception if cannot.
        /// </summary>
        /// <param name="device">Device for checking.</param>
        public void AssertCanArchiveDevice(RawDevice device)
        {
            // A null device stands for a lookup that found nothing, so it is reported as a
            // nonexistent entity without an id.
            if (device == null)
            {
                EntityDoesNotExistError err = new EntityDoesNotExistError();
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // The listed root ids cannot be archived; no tree, parent or status lookup is done for
            // archiving.
            if (device.Id.Equals(DeviceCategory.Root) || device.Id.Equals(EntityRoot.AccessLevelRoot))
            {
                ArchiveOrDeleteRootError err = new ArchiveOrDeleteRootError(device.Id);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // AccessLevel and DeviceRef devices cannot be archived at all; other categories pass
            // once the root checks are cleared.
            if (device.CategoryId == DeviceCategory.AccessLevel || device.CategoryId == DeviceCategory.DeviceRef)
            {
                CannotArchiveReferenceEntityError err = new CannotArchiveReferenceEntityError(device.Id, device.CategoryId);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }
        }

        /// <summary>
        /// Checks if can delete device. Throws exception if cannot.
        /// </summary>
        /// <param name="device">Device for checking.</param>
        public void AssertCanDeleteDevice(RawDevice device)
        {
            if (device == null)
            {
                EntityDoesNotExistError err = new EntityDoesNotExistError();
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // The device root, the super root and the access-level root are protected from
            // deletion.
            if (device.Id.Equals(EntityRoot.Device) || device.Id.Equals(EntityRoot.DeviceSuperRoot) || device.Id.Equals(EntityRoot.AccessLevelRoot))
            {
                ArchiveOrDeleteRootError err = new ArchiveOrDeleteRootError(device.Id);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // When the status map has no entry for the device, FirstOrDefault yields a default
            // pair whose Value is null, and deletion is allowed.
            var statusTypes = _connector.Devices.GetStatuses().FirstOrDefault(s => s.Key == device.Id).Value;
            // Deletion is blocked only when the device has at least one status and none of them is
            // Archived, ConfigurationFailure or Unknown. For example, a set holding a single other
            // status is refused, while a set that also contains Unknown is accepted.
            if (statusTypes != null && statusTypes.Count != 0 && !statusTypes.Contains(StatusCategory.Archived)
                && !statusTypes.Contains(StatusCategory.ConfigurationFailure) && !statusTypes.Contains(StatusCategory.Unknown))
            {
                DeleteRunningDeviceError err = new DeleteRunningDeviceError(device.Id);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }
        }

        /// <summary>
        /// Checks if can restore device. Throws exception if cannot.
        /// </summary>
        /// <param name="device">Device for checking.</param>
        public void AssertCanRestoreDevice(RawDevice device)
        {
            if (device == null)
            {
                EntityDoesNotExistError err = new EntityDoesNotExistError();
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // Restoring needs an existing, active parent. The device's own archived flag is not
            // checked here.
            var parent = _connector.Devices.GetDevice(device.ParentId);
            if (parent == null)
            {
                ParentMissingError err = new ParentMissingError(device.Id, device.ParentId);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }
            if (parent.Archived)
            {
                ParentIsArchivedError err = new ParentIsArchivedError(device.Id, parent.Id);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }

            // AccessLevel and DeviceRef devices cannot be restored, matching the rule that they
            // cannot be archived.
            if (device.CategoryId == DeviceCategory.AccessLevel || device.CategoryId == DeviceCategory.DeviceRef)
            {
                CannotRestoreEntityError err = new CannotRestoreEntityError(device.Id, device.CategoryId);
                _log.Validation(err.Code, err.Description);
                throw new ValidationException(err);
            }
        }

        /// <summary>
        /// Handles every connector message but acts only on logs of category DriverInstalled,
        /// rebuilding the checker's placement tables from the connector. Between the Clear calls
        /// and the refill, the tables are empty, so CanAddUnder then sees no definitions.
        /// </summary>
        private void CheckNewInstalledDriver(object sender, MessageEventArgs args)
        {
            if (args.Message.SimpleEntity is RawLog log)
            {
                if (log.CategoryId.Equals(LogCategory.DriverInstalled))
                {
                    ((DeviceCategoryChecker)_categoryChecker).CanAddUnderDeviceTypeDefinition.Clear();
                    ((DeviceCategoryChecker)_categoryChecker).IngressPointDefinition.Clear();
                    // Both definitions are fetched after clearing, so the tables always reflect
                    // the connector's state at this message.
                    Dictionary<Guid, List<Guid>> canAddUnder = _connector.Devices.GetCanAddUnderDefinition();
                    List<Guid> ingrDefinition = _connector.Devices.GetIngressPointDefinition();
                    // Each device type maps to the set of types allowed under it; the earlier
                    // Clear keeps Add from meeting stale keys, and the source dictionary's keys
                    // are unique.
                    foreach (var definition in canAddUnder)
                    {
                        ((DeviceCategoryChecker)_categoryChecker).CanAddUnderDeviceTypeDefinition.Add(definition.Key, new HashSet<Guid>(definition.Value));
                    }
                    ((DeviceCategoryChecker)_categoryChecker).IngressPointDefinition = new HashSet<Guid>(ingrDefinition);
                }
            }
        }
    }
}
