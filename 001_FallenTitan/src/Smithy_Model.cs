/*
 * Client-side model for the smithy (forge) feature. It opens the smithy and equipment-compose
 * windows and sends smithy, equipment-upgrade and attribute-intensify requests to the logic
 * server. It routes the server's replies through three handler tables into SmithyManager,
 * EquipExtras_Model and Equip_Extra_Info, then notifies views by string key through updateView.
 * Start must run before any reply arrives, because the handlers it registers use m_smithyManager,
 * which Start fetches. On logout, OnDestroy removes those handlers and clears the manager cache.
 * Request senders and the main reply handler share the sendPackNum counter.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

/// <summary>
/// 锻造Model层
/// </summary>
public class Smithy_Model : BaseModel
{
    /// <summary>
    /// Singleton fetched in Start. The upgrade-info, intensify and daily-count reply handlers use
    /// it without a null check, so they rely on Start having run first.
    /// </summary>
    private SmithyManager m_smithyManager;

    /// <summary>
    /// Fetched lazily from ModelManager the first time a reply handler needs it, then cached for
    /// the rest of the model's life.
    /// </summary>
    private EquipExtras_Model extrasModel;

	/// <summary>
	/// Tab that the parameterless OpenSmithyWindow reopens. Start sets it to equipUp, and
	/// OpenSmithyWindowByType overwrites it.
	/// </summary>
	private SmithyType curSmithyType;

    /// <summary>
    /// Written only in the equipUp branch of OpenSmithyWindow. ShowSmithyAndEquip reads it after
    /// the window opens, so the value must be stored before OpenWindow is called.
    /// </summary>
    long curGmid;	//  当前装备 gmid

    /// <summary>
    /// Raised by most request senders and lowered once per reply that OnRecvMessage handles, never
    /// going below zero. Example: two sends give 2, then three replies give 1, 0, then -1 clamped
    /// to 0. Requests sent through RequestUseReinforceTIcket, RequestFashionCompose and
    /// RequestEquipCompose do not change it.
    /// </summary>
    public int sendPackNum;

	
	public Smithy_Model() : base(Model_Type.Model_Smithy)
	{
        sendPackNum = 0;
	}

    /// <summary>
    /// Reply commands routed to OnRecvMessage, the only handler that lowers sendPackNum. Adding a
    /// command here also makes its reply decrement the counter.
    /// </summary>
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_SMITHY_ADDITION_RETURN,
        (int)GameMessage.GM_SMITHY_ADDITION_AFRESH_RETURN,
        (int)GameMessage.GM_SMITHY_SAGECRAFT_RETURN,
        (int)GameMessage.GM_SMITHY_SETGEM_RETURN,
        (int)GameMessage.GM_SMITHY_GEW_HOLE_RETURN,
        (int)GameMessage.GM_SMITHY_REINFORCE_RETURN,

        (int)GameMessage.GM_RETURN_EQUIP_UPGRADEINFO,
        (int)GameMessage.GM_EQUIP_UPGRADE_RETURN,

        (int)GameMessage.GM_IntensifyAttribute_Open_Return,
        (int)GameMessage.GM_IntensifyAttributeResult,
        (int)GameMessage.GM_SMITHY_FORGE_RETURN,
    };

	// 强化卷轴
	private static int[] GoodsCOMMANDS = new int[]
	{
		(int)GameMessage.GM_SMITHY_REINFORCE_TICKET_RETURN,

        (int)GameMessage.GM_FASHION_COMPOSE_RETURN,         // 时装合成返回
        (int)GameMessage.GM_EQUIP_COMPOSE_RETURN,           // 装备合成返回
	};

    /// <summary>
    /// Server push that OnRecvUpdateMessage handles. It does not touch sendPackNum.
    /// </summary>
    private static int[] Update_COMMANDS = 
    {
        (int)GameMessage.GM_NOTIFY_AFRESH_DAILYCOUNT,       // 洗炼的可用次数
    };

	/// <summary>
	/// 当前打开的是哪一个锻造界面
	/// </summary>
	public SmithyType CurSmithyType
	{
		get{ return curSmithyType; }
		set{ curSmithyType = value; }
	}

    /// <summary>
    /// base.Start runs first, and the manager is fetched before the handlers are registered, so no
    /// handler can run with a null m_smithyManager.
    /// </summary>
    void Start()
    {
		base.Start();

        ModelID = Model_Type.Model_Smithy;
        m_smithyManager = SmithyManager.GetInstance();

        // Handlers are registered once here and removed in OnDestroy on logout. Registering again
        // without unregistering would attach the same handlers twice.
        InitNetWorkCommand();

        // The first parameterless open after Start shows the equipUp tab.
        ResetOpenType();

        // Binds the main UI's unlock-list buttons to the two window openers. The second binding
        // opens the smithy on whatever tab curSmithyType holds.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIPCOMPOSE, OpenEquipComposeWindow);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, OpenSmithyWindow);
    }

    public void ResetOpenType()
    {
        curSmithyType = SmithyType.equipUp;
    }

    public void OpenEquipComposeWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // Opens the compose prefab as a Window-layer FTWindowSmithy. Once it is open,
        // OpenEquipComposeCallback force-closes the UI_SystemSec UI.
        GTWindowManager.OpenWindow(scene, "ui/scene_smithy/equipCompose", GTWindow.WindowLayer.Window, typeof(FTWindowSmithy), OpenEquipComposeCallback);
    }

    public void OpenSmithyWindow()
    {
        // Reopens the smithy on the last tab chosen through OpenSmithyWindowByType, or on equipUp
        // if none has been chosen since Start.
        OpenSmithyWindowByType(curSmithyType);
    }


	/// <summary>
	/// Returns true only when the window open was issued. For equipUp it returns false when the
	/// intensify system is locked or the equipment is still in the bag. Every other type is passed
	/// to OpenSmithyWindowByType.
	/// </summary>
	public bool OpenSmithyWindow(SmithyType smithyType, bool inBag, long gmid)
	{
		if (smithyType == SmithyType.equipUp)
		{
			if (!Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, true))
			{
				return false;
			}

			// Reinforcing requires worn equipment, so a bag item shows the localized prompt and
			// opens nothing.
			if (inBag)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("wear equip to reinforce"));
				return false;
			}

			// This branch does not change curSmithyType. The window opens with whatever tab value
			// was last stored.
			curGmid = gmid;

			GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
			GTWindowManager.OpenWindow(scene, "ui/scene_smithy/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy), ShowSmithyAndEquip);

			return true;
		}

		// Non-equipUp types go through the same unlock check against NPG_INTENSIFY and also store
		// the type as the current tab.
		return OpenSmithyWindowByType(smithyType);
	}

	/// <summary>
	/// Callback run once the smithy window is open. It gives the UI_Promote panel the equipment to
	/// preselect.
	/// </summary>
	private void ShowSmithyAndEquip(GTWindow ui)
	{
		// Relies on the prefab hierarchy. If the path or the component is missing, the step is
		// skipped silently and no equipment is preselected.
		Transform upUtil = ui.transform.Find("Camera/Anchor/Panel/1");
		if (upUtil != null)
		{
			UI_Promote upUI = upUtil.GetComponent<UI_Promote>();
			if (upUI != null)
			{
				upUI.firstGmid = curGmid;
			}
		}
	}


	/// <summary>
	/// Returns false without changing curSmithyType when the system is locked. Otherwise it stores
	/// the type and then opens the window, so the window can read the new tab.
	/// </summary>
	public bool OpenSmithyWindowByType(SmithyType smithyType)
	{
		if (!Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, true))
		{
			return false;
		}

		curSmithyType = smithyType;

        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_smithy/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy), ShowSmithyByType);

        return true;
    }

    private void ShowSmithyByType(GTWindow ui)
    {
        // Registers the opened window with GTWindowManager's close handling. Windows opened
        // through the equipUp path use ShowSmithyAndEquip instead and skip this call.
        GTWindowManager.SetCloseDelegate(ui);
    }

#region 装备合成界面

    private void OpenEquipComposeCallback(GTWindow ui)
    {
        UI_SystemSec.ForceCloseUI();
    }
#endregion

    /// <summary>
    /// Returns false on every call, so callers always see the window as not opened.
    /// </summary>
    public bool OpenReinforceWindow(long ticketGmid, uint ticketTypeid)
    {
        return false;
    }

    public bool OpenSagecraftWindow(long gemGmid, uint gemTypeid)
    {
        return false;
    }
	#region net
	/// <summary>
	/// Loads the compose table data, then asks the server for every intensify attribute. The reply
	/// fills SmithyManager through ProceeAddReinforceProp.
	/// </summary>
	public override void OnPlayerLogin()
	{
		EquipComposeManager.GetMangager().GetDataFromTabel();
        RequestPlayerAllReinProp();
	}

	public override void OnPlayerLogout()
	{
		EquipComposeManager.GetMangager().ClearCache();
		// Logout goes through OnDestroy, which unregisters all three handler tables and clears the
		// SmithyManager cache.
		OnDestroy();
	}

    /// <summary>
    /// If the logic client is not available yet, nothing is registered and no smithy replies will
    /// reach this model.
    /// </summary>
    void InitNetWorkCommand()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
            client.RegisterMessageHandler(GoodsCOMMANDS, OnRecvGoodsMessage);
            client.RegisterMessageHandler(Update_COMMANDS, OnRecvUpdateMessage);
        }
    }

    /// <summary>
    /// Removes the same three tables and callbacks that InitNetWorkCommand added. Each removal must
    /// match its registration pair exactly to detach it.
    /// </summary>
    void OnDestroy()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
            client.UnRegisterMessageHandler(GoodsCOMMANDS, OnRecvGoodsMessage);
            client.UnRegisterMessageHandler(Update_COMMANDS, OnRecvUpdateMessage);
        }

        // The manager is only set once Start has run, so this check covers a logout or destroy
        // that happens before Start.
        if (m_smithyManager != null)
        {
            m_smithyManager.ClearCache();
        }
    }

    // 请求强化消息
    void RequestReinforceMsg(long gmid)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Each sender raises the counter only when a client exists, so a send that fails for
            // lack of a client leaves the count unchanged.
            sendPackNum++;
            GM_SmithyReInforce req = new GM_SmithyReInforce();
            req.gmid = gmid;
            client.SendProtoBuf<GM_SmithyReInforce>((int)GameMessage.GM_SMITHY_REINFORCE, req);
        }
    }

    // 请求增加属性
    void RequestAdditionMsg(RequestAddition req)
    {
        // A null request returns before the counter changes.
        if (req == null)
            return;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            sendPackNum++;
            GM_SmithyAddition send = new GM_SmithyAddition();
            send.GMID = req.m_GMID;
            send.SlotID = req.m_Slot;
            client.SendProtoBuf<GM_SmithyAddition>((int)GameMessage.GM_SMITHY_ADDITION, send);
        }
    }

    // 请求重置增加属性
    void RequestAdditionAfreshMsg(RequestAdditionAfresh req)
    {
        // A request with null slots is dropped entirely. An empty slot list is still sent, with no
        // slots.
        if (req == null || req.slots == null)
            return;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            sendPackNum++;
            GM_AdditionAfresh send = new GM_AdditionAfresh();
            send.gmid = req.m_GMID;
            send.vip = req.isVipAfresh;
            if (req.slots != null)
            {
                // Slots are copied one by one into the protobuf's slot list rather than by
                // assigning the list.
                for (int i = 0; i < req.slots.Count; ++i)
                {
                    send.slots.Add(req.slots[i]);
                }
            }
            client.SendProtoBuf<GM_AdditionAfresh>((int)GameMessage.GM_SMITHY_ADDITION_AFRESH, send);
        }
    }

    // 请求技艺
    void RequestSagecraft(RequestSagecraft req)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            sendPackNum++;
            GM_SmithySagecraft send = new GM_SmithySagecraft();
            send.GMID = req.m_GMID;
            send.AssitGMID = req.m_AssitGmid;
            client.SendProtoBuf<GM_SmithySagecraft>((int)GameMessage.GM_SMITHY_SAGECRAFT, send);
        }
    }

    // 请求 重铸
    void RequestForge(RequestForge req)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            sendPackNum++;
            GM_SmithyForge send = new GM_SmithyForge();
            send.GMID = req.m_GMID;
            send.PackID = req.m_PackId;
            send.Grid = req.m_Grid;
            client.SendProtoBuf<GM_SmithyForge>((int)GameMessage.GM_SMITHY_FORGE, send);
        }
    }

    // 请求镶入宝石消息
    void RequestGemSet(RequestGemSet req)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            sendPackNum++;
            GM_SmithyGemSet send = new GM_SmithyGemSet();
            send.GMID = req.m_GMID;
            send.HoleID = req.m_HoleId;
            send.GemTypeID = req.m_GemTypeId;
            client.SendProtoBuf<GM_SmithyGemSet>((int)GameMessage.GM_SMITHY_SETGEM, send);
        }
    }

    // 请求开孔消息
    void RequestGemHole(RequestGemHole req)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            sendPackNum++;
            GM_SmithyGemHole send = new GM_SmithyGemHole();
            send.GMID = req.m_GMID;
            send.HoleID = req.m_HoleId;
            client.SendProtoBuf<GM_SmithyGemHole>((int)GameMessage.GM_SMITHY_GEW_HOLE, send);
        }
    }

    // 请求宝剑升星
    void RequestUpStar(RequestUpStar req)
    {
        if (req == null)
            return;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            sendPackNum++;
            GM_SmithyUpStar send = new GM_SmithyUpStar();
            send.gmid = req.m_GMID;
            // A null or empty equipment list sends the request with an empty equip list.
            if (req.m_Equip != null && req.m_Equip.Count > 0)
            {
                foreach (var pair in req.m_Equip)
                    send.equip.Add(pair);
            }
            client.SendProtoBuf<GM_SmithyUpStar>((int)GameMessage.GM_SMITHY_UPSTAR, send);
        }
    }

	/// <summary>
	/// 请求装备强化转移
	/// </summary>
	/// <param name="gmid"></param>
	void RequestReinforceTransfer(long gmid)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			sendPackNum++;
			GM_ReinforceTransfer send = new GM_ReinforceTransfer();
			send.targmid = gmid;
			client.SendProtoBuf<GM_ReinforceTransfer>((int)GameMessage.GM_REINFORCE_TRANSFER, send);
		}
	}

    // 请求装备提升信息
    void RequestAllEquip()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            sendPackNum++;
            // The request has no body. Its reply, GM_RETURN_EQUIP_UPGRADEINFO, goes through
            // ProcessEquipPromoteInfo.
            client.SendMessageEmpty((int)GameMessage.GM_REQUEST_EQUIP_UPGRADEINFO);
        }
    }

    //  请求装备提升
    void RequestUpEquip(GM_EquipUpgrade pdata)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            sendPackNum++;
            client.SendProtoBuf<GM_EquipUpgrade>((int)GameMessage.GM_EQUIP_UPGRADE, pdata);
        }
    }

    // 请求角色战斗力的 玩家属性
    void RequestPlayerAllReinProp()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        sendPackNum++;
        // Bodyless request whose reply is handled by ProceeAddReinforceProp.
        client.SendMessageEmpty((int)GameMessage.GM_IntensifyAttribute_Open);
    }

    // 升级玩家一条的属性
    public void RequestReinPlayerOneProp(bool useDiamond, int index)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
            return;
        sendPackNum++;
        GM_IntensifyAttribute_Request send = new GM_IntensifyAttribute_Request();
        // The wire type is 1 when paying with diamonds and 0 otherwise. Example:
        // RequestReinPlayerOneProp(true, 3) sends type 1 with attrIndex 3.
        if (useDiamond)
            send.type = 1;
        else
            send.type = 0;
        send.attrIndex = index;
        client.SendProtoBuf<GM_IntensifyAttribute_Request>((int)GameMessage.GM_IntensifyAttribute, send);
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // The counter is lowered before dispatch, including for commands the switch does not
        // match.
        sendPackNum--;
        if (sendPackNum < 0)
        {
            sendPackNum = 0;
        }

        // Commands that are registered but not listed in the switch are ignored after the
        // decrement.
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_SMITHY_REINFORCE_RETURN:           // 强化返回
                ProcessReinforceResult(packet);
                break;

            case GameMessage.GM_SMITHY_ADDITION_RETURN:
                ProcessAdditionResult(packet);    // 修改洗炼属性
                break;

            case GameMessage.GM_SMITHY_ADDITION_AFRESH_RETURN:
                ProcessAdditionAfreshResult(packet);  // 修改洗炼属性
                break;

            case GameMessage.GM_SMITHY_SAGECRAFT_RETURN:
                ProcessSagecraftResult(packet);   // 修改技艺属性
                break;

            case GameMessage.GM_SMITHY_FORGE_RETURN:  // 重铸属性
                ProcessForgeResult(packet);
                break;

            case GameMessage.GM_SMITHY_SETGEM_RETURN:
                ProcessInlayResult(packet);       // 修改镶嵌信息
                break;

            case GameMessage.GM_SMITHY_GEW_HOLE_RETURN:
                ProcessHoleResult(packet);
                break;

            //  以下  装备提升

            case GameMessage.GM_RETURN_EQUIP_UPGRADEINFO:
                ProcessEquipPromoteInfo(packet);        // 获得装备提升信息
                break;

            case GameMessage.GM_EQUIP_UPGRADE_RETURN:      // 装备提升请求返回
                ProcessEquipPromoteResult(packet);
                break;
                
            case GameMessage.GM_IntensifyAttribute_Open_Return:         //  请求的玩家属性
                ProceeAddReinforceProp(packet);
                break;

            case GameMessage.GM_IntensifyAttributeResult:               //  升级玩家一条属性
                ProceeUpdateReinforceProp(packet);
                break;
        }
    }

	public void RequestUseReinforceTIcket(long ticketGmid, long equipGmid)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			// This sender does not raise sendPackNum. Its reply comes back through
			// OnRecvGoodsMessage, which does not lower it either.
			GM_ReinforceTicket send = new GM_ReinforceTicket();
			send.tickid = ticketGmid;
			send.equipid = equipGmid;
			client.SendProtoBuf<GM_ReinforceTicket>((int)GameMessage.GM_SMITHY_REINFORCE_TICKET, send);
		}

    }

    /// <summary>
    /// 时装合成请求，此gridList中只传前2个用来合成的时装信息
    /// </summary>
    /// <param name="gridList"></param>
    private void RequestFashionCompose(List<GridObject> gridList)
    {
        // Needs at least two entries, and both of the first two must be non-null. Any entries
        // after the first two are ignored.
        if (gridList == null || gridList.Count < 2)
        {
            return;
        }

        if (gridList[0] == null || gridList[1] == null)
        {
            return;
        }

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_FashionCompose compose = new GM_FashionCompose();
            compose.agmid = gridList[0].gmid;
            compose.bgmid = gridList[1].gmid;
            client.SendProtoBuf<GM_FashionCompose>((int)GameMessage.GM_FASHION_COMPOSE, compose);
        }
    }

    /// <summary>
    /// 装备合成请求
    /// </summary>
    /// <param name="typeId"></param>
    private void RequestEquipCompose(int typeId)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_EquipCompose compose = new GM_EquipCompose();
            compose.dsttype = typeId;
            client.SendProtoBuf<GM_EquipCompose>((int)GameMessage.GM_EQUIP_COMPOSE, compose);
        }
    }

	#region 处理服务器数据
	/// <summary>
	/// Dispatch for ticket and compose replies. It leaves sendPackNum untouched.
	/// </summary>
	void OnRecvGoodsMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage command = (GameMessage)packet.command;
		switch (command)
		{
			case GameMessage.GM_SMITHY_REINFORCE_TICKET_RETURN:
				ProcessUseReinforceTicket(packet);
				break;

            case GameMessage.GM_FASHION_COMPOSE_RETURN: // 时装合成返回
                ProcessFashionCompose(packet);
                break;
            case GameMessage.GM_EQUIP_COMPOSE_RETURN:   // 装备合成返回
                ProcessEquipCompose(packet);
                break;
		}
	}

	void ProcessUseReinforceTicket(GTNetPacket packet)
	{
		GM_ReinforceTicketReturn r = FTGameClient.DeserializeProtoBuf<GM_ReinforceTicketReturn>(packet);
		// Caches the extras model on the first ticket reply, whatever the result.
		if (extrasModel == null)
		{
			extrasModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
		}

		if (r.result == 0)
		{
			BagObject obj = PlayerBagManager.getInstance().GetObjectByGmid(r.equipid);
			if (obj != null)
			{
			}
		}

		// The view gets the whole reply on success and on failure alike.
		updateView("UpdateUseTicketResult", r);
    }

    // 时装合成返回
    private void ProcessFashionCompose(GTNetPacket packet)
    {
        GM_FashionComposeResult result = FTGameClient.DeserializeProtoBuf<GM_FashionComposeResult>(packet);
        if (result == null)
        {
            return;
        }

        // Result 6 shows the generic "server exception" key. Every other result builds its own
        // key.
        if (result.result == 6)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("server exception"));
        }
        else
        {
            // Builds a per-result localization key. Example: result 2 becomes
            // "FashionComposeResult 2", and result 0 becomes "FashionComposeResult 0".
            string param = Localization.Localize(result.result.ToString().Insert(0, "FashionComposeResult "));
            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, param);
            // On success, the goods-received UI also opens, showing one item of the new fashion
            // type.
            if (result.result == 0)
            {
                RecieveGoodsInfo info = new RecieveGoodsInfo();
				info.typeid = result.newfashiontype;
				info.count = 1;
                GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(info, "title_fashion");
            }
        }
            
        // Views receive only the numeric result, including for result 6.
        updateView("ReturnFashionComposeResult", result.result);
    }

    // 装备合成返回
    private void ProcessEquipCompose(GTNetPacket packet)
    {
        GM_EquipComposeReturn result = FTGameClient.DeserializeProtoBuf<GM_EquipComposeReturn>(packet);
        // The view is notified before the null check, so it can receive a null reply.
        updateView("ReturnEquipComposeResult", result);

        // The follow-up steps run only for a non-null reply with result 0.
        if (result != null && result.result == 0)
        {
            {
                GoodsRecieveManager manager = GoodsRecieveManager.GetManager();
                // Clears the receive list first, so the popup shows only the single composed item
                // of type dsttype.
                manager.CleaGoodsList();

				RecieveGoodsInfo info = new RecieveGoodsInfo();
				info.typeid = result.dsttype;
				info.count = 1;
				manager.OpenGoodsRecieveUI(info);
            }

            // A second notification, sent after the receive UI opens, tells views that the compose
            // succeeded.
            updateView("EquipComposeSuccess", null);
        }
    }
    #endregion

#region 处理服务器返回的装备锻造系统的消息
    //处理强化结果
    void ProcessReinforceResult(GTNetPacket packet)
    {
        // Caches the extras model and looks up the reinforced equipment by gmid. The view then
        // gets the whole reply, whatever the outcome.
        GM_SmithyReInforceReturn r = FTGameClient.DeserializeProtoBuf<GM_SmithyReInforceReturn>(packet);
        if (extrasModel == null)
        {
            extrasModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        }

        GM_ExReinforceInfo info = r.reinforce;
        if (info != null)
        {
        }

        BagObject obj = PlayerBagManager.getInstance().GetObjectByGmid(r.gmid);
        if (obj != null)
        {
        }
        updateView("NoticeUpdateReinforceView", r);
    }

    //增加属性
    void ProcessAdditionResult(GTNetPacket packet)
    {
        GM_SmithyAdditionReturn r = FTGameClient.DeserializeProtoBuf<GM_SmithyAdditionReturn>(packet);
        // Addition info is written to the extras model only on EResult_Ok.
        if (r.Result == (int)GM_SmithyAdditionReturn.EResult.EResult_Ok)
        {
            if (extrasModel == null)
            {
                extrasModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
            }
            extrasModel.UpdateAdditionInfo(r.GMID, r.addition);
        }
        // The grade is pushed to Equip_Extra_Info on every reply, not only on success. The view
        // update follows.
        Equip_Extra_Info.getinstance().ChangeData(r.GMID, r.grade);
        updateView("UpdateAdditionView", r);
    }

    //重置属性
    void ProcessAdditionAfreshResult(GTNetPacket packet)
    {
        GM_AdditionAfreshReturn r = FTGameClient.DeserializeProtoBuf<GM_AdditionAfreshReturn>(packet);
        // Same flow as ProcessAdditionResult, except that success is result 0 and the fields are
        // read from the afresh reply.
        if (r.result == 0)
        {
            if (extrasModel == null)
            {
                extrasModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
            }
            extrasModel.UpdateAdditionInfo(r.gmid, r.addition);
        }
        Equip_Extra_Info.getinstance().ChangeData(r.gmid, r.grade);
        updateView("UpdateAfreshView", r);
    }

    //技艺属性
    void ProcessSagecraftResult(GTNetPacket packet)
    {
        GM_SmithySagecraftReturn r = FTGameClient.DeserializeProtoBuf<GM_SmithySagecraftReturn>(packet);
        // Sagecraft info is stored only on EResult_Ok, but the grade change and view update run
        // for every reply.
        if (r.result == (int)GM_SmithySagecraftReturn.EResult.EResult_Ok)
        {
            if (extrasModel == null)
            {
                extrasModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
            }
            extrasModel.UpdateSagecraftInfo(r.GMID, r.sagecrafe);
        }
        Equip_Extra_Info.getinstance().ChangeData(r.GMID, r.grade);
        updateView("UpdateSagecraftView", r);
    }

    //处理宝剑重铸回复消息
    void ProcessForgeResult(GTNetPacket packet)
    {
        GM_SmithyForgeReturn r = FTGameClient.DeserializeProtoBuf<GM_SmithyForgeReturn>(packet);
        if (r.Result == (int)GM_SmithyForgeReturn.EResult.EResult_Ok)
        {
        }
        // Views receive only the result code, not the reply object.
        updateView("UpdateForgeView", r.Result);
    }

    //处理镶入宝石回复消息
    void ProcessInlayResult(GTNetPacket packet)
    {
        // Writes gem info on success. The grade and the view are updated regardless.
        GM_SmithyGemSetReturn r = FTGameClient.DeserializeProtoBuf<GM_SmithyGemSetReturn>(packet);
        if (r.Result == (int)GM_SmithyGemSetReturn.EResult.EResult_Ok)
        {
            if (extrasModel == null)
            {
                extrasModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
            }
            extrasModel.UpdateInlayInfo(r.GMID, r.geminfo);
        }
        Equip_Extra_Info.getinstance().ChangeData(r.GMID, r.grade);
        updateView("UpdateInlayView", r);
    }

    //处理装备开孔返回消息
    void ProcessHoleResult(GTNetPacket packet)
    {
        // Opening a hole updates the same inlay info as setting a gem, but this reply does not
        // push a grade change.
        GM_SmithyGemHoleReturn r = FTGameClient.DeserializeProtoBuf<GM_SmithyGemHoleReturn>(packet);
        if (r.Result == (int)GM_SmithyGemHoleReturn.EResult.EResult_Ok)
        {
            if (extrasModel == null)
            {
                extrasModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
            }
            extrasModel.UpdateInlayInfo(r.GMID, r.geminfo);
        }
        updateView("UpdateHoleView", r);
    }

    //  处理装备提升信息返回
    void ProcessEquipPromoteInfo(GTNetPacket packet)
    {
        GM_AllEquipUpgrade r = FTGameClient.DeserializeProtoBuf<GM_AllEquipUpgrade>(packet);
        // Null replies and replies without items return without notifying any view.
        if (r == null)
            return;
        if (r.item == null)
            return;
        // Each item is passed to SmithyManager in turn, so a reply with several items updates
        // several equipment levels.
        foreach (GM_EquipUpgradeItem t in r.item)
        {
            m_smithyManager.UpdateEquipLevel(t);
        }
    }
    // 处理装备提升 结果
    void ProcessEquipPromoteResult(GTNetPacket packet)
    {
        GM_EquipUpgradeReturn r = FTGameClient.DeserializeProtoBuf<GM_EquipUpgradeReturn>(packet);
        if (r == null)
            return;
        // Ok updates the level, result 3 shows the "server exception" key, and any other result
        // builds its own key.
        if (r.result == (int)GM_EquipUpgradeReturn.EResult.EResult_Ok)
        {
            m_smithyManager.UpdateEquipLevel(r.iteminfo);
        }
		else if (r.result == 3)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("server exception"));
		}
		else
		{
			// Example: result 5 becomes the key "EquipUpgradeResult 5". The view is notified after
			// the prompt in every case except a null reply.
			PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize(r.result.ToString().Insert(0, "EquipUpgradeResult ")));
		}

        updateView("UpdateEquipUpResult", r);
    }

    //  处理 玩家角色的属性
    void ProceeAddReinforceProp(GTNetPacket packet)
    {
        GM_InstensifyAttribute_All r = FTGameClient.DeserializeProtoBuf<GM_InstensifyAttribute_All>(packet);
        if (r == null)
            return;
        // An empty attribute list returns early, leaving SmithyManager's player properties as they
        // were.
        if (r.allAttr == null || r.allAttr.Count == 0)
            return;
        foreach (GM_InstensifyAttribute_PerValue t in r.allAttr)
        {
            // Each server entry becomes a new PropertyReinforce holding its index and current
            // level before it is added to the manager.
            PropertyReinforce temp = new PropertyReinforce();
            temp.index = t.index;
            temp.level = t.curLevel;
            m_smithyManager.AddPlayerProp(temp);
        }
    }

    // 处理 升级玩家一条消息后返回
    void ProceeUpdateReinforceProp(GTNetPacket packet)
    {
        GM_IntensifyAttribute_Result r = FTGameClient.DeserializeProtoBuf<GM_IntensifyAttribute_Result>(packet);
        if (r == null)
            return;
        // The manager updates only on Ok, but the view is always notified so it can react to a
        // failure too.
        if (r.result == (int)GM_IntensifyAttribute_Result.EResult.EResult_Ok)
        {
            m_smithyManager.UpdatePlayerProp(r.index, r.curIntensifyLevel);
        }
        updateView("UpdateOneReinforceProp", r);
    }
    #endregion

    // 处理更新消息
    void OnRecvUpdateMessage(FTGameClient client, GTNetPacket packet)
    {
        // Handles only the daily wash-count push. Other commands are ignored.
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_NOTIFY_AFRESH_DAILYCOUNT:
                {
                    ProcessAfreshCount(packet);  // 修改可用次数
                    break;
                }
        }
    }

    // 处理洗练可用次数
    void ProcessAfreshCount(GTNetPacket packet)
    {
        GM_NotifyAfreshDailyCount r = FTGameClient.DeserializeProtoBuf<GM_NotifyAfreshDailyCount>(packet);
        // Passes the server's remaining wash count straight to SmithyManager and notifies no view.
        m_smithyManager.UpdateAfreshCount(r.afreshcount);
    }
	
    #endregion
}
