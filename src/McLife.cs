/// <summary>
/// Creature and tree kinds, with Cow as the zero default.
/// </summary>
public enum McLife
{
    Cow,
    Chick,
    Creeper,
    Tree,
    Zombie,
    Ent
}
