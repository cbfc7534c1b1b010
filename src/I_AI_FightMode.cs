/*
 * NPC fight mode, started with a fight controller and left through ExitFight.
 */
using UnityEngine;

public interface I_AI_FightMode {
    void StartFight(NPC_AI_FightController set);
    void ExitFight();
}
