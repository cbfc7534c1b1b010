/*
 * House item status that IHouseModel.GetStatus returns and IHouseElement.StatusMessage turns into
 * text.
 */
using UnityEngine;

public enum StatusModelHouse
{
    Unavailable,
    Lock,
    Used,
    CanUse
}
