using System;
using UnityEngine;

namespace MasterAI
{
    /// <summary>
    /// A bot's place in its GroupAI: rank, formation slot, commander, behaviour and fight target.
    /// </summary>
    public class MemberAI : MonoBehaviour, IMyMasterAI
    {
        /// <summary>
        /// The lowest rank commands the group.
        /// </summary>
        public int Rank;

        private GroupBehavior m_Behavior;
        private TypeLinearMove m_DesireSpeed;

        public string GroupType { get; set; }

        public int PositionInFormation { get; set; }

        public CharacterInfo Commander { get; set; }

        public Transform FightTarget { get; set; }

        public TypeLinearMove DesireSpeed
        {
            get { return m_DesireSpeed; }
        }

        public event Action<Transform> OnEnemyFound;

        public event Action<Transform> SetGlobalFightTarget;

        public void SetBehaviour(GroupAI group, GroupBehavior behavior)
        {
            m_Behavior = behavior;
        }

        public GroupBehavior GetBehavior()
        {
            return m_Behavior;
        }

        public void SetDesireSpeed(TypeLinearMove type, bool priority)
        {
            m_DesireSpeed = type;
        }

        /// <summary>
        /// How the bot's own AI reports a target: the group hears of it, and a commander's target
        /// becomes every member's.
        /// </summary>
        public void SetFightTarget(Transform target)
        {
            FightTarget = target;
            if (target == null)
                return;

            if (OnEnemyFound != null)
                OnEnemyFound(target);
            if (Commander != null && Commander.gameObject == gameObject && SetGlobalFightTarget != null)
                SetGlobalFightTarget(target);
        }
    }
}
