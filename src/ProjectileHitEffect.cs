/*
 * Surface and blood hit effects, with Concrete explicitly zero.
 */
using UnityEngine;

public enum ProjectileHitEffect
{
    Concrete = 0,
    Meat,
    Metal,
    Wood,
    Dirt,
    Sand,
    Blood,
    BloodSplash,
    GreenBlood,
    BlueBlood
}
