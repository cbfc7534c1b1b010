namespace GameMaps
{
    /// <summary>
    /// Explicit gaps from 0 to 10000 leave room for values between the levels.
    /// </summary>
    public enum PriorityMapIcon
    {
        /// <summary>
        /// Приоритет по умолчанию
        /// </summary>
        Default = 0,
        /// <summary>
        /// Средний приоритет
        /// </summary>
        Medium = 100,
        /// <summary>
        /// Высокий приоритет
        /// </summary>
        High = 1000,
        /// <summary>
        /// Приоритет заданий, иконка будет наверху
        /// </summary>
        Mission = 10000
    }
}
