/*
 * Names five severity levels as Guids that differ only in their first group; the class itself
 * defines no ranking between them, so each severity is identified by Guid equality alone.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable once InconsistentNaming
    static class EventSeverity
    {
        public static readonly Guid Info = new Guid("00000001-0000-0000-0000-000000000000");
        public static readonly Guid Warning = new Guid("00000010-0000-0000-0000-000000000000");
        public static readonly Guid Error = new Guid("00000020-0000-0000-0000-000000000000");
        public static readonly Guid Alarm = new Guid("00000030-0000-0000-0000-000000000000");
        public static readonly Guid FireAlarm = new Guid("00000040-0000-0000-0000-000000000000");
    }
}
