/// <summary>
/// Registry of special effects; Register returns a bool and UnRegister returns nothing.
/// </summary>
public interface ISpecialEffectControl
{
    bool Register(ISpecialEffect effect);
    void UnRegister(ISpecialEffect effect);
}
