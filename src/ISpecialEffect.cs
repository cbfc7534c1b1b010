/// <summary>
/// Kind reported by ISpecialEffect.Type; Audio is 0 and the default.
/// </summary>
public enum TypeSpecialEffect
{
    Audio, //звуковой
    Particle //с системой частиц
}

public interface ISpecialEffect
{
    void Begin();
    void FullReset(); //обнулить слайдеры и пр.
    void Init();
    bool CheckEnd(); //возвращает true если эффект закончился
    void Stop();// остановить эффект, но сохранить его параметры
    void VisualStop();//Остановить визуально
    TypeSpecialEffect Type { get; }
}
