/*
 * Waypoint task checked against IData. It holds success and failure conditions of type T, raises
 * parameterless activation, deactivation and failure events, and exposes a target Transform.
 */
using UnityEngine;

namespace PrilaVan
{
    public delegate void WaypointEvent();

    public interface IWaypointTask<T>
    {
        T Condition { get; set; }
        T FailedCondition { get; set; }
        void Check(IData data);
        event WaypointEvent OnActivation;
        event WaypointEvent OnDeactivation;
        event WaypointEvent OnFailed;
        Transform Target();
        void Deactivate();
    }
}
