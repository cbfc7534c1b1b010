using UnityEngine;

/// <summary>
/// The player's entry point: it starts and updates the player's weapon control.
/// </summary>
public class Player : MonoBehaviour
{
    public static Player I { get; private set; }

    [SerializeField]
    private PlayerWeaponControl m_WeaponControl;

    public PlayerWeaponControl WeaponControl
    {
        get { return m_WeaponControl; }
    }

    private void Awake()
    {
        I = this;
    }

    private void Start()
    {
        WeaponControl.Init(GetComponent<CharacterInfo>());
    }

    private void Update()
    {
        WeaponControl.ManualUpdate();
    }
}
