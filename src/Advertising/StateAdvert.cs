namespace Advertising
{
    /// <summary>
    /// Состояния рекламы
    /// </summary>
    public enum StateAdvert
    {
        /// <summary>
        /// Состояние неопределено
        /// </summary>
        None,

        /// <summary>
        /// Начало показа
        /// </summary>
        Begin,

        /// <summary>
        /// Конец показа
        /// </summary>
        End,

        /// <summary>
        /// Принудительное закрытие, закрытие, отмена в ошибке
        /// </summary>
        Closed
    }
}
