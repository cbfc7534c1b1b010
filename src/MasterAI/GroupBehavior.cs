/*
 * Behaviour modes for an AI group, with NoChange as the zero default.
 */
namespace MasterAI
{
    public enum GroupBehavior
    {
        NoChange,
        Careless,
        Safe,
        Aware,
        Combat,
        Stealth
    }
}
