/// <summary>
/// Fashion compose outcomes: EFasCom_Success is 0, and EFasCom_Exception is 6.
/// </summary>
public enum FashionComposeResult
{
	EFasCom_Success = 0,
	EFasCom_NoComposer,
	EFasCom_NoFashion,
	EFasCom_Unable,
	EFasCom_NeedFreeFashion,
	EFasCom_NeedFreeGrid,
	EFasCom_Exception
}
