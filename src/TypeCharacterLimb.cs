/*
 * Character body parts, with Head as the zero default.
 */
using UnityEngine;

public enum TypeCharacterLimb
{
    Head,
    Hand,
    Leg,
    Foot,
    Arm,
    Body,
    Neck
}
