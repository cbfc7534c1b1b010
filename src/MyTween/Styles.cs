/*
 * Tween playback styles: once, looping or ping-pong.
 */
namespace MyTween
{
    public enum Styles
    {
        Once,
        Loop,
        PingPong
    }
}
