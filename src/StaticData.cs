using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's saved data and the language setting.
/// </summary>
public static class StaticData
{
    public static PlayerData PD = new PlayerData();
    public static bool RUL = Application.systemLanguage == SystemLanguage.Russian;
}

/// <summary>
/// Weapon data keyed by (int)WeaponsKinds, except ChosedWeapons, keyed by (int)WeaponsSubTypes.
/// </summary>
public class PlayerData
{
    /// <summary>
    /// -1 while a kind is locked.
    /// </summary>
    public Dictionary<int, int> OpenedWeapons = new Dictionary<int, int>();
    public Dictionary<int, int> CountAmmoWeapons = new Dictionary<int, int>();
    public Dictionary<int, int> ChosedSkinWeapons = new Dictionary<int, int>();
    public Dictionary<int, int> ChosedWeapons = new Dictionary<int, int>();
    public Dictionary<int, List<int>> OpenedSkinWeapons = new Dictionary<int, List<int>>();

    public PlayerData()
    {
        for (int kind = 0; kind < WeaponStaticData.CountKinds; ++kind)
        {
            OpenedWeapons[kind] = -1;
            OpenedSkinWeapons[kind] = new List<int>();
        }
    }
}
