/// <summary>
/// Sprite identifiers for items and heads, with Apple as zero.
/// </summary>
public enum MinecraftSprites
{
    Apple,
    Egg,
    Creeper,
    Log,
    Beaf,
    Chicken,
    Zombie
}
