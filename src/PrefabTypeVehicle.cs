/*
 * Vehicle prefab variants: Model, Wrecked or Game.
 */
using UnityEngine;

public enum PrefabTypeVehicle
{
    Model,
    Wrecked,
    Game
}
