/*
 * Attack kinds: Strike or Shoot.
 */
using UnityEngine;

public enum TypeAttack
{
    Strike,
    Shoot
}
