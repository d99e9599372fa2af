/// <summary>
/// Five bless angel identifiers, implicitly numbered 0 to 4 in declaration order.
/// </summary>
public enum BlessAngelEnum
{
	
	enYiLueTe,
	enQiQi,
	enSaiKeFeiLi,
	enLuXinDa,
	enSaiLaNvShen,
	
}
