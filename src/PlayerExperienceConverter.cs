/*
 * Maps between experience and 1-based levels using a table whose entry n-1 is what level n needs
 * to advance. Out-of-range input returns -1.
 */
using UnityEngine;

public class PlayerExperienceConverter : IConvertExpAndLevel
{
    private float[] expForLevel;

    public PlayerExperienceConverter(float[] forLevels)
    {
        expForLevel = forLevels;
    }

    public float ExpForNextLevel(int level)
    {
        if(level < 1 || level >= expForLevel.Length)
        {
            return -1;
        }

        return expForLevel[level - 1];
    }

    public float ExpBetweenLevels(int level, int otherLevel)
    {
        int len = expForLevel.Length;
        if(level < 1 || otherLevel < 1 || level >= len || otherLevel >= len)
        {
            return -1f;
        }

        float exp = 0;
        // Sums entries from level up to otherLevel, exclusive; with the default table, levels 1 to
        // 3 give 300.
        for (int i = level - 1; i < otherLevel - 1; ++i)
        {
            exp += expForLevel[i];
        }
        return exp;
    }

    public int ExpToLevel(float exp, int curLevel = 1) { return ExpToLevel(exp, out _, curLevel); }
    public int ExpToLevel(float exp, out float remainExp, int curLevel = 1)
    {
        remainExp = 0f;
        if (curLevel < 1 || curLevel - 1 >= expForLevel.Length)
        {
            return -1;
        }

        float expCur = 0f;
        // Subtracts each level's requirement until the next requirement exceeds what remains. For
        // example, a table of 100, 200, 300 with exp 250 from level 1 returns level 2 with 150
        // left.
        for (int i = curLevel - 1; i < expForLevel.Length; ++i)
        {
            if(expCur + expForLevel[i] > exp)
            {
                remainExp = exp - expCur;
                return i + 1;
            }
            expCur += expForLevel[i];
        }

        return -1;
    }

    public float LevelToExp(int curLevel)
    {
        return curLevel < 1 || curLevel - 1 >= expForLevel.Length ? -1f : expForLevel[curLevel - 1];
    }
}
