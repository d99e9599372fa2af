/*
 * Separates an attack a character starts, initiativeAttack (0), from one it answers with,
 * passiveAttack (1).
 */
using UnityEngine;

public enum AttackProcess
{
    initiativeAttack = 0, //主动攻击
    passiveAttack = 1, //被动攻击
}
