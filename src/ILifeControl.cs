/*
 * Life state: Lived and AfterDeath; LifeControl implements it, alive while health exceeds 0.
 */
using System;

public interface ILifeControl
{
    event EventHandler<DeathArgs> AfterDeath;

    bool Lived { get; }
}
