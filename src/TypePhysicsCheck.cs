/// <summary>
/// Физическая проверка
/// </summary>
public enum TypePhysicsCheck
{
    /// <summary>
    /// Лучи
    /// </summary>
    Cast,
    /// <summary>
    /// Примерки
    /// </summary>
    Overlap
}
