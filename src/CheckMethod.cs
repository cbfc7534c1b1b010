/// <summary>
/// A predicate delegate: takes one element of T, returns a bool.
/// </summary>
public delegate bool CheckMethod<T>(T elem);
