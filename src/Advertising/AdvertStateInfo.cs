/*
 * Declares an empty class in the Advertising namespace, holding no state.
 */
namespace Advertising
{
    public class AdvertStateInfo
    {
    }
}
