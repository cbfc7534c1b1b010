/// <summary>
/// Projectile kinds: bullet, shotgun, rocket and two grenades.
/// </summary>
public enum ProjectileType {
    Bullet,
    Shotgun,
    Rocket,
    Grenade_lemon,
    Grenade_holy
}
