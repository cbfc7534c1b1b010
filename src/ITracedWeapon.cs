/// <summary>
/// Weapon that supplies TraceArgs: position, direction, velocity and a need flag.
/// </summary>
public interface ITracedWeapon
{
    TraceArgs GetTraceArgs();
}
