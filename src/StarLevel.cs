/// <summary>
/// An enum whose single member, Zero, has the value 0.
/// </summary>
public enum StarLevel
{
    Zero
}
