/// <summary>
/// A weapon held in a WeaponInventory.
/// </summary>
public class GlobalWeapon : IType
{
    public WeaponInfo Info;
    public AmmoInfo Ammo;
    public int Skin;
    public bool UnlimitedAmmo;

    public int TYPE
    {
        get { return Info.ID; }
    }

    public bool IsFullAmmo
    {
        get { return UnlimitedAmmo || Ammo.FullAmmo >= StaticDataObjects.Weapons.MaxAmmo[Info.Type]; }
    }
}
