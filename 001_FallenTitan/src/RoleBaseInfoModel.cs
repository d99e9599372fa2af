/*
 * Model for the local player's base info. Start registers the COMMANDS handler on the Logic
 * client, the HP/MP events, the role-name event and the equip button; OnDestroy removes all of
 * these except the button. OnRecvMessage dispatches by command: handlers write values into
 * FTPlayerLocal.roleInfo through ForChangeValue, then push "RoleBaseInfoChange" to the views, and
 * some also push "UpDateRole_Info". Show_Attri_Change links two handlers: an int32 change that is
 * not property 2 sets it, and the next fight-data notify passes it to CompareFightData and then
 * clears it.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;

////////////////////////////////////////////////////////////////////////////////
// 人物基本信息

public class RoleBaseInfoModel : BaseModel
{
    /// <summary>
    /// Logic client captured in InitNetWorkCommand; if it is null, no handlers are registered and
    /// SendVipCommand sends nothing.
    /// </summary>
    FTGameClient client;

    /// <summary>
    /// When true, the next fight-data update is compared with floating effects shown; it is reset
    /// after every fight-data update.
    /// </summary>
    bool Show_Attri_Change;

    public delegate void UpdateMutableDelegate(int max, int current);

    public RoleBaseInfoModel() : base(Model_Type.Model_RoleBaseInfo)
    {
    }

    /// <summary>
    /// Fifteen commands, with one array used for both register and unregister so the two always
    /// match. Commands with no case in OnRecvMessage are received and ignored.
    /// </summary>
    static int[] COMMANDS = new int[]{
        (int)GameMessage.GM_NOTIFY_MONEYCHANGE, (int)GameMessage.GM_NOTIFY_GOLDCHANGE, (int)GameMessage.GM_NOTIFY_SCORECHANGE, (int)GameMessage.GM_NOTIFY_COMMON_CHANGE, (int)GameMessage.GM_NOTIFY_EXPCHANGE, (int)GameMessage.GM_NOTIFY_TIREDVALUE_CHANGE,
        (int)GameMessage.GM_REQUEST_PLAYERVIP_RETURN, (int)GameMessage.GM_NOTIFY_HONOR_CHANGE, (int)GameMessage.GM_NOTIFY_FIGHTVAL_CHANGE, (int)GameMessage.GM_NOTIFY_CHANGE_int32, (int)GameMessage.GM_NOTIFY_CHANGE_float, (int)GameMessage.GM_NOTIFY_CHANGE_LONG64,
        (int)GameMessage.GM_NOTIFY_CHANGE_xstring, (int)GameMessage.GM_NOTIFY_FIGHTDATA_CHANGE, (int)GameMessage.GM_ROLE_BASEINFO_RETURN};
    public void registerBloodDelegate(UpdateMutableDelegate del)
    {
    }


    void Start()
    {
        // The base setup runs first; ModelID is set again here even though Awake already set it.
        base.Start();
        // 初始化Model栏位
        ModelID = Model_Type.Model_RoleBaseInfo;
        InitNetWorkCommand();

        // The HP/MP events are registered with the local player as the third argument, and each
        // handler also checks eveData.ch itself.
        ClientEvent.singleton().registerEvent(
            EventId.HpChange,
            new ClientEvent.EventDelegate(this.HpChange),
            FTPlayerLocal.Instance());

        ClientEvent.singleton().registerEvent(
            EventId.MaxHpChange,
            new ClientEvent.EventDelegate(this.MaxHpChange),
            FTPlayerLocal.Instance());

        ClientEvent.singleton().registerEvent(
            EventId.MpChange,
            new ClientEvent.EventDelegate(this.MpChange),
            FTPlayerLocal.Instance());

        ClientEvent.singleton().registerEvent(
            EventId.MaxMpChange,
            new ClientEvent.EventDelegate(this.MaxMpChange),
            FTPlayerLocal.Instance());

        // Clicking the equip button opens the bag window, followed by the outfit window.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIP, ForOpenOutfitUi);
        Show_Attri_Change = false;

        // Registered with no character argument; UpdateName filters by role id itself.
        ClientEvent.singleton().registerEvent(
            EventId.RoleNameChange,
            new ClientEvent.EventDelegate(this.UpdateName));
    }

    void OnDestroy()
    {
        // Network handlers are removed first, then every event registered in Start.
        OnDestory();

        ClientEvent.singleton().unregisterEvent(
            EventId.HpChange,
            new ClientEvent.EventDelegate(this.HpChange));

        ClientEvent.singleton().unregisterEvent(
            EventId.MaxHpChange,
            new ClientEvent.EventDelegate(this.MaxHpChange));

        ClientEvent.singleton().unregisterEvent(
            EventId.MpChange,
            new ClientEvent.EventDelegate(this.MpChange));

        ClientEvent.singleton().unregisterEvent(
            EventId.MaxMpChange,
            new ClientEvent.EventDelegate(this.MaxMpChange));

        ClientEvent.singleton().unregisterEvent(
            EventId.RoleNameChange,
            new ClientEvent.EventDelegate(this.UpdateName));
    }

    void UpdateName(EventId eve, EventBase eveData)
    {
        // Only a rename of the local role updates the stored name; other characters are ignored.
        if (eveData.ch.id == FTPlayerLocal.roleInfo.m_RoleID)
        {
            FTPlayerLocal.roleInfo.m_Name = eveData.ch.name;
        }
    }

	// 点击人物属性按钮后，打开装备界面（离线换装界面）

	void ForOpenOutfitUi()
	{

        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // The bag window opens as a sub-window, and its open callback then opens the outfit cloth
        // window, so two windows open in order.
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/bagui",
                    GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenOutfitCloth);
	}

    void openwindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/ui", GTWindow.WindowLayer.Window, typeof(FTWindowSmithy));
    }
	void OpenOutfitCloth(GTWindow wind)
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_role_info/outfit_cloth_ui",
                    GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop));
	}
    /// <summary>
    /// 唤醒回调
    /// </summary>
    void Awake()
    {
        // Sets the model type before Start, since Awake runs earlier.
        ModelID = Model_Type.Model_RoleBaseInfo;
    }

    // 网络相关
	void InitNetWorkCommand()
	{	
		client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{
			// The handler is only registered when the Logic client exists.
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	
	
	//注册使用
	void OnDestory()
	{
		if (client != null)
		{
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}	
	}
	
	
	//请求
    public void SendVipCommand()
    {
		if (client != null)
		{
			// Sends an empty request; the reply command is in COMMANDS but has no case in
			// OnRecvMessage.
			client.SendMessageEmpty((int)GameMessage.GM_REQUEST_PLAYERVIP);
		}        
	}

	// 消息处理
	void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		// The raw packet command is cast to GameMessage, and unmatched values do nothing.
		GameMessage cmd = (GameMessage)packet.command;
		switch (cmd)
		{
            case GameMessage.GM_NOTIFY_CHANGE_int32:
                ProcessCommonChangeInt32(packet);
                break;
            case GameMessage.GM_NOTIFY_CHANGE_float:
                ProcessCommonChangeFloat(packet);
                break;
            case GameMessage.GM_NOTIFY_CHANGE_LONG64:
                ProcessCommonChangeLong(packet);
                break;
            case GameMessage.GM_NOTIFY_CHANGE_xstring:
                ProcessCommonChangeString(packet);
                break;
            case GameMessage.GM_NOTIFY_FIGHTVAL_CHANGE:
			{
				GM_UPDATEFightVal msg = FTGameClient.DeserializeProtoBuf<GM_UPDATEFightVal>(packet);
				// The fight value is stored as a long under property 13 of roleInfo, and then the
				// views are refreshed.
				FTPlayerLocal.roleInfo.ForChangeValue(13, (long)msg.fightval);
                updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
			}
                break;
            case GameMessage.GM_NOTIFY_FIGHTDATA_CHANGE:
                ProcessFightData(packet);
                break;
            case GameMessage.GM_ROLE_BASEINFO_RETURN:
                {
                    GM_CheckRoleInfo msg = FTGameClient.DeserializeProtoBuf<GM_CheckRoleInfo>(packet);
                    // Base info for any other role id is dropped here.
                    if (msg.id == FTPlayerLocal.roleInfo.m_RoleID)
                    {
                       // 解析该数据包
                        FTPlayerLocal.Instance().parseRoleBaseInfo(msg);
                        updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
                    }
                }
                break;
		}
	}

    void ProcessFightData(GTNetPacket packet)
    {
        GM_FightDataChangeNotify message = FTGameClient.DeserializeProtoBuf<GM_FightDataChangeNotify>(packet);
        if (message != null)
        {
             // The flag decides whether the comparison shows floating attribute changes; for
             // example, a change to property 5 sets it, so the next fight-data update floats.
             FTPlayerLocal.roleInfo.CompareFightData(message, Show_Attri_Change);//人物属性有改变，产生浮动效果。
        }
        // Cleared even when the message is null, so at most one fight-data update consumes each
        // set.
        Show_Attri_Change = false;
        updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
    }

    void ProcessCommonChangeInt32(GTNetPacket packet)
    {
        GM_Commonint32ChangeNotify data = FTGameClient.DeserializeProtoBuf<GM_Commonint32ChangeNotify>(packet);

        if (data != null)
        {
            // The int value is cast to float before it is stored.
            FTPlayerLocal.roleInfo.ForChangeValue(data.property, (float)data.value);
        }
        updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);

        // Property 2 takes the level-up path: the "RoleLVUp" view, lvUp, a cleared flag so the
        // next fight-data update does not float, and the LocalPlayerLvUp event.
        if (data.property == 2)
        {
            // 进入升级状态
            updateView("RoleLVUp", null);
            FTPlayerLocal.Instance().lvUp();

            Show_Attri_Change = false;

            ClientEvent.singleton().sendEvent( EventId.LocalPlayerLvUp , new EventBase() );
        }
        else 
        {
        // Any other int property arms floating for the next fight-data update.
        Show_Attri_Change = true;
        }
        // Every int32 change also refreshes the status-bar role info.
        broadcastRoleInfor();
    }
    void ProcessCommonChangeFloat(GTNetPacket packet)
    {
        GM_CommonfloatChangeNotify data = FTGameClient.DeserializeProtoBuf<GM_CommonfloatChangeNotify>(packet);

        if (data != null)
        {
            FTPlayerLocal.roleInfo.ForChangeValue(data.property, data.value);
        }
        // Float changes refresh only "RoleBaseInfoChange": no broadcast, and no flag change.
        updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
    }

    void ProcessCommonChangeLong(GTNetPacket packet)
    {
        GM_CommonLONG64ChangeNotify msg = FTGameClient.DeserializeProtoBuf<GM_CommonLONG64ChangeNotify>(packet);

        if (msg != null)
        {
            // 属性标上脏标志
            FTPlayerLocal.roleInfo.ForChangeValue(msg.property, msg.value);
        }
        updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
        // Long changes refresh both the info view and the status bar.
        broadcastRoleInfor();
    }

    void ProcessCommonChangeString(GTNetPacket packet)
    {
    }

    // 从服务端请求人物属性
    void RequestRoleBaseInfo()
    {
        // Sends nothing to the server; it only pushes the current local roleInfo to the views.
        updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
    }

    void UpdateMainViewInform(bool show)
    {
        updateView("UpdateShowInformIcon", show);
    }
    // 全屏刷新状态栏角色信息
    public void broadcastRoleInfor()
    {
        // Pushes the whole roleInfo to the status-bar view under "UpDateRole_Info".
        updateView("UpDateRole_Info", FTPlayerLocal.roleInfo);
    }


    public void HpChange(EventId eve, EventBase eveData)
    {
        // Reference comparison: only events for the local player refresh the view.
        if (eveData.ch == FTPlayerLocal.Instance())
        {
            updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
        }
        else
        {
        }
    }

    public void MaxHpChange(EventId eve, EventBase eveData)
    {
        if (eveData.ch == FTPlayerLocal.Instance())
        {
            updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
        }
        else
        {
        }
    }

    public void MpChange(EventId eve, EventBase eveData)
    {

        // Expects a CharacterIntEvent; any other type makes the cast null, and reading ch then
        // throws.
        if ( (eveData as CharacterIntEvent).ch == FTPlayerLocal.Instance())
        {
            updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
        }
        else
        {
        }
    }

    public void MaxMpChange(EventId eve, EventBase eveData)
    {
        if (eveData.ch == FTPlayerLocal.Instance())
        {
            updateView("RoleBaseInfoChange", FTPlayerLocal.roleInfo);
        }
        else
        {
        }
    }
}
