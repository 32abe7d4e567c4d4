/*
 * The explicit values start at 1, so default(Gender), which is 0, names no member.
 */
namespace Norvivia.C4.SDK.Enums
{
    internal enum Gender
    {
        Male = 1,
        Female = 2,
    }
}
