/*
 * Plain data classes for trade messages: a trade id with a peer role id, item entries giving pack,
 * grid, count, gmid, type and seal, trade content with silver and an item list, and a lock failure
 * result with its pack and grid.
 */
using UnityEngine;
using System.Collections.Generic;
public class GMTradeMessage
{
    //交易ID
    public long trade_id;
    //交易对象角色ID
    public int peer_id;
};
//交易项
public class GMTradeItem
{
    //包裹ID
    public int packid;
    //格子ID
    public int grid;
    //物品数量
    public int count;
	public long gmid;
    public int type;
	//封印状态 
	public int seal;
};
//交易内容
public class GMTradeContent
{
    //*交易ID
    public long tradeid;
    //交易方身上带的银币
    public long silver;
    public List<GMTradeItem> items;
};

public class GMTradeLockFail
{
    public int result;
    public int packid;
    public int grid;
}
