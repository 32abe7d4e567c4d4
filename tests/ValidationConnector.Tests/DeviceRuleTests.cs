/*
 * Puts devices through ValidationConnector's device repository so that one rule at a time refuses
 * them. Each case starts either from a valid door under Seed.Controller or from the seeded door,
 * and changes one thing. The archiving, importing or creating done while preparing a row happens
 * on a connector built for that case alone. The last theory wraps the seeded FileConnector in a
 * DeviceRepository directly, so it can edit the file's running statuses before deleting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// DevicesValidator's refusals, in the order it checks them.
    /// </summary>
    public class DeviceRuleTests
    {
        private readonly ValidationConnector _connector = Seed.Connect();

        private IDeviceRepository Devices => _connector.Devices;

        /// <summary>
        /// Builds a DeviceRef under the seeded access level that points at deviceId through
        /// Data["DeviceId"]. It carries no DeviceTypeId, and the reference-twice row shows such a
        /// reference is still created, so the device type requirement does not apply to references.
        /// </summary>
        private static RawDevice Reference(Guid deviceId) => new RawDevice
        {
            Id = Guid.NewGuid(), ParentId = Seed.AccessLevel, CategoryId = DeviceCategory.DeviceRef, Data = { ["DeviceId"] = deviceId }
        };

        [Theory]
        [InlineData("empty id", typeof(NullOrEmptyPropertyError))]
        [InlineData("empty parent", typeof(NullOrEmptyPropertyError))]
        [InlineData("empty category", typeof(NullOrEmptyPropertyError))]
        [InlineData("unknown category", typeof(WrongCategoryError))]
        [InlineData("root", typeof(RootAlreadyExistsError))]
        [InlineData("existing id", typeof(EntityAlreadyExistsError))]
        [InlineData("missing parent", typeof(ParentMissingError))]
        [InlineData("archived parent", typeof(ParentIsArchivedError))]
        [InlineData("no device type", typeof(RequiredDataError))]
        [InlineData("reference without device", typeof(RequiredDataError))]
        [InlineData("reference to nothing", typeof(ReferencedEntityDoesNotExistError))]
        [InlineData("reference with an underscore key", typeof(CannotChangeReferencedEntityError))]
        [InlineData("reference twice", typeof(DuplicityEntityReferenceError))]
        [InlineData("reference to no ingress point", typeof(WrongDeviceTypeUnderError))]
        [InlineData("access level under devices", typeof(WrongCategoryUnderError))]
        [InlineData("door under the root", typeof(WrongDeviceTypeUnderError))]
        public void Create_refuses(string rule, Type error)
        {
            // This is the baseline door: it has a type and sits under the seeded controller, whose
            // type the seeded rules allow as a door's parent.
            var device = new RawDevice { Id = Guid.NewGuid(), ParentId = Seed.Controller, CategoryId = DeviceCategory.Door, Data = { ["DeviceTypeId"] = Seed.DoorType } };
            switch (rule)
            {
                case "empty id": device.Id = Guid.Empty; break;
                case "empty parent": device.ParentId = Guid.Empty; break;
                case "empty category": device.CategoryId = Guid.Empty; break;
                case "unknown category": device.CategoryId = Guid.NewGuid(); break;
                // A new device of the Root category is refused because a root already exists.
                case "root": device.CategoryId = DeviceCategory.Root; break;
                case "existing id": device.Id = Seed.Door; break;
                case "missing parent": device.ParentId = Guid.NewGuid(); break;
                // Archiving the controller makes the unchanged door fail its parent check.
                case "archived parent":
                    Devices.ArchiveDevice(Devices.GetDevice(Seed.Controller));
                    break;
                // Clearing Data removes DeviceTypeId.
                case "no device type": device.Data.Clear(); break;
                case "reference without device":
                    device = Reference(Seed.Door);
                    // Here clearing Data removes DeviceId, which a reference requires.
                    device.Data.Clear();
                    break;
                case "reference to nothing": device = Reference(Guid.NewGuid()); break;
                case "reference with an underscore key":
                    device = Reference(Seed.Door);
                    // A reference carrying a Data key that contains an underscore is refused as a
                    // change to the referenced entity.
                    device.Data["inh_Name"] = "x";
                    break;
                case "reference twice":
                    // The first reference to Seed.Door under the access level is accepted, and a
                    // second one to the same device is refused as a duplicate.
                    Devices.CreateDevice(Reference(Seed.Door));
                    device = Reference(Seed.Door);
                    break;
                // The controller is not an ingress type, so a reference to it under an access
                // level is refused.
                case "reference to no ingress point": device = Reference(Seed.Controller); break;
                case "access level under devices":
                    device.CategoryId = DeviceCategory.AccessLevel;
                    // The access level is refused by its category directly under the device root,
                    // while the door in the next row is refused by its device type there.
                    device.ParentId = EntityRoot.Device;
                    break;
                case "door under the root": device.ParentId = EntityRoot.Device; break;
            }

            Seed.Refused(error, () => Devices.CreateDevice(device));
        }

        [Theory]
        [InlineData("unknown", typeof(EntityDoesNotExistError))]
        [InlineData("archived", typeof(EntityIsArchivedError))]
        [InlineData("root moved", typeof(CannotChangeRootParentError))]
        [InlineData("missing parent", typeof(ParentMissingError))]
        [InlineData("archived parent", typeof(ParentIsArchivedError))]
        [InlineData("no device type", typeof(RequiredDataError))]
        [InlineData("own parent", typeof(CircularReferenceError))]
        [InlineData("reference moved", typeof(CannotChangeReferencedEntityError))]
        [InlineData("reference to no ingress point", typeof(WrongCategoryUnderError))]
        [InlineData("door under the root", typeof(WrongDeviceTypeUnderError))]
        public void Update_refuses(string rule, Type error)
        {
            // Every row starts from the seeded door read back from the repository.
            var device = Devices.GetDevice(Seed.Door);
            switch (rule)
            {
                case "unknown": device.Id = Guid.NewGuid(); break;
                // The stored door is archived first, and the update of the archived door is then
                // refused.
                case "archived":
                    Devices.ArchiveDevice(device);
                    device.Archived = true;
                    break;
                case "root moved":
                    device = Devices.GetDevice(EntityRoot.Device);
                    device.ParentId = EntityRoot.AccessLevelRoot;
                    break;
                case "missing parent": device.ParentId = Guid.NewGuid(); break;
                case "archived parent": Devices.ArchiveDevice(Devices.GetDevice(Seed.Controller)); break;
                case "no device type": device.Data.Clear(); break;
                // A device that names itself as its parent is refused as a circular reference.
                case "own parent": device.ParentId = device.Id; break;
                case "reference moved":
                    // The reference is created pointing at the door, and its DeviceId is then
                    // redirected to the controller; the update is refused.
                    device = Reference(Seed.Door);
                    Devices.CreateDevice(device);
                    device.Data["DeviceId"] = Seed.Controller;
                    break;
                case "reference to no ingress point":
                    // ImportDevice stores this reference without checks. The update of a reference
                    // that CreateDevice would have refused then fails with
                    // WrongCategoryUnderError, not the WrongDeviceTypeUnderError of the create
                    // path.
                    device = Reference(Seed.Controller);
                    Devices.ImportDevice(new List<RawDevice> { device });
                    break;
                case "door under the root": device.ParentId = EntityRoot.Device; break;
            }

            Seed.Refused(error, () => Devices.UpdateDevice(device));
        }

        [Theory]
        [InlineData("delete nothing", typeof(EntityDoesNotExistError))]
        [InlineData("delete the super root", typeof(ArchiveOrDeleteRootError))]
        [InlineData("archive nothing", typeof(EntityDoesNotExistError))]
        [InlineData("archive the root", typeof(ArchiveOrDeleteRootError))]
        [InlineData("restore under an archived parent", typeof(ParentIsArchivedError))]
        [InlineData("restore an access level", typeof(CannotRestoreEntityError))]
        public void Archive_delete_and_restore_refuse(string rule, Type error)
        {
            // Each row only builds the call, so setup such as archiving the controller runs
            // outside the assertion.
            Action call = null;
            switch (rule)
            {
                // A null device is reported as not existing, both for delete and for archive.
                case "delete nothing": call = () => Devices.DeleteDevice(null); break;
                case "delete the super root": call = () => Devices.DeleteDevice(Devices.GetDevice(EntityRoot.DeviceSuperRoot)); break;
                case "archive nothing": call = () => Devices.ArchiveDevice(null); break;
                case "archive the root": call = () => Devices.ArchiveDevice(Devices.GetDevice(EntityRoot.Device)); break;
                case "restore under an archived parent":
                    Devices.ArchiveDevice(Devices.GetDevice(Seed.Controller));
                    call = () => Devices.RestoreDevice(Devices.GetDevice(Seed.Door));
                    break;
                // Restoring an access level is refused outright; the access level is not archived
                // here.
                case "restore an access level": call = () => Devices.RestoreDevice(Devices.GetDevice(Seed.AccessLevel)); break;
            }

            Seed.Refused(error, call);
        }

        /// <summary>
        /// Each row replaces the status list of the file's first status entry before the door is
        /// deleted. With the single status of the first row, delete is refused and the door stays.
        /// With the second status added, or with an empty list, the door is deleted.
        /// </summary>
        [Theory]
        [InlineData(false, "E00BBECE-F41D-4D4E-A2E0-70380D707440")]
        [InlineData(true, "E00BBECE-F41D-4D4E-A2E0-70380D707440", "58390EDA-38BF-43A0-BA33-48CC1750B831")]
        [InlineData(true)]
        public void Delete_refuses_a_device_running_without_an_unknown_status(bool deleted, params string[] statuses)
        {
            var file = Seed.ConnectFile();
            // With no params, statuses is an empty array, and the list becomes empty.
            file.Data.Statuses[0].Statuses = Array.ConvertAll(statuses, Guid.Parse).ToList();
            // The repository wraps the same FileConnector, so the status edit above is what the
            // delete check reads.
            var devices = new DeviceRepository(file);
            var door = file.Devices.GetDevice(Seed.Door);

            if (deleted)
                devices.DeleteDevice(door);
            else
                Seed.Refused<DeleteRunningDeviceError>(() => devices.DeleteDevice(door));
            // Reading through file.Devices shows the delete reached the underlying store itself.
            Assert.Equal(deleted, file.Devices.GetDevice(Seed.Door) == null);
        }
    }
}
