/*
 * Store of one ShopType that returns shop models by category, id and extra id, and status text.
 */
using UnityEngine;

public interface IStore
{
    ShopType Type { get; }
    IShopModel GetShopModel(int category, int id, int add_ID);
    string StatusMessage(StatusModelShop status);
}
