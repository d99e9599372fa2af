/// <summary>
/// Items entering an inventory use the Add_ range from 100, costs use the Cost_ range from 1000,
/// and object changes use the range from 2000. Keep new members inside their block so the ranges
/// never overlap.
/// </summary>
public enum AddWay
{
	Add_NONE,
	/// <summary>
	/// Add_Task is pinned to 100, and each following member counts up by one, so inserting a member
	/// in the middle renumbers every later code.
	/// </summary>
	Add_Task = 100,
	Add_GMTool,
	Add_RoleCreate,
	Add_FBPickUp,
	Add_NpcShop,
	Add_FirstChargeReward,	// 首次充值天降横财
	Add_OnceChargeReward,	// 单笔充值书
	Add_TotalChargeReward,	// 总充书
	Add_DailyChargeReward,	// 每日充值书
	ADD_Mail,
	ADD_REWARDTASK,
	ADD_GIFTBAG,
	Add_SellPiece,			// 碎片合成
	ADD_SUCCESS,			// 成就奖励
	Add_FBVipAdd,           // 峰会VIP增益
	Add_SwitchCard,			// 轮回牌
	Add_ObjectUse,          // 获得于道具使用
	Add_OtherActivity,      // 活动获得物品
	Add_RewardTask,			// 任务获得物品
	Add_QunPi,				// 群魔乱舞获得物品
	Add_TowerGet,			// 魔塔获得物品
	Add_Recharge,			// 充值获得物品
	Add_Dance,				// 天降横财获得物品
	Add_BossFinalKill,		// BOSSFINAL终击
	Add_Ladder,				// 天梯竞技
	Add_GangFight,			// 神殿战奖励
	
	/// <summary>
	/// Cost_ codes restart at 1000. Adding past 1999 would run into the Object_ range.
	/// </summary>
	Cost_SecPro = 1000,
	Cost_VIP_Buy,
	Cost_VIP_EXPFindBack,
	Cost_GangCreate,
	Cost_GangPresent,
	Cost_ShopBuy,
	Cost_ProfessionChange,
	Cost_UpgradeChip,
	Cost_ResetSkill,
	Cost_LadderKillCD,
	Cost_LadderBuyTime,
	Cost_FuMo,
	Cost_Smity,
	Cost_FuWenBox,
	Cost_Reinforce,
	Cost_Addition,
	Cost_AdditionRoll,
	Cost_NpcShop,
	Cost_Decompose,
	Cost_composeArticle,
	Cost_repairEquip,
	Cost_Mail,
	Cost_RewardTask,
	Cost_Auction,
	Cost_MagicTower,
	Cost_SwitchCard,
	Cost_UnlockGrid,
	Cost_Afresh,
	Cost_Repair,
	Cost_Relive,
	Cost_TopFight,
	Cost_Handbook,
    Cost_InFBServer,
    Cost_LoverBuy,  // 为了爱情 -购买体力值
    Cost_Hole,		// 打孔 星魂  属性调整
    Cost_GangFight,	// 神殿战
    Cost_Convert,	// 兑换
	Cost_BuyTired,	// 购买体力值
	
	/// <summary>
	/// Object_ codes restart at 2000, so Object_TowerGet comes to 2046 by counting, which matches
	/// its existing comment.
	/// </summary>
	Object_None = 2000,
	Object_Delete,
	Object_Pick,
	Object_GangShop,
	Object_PresentOre,
	Object_EquipMake,
	Object_ComposeBluePrint,
	Object_GangMining,
	Object_Activity,
	Object_TaskReward,
	Object_Shop,
	Object_GMCommand,
	Object_Decompose,
	Object_GemCompose,
	Object_UseItem,
	Object_TowerChallenge,
	Object_Sagecraft,
	Object_Forge,
	Object_Reinforce,
	Object_GemSet,
	Object_ResetSkill,
	Object_BluePrint,
	Object_Auction,
	Object_MailTo,
	Object_ComposeArticle,
	Object_CDKEY,
	Object_CreateRole,
	Object_NpcBuy,
	Object_NpcRebuy,
	Object_NpcSell,
	Object_GiftBag,
	Object_MagicTower,
	Object_SwitchCard,
	Object_NameChange,
	Object_SuccessReward,		// 成就奖励道具
	Object_RepairDamage,		// 修理， 退还物品
	Object_RepairSub,			// 修理， 扣除物品
	Object_VIPVendor,
	Object_RewardTask,
	/// <summary>
	/// ObjectUpdate_Max is not the last member. The members after it carry on counting from it
	/// rather than ending the range.
	/// </summary>
	ObjectUpdate_Max,
	Object_Tank,
	Object_Task,
	Object_GangActive,
	Object_Trade,
	ADD_FashionCompose,			// 时装合成
	Object_GangSkillLvUp,
	Object_TowerGet,				// 魔塔获得 2046
	Object_TopFight,				//2047
	Object_Handbook,				// 图鉴获得	2048
	Object_Lover,					// 为了爱情 - 体力值不足
	Object_Qunpi,					// 群魔乱舞
	Object_SevenSurprise,			// 七日秘宝
	cause_GridMove,			//移动
	cause_Split,			// 拆分
	cause_deseal,			// 解封		2054
	Object_UpStar,			// 升星
	Object_StarTransfer,	// 星魂转移
	Object_GoblinShop,		// 精灵商店
	
	Object_IntensifyAttribute, //强化属性
	Object_EquipUpgrade,		// 装备升级
	Cause_PetUpLevel,			// 宠物升级
	Object_NpcShop_Back,		// NPC回购
	Object_WishWell,			// 许愿池
	Object_YuXBao,				// 装备拼盒鱼性宝
	Object_Angel,				// 天使
	Object_BlessComp,			// 附魂石合成，使用
	Object_Convert,				// 兑换
	Object_JewelDown,			// 珠宝fuzhi
	Object_BlessExchage,		// 菲克重铸
	Object_EquipCompose,		// 人物装备自身合成 
}
