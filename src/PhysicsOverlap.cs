/// <summary>
/// Overlap query shapes: box, sphere or capsule.
/// </summary>
public enum PhysicsOverlap
{
    Box,
    Sphere,
    Capsule
}
