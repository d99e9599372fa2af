public enum BodyState
{
    /// <summary>
    /// Zero is the normal body state.
    /// </summary>
    BS_Normal = 0,	// 正常状态
    BS_Steel, 		// 无敌状态
    BS_Unmatched,
    BS_NoControler,	// 无法移动
    BS_NoTurn,		// 无法转身
    BS_NoMove,		// 无法移动
    BS_Die,			// 死亡状态
    BS_Silence,		// 无法施放技能
    BS_Toilet,		// 无法采矿
	BS_NoGravity    // 无法重力
};
