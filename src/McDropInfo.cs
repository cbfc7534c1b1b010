/// <summary>
/// Item kinds listed as drops, from heads and meat to wood and eggs.
/// </summary>
public enum McDropInfo
{
    CreeperHead,
    Beaf,
    Chicken,
    Apple,
    Wood,
    Egg,
    ZombieHead
}
