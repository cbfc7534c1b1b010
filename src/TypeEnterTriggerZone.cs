/// <summary>
/// Игрока не надо проверять QuestObject наследует от него
/// </summary>
public enum TypeEnterTriggerZone
{
    Player,
    PlayerVehicle,
    /// <summary>
    /// This is a value of its own at 2, not Player and PlayerVehicle combined as flags.
    /// </summary>
    PlayerOrPlayerVehicle,
    Unique
}
