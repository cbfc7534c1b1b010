using System;
using UnityEngine;

public static class TimeManager
{
    public static float TimeDeltaTime
    {
        get { return Time.deltaTime; }
    }

    public static float UnscaledDeltaTime
    {
        get { return Time.unscaledDeltaTime; }
    }

    /// <summary>
    /// Frames a second by the last unscaled frame time; 0 before the first frame.
    /// </summary>
    public static int FPS
    {
        get { return Time.unscaledDeltaTime > 0 ? (int)Math.Round(1 / Time.unscaledDeltaTime) : 0; }
    }
}
