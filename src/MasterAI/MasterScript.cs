namespace MasterAI
{
    public static class MasterScript
    {
        /// <summary>
        /// The one random source of the AI: Network's starting weights, MasterTimer's periods.
        /// </summary>
        public static System.Random rand = new System.Random();
    }
}
