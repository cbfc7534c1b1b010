/// <summary>
/// Шаблон обработчика событий определённого объекта
/// </summary>
public delegate void TemplateEventHandler<T>(T sender);
