using UnityEngine;

namespace MasterAI
{
    /// <summary>
    /// Описание позиции бота
    /// </summary>
    public interface IFormation
    {
        /// <summary>
        /// The position comes from the target and the bot's number.
        /// </summary>
        Vector3 Position(Transform target, int number);
    }
}
