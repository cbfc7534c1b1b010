/// <summary>
/// Тип показа расстояния от нас до иконки
/// </summary>
public enum TypeIconOnMap
{
    /// <summary>
    /// Дистанция выше 1000, пишем километры выше 100 метров, ниже 100, пишем `~100м`
    /// </summary>
    LimitDistance_Near,
    /// <summary>
    /// Округляем до километров с одним знаком после запятой
    /// </summary>
    LimitDistance_Every 
}
