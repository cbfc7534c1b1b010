/// <summary>
/// For objects that receive a target of type T from outside.
/// </summary>
public interface ITargetDependency<T>
{
    void SetTarget(T target);
}
