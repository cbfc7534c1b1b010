/// <summary>
/// Trace data from ITracedWeapon: position, direction, velocity and a need flag.
/// </summary>
public struct TraceArgs
{
    public UnityEngine.Vector3 pos;
    public UnityEngine.Vector3 dir;
    public float vel;
    public bool need;
}
