/// <summary>
/// Дефолтные типы эффектов
/// </summary>
public enum TypeDefaultEffect
{
    /// <summary>
    /// Урон
    /// </summary>
    Damage,

    /// <summary>
    /// Сила
    /// </summary>
    Force
}
