/// <summary>
/// ID is the (int)WeaponsKinds, Type its (int)WeaponsSubTypes family.
/// </summary>
public class WeaponInfo
{
    public int ID;
    public int Type;
}
