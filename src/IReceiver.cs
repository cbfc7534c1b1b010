/// <summary>
/// Bundles one object's melee, ranged, collision and effect receivers.
/// </summary>
public interface IReceiver
{
    IMeleeHitReceiver MeleeHitReceiver { get; }
    IRangeHitReceiver RangeHitReceiver { get; }
    ICollisionReceiver CollisionReceiver { get; }
    IEffectReceiver EffectReceiver { get; }
}
