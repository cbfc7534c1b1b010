/*
 * Vehicle parts: door, wheel or headlight.
 */
using UnityEngine;

public enum TypeVehicleDetails
{
    Door,
    Wheel,
    Headlight
}
