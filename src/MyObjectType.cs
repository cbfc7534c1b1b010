/// <summary>
/// Object kinds SHOP and HOUSE; LAST equals their count, 2.
/// </summary>
public enum MyObjectType
{
    SHOP,
    HOUSE,
    LAST
}
