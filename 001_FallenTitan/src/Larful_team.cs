/*
 * Drives a team lobby screen for one chapter, dungeon and difficulty. On Start it writes those
 * inspector values into the shared team model, registers this object under callback names, and
 * asks to join the room and fetch the team list. ShowTeamList rebuilds the rows by cloning a
 * template row and fills the player's own team into four member slots. Each slot shows labels plus
 * a 3D model rendered to a texture, and the create and start buttons are enabled depending on
 * membership and leadership. Button handlers turn clicks into named requests on the model, and
 * PanelOutIn fades sub-panels in and out.
 */
using UnityEngine;
using PBMessage;
using FallenTitan;
using System;
using System.Collections.Generic;
using ZalveFen;

public class Larful_team : MonoBehaviour {
	/// <summary>
	/// Start copies these into the model: m_charpterid as ChapterId, m_fbtype as FbId and m_hard as
	/// HardLevel; scene_level is only shown as label text.
	/// </summary>
	public uint m_charpterid;
	public uint m_hard;
	public uint m_fbtype;
	public uint scene_level;
	private TeamSystem_Model localteammodel;
	private GM_TeamInfo pre_myteaminfo;
	private TeamSystem_TeamList mTeamList;

	public XLarfulTeamItem m_SampleTeam = null;
	/// <summary>
	/// Sum of the player counts of every listed team. It is reset to zero on each ShowTeamList and
	/// shown in the person_count label.
	/// </summary>
	private uint m_total_count;

	/// <summary>
	/// Slot-indexed pairs: texture n and model holder n both belong to member slot n (0 to 3), and
	/// Start hands each texture to its holder's setTexture coroutine.
	/// </summary>
	private UITexture m_3d_model_tex0;
	private UITexture m_3d_model_tex1;
	private UITexture m_3d_model_tex2;
	private UITexture m_3d_model_tex3;
	private Create3DModelToShow m_create3D0;
	private Create3DModelToShow m_create3D1;
	private Create3DModelToShow m_create3D2;
	private Create3DModelToShow m_create3D3;

	/// <summary>
	/// Vertical spacing between team rows; rows for other teams start below the player's own rows
	/// and step down by this much each.
	/// </summary>
	private static readonly float TEAM_OBJECT_HEIGHT = 80;

	/// <summary>
	/// Easing for the panel fades: slope 3 at the start and 0 at the end, so alpha changes fast at
	/// first and settles gently.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve (
		new Keyframe(0f, 0f, 0f, 3f),
		new Keyframe(1f, 1f, 0f, 0f)
		);

	private Larful_team m_instance;

	  private Larful_team () {
		m_instance = this;
		pre_myteaminfo = new GM_TeamInfo ();
	}
	
	public Larful_team getinstance()
    {
        if (m_instance == null)
        {
            m_instance = new Larful_team();			
        }
        return m_instance;
    }

	private static void OnPanelOutFinished(UITweener t) {
		t.gameObject.SetActive(false);
	}

	/// <summary>
	/// Caches the four 3D model holders and the four member portrait textures by child path. A
	/// missing child leaves its field null, but the myteam node must exist, since obj is used
	/// without a check.
	/// </summary>
	void Awake() {
		Transform create3d0 = gameObject.transform.Find("show_3DmodelForperson0");
		if(create3d0 != null) {
			m_create3D0 = create3d0.GetComponent<Create3DModelToShow>();
		}
		Transform create3d1 = gameObject.transform.Find("show_3DmodelForperson1");
		if(create3d1 != null) {
			m_create3D1 = create3d1.GetComponent<Create3DModelToShow>();
		}
		Transform create3d2 = gameObject.transform.Find("show_3DmodelForperson2");
		if(create3d2 != null) {
			m_create3D2 = create3d2.GetComponent<Create3DModelToShow>();
		}
		Transform create3d3 = gameObject.transform.Find("show_3DmodelForperson3");
		if(create3d3 != null) {
			m_create3D3 = create3d3.GetComponent<Create3DModelToShow>();
		}

		Transform obj = gameObject.transform.Find("Camera/Anchor/Panel/myteam");
		Transform tex0 = obj.transform.Find("person 0/role_texture");
		if(tex0 != null) {
			m_3d_model_tex0 = tex0.GetComponent<UITexture>();
		}
		Transform tex1 = obj.transform.Find("person 1/role_texture");
		if(tex1 != null) {
			m_3d_model_tex1 = tex1.GetComponent<UITexture>();
		}
		Transform tex2 = obj.transform.Find("person 2/role_texture");
		if(tex2 != null) {
			m_3d_model_tex2 = tex2.GetComponent<UITexture>();
		}
		Transform tex3 = obj.transform.Find("person 3/role_texture");
		if(tex3 != null) {
			m_3d_model_tex3 = tex3.GetComponent<UITexture>();
		}
	}

	// Use this for initialization
	void Start () 
	{
		// Chapter, dungeon and difficulty are written into the shared model before any request
		// below is sent.
		localteammodel = (TeamSystem_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);
		mTeamList = TeamSystem_TeamList.GetInstance ();
		localteammodel.ChapterId = (int)m_charpterid;
        localteammodel.FbId = (int)m_fbtype;
        localteammodel.HardLevel = (int)m_hard;

        // Created here rather than at declaration; SureCreateMyTeam enumerates it, so it needs
        // Start to have run.
        invited_list = new Dictionary<uint, online_friend>();

		LoadDataFromDB();
		// ShowTeamList and ProcessLeaveTeam are registered before the join and list requests are
		// sent; the other callback names are registered after them.
		localteammodel.RegisterViewObject("ShowTeamList",this.gameObject);
		localteammodel.RegisterViewObject("ProcessLeaveTeam",this.gameObject);
		// 进入房间
		localteammodel.notifyfunction("SendJoinRoom",null);
		// request team list
		localteammodel.notifyfunction("SendTeamListRequest",null);
		localteammodel.RegisterViewObject("ShowTeamSystemResult",this.gameObject);
		localteammodel.RegisterViewObject("StartTeamDialogbox", this.gameObject);
		localteammodel.RegisterViewObject("BroadTeammateAction", this.gameObject);
		
		// Falls back to the first XLarfulTeamItem under this object when the inspector left the
		// row template empty.
		if (m_SampleTeam == null) {
			m_SampleTeam = gameObject.GetComponentInChildren<XLarfulTeamItem>();
		}

		// Each call uses a holder and texture cached in Awake without a null check, so all four
		// holders must exist.
		StartCoroutine (m_create3D0.setTexture (m_3d_model_tex0));
		StartCoroutine (m_create3D1.setTexture (m_3d_model_tex1));
		StartCoroutine (m_create3D2.setTexture (m_3d_model_tex2));
		StartCoroutine (m_create3D3.setTexture (m_3d_model_tex3));

        // show scene level
        UILabel label = gameObject.transform.Find("Camera/Anchor/Panel/scenelevel").GetComponent<UILabel>();
        label.text = scene_level.ToString();
	}

	private bool LoadDataFromDB()
	{
		bool opened = LocalConifg.getInstance().open("game.db");
		if(!(opened)){
			Helper.LogError("open database failed");
		}
		return opened;
	}

	/// <summary>
	/// Rebuilds the team list view from TeamSystem_TeamList. It removes previously cloned rows,
	/// counts how many listed teams are the player's and sets the create button from that. It then
	/// clones one row per team and fills the player's own team into the middle slots.
	/// </summary>
	public void ShowTeamList()
	{
        m_total_count = 0;
		Dictionary<uint, GM_TeamInfo> templist = new Dictionary<uint, GM_TeamInfo>();
		// The new dictionary is replaced at once; templist then refers to the team list's own
		// dictionary.
		templist = mTeamList.TeamList;
		int myteam_count = 0;

		// Without includeInactive this finds only active rows, so the template is not returned
		// once addTeamItem has hidden it, and it is also skipped by the name myteam_sample.
		// DestroyImmediate removes old rows before new clones are added in the same call.
		XLarfulTeamItem[] my_team_list = gameObject.GetComponentsInChildren<XLarfulTeamItem>();
		foreach (XLarfulTeamItem team in my_team_list) {
			if(team.gameObject.name != "myteam_sample") {
				DestroyImmediate(team.gameObject);
			}
		}

		foreach (var team in templist)
		{
			if(mTeamList.IsMyTeam(team.Value)) {
				myteam_count++;
			}
		}

		// 创建房间按钮
		Transform control_bt = gameObject.transform.Find("Camera/Anchor/Panel/Image Button create");
		Transform bt_img = control_bt.transform.Find("Background");
		Transform bt_font_img = control_bt.transform.Find("fore");
		BoxCollider release_collider = control_bt.GetComponent<BoxCollider>();
		// Being in any team disables the create button's collider and recolours its sprites with
		// the true flag. Otherwise the collider is enabled and the sprites use false.
		if(myteam_count > 0) {
			release_collider.enabled = false;
			FTFunctionClass.ChangeSpriteColor(bt_img, true);
			FTFunctionClass.ChangeSpriteColor(bt_font_img, true);
		}
		else {
			release_collider.enabled = true;
			FTFunctionClass.ChangeSpriteColor(bt_img, false);
			FTFunctionClass.ChangeSpriteColor(bt_font_img, false);
		}

		// With no own team, all four member slots are hidden.
		if(myteam_count == 0) {
			Transform myteam_obj = gameObject.transform.Find("Camera/Anchor/Panel/myteam");
			for(int n = 0; n < 4; n ++) {
				Transform mytemp = myteam_obj.transform.Find("person " + n);
				if(mytemp != null) {
					mytemp.gameObject.SetActive(false);
				}
			}
		}

		// Example: with one own team and two others, the own row sits at y 0 and the others at -80
		// and -160.
		float y = -TEAM_OBJECT_HEIGHT * myteam_count;
		// 房间列表
		foreach (var team in templist)
		{
			float temp_y = 0.0f;
			m_total_count += (uint)team.Value.players.Count;
			if(mTeamList.IsMyTeam(team.Value)) {
				temp_y = 0.0f;
				// Own teams are drawn at y 0 and also fill the middle member slots; they do not
				// move y down.
				this.ShowMyTeamToMiddle(team.Value);
				this.addTeamItem(team.Value, team.Value.teamID, team.Value.hardlevel,team.Value.fbtypeID, temp_y, true);
			}
			else {
				this.addTeamItem(team.Value, team.Value.teamID, team.Value.hardlevel,team.Value.fbtypeID, y, false);
				y -= TEAM_OBJECT_HEIGHT;
			}
		} 

		// show all of players
		UILabel label = gameObject.transform.Find("Camera/Anchor/Panel/person_count").GetComponent<UILabel>();
		label.text = m_total_count.ToString();
	}
	
	// Call to show team list
	public bool addTeamItem(GM_TeamInfo teaminfo, uint userdata1, uint userdata2, uint userdata3, float y, bool Mine)
	{	
		XLarfulTeamItem go;
		go = Instantiate( m_SampleTeam ) as XLarfulTeamItem;
		// The template is hidden after cloning so only clones show; the clone is activated
		// explicitly below.
		m_SampleTeam.gameObject.SetActive (false);
		go.transform.parent = m_SampleTeam.transform.parent;
		go.transform.localScale = m_SampleTeam.transform.localScale;
		go.transform.localPosition = new Vector3(0, y, 0);
		if (Mine) {
			go.gameObject.name = "myteam";
		} else {
			go.gameObject.name = "team";
		}
		go.gameObject.SetActive (true);
		go.setUserData (userdata1, userdata2, userdata3);
		go.ReceiveTeamInfo (teaminfo, Mine);

		return true;
	}

	/// <summary>
	/// Fills the four member slots of the player's team and hides slots past the player count. It
	/// sets the name, profession, wait and role ID labels and shows kick buttons and the start
	/// button only for the captain. A slot's 3D model is reloaded only when its role changed.
	/// </summary>
	void ShowMyTeamToMiddle (GM_TeamInfo myteaminfo){
		Transform button_start_obj = gameObject.transform.Find("Camera/Anchor/Panel/Image Button start");
		Transform bt_img = button_start_obj.transform.Find("Background");
		Transform bt_font_img = button_start_obj.transform.Find("Sprite action");
		BoxCollider start_collider = button_start_obj.GetComponent<BoxCollider>();

		Transform myteam_obj = gameObject.transform.Find("Camera/Anchor/Panel/myteam");

		// 如果我的房间队员少于4个时，屏蔽队员图像
		if(myteaminfo.players.Count < 4){
			for(int n = myteaminfo.players.Count; n < 4; n ++) {
				Transform mytemp = myteam_obj.transform.Find("person " + n);
				if(mytemp != null) {
					mytemp.gameObject.SetActive(false);
				}
			}
		}

		// Lights of holders 1 to 3 are switched off and holder 0's light is dimmed to 0.5.
		for(int li = 1; li < 4; li ++) {
			Transform mylight = gameObject.transform.Find("show_3DmodelForperson" + li + "/ModelLight");
			if(mylight != null) {
				mylight.gameObject.SetActive(false);
			}
		}
		Transform mylight0 = m_create3D0.transform.Find("ModelLight");
		if(mylight0 != null) {
			Light mylight = mylight0.GetComponent<Light>();
			mylight.intensity = 0.5f;
		}

		// 队员信息
		for(int i = 0; i < myteaminfo.players.Count; i ++)
		{
			Transform onepersoninfo = myteam_obj.transform.Find("person " + i);
			if(onepersoninfo != null) {
				onepersoninfo.gameObject.SetActive(true);
				UILabel labelname = onepersoninfo.transform.Find("Label name").GetComponent<UILabel>();
				labelname.text = myteaminfo.players [i].name;
				UILabel labelpro = onepersoninfo.transform.Find("Label profession").GetComponent<UILabel>();
				// Profession text is a localization key built from the profession ID.
				labelpro.text = Localization.Localize("professional " + myteaminfo.players [i].professionid);
				UILabel labelready = onepersoninfo.transform.Find("Label wait").GetComponent<UILabel>();
				labelready.text = Localization.Localize("wait 0");
				// The role ID is kept in a label because KickOutPlayer reads it back from there.
				UILabel labelroleid = onepersoninfo.transform.Find("Label roleid").GetComponent<UILabel>();
				labelroleid.text = myteaminfo.players [i].roleID.ToString();
				Transform kick_gray_obj = onepersoninfo.transform.Find("Image Button gray");
				Transform kick_obj = onepersoninfo.transform.Find("Image Button");
				if (IsCaptain ()) {
					// Slot 0's kick buttons are never touched here. Other slots show the active
					// kick button for the captain and the grey one otherwise.
					if(i != 0) {
						kick_gray_obj.gameObject.SetActive(false);
						kick_obj.gameObject.SetActive(true);
					}
					// These start button settings are repeated for every member and end the same
					// on each pass; with no players they are left as they were.
					start_collider.enabled = true;
					// 通过修改精灵色彩来实现变速介面变色功能

					FTFunctionClass.ChangeSpriteColor(bt_img, false);
					FTFunctionClass.ChangeSpriteColor(bt_font_img, false);
				} else {
					start_collider.enabled = false;
					FTFunctionClass.ChangeSpriteColor(bt_img, true);
					FTFunctionClass.ChangeSpriteColor(bt_font_img, true);

					if(i != 0) {
						kick_gray_obj.gameObject.SetActive(true);
						kick_obj.gameObject.SetActive(false);
					}
				}

				Transform tempmodel = gameObject.transform.Find("show_3DmodelForperson" + i);
				if(tempmodel != null) {
					Create3DModelToShow create3d = tempmodel.GetComponent<Create3DModelToShow>();
					// ChangeRoldData holds the role ID last loaded into this holder.
					// ShowMyTeammate3Dmodel sets it, so repeated list refreshes skip an unchanged
					// member.
					if(create3d.ChangeRoldData != myteaminfo.players [i].roleID) {
						ShowMyTeammate3Dmodel(i, myteaminfo.players [i]);
					}
				}
			}	
		}
	}

	/// <summary>
	/// Loads a member's model into holder which_person (0 to 3; other values do nothing). It places
	/// that holder's camera, copies fashion items and weapon, and records the role ID. It then
	/// starts the model change coroutine with the profession ID cast to Profession.
	/// </summary>
	void ShowMyTeammate3Dmodel(int which_person, GM_TeamPlayerInfo playerinfo){
		uint model = playerinfo.professionid;

		switch(which_person){
		case 0 :{
				// Each holder's camera sits at x = 1000 times the slot (0, 1000, 2000, 3000), with
				// the same height, depth and a 30 degree field of view.
				Camera modelcamera0 = 	m_create3D0.transform.Find("ModelCamera").GetComponent<Camera>();
				modelcamera0.fieldOfView = 30;
				modelcamera0.transform.localPosition = new Vector3(0 , 220 , -1100);

				//时装
				for (int i=0; i < playerinfo.fashionInfo.Count; i++) {
					m_create3D0.m_fashionlist[i] = playerinfo.fashionInfo[i];
				}

				m_create3D0.SetWeaponId = playerinfo.equipId;

				m_create3D0.ChangeRoldData = playerinfo.roleID;

				//时装结束
				StartCoroutine(m_create3D0.ChangeModel((Profession)model, true));
				break;
			}
		case 1 :{
				Camera modelcamera1 = 	m_create3D1.transform.Find("ModelCamera").GetComponent<Camera>();
				modelcamera1.fieldOfView = 30;
				modelcamera1.transform.localPosition = new Vector3(1000 , 220 , -1100);
				//时装
				for (int i=0; i < playerinfo.fashionInfo.Count; i++) {
					m_create3D1.m_fashionlist[i] = playerinfo.fashionInfo[i];
				}
				
				m_create3D1.SetWeaponId = playerinfo.equipId;
				m_create3D1.ChangeRoldData = playerinfo.roleID;
				//时装结束
				StartCoroutine(m_create3D1.ChangeModel((Profession)model, true));
				break;
			}
		case 2 :{
				Camera modelcamera = 	m_create3D2.transform.Find("ModelCamera").GetComponent<Camera>();
				modelcamera.fieldOfView = 30;
				modelcamera.transform.localPosition = new Vector3(2000 , 220 , -1100);
				//时装
				for (int i=0; i < playerinfo.fashionInfo.Count; i++) {
					m_create3D2.m_fashionlist[i] = playerinfo.fashionInfo[i];
				}
				m_create3D2.ChangeRoldData = playerinfo.roleID;
				m_create3D2.SetWeaponId = playerinfo.equipId;
				//时装结束
				StartCoroutine(m_create3D2.ChangeModel((Profession)model, true));
				break;
			}
		case 3 :{
				Camera modelcamera = 	m_create3D3.transform.Find("ModelCamera").GetComponent<Camera>();
				modelcamera.fieldOfView = 30;
				modelcamera.transform.localPosition = new Vector3(3000 , 220 , -1100);
				//时装
				for (int i=0; i < playerinfo.fashionInfo.Count; i++) {
					m_create3D3.m_fashionlist[i] = playerinfo.fashionInfo[i];
				}
				m_create3D3.ChangeRoldData = playerinfo.roleID;
				m_create3D3.SetWeaponId = playerinfo.equipId;
				//时装结束
				StartCoroutine(m_create3D3.ChangeModel((Profession)model, true));
				break;
			}
		}
	}

	/// <summary>
	/// The clicked button is ignored; every call sends the start battle request.
	/// </summary>
	void SetButtonState(GameObject btn_obj) {
		StartTeamBatttle();
	}

	//Call to create
	private void CreateTeam()
	{
		string mp3 = "uieffect/OpenWindow.mp3";
		StartCoroutine (AudioManager.singleton().playEff (mp3));
		if(mTeamList.FindMyTeam() == null) {
			localteammodel.notifyfunction("SendCreateTeamRequest",null);
		}
		else  {
			PromptMessage.GetInterface().notifyOneEvent(new Vector3(0, 0, 0), Localization.Localize("team result 3"));
		}
	}

	// ok button in create team window
	void CreateTeamReturn(){
		PanelOutIn ("Panel creat_team", false);
		PanelOutIn ("Panel", true);
	}
	
	/// <summary>
	/// The kick button's parent is the member slot. Its role ID label text is parsed as uint, and
	/// Convert throws if the text is not a number.
	/// </summary>
	void KickOutPlayer(GameObject btn_obj) {
		string mp3 = "uieffect/OpenWindow.mp3";
		StartCoroutine (AudioManager.singleton().playEff (mp3));
		UILabel templabel = btn_obj.transform.parent.Find("Label roleid").GetComponent<UILabel>();
		uint instanceid = Convert.ToUInt32(templabel.text);
		localteammodel.notifyfunction("SendKickOutRequest",instanceid);
	}

	/// <summary>
	/// Compares the local role ID with the number in the button's Label child.
	/// </summary>
	public bool IsMe(GameObject btn_obj) {
		Transform roleidlabel_obj = btn_obj.transform.Find("Label");
		UILabel label = roleidlabel_obj.GetComponent<UILabel>();

		if(FTPlayerLocal.roleInfo.m_RoleID == Convert.ToInt32(label.text))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reads the Label of the sibling named player 0 and returns true when it equals the local role
	/// ID.
	/// </summary>
	public bool IsCaptain(GameObject btn_obj) {
		Transform kickbopbj_parent = btn_obj.transform.parent;
		Transform roleidtlabel_obj = kickbopbj_parent.Find("player 0");
		Transform temp_obj = roleidtlabel_obj.transform.Find("Label"); 
		UILabel label = temp_obj.GetComponent<UILabel>();
		if (FTPlayerLocal.roleInfo.m_RoleID != Convert.ToInt32(label.text)) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns true when the local role is the first player of the player's team, which the code
	/// treats as captain. An empty team gives false, and FindMyTeam must not return null here.
	/// </summary>
	private bool IsCaptain() {
		for(int i = 0; i < mTeamList.FindMyTeam().players.Count; i++) {
			if(FTPlayerLocal.roleInfo.m_RoleID == mTeamList.FindMyTeam().players[0].roleID) {
				return true;
			}
		}
		return false;
	}

	// for JoinRoom
	private void ClearMyTeam() {
		pre_myteaminfo.players.Clear();
	}

	private void StartTeamBatttle() {
		localteammodel.notifyfunction("SendStartBattleRequest",null);
	}

	/// <summary>
	/// Collects the player IDs of invited friends and switches from the create and friend panels
	/// back to the main panel. It then sends the create request followed by the invite request with
	/// those IDs.
	/// </summary>
	private void SureCreateMyTeam() {
		//send invited friend list
		List<uint> templist = new List<uint>();
		templist.Clear ();
		foreach (KeyValuePair<uint, online_friend> k in invited_list) {
			templist.Add((uint)k.Value.m_friend.playerid);
		}

		PanelOutIn ("Panel", true);
		PanelOutIn ("Panel/friend_list/Panel sociaty", false);
		PanelOutIn ("Panel creat_team", false);
		localteammodel.ChapterId = (int)m_charpterid;
		localteammodel.notifyfunction("SendCreateTeamRequest",null);

		localteammodel.notifyfunction ("SendInviteFriendJoinMsg", templist);
	}

	/// <summary>
	/// A result of 0 shows nothing; any other code picks a localized message by number, e.g. 2 uses
	/// create team result 2.
	/// </summary>
	private void createTeamResult(uint result) {
		GTScene tempScene = FTCharacterManager.GetManager().GetScene();
		if(result != 0) {
			string message = Localization.Localize("create team result " + result);
			GTWindowManager.DialogBox (tempScene, message, GTDialog.DialogStyle.OK, null);
		}
	}

	private void ShowTeamSystemResult(uint result) {
		GTScene tempScene = FTCharacterManager.GetManager().GetScene();
		if(result != 0) {
			string message = Localization.Localize("team result " + result);
			GTWindowManager.DialogBox (tempScene, message, GTDialog.DialogStyle.OK, null);
		}
	}


	/// <summary>
	/// Leaving the lobby also sends leave team, then leave room, before closing the enclosing
	/// window if there is one.
	/// </summary>
	void closewindow(){
		string mp3 = "uieffect/OpenWindow.mp3";		
		StartCoroutine(AudioManager.singleton().playEff(mp3));
		// 如果退出大厅应该也退出房间
		localteammodel.notifyfunction ("SendLeaveTeamRequest", null);
		localteammodel.notifyfunction ("SendLeaveRoomRequest", null);
		
		GTWindow window = NGUITools.FindInParents<GTWindow> (this.gameObject);
		if(window != null)
			GTWindowManager.CloseWindow (ref window);
	}

	/// <summary>
	/// Fades a panel under Camera: out only if it is active, in only if it is inactive, otherwise
	/// nothing. Each child UIPanel, inactive ones included, gets a new TweenAlpha lasting 0.5 s
	/// that replaces any old one.
	/// </summary>
	void PanelOutIn(string panelName, bool isIn) {
		GameObject goPanel = gameObject.transform.Find("Camera/" + panelName).gameObject;
		if(goPanel.activeSelf) {
			if(!isIn) {
				UIPanel[] allPanel = goPanel.GetComponentsInChildren<UIPanel>(true);
				foreach(UIPanel panel in allPanel) {
					TweenAlpha ta = panel.gameObject.GetComponent<TweenAlpha>();
					if(ta != null) {
						Destroy(ta);
					}
					ta = panel.gameObject.AddComponent<TweenAlpha>();
					ta.from = 1f;
					ta.to = 0f;
					ta.duration = 0.5f;
					ta.animationCurve = mTweenCurve;
					// Only fade-outs deactivate the panel object when the tween ends.
					ta.onFinished = OnPanelOutFinished;
					panel.alpha = ta.from;
				}
			}
		} else {
			if(isIn) {
				UIPanel[] allPanel = goPanel.GetComponentsInChildren<UIPanel>(true);
				foreach(UIPanel panel in allPanel) {
					// Fade-ins activate each panel first and start it from alpha 0.
					panel.gameObject.SetActive(true);
					TweenAlpha ta = panel.gameObject.GetComponent<TweenAlpha>();
					if(ta != null) {
						Destroy(ta);
					}
					ta = panel.gameObject.AddComponent<TweenAlpha>();
					ta.from = 0f;
					ta.to = 1f;
					ta.duration = 0.5f;
					ta.animationCurve = mTweenCurve;
					panel.alpha = ta.from;
				}
			}
		}
	}

	//邀请好友
	public class online_friend 
	{
		/// <summary>
		/// An invited friend entry: a list row object and the friend's data, whose playerid
		/// SureCreateMyTeam sends.
		/// </summary>
		public GameObject obj;			//模拟滚动视图object
		public FriendData m_friend;
	};

	/// <summary>
	/// Only the values are used when sending invites.
	/// </summary>
	private Dictionary<uint, online_friend> invited_list;	//邀请的好友列表
}
