/// <summary>
/// Told by ControllerTargetInfo each frame what the aim ray hits.
/// </summary>
public interface IAimTargetModule
{
    void Delete();
    void Set(TargetInfo info);
    void Update();
}
