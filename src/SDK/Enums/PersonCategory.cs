/*
 * Keeps the category ids of the person tree as fixed Guids, each parsed from a literal, so the
 * values stay the same in every run and every process.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    /// <summary>
    /// Categories of the person tree; PersonsValidator accepts exactly these fields as categories.
    /// </summary>
    internal static class PersonCategory
    {
        /// <summary>
        /// A Guid cannot be a C# const, so these are static readonly fields: they are set once,
        /// when the class is first used, and cannot be case labels or default argument values, so
        /// compare them with == or Equals. This Root is a category id, not the id of the person
        /// tree's root entity, which is EntityRoot.Person, a different Guid.
        /// </summary>
        public static readonly Guid Root = new Guid("0db08f90-ad7d-42e4-91c0-d66aa65940d7");
        public static readonly Guid Company = new Guid("29643139-86bc-4c71-bad3-e99ac4760076");
        public static readonly Guid Division = new Guid("17493679-5ee1-4247-9b37-74cfe70371af");
        public static readonly Guid Center = new Guid("d745d2f0-6794-4b6a-9f6c-3db3dfbdd919");
        public static readonly Guid Department = new Guid("a9610506-420f-4152-bc55-472a3fbd7849");
        public static readonly Guid Person = new Guid("e90d29ec-23b5-47ad-96c9-768c04025617");
        public static readonly Guid ManagerEmployee = new Guid("c8843178-8a70-4979-be91-abdd93dc87d3");
        public static readonly Guid ExternalEmployee = new Guid("6230f9cc-03d5-41df-be9e-4e5a79fec49a");
        public static readonly Guid Vehicle = new Guid("28210b83-5eb4-408a-bf27-9a92d6fe08db");
        public static readonly Guid Group = new Guid("0126752d-e4bf-4255-90c4-fad058453505");
        public static readonly Guid Role = new Guid("170e6ffb-e073-4dd0-a56f-9369ce0d316c");
        public static readonly Guid PersonRef = new Guid("db3bc65b-25ab-409d-8ef7-3eada2216222");
    }
}
