using UnityEngine;

/// <summary>
/// Reused holder for one experience change: previous total, gain without and with multiplier, new
/// total and a level threshold.
/// </summary>
public class ExperienceArgs
{
    public float PrevExp;
    public float InExp;
    public float InExpWithFactor;
    public float CurExp;
    public float ExpToLevel;

    public void Set(float prevE, float inE, float inEF, float curExp, float expToLvl)
    {
        PrevExp = prevE;
        ExpToLevel = expToLvl;
        InExp = inE;
        InExpWithFactor = inEF;
        CurExp = curExp;
    }
}
