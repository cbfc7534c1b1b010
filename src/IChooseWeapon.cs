/// <summary>
/// Chooses a kind within its family; WeaponInventory has this signature too.
/// </summary>
public interface IChooseWeapon
{
    void ChooseWeaponInFamily(WeaponsKinds kind);
}
