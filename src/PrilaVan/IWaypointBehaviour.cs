/*
 * Action run for a character at a SimpleWaypoint task.
 */
namespace PrilaVan
{
    public interface IWaypointBehaviour
    {
        void DoAction(CharacterInfo character, SimpleWaypoint task);
    }
}
