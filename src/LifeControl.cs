using System;
using UnityEngine;

/// <summary>
/// A character's health. Damage is the way a hit reaches the character.
/// </summary>
public class LifeControl : MonoBehaviour, ILifeControl
{
    [SerializeField]
    private float m_MaxHealth = 100;
    private float m_Health;

    public event EventHandler<DeathArgs> AfterDeath;

    public event Action<GameObject, DamageArgs> TakenDamage;

    public bool Lived
    {
        get { return m_Health > 0; }
    }

    private void Awake()
    {
        m_Health = m_MaxHealth;
    }

    /// <summary>
    /// There is no armour model, so the whole InDmg is received. A dead character takes no damage.
    /// </summary>
    public void Damage(IncomeDamageInfo info)
    {
        if (!Lived)
            return;

        m_Health -= info.InDmg;
        info.ReceivedDmg = info.InDmg;
        info.Kill = !Lived;
        if (TakenDamage != null)
            TakenDamage(gameObject, new DamageArgs { Dmg = info });
        if (info.Kill && AfterDeath != null)
            AfterDeath(this, new DeathArgs());
    }
}
