public enum TypeOwner {
    /// <summary>
    /// Only one member exists, Character at 0.
    /// </summary>
    Character, //персонаж
}
