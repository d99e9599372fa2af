/*
 * Drives the friend panel. Four tabs (my friends, nearby players, blacklist, search) choose which
 * list the friend model supplies, and each list is rebuilt as cloned rows under one shared table.
 * Clicking a row records its player ID, moves a highlight frame and opens a popup menu. The
 * popup's buttons send requests carrying that ID to the friend, chat or union model. m_fchflag
 * holds the current tab and decides both which list is fetched and which popup appears, while
 * m_current_operate_id and m_current_playerInfo hold the last clicked row for the popup buttons.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection.Emit;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class Friend_ViewUpdate : MonoBehaviour {

	private const string m_path_item_table 	= "anchor/button_childpanel/drag_panel/table";
	private const string m_path_item 		= "anchor/button_childpanel/drag_panel/table/item";
    private BaseModel    model;
    private BaseModel    chat_model;
    /// <summary>
    /// Player ID of the last clicked row, parsed from the row's name. The popup buttons send this
    /// ID to the models.
    /// </summary>
    private int          m_current_operate_id = -1;  // 当前正在操作对象ID
    /// <summary>
    /// Current tab. It selects the list in updateView_friend and the popup branch in
    /// OnPlayerInfoItemClick, and OnButtonClick only acts when the clicked tab differs from it.
    /// </summary>
    private Friend_layer m_fchflag = Friend_layer.MyFriend;

    private Transform                    m_friendcount;
    private List<GameObject>             m_items;
    private GameObject                   m_pop_menu_obj;  //弹出菜单
	private GameObject 					 m_pop_menu_blacklist_obj; // blacklist 弹出菜单
	private GameObject 					 m_pop_menu_add_obj;
	private GameObject 					 m_pop_menu_del_obj;
	private FriendData                   m_current_playerInfo = null;

	/// <summary>
	/// Layout captured once in InitializeData, so that every rebuild can put the scrolled table and
	/// panel back where they started.
	/// </summary>
	private Vector3 					m_positon_item_table; 	// 初始化位置
	private List<Vector3> 				m_positon_list_menu; 	// 保存item位置
	private Vector3 					m_positon_item_panel; 	// 背景列表面板初始化位置
	private Vector4 					m_panel_clip_range;  	// 剪裁范围

	private GameObject                  m_blue_light;         // 玩家选中时的蓝色选中框

	void Start ()
	{
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_FRIEND);
		
		InitializeData();
		// The three registered names match methods of this component. Start then calls two of them
		// directly, so the list and the friend count show before any model notification arrives.
		model.RegisterViewObject("updateView_friend", gameObject);
		model.RegisterViewObject("UpdateDisplayer", gameObject);
        model.RegisterViewObject("UpdateFriendCount", gameObject);
		
		UpdateDisplayer();
        UpdateFriendCount();

		ShowFriendTips(true);

		// Initial text
		FTFunctionClass.ChangeLabeText(transform, "anchor/MaxFriendTips/chinese", Localization.Localize("FriendMaxLine"));
	}
	
	void OnDestroy()
	{
		if(model != null)
			model.UngisterViewObject(gameObject);
	}
	
	void InitializeData()
	{
		m_items = new List<GameObject>();
		
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
		// Without the friend model or the chat model, the method stops here and leaves the popup,
		// highlight and layout fields unset.
		if (model == null) return;
		
		chat_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);  // для окна чата
		if (chat_model == null) return;
		
		m_pop_menu_obj = transform.Find("anchor/poppanel").gameObject;
		m_pop_menu_blacklist_obj = transform.Find("anchor/pop_blackist_panel").gameObject;
		m_pop_menu_add_obj = transform.Find("anchor/poppanel/button_add_friend").gameObject;
		m_pop_menu_del_obj = transform.Find("anchor/poppanel/button_delete_friend").gameObject;
		m_blue_light = transform.Find("anchor/button_childpanel/drag_panel/table/Bluebg").gameObject;
		m_positon_item_table = transform.Find(m_path_item_table).position;
		m_positon_item_panel = transform.Find("anchor/button_childpanel/drag_panel").localPosition;
		m_panel_clip_range = transform.Find("anchor/button_childpanel/drag_panel").GetComponent<UIPanel>().clipRange;
	}

	// 初始化玩家信息显示
	private void updateView_friend(int flag)
	{
		GameObject gameobj = transform.Find("anchor/button_childpanel/drag_panel").gameObject;
		// Resets the drag panel to the position and clip range stored in InitializeData, so a new
		// list does not open scrolled to where the old one was left.
		FTFunctionClass.Reset(gameobj, m_positon_item_panel, m_panel_clip_range);

		ClearItems();

		// flag is the tab's integer value. An empty or missing list shows the add-friend panel,
		// except on the search tab, where an empty result just leaves the list blank.
		Dictionary<int, FriendData> players = FriendManager.GetInstance().GetFriendInfo(flag);
		if (players == null || players.Count == 0)
		{
			if(m_fchflag != Friend_layer.SearchPlayer)
			{
				DisplayRandomAddFriendUI(true);
			}
			return;
		}
		DisplayRandomAddFriendUI(false);
		
		int index = 0;
		foreach(KeyValuePair<int, FriendData> item in players)
		{
			// Each row clones the template row and is named "item" plus the player ID.
			// OnPlayerInfoItemClick later recovers the ID from that name.
			GameObject item_instance = (GameObject)Instantiate(transform.Find(m_path_item).gameObject);
			item_instance.name = "item" + item.Key;
			item_instance.transform.parent = GameObject.Find(m_path_item_table).transform;
			// Rows stack downward 95 units apart: the first sits at y 0 and the third at y -190.
			item_instance.transform.localPosition = new Vector3(0, index * (-95), 0);
			item_instance.transform.localScale = new Vector3(1, 1, 1);
			item_instance.SetActive(true);
			m_items.Add(item_instance);

			string path;
			UILabel lable;

			// 玩家名
			path = "name/value";
			lable = item_instance.transform.Find(path).GetComponent<UILabel>();
			lable.text = item.Value.name;

			// 玩家职业
			path = "profession/valuetype";
			lable = item_instance.transform.Find(path).GetComponent<UILabel>();
			lable.text = Localization.Localize("professional " + item.Value.profession);	

			// 玩家等级
			path = "profession/value";
			lable = item_instance.transform.Find(path).GetComponent<UILabel>();
			lable.text = "LV " + item.Value.level;

			// 成就值
			path = "achievement/valuetype";
			lable = item_instance.transform.Find(path).GetComponent<UILabel>();
			lable.text = Localization.Localize("friend_property 0");	

			path = "achievement/value";
			lable = item_instance.transform.Find(path).GetComponent<UILabel>();
			lable.text = item.Value.pvplevel.ToString();

			// 战斗力
			path = "fighting/valuetype";
			lable = item_instance.transform.Find(path).GetComponent<UILabel>();
			lable.text = Localization.Localize("friend_property 1");	

			path = "fighting/value";
			lable = item_instance.transform.Find(path).GetComponent<UILabel>();
			lable.text = item.Value.fight.ToString();

			{
				// 玩家头像
				UISprite frame = item_instance.transform.Find("name/head").GetComponent<UISprite>();
				// The head sprite name is built from the profession number, so profession 2 gives
				// manhead2.
				frame.spriteName = "manhead" + item.Value.profession;
			}

			index += 1;
		}

		// New rows start with no selection, and the table is moved back to its stored world
		// position.
		m_blue_light.SetActive(false);
		Transform item_table = transform.Find(m_path_item_table);
		item_table.position = m_positon_item_table;
	}

	private void DisplayRandomAddFriendUI(bool display_flag)
	{
		// The tip key ends with the tab's integer value, so each tab gets its own empty-list
		// message. The text is set even when the panel is being hidden.
		string lable = Localization.Localize("update_friend_tips " + (int)(m_fchflag));
		var obj = transform.Find("anchor/panel_add_friend/Label");
		if(obj != null)
		{
			var label_comp = obj.GetComponent<UILabel>();
			if(label_comp != null)
			{
				label_comp.text = lable;
			}
		}

		string path = "anchor/panel_add_friend";
		GameObject panel_add_random_friend = transform.Find(path).gameObject;
		panel_add_random_friend.SetActive(display_flag);
	}
	private void DisplaySearchFriendUI(bool display_flag)
	{
		string path = "anchor/panel_search";
		GameObject panel_search = transform.Find(path).gameObject;
		panel_search.SetActive(display_flag);
	}

	// 点击背景
	private void OnBackgroundClick()
	{
		m_pop_menu_obj.SetActive(false);
		m_pop_menu_blacklist_obj.SetActive(false);
	}

	// 点击玩家信息面板
	private void OnPlayerInfoItemClick( GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		int id = 0;
		// Strips the four-letter "item" prefix from the row name, so "item1023" yields 1023. A
		// name that fails to parse makes the click do nothing further.
		bool ok = int.TryParse(obj.name.Substring(4), out id);
		if (!ok) return; 

		if (m_current_operate_id == 0) m_current_operate_id = id;
		// When the clicked row is the one already selected, the popup for the current tab is
		// flipped between shown and hidden.
		if (id == m_current_operate_id)
		{
			if (m_pop_menu_obj != null && m_fchflag != Friend_layer.Blacklist)
			{
				if (m_pop_menu_obj.activeSelf)
					m_pop_menu_obj.SetActive(false);
				else m_pop_menu_obj.SetActive(true);
			}
			if (m_pop_menu_blacklist_obj != null && m_fchflag == Friend_layer.Blacklist)
			{
				if (m_pop_menu_blacklist_obj.activeSelf)
					m_pop_menu_blacklist_obj.SetActive(false);
				else m_pop_menu_blacklist_obj.SetActive(true);
			}
		}
		m_current_operate_id = id;

		// Cached so that the whisper, mail and union-invite handlers can read the player's name
		// and ID after the popup opens.
		m_current_playerInfo = FriendManager.GetInstance().GetPlayerDataByID(m_current_operate_id);

		// ani
		SpringPosition spring_pos = m_blue_light.GetComponent<SpringPosition>();
		// If the highlight is already visible, it glides to the new row through SpringPosition;
		// otherwise it appears directly on the row.
		if (spring_pos != null)
		{
			if (m_blue_light.activeSelf)
			{
				spring_pos.target = obj.transform.localPosition;
				spring_pos.enabled = true;
			}
			else
			{
				m_blue_light.transform.localPosition = obj.transform.localPosition;
				m_blue_light.SetActive(true);
			}
		}

		Vector3 self_localpos = obj.transform.localPosition;
		// The popup content depends on the tab. Own friends get only the delete button, and nearby
		// players get delete or add depending on whether they are already friends. Search results
		// get add, and the blacklist uses its own popup placed at the row.
		if (m_fchflag == Friend_layer.MyFriend)	// 我的好友
		{
			m_pop_menu_obj.transform.localPosition = new Vector3(0, -70, -10);
			m_pop_menu_del_obj.SetActive(true);
			m_pop_menu_add_obj.SetActive(false);
			m_pop_menu_obj.SetActive(true);
		}
		else if (m_fchflag == Friend_layer.NearPlayer) // 附近的玩家
		{
			m_pop_menu_obj.transform.localPosition = new Vector3(0, -70, -10);
			if (FriendManager.GetInstance().JudgeIsMyFriendByPlayerId(m_current_operate_id))
			{
				m_pop_menu_del_obj.SetActive(true);
				m_pop_menu_add_obj.SetActive(false);
			}
			else
			{
				m_pop_menu_del_obj.SetActive(false);
				m_pop_menu_add_obj.SetActive(true);
			}
			m_pop_menu_obj.SetActive(true);
		}
		else if (m_fchflag == Friend_layer.Blacklist) // 黑名单
		{
			m_pop_menu_blacklist_obj.transform.localPosition = new Vector3(self_localpos.x, self_localpos.y, -5);
			m_pop_menu_blacklist_obj.SetActive(true);
		}
		else if (m_fchflag == Friend_layer.SearchPlayer)
		{
			m_pop_menu_obj.transform.localPosition = new Vector3(0, -70, -10);
			m_pop_menu_del_obj.SetActive(false);
			m_pop_menu_add_obj.SetActive(true);
			m_pop_menu_obj.SetActive(true);
		}
		
		if (m_pop_menu_obj != null)
		{
			// When the local player is not in a union, the union-invite button is greyed and its
			// collider disabled. Otherwise it gets its normal sprites and an enabled collider.
			// Each failed lookup is logged.
			UnionsModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel;
			if (model != null)
			{
				// let's check if I have a union
				bool isInUnion = model.getAmIInUnion();
				if (!isInUnion)
				{
					if(!FTFunctionClass.ChangeSpriteColor(m_pop_menu_obj.transform,"button_invite_union/background",true))
						Helper.LogError("error!");
					if(!FTFunctionClass.ChangeSpriteColor(m_pop_menu_obj.transform,"button_invite_union/words",true))
						Helper.LogError("error!");
					if(!SetColiderActive(m_pop_menu_obj.transform,"button_invite_union",false))
						Helper.LogError("error!");
				}
				else
				{
					if(!FindSpriteChangename(m_pop_menu_obj.transform,"button_invite_union/background","haoyou-anjian"))
						Helper.LogError("error!");
					if(!FindSpriteChangename(m_pop_menu_obj.transform,"button_invite_union/words","haoyou-yaoqingruhuianjian"))
						Helper.LogError("error!");
					
					if(!SetColiderActive(m_pop_menu_obj.transform,"button_invite_union",true))
						Helper.LogError("error!");
				}
			}
		}
	}	
	
	/// <summary>
	/// Returns false when the parent, the child at path or its UISprite is missing. On success,
	/// MakePixelPerfect resizes the sprite to match the new image.
	/// </summary>
	private bool FindSpriteChangename(Transform parent,string path,string spritename)
	{
		if(parent != null)
		{
			var tf = parent.Find(path);
			if(tf != null)
			{
				var sp = tf.GetComponent<UISprite>();
				if(sp != null)
				{
					sp.spriteName = spritename;
					sp.MakePixelPerfect();
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Uses the same lookup as FindSpriteChangename but toggles the child's BoxCollider, which
	/// decides whether the button can receive clicks.
	/// </summary>
	private bool SetColiderActive(Transform parent,string path,bool flag)
	{
		if(parent != null)
		{
			var tf = parent.Find(path);
			if(tf != null)
			{
				var sp = tf.GetComponent<BoxCollider>();
				if(sp != null)
				{
					sp.enabled = flag;
					return true;
				}
			}
		}
		return false;
	}

	// 点击随即添加好友
	private void OnAddFriendWhenNoFriendClick( GameObject obj )
	{
		// Sends the request with no player ID, because this panel shows when the current list is
		// empty and no row is selected.
		model.notifyfunction("RequestAddNewPlayer", null);

		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));		
	}

	// 添加好友按钮消息
	private void OnAddFriendClick( GameObject obj )
	{
		// These popup handlers send m_current_operate_id to the friend model and then hide their
		// popup. Removal from the blacklist hides the blacklist popup instead.
		model.notifyfunction("RequestAddFriend", m_current_operate_id);
		
		m_pop_menu_obj.SetActive(false);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));			
	}

	// 删除好友按钮消息
	private void OnDeleteFriendClick( GameObject obj )
	{
		model.notifyfunction("RequestDeleteFriend", m_current_operate_id);
		
		m_pop_menu_obj.SetActive(false);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));				
	}
	
	// 加入黑名单按钮消息
	private void OnAddBlacklistClick( GameObject obj )
	{
		
		model.notifyfunction("RequestAddBlacklist", m_current_operate_id);

		m_pop_menu_obj.SetActive(false);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));				
	}

	// 从黑名单删除按钮消息
	private void OnDeleteBlacklistClick( GameObject obj )
	{
		
		model.notifyfunction("RequestDeleteBlacklist", m_current_operate_id);

		m_pop_menu_blacklist_obj.SetActive(false);
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));				
	}

	// 密聊
	private void OnWhisperClick( GameObject obj )
	{
		// Closes the friend window first, then asks the chat model for a private chat using a
		// "playerid,name" string such as "1023,<name>".
		CloseWindow();
		
		// 请求打开私聊窗口
		if (chat_model != null)
        {
			chat_model.notifyfunction("OpenChat", m_current_playerInfo.playerid.ToString() + "," + m_current_playerInfo.name);
        }
		
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));				
	}

	// 发邮件
	private void OnSendMailClick( GameObject obj )
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));				

		CloseWindow();
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		// The opened email window is handed to CallbackOpenEmail, which fills in the recipient
		// from m_current_playerInfo.
		GTWindowManager.OpenWindow(scene, "ui/scene_email/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowEmail), new GTWindowManager.OpenWindowCallback(CallbackOpenEmail));
	}

	// 查看玩家
	private void OnCheckPlayerInfoClick()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));						

		ViewProfileManager.GetInstance().OpenViewProfileUI(m_current_operate_id, gameObject);
	}

	// 邀请加入工会
	private void OnInviteJoinUnionClick( GameObject obj )
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));						

		m_pop_menu_obj.SetActive(false);
		
		// This local model is the union model and hides the friend model field inside this method.
		BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
		if (model == null)
			return;
		
		// The invite carries the selected player's name and ID, taken from the row clicked last.
		GM_InviteData invite = new GM_InviteData();
		invite.operName =  m_current_playerInfo.name;
		invite.operId =  m_current_playerInfo.playerid;
		model.notifyfunction("SendInviteUnion", invite);				
	}

	// 左弹button
	private void OnButtonClick( GameObject obj )
	{
		m_pop_menu_obj.SetActive(false);
		m_pop_menu_blacklist_obj.SetActive(false);

		// Each branch runs only when switching to a different tab. It hides the panels that tab
		// does not use, sets m_fchflag, then asks the friend model for that tab's list.
		if ("myfriend" == obj.name && m_fchflag != Friend_layer.MyFriend)
		{
			DisplaySearchFriendUI(false);
			ShowFriendTips(true);
            
			m_fchflag = Friend_layer.MyFriend;
			model.notifyfunction("RequestFriendInfor", null);
		}
		else if ("nearfriend" == obj.name && m_fchflag != Friend_layer.NearPlayer)
		{
			DisplayRandomAddFriendUI(false);
			DisplaySearchFriendUI(false);
			ShowFriendTips(false);
            
			m_fchflag = Friend_layer.NearPlayer;
			model.notifyfunction("RequestNearbyFriendInfor", null);
		}
		else if ("blacklist" == obj.name && m_fchflag != Friend_layer.Blacklist)
		{
			DisplayRandomAddFriendUI(false);
			DisplaySearchFriendUI(false);
			ShowFriendTips(false);
            
			m_fchflag = Friend_layer.Blacklist;
			model.notifyfunction("RequestBlacklistFriendInfor", null);
		}
		else if ("searchfriend" == obj.name && m_fchflag != Friend_layer.SearchPlayer)
		{
			// The search tab requests nothing. It clears the rows and shows the search input, and
			// results are requested only when Btn_SearchOnclicked sends a name.
			DisplayRandomAddFriendUI(false);
			DisplaySearchFriendUI(true);
			ShowFriendTips(false);

			ClearItems();

			m_fchflag = Friend_layer.SearchPlayer;
		}

		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));						
	}

	private void ShowFriendTips(bool flag)
	{
		// The tips object is looked up on first use and then kept.
		if(m_friendcount == null)
		{
			m_friendcount = transform.Find("anchor/MaxFriendTips");
		}
		if(m_friendcount != null)
		{
			m_friendcount.gameObject.SetActive(flag);
		}
	}
    private void UpdateFriendCount()
    {
		int count = FriendManager.GetInstance().GetFriendCount();
        
        // Shows the count against a fixed limit, so 12 friends read "12/99".
        string curfriendcount = count.ToString() + "/99";
        FTFunctionClass.ChangeLabeText(transform, "anchor/MaxFriendTips/count", curfriendcount);
    }

	private void ClearItems()
	{
		// DestroyImmediate removes the old rows at once, before updateView_friend clones new ones
		// into the same table. The highlight is then hidden and moved to the table origin.
		for (int i = 0; i < m_items.Count; ++ i)
		{
			DestroyImmediate(m_items[i]);
		}

		m_blue_light.SetActive(false);
		m_blue_light.transform.localPosition = Vector3.zero;

		m_items.Clear();
	}

	private void UpdateDisplayer()
	{
		updateView_friend((int)m_fchflag);
	}

	private void Btn_SearchOnclicked()
	{
		Transform tf = transform.Find("anchor/panel_search/Input");
		if (tf != null)
		{
			UIInput input = tf.GetComponent<UIInput>();
			if (input != null)
			{
				string player_name = input.text;
				// An empty name shows a localized prompt instead of sending a search request.
				if(player_name == string.Empty || player_name == null)
				{
					string str = Localization.Localize("please_input_playername");
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
				}
				else
				{
					if(model != null)
						model.notifyfunction("RequestSearchPlayerInfo", player_name);
				}
			}
		}
		
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));								
	}

	public void CloseWindow()
	{
		// The window component sits on a parent object, so it is searched upward from this game
		// object. Nothing happens if none is found.
		GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
		if (window != null)
			GTWindowManager.CloseWindow(ref window);
	}
	
	private void Btn_ExitOnClicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));						

		CloseWindow();
	}

	private void CallbackOpenEmail(GTWindow window)
	{
		if (window == null) return;
		// DontRequireReceiver lets SendMessage pass without error if the email window has no
		// SetReceiverName handler.
		window.gameObject.SendMessage("SetReceiverName", m_current_playerInfo.name, SendMessageOptions.DontRequireReceiver);
	}

	private void Btn_helpOnclicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));						
	}
}
