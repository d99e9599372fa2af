using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public delegate void NetWorkHandFun();

public delegate void NodeDelegate(Pathfinding.Node node);

public delegate void MotionDelegate(RoleMotion motion);

public delegate void MotionEventDelegate(RoleMotionType motion, float time);

public delegate void GameObjectCallback(GameObject obj);

public delegate void ItemChooseEvent(ItemInfo info, int grid);

public delegate Vector3 GetOneMainButton(SYSTEM_UNLOCK_LIST type);

/// <summary>
/// 怪物类型
/// </summary>
public enum MonsterType
{
    MT_NORMAL = 0, //普通
    MT_ELITE = 1, //精英
    MT_RARE = 2, //稀有
    MT_BOSS = 3, //Boss
    MT_SPEEDKILL = 4, //速杀
    MT_BOSSSTATE = 5, //boss状态
    MT_WORLDBOSS = 6, //世界BOSS
    MT_OBSTACLES = 7, //障碍物
	MT_ELITEBOSS = 8,//精英Boss
    MT_MAGICBOSS = 9,//封妖boss
    MT_SUMMONING = 10,//召唤怪
    MT_VIPBOX = 11,//V8宝箱怪
    MT_ORE = 12,//矿物NPC
    /// <summary>
    /// Takes the value 13 and counts the types only while it follows the highest consecutive value.
    /// </summary>
    MT_Count,
}
public enum GoodsType
{
    gemcompose = 0,
    clothcompcose,
    powerpockit,
    seal,
}

public enum GangActiveInfo
{
    /// <summary>
    /// Mixes a sentinel (-100) with plain numbers in one enum; these are values, not flags, so they
    /// must not be combined.
    /// </summary>
    NoLuck = -100,
    SignReward = 2,
    MaxGetNum = 30,
}

/// <summary>
/// Holds failure codes (9-15), success codes (20-21) and currency kinds (30-33) in separate bands;
/// -100 stands outside them all for bad data.
/// </summary>
public enum NPC_Result//NPC返回处理
{
    NPC_Data_Error = -100,       //数据错误
    Success = 0,                 //成功 (0 as ModuleResult.E_SUCESS: BuyOrSellGoodsResult shares the int range)
    NPC_NO_Npc_Object = 9,       //没有兑换物品
    NPC_NO_Exit_Object = 10,     //兑换物品已经达到上限
    NPC_NO_Gold = 11,            //没有钱
    NPC_NO_Vectory = 12, //没有胜利点       
    NPC_NO_HonorBadge = 13,     //没有荣誉勋章
    NPC_NO_BackObject = 14, //返回的金钱钱不能超出最大上限
    NPC_NO_Enough_Object = 15, //材料不足
    NPC_Victory_Success = 20, //使用该npc选择的是胜利点
    NPC_Honor_Success = 21, //使用该npc选择的是荣誉勋章

    NPC_CurrencyType_Gold = 30,      //金币
    NPC_CurrencyType_Silver = 31,    //银币
    NPC_CurrencyType_Victory = 32,   //胜利点
    NPC_CurrencyType_Honor = 33,     //荣誉勋章

}


public enum GradeColor
{
    GC_White = 1,	//白色
    GC_Blue,		//蓝色
    GC_Purple,		//紫色
    GC_Pink,		//粉色
    GC_Orange,		//橙色

    /// <summary>
    /// Placed directly after GC_Orange so it takes the next value, 6; inserting a colour before it
    /// shifts this value but leaves GC_Count unchanged unless GC_Orange is also moved.
    /// </summary>
    GC_CountOffset,

    /// <summary>
    /// GC_Count is computed from the first and last colour rather than from GC_CountOffset, so it
    /// stays 5 (5 - 1 + 1) even though the enum starts at 1; GC_CountOffset is 6 and is one past
    /// the last colour.
    /// </summary>
    GC_Count = GC_Orange - GC_White + 1
}

/// <summary>
/// 邮件发送类型
/// </summary>
public enum GropMailType//类型
{
    GT_All = 0,    //0-all
    GT_Gang,       //1-gang
    GT_List        //2-player list
}

public enum InviteType//类型
{
    AgreeInvite,
    RefuseInvite,
    InviteMe

}
public enum MailState
{
    MS_Read = 0,    //【已读】
    MS_UnRead,     //【未读】 
    MS_Send         //【已发送】
}
public enum MailType
{
    MT_System = 0,        //【系统邮件】
    MT_Player,            //【玩家邮件】 
    MT_SystemPrivate,     //【系统私有邮件】
    MT_Pet,                //宠物谕件
}
///聊天
///
public enum MessageSource
{
    MS_System = 0,    //【系统】
    MS_Friend,		  //【好友】
    MS_Team,		  //【队伍】
    MS_Gang,		  //【帮派】
    MS_Trade,		  //【交易】
}

/// <summary>
/// 模块消息返回值定义(统一定义, 不能几人都想着凑数, 乱冲突了)
/// </summary>
public enum ModuleResult
{
    E_SUCESS = 0, //成功
    E_NOSRCPACK, //无效原背包
    E_NODSTPACK, //无效目的背包
    E_BAGFULL, //包满了
    E_INVALIDGRID, //无效格子
    E_GRID_NULL, //在空格取
    E_NOENOUGH_OBJ, //背包中没有足够的物品
    E_INVALIDTYPE, //无效类型
    E_BAGLIMIT, //背包上限
    /// <summary>
    /// Starts a new block at 1000; entries after it count up from here until the next explicit
    /// value, so inserting a member between explicit values renumbers its neighbours.
    /// </summary>
    E_OPERATE_FORBID = 1000, //禁止操作
    E_ASSIST_NOT_MACTCH, //辅助材料不匹配
    E_ASSIST_SHORTAGE, //辅助材料不足
    E_NEED_MONEY, //需要足额的金钱
    E_NEED_MATERIAL, //欠缺一定的材料
    /// <summary>
    /// Pinned to 1005, which is also what E_NEED_MATERIAL + 1 gives; keeping the explicit value
    /// guards against a shift if a member is added above it.
    /// </summary>
    E_OPERATE_FAILD = 1005, //操作失败
    E_MISS_PROTOCOL = 10000, //缺少协议处理函数
    E_DATA_EXCEPTION, //数值异常
    E_CFG_EXCEPTION, //读取配置文件失败
    E_OUTOF_SHAREMEMORY, //系统内存不足
    E_MODULE_NOT_INIT, //模块没有Init
    E_AUCTION_OBJ_NOT_EXIST = 10005, //竞拍时，商品已经被取走
    E_AUCTION_PAGE_ERROR = 10006, //请求拍卖页码不合法
    E_NEED_SKILL_POINT = 10007, //龙魂不足
    E_ROLE_LEVEL_UNTOUCH = 10008, //角色等级不够
    E_PRESKILL_UNTOUCH = 10009, //前置技能等级不够
    E_ITEM_NOT_EXIST = 10010, //物品不存在
    E_ITEM_IN_CD = 10011, //物品冷却中
    E_NEED_COVER_ONE_BUFF = 10012, //选择一个覆盖的buff
    E_HIGH_RANK_BUFF_EXIST = 10013, //存在高阶的buff, 不能覆盖
    E_NOT_LOW_TIRED_VALUE = 10014, //必须降低疲劳值时才能使用
    E_THREE_TIMES_TIRED_USED = 10015, //疲劳每天最多只能用3次
    E_FIFTEEN_TIMES_PROPERTY_USED = 10016, //属性丹次数上限
    E_PLACE_ISNOT_TOWN = 10017, // 场景是不是主城
    E_ASK_CHANGE_TO_PLAYER_INTERFACE = 10018, //提示转职
    E_FREE_GRID_NOT_ENOUGH = 10019, //自由格不足

    E_ALREADY_SEAL = 10020, //已经封印
    E_ZERO_FAIL_TIMES = 10021, // 该装备已经升10级不可失败
    E_THE_PET_EXIST = 10022, // 出战或助战已经或存在宠物
    E_THE_RIDE_EXIST = 10023, // 已经骑去坐骑
    E_ASK_CONFIRM_USE = 10024, // 提示是否确认使用
    E_SEAL_DIALOG_BOX = 10025, // 封印装备提示框
    E_COMPOSE_DIALOG_BOX = 10026, // 合成装备提示框
    E_BAG_OPENING_BOX = 10027, // 背包箱子打开
    E_WISHGIFT_OPENING_BOX = 10028, // 许愿福袋打开
    E_TANK_OPENING_BOX = 10029,     // 虚空之箱打开
    E_PET_OPENING_BOX = 10030,      // 召唤之石打开
    E_GEM_OPENING_BOX = 10031,      // 宝石袋打开
    E_COMPOSE_DIALOG_GEM = 10032, // 宝石合成提示框
    E_USE_NAMECHANGE_CARD = 10033,     // 使用改名卡
    E_NAMECARD_IS_INCD = 10034,     // 改名卡CD中
    E_USE_ASSIGN_CARD = 10035,     // 使用点分卡
    E_USE_FORGET_WATER = 10036,     // 使用忘情水
    E_USE_REINFORCE_TICKET = 10037,     // 使用强化卡
    E_HPISFULL = 10038,   //hp已经为满
    E_MPISFULL = 10039,   //mp已经为满
    E_HPANDMPISFULL = 10040,   //hp & mp已经为满
    E_OUTOF_DATE = 10041,   //过期

    E_NEED_LUCKYSTONE = 10042, //幸运石不足
    E_NEED_SCORE = 10043, //积分不足
    E_NEED_GOLD = 10044, // 金币不足

    E_INVLAID_PACKAGE = 10045, //不合法的礼包类型 (gm礼包)

    ERROR_NOT_IN_PVE = 10046, //不合法的PVE类型
    ERROR_RELIVE_TIMEOUT = 10047,  //复活时间过剩才可复活

    E_NEED_PRESTIGE = 10048, //荣誉值不足

    ERROR_NOTDIE = 10049,      //没死你来血上包干么?(主角没死就来血了 )

    E_USE_MOUNT = 10050, //乘上坐骑
    E_NO_USE_MOUNT = 10051, //从坐骑上下来
    E_CANNOT_USE_MOUNT = 10052, //不能使用坐骑
    E_MOUNT_ERROR = 10053, //坐骑出错
    E_DIED_INVITE = 10054, //没有受到死之塔的邀请
    E_DESPAIR_INVITE = 10055, //没有受到绝望通牒的邀请

    E_DEEP_TICKETS = 10056, //技能点不足
    E_TANK_MAX_USETIME = 10057,     // 虚空之箱打开次数不足 

    E_NOTLEARN = 11001, //下列物品未学习
    E_ALREADYLEARN = 11002, //您已拥有下列物品的配方，切勿使用重复配方
    E_BADPROID = 11003, //未知的装备合成列表
    E_BLUEPRINTNOTFOUND = 11004, //未找到配方
    E_DIFFPRO = 11005, //职业不匹配
    E_MATIRALNOTENOUGH = 11006, //材料不足
    E_COMPOSEFAILED = 11007, //合成失败
    E_GOLDNOTENOUGH = 11008, //金币不足
    E_INVALID_HOTKEYPOS = 11009, //不合法的快捷栏位
    E_GOLDAFRESH_TIMELIMIT = 11010, //属性洗练贵族设定 VIP限制
    E_SAMEOBJECTCANTCOMPOSE = 11011, //相同的物品无法合成
    E_DIFFPLACE_CANTCOMPOSE = 11012, //不同部位无法合成
    E_MUST_USE_HIGH_LEVEL = 11013, //品级无法降低时必须使用高级品级
    E_RARE_EQUIP_COMPOSE_NOTALLOWED = 11014, //稀有装备不允许合成
    E_PROFESSION_NOT_MATCH = 11015, //合成配方必须与职业对应
    E_DRESS_SEAL_EQUIP = 11016, //不能穿戴封印装备
    E_DESEAL_NOTSEAL = 11017, //未被封印的物品不能解封
    E_NEED_FREEGRID = 11018, //需要自由格
    E_BEYOND_MAXSALE = 11019, //超过最大寄售数量
    E_BUY_SELF = 11020, //自己不能购买自己的寄售物品
    E_TARGET_OFFLINE = 11021, //不在线
    E_OPEN_SAGECRAFT_GEM = 11022, //开启宝石孔提示打宝石框
    E_MAX_USE_TIMES = 11023, // 使用次数达到上限
    E_USE_SILAVER = 11024, // 使用银币
    E_USE_OBJECT_COUNT_ERROR = 11025, // 使用次数错误
    E_NOT_NEED_RESET_SKILL = 11026, // 技能已经被重置，不需要重置技能
    /// <summary>
    /// Upper bound of the codes; any new code goes before this entry, and this value must be raised
    /// to stay above it.
    /// </summary>
    E_MAX_ERROR_CODE = 11027 //最大值，可以继续修改

}
/// <summary>
/// 系统模块类型
/// </summary>
public enum Model_Type
{
    Model_Shop, //商城
    Model_Rune, //符文
    Model_Bag, //背包模块
    Model_pet_info, //宠物栏
    Model_Task, //任务模块
    Model_Email, //邮件
	Model_JobChange,		//转职(ModelMgr 管理所有模块)
    Model_Smithy, // 神铸系统
    New_skill,//技能 
    Model_Union,//帮派
    Model_Arena,//竞技场
    Model_Inherit,//传承
    Model_Tower,//死亡之塔
    Model_Team,//组队
    Model_FbTeam,//副本组队
    Model_SecPro,//第二职业
    Model_Friend,//好友增加第二职业字段
    Model_Achievement,//成就
    Model_cloth,//时装
    Model_RoleBaseInfo,	//角色基本信息
    Model_NpcShop,//Npc商店
    Model_Active,//活跃度
    Model_Action,//运镖
    Model_Mount,//坐骑
    Model_VIP,//VIP
    Model_Title,
    Model_ViewProfile,//查看信息
    Model_material,//材料副本
    Model_Duel,//决斗
    Model_Rank,//排行榜
    Model_SystemSet,	//系统设置
    Model_MoTa,//魔塔	
    Model_account,//账号系统
    Model_plate,//卡牌系统
    Model_Noticeboard,//公告板	
    Model_Vip_Machine, //VIP扭蛋机
    Model_Ruggedness,//坚韧
    Model_PlayerBuff,//增益状态
    Model_GoodsUse,//物品使用框
    Model_Information_Source,//来源信息
    Model_Chat,//聊天
    Model_test,//中间层
    Model_Map,//大地图，主要包括世界BOSS
    Model_LimitedActivity,//限时活动
    Model_Loading,	//读条进度
    Model_Trade,//交易
    Model_Guide,	//新手指引
    Model_JueDou,//绝斗
    Model_Larful,//胡乱说的数据处理器
	Model_DynamicObject,	//动态物体管理
	Model_EquipExtras,	//装备附加属性(洗练/升级)处理
	Model_Pattern,		//Pattern
	Model_ChooseFB,		//挑选副本界面
    Model_FbCard,       //翻牌子
    Model_Kessen,       //王城争夺战
    Model_Login,
    Model_Recharge,     //充值系统
    Model_LoginRole,    // 登录游戏->选角色界面
    Model_NormalFb,		//常规副本
    Model_shortcuts,    //魔法师快捷栏
    Model_Trigger,		//所有触发器统管
    Model_RecordChat,         //录音聊天
    Model_BossFB,       //boss车轮战
    Model_PK3V3,        //3v3竞技
    Model_DiJing,       //地精商店
    Model_Elitefb,      //精英副本
    Model_Wishwell,     //许愿池
    Model_YuChaBao,     //寻宝
    Model_Gemstone,     //宝石
    Model_Activeness,     //新活跃(版本1.11)
    Model_ShengHen,      //圣痕
    Model_GoldFB, //炼金副本
    /// <summary>
    /// Must stay last so it equals the module count; adding a module after it would leave that
    /// module outside the count.
    /// </summary>
    Count, //模块数量
}


/// <summary>
/// 消息提示（自定义）用于分类
/// </summary>
public enum NotifyType
{
    Set_HP = 2, 		//改变HP
    Set_MP = 3, 		//改变MP
    Set_FullHP = 4, //改变满血状态
    Set_FullMP = 5, //改变满魔法状态
}
public enum NetMotionState
{
    NMS_MotionStart,		//动作开始
    NMS_CommandMoveStart,	//命令移动开始
    NMS_CommandMoveEnd,		//命令移动结束
    NMS_DirctionChange,		//方向改变
    NMS_MotionEnd,			//动作结束
}

/// <summary>
/// 辅助类型
/// </summary>
public enum NewGuidelines
{
    NG_None = 0,                        //无 (steps start at 1; UI_Promote.oneGuide starts here)
    NG_Task = 1, 						//任务
    NG_EquipRepair, 					//装备修理
    NG_MagicDeblocking, 				//魔法解卡
    NG_FirstSkill, 						//第一技能系统
    NG_SecondSkill, 					//第二技能系统
    NG_SmitheryIntensify,				//铁匠铺强化
    NG_THirdSkill, 						//第三技能系统
    NG_SkillUpgrade, 					//技能升级
    NG_FourSkill, 						//第四技能系统
    NG_SecondIntensify, 				//强化装备(第二个参数)
    NG_Consumables,						//怎样获得消耗品
    NG_ThirdIntensify,					//强化装备(第三个参数)
    NG_Duel,							//决斗
    NG_ExchangeDeblocking,				//交易解卡
    NG_DeadTower, 						//死亡之塔
    NG_CopyTeam, 						//进入副本
    NG_TitleTask,						//称号任务
    NG_Title,							//称号界面
    NG_FlopCardAndOutFB,				//翻牌退出副本
    NG_OpenDeblock,						//打开解卡界面
    NG_NPCShopBuy,						//交易解卡防止的时候的购买界面
    NG_SkillUpgrade2,					//技能点100开第二技能树
    NG_SkillUpgrade3,					//技能点200开第三技能树
    NG_SkillUpgrade4,					//技能点300开第四技能树
    NG_GOLBINSHOP,						//地精商店
    NG_PassiveSkillFrist,				//被动技能加点指引
    NG_PassiveSkillSecond,				//被动技能加点指引
    NG_Lover,							//恋人系统今日不买指引
    NG_Success,                         //成就
    NG_Bless,                           //祝福
    NG_InsertGem,                       //宝石
    NG_PetUpgrade,                      //宠物
    NG_AddFriend,                       //好友
    NG_EquipUpgrade1,                   //装备提升系统
    NG_EquipUpgrade2,                   //装备提升系统
    NG_EquipUpgrade3,                   //装备提升系统
    NG_EquipCompose,                    //装备合成系统
    NG_WishGift,                        //祝福福袋系统
    NG_PropetyIntensify1,               //神铸出属性解锁 -- 完美强化提示
    NG_PropetyIntensify2,               //神铸出属性解锁 -- 十级强化提示
    NG_BoxCopy,                         //财宝副本系统
    NG_JJC,                             //竞技场系统玩法
    NG_BuyPet,                          //寻宝系统
    NG_UseMedicinal,                    //单元格买药指引
    NG_SevenSurprise,                   //七日惊喜指引
    NG_EnterCopy,                      //精英副本时进入副本指引 
    NG_DressEquip,                   //7日时装穿戴装备指引
    NG_EliteFB,                       //7日时装进入精英副本指引
    NG_7DaysFashion,                  //7日时装系统开启指引
    /// <summary>
    /// Fixed ceiling rather than a count; the step values run from 1 up to NG_7DaysFashion and
    /// never reach 100.
    /// </summary>
    NG_MAX = 100,						//最大值
}

/// <summary>
/// 帮助信息菜单类别（下面panel顺序不能随意更改）
/// </summary>
public enum Help_Layer
{
    Union_system = 1,       // 帮派系统
    UnionFight,             // 帮派战系统
    Skill,                  // 技能系统
    Top_of_duel_system,     // 巅峰对决
    Auction_System,         // 拍卖系统
    Smithy,                 // 装备系统
    Activeness,             // 活跃度系统
    Gem,                    // 宝石系统
    ShengHun,               // 圣痕系统
    Pet_System,             // 宠物系统
    EquipCompose_System,    // 装备合成系统
    /// <summary>
    /// Equals 12 because counting starts at 1, so the number of pages is Count - 1 (11).
    /// </summary>
    Count
}

/// <summary>
/// 限时活动面板
/// </summary>
public enum LimitedActivity_Layer
{
    Activity,           // 全服活动
    Daily,              // 每日活动
}

//限时活动返回结果
public enum LimitActivityResult
{
    LAR_Success = 0,
    LAR_TimesOver,
    LAR_LowLevel,
    LAR_NotInTime,
    LAR_TiredTooBig,
    LAR_HasGet,
    /// <summary>
    /// Pinned to 100 so that failure reasons can be added after LAR_HasGet without reaching it.
    /// </summary>
    LAR_ErrorOperate = 100
}

/// <summary>
/// 领悟时使用的返回代码
/// </summary>
public enum LOVER_BUY_ERRCODE
{
    LOVER_SUCCESS				= 0,		// 领悟成功
    LOVER_NOMONEY				= 1,		// 金钱不足
    LOVER_CD					= 2,		// 还在CD中
    LOVER_LIMIT					= 3,		// 月卡达到每日上限
}

public enum GemComposeResult
{
    EGemC_Success = 0,//合成成功

    EGemC_NoComposer,//合成失败，没有合成材料

    EGemC_NoGem, //合成失败，没有合成此宝石的合成方法

    EGemC_NotGem, //合成失败，装备栏中的某些物品不是宝石

    /// <summary>
    /// Members take their numbers by position, so inserting before EGemC_Exception changes its
    /// value.
    /// </summary>
    EGemC_Unable,	// 补救分支

    EGemC_Exception,//合成失败，在合成过程中产生了异常
};


public enum EquipExtraType
{
    enProEquipExtraType = 0,
    enPlusEquipExtraType = 1
}

public enum IntensifyAttributeResult
{
	INTENSIFYATTRIBUTE_SUCCESS,			// 强化属性成功
	INTENSIFYATTRIBUTE_FAIL,			// 强化属性失败
	INTENSIFYATTRIBUTE_STONENOTENOUGH,	// 元素结晶不足
	INTENSIFYATTRIBUTE_GOLDNOTENOUGH,	// 金币不足
	INTENSIFYATTRIBUTE_MAXLEVEL,		// 已经强化到最高级
	INTENSIFYATTRIBUTE_CANNOTINTENSIFY,	// 不能强化属性
	INTENSIFYATTRIBUTE_NONE,			// 没有使用材料

	//神铸附加材料
	INTENSIFYATTRIBUTE_STONE,			// 使用元素结晶
	INTENSIFYATTRIBUTE_BINDGOLD,		// 使用绑定金币
	INTENSIFYATTRIBUTE_GOLD,			// 使用金币
	/// <summary>
	/// Everything below the comment above is a kind of material, not a result;
	/// INTENSIFYATTRIBUTE_STONE follows NONE and so is 7.
	/// </summary>
	INTENSIFYATTRIBUTE_BINDGOLD_GOLD,	// 使用绑定金币和靛币
}

// Repeats IMainState of MainManage.cs; that copy is built.
#if UNUSED_DUPLICATE
//诸如法师快捷栏类辅助继承此类
public interface IMainState
{
	void EnterScene(MainManage main);
}
#endif

/// <summary>
/// Receives the path and the current position and returns the next points to move toward.
/// </summary>
public delegate Vector3[] GetNextTargetDelegate(Pathfinding.Path p, Vector3 currentPosition);

public enum GuideType
{
    TaskNpc = 0,                        //任务NPC
    TaskFight,                          //任务怪
    TaskShop,                           //任务商店

    SystemOpen,
    CloseGuide,
}

public enum GuideEnum
{
    findNpc = 0,
    findFb,
    openSystem,
    eliteFb,
    devilFb,
    enterFbScene,
    openSecondView,
}

/// <summary>
/// The three single colours come first (0-2) and the three mixed ones after them (3-5);
/// enGemColorCount is 6 and must stay last.
/// </summary>
public enum GemColor
{
    enGemRed = 0,
    enGemYellow = 1,
    enGemBlue = 2,
    enGemYellowRed = 3,
    enGemYellowBlue = 4,
    enGemRedBlue = 5,
    enGemColorCount = 6,
}
public enum GemColorType
{
    enSingleColor = 0,	//单色
    enDoubleColor = 1,	//双色
}

public enum GemstoneUIType
{
    GemstoneBeset = 0,//镶嵌
    GemstoneCompose = 1,//合成
    GemstoneChange = 2, //洗练
}

public enum GemstoneListType
{
    GemstoneHole = 0,  //打孔
    GemstoneCompose = 1,  //宝石合成
    GemstoneChange = 2,  //宝石洗练
}
public enum GemstoneHoleType
{
    /// <summary>
    /// The open state uses -1 so that 0 and 1 can separate the two closed states by whether opening
    /// costs gold.
    /// </summary>
    GemstoneHoldOpen = -1,	//孔已打开
    GemstoneHoldClose = 0,	//孔未打开，消耗金币
    none = 1,					//孔未打开，不消耗金币
}
public enum GemSocketActionType
{
    bCheckInfo = 0,//镶嵌信息确认
    bSureAction = 1,//镶嵌操作
}

/// <summary>
///军团职位
/// </summary>
public enum GangJob
{
    GJ_None = -1,  // 凡人
    GJ_Leader = 0,  //团长
    GJ_ViceLeader,  //副团长1人
    GJ_Elite,       //军团精英
    GJ_Normal,      //军团前辈
    /// <summary>
    /// Must stay last so it counts the ranks from GJ_Leader onward.
    /// </summary>
    GJ_Count		//军团职位种类数量
};

/** 消息源类型。透明代理。*/
public delegate void HandlingMessage<T>(T val);


public enum JewelModuleResult
{
    JMR_SUCCESS,						//宝石孔打开成功
    JMR_NO_OBJECT,						//宝石镶嵌材料不足
    JMR_NO_HIGHER_OBJECT,                 //更高一级的宝石不足
    JMR_NO_GOLD,						//金币不足
    JMR_NO_SILVER,						//银币不足
    JMR_NOT_HOLE,						//还没有打开宝石孔
    JMR_HAVE_JEWEL,						//已经镶嵌了宝石
    JMR_OPERATE_FAIL,					//宝石镶嵌操作失败
    JMR_EQUIP_NOT_EXIST,				//装备不存在
    JMR_JEWEL_NOT_EXIST,				//宝石不存在
    JMR_NO_HOLE,						//无此宝石孔
    JMR_HAS_JEWEL,						//原始装备实体已存在宝石
    JMR_JEWEL_NOT_ENOUGH,				//宝石不足
    JMR_COMPOSE_FAIL,					//宝石合成失败
    JMR_JEWEL_RANK_IS_5,				//五级宝石已拥有
    JER_JEWEL_RANK_NOEQUAL,             //装备上宝石的颜色不匹配
    JER_COMMON_PROPERTY,                //通用属性不允许
    JER_SUCCESS_IN_MAIL,                //成功装备已发送至邮箱
}

/// <summary>
/// The first entries mirror NewGuidelines with the same names and values; changing the order in
/// either enum makes values with the same name differ.
/// </summary>
public enum LocalGuidelines
{
    NG_Task = 1, 						//任务
    NG_EquipRepair, 					//装备修理
    NG_MagicDeblocking, 				//魔法解卡
    NG_FirstSkill, 						//第一技能系统
    NG_SecondSkill, 					//第二技能系统
    NG_SmitheryIntensify,				//铁匠铺强化
    NG_THirdSkill, 						//第三技能系统
    NG_SkillUpgrade, 					//技能升级
    NG_FourSkill, 						//第四技能系统
    NG_SecondIntensify, 				//强化装备(第二个参数)
    NG_Consumables,						//怎样获得消耗品
    NG_ThirdIntensify,					//强化装备(第三个参数)
    NG_Duel,							//决斗
    NG_ExchangeDeblocking,				//交易解卡
    NG_DeadTower, 						//死亡之塔
    NG_CopyTeam, 						//进入副本
    NG_TitleTask,						//称号任务
    NG_Title,							//称号界面
    NG_FlopCardAndOutFB,				//翻牌退出副本
    NG_OpenDeblock,						//打开解卡界面
    NG_NPCShopBuy,						//交易解卡防止的时候的购买界面
    /// <summary>
    /// Counting starts at 1, so NG_Count is one more than the number of steps listed here (21 steps
    /// give 22).
    /// </summary>
    NG_Count,							//指引数量

    NG_MAX = 100,						//最大值
}

/// <summary>
///物品类型
/// </summary>
internal enum LocalEquipType
{
    Weapon,                             // 武器
    Armor,                              // 防具
    Jewelery,                           // 首饰
    Assist,                             // 副手
    Title,                              // 头饰/称号
    None
}


public interface LoginInterface
{
    /// <summary>
    /// Returns an iterator so the caller can run it as a Unity coroutine across frames.
    /// </summary>
    System.Collections.IEnumerator OpenStartWindow(ZalveFen.GTWindowManager.WindowHolder win, GTScene scene);
    System.Collections.IEnumerator OpenScene(ZalveFen.GTResourceManager.GameObjectHolder obj, Transform parent);
	//显示对应方式的窗口
    void ChangeWindowByType(LoginWindowType type);
	//打开登陆窗口
    void OpenLoginWindow(GTScene scene);
    void CloseLoginWindow();
    void OnButtonClick(string btn_name);
    void SendAccoountExitMsg(string account);
    void ClickLogin(string account, string password, int platform);
    string GetLoginAccount();
    string GetLoginPassword();
    string GetRegisterAccount();
    string GetRegisterPassword();
    string GetRegisterPasswordConfirm();
}

public enum LoginWindowType
{
    LoginType,
    RegisterType,
    NoneType,
}

public delegate void HiddenPointer(int point);

public delegate void HiddenExitButton(bool is_show);

public enum GoodUsePlace
{
    /// <summary>
    /// -1 marks an item that cannot be used anywhere; city and fb follow as 0 and 1.
    /// </summary>
    noUse = -1,
    city,
    fb
}

public enum GraphDebugMode
{
    Areas = 0,
    G = 1,
    H = 2,
    F = 3,
    Penalty = 4,
    Connections = 5,
    Tags = 6,
}

/// <summary>
/// 重要：启发式函数类型，定义不能修改
/// </summary>
public enum Heuristic
{
	Manhattan = 0,
	DiagonalManhattan = 1,
	Euclidean = 2,
	None = 3,
}

/// <summary>
/// 每个场景主角处理
/// </summary>
public enum SceneLeadingAction
{
    /// <summary>
    /// 不处理
    /// </summary>
    Null,
    /// <summary>
    /// 当前主角复活
    /// </summary>
    RevivePlayer,        
    /// <summary>
    /// 替换当前主角(替换惩罚，副本内其它队员死亡)
    /// </summary> 
    SummonPlayer,
    /// <summary>
    /// 跟随主角复活(跟随其他队员复活)
    /// </summary> 
    RelivePlayer
}

public interface IFunnelGraph
{
	/// <summary>
	/// sIndex and eIndex select a range of nodes in path; the left and right lists are filled by
	/// the call.
	/// </summary>
	void BuildFunnelCorridor(List<Pathfinding.Node> path, int sIndex, int eIndex, List<Vector3> left, List<Vector3> right);
	void AddPortal(Pathfinding.Node n1, Pathfinding.Node n2, List<Vector3> left, List<Vector3> right);
}

public enum VIPFunction
{
    VF_FREE_TIMES = 1,   //扫荡券
    VF_REBACK_CLICK_REFRESH = 2,   // 每日次数刷新功能是否开启
    VF_FREE_REFRESH = 3,   // 免费刷新功能是否开启
    VF_GOLD_LUCKY = 4,   // 金币摇奖功能是否开启
    VF_REQUEST_REWARD = 5,   // 申请反还功能是否开启
    VF_YELLOW_DIAMOND_MERGR = 6,   // 买物次数是否有开启(物品购买多倍的次数)
    VF_HP_QUENCH = 7,   // 免费加血功能是否开启
    VF_MEMBER_CARD = 8,   // 贵族卡功能是否开启
    VF_YUNMENG_SINGLE = 9,   // 免费男神抽取次数
    VF_YUNMENG_DOUBLE = 10,  // 免费女神抽取次数
    VF_YUNMENG_BATCH = 11,  // 是否开启男神连续指引功能
}

  public enum PKType
{
    All = 0,
    Safe,
    Gang,
    Team,
    Forbidden
}
