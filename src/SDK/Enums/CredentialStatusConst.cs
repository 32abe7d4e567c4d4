/*
 * Credential status GUID strings held as constants, all in upper-case hex, so an ordinal
 * comparison with a lower-case form of the same GUID fails.
 */
namespace Norvivia.C4.SDK.Enums
{
    internal static class CredentialStatusConst
    {
        public const string Enabled = @"A8FC4638-DB35-40A0-9A8B-01AADBAF8D3D";
        public const string Disabled = @"D26A7207-0E79-41AF-87AC-51A5A8BC200F";
        public const string Lost = @"12F32F1F-10A4-4F69-A813-4BB7091481A3";
        public const string Archived = @"1F275160-5E32-43E7-AC85-4B5052DED705";
    }
}
