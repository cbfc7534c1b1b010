/// <summary>
/// Bind(false) is what Player.OnDestroy calls to detach the weapon control.
/// </summary>
public interface IBind
{
    void Bind(bool state);
}
