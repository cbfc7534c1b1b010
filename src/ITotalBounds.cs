/*
 * Exposes a single Unity Bounds value for the object.
 */
using UnityEngine;

public interface ITotalBounds {
    Bounds Bounds { get; }
}
