/*
 * Object that can be revived and exposes its start position.
 */
using UnityEngine;

namespace PrilaVan
{
    public interface IDestructible
    {
        Vector3 StartPosition { get; }
        void Revive();
    }
}
