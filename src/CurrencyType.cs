/// <summary>
/// Declares an enum that has no named members at all.
/// </summary>
public enum CurrencyType
{
}
