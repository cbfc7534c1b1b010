/*
 * Indexed special attacks, index 0 by default, with Attack and a CanAttack check.
 */
using UnityEngine;

public interface ISpecialAttack
{
    bool Attack(Transform target, int attackIndex = 0);
    bool CanAttack(Transform target, int attackIndex = 0);
    int AttacksCount { get; }
    bool IsAttacked { get; }
    float AttackTime { get; }
}
