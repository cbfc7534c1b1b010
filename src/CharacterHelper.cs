/*
 * Adds a weapon kind to a character's inventory unless already held, then sets its unlimited-ammo
 * flag either way.
 */
using UnityEngine;

public static class CharacterHelper
{
    public static void GiveCharacterWeapon(GameObject character, WeaponsKinds kind, bool unlimitedAmmo)
    {
        WeaponInventory weapons = character.GetComponent<CharacterInfo>().Inventory.Weapons;
        GlobalWeapon weapon;
        weapons.TryAddWeapon(kind, out weapon);
        weapons.SetUnlimitedAmmo(kind, unlimitedAmmo);
    }
}
