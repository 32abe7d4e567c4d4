/*
 * Severity keys held as constant GUID strings. Nothing here orders or compares them, so treat each
 * one as an opaque identifier, not a number.
 */
namespace Norvivia.C4.SDK.Enums
{
    internal static class EventSeverityConst
    {
        public const string Info = @"00000001-0000-0000-0000-000000000000";
        public const string Warning = @"00000010-0000-0000-0000-000000000000";
        public const string Error = @"00000020-0000-0000-0000-000000000000";
        public const string Alarm = @"00000030-0000-0000-0000-000000000000";
        public const string FireAlarm = @"00000040-0000-0000-0000-000000000000";
    }
}
