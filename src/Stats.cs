/// <summary>
/// Pairs a stat name with a float value.
/// </summary>
public struct Stats {
    public string Name;
    public float Value;
}
