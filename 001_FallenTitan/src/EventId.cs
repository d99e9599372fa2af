public enum EventId
{    
    /// <summary>
    /// Every event id here is an implicit number counting up from 0. Inserting or reordering a
    /// member shifts every later id, so any stored or serialized ids no longer match.
    /// </summary>
    RoleDie,                        //人物死亡事件
    HpChange,                       //人物血量改变
    RoleMove,                       //人物移动事件
    RoleRelive,                     //人物复活事件
    MpChange,                       //人物蓝量改变
    
    AddBuff,                        //增加BUFF事件
    RemoveBuff,                     //移除BUFF事件

    RoleCreate,                     //人物进入游戏视野
    RoleDestroy,                    //人物离开游戏视野
    DropItemCreate,                 //掉落物进入游戏视野
    DropItemDestroy,                //掉落物离开游戏视野

    AddExpEvent,                    //获得经验事件
    SceneCameraMoveByPlayerLocal,   //战斗中本地玩家移动导致镜头移动事件
    LocalPlayerCombo,               //本地人物的按键处理事件
    RoleNameChange,                 //人物名称改变
    RoleTitleChange,				//人物称号改变
    RoleGangChange,                 //角色的帮派改变
    RoleVipLvChange,                //玩家vip等级改变
    LocalPlayerFindPathEnd,			//本地玩家寻路完毕
	EntranceCreate,					//出入口创建
    BeAttack,
    AttackComplete,
    DropItemMove,		//掉落物移动事件
    MaxHpChange,		//最大值血量改变
    MaxMpChange,		//最大值蓝量改变
    UseDrugBottle,		//自动使用小药瓶
    FirstBattleCrateRole,//第一次战斗创建的exp显示
    GoodUserEffect,
    HpHintEffect,
    TowerTimeEffect,	//魔塔倒计时
    DestroyEffect,
    CE_CREATE_NPC,		//创建NPC
    CE_CREATE_Organ,	// 创建机关
    RoleAiStateChange,  //角色ai状态改变

    /// <summary>
    /// The EnterScene events carry the arguments named in their comments: the full map XML path, or
    /// the map id.
    /// </summary>
    EnterScene,             //开始切换场景(参数：带解析地图xml文件完整地址)
    EnterSceneLoadXmlFinished,//完成地图格点和贴图信息的加载(参数：地图id)
    TaskFinished,           //任务执行完成
    EnterSceneFinished,     //场景和UI进入完成(参数：地图id)
    CameraType,             //镜头类型
    TriggerCamera,          //触发了普通镜头
    TriggerBossCamera,      //触发了普通镜头（选择是否打BOSS）
    TriggerCameraEnd,       //普通镜头播放完毕 
    TriggerEnd,             //触发器已经执行完成
    TriggerMonsterCreate,   //创建指定怪
    TriggerMonsterEnd,      //通知客户端创建怪物完成
    ClickNpc,
    ClickNpcEnd,
    ClickNpcReturn,

	/// <summary>
	/// Numbering continues straight on from the events above.
	/// </summary>
	UnionFightCameraMove,   //刷浪镜头移动
	UnionFightCameraEnd,     //刷浪镜头播放结束
	DisplayHallGuide,       //大厅引导开始
	HiddenHalleGuide,		//大厅引导结束
	
	RoleInfoReady,			//角色信息加载完成
	LocalPlayerLvUp,		//玩家升级
	
	/// <summary>
	/// Appending new events at the end keeps every earlier id unchanged.
	/// </summary>
	SceneLoadEnd,           //地图加载结束
    SystemSetChange,        //系统设置
    EventShake,             //屏幕震动
	SkillChange,			//技能改变
}
