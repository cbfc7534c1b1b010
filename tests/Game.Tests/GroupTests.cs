/*
 * Exercises the group AI with a group that has a mission and three armed bots. The constructor
 * adds every component to inactive objects, gives each bot its rank, and fills the group's private
 * members and type fields through Scene.Set. It also links the mission to the group, then
 * activates the group and the bots and steps one frame so start-up logic has run before any test
 * body. Each test then applies damage, target reports, a death or elapsed frames, and checks
 * commander, formation slots, behavior and interest ratings. The bots share one member list, so a
 * change made through one bot is read back through the others.
 */
using System.Collections.Generic;
using MasterAI;
using PrilaVan;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class GroupTests : Scene
    {
        private GroupAI m_Group;
        private IGroupMission m_Mission;
        // Ranks 2, 0 and 1: the second bot commands, the third is next.
        private MemberAI[] m_Bots = new MemberAI[3];

        public GroupTests()
        {
            GameObject group = Inactive("Group");
            m_Group = group.AddComponent<GroupAI>();
            m_Mission = group.AddComponent<IGroupMission>();
            int[] ranks = { 2, 0, 1 };
            for (int i = 0; i < 3; i++)
            {
                GameObject bot = Inactive("Bot" + i);
                bot.AddComponent<CharacterInfo>();
                bot.AddComponent<Inventory>();
                bot.AddComponent<CombatControl>();
                bot.AddComponent<LifeControl>();
                m_Bots[i] = bot.AddComponent<MemberAI>();
                m_Bots[i].Rank = ranks[i];
            }
            // The group reads its members from this private list; a new list is built from the
            // array so the test keeps the array for indexing.
            Set(m_Group, "m_Members", new List<MemberAI>(m_Bots));
            Set(m_Group, "m_GroupType", "Bandits");
            Set(m_Mission, "m_Group", m_Group);
            group.SetActive(true);
            foreach (MemberAI bot in m_Bots)
                bot.gameObject.SetActive(true);
            // One 0.25 s frame runs start-up, so the group is registered and its members are armed
            // and ranked before any test reads them.
            Step(1);
        }

        /// <summary>
        /// Commander and mission Character are compared by reference against this component, not
        /// against the MemberAI.
        /// </summary>
        private CharacterInfo Character(int bot)
        {
            return m_Bots[bot].GetComponent<CharacterInfo>();
        }

        [Fact]
        public void StartRegistersArmsAndRanksTheGroup()
        {
            Assert.Contains("Bandits", GroupController.GetGroups());
            foreach (MemberAI bot in m_Bots)
            {
                Assert.True(bot.GetComponent<Inventory>().Weapons.Check(WeaponsKinds.G_17));
                // The rank-0 bot, index 1, commands every member, itself included.
                Assert.Same(Character(1), bot.Commander);
                Assert.Equal("Bandits", bot.GroupType);
            }
            // Formation slot equals rank: bot 0 gets slot 2, bot 1 gets slot 0, bot 2 gets slot 1.
            Assert.Equal(new[] { 2, 0, 1 }, new[] { m_Bots[0].PositionInFormation, m_Bots[1].PositionInFormation, m_Bots[2].PositionInFormation });
            Assert.Same(Character(1), m_Mission.Character);
        }

        [Fact]
        public void DamageFromAnOwnerRaisesItsRatingAndStartsCombat()
        {
            GameObject player = Inactive("Player");
            CharacterInfo owner = player.AddComponent<CharacterInfo>();
            GroupInterestingLevel interest = player.AddComponent<GroupInterestingLevel>();
            player.SetActive(true);
            // Two frames, because the interest component ignores ratings until one frame after its
            // start (see the last group test).
            Step(2);

            // Damage with no owner leaves the rating at 0 and the group Safe.
            m_Bots[0].GetComponent<LifeControl>().Damage(new IncomeDamageInfo { InDmg = 10 });
            Assert.Equal(0, interest.GetRating("Bandits"));
            Assert.Equal(GroupBehavior.Safe, m_Group.GroupBehavior);

            // With an owner, the rating rises by 5 and both the group and bot 2, which was not
            // hit, switch to Combat.
            m_Bots[0].GetComponent<LifeControl>().Damage(new IncomeDamageInfo { InDmg = 10, Owner = owner });
            Assert.Equal(5, interest.GetRating("Bandits"));
            Assert.Equal(GroupBehavior.Combat, m_Group.GroupBehavior);
            Assert.Equal(GroupBehavior.Combat, m_Bots[2].GetBehavior());
        }

        [Fact]
        public void ReportedTargetsSpreadAndTheCommandersOverwrite()
        {
            Transform first = new GameObject("First").transform;
            Transform second = new GameObject("Second").transform;
            Transform third = new GameObject("Third").transform;
            // Set directly, so bot 2 already holds a target before any report is made.
            m_Bots[2].FightTarget = first;

            // Bot 0's report reaches bot 1, which had no target, but does not replace bot 2's
            // existing target.
            m_Bots[0].SetFightTarget(second);
            Assert.Equal(GroupBehavior.Combat, m_Group.GroupBehavior);
            Assert.Same(second, m_Bots[1].FightTarget);
            Assert.Same(first, m_Bots[2].FightTarget);

            // A report from bot 1, the commander, overwrites the targets of all three bots.
            m_Bots[1].SetFightTarget(third);
            foreach (MemberAI bot in m_Bots)
                Assert.Same(third, bot.FightTarget);
        }

        [Fact]
        public void DeathPassesCommandDownAndClosesTheSlots()
        {
            // 100 damage kills the commander; rank 1 (bot 2) takes command and the slots close up:
            // bot 2 moves from 2 to 0 and bot 0 from 2 to 1.
            m_Bots[1].GetComponent<LifeControl>().Damage(new IncomeDamageInfo { InDmg = 100 });

            Assert.Same(Character(2), m_Bots[0].Commander);
            Assert.Equal(0, m_Bots[2].PositionInFormation);
            Assert.Equal(1, m_Bots[0].PositionInFormation);
            Assert.Same(Character(2), m_Mission.Character);
        }

        [Fact]
        public void WithoutTargetsTheGroupCalmsAfterThreeTicks()
        {
            m_Bots[0].SetFightTarget(new GameObject("Enemy").transform);
            Step(4);
            foreach (MemberAI bot in m_Bots)
                bot.FightTarget = null;

            // Ten 0.25 s frames (2.5 s) after the targets are cleared the group is still in
            // Combat; the eleventh frame (2.75 s) returns it to Safe.
            Step(10);
            Assert.Equal(GroupBehavior.Combat, m_Group.GroupBehavior);
            Step(1);
            Assert.Equal(GroupBehavior.Safe, m_Group.GroupBehavior);
        }

        [Fact]
        public void InterestReadsTheGroupsOneFrameAfterStart()
        {
            GameObject player = Inactive("Player");
            GroupInterestingLevel interest = player.AddComponent<GroupInterestingLevel>();
            player.SetActive(true);
            Step(1);
            interest.IncreaseRating("Bandits", 5);
            // The first frame after activation is too early, so the increase is dropped.
            Assert.Equal(0, interest.GetRating("Bandits"));

            Step(1);
            interest.IncreaseRating("Bandits", 5);
            // Only groups that are registered keep a rating; an unknown name stays at 0.
            interest.IncreaseRating("Nobody", 5);
            Assert.Equal(5, interest.GetRating("Bandits"));
            Assert.Equal(0, interest.GetRating("Nobody"));
        }

        [Fact]
        public void LifeControlTakesDamageUntilDeath()
        {
            LifeControl life = m_Bots[0].GetComponent<LifeControl>();
            List<IncomeDamageInfo> hits = new List<IncomeDamageInfo>();
            int deaths = 0;
            life.TakenDamage += (go, args) => hits.Add(args.Dmg);
            life.AfterDeath += (sender, args) => deaths++;

            life.Damage(new IncomeDamageInfo { InDmg = 30 });
            Assert.True(life.Lived);
            // 30 then 80 kills; the third hit lands on a dead target and raises no further events.
            life.Damage(new IncomeDamageInfo { InDmg = 80 });
            life.Damage(new IncomeDamageInfo { InDmg = 10 });

            Assert.False(life.Lived);
            Assert.Equal(1, deaths);
            Assert.Equal(2, hits.Count);
            // The first event carries the 30 received damage and no kill; only the killing hit has
            // Kill set.
            Assert.Equal(30, hits[0].ReceivedDmg);
            Assert.False(hits[0].Kill);
            Assert.True(hits[1].Kill);
        }

        [Fact]
        public void MasterTimerTicksAfterItsDelayThenOnItsPeriod()
        {
            MasterTimer timer = new MasterTimer(0.5f, 1, 1);
            List<bool> ticks = new List<bool>();
            for (int i = 0; i < 10; i++)
            {
                // Each 0.25 s step is followed by one tick check; ticks come at 0.5 s, 1.5 s and
                // 2.5 s, so the first arrives after the 0.5 delay and the rest follow every 1 s.
                EngineLoop.Step(0.25f);
                ticks.Add(timer.ImprovedTick());
            }
            Assert.Equal(new[] { false, true, false, false, false, true, false, false, false, true }, ticks);
        }
    }
}
