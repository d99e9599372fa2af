public enum FightDataSource
{
    /// <summary>
    /// The sources count up from 0.
    /// </summary>
    enFDEquip = 0,	// 武器属性
	enFDFashion,	// 时装属性
	enFDRole,		// 角色属性
	enFDBless,		// 神佑属性
	enFDJewel,		// 珠宝属性
	enFDPet,		// 宠物属性
	enFDGangSkill,	// 神殿技能
	enFDIntensify,	// 强化属性
	enFDEquipUpgrade,	// 进阶属性
	enFDTitle,		// 称号属性
}
