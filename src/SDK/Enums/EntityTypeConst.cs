/*
 * Holds entity-type GUID strings as compile-time constants. Every value here is upper-case hex, so
 * an ordinal string comparison against a lower-case rendering, such as the output of
 * Guid.ToString(), fails.
 */
namespace Norvivia.C4.SDK.Enums
{
    internal static class EntityTypeConst
    {
        /// <summary>
        /// The names are plural, unlike the singular category names elsewhere, but each value is
        /// still one opaque key.
        /// </summary>
        public const string Persons = @"B01F9619-2CD9-4018-99F4-05BB843351D3";
        public const string Devices = @"818A490B-D2E8-46DF-8215-D78817DECA28";
        public const string Regions = @"B54C04E0-E9FF-42CD-A05E-F6D43F288542";
        public const string Events = @"167C0007-70CF-4B55-BC85-5159C3A41829";
        public const string Roles = @"B3AA26E7-A726-4B87-873E-E2CE1B27A9E8";
        public const string Receptions = @"42E6209F-D56F-4635-8825-EE543A823DED";
        public const string Privileges = @"0FB9DABF-7A3D-47FD-9B57-398798F2DB58";
        public const string Panels = @"D567CDAD-919C-411C-985E-852FB1370A7A";
        public const string Commands = @"56A07927-784E-4563-A136-0424A1880807";
        public const string Cards = @"F0EBBECF-A07C-40FA-91FE-08B2E39B8272";
        public const string EventFilters = @"6AE27907-1B00-43B9-86EE-420B3E3AD810";
        public const string AutomaticActions = @"CA1F6D51-1533-41CE-83EA-8D5B0971CBB9";
        public const string AccessLevels = @"FBCB7790-3612-47F9-BF85-934DAE65B373";
    }
}
