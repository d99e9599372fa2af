/*
 * Acts as the model registered as Model_ViewProfile, sitting between the logic network client and
 * its view. Start registers OnRecvMessage for the command ids in COMMANDS and fetches the trade
 * model, and OnDestroy unregisters the same ids. Incoming packets are switched on their command,
 * deserialized into protobuf types, and forwarded to the view with updateView using a method-name
 * string. The request methods fetch the logic client again on each call, build a protobuf message
 * and send it with a numeric command id. They send nothing when the client is missing, and the
 * role requests also send nothing when the id is not positive.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class ViewProfile_Model : BaseModel 
{
	private FTGameClient m_Client;
    private TradeModel m_trade_model = null;

    public ViewProfile_Model()
		:base(Model_Type.Model_ViewProfile)
	{
		
	}

    /// <summary>
    /// One static array serves both registration and unregistration, so the two calls always name
    /// the same commands.
    /// </summary>
    private static int[] COMMANDS = { 522, 13556 };

	void Start () 
	{
        // Runs the base model's start before the network handlers are registered and the trade
        // model is looked up.
        base.Start();
		InitNetWorkCommand();
        // The "as" cast yields null if the trade model is missing or of another type; SetPlayerID
        // checks for that.
        m_trade_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trade) as TradeModel;
	}

	private void InitNetWorkCommand()
	{
		
		// Kept in m_Client so OnDestroy unregisters from the same client; if it is null here, no
		// handler is registered and OnDestroy does nothing.
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(m_Client != null)
		{
			m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}
	
	private void OnDestroy()
	{
		if(m_Client != null)
		{
			m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

#region Brush_Message
    void RequestBuyOrRepoObject(NpcShop_BuyObjectPack redata) 
	{
		// Each request overwrites m_Client with a fresh lookup, which also changes the client
		// OnDestroy later unregisters from.
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_NpcShop_BuyObjectPack data = new GM_NpcShop_BuyObjectPack();
		data.typeid = redata.object_id;
		data.objectnum = redata.object_num;
		data.flag = redata.operate_flag;

		if(m_Client != null)
		{
			m_Client.SendProtoBuf(14600, data);
		}
	}

	void RequestSellObject(NpcShop_SellObjectPack redata)
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_NpcShop_SellObjectPack data = new GM_NpcShop_SellObjectPack();
		data.packid = redata.pack_id;
		// The pack's object id and count are cast to int to fit the outgoing message fields.
		data.typeid = (int)redata.object_id;
		data.objectnum = (int)redata.object_num;
		data.grid = redata.grid_id;
		if(m_Client != null)
		{
			m_Client.SendProtoBuf(14602, data);
		}
	}
	
	void RequestRoleAllInfo(int playerid)
	{
        
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		PBMessage.GM_RoleIdRequest data = new PBMessage.GM_RoleIdRequest();
		data.roleId = playerid;
		// An id of zero or below sends nothing, even when the client exists.
		if(m_Client != null && playerid > 0)
		{
			m_Client.SendProtoBuf(520, data);
		}
	}

	void SendRoleAllInfoMsg(int playerid)
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		GM_QueryOtherPlayer data = new GM_QueryOtherPlayer();
		data.targetid = playerid;
		if(m_Client != null && playerid > 0)
		{
			// Same guard as RequestRoleAllInfo, but this builds a GM_QueryOtherPlayer message
			// keyed by targetid.
			m_Client.SendProtoBuf(13555, data);
		}
	}
#endregion

#region event_to_messagerecv
	void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		// Commands other than the two cases below fall through the switch and are ignored.
		GameMessage command = (GameMessage)packet.command;
		switch (command)
		{
		case GameMessage.GM_ROLE_BASEINFO_RETURN:
			ProcessRoleBaseInfoRecv(packet);
			break;

		case GameMessage.GM_OTHERPLAYER_RETURN:
			ProcessRoleAllInfoRecv(packet);
			break;
		}
	}
#endregion
	#region RoleInfo
	void ProcessRoleAllInfoRecv(GTNetPacket packet)
	{
		// A null result skips the view update, so the view keeps what it showed before.
		GM_OtherPlayerResult data_789 = FTGameClient.DeserializeProtoBuf<GM_OtherPlayerResult>(packet);
		if (data_789 != null)
		{
			updateView("UpdateAllRoleInfo", data_789);
		}
	}

	void ProcessRoleEquipmentRecv(GTNetPacket packet)
	{
		GM_NpcShop_SellListAllPack data_932 = FTGameClient.DeserializeProtoBuf<GM_NpcShop_SellListAllPack>(packet);
        // Also requires a non-null selllist, so the view never receives a pack without its list.
        if (data_932 != null && data_932.selllist != null)
		{
			updateView("SetShopRepoObjectInfo", data_932);
		}

	}

	void ProcessRoleFashionRecv(GTNetPacket packet)
	{
		GM_NpcShop_SellListAllPack data_932 = FTGameClient.DeserializeProtoBuf<GM_NpcShop_SellListAllPack>(packet);
		if (data_932 != null)
		{
		}
	}
		
	
	void ProcessRoleBaseInfoRecv(GTNetPacket packet)
	{
		GM_CheckRoleInfo data_515 = FTGameClient.DeserializeProtoBuf<GM_CheckRoleInfo>(packet);
		if (data_515 != null)
		{
			// The view's SetDisplayRolePropertyInfo receives the deserialized role info.
			updateView("SetDisplayRolePropertyInfo", data_515);
		}
	}
#endregion
	void SetPlayerID(int id)
	{
        if (m_trade_model != null)
        {
            // Records the viewed player as the trade model's other party; without a trade model
            // the id is dropped.
            m_trade_model.OtherPlayerID = id;
        }
	}

	private void ViewPlayerInfo(int playerid)
	{
		GTScene a_scene = GTSceneManager.GetManager().GetCurrentScene(); 
        string a_uiName = "ui/scene_view_profile/ui";
		// Unlike the manager's profile window, this opens the "ui" path on the SubWindow layer
		// with no open callback, so nothing keeps a reference to the window.
		GTWindowManager.OpenWindow(a_scene,	a_uiName, GTWindow.WindowLayer.SubWindow, typeof(FTWindowViewProfile));
	}


}
