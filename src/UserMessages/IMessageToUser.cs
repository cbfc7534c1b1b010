namespace UserMessages {
    //Сразу это для сообщения (нету доп параметров)

    /// <summary>
    /// Оффер на выполнение действий
    /// </summary>
    public interface IOffer {
        ShowTypeOffer ShowType { get; }
        TypeOffer Type { get; }
        /// <summary>
        /// force defaults to false only when called through IOffer.
        /// </summary>
        bool Show(bool force = false);
    }

    public interface IShow {
        bool Show(TypeUserMessage TypeMessage);
    }
}
