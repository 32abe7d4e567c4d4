/*
 * Checks that the region repository reached through a ValidationConnector refuses bad creates,
 * updates, archives, deletes and restores. Each case starts from a valid Hall region and changes
 * one thing, so only the rule under test can apply. Every case ends in Seed.Refused, which
 * requires a ValidationException whose Error is exactly the expected type. ArchivedHall and the
 * other setup calls run before the refused call is built, because some rules only apply once other
 * regions have been created, archived or deleted.
 */
using System;
using Norvivia.C4.SDK.Enums;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SimpleInterfaces.Errors;
using Norvivia.C4.SimpleInterfaces.RawEntities;
using Xunit;

namespace Norvivia.C4.ValidationConnector.Tests
{
    /// <summary>
    /// RegionsValidator's refusals, in the order it checks them.
    /// </summary>
    public class RegionRuleTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test case, so every case gets its own
        /// connector from Seed.Connect, connected as admin.
        /// </summary>
        private readonly ValidationConnector _connector = Seed.Connect();

        private IRegionRepository Regions => _connector.Regions;

        /// <summary>
        /// Creating this region succeeds (ArchivedHall and Update_refuses both create it
        /// unguarded): a new id, the region root as parent, the plain region category and a name.
        /// Each Create_refuses case spoils one of these.
        /// </summary>
        private static RawRegion Hall() => new RawRegion { Id = Guid.NewGuid(), ParentId = EntityRoot.Region, CategoryId = RegionCategory.Region, Name = "Hall" };

        /// <summary>
        /// Leaves a region that exists but is archived; it serves both as an archived parent and as
        /// an archived entity to update.
        /// </summary>
        private RawRegion ArchivedHall()
        {
            var hall = Hall();
            Regions.CreateRegion(hall);
            Regions.ArchiveRegion(hall);
            return hall;
        }

        [Theory]
        [InlineData("empty id", typeof(NullOrEmptyPropertyError))]
        [InlineData("empty parent", typeof(NullOrEmptyPropertyError))]
        [InlineData("empty category", typeof(NullOrEmptyPropertyError))]
        [InlineData("unknown category", typeof(WrongCategoryError))]
        [InlineData("existing id", typeof(EntityAlreadyExistsError))]
        [InlineData("missing parent", typeof(ParentMissingError))]
        [InlineData("archived parent", typeof(ParentIsArchivedError))]
        [InlineData("no name", typeof(NullOrEmptyPropertyError))]
        [InlineData("under the super root", typeof(WrongCategoryUnderError))]
        [InlineData("reference without device", typeof(RequiredDataError))]
        [InlineData("reference to nothing", typeof(ReferencedEntityDoesNotExistError))]
        public void Create_refuses(string rule, Type error)
        {
            var region = Hall();
            switch (rule)
            {
                case "empty id": region.Id = Guid.Empty; break;
                case "empty parent": region.ParentId = Guid.Empty; break;
                case "empty category": region.CategoryId = Guid.Empty; break;
                case "unknown category": region.CategoryId = Guid.NewGuid(); break;
                // Taking the root region's id gives an id that already exists, while every other
                // property stays valid.
                case "existing id": region.Id = EntityRoot.Region; break;
                case "missing parent": region.ParentId = Guid.NewGuid(); break;
                // ArchivedHall runs here, before the refused call, so the parent exists but is
                // archived rather than missing.
                case "archived parent": region.ParentId = ArchivedHall().Id; break;
                case "no name": region.Name = ""; break;
                // The plain region category is refused directly under the super root, even though
                // the parent exists.
                case "under the super root": region.ParentId = EntityRoot.RegionSuperRoot; break;
                // A DeviceRef region with no DeviceId in Data is refused for missing required
                // data.
                case "reference without device": region.CategoryId = RegionCategory.DeviceRef; break;
                case "reference to nothing":
                    region.CategoryId = RegionCategory.DeviceRef;
                    // Once DeviceId is present but names no device, the error becomes
                    // ReferencedEntityDoesNotExistError instead of RequiredDataError.
                    region.Data["DeviceId"] = Guid.NewGuid();
                    break;
            }

            Seed.Refused(error, () => Regions.CreateRegion(region));
        }

        [Theory]
        [InlineData("unknown", typeof(EntityDoesNotExistError))]
        [InlineData("archived", typeof(EntityIsArchivedError))]
        [InlineData("root archived", typeof(ArchiveOrDeleteRootError))]
        [InlineData("root moved", typeof(CannotChangeRootParentError))]
        [InlineData("root category changed", typeof(CannotChangeRootCategoryError))]
        [InlineData("missing parent", typeof(ParentMissingError))]
        [InlineData("no name", typeof(NullOrEmptyPropertyError))]
        [InlineData("own parent", typeof(CircularReferenceError))]
        [InlineData("own child as parent", typeof(CircularReferenceError))]
        [InlineData("category changed", typeof(CannotChangeCategoryError))]
        [InlineData("reference moved", typeof(CannotChangeReferencedEntityError))]
        public void Update_refuses(string rule, Type error)
        {
            var region = Hall();
            // Creating the hall first means the non-root cases update an entity that exists, so
            // the error comes from the changed field.
            Regions.CreateRegion(region);
            // The root is fetched for the three cases that try to archive, move or recategorise it
            // through UpdateRegion.
            var root = Regions.GetRegion(EntityRoot.Region);
            switch (rule)
            {
                // A new id on an otherwise valid region makes the update target nothing.
                case "unknown": region.Id = Guid.NewGuid(); break;
                case "archived":
                    region = ArchivedHall();
                    region.Archived = true;
                    break;
                case "root archived":
                    region = root;
                    // Archiving the root through an update is refused with the same error that
                    // ArchiveRegion gives for the root.
                    region.Archived = true;
                    break;
                case "root moved":
                    region = root;
                    // Making the root its own parent is refused as a root parent change, whereas a
                    // non-root region naming itself gives CircularReferenceError.
                    region.ParentId = region.Id;
                    break;
                case "root category changed":
                    region = root;
                    region.CategoryId = RegionCategory.MusterRegion;
                    break;
                case "missing parent": region.ParentId = Guid.NewGuid(); break;
                case "no name": region.Name = null; break;
                case "own parent": region.ParentId = region.Id; break;
                // The child is created under the hall, and then the hall is pointed at the child,
                // forming a two-step cycle.
                case "own child as parent":
                    var child = Hall();
                    child.ParentId = region.Id;
                    Regions.CreateRegion(child);
                    region.ParentId = child.Id;
                    break;
                case "category changed": region.CategoryId = RegionCategory.MusterRegion; break;
                case "reference moved":
                    // A DeviceRef region is created pointing at the seeded door; switching its
                    // DeviceId to the seeded controller counts as moving the reference.
                    region = Hall();
                    region.CategoryId = RegionCategory.DeviceRef;
                    region.Data["DeviceId"] = Seed.Door;
                    Regions.CreateRegion(region);
                    region.Data["DeviceId"] = Seed.Controller;
                    break;
            }

            Seed.Refused(error, () => Regions.UpdateRegion(region));
        }

        [Theory]
        [InlineData("archive nothing", typeof(EntityDoesNotExistError))]
        [InlineData("archive the root", typeof(ArchiveOrDeleteRootError))]
        [InlineData("delete nothing", typeof(EntityDoesNotExistError))]
        [InlineData("restore nothing", typeof(EntityDoesNotExistError))]
        [InlineData("restore under an archived parent", typeof(ParentIsArchivedError))]
        [InlineData("restore under a deleted parent", typeof(ParentMissingError))]
        public void Archive_delete_and_restore_refuse(string rule, Type error)
        {
            Action call = null;
            switch (rule)
            {
                // Null stands for a region that does not exist; archive, delete and restore all
                // refuse it with EntityDoesNotExistError.
                case "archive nothing": call = () => Regions.ArchiveRegion(null); break;
                case "archive the root": call = () => Regions.ArchiveRegion(Regions.GetRegion(EntityRoot.Region)); break;
                case "delete nothing": call = () => Regions.DeleteRegion(null); break;
                case "restore nothing": call = () => Regions.RestoreRegion(null); break;
                case "restore under an archived parent":
                    var parent = ArchivedHall();
                    var child = Hall();
                    child.ParentId = parent.Id;
                    // ImportRegion accepts a child under an archived parent, where CreateRegion
                    // refuses it (see Create_refuses), so restoring that child can be tested.
                    Regions.ImportRegion(new System.Collections.Generic.List<RawRegion> { child });
                    call = () => Regions.RestoreRegion(child);
                    break;
                case "restore under a deleted parent":
                    var hall = Hall();
                    Regions.CreateRegion(hall);
                    var room = Hall();
                    room.ParentId = hall.Id;
                    Regions.CreateRegion(room);
                    // The room is archived before its parent is deleted, so the restore fails
                    // because the parent is missing, not because it is archived.
                    Regions.ArchiveRegion(room);
                    Regions.DeleteRegion(hall);
                    call = () => Regions.RestoreRegion(room);
                    break;
            }

            Seed.Refused(error, call);
        }
    }
}
