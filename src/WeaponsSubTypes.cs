/*
 * Weapon subtype groups; NONE comes last, so MELEE is the zero default.
 */
using UnityEngine;

public enum WeaponsSubTypes
{
    MELEE,
    SUBMACHINE,
    PISTOL,
    SHOTGUN,
    RIFLE,
    SNIPER,
    GRENADE,
    LAUNCHER,
    FISTS,
    SPECIAL,
    MINIGUN,
    NONE
}
