/*
 * Connects title data to the logic server and the views. On login it loads the title table into
 * TitleManager and requests the role's titles; on logout it clears them. Replies with the two
 * commands in COMMANDS arrive through OnRecvMessage: a title list updates obtained and equipped
 * flags and refreshes the view, and an equip result equips or unequips and notifies views. Start
 * registers the handler and the menu button that opens the title window, and OnDestroy unregisters
 * the same handler.
 */
using PBMessage;

public class Title_Model : BaseModel
{
	public Title_Model() : base(Model_Type.Model_Title){}
	
	private FallenTitan.FTGameClient m_Client;
	
	/// <summary>
	/// One array serves both registration and unregistration, so both cover the same commands.
	/// </summary>
	private static int[] COMMANDS = new int[] { (int)GameMessage.GM_TITLE_RETURN, (int)GameMessage.GM_EQUIP_TITLE_RETURN };
		
	void Start()
	{
		base.Start ();
		InitNetWorkCommand ();
		
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_TITLE, OpenTitleWindow);
	}
	
	public void OpenTitleWindow()
	{
		GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
		ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_title/ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowTitle));
	}
	
	private void InitNetWorkCommand ()
	{
		m_Client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		if( m_Client != null )
		{
			m_Client.RegisterMessageHandler (COMMANDS, OnRecvMessage);
		}
	}
	
	private void OnDestroy ()
	{
		if( m_Client != null )
		{
			m_Client.UnRegisterMessageHandler (COMMANDS, OnRecvMessage);
		}
	}
	
	public override void OnPlayerLogout()
	{
		TitleManager.GetInstance ().ClearTitleData ();
	}
	
	public override void OnPlayerLogin()
	{
		TitleManager.GetInstance ().ReadDatabaseStoreTitleData ();
		RequestTitleOwnInfo ();
	}

	private void RequestTitleOwnInfo ()
	{
		m_Client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		
		GM_RoleIdRequest parm = new GM_RoleIdRequest ();
		parm.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
		
		if (m_Client != null) {
			m_Client.SendProtoBuf<GM_RoleIdRequest> ((int)GameMessage.GM_TITLE_REQUEST, parm);
		}
	}

	private void RequestEquipTitle (int equip_id)
	{
		m_Client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
		
		GM_RoleIdRequest parm = new GM_RoleIdRequest ();
		parm.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
		// The title to equip travels in the userId field of the role request.
		parm.userId = equip_id;
		
		if (m_Client != null) {
			m_Client.SendProtoBuf<GM_RoleIdRequest> ((int)GameMessage.GM_EQUIP_TITLE_REQUEST, parm);
		}
	}
	
	private void OnRecvMessage (FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet) 
	{
		GameMessage command = (GameMessage)packet.command;
		switch (command)
		{
		case GameMessage.GM_TITLE_RETURN:
			ProcessTitleDataRecv(packet);
			break;
		case GameMessage.GM_EQUIP_TITLE_RETURN:
			ProcessEquipTitleRecv(packet);
			break;
		}
	}
	
	private void ProcessTitleDataRecv(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_TitleInfoPack TitleInfoString = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_TitleInfoPack> (packet);
		if ( TitleInfoString != null )
		{
			TitleManager.GetInstance ().UpdateTitleEquipAndObtainData (TitleInfoString);
			updateView("UpdateDisplayTitleInfo", null);
		}
	}
	
	private void ProcessEquipTitleRecv(ZalveFen.GTNetPacket packet)
	{
		PBMessage.GM_Result EquipResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result> (packet);
		// A positive result is the id of the newly equipped title; zero means the current title
		// was removed, and UnEquipCurrentTitle then needs one to be equipped. Negative results
		// change nothing.
		if (EquipResult.m_Result > 0) {
			updateView("UpdateTitleAfterEquiped",EquipResult.m_Result);
			TitleManager.GetInstance().UpdateEquipedTitle(EquipResult.m_Result);
			EquipTitleSuccessTips(EquipResult.m_Result);
			SendEquipedTitleInfoToOther();	
		} 
	else if (EquipResult.m_Result == 0) {
			TitleManager.GetInstance ().UnEquipCurrentTitle ();
			SendEquipedTitleInfoToOther ();
		}
	}
	
	private void EquipTitleSuccessTips (int titleid)
	{
		Title_Detail m_data = TitleManager.GetInstance().GetTitleInfoByTitleID(titleid);
		if(m_data!=null)
		{
			string str = Localization.Localize("title_equipsuccess");
			// The title name is inserted at character 3 of the localized text, so that text must
			// be at least three characters long or Insert throws.
			str=str.Insert(3,m_data.title_name);
			PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, str);
		}
	}
	
	private void SendEquipedTitleInfoToOther ()
	{
		updateView("UpdateTitleInfo", null);
	}
}
