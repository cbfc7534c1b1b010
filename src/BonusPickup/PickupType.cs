/*
 * Kinds of bonus pickup, with None as the zero default.
 */
namespace BonusPickup
{
    public enum PickupType
    {
        None,
        Health,
        Armor,
        Antipolice,
        Gem
    }
}
