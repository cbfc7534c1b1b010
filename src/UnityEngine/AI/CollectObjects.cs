/*
 * Collection scope options, All, Volume or Children, numbered 0 to 2.
 */
namespace UnityEngine.AI
{
    public enum CollectObjects
    {
        All = 0,
        Volume = 1,
        Children = 2
    }
}
