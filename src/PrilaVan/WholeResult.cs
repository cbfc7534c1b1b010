/*
 * Final outcome values: None, Cancel, Fail or Complete.
 */
namespace PrilaVan
{
    public enum WholeResult
    {
        None,
        Cancel,
        Fail,
        Complete
    }
}
