/*
 * Declares an enum with no members in the Advertising namespace.
 */
namespace Advertising
{
    public enum AdStateResult
    {
    }
}
