/// <summary>
/// Declares a generic interface over T that has no members.
/// </summary>
public interface IInitWeapon<T>
{
}
