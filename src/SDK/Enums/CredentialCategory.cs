/*
 * Fixes the credential kinds as static readonly Guids in an internal class; the uppercase literal
 * for CarLicensePlate parses to the same value as its lowercase form, so equality checks are
 * unaffected.
 */
using System;

namespace Norvivia.C4.SDK.Enums
{
    // ReSharper disable once ClassNeverInstantiated.Global
    // ReSharper disable once InconsistentNaming
    static class CredentialCategory
    {
        public static readonly Guid Card = new Guid("f373e087-d762-42e8-81f8-339e77092938");
        public static readonly Guid CarLicensePlate = new Guid("CF8F1CF1-8C31-4B17-BE7F-5F6133560927");
        public static readonly Guid Pin = new Guid("bcfa4527-f231-41db-a46f-9d77935d308f");
        public static readonly Guid Fingerprint = new Guid("3033eea4-41e0-4bad-a0fa-60ff1db887ac");
    }
}
