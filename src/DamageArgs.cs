/// <summary>
/// Carries one IncomeDamageInfo, the hit LifeControl.Damage reports through TakenDamage.
/// </summary>
public class DamageArgs
{
    public IncomeDamageInfo Dmg;
}
