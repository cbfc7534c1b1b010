namespace PrilaVan
{
    /// <summary>
    /// Состояние банкомата
    /// </summary>
    public enum ATMState
    {
        /// <summary>
        /// Доступен для заработка
        /// </summary>
        Available,
        /// <summary>
        /// Заработок невозможен
        /// </summary>
        Unavailable,
        /// <summary>
        /// Ожидание действий игрока
        /// </summary>
        Expectation
    }
}
