/// <summary>
/// NPC traits as enums: behaviour, gender, life form, occupation and voice, plus a list of sound
/// cues. Most trait enums end in ItsEmpty.
/// </summary>
public enum NPC_AI_MBehavior
{
    Aggresive,
    Neutral,
    Cowardly,
    /// <summary>
    /// ItsEmpty is the last value, not zero, so an unset field reads Aggresive.
    /// </summary>
    ItsEmpty
}

public enum NPC_AI_MGender
{
    Male,
    Female,
    ItsEmpty
}

public enum NPC_AI_MLifeForm
{
    Human,
    Other
}

public enum NPC_AI_MOccupation
{
    Cop,
    Townspeople,
    Bandit,
    BurgerBoy,
    Homeless,
    Driver,
    ItsEmpty
}

public enum NPC_AI_MVoiceSelector
{
    Voice1,
    Voice2,
    Voice3,
    ItsEmpty
}

public enum NPC_HumanSoundList
{
    death,
    fear,
    hurt,
    target,
    push,
    sayhello,
    sayagro,
    sayquestion
}
