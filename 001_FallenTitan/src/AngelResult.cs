/// <summary>
/// Outcome codes for angel operations: EAngel_Success is 0, and the nineteen failure cases follow
/// in declaration order as 1 to 19.
/// </summary>
public enum AngelResult
{
	EAngel_Success = 0,
	EAngel_TempGridFull,
	EAngel_NeedGold,
	EAngel_NeedSilver,
	EAngel_PosError,
	EAngel_BagFull,
	EAngel_NotExist,
	EAngel_PosEquip,
	EAngel_CannotEat,
	EAngel_BlessLocked,
	EAngel_BlessUnLocked,
	EAngel_InvalidPos,
	EAngel_BlessBagFull,
	EAngel_CantUnlock,
	EAngel_NotEat,
	EAngel_UnEquipable,
	EAngel_ExistAttrBless,
	EAngel_NeedDebris,
	EAngel_VIPLevelLess,
	EAngel_BlessFullLevel,
	
}
