using System;

/// <summary>
/// The weapons a character holds, the chosen one of each family and the current family.
/// </summary>
public class WeaponInventory
{
    private readonly GlobalWeapon[] held = new GlobalWeapon[WeaponStaticData.CountKinds];
    // One slot more than the families: the NONE slot stays empty.
    private readonly GlobalWeapon[] chosen = new GlobalWeapon[WeaponStaticData.CountSubtypes + 1];
    private int currentSubType = (int)WeaponsSubTypes.NONE;

    public event Action<GlobalWeapon> ChangeChosenWeapon;

    public event Action ChangeCurrentWeapon;

    public event Action ChangeCurrentWeaponData;

    public event Action<GlobalWeapon> ChangeWeaponData;

    public GlobalWeapon CurrentWeapon
    {
        get { return chosen[currentSubType]; }
    }

    public int CurrentTypeWeapon
    {
        get { return CurrentWeapon == null ? -1 : CurrentWeapon.TYPE; }
    }

    public int CurrentSubTypeWeapon
    {
        get { return currentSubType; }
    }

    /// <summary>
    /// False, with the held weapon, when the kind is held already.
    /// </summary>
    public bool TryAddWeapon(WeaponsKinds kind, out GlobalWeapon weapon)
    {
        weapon = held[(int)kind];
        if (weapon != null)
            return false;
        int family = (int)StaticDataObjects.Weapons.SubtypeByType(kind);
        weapon = new GlobalWeapon { Info = new WeaponInfo { ID = (int)kind, Type = family } };
        held[(int)kind] = weapon;
        if (chosen[family] == null)
        {
            chosen[family] = weapon;
            ChangeChosenWeapon?.Invoke(weapon);
        }
        if (currentSubType == (int)WeaponsSubTypes.NONE)
        {
            currentSubType = family;
            ChangeCurrentWeapon?.Invoke();
        }
        return true;
    }

    public bool Check(WeaponsKinds kind)
    {
        return held[(int)kind] != null;
    }

    public GlobalWeapon GetWeapon(WeaponsKinds kind)
    {
        return held[(int)kind];
    }

    public void ChooseWeaponInFamily(WeaponsKinds kind)
    {
        GlobalWeapon weapon = held[(int)kind];
        if (weapon == null)
            return;
        chosen[weapon.Info.Type] = weapon;
        ChangeChosenWeapon?.Invoke(weapon);
        if (weapon.Info.Type == currentSubType)
            ChangeCurrentWeapon?.Invoke();
    }

    public GlobalWeapon GetCurrentChooseWeaponInFamily(WeaponsSubTypes subtype)
    {
        return chosen[(int)subtype];
    }

    public bool CheckChosenInFamily(WeaponsSubTypes subtype)
    {
        return chosen[(int)subtype] != null;
    }

    /// <summary>
    /// Puts the choice of each family that has one at the start of the array, growing it when
    /// short, and returns their count.
    /// </summary>
    public int GetChoosedInFamilies(ref GlobalWeapon[] weapons)
    {
        int count = 0;
        for (int family = 0; family < WeaponStaticData.CountSubtypes; ++family)
        {
            if (chosen[family] == null)
                continue;
            if (weapons == null || weapons.Length == count)
                Array.Resize(ref weapons, count + 1);
            weapons[count++] = chosen[family];
        }
        return count;
    }

    /// <summary>
    /// Makes a held kind its family's choice and that family current.
    /// </summary>
    public void SetCurrentWeapon(WeaponsKinds kind)
    {
        GlobalWeapon weapon = held[(int)kind];
        if (weapon == null)
            return;
        chosen[weapon.Info.Type] = weapon;
        ChangeChosenWeapon?.Invoke(weapon);
        SetCurrentWeapon((WeaponsSubTypes)weapon.Info.Type);
    }

    /// <summary>
    /// Only a family with a chosen weapon becomes current.
    /// </summary>
    public void SetCurrentWeapon(WeaponsSubTypes subtype)
    {
        if (!CheckChosenInFamily(subtype))
            return;
        currentSubType = (int)subtype;
        ChangeCurrentWeapon?.Invoke();
    }

    /// <summary>
    /// Adds rounds to a held weapon up to its family's maximum; reload fills the cage from them.
    /// </summary>
    public void AddWeaponAmmo(WeaponsKinds kind, int count, bool reload)
    {
        GlobalWeapon weapon = held[(int)kind];
        if (weapon == null)
            return;
        weapon.Ammo.FullAmmo = Math.Min(weapon.Ammo.FullAmmo + count, StaticDataObjects.Weapons.MaxAmmo[weapon.Info.Type]);
        if (reload)
            weapon.Ammo.Cage = Math.Min(StaticDataObjects.Weapons.CageSize[weapon.Info.Type], weapon.Ammo.FullAmmo);
        ChangeWeaponData?.Invoke(weapon);
        if (weapon == CurrentWeapon)
            ChangeCurrentWeaponData?.Invoke();
    }

    /// <summary>
    /// Adds count whole cages of rounds, as AddWeaponAmmo.
    /// </summary>
    public void AddWeaponCages(WeaponsKinds kind, int count, bool reload)
    {
        AddWeaponAmmo(kind, count * StaticDataObjects.Weapons.CageSize[(int)StaticDataObjects.Weapons.SubtypeByType(kind)], reload);
    }

    public void AddAllWeaponAmmo(int count)
    {
        foreach (GlobalWeapon weapon in held)
        {
            if (weapon != null)
                AddWeaponAmmo((WeaponsKinds)weapon.TYPE, count, true);
        }
    }

    public void AddAllWeaponCages(int count)
    {
        foreach (GlobalWeapon weapon in held)
        {
            if (weapon != null)
                AddWeaponCages((WeaponsKinds)weapon.TYPE, count, true);
        }
    }

    public void SetUnlimitedAmmo(WeaponsKinds kind, bool state)
    {
        GlobalWeapon weapon = held[(int)kind];
        if (weapon != null)
            weapon.UnlimitedAmmo = state;
    }

    /// <summary>
    /// False when the kind is not held.
    /// </summary>
    public bool ChangeSkin(WeaponsKinds kind, int skin)
    {
        GlobalWeapon weapon = held[(int)kind];
        if (weapon == null)
            return false;
        weapon.Skin = skin;
        ChangeWeaponData?.Invoke(weapon);
        return true;
    }
}
