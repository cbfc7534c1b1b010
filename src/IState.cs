/// <summary>
/// State for a state machine, with Start, Update and Exit hooks.
/// </summary>
public interface IState
{
    void Start();
    void Update();
    void Exit();
}
