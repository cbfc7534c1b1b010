/// <summary>
/// World object kinds such as shops, the house and the ATM; LAST equals 7.
/// </summary>
public enum ObjectType
{
    WEAPON_SHOP,
    MASKS_SHOP,
    HOUSE,
    CARS_SHOP,
    CLOTHES_SHOP,
    AID_SHOP,
    ATM,
    LAST
}
