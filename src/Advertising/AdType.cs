namespace Advertising
{
    /// <summary>
    /// Описание типов рекламы для показа
    /// </summary>
    public enum AdType
    {
        /// <summary>
        /// Нет выбора
        /// </summary>
        NONE = 0,

        /// <summary>
        /// Баннер, может быть у верха, низа или произвольный
        /// </summary>
        BANNER = 1 << 0,

        /// <summary>
        /// Баннер у низа
        /// </summary>
        BANNER_BOTTOM = 1 << 1,

        /// <summary>
        /// Банер у верха
        /// </summary>
        BANNER_TOP = 1 << 2,

        /// <summary>
        /// Видео
        /// </summary>
        VIDEO = 1 << 3,

        /// <summary>
        /// Видео, за просмотр которого дают награду
        /// </summary>
        REWARDED_VIDEO = 1 << 4,

        /// <summary>
        /// Видео, без возможности пропуска
        /// </summary>
        INTERSTITIAL = 1 << 5,

        /// <summary>
        /// Все типы
        /// </summary>
        ALL = -1
    }
}
