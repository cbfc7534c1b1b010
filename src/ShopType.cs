/*
 * Shop kinds; LAST equals the count of the four real kinds.
 */
using UnityEngine;

public enum ShopType
{
    WEAPONS,
    CLOTHES,
    CARS,
    GEMS,
    LAST
}
