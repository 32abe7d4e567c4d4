using System;

namespace Norvivia.C4.SDK.Enums
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable once InconsistentNaming
    static class IdentificationCardType
    {
        /// <summary>
        /// The file is named PersonFieldTypes, but the class declared in it is
        /// IdentificationCardType.
        /// </summary>
        public static readonly Guid Passport = new Guid("20351552-4925-4ABF-B18F-F05B9C38CCDB");
        public static readonly Guid IdCard = new Guid("5271528B-88ED-451B-9EAC-BB07FB57EF8D");
    }
}
