/*
 * Declares two yes/no checks: placing an entity under a parent, and switching between category
 * identifiers.
 */
using Norvivia.C4.SimpleInterfaces;
using System;


namespace Norvivia.C4.ValidationConnector
{
    internal interface IEntityCategoryChecker
    {
        bool CanAddUnder(SimpleEntity entity, SimpleEntity newEntityParent);
        bool CanChangeCategory(Guid oldCategoryId, Guid newCategoryId);
    }
}
