/*
 * When a prefab is placed: at Awake, OnEnable or Start, one frame after Start, or manually.
 */
using UnityEngine;

public enum PlacePrefabInstance
{
    Awake,
    OnEnable,
    Start,
    StartDeferredOneFrame,
    Manual
}
