/*
 * Dialogue line categories from Greetings to End, with Empty as zero.
 */
namespace PrilaVan
{
    public enum SimsTalk
    {
        Empty,
        Default,
        Greetings,
        Lost,
        Ignore,
        Missed,
        Short,
        End
    }
}
