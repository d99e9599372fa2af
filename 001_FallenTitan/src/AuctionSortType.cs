/// <summary>
/// Keys for sorting auction listings, numbered 0 to 5 from add time to kind.
/// </summary>
public enum AuctionSortType
{
	enSortByAddtime = 0,
	enSortByName,
	enSortByCost,
	enSortByProfession,
	enSortByLevel,
	enSortByKind,
}
