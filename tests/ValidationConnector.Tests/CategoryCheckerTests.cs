/*
 * Drives PersonCategoryChecker, RegionCategoryChecker and DeviceCategoryChecker directly through
 * CanAddUnder and CanChangeCategory, with no connector in between. Each theory row builds a child
 * and a parent SimpleEntity with the Entity helper and asserts the boolean the checker returns.
 * The device checker takes three constructor arguments, and each test chooses its own: a set of
 * ingress device types, a map from a device type to the parent device types allowed for it, and a
 * device store used to resolve references.
 */
using System;
using System.Collections.Generic;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// The placement and category-change rules of the three category checkers.
    /// </summary>
    public class CategoryCheckerTests
    {
        /// <summary>
        /// A default id is replaced by a fresh Guid, so two entities made without ids never share
        /// one. DeviceTypeId is written to Data only when a device type is passed, so rows that
        /// leave it at default give the checker an entity with no device type entry at all.
        /// </summary>
        private static SimpleEntity Entity(Guid category, Guid id = default, Guid deviceType = default)
        {
            var entity = new SimpleEntity { Id = id == default ? Guid.NewGuid() : id, CategoryId = category };
            if (deviceType != default)
                entity.Data["DeviceTypeId"] = deviceType;
            return entity;
        }

        /// <summary>
        /// Columns are child category, parent category, parent id and the expected answer. The
        /// second and third rows differ only in the parent's id, so the parent's id matters as well
        /// as its category: a Group under a Root-category parent is refused when that parent is
        /// EntityRoot.Person and allowed when it is EntityRoot.GroupRoot.
        /// </summary>
        public static TheoryData<Guid, Guid, Guid, bool> PersonPlacements => new TheoryData<Guid, Guid, Guid, bool>
        {
            { PersonCategory.Company, PersonCategory.Root, EntityRoot.Person, true },
            { PersonCategory.Group, PersonCategory.Root, EntityRoot.Person, false },
            { PersonCategory.Group, PersonCategory.Root, EntityRoot.GroupRoot, true },
            { PersonCategory.Department, PersonCategory.Company, Guid.NewGuid(), true },
            { PersonCategory.Company, PersonCategory.Department, Guid.NewGuid(), false },
            { PersonCategory.Person, PersonCategory.Root, Guid.NewGuid(), true },
            { PersonCategory.PersonRef, PersonCategory.Role, Guid.NewGuid(), true },
            { Guid.NewGuid(), PersonCategory.Root, Guid.NewGuid(), false },
        };

        [Theory]
        [MemberData(nameof(PersonPlacements))]
        public void Person_placements(Guid category, Guid parentCategory, Guid parentId, bool allowed)
        {
            // The child always gets a fresh id here; only the parent's id comes from the row.
            Assert.Equal(allowed, new PersonCategoryChecker().CanAddUnder(Entity(category), Entity(parentCategory, parentId)));
        }

        /// <summary>
        /// Columns are the old category, the new category and the expected answer. An unchanged
        /// category is accepted, and moves among Person, ExternalEmployee and ManagerEmployee are
        /// accepted in the listed directions. Leaving those kinds for Vehicle, or turning a Company
        /// into a Person, is refused.
        /// </summary>
        public static TheoryData<Guid, Guid, bool> PersonCategoryChanges => new TheoryData<Guid, Guid, bool>
        {
            { PersonCategory.Company, PersonCategory.Company, true },
            { PersonCategory.Person, PersonCategory.ExternalEmployee, true },
            { PersonCategory.ManagerEmployee, PersonCategory.Person, true },
            { PersonCategory.Person, PersonCategory.Vehicle, false },
            { PersonCategory.Company, PersonCategory.Person, false },
        };

        [Theory]
        [MemberData(nameof(PersonCategoryChanges))]
        public void Person_category_changes(Guid from, Guid to, bool allowed)
        {
            Assert.Equal(allowed, new PersonCategoryChecker().CanChangeCategory(from, to));
        }

        /// <summary>
        /// Columns are child id, child category, parent id, parent category and expected. The first
        /// two rows differ only in the child's id, so a Region-category child under the region
        /// super root is accepted when its id is EntityRoot.Region and refused otherwise. A region
        /// DeviceRef is accepted under a parent of the device AccessLevel category.
        /// </summary>
        public static TheoryData<Guid, Guid, Guid, Guid, bool> RegionPlacements => new TheoryData<Guid, Guid, Guid, Guid, bool>
        {
            { EntityRoot.Region, RegionCategory.Region, EntityRoot.RegionSuperRoot, RegionCategory.Region, true },
            { Guid.NewGuid(), RegionCategory.Region, EntityRoot.RegionSuperRoot, RegionCategory.Region, false },
            { Guid.NewGuid(), RegionCategory.DeviceRef, Guid.NewGuid(), DeviceCategory.AccessLevel, true },
            { Guid.NewGuid(), RegionCategory.Region, Guid.NewGuid(), RegionCategory.MusterRegion, false },
            { Guid.NewGuid(), RegionCategory.RegionCounter, Guid.NewGuid(), RegionCategory.Region, true },
        };

        [Theory]
        [MemberData(nameof(RegionPlacements))]
        public void Region_placements(Guid id, Guid category, Guid parentId, Guid parentCategory, bool allowed)
        {
            Assert.Equal(allowed, new RegionCategoryChecker().CanAddUnder(Entity(category, id), Entity(parentCategory, parentId)));
        }

        [Fact]
        public void Region_categories_never_change()
        {
            // The same category passes, and Region to MusterRegion is refused.
            Assert.True(new RegionCategoryChecker().CanChangeCategory(RegionCategory.Region, RegionCategory.Region));
            Assert.False(new RegionCategoryChecker().CanChangeCategory(RegionCategory.Region, RegionCategory.MusterRegion));
        }

        /// <summary>
        /// Columns are child category, child device type, parent category, parent id, parent device
        /// type and expected. The last three rows exercise the type map built in the test below. A
        /// Seed.DoorType door is accepted under a Seed.ControllerType parent and refused under
        /// another door. A Seed.ReaderType child is refused because the map has no entry for that
        /// type.
        /// </summary>
        public static TheoryData<Guid, Guid, Guid, Guid, Guid, bool> DevicePlacements => new TheoryData<Guid, Guid, Guid, Guid, Guid, bool>
        {
            { DeviceCategory.Door, default, DeviceCategory.AdvancedServer, default, default, true },
            { DeviceCategory.Folder, default, DeviceCategory.Root, EntityRoot.Device, default, true },
            { DeviceCategory.Folder, default, DeviceCategory.Root, EntityRoot.AccessLevelRoot, default, false },
            { DeviceCategory.BusController, default, DeviceCategory.Folder, default, default, true },
            { DeviceCategory.Folder, default, DeviceCategory.BusController, default, default, false },
            { DeviceCategory.Door, Seed.DoorType, DeviceCategory.BusController, default, Seed.ControllerType, true },
            { DeviceCategory.Door, Seed.DoorType, DeviceCategory.Door, default, Seed.DoorType, false },
            { DeviceCategory.Door, Seed.ReaderType, DeviceCategory.BusController, default, Seed.ControllerType, false },
        };

        [Theory]
        [MemberData(nameof(DevicePlacements))]
        public void Device_placements(Guid category, Guid deviceType, Guid parentCategory, Guid parentId, Guid parentDeviceType, bool allowed)
        {
            // The checker gets no ingress types, a map that only allows Seed.DoorType under
            // Seed.ControllerType, and null for the device store.
            var checker = new DeviceCategoryChecker(new HashSet<Guid>(), new Dictionary<Guid, List<Guid>> { [Seed.DoorType] = new List<Guid> { Seed.ControllerType } }, null);
            Assert.Equal(allowed, checker.CanAddUnder(Entity(category, deviceType: deviceType), Entity(parentCategory, parentId, parentDeviceType)));
        }

        [Theory]
        [InlineData("9bbf1276-c4c7-4cdb-9ca1-2b4a7dfda735", true)]
        [InlineData("34bc7603-78b8-4a76-915a-23e3ccdbe7de", false)]
        public void Device_references_under_an_access_level_must_name_an_ingress_point(string deviceId, bool allowed)
        {
            // Unlike the placement theory, this checker is given Seed.DoorType as its only ingress
            // type and the seeded file's devices, so the DeviceId on the reference can be resolved
            // against real devices.
            var file = Seed.ConnectFile();
            var checker = new DeviceCategoryChecker(new HashSet<Guid> { Seed.DoorType }, new Dictionary<Guid, List<Guid>>(), file.Devices);
            var reference = Entity(DeviceCategory.DeviceRef);
            // The id is stored as text, not as a Guid; the accepted row shows the checker resolves
            // it from its string form.
            reference.Data["DeviceId"] = deviceId;

            // The parent is a fresh entity of the AccessLevel category; only the referenced device
            // decides the answer.
            Assert.Equal(allowed, checker.CanAddUnder(reference, Entity(DeviceCategory.AccessLevel)));
        }

        /// <summary>
        /// The first two rows are the same pair of categories in opposite directions, one accepted
        /// and one refused. The third shows that a change of a category to itself is accepted.
        /// </summary>
        [Theory]
        [InlineData("a90c6797-a975-409c-aaf7-bf61c17248ba", "0165b8af-7cf7-4827-a73a-2005754832d4", true)]
        [InlineData("0165b8af-7cf7-4827-a73a-2005754832d4", "a90c6797-a975-409c-aaf7-bf61c17248ba", false)]
        [InlineData("0165b8af-7cf7-4827-a73a-2005754832d4", "0165b8af-7cf7-4827-a73a-2005754832d4", true)]
        public void Device_category_changes_go_one_way(string from, string to, bool allowed)
        {
            var checker = new DeviceCategoryChecker(new HashSet<Guid>(), new Dictionary<Guid, List<Guid>>(), null);
            Assert.Equal(allowed, checker.CanChangeCategory(Guid.Parse(from), Guid.Parse(to)));
        }
    }
}
