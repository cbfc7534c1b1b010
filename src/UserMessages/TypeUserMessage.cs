using UnityEngine;

namespace UserMessages
{
    public enum TypeUserMessage
    {
        /// <summary>
        /// IShow.Show takes one of these; None is 0 and the default, and TopDialog is 4.
        /// </summary>
        None,
        /// <summary>
        /// Диалоговое сообщение (нужен 1 клик)
        /// </summary>
        Dialog,
        /// <summary>
        /// Подсказка для пользователя
        /// </summary>
        Hint,
        /// <summary>
        /// Оффер на выполение чего-то
        /// </summary>
        Offer,
        /// <summary>
        /// Сообщение у верха игры
        /// </summary>
        TopDialog
    }
}
