/*
 * Fixed Guid identifiers for three ticket states, None, Acked and Finished, matched by Guid
 * equality.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    internal static class TicketState
    {
        public static readonly Guid None = Guid.Parse("6E20F05A-CF97-4AAF-A55F-284147F8768D");
        public static readonly Guid Acked = Guid.Parse("D438FAF2-022A-4332-8E86-A0DBC84BC98C");
        public static readonly Guid Finished = Guid.Parse("00D8315B-8B12-4BDE-85EB-4826F4322B8B");
    }
}
