/// <summary>
/// Данные события из пакетика
/// </summary>
public enum TypePackageEvent {
    /// <summary>
    /// default(TypePackageEvent) is Change at 0, not None.
    /// </summary>
    None = -1,
    Change,
    Use
}
