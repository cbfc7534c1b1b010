/// <summary>
/// Holds a settable target of type T and checks candidate targets.
/// </summary>
public interface ITarget<T>
{
    bool CheckTarget(T target);

    T Target { get; set; }
}
