/*
 * Exposes an integer subtype; IWeaponInfo combines it with IType.
 */
using UnityEngine;

public interface ISubType {
    int SUBTYPE { get; }
}
