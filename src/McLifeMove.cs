/// <summary>
/// Movement states for these creatures, with Idle as the zero default.
/// </summary>
public enum McLifeMove
{
    Idle,
    Move,
    PrepareMove,
    Follow,
    Attack
}
