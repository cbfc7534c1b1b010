/*
 * What an image switch changes: nothing, the sprite, the colour, or both.
 */
using UnityEngine;

public enum TypeSwitchImage
{
    None,
    Sprite,
    Color,
    SpriteAndColor
}
