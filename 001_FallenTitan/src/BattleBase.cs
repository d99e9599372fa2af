/*
 * Holds the single active battle controller and routes game events and server wave messages into
 * per-mode hooks that subclasses override. create first tears down any previous controller, then
 * builds the subclass that matches a BATTLETYPE. The constructor subscribes to role-creation and
 * buff events and to three server messages, and destory removes exactly those subscriptions, so
 * every controller that is built must later be released through delete. Wave-start and wave-end
 * messages toggle obstacle groups and the go-arrow before the notify hooks are called. A winning
 * result plays music and either revives the local player or puts them in a win pose.
 */
using FallenTitan;
using ZalveFen;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class BattleBase
{

    /// <summary>
    /// The one active controller. It is set only by create and cleared by delete, and it is null
    /// between battles or when create gets a type it does not build.
    /// </summary>
    private static BattleBase p_Singleton;

    /// <summary>
    /// 战斗类型
    /// </summary>
    private BATTLETYPE m_Type = BATTLETYPE.BATTLE_NORNAL;

    /// <summary>
    /// sceneid
    /// </summary>
    private int m_FbSceneId;

    /// <summary>
    /// Defaults to 1, but every constructor overwrites it from its fBId argument.
    /// </summary>
    private int m_FBId = 1;

    /// <summary>
    /// registerServerMessage is virtual and runs here, so a subclass override executes before the
    /// subclass constructor body has assigned its own fields.
    /// </summary>
    protected BattleBase(int fBId, BATTLETYPE type)
    {
        m_Type = type;
		m_FBId = fBId;
        registerServerMessage();
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, roleCreateEvent);
        ClientEvent.singleton().registerEvent(EventId.AddBuff, buffChangeDelegate);
        ClientEvent.singleton().registerEvent(EventId.RemoveBuff, buffChangeDelegate);
    }

    /// <summary>
    /// Static, so every battle shares it and it survives create and delete; nothing in this class
    /// resets it.
    /// </summary>
    private static int p_FbServerId = 1;

    /// <summary>
    /// 是否是单机战斗
    /// </summary>
    /// <returns></returns>
    public static bool localBattle()
    {
        // Checked before the singleton, so a role-viewing scene counts as local even when no
        // battle controller exists.
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return true;
        }
        if (BattleBase.singleton() != null && BattleBase.singleton().isLocalBattle())
        {
            return true;
        }

        return false;
    }

    public bool isLocalBattle()
    {
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return true;
        }
        // BATTLE_FIRST_FEEL is the only battle type treated as local by this check; every other
        // type depends on the scene manager check above.
        if (m_Type == BATTLETYPE.BATTLE_FIRST_FEEL)
        {
            return true;
        }

        return false;
    }

    public static int fbServerId
    {
        get
        {
            return p_FbServerId;
        }
        set
        {
            p_FbServerId = value;
        }
    }

    /// <summary>
    /// 获得房钱战斗管理
    /// </summary>
    /// <returns></returns>
    public static BattleBase singleton()
    {
        return p_Singleton;
    }

    void roleCreateEvent(EventId eveId, EventBase eveData)
    {
        onRoleCreate(eveData.ch);
    }

    /// <summary>
    /// Shared handler for both buff events. It casts the payload to BuffEvent and picks the hook by
    /// event id, so destory must unregister this same method for both ids.
    /// </summary>
    void buffChangeDelegate(EventId eveId, EventBase eveData)
    {
        BuffEvent oEve = eveData as BuffEvent;
        if (eveId == EventId.AddBuff)
        {
            onAddBuff(oEve.ch, oEve.buffId, oEve.time);
        }
        else if (eveId == EventId.RemoveBuff)
        {
            onRemoveBuff(oEve.ch, oEve.buffId);
        }
    }

    public virtual void onLoadUI(GameObject obj)
    {
    }

    /// <summary>
    /// 场景开始加载
    /// </summary>
    public virtual void onSceneStartLoad(int fbSceneId)
    {
        // Overrides must call this base so that fbSceneId reports the scene; until then it stays
        // 0.
        this.m_FbSceneId = fbSceneId;
    }

    /// <summary>
    /// 场景加载结束
    /// </summary>
    public virtual void onSceneLoadEnd()
    {
    }

    /// <summary>
    /// 本地角色死亡
    /// </summary>
	public virtual void onLocalPlayerDie() 
	{
	}

    /// <summary>
    /// 角色死亡时刻
    /// </summary>
    /// <param name="ch"></param>
    public virtual void onRoleDie(Character ch)
    {

    }

    /// <summary>
    /// 障碍物销毁
    /// </summary>
    /// <param name="obstacles"></param>
    public virtual void onObstacleDestory(Obstacles obstacles)
	{
		
	}

    public virtual void onHitRole(Character attacker, Character beAttacker)
    {
    }

    /// <summary>
    /// Big-wave numbers double as obstacle-group keys: starting wave 2 enables group 2, and ending
    /// wave 2 disables the same group.
    /// </summary>
    public virtual void onBigWaveStart(int big_wave_num)
    {
        FTObstacleGroup.GetInstance().SetObstacleEnable(big_wave_num, true);
    }

    public virtual void onBigWaveEnd(int big_wave_num)
    {
        FTObstacleGroup.GetInstance().SetObstacleEnable(big_wave_num, false);
    }

    public virtual void onSmallWaveEnd(int small_wave_num)
    {
    }

    /// <summary>
    /// A loss only logs. On a win, the music coroutine runs on the scene manager because this class
    /// is not a MonoBehaviour.
    /// </summary>
    public virtual void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        Helper.Log("get battle result:" + result.battleResult);
        if (!result.battleResult)
        {
            return;
        }
        FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playBg("win.mp3", false));
        // A player who died before the win is revived instead of getting the win pose. A living
        // player gets the BS_Unmatched state under the key "win" and the RMT_Win motion.
        if (FTPlayerLocal.Instance().hasBodyState(BodyState.BS_Die))
        {
            FTPlayerLocal.Instance().relive();
        }
        else
        {
            FTPlayerLocal.Instance().addBodyState(BodyState.BS_Unmatched, "win");
            FTPlayerLocal.Instance().getAnim().gotoMotion(RoleMotionType.RMT_Win);
        }
    }


    /// <summary>
    /// 注册网络消息
    /// </summary>
    protected virtual void registerServerMessage()
    {
        // These three registrations must match the three removals in unregisterServerMessage,
        // since both pass the same OnRecMessage method.
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_START, OnRecMessage);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_END, OnRecMessage);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_ILLEAGAL_ACTION, OnRecMessage);
    }

    private void OnRecMessage(FTGameClient client, GTNetPacket pack)
    {
        GameMessage kMsg = (GameMessage)pack.command;
        // Every command, including the illegal-action one, is first read as GM_NotifyWaveInfo; the
        // illegal-action case then parses the packet again as its own message type.
        PBMessage.GM_NotifyWaveInfo info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyWaveInfo>(pack);
        Helper.LogError(kMsg);
        switch (kMsg)
        {
            case GameMessage.GM_NOTIFY_NEWWAVE_START:
                // Order on start: obstacles for a new big wave are enabled before subclasses hear
                // of the wave, and the go-arrow is shown last.
                if (info.isbigwavestartorend)
                {
                    onBigWaveStart(info.bigwaveid);
                }
                notifyNewWaveStar(info);

                if (FightSceneUI.singleton().getFightGoArrow() != null)
                {
                    FightSceneUI.singleton().getFightGoArrow().setEnable(true);
                }
                break;
            case GameMessage.GM_NOTIFY_NEWWAVE_END:
                // Order on end: the arrow is hidden, the small wave closes, then the big wave
                // closes if this message also ends it, and only then is the subclass notify hook
                // called.
                if (FightSceneUI.singleton().getFightGoArrow() != null)
                {
                    FightSceneUI.singleton().getFightGoArrow().setEnable(false);
                }
                onSmallWaveEnd(info.smallwaveid);
                if (info.isbigwavestartorend)
                {
                    onBigWaveEnd(info.bigwaveid);
                }
                notifyNewWaveEnd(info);
                break;
            case GameMessage.GM_NOTIFY_ILLEAGAL_ACTION:
                ProcessNotifyIllegalAction(pack);
                break;
            default:
                break;
        }
    }

    public virtual IEnumerator onLoadScene()
    {
        yield break;
    }

    /// <summary>
    /// 通知新波怪开始
    /// </summary>
    /// <param name="waveInfo"></param>
    public virtual void notifyNewWaveStar(PBMessage.GM_NotifyWaveInfo waveInfo){
	}

    /// <summary>
    /// 通知新波怪结束
    /// </summary>
    /// <param name="waveInfo"></param>
    public virtual void notifyNewWaveEnd(PBMessage.GM_NotifyWaveInfo waveInfo){
	}

    /// <summary>
    /// 处理非法操作消息
    /// </summary>
	public void ProcessNotifyIllegalAction(GTNetPacket packet)
	{
		PBMessage.GM_NotifyIllegalMsg proto = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyIllegalMsg>(packet);
		// A packet that fails to parse is dropped without showing anything.
		if(proto == null)
		{
			return;
		}
		
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		// The server's result code is appended to the text before localization. Pressing OK runs
		// DungeonVictoryCallback, which sends the player back to the city.
		GTWindowManager.DialogBox(scene, Localization.Localize("illegal action " + proto.result)
		                          , GTDialog.DialogStyle.OK, DungeonVictoryCallback);
	}

    /// <summary>
    /// 注销服务器信息
    /// </summary>
    protected virtual void unregisterServerMessage()
    {
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_START, OnRecMessage);
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_END, OnRecMessage);
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_ILLEAGAL_ACTION, OnRecMessage);
    }
    public virtual void onTriggerJumpPoint(int pointId, Character ch)
    {
    }

    public virtual void onAddBuff(Character ch, int buffId, float time)
    {
    }

    public virtual void onRemoveBuff(Character ch, int buffId)
    {
    }

    /// <summary>
    /// 副本胜利的回调
    /// </summary>
    /// <param name="dialog"></param>
    /// <param name="action"></param>
    protected virtual void DungeonVictoryCallback(GTDialog dialog, GTDialog.Action action)
    {
        // ReturnCity is called with false; subclasses can override this to change what happens
        // when the dialog closes.
        FTCharacterManager.GetManager().ReturnCity(false);
    }

    /// <summary>
    /// Must remove the same three events and, through unregisterServerMessage, the same three
    /// messages the constructor added. Otherwise an old controller keeps receiving callbacks after
    /// a new one is created.
    /// </summary>
    protected virtual void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, roleCreateEvent);
        ClientEvent.singleton().unregisterEvent(EventId.AddBuff, buffChangeDelegate);
        ClientEvent.singleton().unregisterEvent(EventId.RemoveBuff, buffChangeDelegate);
        unregisterServerMessage();
    }

    /// <summary>
    /// 回城处理
    /// </summary>
    public virtual void onReturnCity()
    {
    }

    /// <summary>
    /// 角色复活时
    /// </summary>
    /// <param name="ch"></param>
    public virtual void onRoleRelive(Character ch)
    {
    }

    /// <summary>
    /// 本地玩家复活处理
    /// </summary>
    public virtual void onLocalPlayerRelive()
    {
    }

    /// <summary>
    /// 角色创建接口
    /// </summary>
    /// <param name="ch"></param>
    public virtual void onRoleCreate(Character ch)
    {
    }

    /// <summary>
    /// 拾取物品
    /// </summary>
    /// <param name="id">物品编号</param>
    /// <param name="count">物品总数</param>
	public virtual void onPickupItem(int id, int count)
    {
        // Default pickup handling only posts a system message with the item id and total count.
        PickUpGoods.GetInterface().sendOneSystemMessage(id, count);
	}

    /// <summary>
    /// 场景编号
    /// </summary>
    public int fbSceneId
    {
        get
        {
            return m_FbSceneId;
        }
    }

    /// <summary>
    /// 副本编号
    /// </summary>
    public int fbId
    {
        get
        {
            return m_FBId;
        }
    }

    /// <summary>
    /// 删除战斗单元
    /// </summary>
    public static void delete()
    {
        // With no active controller this does nothing; otherwise the controller unsubscribes
        // before the reference is dropped.
        if (p_Singleton != null)
        {
            p_Singleton.destory();
            p_Singleton = null;
        }
    }

    /// <summary>
    /// 创建处理单元
    /// </summary>
    public static bool create(int fBId, BATTLETYPE type)
    {
		// The previous controller is released first, so its event and message handlers are removed
		// before the new controller's constructor registers its own.
		BattleBase.delete();
        switch (type)
        {
            case BATTLETYPE.BATTLE_MIWANG_TOWER:
                p_Singleton = new MiwangTower(fBId);
                return true;
            case BATTLETYPE.BATTLE_SIWANG_TOWER:
                p_Singleton = new DeathTower(fBId);
                return true;
            case BATTLETYPE.BATTLE_JUEWANG_TOWER:
                p_Singleton = new DespairTower(fBId);
                return true;
            case BATTLETYPE.BATTLE_NORNAL:
                p_Singleton = new NormalFb(fBId);
                return true;
            case BATTLETYPE.BATTLE_QUNPI:
                p_Singleton = new ArenasBattle(fBId);
                return true;
            case BATTLETYPE.BATTLE_TOPFIGHT:
                p_Singleton = new TopBattle(fBId);
                return true;
            // BATTLE_NEWPEOPLE reports success without building a controller, so after this call
            // singleton() returns null for that type.
            case BATTLETYPE.BATTLE_NEWPEOPLE:
                return true;
            case BATTLETYPE.BATTLE_FIRST_FEEL:
                p_Singleton = new FirstFeelBattle();
                return true;
            case BATTLETYPE.BATTLE_JJC:
                p_Singleton = new Arena_battle(fBId);
                return true;
            case BATTLETYPE.BATTLE_LOVEKEEPER:
                p_Singleton = new Larfull_battle(fBId);
                return true;
            case BATTLETYPE.BATTLE_BOSSFIGHT:
                p_Singleton = new BossFB(fBId);
                return true;
            case BATTLETYPE.BATTLE_3V3:
                p_Singleton = new PK3V3_Battle(fBId);
                return true;
            case BATTLETYPE.BATTLE_ELITE_FIGHT:
                p_Singleton = new EliteFb(fBId);
                return true;
            case BATTLETYPE.BATTLE_GANGFIGHT:
                p_Singleton = new UnionFightBattle(fBId);
                return true;
            case BATTLETYPE.BATTLE_GANGFIGHT_CENTER:
                p_Singleton = new UnionCenterFightBattle(fBId);
                return true;
            case BATTLETYPE.BATTLE_TREASURE:
                p_Singleton = new BoxFb(fBId);
                return true;
            case BATTLETYPE.BATTLE_DEVILS:
                p_Singleton = new DevilFb(fBId);
                return true;
            case BATTLETYPE.BATTLE_GOLDFB:
                p_Singleton = new GoldFBBattle(fBId);
                return true;
            // An unlisted type returns false, and because delete has already run, no controller
            // remains.
            default:
                return false;
        }
    }

    /// <summary>
    /// 获取当前的战斗类型
    /// </summary>
    public BATTLETYPE NowType
    {
        get { return m_Type; }
    }
}
