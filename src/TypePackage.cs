/// <summary>
/// Тип пакетика, лежит у игрока в рюкзаке либо не находится в инвентаре (нет записи в инвентаре для данного типа)
/// </summary>
public enum TypePackage
{
    /// <summary>
    /// default(TypePackage) is AidKit at 0, not None at -1.
    /// </summary>
    None = -1,
    AidKit,
    ArmorKit
}
