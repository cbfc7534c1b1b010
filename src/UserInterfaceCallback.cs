using System;

/// <summary>
/// The UI's buttons call the On methods; the game listens to the events.
/// </summary>
public static class UserInterfaceCallback
{
    public static event Action<bool> ClickAttack;

    public static event Action ClickReload;

    public static void OnClickAttack(bool state)
    {
        ClickAttack?.Invoke(state);
    }

    public static void OnClickReload()
    {
        ClickReload?.Invoke();
    }
}
