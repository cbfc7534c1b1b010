/// <summary>
/// Minimal weapon that is initialised with a GlobalWeapon and exposes readiness and attack state as
/// ints.
/// </summary>
public interface IWeapon3 : IInitWeapon<GlobalWeapon> {
    int IsReady { get; }
    int IsAttack { get; }
}
