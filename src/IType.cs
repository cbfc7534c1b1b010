/*
 * Exposes an integer type code; IWeaponInfo combines it with ISubType.
 */
using UnityEngine;

public interface IType {
    int TYPE { get; }
}
