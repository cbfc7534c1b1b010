using UnityEngine;

/// <summary>
/// The player's entry point: it starts and updates the player's weapon control.
/// </summary>
public class Player : MonoBehaviour
{
    public static Player I { get; private set; }

    [SerializeField]
    private PlayerWeaponControl m_WeaponControl;

    private bool m_Bound;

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
        CharacterInfo character = GetComponent<CharacterInfo>();
        WeaponControl.Init(character);
        // Init binds only once it has taken the character's inventory.
        m_Bound = character != null && character.Inventory != null;
    }

    private void Update()
    {
        WeaponControl.ManualUpdate();
    }

    /// <summary>
    /// Detaches the weapon control from the static buttons, so a later scene's player gets them.
    /// </summary>
    private void OnDestroy()
    {
        if (m_Bound)
            WeaponControl.Bind(false);
    }
}
