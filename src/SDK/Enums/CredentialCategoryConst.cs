/*
 * Credential category GUID strings held as constants. CarLicensePlate is upper-case while the
 * others are lower-case, so compare them case-insensitively or as parsed Guids.
 */
namespace Norvivia.C4.SDK.Enums
{
    internal static class CredentialCategoryConst
    {
        public const string Card = @"f373e087-d762-42e8-81f8-339e77092938";
        public const string CarLicensePlate = @"CF8F1CF1-8C31-4B17-BE7F-5F6133560927";
        public const string Pin = @"bcfa4527-f231-41db-a46f-9d77935d308f";
        public const string Fingerprint = @"3033eea4-41e0-4bad-a0fa-60ff1db887ac";
    }
}
