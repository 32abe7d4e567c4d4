/*
 * Fixed Guid identifiers for four ticket priority levels, Silent through High; Guid comparison
 * does not rank them by priority, so < and > on these values say nothing about urgency.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    internal static class TicketPriority
    {
        public static readonly Guid Silent = Guid.Parse("5D211189-E71D-46BD-9F1D-9AB836FC11F1");
        public static readonly Guid Low = Guid.Parse("CA3DBF32-4836-40CF-9C62-25FDB1BB2002");
        public static readonly Guid Normal = Guid.Parse("E00CBA4D-3749-4C46-9AAE-96B7AF5F19C2");
        public static readonly Guid High = Guid.Parse("43C86BCD-F9A1-4D93-A217-900D348AD041");
    }
}
