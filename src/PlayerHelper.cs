/// <summary>
/// Forwards a kind to Player.I's weapon control; needs a Player awake.
/// </summary>
public static class PlayerHelper
{
    public static void TakeInHandsPlayerWeapon(WeaponsKinds kind)
    {
        Player.I.WeaponControl.SetCurrentWeapon(kind);
    }
}
