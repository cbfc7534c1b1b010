/// <summary>
/// Converts experience to levels and back, by a table of the experience each level needs.
/// </summary>
public interface IConvertExpAndLevel
{
    float ExpBetweenLevels(int level, int otherLevel);

    float ExpForNextLevel(int level);

    int ExpToLevel(float exp, int curLevel = 1);

    int ExpToLevel(float exp, out float remainExp, int curLevel = 1);

    float LevelToExp(int curLevel);
}
