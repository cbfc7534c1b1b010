/// <summary>
/// What to do with hit. The collider still works with physics, but IIgnorehit try to find in triggers
/// </summary>
public enum TypeIgnoreHit
{
    /// <summary>
    /// None is 0 and therefore the default.
    /// </summary>
    None,
    AfterFirstStop,
    Through
}
