/*
 * Holds fixed Guid identifiers for permission kinds, parsed once when the class is first used and
 * compared by value wherever a permission is checked. The first six are general operations; the
 * rest are grouped by the area named in the comment above each.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    internal static class PermissionType
    {
        /// <summary>
        /// Static readonly fields are not compile-time constants, so they cannot be switch case
        /// labels; code matching these values has to use == or Equals.
        /// </summary>
        public static readonly Guid Create = Guid.Parse("AA1A094C-6267-4B72-A499-122788B4F714");
        public static readonly Guid Read = Guid.Parse("1B0D4DFD-77FA-4CB3-A7C5-CD6A84EC1B46");
        public static readonly Guid Write = Guid.Parse("A94BB81E-3C93-4947-9476-9967C8C145AC");
        public static readonly Guid Delete = Guid.Parse("7CE833FA-5EAF-4329-B4A5-8827AF7B0724");
        public static readonly Guid ModifyPermissions = Guid.Parse("0657DBF7-003C-4F68-A503-324652626823");
        public static readonly Guid Assign = Guid.Parse("4876A6AF-738F-4E3B-A0EA-C8DCEEE2ABB7");

         // Entry
        public static readonly Guid AccessEntry = Guid.Parse("FEE4A751-EF92-4B3A-AF77-2BFFC8E7E39F");
        public static readonly Guid DefineAccessEntry = Guid.Parse("03C72CB8-1FB5-49E4-B0E7-3B8A954136A6");

        // Device operation
        public static readonly Guid RemoteControl = Guid.Parse("A401DF22-7783-4BCE-B45A-B2BB0A76AD3A");

        // Identity
        public static readonly Guid CountAttendance = Guid.Parse("A5850FAA-0E2A-4B51-ABE0-9CB32F9890CF");

        // Security Group
        public static readonly Guid ModifyState = Guid.Parse("D5991688-26F0-476F-92B1-5BF96C99337A");

        // UserRequestHandler
        public static readonly Guid Privilege = Guid.Parse("7E4D29EA-F0CE-497F-8FF2-03BD969B8204");

        //DeviceList
        public static readonly Guid RemoteMonitor = Guid.Parse("36ACE63D-BAE5-463D-A697-959DD117EF57");
    }
}
