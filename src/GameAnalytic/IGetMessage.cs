/*
 * Analytics message rendered as a string; the clear flag defaults to true.
 */
namespace GameAnalytic
{
    public interface IGetMessage
    {
        string ToString(bool clear = true);
    }
}
