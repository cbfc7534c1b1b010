using UnityEngine;

namespace House
{
    public interface IHouseModel
    {
        Model GetModel { get; }

        /// <summary>
        /// Подтвердить выбор
        /// </summary>
        bool Select(bool state);

        /// <summary>
        /// Можно ли выбрать модель. Метод не выставляет выбор модели. Только возвращает информацию доступно ли выставление выбора модели
        /// </summary>
        bool CanSelect(bool state);

        /// <summary>
        /// GetStatus takes no currency, unlike IShopModel.GetStatus.
        /// </summary>
        StatusModelHouse GetStatus();

        bool IsUsed();
    }
}
