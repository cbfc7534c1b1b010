/*
 * Panel display phases, from appearing and widening through viewed to squeezing and hiding, plus
 * WAIT.
 */
using UnityEngine;

public enum PanelState
{
    MOVE_APPEREANCE,
    WIDENING,
    VIEWED,
    SQUEEZE,
    MOVE_HIDING,
    WAIT
}
