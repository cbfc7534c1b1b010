/// <summary>
/// Тип данных цель ЧТО-В перывом поле хранится ID объекта, вторым ДОП_ID если нужно
/// </summary>
public struct TypeData
{
    /// <summary>
    /// Both fields are 0 in a default value.
    /// </summary>
    public int ID;
    public int ADD_ID;
};
