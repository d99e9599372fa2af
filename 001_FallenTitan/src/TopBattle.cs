/*
 * Runs a cross-server top-fight battle and passes monster state on to UI listeners. The
 * constructor hooks the duel model's PVP-result delegate and registers HP and MP change events,
 * and destory removes those events again. When the UI loads, MainTopFight becomes the main state.
 * Monster creation and HP or MP changes go to enemy_change, with the latest info cached in
 * roleEnemyTem, and monster buffs go to enemy_buff. A battle result opens the result window.
 * Returning to the city removes Kessen_RightRole, restores battleId to the player id and drops the
 * cross-server connection. AcrossServerConnectListener logs into the battle server on connect.
 */
using System;
using ZalveFen;
using FallenTitan;
using PBMessage;
using UnityEngine;

class TopBattle : BattleBase
{
    GameObject m_uiObj;
	
	public delegate void OnEnemyChange (GM_BattleRoleInfo roleinfo);
	public static OnEnemyChange enemy_change;
	public static GM_BattleRoleInfo roleEnemyTem;
	
    /// <summary>
    /// Field initializers run before the constructor body, so the model is fetched first. The
    /// as-cast leaves it null if the model is missing or of another type, and the hook is then
    /// skipped.
    /// </summary>
    Kessen_Model m_duel_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen) as Kessen_Model;
    public TopBattle(int fBId)
        : base(fBId, BATTLETYPE.BATTLE_TOPFIGHT)
    {
        if (m_duel_model != null)
        {
            m_duel_model.m_dele_SendPVPFightResult = ReceivePvpFightResult;
        }
		
		// Handlers are registered in the constructor and removed in destory.
		ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange);
		ClientEvent.singleton().registerEvent(EventId.MpChange, onMpChange);
    }
	
	public delegate void PlayerChange(GM_BattleRoleInfo info);
	public static PlayerChange mphp_change;
	public delegate void OnenemyBuff (Buff_enemy buff);
	public static OnenemyBuff enemy_buff;
	
	public static void TopFightEnemyinfo(OnEnemyChange del)
	{
		enemy_change = del;
		// Clearing the listener also drops the cached enemy info, so roleEnemyTem stays null until
		// the next monster event.
		if(del == null)
		{
			roleEnemyTem = null;
		}
	}
	
	public static void TopFIghtPlayer(PlayerChange change)
	{
		mphp_change = change;
	}
	
	public static void TopFightBuffInfo(OnenemyBuff m_buff)
	{
		enemy_buff = m_buff;
	}

	protected override void destory()
	{
		base.destory();
		ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
		ClientEvent.singleton().unregisterEvent(EventId.MpChange, onMpChange);
	}

    private void ReceivePvpFightResult(PVPTopFightResult m_result)
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogDuel(scene, m_result, GTDialog.DialogStyle.OKCancel, DungeonVictoryCallback);
    }

    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
        m_uiObj = obj;
        // The manager must hold the UI object before EnterScene runs, because MainTopFight reads
        // MainUiObj and Main_Listen from it.
        MainManage.GetInstance().MainUiObj = obj;
        MainManage.GetInstance().m_state = new MainTopFight();
        MainManage.GetInstance().m_state.EnterScene(MainManage.GetInstance());
    }
	
	/// Battle Enemy
	public override void onRoleCreate(Character ch)
	{
		if(ch.type == CharacterType.CT_Monster)
		{
			GM_BattleRoleInfo info = ch.details;
			roleEnemyTem = info;
			if(enemy_change != null)
			{
				enemy_change(info);
			}
		}
	}
	
	/// Buff
	public override void onAddBuff(Character ch, int buffid, float buff_time)
	{
		if(ch.type == CharacterType.CT_Monster)
		{
			Buff_enemy buff_enemy = new Buff_enemy();
			buff_enemy.buffid = buffid;
			buff_enemy.bufftime = buff_time;
			if(enemy_buff != null)
			{
				enemy_buff(buff_enemy);
			}
		}
	}
	
	private void onHpChange(EventId eveid, EventBase data)
	{
		// Only monster characters are forwarded; other character types are ignored.
		Character ch = data.ch;
		if(ch.type == CharacterType.CT_Monster)
		{
			GM_BattleRoleInfo info = ch.details;
			roleEnemyTem = info;
			if(enemy_change != null)
			{
				enemy_change(info);
			}
		}
	}
	
	private void onMpChange(EventId eveId, EventBase data)
	{
		Character ch = data.ch;
		if(ch.type == CharacterType.CT_Monster)
		{
			GM_BattleRoleInfo info = ch.details;
			roleEnemyTem = info;
			if(enemy_change != null)
			{
				enemy_change(info);
			}
		}
	}
	


    public override void onSceneStartLoad(int fbSceneId)
    {
        base.onSceneStartLoad(fbSceneId);
    }

    bool m_result;
    public override void onRecieveBattleResult(GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
        m_result = result.battleResult;
        FightSceneUI.singleton().slowPlay(5.0f);
        GTScene scene = FTCharacterManager.GetManager().GetScene() as GTScene;
        GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.SubWindow, typeof(Kessenwindow), BattleResult);
    }

    protected override void DungeonVictoryCallback(GTDialog dialog, GTDialog.Action action)
    {
        base.DungeonVictoryCallback(dialog, action);
    }

    public override void onReturnCity()
    {
        base.onReturnCity();
        Kessen_RightRole right = m_uiObj.GetComponent<Kessen_RightRole>();	
        if (right != null)
        {
            right.DestroyScript();
        }

        // battleId is set back to the player's own id before the cross-server client disconnects.
        // OnConnectHandle sends battleId as the role id on the next login.
        FTPlayerLocal.Instance().battleId = FTPlayerLocal.Instance().id;	
        FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.BattleAcross);
    }
	
    private void BattleResult(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }

        // onReturnCity does the same removal, behind the same null check.
        Kessen_RightRole right = m_uiObj.GetComponent<Kessen_RightRole>();
        if (right != null)
        {
            right.DestroyScript();
        }

        Battle_result battle_result = wind.GetComponent<Battle_result>();
        if (battle_result != null)
        {
            battle_result.Show(m_result);
        }
    }
}

class AcrossServerConnectListener : FTGameClient.NetStateListner
{
    int m_FbId = 0;

    public AcrossServerConnectListener(int fbId)
    {
        this.m_FbId = fbId;
        OnConnect += OnConnectHandle;
        OnDisconnect += OnDisConnectHandle;
        update += updateHandle;
    }

    public void OnConnectHandle()
    {
        GM_LoginFBServer loginMessage = new GM_LoginFBServer();
        // Both ids are cast to uint for the login message; the FB id is the one given when the
        // listener was created.
        loginMessage.roleID = (uint)FTPlayerLocal.Instance().battleId;
        loginMessage.FBID = (uint)this.m_FbId;
        FTClientManager.GetManager().SendProtoBuf<GM_LoginFBServer>(GameMessage.GM_LOGINFB_REQUEST, loginMessage);
        Helper.LogError("TopFight request server :roleID :" + loginMessage.roleID + "FBID :" + loginMessage.FBID);
    }


    public void OnDisConnectHandle()
    {
        Helper.Log("disconnect");
    }

    public void updateHandle()
    {
    }
}
public class Buff_enemy
{
	public int buffid;
	public float bufftime;
}
