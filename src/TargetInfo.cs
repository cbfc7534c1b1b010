/*
 * What the aim ray hit: its transform and life; Clear empties both.
 */
using UnityEngine;

public struct TargetInfo
{
    public Transform Target;
    public ILifeControl LifeControl;

    public void Clear()
    {
        Target = null;
        LifeControl = null;
    }
}
