/// <summary>
/// Cast shape choice, and whether a cast gathers one hit or all hits.
/// </summary>
public enum PhysicsCast
{
    Ray,
    Box,
    Sphere,
    Capsule
}

public enum PhysicsCountCast
{
    One,
    All
}
