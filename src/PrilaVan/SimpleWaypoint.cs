/*
 * Declares an empty class in the PrilaVan namespace, holding no state.
 */
namespace PrilaVan
{
    public class SimpleWaypoint
    {
    }
}
