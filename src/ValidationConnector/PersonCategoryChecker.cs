/*
 * Decides where entities of the person tree may be placed and which category changes are allowed,
 * using three static lookup tables. CanAddUnder first applies a per-node rule for a few fixed root
 * entities, then the general rule that the child's category must list the parent's category as an
 * allowed parent. A child category absent from the table can never be added. CanChangeCategory
 * always accepts keeping the same category. Otherwise it only allows swaps among the three
 * person-like categories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvivia.C4.SimpleInterfaces;
using Norvivia.C4.SDK.Enums;

namespace Norvivia.C4.ValidationConnector
{
    internal class PersonCategoryChecker : IEntityCategoryChecker
    {
        #region PERSON
        public bool CanAddUnder(SimpleEntity entity, SimpleEntity newEntityParent)
        {
            HashSet<Guid> allowedParentCategories;
            HashSet<Guid> allowedChildCategories;
            // The per-node table applies only when the parent has category Root and its id is one
            // of the fixed roots. A set there that lacks the child's category rejects outright,
            // while an allowed child must still pass the category table below. Example: a Group
            // under EntityRoot.Person, if that entity has category Root, is rejected because that
            // set holds no Group.
            if (newEntityParent.CategoryId == PersonCategory.Root && _canAddUnderDefinitionByParent.TryGetValue(newEntityParent.Id, out allowedChildCategories)
                 && !(allowedChildCategories.Contains(entity.CategoryId)))
            { return false; }
            // Example: a Department under a Center passes, since Department's set holds Center; a
            // Division under a Division fails.
            return _canAddUnderCategoryDefinition.TryGetValue(entity.CategoryId, out allowedParentCategories)
                && allowedParentCategories.Contains(newEntityParent.CategoryId);
        }
        public bool CanChangeCategory(Guid oldCategoryId, Guid newCategoryId)
        {
            // Keeping the same category is accepted even for categories missing from the change
            // table.
            if (oldCategoryId == newCategoryId) { return true; }
            HashSet<Guid> newCategories;
            // Only Person, ManagerEmployee and ExternalEmployee are keys, so e.g. Person to
            // ManagerEmployee is allowed, while Company to Division returns false.
            return _canChangeToDefinition.TryGetValue(oldCategoryId, out newCategories) && newCategories.Contains(newCategoryId);
        }

        /// <summary>
        /// Maps a child category to the set of parent categories it may be placed under.
        /// </summary>
        private static readonly Dictionary<Guid, HashSet<Guid>> _canAddUnderCategoryDefinition = new Dictionary<Guid, HashSet<Guid>>
        {
            {PersonCategory.Root, new HashSet<Guid>{ PersonCategory.Root }},
            {PersonCategory.Company, new HashSet<Guid>{ PersonCategory.Root }},
            {PersonCategory.Division, new HashSet<Guid>{ PersonCategory.Company }},
            {PersonCategory.Center, new HashSet<Guid>{ PersonCategory.Company, PersonCategory.Division }},
            {PersonCategory.Department, new HashSet<Guid>{ PersonCategory.Company, PersonCategory.Division, PersonCategory.Center, PersonCategory.Department }},
            {PersonCategory.Person, new HashSet<Guid>{ PersonCategory.Root, PersonCategory.Company, PersonCategory.Division, PersonCategory.Center, PersonCategory.Department }},
            {PersonCategory.ManagerEmployee, new HashSet<Guid>{ PersonCategory.Root, PersonCategory.Company, PersonCategory.Division, PersonCategory.Center, PersonCategory.Department }},
            {PersonCategory.ExternalEmployee, new HashSet<Guid>{ PersonCategory.Root, PersonCategory.Company, PersonCategory.Division, PersonCategory.Center, PersonCategory.Department }},
            {PersonCategory.Vehicle, new HashSet<Guid>{ PersonCategory.Root, PersonCategory.Company, PersonCategory.Division, PersonCategory.Center, PersonCategory.Department }},
            {PersonCategory.Group, new HashSet<Guid>{ PersonCategory.Root }},
            {PersonCategory.Role, new HashSet<Guid>{ PersonCategory.Root }},
            {PersonCategory.PersonRef, new HashSet<Guid>{ PersonCategory.Role, PersonCategory.Group }}
        };

        /// <summary>
        /// Keyed by parent entity id, not by category: it limits which child categories may go
        /// directly under each fixed root node.
        /// </summary>
        private static readonly Dictionary<Guid, HashSet<Guid>> _canAddUnderDefinitionByParent = new Dictionary<Guid, HashSet<Guid>>
        {
            {EntityRoot.PersonSuperRoot, new HashSet<Guid>{ PersonCategory.Root}},
            {EntityRoot.Person, new HashSet<Guid>{ PersonCategory.Company, PersonCategory.Person, PersonCategory.ExternalEmployee, PersonCategory.ManagerEmployee, PersonCategory.Vehicle}},
            {EntityRoot.GroupRoot, new HashSet<Guid>{ PersonCategory.Group}},
            {EntityRoot.RoleRoot, new HashSet<Guid>{ PersonCategory.Role}}
        };

        /// <summary>
        /// Maps a current category to the categories it may become; the three entries let each of
        /// the three person-like kinds change to either of the other two.
        /// </summary>
        private static readonly Dictionary<Guid, HashSet<Guid>> _canChangeToDefinition = new Dictionary<Guid, HashSet<Guid>>
        {
            {PersonCategory.Person, new HashSet<Guid>{ PersonCategory.ManagerEmployee, PersonCategory.ExternalEmployee} },
            {PersonCategory.ManagerEmployee, new HashSet<Guid>{PersonCategory.Person, PersonCategory.ExternalEmployee}},
            {PersonCategory.ExternalEmployee, new HashSet<Guid>{PersonCategory.Person, PersonCategory.ManagerEmployee}},
        };

        #endregion PERSON
    }
}
