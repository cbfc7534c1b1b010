/*
 * Timers addressed by int ids, each bound to an Action and a time, optionally unscaled.
 * UpdateTimer can reset the current time or create a missing timer.
 */
using System;

public interface ITimer {
    int GetNullID { get; }
    int AddTimer(float timer, Action act, bool unscale = false);
    int StopTimer(int num);
    int UpdateTimer(int num, float newTime, Action act, bool resetCurTime = true, bool createIfNone = false, bool unscale = false);
}
