/*
 * Indexed shooting attacks, index 0 by default, with separate PrepareAttack and ActionAttack steps
 * beside a one-call Attack and a CanAttack check.
 */
using UnityEngine;

public interface IShootAttack
{
    bool Attack(Transform target, int attackIndex = 0);
    void PrepareAttack(int attackIndex = 0);
    void ActionAttack(Transform target, int attackIndex = 0);
    bool CanAttack(Transform target, int attackIndex = 0);
    int AttacksCount { get; }
    bool IsAttacked { get; }
    float AttackTime { get; }
}
