/*
 * Network model behind the wishing-well window. It registers OnRecvMessage for its COMMANDS on the
 * logic client and hooks the main-UI button that opens the window. The view triggers RequestData
 * and RequestWish by name through notifyfunction. Each reply is deserialized and forwarded to the
 * view with updateView under the handler names the view registered.
 */
using UnityEngine;
using ZalveFen;

public class Wishwell_Model : BaseModel
{
	public Wishwell_Model() : base(Model_Type.Model_Wishwell)
    {}

	/// <summary>
	/// Commands routed to OnRecvMessage; the same array must be used for registering and
	/// unregistering.
	/// </summary>
	private static int[] COMMANDS = 
	{
		16101,
		16103
	}; 
	
	void Start()
	{
		base.Start();
		ModelID = Model_Type.Model_Wishwell;
		InitNetWorkCommand();

		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_VOW, OpenWishWindow);
	}

	public override void OnPlayerLogout()
	{
		// Logging out unregisters the network handlers, as destruction does.
		OnDestroy();
	}

	void OnDestroy()
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if(client != null) 
		{
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage); 
		}
	} 

	#region 网络相关
	void InitNetWorkCommand()
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if(client != null) 
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	void OpenWishWindow()
	{
		GTScene crtScene = GTSceneManager.GetManager().GetCurrentScene();
		// The callback attaches the window's close handling once the window has opened.
		GTWindowManager.OpenWindow(crtScene, "ui/scene_wishwell/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy), OpenWishCallback); 
	}

	void OpenWishCallback(GTWindow ui)
	{
		GTWindowManager.SetCloseDelegate(ui);
	}

	void RequestData()
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if(client != null) 
		{
			// Sends an empty request that has no payload; the answer arrives in OnRecvMessage.
			client.SendMessageEmpty(16100); 
		}
	}

	void RequestWish()
	{
		FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if(client != null) 
		{
			client.SendMessageEmpty(16102); 
		}
	}

	void OnRecvMessage(FallenTitan.FTGameClient client, GTNetPacket packet)
	{
		switch((GameMessage)packet.command)
		{
		case GameMessage.GM_WISHWELL_OPEN_RESULT:
			PBMessage.GM_WishWell_OpenResult data = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_WishWell_OpenResult>(packet);
			// These strings must match the handler names the view registered with
			// RegisterViewObject.
			updateView("UpdateDataReuslt", data);
			break;
		case GameMessage.GM_WISHWELL_RESULT:
			PBMessage.GM_WishWell_Result datar = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_WishWell_Result>(packet);
			updateView("UpdateWishResult", datar);
			break;
		default:
			break;
		}
	}
	#endregion
}
