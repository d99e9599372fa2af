using System.Collections.Generic;

/// <summary> 秘宝拍卖行 </summary>
public class CAuctionMine
{
	/// <summary> 物品唯一id  </summary>
	public long gmid;
	/// <summary> 出售者角色id  </summary>
	public int roleid;
	/// <summary> 物品类型(BagType)  </summary>
	public int type;
	/// <summary> 物品种类(AuctionItemKind)  </summary>
	public int kind;
	/// <summary> 使用等级_职业(第一个站位存职业)  </summary>
	public int profession;
	/// <summary> 使用等级_等级  </summary>
	public int usedlevel;
	/// <summary> 价格  </summary>
	public int cost;
	/// <summary> 数量  </summary>
	public int count;
	/// <summary>
	/// No comment is given for this field in the message.
	/// </summary>
	public int remain;
	public int indate;
	/// <summary> 密封  </summary>
	public int seal;
	/// <summary> 拍卖倒计时  </summary>
	public int duetime;
	/// <summary> 角色名字  </summary>
	public string rolename;
}

/// <summary> 查询物品种类请求 </summary>
public class CAuctionQueryKinds
{
	/// <summary>
	/// Item kinds to query (AuctionItemKind).
	/// </summary>
	public List<int> kinds;
	/// <summary> 模糊查询  </summary>
	public string str_key;
	/// <summary> 最小价格  </summary>
	public int mincost;
	/// <summary> 最大价格  </summary>
	public int maxcost;
	/// <summary> 最小等级  </summary>
	public int minlv;
	/// <summary> 最大等级  </summary>
	public int maxlv;
	/// <summary> 职业(为0表示所有) </summary>
	/// <remarks> 现在改为用每个位置去匹配，比如 值为8：1000表示所有职业都要 </remarks>
	public List<int> profession_list;
	/// <summary> 品阶 </summary>
	public List<int> color_list;

}

/// <summary>
/// Request to sell gold on the auction house.
/// </summary>
public class CAuctionSaleGold
{
	/// <summary> 数量  </summary>
	public int count;
	/// <summary> 价格  </summary>
	public int cost;
	/// <summary> 时间(单位小时) </summary>
	public int duration;

}

/// <summary>
/// Request to buy an item from a given seller's listing.
/// </summary>
public class CAuctionBuy
{
	/// <summary> 出售者角色id  </summary>
	public int roleId;
	/// <summary> 物品唯一id  </summary>
	public long gmid;
	/// <summary> 数量  </summary>
	public int count;

}

/// <summary>
/// Item that is put up for auction, named by its bag and grid position.
/// </summary>
public class CAuctionObj
{
	/// <summary> 物品唯一id  </summary>
	public long gmid;
	/// <summary> 物品类型id  </summary>
	public uint typeid;
	/// <summary> 数量  </summary>
	public int count;
	/// <summary> 格子ID  </summary>
	public int grid;
	/// <summary> 背包类型  </summary>
	public BagType bag_type;
	/// <summary> 价格(没有用到)  </summary>
	public int price;
	/// <summary> 拍卖时长(单位秒) </summary>
	public int Time_Seconds;

}

/// <summary> 种类小类 </summary>
public class CAuctionSmallClassify
{
	/// <summary> 父类id  </summary>
	public int parent_id;
	/// <summary> 类id  </summary>
	public int classify_id;
	/// <summary> 小类id点组  </summary>
	public List<int> subkind;
	/// <summary> 小类名字  </summary>
	public string name;

}
