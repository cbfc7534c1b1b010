/*
 * Exposes a single Transform, the one its GetPoint method returns.
 */
using UnityEngine;

public interface ITransform
{
    Transform GetPoint();
}
