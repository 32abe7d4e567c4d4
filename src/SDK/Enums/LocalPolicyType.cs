/*
 * Marks a local policy as manual or electronic; an unset value defaults to Manual.
 */
namespace Norvivia.C4.SDK.Enums
{
    enum LocalPolicyType
    {
        Manual,
        Electronic
    }
}
