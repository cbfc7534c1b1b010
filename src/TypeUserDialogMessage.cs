/*
 * Dialog message layout: empty, or with an image.
 */
using UnityEngine;

public enum TypeUserDialogMessage
{
    Empty,
    WithImage
}
