namespace MyTween
{
    public interface IMyTween
    {
        /// <summary>
        /// PlayForwrd and PlayRewers keep their spelling; callers must match it exactly.
        /// </summary>
        void PlayForwrd(System.Action OnFinish);

        /// <summary>
        /// Play the tween in reverse.
        /// </summary>

        void PlayRewers(System.Action OnFinish);

        bool DirectionStatus();

        void SetDirection(bool newDirection);
    }
}
