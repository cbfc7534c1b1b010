/// <summary>
/// Car control input: steer, throttle, brake and an up/down flag.
/// </summary>
public struct InputCar
{
    public float steer;
    public float throttle;
    public float brake;
    public bool isUpDown;
}
