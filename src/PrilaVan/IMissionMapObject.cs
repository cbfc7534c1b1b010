/*
 * Mission object on the map that can be activated and deactivated.
 */
namespace PrilaVan
{
    public interface IMissionMapObject
    {
        void Activate();

        void Deactivate();
    }
}
