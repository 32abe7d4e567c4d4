/*
 * Fixed Guid identifiers for four visit states: Active, Closed, Canceled and Planned. Guid.Parse
 * ignores hex letter case, so these lowercase literals equal the uppercase text of the same value.
 */
namespace Norvivia.C4.SDK.Enums
{
    internal static class VisitState
    {
        public static readonly System.Guid Active = System.Guid.Parse("f8261e23-573b-4610-827b-69384ce4536b");
        public static readonly System.Guid Closed = System.Guid.Parse("62e963ca-f9c3-42f6-ac6d-1924104ea95e");
        public static readonly System.Guid Canceled = System.Guid.Parse("bceb7b53-66d2-46e6-ab44-90eb8dfc986a");
        public static readonly System.Guid Planned = System.Guid.Parse("3e505768-19b6-4af4-a59c-a2dd024da7ae");
    }
}
