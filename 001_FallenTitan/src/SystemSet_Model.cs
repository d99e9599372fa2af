/*
 * Keeps the player's system settings in step with the logic server and drives the system menu
 * windows. Start registers both command tables with the logic client and hooks three menu buttons.
 * OnPlayerLogin then asks for every setting, and OnRecvMessage routes each reply to a Process
 * method that writes into the SystemSetting singleton, shows a prompt or returns to the role list.
 * Single changes go out through RequestOneSet and come back through ProcessOneSet, which raises
 * SystemSetChange via SendEvent. Notice text is downloaded over HTTP and polled once a second
 * before the notice window opens, and bookmark replies are passed on through updateView.
 */
using System;
using System.Text;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class SystemSet_Model : BaseModel {

	/// <summary>
	/// Commands that OnRecvMessage handles; the same array goes to both register and unregister, so
	/// the two calls stay paired.
	/// </summary>
	private static int[] COMMANDS = 
	{ 
		(int)GameMessage.GM_ALL_SYSTEM_SET_RETURN,
		(int)GameMessage.GM_SET_SYSTEM_RETURN,
		(int)GameMessage.GM_LOGOUT_TO_ROLE_LIST_RETURN,
		(int)GameMessage.GM_KICKOFF_PLAYER,
	};
	/// <summary>
	/// Set by ParseWWWByte before it calls OpenNotice; the notice window reads it when it starts.
	/// </summary>
	public string noticeContent;
	/// <summary>
	/// Setting whose reply should produce an on-screen prompt in ProcessOneSet; replies for any
	/// other setting update silently.
	/// </summary>
	public SystemSetType flyWordEnum;
	/// <summary>
	/// Selects the shake wording of the player-count prompt.
	/// </summary>
	public bool isShake;
	
	public SystemSet_Model() : base(Model_Type.Model_SystemSet) { 
	}
	
	/// <summary>
	/// Network handlers are registered here, once per model instance, and removed again in
	/// OnDestroy or at logout.
	/// </summary>
	private void Start() { 
		base.Start();
		
		ModelID = Model_Type.Model_SystemSet;
		
		InitNetWorkCommand();
		
		// Each menu button opens its window in the current scene at the sub-window layer.
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_SYSTEM, OpenSystem);
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_STORY, OpenStory);
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_SECRETARY, OpenSecretary);
	}
	
	/// <summary>
	/// If the logic client is missing, nothing is registered, so no replies reach this model.
	/// </summary>
	private void InitNetWorkCommand() { 
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client == null) { return; }
		client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		client.RegisterMessageHandler(BookmarkCOMMANDS, OnRecvBookmarkMessage);
	}
	
	/// <summary>
	/// Mirror of InitNetWorkCommand; OnPlayerLogout also calls it directly, so the handlers are
	/// removed at logout as well as on destroy.
	/// </summary>
	void OnDestroy() {
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client == null) { return; }
		client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		client.UnRegisterMessageHandler(BookmarkCOMMANDS, OnRecvBookmarkMessage);
	}
	
	void OpenSystem() {
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_system/ui_system", GTWindow.WindowLayer.SubWindow, typeof(foropenwindow));
	}
	
	public void OpenStory() {
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_system/plot", GTWindow.WindowLayer.SubWindow, typeof(SmallSecretaryWindow));
	}
	
	public void OpenSecretary() {
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_system/sec", GTWindow.WindowLayer.SubWindow, typeof(SmallSecretaryWindow));
	}
	
	/// <summary>
	/// Opens only when the main scene exists; OpenNoticeWindow then hands the window to
	/// FTTRiggerGroup.
	/// </summary>
	public void OpenNotice() { 
		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		if (scene != null) {
			GTWindowManager.OpenWindow(scene, "ui/scene_system/notice", GTWindow.WindowLayer.SubWindow, typeof(PlotWindow), OpenNoticeWindow);
		}
	}
	
	/// <summary>
	/// Callback from OpenWindow; a null window is ignored.
	/// </summary>
	void OpenNoticeWindow(GTWindow win) {
		if (win == null) {
			return;
		}
		FTTRiggerGroup.GetInstance().AddWindow(win);
	}

	/// <summary>
	/// The shake listener lives for the login session: it is registered here and removed in
	/// OnPlayerLogout.
	/// </summary>
	public override void OnPlayerLogin() {
		ClientEvent.singleton().registerEvent(EventId.EventShake, ShakeSetPlayerNum);
		
		RequestAllSet();
	}
	
	/// <summary>
	/// Removes the shake listener, then drops the network handlers, then clears the cached
	/// settings.
	/// </summary>
	public override void OnPlayerLogout() {		
		ClientEvent.singleton().unregisterEvent(EventId.EventShake, ShakeSetPlayerNum);
		OnDestroy();
		SystemSetting.GetInstance().ResetData();
	}
	
	/// <summary>
	/// Asks for every setting of the current role; ProcessAllSet handles the reply.
	/// </summary>
	void RequestAllSet() { 
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			GM_RoleIdRequest request = new GM_RoleIdRequest();
			request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
			client.SendProtoBuf(GameMessage.GM_ALL_SYSTEM_SET_REQUEST, request);
		}
	}
	
	/// <summary>
	/// Ignored outside the main scene or during battle. If more than 5 players are shown, it asks
	/// for a cap of 5 and marks the reply for the shake prompt. For example, PlayerNum 8 sends
	/// setState 5, while a count of 5 or fewer sends nothing.
	/// </summary>
	void ShakeSetPlayerNum(EventId eve, EventBase eveData) {
		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		if (scene == null || scene.isBattle()) { return; }
		SystemSetting setting = SystemSetting.GetInstance();
		if (setting.PlayerNum > 5) {
			flyWordEnum = SystemSetType.SET_PEOPLES;
			isShake = true;
			RequestOneSet(5);
		}
	}
	
	/// <summary>
	/// Sends the count as setState under option 6; the reply comes back through ProcessOneSet.
	/// </summary>
	public void RequestOneSet(int playerNum) {
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			GM_SetSystem request = new GM_SetSystem();
			request.setOption = 6;
			request.setState = playerNum;
			client.SendProtoBuf(GameMessage.GM_SET_SYSTEM_REQUEST, request);
		}
	}
	
	/// <summary>
	/// Takes an option id and a flag in an object array; arrays with fewer than two items or items
	/// of other types are dropped. The flag is sent inverted: true goes out as 0 and false as 1,
	/// the same mapping ExchangeIntToBool reads back.
	/// </summary>
	void RequestOneSet(object[] obj) {
		if (obj == null || obj.Length < 2) { return; }
		if (!(obj[0] is int) || !(obj[1] is bool)) { return; }
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			GM_SetSystem request = new GM_SetSystem();
			request.setOption = (int)obj[0];
			request.setState = (bool)obj[1] ? 0 : 1;
			client.SendProtoBuf(GameMessage.GM_SET_SYSTEM_REQUEST, request);
		}
	}
	
	/// <summary>
	/// UI_System reaches this method only through its name string, passed to notifyfunction.
	/// ProcessLogout handles the reply.
	/// </summary>
	void RequestOffLine() {
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			client.SendMessageEmpty(GameMessage.GM_LOGOUT_TO_ROLE_LIST_REQUEST);
		}
	}

	/// <summary>
	/// Commands not listed in the switch are ignored.
	/// </summary>
	void OnRecvMessage(FTGameClient client, GTNetPacket packet) {
		GameMessage command = (GameMessage)packet.command;
		switch (command) {
		case GameMessage.GM_ALL_SYSTEM_SET_RETURN:
			ProcessAllSet(packet);
			break;
		case GameMessage.GM_SET_SYSTEM_RETURN:
			ProcessOneSet(packet);
			break;
		case GameMessage.GM_LOGOUT_TO_ROLE_LIST_RETURN:
			ProcessLogout(packet);
			break;
		case GameMessage.GM_KICKOFF_PLAYER:
			ProcessOffLine(packet);
			break;
		}
	}
	
	/// <summary>
	/// Needs userData of at least six characters. Characters 2 to 5 go one by one to UpdateSet as
	/// setting types 2 to 5, and the last two characters are the player count. For example,
	/// "ab010107" updates types 2 to 5 with "0", "1", "0", "1" and sets the count to 7. A
	/// non-numeric tail leaves the count unchanged, and a non-zero m_Result changes nothing.
	/// </summary>
	void ProcessAllSet(GTNetPacket packet) {
		GM_Result result = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
		if (result.m_Result == 0) {
			string data = result.userData;
			if (data.Length < 6) { return; }
			SystemSetting setting = SystemSetting.GetInstance();
			for (int i = 2; i <= 5; i++) {
				string s = data.Substring(i, 1);
				setting.UpdateSet((SystemSetType)i, s);
			}
			//设置人数
			string strPlayerNum = data.Substring(data.Length - 2, 2);
			int playerNum;
			if (int.TryParse(strPlayerNum, out playerNum)) {
				setting.SetPlayerNum(playerNum);
			}
		}
	}
	
	/// <summary>
	/// userData holds "fieldId,value"; for example, "3,1" updates setting 3 with "1". Text with no
	/// comma or with a non-numeric id is dropped silently, while a non-zero m_Result shows the
	/// failure prompt.
	/// </summary>
	void ProcessOneSet(GTNetPacket packet) {
		GM_Result result = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
		if (result.m_Result == 0) {
			string data = result.userData;
			int indexOf = data.IndexOf(",");
			if (indexOf < 0) { return; }
			string temp = data.Substring(0, indexOf);
			int fieldId;
			if (!int.TryParse(temp, out fieldId)) { return; }
			
			data = data.Substring(indexOf + 1);
			SystemSetting setting = SystemSetting.GetInstance();
			SystemSetType sst = (SystemSetType)fieldId;
			// The player count is stored as a number instead of going through UpdateSet; int.Parse
			// throws if the part after the comma is not a number.
			if (sst == SystemSetType.SET_PEOPLES) {
				int playerNum = int.Parse(data);
				setting.SetPlayerNum(playerNum);
				// A prompt appears only when this reply is for the setting marked in flyWordEnum.
				// A count of 0 has its own message; any other count fills the format string, so 5
				// puts 5 into the shake or normal text.
				if (flyWordEnum == sst) {
					string notice = null;
					if (playerNum == 0) {
						notice = Localization.Localize("screen show myself");
					} else {
						if (isShake) {
							notice = Localization.Localize("shake screen show max player");
						} else {
							notice = Localization.Localize("screen show max player");
						}
						notice = string.Format(notice, playerNum);
					}
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, notice);
				}
			} else {
				// After storing, the new value is read back with GetOneSet and broadcast as
				// SystemSetChange.
				setting.UpdateSet(sst, data);
				SendEvent(sst, setting.GetOneSet(sst));
				if (flyWordEnum == sst) {
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("setting success"));
				}
			}
		} else {
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("setting fail"));
		}
	}
	
	/// <summary>
	/// Clears the local player and lets the main channel send again. It then loads the role scene
	/// and rebuilds every model; m_default_login_type is set before the scene load so it is already
	/// in place when that scene starts.
	/// </summary>
	void ProcessLogout(GTNetPacket packet) {
		//回到角色选择界面
		FTPlayerLocal.Instance().logout();
		
		SetMainSendPack();
		
		FTSceneLoginRole.m_default_login_type = TypeLoginRole.LoginSelectRole;
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTSceneManager.GetManager().LoadAndGotoScene(typeof(FTSceneLoginRole), scene, FTPlayerLocal.accountId);
		// All models run their logout hooks before the model list is cleared and built again.
		ModelManager.GetModelManager().OnPlayerLogout();
		ModelManager.GetModelManager().ClearModels();
		ModelManager.GetModelManager().InitModel();
		
		FTPlayerLocal.Instance().logout();
	}
	
	/// <summary>
	/// Results 1, 2 and 3 each show a one-button dialog with its own message; any other result
	/// shows nothing. Pressing OK continues in ForceLoseLineCallBack.
	/// </summary>
	void ProcessOffLine(GTNetPacket packet) {
		GM_Result result = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		if (result.m_Result == 1) {
			GTWindowManager.DialogeBoxUpLoading(scene, Localization.Localize("repeat login error"), GTDialog.DialogStyle.OK, ForceLoseLineCallBack);
		}
		else if (result.m_Result == 2) {
			GTWindowManager.DialogeBoxUpLoading(scene, Localization.Localize("system kick"), GTDialog.DialogStyle.OK, ForceLoseLineCallBack);
		}
		else if (result.m_Result == 3) {
			GTWindowManager.DialogeBoxUpLoading(scene, Localization.Localize("bad network offline"), GTDialog.DialogStyle.OK, ForceLoseLineCallBack);
		}
	}

	/// <summary>
	/// Acts only on OK: it clears the loading flag and then logs the application out.
	/// </summary>
	protected void ForceLoseLineCallBack(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK) {
			SetMainSendPack();
			GameApplicationInformation.getInstance().Logout();
		}
	}

	/// <summary>
	/// Clears is_loading_model on ChannelManage; both the role-list return and the forced logout
	/// call it.
	/// </summary>
	void SetMainSendPack() { 
		ChannelManage.GetInterface().is_loading_model = false;
	}
	
	/// <summary>
	/// Maps the string "0" to true and every other value, null included, to false.
	/// </summary>
	bool ExchangeIntToBool(string result) {
		if (result == "0") {
			return true;
		}
		return false;
	}
	
	#region http
	
	/// <summary>
	/// The download in flight, or null when none is pending.
	/// </summary>
	WWW m_current_www;

	/// <summary>
	/// Starts the download and polls it once a second, beginning at once; ParseWWWByte stops the
	/// polling.
	/// </summary>
	public void RequestHttpNotice() { 
		m_current_www = NGUITools.OpenURL(GetNoticeUrl());
		InvokeRepeating("ParseWWWByte", 0f, 1f);
	}
	
	/// <summary>
	/// Builds the query from the notice server base, the runtime platform and the channel, with
	/// fixed values for the other placeholders.
	/// </summary>
	string GetNoticeUrl() { 
		string platform = GameApplicationInformation.getRunTimePlatform().ToString();
		string channel = GameApplicationInformation.getInstance().Channel();
		
		string url = FTClientManager.NoticeServerUrl + "/ttnotice/noticeapi.php?appid={0}&platform={1}&channel={2}&language={3}&type={4}&servernum={5}";
		url = string.Format(url, 5, platform, channel, 1, 1, 0);
		return url;
	}
	
	/// <summary>
	/// Waits until the request is done, then stops polling before anything else. On success the
	/// bytes are decoded as UTF-8; on failure the error is logged and its localized text is shown
	/// instead. In both cases the request is released and the notice window opened.
	/// </summary>
	void ParseWWWByte() { 
		if (m_current_www != null && m_current_www.isDone) {
			CancelInvoke("ParseWWWByte");
			if (string.IsNullOrEmpty(m_current_www.error)) {
				Encoding utf8 = Encoding.GetEncoding("utf-8");
				noticeContent = utf8.GetString(m_current_www.bytes);
			}
			else { 
				Helper.Log(m_current_www.error);
				noticeContent = Localization.Localize(m_current_www.error);
			}
			m_current_www = null;
			OpenNotice();
		}
	}
	
	#endregion

	#region SetChange
	
	/// <summary>
	/// One SetChange object is reused for every event, so listeners always get the same object, and
	/// its values change on the next send.
	/// </summary>
	private SetChange setChange;
	public void SendEvent(SystemSetType sst, bool value) { 
		if (setChange == null) {
			setChange = new SetChange(sst, value);
		} else {
			setChange.setType = sst;
			setChange.val = value;
		}
		ClientEvent.singleton().sendEvent(EventId.SystemSetChange, setChange);
	}
	
	#endregion
	
	#region BookMark

	/// <summary>
	/// Bookmark replies go to OnRecvBookmarkMessage; this table is registered and removed together
	/// with COMMANDS.
	/// </summary>
	private static int[] BookmarkCOMMANDS = 
	{ 
		(int)GameMessage.GM_BOOKMARK_RETURN,
		(int)GameMessage.GM_ADD_BOOKMARK_RETURN,
		(int)GameMessage.GM_REMOVE_BOOKMARK_RETURN,
	};

	/// <summary>
	/// Requests the current role's bookmarks; ProcessFindBookmark receives the reply.
	/// </summary>
	void RequestAllBookmark() { 
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			GM_BookmarkRequest request = new GM_BookmarkRequest();
			request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
			client.SendProtoBuf(GameMessage.GM_BOOKMARK_REQUEST, request);
		}
	}
	
	/// <summary>
	/// Adding and removing work by page number; the replies go to ProcessAddBookmark and
	/// ProcessDeleteBookmark.
	/// </summary>
	void RequestAddBookmark(int page) {
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			GM_BookmarkAdd request = new GM_BookmarkAdd();
			request.pagenum = page;
			client.SendProtoBuf(GameMessage.GM_ADD_BOOKMARK_REQUEST, request);
		}
	}
	
	void RequestDeleteBookmark(int page) {
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null) {
			GM_BookmarkRemove request = new GM_BookmarkRemove();
			request.pagenum = page;
			client.SendProtoBuf(GameMessage.GM_REMOVE_BOOKMARK_REQUEST, request);
		}
	}
	
	void OnRecvBookmarkMessage(FTGameClient client, GTNetPacket packet) {
		GameMessage command = (GameMessage)packet.command;
		switch (command) {
		case GameMessage.GM_BOOKMARK_RETURN:
			ProcessFindBookmark(packet);
			break;
		case GameMessage.GM_ADD_BOOKMARK_RETURN:
			ProcessAddBookmark(packet);
			break;
		case GameMessage.GM_REMOVE_BOOKMARK_RETURN:
			ProcessDeleteBookmark(packet);
			break;
		}
	}
	
	/// <summary>
	/// Each bookmark reply goes to updateView under its own key, with the decoded page list or
	/// result code.
	/// </summary>
	void ProcessFindBookmark(GTNetPacket packet) { 
		GM_BookmarkAllRecord record = FTGameClient.DeserializeProtoBuf<GM_BookmarkAllRecord>(packet);
		updateView("FindBookmarkResult", record.pagenum);
	}
	
	void ProcessAddBookmark(GTNetPacket packet) { 
		GM_Bookmark_AddResult result = FTGameClient.DeserializeProtoBuf<GM_Bookmark_AddResult>(packet);
		updateView("AddBookmarkResult", result.result);
	}
	
	void ProcessDeleteBookmark(GTNetPacket packet) { 
		GM_Bookmark_RemoveResult result = FTGameClient.DeserializeProtoBuf<GM_Bookmark_RemoveResult>(packet);
		updateView("DeleteBookmarkResult", result.result);
	}

	#endregion
}
