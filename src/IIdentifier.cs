/// <summary>
/// Declares an interface with no members for implementers to provide.
/// </summary>
public interface IIdentifier
{
}
