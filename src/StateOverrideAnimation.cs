/*
 * Whether an animation is overridden, with Override as the zero default.
 */
using UnityEngine;

public enum StateOverrideAnimation
{
    Override,
    None
}
