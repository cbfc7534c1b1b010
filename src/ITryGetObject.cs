/// <summary>
/// Try-pattern getters that return success plus the element, with or without a key.
/// </summary>
public interface ITryGetObjectByKey<Key, Return>
{
    bool TryGet(Key key, out Return elem);
}

public interface ITryGetObject<T>
{
    bool TryGet(out T elem);
}
