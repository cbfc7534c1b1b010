/*
 * IK wrapper updated through ManualUpdate; it reports its TypeUpdate and end-of-move status and
 * takes an Animator.
 */
using UnityEngine;

public interface IWrapperIK
{
    bool IsEndMove { get; }
    TypeUpdate GetTypeUpdate { get; }
    void ManualUpdate();
    void SetAnimator(Animator anim);
    void Reset();
}
