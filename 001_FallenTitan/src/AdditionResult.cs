/// <summary>
/// Outcome codes for an addition operation: EAddi_SUCESS is 0, and nine failure cases follow as 1
/// to 9.
/// </summary>
public enum AdditionResult
{
	EAddi_SUCESS = 0,
	EAddi_NotExist,
	EAddi_NotEmptySlot,
	EAddi_SlotForbid,
	EAddi_NeedMoney,
	EAddi_NotDressable,
	EAddi_NoneFreeAfresh,
	EAddi_NoneAttribute,
	EAddi_NoAdditionProperty,
	EAddi_Exception
}
