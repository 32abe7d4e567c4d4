/*
 * Placement and category-change rules for the region tree. Only the entity EntityRoot.Region may
 * go directly under EntityRoot.RegionSuperRoot. Other placements follow a
 * child-to-allowed-parent-category table, and a category can never change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SDK.Enums;

namespace Norvivia.C4.ValidationConnector
{
    internal class RegionCategoryChecker : IEntityCategoryChecker
    {
        #region REGION
        public bool CanAddUnder(SimpleEntity entity, SimpleEntity newEntityParent)
        {
            // Checked before the table, so a placement under the super root is refused unless the
            // entity is the Region root itself, even when the categories would match.
            if (entity.Id != EntityRoot.Region && newEntityParent.Id == EntityRoot.RegionSuperRoot) { return false; }
            HashSet<Guid> allowedParentCategories;
            return _canAddUnderCategoryDefinition.TryGetValue(entity.CategoryId, out allowedParentCategories)
                && allowedParentCategories.Contains(newEntityParent.CategoryId);
        }
        public bool CanChangeCategory(Guid oldCategoryId, Guid newCategoryId)
        {
            // The only accepted change is keeping the same category.
            return oldCategoryId == newCategoryId;
        }

        /// <summary>
        /// A DeviceRef may also sit under a parent of category DeviceCategory.AccessLevel, the one
        /// parent category here taken from the device categories.
        /// </summary>
        private static readonly Dictionary<Guid, HashSet<Guid>> _canAddUnderCategoryDefinition = new Dictionary<Guid, HashSet<Guid>>
        {
            {RegionCategory.Region, new HashSet<Guid>{ RegionCategory.Region }},
            {RegionCategory.MusterRegion, new HashSet<Guid>{ RegionCategory.Region }},
            {RegionCategory.DeviceRef, new HashSet<Guid>{ RegionCategory.Region, RegionCategory.MusterRegion, DeviceCategory.AccessLevel }},
            {RegionCategory.RegionButton, new HashSet<Guid>{ RegionCategory.Region }},
            {RegionCategory.RegionLabel, new HashSet<Guid>{ RegionCategory.Region }},
            {RegionCategory.RegionCounter, new HashSet<Guid>{ RegionCategory.Region }}
        };

        #endregion REGION
    }
}
