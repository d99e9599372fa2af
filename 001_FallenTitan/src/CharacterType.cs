public enum CharacterType
{
    /// <summary>
    /// The character types are numbered explicitly from 0 to 12.
    /// </summary>
    CT_Player = 0,
    CT_Monster = 1,
    CT_Obstacles = 2,
    CT_Npc = 3,
	CT_Machine = 4,
	CT_UiRole = 5,
	CT_Summoning = 6,		// 召唤物
	CT_Pet = 7,				// 宠物
	CT_Mount = 8,			// 坐骑
	CT_Ore = 9,				// 矿物
	CT_NoobstacleMonster = 10,	// 不可攻击怪物
	CT_FakePlayer = 11,			// 11, 12: next free values (only FTCharacterManager.roleAppendReturn names them)
	CT_SelfFakePlayer = 12,
}
