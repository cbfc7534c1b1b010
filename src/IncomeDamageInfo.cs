using System;
using UnityEngine;


/// <summary>
/// Информация о входящем уроне
/// </summary>
[Serializable]
public struct IncomeDamageInfo {
    /// <summary>
    /// Игнорировать броню
    /// </summary>
    public bool IgnoreArmor;

    /// <summary>
    /// Входящий урон до применения брони
    /// </summary>
    public float InDmg;

    /// <summary>
    /// Полученный урон после применения брони
    /// </summary>
    public float ReceivedDmg;

    /// <summary>
    /// Убит после получения данного урона
    /// </summary>
    public bool Kill;

    /// <summary>
    /// Объект нанося урон
    /// </summary>
    public UnityEngine.Object Source;

    /// <summary>
    /// Владелец объекта, если существует, или null
    /// </summary>
    public IOwner Owner;
}
