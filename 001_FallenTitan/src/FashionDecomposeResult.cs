/// <summary>
/// Fashion decompose outcomes: EFDec_Success is 0, and failure reasons run 1 to 6.
/// </summary>
public enum FashionDecomposeResult
{
	EFDec_Success = 0,
	EFDec_NoFashion,
	EFDec_NotFashion,
	EFDec_Unable,
	EFDec_NeedFreeGrid,
	EFDec_NotFreeFashion,
	EFDec_Exception
}
