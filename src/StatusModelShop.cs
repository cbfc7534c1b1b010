/*
 * Shop item status per currency, returned by IShopModel.GetStatus and turned into text by IStore.
 */
using UnityEngine;
public enum StatusModelShop
{
    Unavailable,
    NoCanBuyForCurrency,
    Bought,
    CanBuy
}
