/*
 * Tower dungeon battles that follow the current floor from server messages and load the next
 * floor's scene. Touching any jump point sends GM_REQUEST_GOTONEXTFLOOR. The
 * GM_RETURN_GOTONEXTFLOOR reply sets the floor and starts a dungeon load, while
 * GM_NOTIFY_NEWWAVE_END marks a floor clear. The base class widens monster visibility for the
 * battle's life. The subclasses switch MainManage to their own fight state when the UI loads and
 * set the dialog type to start there and to end on a floor clear.
 */
using System;
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;

public class TowerBattle : BattleBase
{
	/// <summary>
	/// Starts at 1, then takes smallwaveid on each floor clear and floorNum from each next-floor
	/// reply.
	/// </summary>
	private int m_FloorNum;

	protected TowerDialogeType m_tower_dialoge_type;

    /// <summary>
    /// Stored in onLoadUI; read only by ExitDeathTower.
    /// </summary>
    private GameObject currentObj;
	
	public TowerBattle (int fBId, BATTLETYPE type, TowerType towerType) : base (fBId, type)
	{
		m_FloorNum = 1;
		// Static and shared by all monsters; destory puts back p_DefaultVisibleScope.
		Monster.p_VisibleScope = 100;
	}

	public int FloorNum {
		get {
			return m_FloorNum;
		}
	}

	public TowerDialogeType TowerDialoge_Type {
		get {
			return m_tower_dialoge_type;
		}
	}

	protected override void destory ()
	{
		Monster.p_VisibleScope = Monster.p_DefaultVisibleScope;
		base.destory ();
	}

    public override void onSceneStartLoad(int fbSceneId)
    {
        base.onSceneStartLoad(fbSceneId);
    }

	protected override void registerServerMessage ()
	{
		MessageRecieveHandle.singleton ().RegisterMessageHandler (GameMessage.GM_NOTIFY_NEWWAVE_END, onFloorClear);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_START, onFloorStar);
		MessageRecieveHandle.singleton ().RegisterMessageHandler (GameMessage.GM_RETURN_GOTONEXTFLOOR, gotoNextFloor);
	}

    public virtual void onFloorStar(FTGameClient client, GTNetPacket packet)
    {

    }

	/// <summary>
	/// Removes the same three handlers registerServerMessage added, then calls the base.
	/// </summary>
	protected override void unregisterServerMessage ()
	{
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_END, onFloorClear);
        MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_NOTIFY_NEWWAVE_START, onFloorStar);
		MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_RETURN_GOTONEXTFLOOR, gotoNextFloor);
		base.unregisterServerMessage ();
	}

	public virtual void onFloorClear (FTGameClient client, GTNetPacket packet)
	{
		GM_NotifyWaveInfo pack = FTGameClient.DeserializeProtoBuf<GM_NotifyWaveInfo> (packet);
		m_FloorNum = pack.smallwaveid;
		Helper.Log ("on onFloorClear battle smallwaveid:" + m_FloorNum);
	}

	public void gotoNextFloor (FTGameClient client, GTNetPacket packet)
	{
		GM_GotoNextFloor pack = FTGameClient.DeserializeProtoBuf<GM_GotoNextFloor> (packet);
		m_FloorNum = pack.floorNum;
		Helper.Log ("on gotoNextFloor battle pack.floorNum:" + m_FloorNum);

		// The packet's sceneId becomes the intent id, and FTWorldInformation maps it to the scene
		// id to load.
		FTSceneMain.Intent intent = new FTSceneMain.Intent ();
		intent.id = pack.sceneId;
		intent.sceneId = FTWorldInformation.Instance ().getSceneIdById (intent.id);
        FTSceneManager.GetManager().StartCoroutine(GTSceneManager.GetManager().LoadAndGoDungeonWithLoading(typeof(FTSceneMain),
            FTSceneManager.GetManager().getMainScene(), intent));
	}

    public override void onTriggerJumpPoint(int pointId, Character ch)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // The point and character are not sent; the server's answer arrives in gotoNextFloor.
        client.SendMessageEmpty((int)GameMessage.GM_REQUEST_GOTONEXTFLOOR);
    }

    public override void onSceneLoadEnd()
    {
        base.onSceneLoadEnd();
    }

    public void ExitDeathTower()
    {
        // Does nothing until onLoadUI has stored the UI object, or if that object lacks a
        // TowerTimeGo.
        if(currentObj != null&&currentObj.GetComponent<TowerTimeGo>() != null)
        {
            currentObj.GetComponent<TowerTimeGo>().openWinorLost();
        }
    }

    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
        currentObj = obj;
    }

}

class MiwangTower : TowerBattle
{
	public MiwangTower (int fBId) : base (fBId, BATTLETYPE.BATTLE_MIWANG_TOWER, TowerType.confused)
	{
	}

    public override void onLoadUI(GameObject obj)
    {
		base.onLoadUI (obj);
		MainManage.GetInstance().MainUiObj = obj;
		MainManage.GetInstance().m_state = new MainMiWangTowerFight();
		// MainManage's state is replaced before the cast below, which relies on it being a
		// MainMiWangTowerFight.
		MainManage.GetInstance().m_state.EnterScene(MainManage.GetInstance());

		MainMiWangTowerFight mmtf = (MainManage.GetInstance().m_state as MainMiWangTowerFight);
		// The dialog type is set before the window receives this battle.
		m_tower_dialoge_type = TowerDialogeType.start_dialoge_type;
		mmtf.OpenWindow (this);

    }

	public override void onFloorClear (FTGameClient client, GTNetPacket packet)
	{
		base.onFloorClear (client, packet);
		// Expects the MainMiWangTowerFight set in onLoadUI; any other state makes the as cast
		// yield null.
		MainMiWangTowerFight mmtf = (MainManage.GetInstance().m_state as MainMiWangTowerFight);
		m_tower_dialoge_type = TowerDialogeType.end_dialoge_type;
		mmtf.OpenWindow (this);
	}
}

class DeathTower : TowerBattle
{
    /// <summary>
    /// Static callback set through TowerDeath and shared by every DeathTower; onRoleCreate runs it
    /// for each character that is not the local player.
    /// </summary>
    public static MonsterCreate m_monster;
    private Boolean m_result;
    private Boolean mm_result;
	public DeathTower (int fBId) : base (fBId, BATTLETYPE.BATTLE_SIWANG_TOWER, TowerType.death)
	{
	}

    public static void TowerDeath(MonsterCreate monstercreate)
    {
        m_monster = monstercreate;
    }

    public override void onRecieveBattleResult(GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);

        MainDeathTowerFight dtf = (MainManage.GetInstance().m_state as MainDeathTowerFight);
        // The cast relies on onLoadUI having installed a MainDeathTowerFight.
        dtf.ShowTowerBattleEndResult(result.battleResult, 5.0f);

    }

    public override void onLoadUI(GameObject obj)
    {
		base.onLoadUI (obj);
		if (FTSceneManager.GetManager ().getMainScene () != null) {
		}
		MainManage.GetInstance ().MainUiObj = obj;
		MainManage.GetInstance ().m_state = new MainDeathTowerFight ();
		MainManage.GetInstance ().m_state.EnterScene (MainManage.GetInstance ());

		m_tower_dialoge_type = TowerDialogeType.start_dialoge_type;
    }

    private void Isload(GTScene scene)
    {
    }

    public override void onFloorStar(FTGameClient client, GTNetPacket packet)
    {
        base.onFloorStar(client, packet);
    }

	public override void onFloorClear (FTGameClient client, GTNetPacket packet)
	{
		// The base first updates m_FloorNum from the packet, then the end dialog type is set
		// before TowerGameOver(true) and TowerWaitOpen(this).
		base.onFloorClear(client,  packet);

        m_tower_dialoge_type = TowerDialogeType.end_dialoge_type;

        MainDeathTowerFight mdtf = (MainManage.GetInstance().m_state as MainDeathTowerFight);

        mdtf.TowerGameOver(true);
        mdtf.TowerWaitOpen(this);

	}

    public override void onRoleCreate(Character ch)
    {
        base.onRoleCreate(ch);

        if (ch != FTPlayerLocal.Instance() && m_monster != null)
        {
            m_monster();
        }
    }

    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
        // On a local player death nothing happens while the settle window is open; otherwise the
        // screen is grayed and the death window opens. Any other death refreshes the tower UI.
        if (ch == FTPlayerLocal.Instance())
        {
            if (TowerManager.GetInstance().getIsOpenSettleWindow())
            {
                return;
            }
			FightSceneUI.singleton().setScreenGray(true);
			GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_tower/death/siwang/tower_dead"
                , GTWindow.WindowLayer.Dialog, typeof(FTWindowSmithy), openDeadWinCallBack);
        }
        else
        {
            MainDeathTowerFight mdtf = (MainManage.GetInstance().m_state as MainDeathTowerFight);
            mdtf.TowerUI(true);
        }
    }

    public override void onBigWaveStart(int big_wave_num)
    {
        base.onBigWaveStart(big_wave_num);
    }

    /// <summary>
    /// Fills the death window's button text, relive cost and message; each label is looked up by
    /// path and skipped if missing.
    /// </summary>
    private void openDeadWinCallBack(GTWindow win)
    {
		if (win == null) {
			return;
		}
		Transform label_btn = win.transform.Find ("Camera/Anchor/Panel/dead/Image Button/label_ydfh");
		if (label_btn != null) {
			label_btn.GetComponent<UILabel> ().text = Localization.Localize ("death result 9");
		}

		label_btn = win.transform.Find ("Camera/Anchor/Panel/dead/Image Button/cost_num");
		if (label_btn != null) {
			label_btn.GetComponent<UILabel> ().text = TowerManager.GetInstance().relivePay.ToString();
		}

		label_btn = win.transform.Find ("Camera/Anchor/Panel/dead/Label");
		if (label_btn != null) {
            label_btn.GetComponent<UILabel>().text = Localization.Localize("death result 8");
		}
    }

    public override void onLocalPlayerRelive()
    {
        base.onLocalPlayerRelive();
        // Undoes the gray screen set when the local player died.
        FightSceneUI.singleton().setScreenGray(false);
    }

    public delegate void MonsterCreate();
}

class DespairTower : TowerBattle
{
	public DespairTower (int fBId) : base (fBId, BATTLETYPE.BATTLE_MIWANG_TOWER, TowerType.despair)
	{
	}
}
