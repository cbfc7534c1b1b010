/*
 * Data for a mission start screen: tutorial and exit flags, icon and screenshots, name,
 * description and bonus texts, and both rewards.
 */
using UnityEngine;

public struct UIStartMissionParameters
{
    public bool Tutorial;
    public bool HaveExit;

    public Sprite Icon;
    public Sprite Screenshot;
    public Sprite GoldScreenshot;

    public string Name;
    public string Description;
    public string Bonus;

    public int Reward;
    public int GoldReward;
}
