/*
 * Serializable waypoint: position, speed cap, checkpoint centre and radius, brake before turn, and
 * a find flag.
 */
using System;
using UnityEngine;

[Serializable]
public struct WayPointsData
{
    public float MaxSpeed;
    public Vector3 Position;

    public Vector3 CenterCheckPoint;
    public float RadiusCheckPoint;

    public float BrakeBeforeTurn;

    public bool forFind;
}
