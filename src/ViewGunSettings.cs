/// <summary>
/// On/off switches for gun view parts, used by IViewFireArm.Settings: audio, fire, bullet and
/// shell.
/// </summary>
public struct ViewGunSettings {
    public bool Audio;
    public bool Fire;
    public bool Bullet;
    public bool Shell;
}
