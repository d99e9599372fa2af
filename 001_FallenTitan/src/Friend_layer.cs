public enum Friend_layer
{
	/// <summary>
	/// The friend layers start at 1, so 0 is not a valid layer.
	/// </summary>
	MyFriend = 1,		// 好友
	NearPlayer,			// 附近玩家
	Blacklist,			// 黑名单
	SearchPlayer,		// 搜索
	AddPlayerlist,		//推荐玩家
}
