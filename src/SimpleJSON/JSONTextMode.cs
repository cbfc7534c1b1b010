namespace SimpleJSON
{
    /// <summary>
    /// Enumerator used to show if spaces, indents, and newlines should be printed in the JSONObject and JSONArray overrides of the .ToString() method.
    /// </summary>
    public enum JSONTextMode
    {
        /// <summary>
        /// No prettyprint.
        /// </summary>
        Compact,
        /// <summary>
        /// Prettyprint.
        /// </summary>
        Indent
    }
}
