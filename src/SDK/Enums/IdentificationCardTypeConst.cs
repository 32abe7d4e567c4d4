/*
 * Holds fixed GUID strings, kept as string constants, that identify the passport and ID card
 * types.
 */
namespace Norvivia.C4.SDK.Enums
{
    static class IdentificationCardTypeConst
    {
        public const string Passport ="20351552-4925-4ABF-B18F-F05B9C38CCDB";
        public const string IdCard = "5271528B-88ED-451B-9EAC-BB07FB57EF8D";
    }
}
