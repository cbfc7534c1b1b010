/// <summary>
/// Look sensitivity settings; the attack ones, used while firing, are lower.
/// </summary>
public static class LookSensitivity
{
    public static float LookX = 1f;
    public static float LookY = 1f;
    public static float LookAttackX = 0.5f;
    public static float LookAttackY = 0.5f;
}
