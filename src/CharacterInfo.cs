using UnityEngine;

/// <summary>
/// A character's entry point: its combat control and inventory, each the component of that type
/// on this GameObject.
/// </summary>
public class CharacterInfo : MonoBehaviour, IOwner
{
    public CombatControl CombatControl
    {
        get { return GetComponent<CombatControl>(); }
    }

    public Inventory Inventory
    {
        get { return GetComponent<Inventory>(); }
    }

    public GameObject GameObj
    {
        get { return gameObject; }
    }
}
