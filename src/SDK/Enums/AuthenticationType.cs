using System;

namespace Norvivia.C4.SDK.Enums
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable once InconsistentNaming
    static class AuthenticationType
    {
        /// <summary>
        /// The sign-in method travels as one of these two GUIDs; any other value matches neither
        /// field here.
        /// </summary>
        public static readonly Guid FormsAuthentication = new Guid("b7465ad4-6f52-4eb5-a16f-f53f61ad3e79");
        public static readonly Guid WindowsAuthentication = new Guid("bd34b2e7-7219-45c0-a7c0-a070b45804f4");
    }
}
