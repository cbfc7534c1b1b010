/// <summary>
/// Ways a motorcycle's visual is removed, with Force as the zero default.
/// </summary>
public enum MotoVisualRemove
{
    Force,
    Standart,
    Fall,
    StayStill
}
