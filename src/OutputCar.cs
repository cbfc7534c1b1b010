/// <summary>
/// Car output data carrying only the speed.
/// </summary>
public struct OutputCar
{
    public float speed;
}
