/// <summary>
/// Weapon data combining identifier, type and subtype with an attack time.
/// </summary>
public interface IWeaponInfo : IIdentifier, IType, ISubType {
    float AttackTime { get; }

}
