/// <summary>
/// Prefab roles Game, Model or Info, with Game as zero.
/// </summary>
public enum TypePrefab {
    Game,
    Model,
    Info
}
