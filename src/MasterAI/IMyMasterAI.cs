/*
 * AI controller that takes a desired movement speed and a fight target, and reports its group
 * behaviour.
 */
using UnityEngine;

namespace MasterAI
{
    public interface IMyMasterAI
    {
        void SetDesireSpeed(TypeLinearMove type, bool priority);

        void SetFightTarget(Transform target);

        GroupBehavior GetBehavior();
    }
}
