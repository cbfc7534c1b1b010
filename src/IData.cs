/// <summary>
/// Declares an interface that requires no members of its implementers.
/// </summary>
public interface IData
{
}
