/*
 * Runs the system menu window. It shows a ticking clock and the version and server details, and
 * turns button clicks into model calls, server requests or other windows. The SystemSet_Model
 * instance is looked up at the end of Start and used by the story, help, role-switch and notice
 * buttons. Actions that lead elsewhere close this window through GTWindowManager.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using System;
using UnityEngine;

public class UI_System : MonoBehaviour {

	UILabel timeLabel;
	/// <summary>
	/// Taken from the current scene on first use by the dialog and jump handlers.
	/// </summary>
	GTScene scene;
	SystemSet_Model localModel;
	
	void Start () {
		Transform center = transform.Find("Camera/Panel/center");
		timeLabel = center.Find("Label (time)").GetComponent<UILabel>();
		
		GTUIImageButton[] buttons = transform.GetComponentsInChildren<GTUIImageButton>();
		foreach (var item in buttons) {
			item.EnableAnim(false);
		}
		
		// The clock refreshes every second, starting at once.
		InvokeRepeating("UpdateCurrentTime", 0f, 1f);
		
		UILabel[] detailLabels = center.Find("detail").GetComponentsInChildren<UILabel>();
		// With fewer than six detail labels Start returns here, so the model lookup at its end
		// happens only when all six exist.
		if (detailLabels == null || detailLabels.Length < 6) { return; }
		string ver = GameApplicationInformation.Version();
		// The resource version drops the last dot segment: "1.2.3" gives "1.2", and a version with
		// no dot is used whole.
		int verIndex = ver.LastIndexOf(".");
		string resVer = null;
		if (verIndex < 0) {
			resVer = ver.Substring(0);
		} else {
			resVer = ver.Substring(0, verIndex);
		}
		detailLabels[0].text = string.Join(" ", Localization.Localize("vsins"), Localization.Localize("evbeno"));
		detailLabels[1].text = string.Join(" ", Localization.Localize("program"), ver);
		detailLabels[2].text = string.Join(" ", Localization.Localize("qq game groups"), "123456789");
		detailLabels[3].text = string.Join(" ", Localization.Localize("resources"), resVer);
		detailLabels[4].text = string.Join(" ", Localization.Localize("game bbs"), "www.gameforum.example");
		detailLabels[5].text = string.Join(" ", Localization.Localize("current server"), FTPlayerLocal.serverName);
		localModel = (SystemSet_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet);
	}
	
	void UpdateCurrentTime() {
		timeLabel.text = DateTime.Now.ToString("yyyy-MM-dd    HH:mm:ss");
	}
	
	void ClickPlot(GameObject go) {
		localModel.OpenStory();
		CloseWindow();
	}
	
	void ClickHelp(GameObject go) {
		if (Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_SECRETARY, true)) {
			localModel.OpenSecretary();
			CloseWindow();
		}
	}
	
	/// <summary>
	/// Asks the server to reset the player's position in the current scene. It sends the instance
	/// reset command in battle and the scene reset command otherwise; outside the main scene
	/// nothing is sent.
	/// </summary>
	void ClickRestartLogin(GameObject go) {
		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		if (scene == null) {
			return;
		}
		GM_RequestResetPos request = new GM_RequestResetPos();
		request.sceneID = scene.id;
		GameMessage command;
		if (scene.isBattle()) {
			command = GameMessage.GM_FB_RESET_REQUEST;
		} else {
			command = GameMessage.GM_SCENE_RESET_REQUEST;
		}
		
		FTClientManager.GetManager().SendProtoBuf(command, request);
		CloseWindow();
	}
	
	void ClickSwitchRole(GameObject go) {
		if (scene == null) {
			scene = GTSceneManager.GetManager().GetCurrentScene();
		}
		GTWindowManager.DialogBox(scene, Localization.Localize("sure switch role"), GTDialog.DialogStyle.OKCancel, SureSwitchRole);
	}
	
	/// <summary>
	/// Only OK sends the return-to-role-list request, which goes to the model by method name.
	/// </summary>
	void SureSwitchRole(GTDialog dialog, GTDialog.Action action) { 
		if (action == GTDialog.Action.OK) {
			localModel.notifyfunction("RequestOffLine", null);
		}
	}
	
	void ClickNotice(GameObject go) { 
		localModel.RequestHttpNotice();
	}
	
	void ClickSet(GameObject go) { 
		JumpToSystemView("ui/scene_system/set");
	}
	
	/// <summary>
	/// Opens the label text from its first "w" onward, so "abc wxyz" opens "wxyz"; text with no "w"
	/// does nothing.
	/// </summary>
	void ClickBbs(GameObject go) { 
		UILabel url = go.GetComponent<UILabel>();
		if (url != null) {
			int heightIndex = url.text.IndexOf("w");
			if (heightIndex < 0) { return; }
			string urlData = url.text.Substring(heightIndex);
			Application.OpenURL(urlData);
		}
	}
	
	void ClickDance(GameObject go) { 
		FTPlayerLocal.Instance().exeCommand(CharacterCommand.CC_Dance1);
		CloseWindow();
	}
	
	/// <summary>
	/// This window closes only after the new one has opened, through OpenSystemView.
	/// </summary>
	void JumpToSystemView(string path) {
		if (scene == null) {
			scene = GTSceneManager.GetManager().GetCurrentScene();
		}
		GTWindowManager.OpenWindow(scene, path, GTWindow.WindowLayer.SubWindow, typeof(SmallSecretaryWindow), OpenSystemView);
	}
	
	void OpenSystemView(GTWindow ui) {
		CloseWindow();
	}
	
	void CloseWindow() {
		GTWindowManager.closeWindow(gameObject);
	}
}
