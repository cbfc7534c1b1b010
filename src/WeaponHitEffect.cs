/*
 * Weapon hit effects; None is -1, so Bullet is 0 and is the default.
 */
using UnityEngine;

public enum WeaponHitEffect
{
    None = -1,
    Bullet,
    Rocket,
}
