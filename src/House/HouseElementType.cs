/*
 * House item categories; LAST follows the three real ones, so it equals 3.
 */
using UnityEngine;

namespace House
{
    public enum HouseElementType {
        Weapons,
        Clothes,
        Vehicles,
        LAST
    }
}
