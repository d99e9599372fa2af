using UnityEngine;

public enum BATTLETYPE
{
    /// <summary>
    /// The PVE types lie strictly between PVE_START at 0 and PVE_END. The PVP types lie between
    /// PVP_START at 100 and PVP_END.
    /// </summary>
    BATTLE_PVE_START = 0,
    BATTLE_NORNAL,          //普通副本
    BATTLE_MIWANG_TOWER,    //密王塔
    BATTLE_SIWANG_TOWER,    //死亡王塔
    BATTLE_JUEWANG_TOWER,   //绝望王塔
    BATTLE_NEWPEOPLE,       //新手副本
    BATTLE_FIRST_FEEL,      //第一次战斗
    BATTLE_LOVEKEEPER,      //爱之守护之塔
    BATTLE_BOSSFIGHT,
    BATTLE_ELITE_FIGHT,     //精英本
    BATTLE_TREASURE,		// 金银岛
    BATTLE_DEVILS,          // 恶魔之夜
    BATTLE_GOLDFB,			// 哥布林活动副本(金币)
    BATTLE_PVE_END,

    /// <summary>
    /// PVP counting restarts at 100, so adding PVE types leaves the PVP values unchanged.
    /// </summary>
    BATTLE_PVP_START = 100,
    BATTLE_TOPFIGHT,        //峰会竞技
    BATTLE_GANGFIGHT,       //神殿战
    BATTLE_QUNPI,			// 群魔乱舞
    BATTLE_JJC,				//角斗场
    BATTLE_3V3,             // 3v3 
    BATTLE_GANGFIGHT_CENTER, // 神殿战
    BATTLE_PVP_END,
}
