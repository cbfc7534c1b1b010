/// <summary>
/// аналог IWeapon3
/// </summary>
public interface IRangeWeapon : IWeapon3 {
    bool Reload();

    void InstantlyReload();
    bool Fire();
    void StopFire();
    int CanReload { get; }
    int IsReload { get; }
    IAmmo Ammo { get; }
    IRangeWeaponInfo Info { get; }
    IViewFireArm View { get; }
}
/// <summary>
/// Adds reload and fire durations to IWeaponInfo, which already carries the identifier, type,
/// subtype and AttackTime.
/// </summary>
public interface IRangeWeaponInfo: IWeaponInfo {
    float ReloadTime { get; }
    float FireTime { get; }
}
