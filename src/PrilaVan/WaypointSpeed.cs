/*
 * Serializable waypoint speed: none, half or full.
 */
using System;

namespace PrilaVan
{
    [Serializable]
    public enum WaypointSpeed
    {
        None,
        Half,
        Full
    }
}
