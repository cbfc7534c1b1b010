/// <summary>
/// Fixed data of the weapon kinds and their families.
/// </summary>
public class WeaponStaticData
{
    public const int CountKinds = 90;
    public const int CountSubtypes = (int)WeaponsSubTypes.NONE;

    /// <summary>
    /// Rounds in a full cage (magazine), indexed by WeaponsSubTypes.
    /// </summary>
    public readonly int[] CageSize = { 0, 30, 12, 8, 30, 5, 1, 1, 0, 1, 100 };

    /// <summary>
    /// Most rounds a weapon can hold, indexed by WeaponsSubTypes.
    /// </summary>
    public readonly int[] MaxAmmo = { 0, 300, 120, 64, 300, 50, 10, 10, 0, 10, 1000 };

    /// <summary>
    /// The family by the marker comments in WeaponsKinds: each family runs from its marked kind
    /// up to the next marked one.
    /// </summary>
    public WeaponsSubTypes SubtypeByType(WeaponsKinds kind)
    {
        if (kind >= WeaponsKinds.M134)
            return WeaponsSubTypes.MINIGUN;
        if (kind >= WeaponsKinds.Decider)
            return WeaponsSubTypes.LAUNCHER;
        if (kind >= WeaponsKinds.F_1)
            return WeaponsSubTypes.GRENADE;
        if (kind >= WeaponsKinds.SV_106)
            return WeaponsSubTypes.SNIPER;
        if (kind >= WeaponsKinds.M_2004)
            return WeaponsSubTypes.RIFLE;
        if (kind >= WeaponsKinds.ShotShower)
            return WeaponsSubTypes.SHOTGUN;
        if (kind >= WeaponsKinds.G_17)
            return WeaponsSubTypes.PISTOL;
        if (kind >= WeaponsKinds.R5)
            return WeaponsSubTypes.SUBMACHINE;
        if (kind >= WeaponsKinds.R1)
            return WeaponsSubTypes.MELEE;
        return WeaponsSubTypes.FISTS;
    }
}

public static class StaticDataObjects
{
    public static WeaponStaticData Weapons = new WeaponStaticData();
}
