/*
 * Keeps the category ids of the region tree as fixed Guids.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    /// <summary>
    /// Categories of the region tree; DeviceRef is the value DeviceCategory.DeviceRef copies.
    /// </summary>
    internal static class RegionCategory
    {
        public static readonly Guid Region = new Guid("0d1a3051-dff3-41bd-9b0a-5efca3b77cd7");
        public static readonly Guid MusterRegion = new Guid("8c1add9c-066f-4233-95fa-4685d160eb69");
        /// <summary>
        /// Parsed from a string constant, so it does not depend on any other class's static fields
        /// being set first. If that constant is not a valid Guid string, the first use of
        /// RegionCategory throws TypeInitializationException.
        /// </summary>
        public static readonly Guid DeviceRef = new Guid(DeviceCategoryConst.DeviceRef);
        public static readonly Guid RegionButton = new Guid("b2b85a88-9d44-4ba6-b821-ca617114749e");
        public static readonly Guid RegionLabel = new Guid("571c049b-af8f-402f-88e8-90e37f8b5c1c");
        public static readonly Guid RegionCounter = new Guid("04a2ea3a-552b-40a6-b146-ccb25bdd8e11");
    }
}
