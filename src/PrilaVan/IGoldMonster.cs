/*
 * Gold spawning for a monster: check, register a LifeControl, read the reward.
 */
using UnityEngine;

namespace PrilaVan
{
    public interface IGoldMonster
    {
        bool CanSpawnGold();

        void RegisterGold(LifeControl life);

        int GetGoldReward();
    }
}
