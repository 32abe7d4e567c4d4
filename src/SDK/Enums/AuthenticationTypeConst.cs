/*
 * Holds two authentication-type GUID strings as compile-time constants, inlined at each use.
 */
namespace Norvivia.C4.SDK.Enums
{
    internal static class AuthenticationTypeConst
    {
        public const string FormsAuthentication = @"b7465ad4-6f52-4eb5-a16f-f53f61ad3e79";
        public const string WindowsAuthentication = @"bd34b2e7-7219-45c0-a7c0-a070b45804f4";
    }
}
