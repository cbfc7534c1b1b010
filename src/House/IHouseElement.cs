using UnityEngine;

namespace House
{
    /// <summary>
    /// Предмет, который может являться: оружие, одежда, машина или другое...
    /// </summary>
    public interface IHouseElement {
        string StatusMessage(StatusModelHouse status);

        /// <summary>
        /// Same addressing by category, id and add_ID as IStore.GetShopModel.
        /// </summary>
        IHouseModel GetHouseModel(int category, int id, int add_ID);

        HouseElementType GetHouseType();

        string Name { get; }

        bool IsAvailable { get; }
    }
}
