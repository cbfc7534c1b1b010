/// <summary>
/// Declares a struct with no fields; every instance is alike.
/// </summary>
public struct RotatingParams
{
}
