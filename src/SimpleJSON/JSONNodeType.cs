namespace SimpleJSON
{
    /// <summary>
    /// The type of a node. Use JSONNode.Type to find out this enumerator value.
    /// If you ever add new JSONNode subclasses, add its respective type here. Otherwise the subnode will be treated as a null value if deserialised.
    /// </summary>
    public enum JSONNodeType
    {
        /// <summary>
        /// Values start at 1, so default(JSONNodeType) is 0 and matches no member.
        /// </summary>
        Array = 0x1,
        Object = 0x2,
        String = 0x3,
        Number = 0x4,
        NullValue = 0x5,
        Boolean = 0x6,
        None = 0x7,
    }
}
