/*
 * Runs a squad of MemberAI units as one group. Start registers the group type, arms each member
 * and subscribes to its enemy reports, then RankSort orders members by rank, makes the first one
 * commander, assigns formation slots and hooks death and damage handlers. Assigning GroupBehavior
 * pushes it to all members. Enemy sightings and damage with an owner switch the group to Combat,
 * and Update restores the default after three idle timer ticks. A death removes the member and
 * re-runs RankSort.
 */
#region

using System;
using System.Collections.Generic;
using UnityEngine;

#endregion

namespace MasterAI
{
    public class GroupAI: MonoBehaviour
    {
        #region Public Instance Properties
        public string GroupType
        {
            get
            {
                return m_GroupType;
            }
            set
            {
                m_GroupType = value;
            }
        }
        public GroupBehavior GroupBehavior
        {
            get
            {
                return m_GroupBehavior;
            }

            set
            {
                m_GroupBehavior = value;
                // Assigning the property, not the field, is what reaches the members, so the
                // handlers below assign the property.
                for (var i = 0; i < m_Members.Count; i++)
                {
                    m_Members[i].SetBehaviour(this, m_GroupBehavior);
                }
            }
        }

        public void SetPriorityTarget(Transform target)
        {
           // Reached through the commander's SetGlobalFightTarget; overwrites every member's
           // target, even a member that is already fighting.
           for (var i = 0; i < m_Members.Count; i++)
                {
                    m_Members[i].FightTarget = target;
                }

        }
        #endregion

        private int RankSortPredicate(MemberAI a, MemberAI b)
        {
            return a.Rank.CompareTo(b.Rank);
        }

        #region Private Instance Methods
        private void GiveThemWeapons(GameObject man)
        {
            CharacterHelper.GiveCharacterWeapon(man, WeaponsKinds.G_17, true);
        }

        private void RankSort()
        {
            if (m_Members.Count > 0)
            {
                // Ascending rank puts the lowest Rank value at index 0, and that member becomes
                // commander.
                m_Members.Sort(RankSortPredicate);
                CharacterInfo commander = m_Members[0].GetComponent<CharacterInfo>();
                // Removing before adding keeps exactly one subscription when RankSort runs again
                // with the same commander.
                m_Members[0].SetGlobalFightTarget -= SetPriorityTarget;
                m_Members[0].SetGlobalFightTarget += SetPriorityTarget;
                for (var i = 0; i < m_Members.Count; i++)
                {
                    m_Members[i].Commander = commander;
                    m_Members[i].GroupType = m_GroupType;
                    m_Members[i].PositionInFormation = i;
                    // RankSort runs after every death, so a plain += would stack duplicate
                    // handlers on the survivors.
                    ILifeControl lifecont =  m_Members[i].GetComponent<ILifeControl>();
                    lifecont.AfterDeath -= Life_AfterDeath;
                    lifecont.AfterDeath += Life_AfterDeath;
                    LifeControl lc = lifecont as LifeControl;
                    lc.TakenDamage -= Lc_TakenDamage;
                    lc.TakenDamage += Lc_TakenDamage;
                    
                }
                // Raised on every RankSort over a non-empty list, even when the commander has not
                // changed.
                if (OnCommanderChange != null)
                {
                    OnCommanderChange(m_Members[0].GetComponent<CharacterInfo>());
                }
            }
        }

        private void Lc_TakenDamage(GameObject sender, DamageArgs args)
        {
            if (sender == null)
            {
                return;
            }

            // Only damage with an owner counts: the owner's GroupInterestingLevel, if present,
            // gains 5 for this group type, and the group goes to Combat.
            if (args.Dmg.Owner != null)
            {
                PrilaVan.GroupInterestingLevel gil = args.Dmg.Owner.GameObj.GetComponent<PrilaVan.GroupInterestingLevel>();
                if (gil != null)
                {
                    gil.IncreaseRating(m_GroupType, 5);
                }

                if (GroupBehavior != GroupBehavior.Combat)
                {
                    GroupBehavior = GroupBehavior.Combat;
                }
            }

            
        }
        #endregion

        public Action<CharacterInfo> OnCommanderChange;

        #region Events Handlers
        private void Life_AfterDeath(object sender, DeathArgs e)
        {
            // Unhooks every event RankSort attached, drops the member and re-sorts; with ranks 1,
            // 2, 3, losing 1 makes 2 commander at slot 0 and moves 3 to slot 1.
            var objScr = sender as MonoBehaviour;
            ILifeControl lifeC = objScr.GetComponent<ILifeControl>();
            lifeC.AfterDeath -= Life_AfterDeath;
            MemberAI memb = objScr.GetComponent<MemberAI>();
            memb.SetGlobalFightTarget -= SetPriorityTarget;
            m_Members.Remove(memb);
            LifeControl lc = lifeC as LifeControl;
            lc.TakenDamage -= Lc_TakenDamage;

            RankSort();
        }

        private void Start()
        {
            PrilaVan.GroupController.RegistrateNewGroup(m_GroupType, 10);

            for (var i = 0; i < m_Members.Count; i++)
            {
                GiveThemWeapons(m_Members[i].gameObject);
                m_Members[i].OnEnemyFound += Enemyfound;
            }
            
            RankSort();
        }

        private void Enemyfound(Transform enemy)
        {
            // Members that already hold a target keep it; only members without a target take this
            // enemy.
            GroupBehavior = GroupBehavior.Combat;
            for (var i = 0; i < m_Members.Count; i++)
            {
                if (m_Members[i].FightTarget == null)
                {
                    m_Members[i].FightTarget = enemy;
                }
            }
        }

        private MasterTimer m_Timer = new MasterTimer(1, 1, 1);
        int CoolDown = 0;

        private void Update()
        {
            // CoolDown counts consecutive ticks on which no member holds a target. Any target
            // resets it to 0, so three idle ticks in a row (1, 2, 3) restore the default behavior.
            if (m_Timer.ImprovedTick())
            {
                bool AllEnemyIsNull = true;
                for (var i = 0; i < m_Members.Count; i++)
                {
                    if (m_Members[i].FightTarget != null)
                    {
                        AllEnemyIsNull = false;

                    }
                }

                if (AllEnemyIsNull)
                {
                    CoolDown++;
                    // The inequality check skips reassigning, which would otherwise push the
                    // behavior to all members on every idle tick.
                    if (CoolDown >= 3 && GroupBehavior != m_DefaultGroupBehavior)
                    {
                        GroupBehavior = m_DefaultGroupBehavior;
                    }
                }
                else
                {
                    CoolDown = 0;
                }
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Order is set by RankSort, which leaves the commander at index 0.
        /// </summary>
        [SerializeField]
        private List<MemberAI> m_Members;

        [SerializeField]
        private GroupBehavior m_GroupBehavior = GroupBehavior.Safe;

        [SerializeField]
        private GroupBehavior m_DefaultGroupBehavior = GroupBehavior.Safe;

        [SerializeField]
        private string m_GroupType;
        #endregion
    }
}
