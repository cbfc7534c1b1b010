/*
 * Button sprite styles: red, green, neutral or unique.
 */
using UnityEngine;

public enum TypeSpriteButton
{
    Red,
    Green,
    Neutral,
    Unique
}
