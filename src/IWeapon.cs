/// <summary>
/// Weapon contract; CanReload, IsReady, IsReload and IsAttack are ints, while the ammo checks are
/// bools.
/// </summary>
public interface IWeapon {
    bool Reload();
    bool Fire();
    WeaponInfo Info { get; }
    int CanReload { get; }
    int IsReady { get; }
    int IsReload { get; }
    int IsAttack { get; }
    bool IsFullAmmo { get; }
    bool IsFullEmpty { get; }
    bool IsEmptyCage { get; }
}
