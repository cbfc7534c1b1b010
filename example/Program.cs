/*
 * Builds a player and a three-bot group the way a scene would, keeping each object inactive until
 * every component is added and every serialized field is set. It then activates them and steps
 * twenty frames of 0.1 s. Last, it prints the player's current weapon kind, the group's commander
 * with its rank, and the group's behaviour. Fields are reached by name through reflection, so
 * renaming a private field in the game breaks this at run time, not at compile time.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using MasterAI;
using PrilaVan;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part for one scene. It builds the objects inactive, adds the game's
/// components, sets their serialized fields as the scene file would, activates them and steps
/// frames, then prints what came of them.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // The player, aiming from a camera that carries the aim-target ray.
        GameObject player = new GameObject("Player");
        // Inactive so that, as in Unity, no Awake runs on its components before the fields below
        // are set.
        player.SetActive(false);
        GameObject camera = new GameObject("PlayerCamera");
        camera.transform.SetParent(player.transform, false);
        camera.AddComponent<ControllerTargetInfo>();
        player.AddComponent<CharacterInfo>();
        player.AddComponent<CombatControl>();
        player.AddComponent<Inventory>();
        player.AddComponent<LifeControl>();
        Player control = player.AddComponent<Player>();
        SetField(control.WeaponControl, "m_AimCastPoint", camera.transform);
        Level level = player.AddComponent<Level>();
        // The bounds and value are written on the object GetField returns, which changes Level
        // only while that field holds a reference type. m_Value is written raw, so IntValue.Set's
        // clamping is bypassed.
        object levelValue = GetField(level, "level");
        SetField(levelValue, "m_Min", 1);
        SetField(levelValue, "m_Max", 10);
        SetField(levelValue, "m_Value", 1);
        SetField(player.AddComponent<PlayerExperience>(), "level", level);
        player.AddComponent<GivePlayerGun>();
        player.AddComponent<GroupInterestingLevel>();

        // A group of three bots; the lowest rank commands.
        GameObject groupObject = new GameObject("Bandits");
        groupObject.SetActive(false);
        GroupAI group = groupObject.AddComponent<GroupAI>();
        IGroupMission mission = groupObject.AddComponent<IGroupMission>();
        List<MemberAI> members = new List<MemberAI>();
        // Rank 0 falls to Bot 2, the lowest rank, so by MemberAI's rule it commands.
        int[] ranks = { 2, 0, 1 };
        for (int i = 0; i < ranks.Length; i++)
        {
            GameObject bot = new GameObject("Bot " + (i + 1));
            bot.SetActive(false);
            bot.AddComponent<CharacterInfo>();
            bot.AddComponent<CombatControl>();
            bot.AddComponent<Inventory>();
            bot.AddComponent<LifeControl>();
            MemberAI member = bot.AddComponent<MemberAI>();
            member.Rank = ranks[i];
            members.Add(member);
        }
        SetField(group, "m_Members", members);
        SetField(group, "m_GroupType", "Bandits");
        SetField(mission, "m_Group", group);

        player.SetActive(true);
        groupObject.SetActive(true);
        foreach (MemberAI member in members)
            member.gameObject.SetActive(true);

        // Two seconds of frames.
        for (int frame = 0; frame < 20; frame++)
            EngineLoop.Step(0.1f);

        Console.WriteLine("Player's weapon in hands: " + Player.I.WeaponControl.CurrentTypeWeapon);
        Console.WriteLine("Group commander: " + mission.Character.gameObject.name + " (rank " + mission.Character.GetComponent<MemberAI>().Rank + ")");
        Console.WriteLine("Group behaviour: " + group.GroupBehavior);
    }

    /// <summary>
    /// Walks up the base types because Type.GetField with NonPublic does not return private fields
    /// declared on a base class. It throws MissingFieldException when no type in the chain has the
    /// name.
    /// </summary>
    private static FieldInfo Field(object target, string name)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null)
                return field;
        }
        throw new MissingFieldException(target.GetType().Name, name);
    }

    private static void SetField(object target, string name, object value)
    {
        Field(target, name).SetValue(target, value);
    }

    private static object GetField(object target, string name)
    {
        return Field(target, name).GetValue(target);
    }
}
