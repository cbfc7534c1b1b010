/*
 * Stages running from Begin through sub-missions and Restart to WaitEnd and End.
 */
namespace PrilaVan
{
    public enum WholeState
    {
        None,
        Begin,
        Start,
        StartSubMission,
        EndSubMission,
        Restart,
        WaitEnd,
        End
    }
}
