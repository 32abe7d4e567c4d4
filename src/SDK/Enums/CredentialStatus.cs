/*
 * Names the credential states as Guids parsed once at type initialization; the class defines no
 * ordering or grouping, so Enabled, Disabled, Lost and Archived are told apart only by Guid
 * equality.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable once InconsistentNaming
    static class CredentialStatus
    {
        public static readonly Guid Enabled = new Guid("A8FC4638-DB35-40A0-9A8B-01AADBAF8D3D");
        public static readonly Guid Disabled = new Guid("D26A7207-0E79-41AF-87AC-51A5A8BC200F");
        public static readonly Guid Lost = new Guid("12F32F1F-10A4-4F69-A813-4BB7091481A3");
        public static readonly Guid Archived = new Guid("1F275160-5E32-43E7-AC85-4B5052DED705");
    }
}
