/// <summary>
/// Commands a character can be given: movement, reaction and state actions take 1 to 16, and skill
/// slots sit between CC_SkillStart (99) and CC_SkillEnd (200), with CC_Skill_n equal to 99 plus n,
/// so CC_Skill_10 is 109; 17 to 98 and 130 to 199 are unassigned, and CC_Stop is 201.
/// </summary>
public enum CharacterCommand
{
	CC_None = 0,

	CC_Walk = 1,
	CC_WalkBack = 2,
	CC_WalkLeft = 3,
	CC_WalkRight = 4,
	CC_Run = 5,
	CC_BeAttack = 6,
	CC_Die = 7,
	CC_BeatBack = 8,
	CC_BlowFly = 9,
	CC_EnterReady = 10,
	CC_Enter = 11,
	CC_Dance1 = 12,
	CC_Win = 13,
	CC_Mining = 14,
    CC_Relive = 15, // 复活
	CC_Attack	= 16,

	//攻击行为
	CC_SkillStart = 99,
	
	CC_Skill_1 = 100,
	CC_Skill_2 = 101,
	CC_Skill_3 = 102,
	CC_Skill_4 = 103,
	CC_Skill_5 = 104,
	CC_Skill_6 = 105,
	CC_Skill_7 = 106,
	CC_Skill_8 = 107,
	CC_Skill_9 = 108,
	CC_Skill_10 = 109,
	
	CC_Skill_11 = 110,
	CC_Skill_12 = 111,
	CC_Skill_13 = 112,
	CC_Skill_14 = 113,
	CC_Skill_15 = 114,
	CC_Skill_16 = 115,
	CC_Skill_17 = 116,
	CC_Skill_18 = 117,
	CC_Skill_19 = 118,
	CC_Skill_20 = 119,
	
	CC_Skill_21 = 120,
	CC_Skill_22 = 121,
	CC_Skill_23 = 122,
	CC_Skill_24 = 123,
	CC_Skill_25 = 124,
	CC_Skill_26 = 125,
	CC_Skill_27 = 126,
	CC_Skill_28 = 127,
	CC_Skill_29 = 128,
	CC_Skill_30 = 129,
	
	CC_SkillEnd = 200,
	CC_Stop = 201,
}
