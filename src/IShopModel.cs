/// <summary>
/// Shop item whose price, status and purchase each depend on the currency passed in.
/// </summary>
public interface IShopModel
{
    CurrencyType GetCurrency();
    Model GetModel { get; }
    bool Buy(CurrencyType Currency);
    StatusModelShop GetStatus(CurrencyType Currency);
    bool IsBought();
    int GetPrice(CurrencyType Currency);
};
