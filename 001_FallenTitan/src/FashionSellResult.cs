/// <summary>
/// Fashion sale outcomes: success is 0, item missing is 1, and not a fashion is 2.
/// </summary>
public enum FashionSellResult
{
	EFSell_Success = 0,
	EFSell_NotExist,
	EFSell_NotFashion,
}
