/// <summary>
/// The look pad; its sensitivity scales how fast a swipe turns the view.
/// </summary>
public class TouchPad : MonoSingleton<TouchPad>
{
    public float SensitivityX { get; set; }
    public float SensitivityY { get; set; }
}
