/*
 * Holds inspector-assigned RectTransforms for the player icon and the icon root, with no logic.
 */
using UnityEngine;

public class UIMiniMap : MonoBehaviour
{
    public RectTransform PlayerIconTF;
    public RectTransform RootIcons;
}
