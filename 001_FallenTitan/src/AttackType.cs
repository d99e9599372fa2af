using UnityEngine;

public enum AttackType
{
    /// <summary>
    /// Physical attack is 0 and magic attack is 1.
    /// </summary>
    physicalAttack = 0, //物理攻击
    magicAttack = 1, //魔法攻击

}
