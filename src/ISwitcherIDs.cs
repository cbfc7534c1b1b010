/// <summary>
/// One id to Other id
/// </summary>
public interface ISwitcherIDs
{
    /// <summary>
    /// switch id to other id 
    /// </summary>
    bool OneIdToOtherId(int id, out int otherID);
}
