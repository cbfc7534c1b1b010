using UnityEngine;

/// <summary>
/// A character's belongings.
/// </summary>
public class Inventory : MonoBehaviour
{
    public WeaponInventory Weapons { get; } = new WeaponInventory();
}
