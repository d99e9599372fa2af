/// <summary>
/// Current引导类型。
/// </summary>
public enum CurrentGuideType
{
	/// <summary>
	/// Zero means no guide.
	/// </summary>
	none,
	pocketpot,		//限时背包
	consumable,			//消耗品仓库
	
}
