/*
 * Offer kinds; None is -1, so RemoveCrimeLevel is 0 and is the default.
 */
using UnityEngine;

public enum TypeOffer
{
    None = -1,
    RemoveCrimeLevel,
    RepairCar,
    RepairTank,
    FillMoney,
    FillHealth,
    FillArmor,
    FillAmmo,
    FillHpAndAmmo,
    GetTank,
}
