/// <summary>
/// Declares an interface with no members, so implementing it costs nothing.
/// </summary>
public interface ICollisionReceiver
{
}
