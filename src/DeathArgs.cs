/*
 * Event arguments with no data, sent by LifeControl's AfterDeath on death.
 */
using System;

public class DeathArgs : EventArgs
{
}
