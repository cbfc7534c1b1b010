using UnityEngine;

/// <summary>
/// Whoever owns a damage source: IncomeDamageInfo.Owner names it.
/// </summary>
public interface IOwner
{
    GameObject GameObj { get; }
}
