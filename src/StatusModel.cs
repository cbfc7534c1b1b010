/*
 * Model availability states, from Unavailable, the zero default, to Available.
 */
using UnityEngine;

public enum StatusModel
{
    Unavailable,
    Lock,
    Exist,
    Available
}
