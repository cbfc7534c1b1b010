/*
 * A walker's lane, its current point index, and whether it travels in reverse.
 */
using UnityEngine;

public struct WalkerDirectionInfo
{
    public LaneController lane;
    public int curPoint;
    public bool inverseDirection;
};
