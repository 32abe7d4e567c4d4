/*
 * Public Guid identifiers for each weekday plus Holiday and Weekend.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    public static class TimeFrameDay
    {
        /// <summary>
        /// Unlike the other identifier classes these fields are public and not readonly, so any
        /// code can reassign them and every later reader sees the new value. Weekend and Holiday
        /// are their own Guids, so Saturday never equals Weekend.
        /// </summary>
        public static Guid Monday = Guid.Parse("C3A03995-5C77-455E-93D3-8ACF6805B3EA");
        public static Guid Tuesday = Guid.Parse("E28CA5CF-A147-44C4-8474-FA7A9F1E5655");
        public static Guid Wednesday = Guid.Parse("92D231B2-0280-4C92-89B2-0F47E29E4297");
        public static Guid Thursday = Guid.Parse("95DCC899-4D1B-4680-908D-7F88686A6359");
        public static Guid Friday = Guid.Parse("D0768BF6-7420-4163-BCBC-B7FB02829B9A");
        public static Guid Saturday = Guid.Parse("6D9E128D-6CCA-4A42-A541-E681086C4606");
        public static Guid Sunday = Guid.Parse("FC52FC33-FB51-4067-8AFB-DEE46CCF9B3D");
        public static Guid Holiday = Guid.Parse("5F109EB7-741E-4251-8D61-682D95C993E2");
        public static Guid Weekend = Guid.Parse("86E4D936-4D65-4480-8054-BC611BA0E3A9");
    }
}
