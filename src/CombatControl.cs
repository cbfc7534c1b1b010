using UnityEngine;

/// <summary>
/// A character's fight: the input it acts on, the weapon in hands and the aim target.
/// </summary>
public class CombatControl : MonoBehaviour
{
    public InputData InputData { get; } = new InputData();
    public IRangeWeapon Weapon { get; set; }
    public Transform Target { get; set; }
}

/// <summary>
/// Attack and Reload are 1 while asked for, else 0.
/// </summary>
public class InputData
{
    public int Attack;
    public int Reload;
}
