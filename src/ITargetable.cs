/*
 * Targetability of an object: not targetable, or targetable with or without an HP bar.
 */
using UnityEngine;

public enum TargetableOptions
{
    NonTargetable,
    TargetableWitoutHPBar,
    TargetableWithHPBar
}

public interface ITargetable
{
    TargetableOptions TargetOptions { get; set; }
}
