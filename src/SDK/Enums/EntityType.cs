/*
 * Gives each entity kind, from Persons and Devices to AccessLevels, a fixed Guid held in an
 * internal static class. The values are parsed from uppercase hex strings once at type
 * initialization; since parsing ignores case, they equal lowercase spellings of the same digits.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable once InconsistentNaming
    static class EntityType
    {
        public static readonly Guid Persons = new Guid("B01F9619-2CD9-4018-99F4-05BB843351D3");
        public static readonly Guid Devices = new Guid("818A490B-D2E8-46DF-8215-D78817DECA28");
        public static readonly Guid Regions = new Guid("B54C04E0-E9FF-42CD-A05E-F6D43F288542");
        public static readonly Guid Events = new Guid("167C0007-70CF-4B55-BC85-5159C3A41829");
        public static readonly Guid Roles = new Guid("B3AA26E7-A726-4B87-873E-E2CE1B27A9E8");
        public static readonly Guid Receptions = new Guid("42E6209F-D56F-4635-8825-EE543A823DED");
        public static readonly Guid Privileges = new Guid("0FB9DABF-7A3D-47FD-9B57-398798F2DB58");
        public static readonly Guid Panels = new Guid("D567CDAD-919C-411C-985E-852FB1370A7A");
        public static readonly Guid Commands = new Guid("56A07927-784E-4563-A136-0424A1880807");
        public static readonly Guid Cards = new Guid("F0EBBECF-A07C-40FA-91FE-08B2E39B8272");
        public static readonly Guid EventFilters = new Guid("6AE27907-1B00-43B9-86EE-420B3E3AD810");
        public static readonly Guid AutomaticActions = new Guid("CA1F6D51-1533-41CE-83EA-8D5B0971CBB9");
        /// <summary>
        /// AccessLevels differs from DeviceCategory.AccessLevel; the entity type and the device
        /// category are separate Guids, so one cannot stand in for the other in a comparison.
        /// </summary>
        public static readonly Guid AccessLevels = new Guid("FBCB7790-3612-47F9-BF85-934DAE65B373");
    }
}
