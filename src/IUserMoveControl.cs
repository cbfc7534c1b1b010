using UnityEngine;

// ITargetDependency использовать в связке

public interface IUserMoveControl<T, T2>
{
    void Init();
    /// <summary>
    /// MoveUpdate takes the T2 data on each call; SetTarget takes the T target.
    /// </summary>
    void MoveUpdate(T2 data);
    void SetTarget(T target);
    bool Active { get; set; }
}
