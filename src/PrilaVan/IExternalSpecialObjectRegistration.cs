namespace PrilaVan
{
    /// <summary>
    /// Регистрация внешнего объекта
    /// </summary>
    public interface IExternalSpecialObjectRegistration
    {
        /// <summary>
        /// Установить ID
        /// </summary>
        void SetID(string id);
    }
}
