/// <summary>
/// Combat attribute identifiers, each explicitly numbered from enEmptyAttr, 0, to
/// enIgnoreMagAttack, 54, so the values stay stable if members move. enMaxAttribute, 55, sits one
/// past the last real attribute, which lets it size an array indexed by these values, with index 0
/// belonging to the empty attribute. Values 53 and 54 ignore the target's physical and skill
/// defense.
/// </summary>
public enum FightAttribute
{
	enEmptyAttr = 0,
	enHP = 1,
	enMP = 2,
	enStrength = 3,
	enIntellect = 4,
	enStamina = 5,
	enSpirit = 6,
	enPhyattack = 7,
	enMagattack = 8,
	enIndattack = 9,
	enPhydefense = 10,
	enMagdefense = 11,
	enPhycritical = 12,
	enMagcritical = 13,
	enHit = 14,
	enDodge = 15,
	enBocking = 16,
	enAttspeed = 17,
	enCastspeed = 18,
	enCopymovespeed = 19,
	enTownmovespeed = 20,
	enMagresistance = 21,
	enHprecover = 22,
	enMprecover = 23,
	enSpasticity = 24,
	enRigidity = 25,
	enIcereinforce = 26,
	enIceresistance = 27,
	enFirereinforce = 28,
	enFireresistance = 29,
	enLightreinforce = 30,
	enLightresistance = 31,
	enDarkreinforce = 32,
	enDarkresistance = 33,
	enCarryweight = 34,
	enSuperrigidity = 35,
	enBleedresistance = 36,
	enIntoxresistance = 37,
	enElecresistance = 38,
	enScorchresistance = 39,
	enFrozenresistance = 40,
	enVertigoresistance = 41,
	enTieresistance = 42,
	enSleepresistance = 43,
	enPetriresistance = 44,
	enSensresistance = 45,
	enSlowresistance = 46,
	enChaosresistance = 47,
	enCurseresistance = 48,
	enDisarmresistance = 49,
	enSunderresistance = 50,
	enSilentresistance = 51,
	enDreadresistance = 52,
	enIgnorePhyAttack		= 53,		// 忽视敌人的物理防御属性
	enIgnoreMagAttack		= 54,		// 忽视敌人的技能防御属性
	enMaxAttribute = 55,
}
