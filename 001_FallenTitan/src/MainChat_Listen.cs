/*
 * Builds and routes the main screen's chat: outgoing messages go through the chat model, and
 * incoming results and records come back to the two private handlers named when the model is
 * registered. RetrunChatReCarde formats each record into NGUI-coloured text and pushes one or two
 * OneChatMessage entries into the ChannelManage singleton, which holds the per-channel counters
 * and the shared flags. Start installs three ChannelManage callbacks for record-button state,
 * record assignment and team sends, and OnDestroy clears them. The rest switches the visible
 * channel, moves panels between a large and a small layout, and turns colliders outside the chat
 * on or off while it is open. RegisterRetrunChatReCarde must run before any send, because it is
 * what assigns model.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/*
 * 聊天执行类
 * */
public class MainChat_Listen : MonoBehaviour {
	/// <summary>
	/// One-shot callback for clearing the input box; RetrunChatReCarde invokes it on the next
	/// incoming record and then drops it.
	/// </summary>
	public delegate void ClearInput();

	public ClearInput clearInput = null;
	public int chatBorderState;

	//保存当前频道的按钮
	private ChannelType channel_Id;
	//Main_Listen的引用
	private Main_Listen main_listen;

	//是否是VIP
	private bool isVip = false;

	//聊天的数据模型
	private BaseModel model;
	//所有碰撞框的控件
	private BoxCollider[] main_boxs;
	//语音聊天引用
	private VoiceChat_Listen voiceChat_listen;

	//频道控件
	private GameObject channel_panel;
	//聊天文字控件
	private ChatTextImage[] chatText_list;
	//录音文字控件
	private OneChatImage oneChatimg;
	//频道按钮
	private List<UICheckbox> channel_boxs;

	private void Start () {
		channel_boxs = new List<UICheckbox>();
		// If either lookup below fails, Start returns before the ChannelManage callbacks are set
		// and before channel_panel is assigned, so Update then does nothing.
		chatText_list = transform.Find("chat/Panel").GetComponentsInChildren<ChatTextImage>();
		if( chatText_list == null || chatText_list.Length <= 0 ) {
			Helper.LogError("MainChat_Listen.cs chatText_list is null...");
			return ;
		}
		oneChatimg = transform.Find("chat_com/Panel/ChatChannel").GetComponent<OneChatImage>();
		if( oneChatimg == null ) {
			Helper.LogError("MainChat_Listen.cs oneChatimg is null...");
			return ;
		}
		// These three callbacks are cleared again in OnDestroy so that ChannelManage never calls
		// into a destroyed component.
		ChannelManage.GetInterface().recordState = setRecordButtonState;
		ChannelManage.GetInterface().applyRecord = ApplyRecord;
		ChannelManage.GetInterface().sendTeam = sendOneTeamDetail;
		//输入框按钮
		GTUIImageButton input_btn = transform.Find("chat_com/input_button").GetComponent<GTUIImageButton>();
		// The input button starts with no animation and no collider; setChatBorderSize turns the
		// collider and its label on together with the channel panel.
		input_btn.EnableAnim(false);
		BoxCollider input_button = transform.Find("chat_com/input_button").GetComponent<BoxCollider>();
		input_button.enabled = false;
		//初始化頁面
		main_listen = NGUITools.FindInParents<Main_Listen>(gameObject);
		channel_Id = ChannelManage.GetInterface().Id;
		//频道控件对象
		channel_panel = transform.Find("chat/channel_panel").gameObject;
		// Collects at most three tab checkboxes, channel_0 to channel_2; those without a
		// UICheckbox are skipped, and setNowChannelState relies on this list.
		for( int i = 0; i < 3; i ++ ) {
			UICheckbox check_box = transform.Find("chat/channel_panel/menu/channel_"+i.ToString()).GetComponent<UICheckbox>();
			if(check_box != null ) {
				channel_boxs.Add(check_box);
			}
		}
		// The tabs are synced to the stored channel first, and then the panel starts closed.
		setNowChannelState();
		channel_panel.SetActive(false);
	}

	/*
	 * 注册聊天数据库事件
	 * */
	public void RegisterRetrunChatReCarde() {
		// Stores the chat model used by every send; the two registered names match this class's
		// private handlers ReturnChatResult and RetrunChatReCarde.
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
		if( model == null ) {
			return ;
		}
		model.RegisterViewObject("ReturnChatResult",this.gameObject);
		model.RegisterViewObject("RetrunChatReCarde",this.gameObject);
	}
	private void OnDestroy() {
		ChannelManage.GetInterface().recordState = null;
		ChannelManage.GetInterface().applyRecord = null;
		ChannelManage.GetInterface().sendTeam = null;
	}
	// Update is called once per frame
	private void Update () {
		if( channel_panel == null ) {
			return ;
		}
		//点击螢幕关闭切换频道面板
		if( channel_panel.activeSelf && Input.GetMouseButtonDown(0)) {
			//当鼠标左键下按时
			if( ChannelManage.GetInterface().is_openChat ) {
				// While ChannelManage reports the chat as open, a click leaves the panel as it is.
				return ;
			}

			// A click outside the border rect from GetCollision toggles the panel, which here
			// closes it because it is active.
			if( !GetCollision(new Vector2(Input.mousePosition.x,Input.mousePosition.y)) ) {
				setChatBorderSize();
			}
		}
	}

	/// <summary>
	/// Sends the text as kind 1 on channel 6 with no receiver name; RetrunChatReCarde treats kind 1
	/// as a voice record whatever the channel.
	/// </summary>
	private void sendOneTeamDetail(string detail) {
		//发送聊天
		PBMessage.GM_GetChatInfo cMessage = new PBMessage.GM_GetChatInfo();
		cMessage.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
		cMessage.receName = string.Empty;
		cMessage.channel = 6;
		cMessage.word = detail;
		cMessage.kind = 1;
		model.notifyfunction("SendChatMsg", cMessage);
	}

	public void SendOneChat(PBMessage.GM_GetChatInfo ac) {
		model.notifyfunction("SendChatMsg", ac);
	}


	/*
	 * 接受聊天信息
	 * */
	private void RetrunChatReCarde(PBMessage.GM_GetChatInfo acr) {
		//輸入框清空
		if( clearInput != null ) {
			// The callback is nulled after one use, so a caller must set it again for each message
			// it sends.
			clearInput();
			clearInput = null;
		}
		// Each message's itemId comes from chat_num, so ids rise per channel; ApplyRecord later
		// finds a message by this itemId.
		ChannelManage chat_msg = ChannelManage.GetInterface();
		//语音聊天
		if( acr.kind == 1 ) {
			//增加消息
			chat_msg.chat_num[0] += 1;
			// A voice record is only stored in the comprehensive list, with its raw word as the
			// message and vip_grade 0, and the text formatting below is skipped.
			OneChatMessage message = new OneChatMessage();
			message.Id = ChannelType.Word;
			message.DisplayId = ChannelType.Comprehensive;
			message.kind = 1;
			message.message = acr.word;
			message.is_new = true;
			message.itemId = chat_msg.chat_num[0];
			message.is_vip = isVip;
			message.roleId = acr.roleId;
			message.is_private = chat_msg.private_chat;
			message.private_name = acr.receName;
			message.send_Name = acr.name;
			message.vip_grade = 0;
			message.rece_roleId = acr.receroleid;
			chat_msg.nofityMessage(message);
			return ;
		}



		string Head = string.Empty;
		string fullText = string.Empty;
		string speakerText = string.Empty;

		// isVip is a field, so it keeps the last value set here; for a private message that the
		// local player sent, it is overwritten below with the receiver's VIP flag.
		int vip_grade = acr.vip;
		if(acr.vip <= 0 ) {
			isVip = false;
		} else {
			isVip = true;
		}
		// Channels 1 to 6 each get a coloured localized header; any other value leaves Head empty.
		switch(acr.channel) {
		case 1:
			Head = "[ffffff]"+Localization.Localize("channel comprehensive")+"[-]";
			break;
		case 2:
			Head = "[00f0ff]"+ Localization.Localize("channel team")+ "[-]";
			break;
		case 3:
			Head = "[FA42FF]"+ Localization.Localize("channel private_chat")+ "[-]";
			break;
		case 4:
			Head = "[00ff30]"+ Localization.Localize("channel sociaty")+ "[-]";
			break;
		case 5:
			Head = "[FF0000]"+ Localization.Localize("channel system")+ "[-]";
			break;
		case 6:
			Head = "[FADC00]"+ Localization.Localize("channel speaker")+ "[-]";
			break;
		}

		//私聊
		if(acr.channel-1 == 2 ) {
			// Channel 3 is private: a message from someone else shows the sender's name, while one
			// from the local player shows the receiver's name and VIP grade instead.
			if(acr.roleId != FallenTitan.FTPlayerLocal.roleInfo.m_RoleID ) {
				speakerText = acr.name;
				if( isVip ) {
					speakerText = "vip" + "[FADC00]"+ speakerText+ "[-]" + Localization.Localize("chat left") + ":[-]";
				} else {
					speakerText = "[FFFFFF]"+ speakerText+ "[-]" + Localization.Localize("chat left") + ":[-]";
				}
			} else {

				if(acr.recevip <= 0 ) {
					isVip = false;
				} else {
					isVip = true;
				}
				vip_grade = acr.recevip;
				speakerText = acr.receName;
				if(isVip  )  {
					speakerText = Localization.Localize("chat right") + "vip" + "[FADC00]"+ speakerText+ "[-]"+ Localization.Localize("say")+ ":[-]";
				} else {
					speakerText = Localization.Localize("chat right") + "[FA42FF]"+ speakerText+ "[-]"+ Localization.Localize("say")+ ":[-]";
				}
			}
		} else {
			//当玩家为VIP时
			speakerText = acr.name;
			if(isVip) {
				speakerText ="vip" + "[FADC00]"+ speakerText+ ":[-]";
			} else {
				speakerText ="[FFFFFF]"+ speakerText+ ":[-]";
			}
		}
	

		// Example: channel 2 gives the team-coloured header, then the name and colon, then the
		// word; it increments chat_num[1] and stores a copy under index 1, then increments
		// chat_num[0] and stores a second copy in the comprehensive list.
		fullText = Head + speakerText+acr.word;
		//除了综合频道，全加一下
		if(acr.channel >1 && acr.channel-1 != 2  ) {
			//增加消息
			chat_msg.chat_num[acr.channel - 1] += 1;
			// Runs for channels 2, 4, 5 and 6, and for values above 6; channel 1 and private
			// channel 3 get only the comprehensive copy below.
			OneChatMessage message = new OneChatMessage();
			message.Id = (ChannelType)(acr.channel-1);
			message.DisplayId = (ChannelType)(acr.channel-1);
			if( message.Id  == ChannelType.System  ) {
				message.is_system = true;
			}
			message.message = fullText;
			message.is_new = true;
			message.itemId = chat_msg.chat_num[acr.channel-1];
			message.is_vip = isVip;
			message.roleId = acr.roleId;
			message.is_private = chat_msg.private_chat;
			message.private_name = acr.receName;
			message.send_Name = acr.name;
			message.vip_grade = vip_grade;
			message.rece_roleId = acr.receroleid;
			chat_msg.nofityMessage(message);
		}

		//综合频道
		chat_msg.chat_num[0] += 1;
		// Every non-voice record ends up here, with DisplayId Comprehensive and its Id still set
		// from the source channel, so a system message is flagged in both copies.
		OneChatMessage cmessage = new OneChatMessage();
		cmessage.Id = (ChannelType)(acr.channel-1);
		cmessage.DisplayId = ChannelType.Comprehensive;
		if( cmessage.Id  == ChannelType.System  ) {
			cmessage.is_system = true;
		}
		cmessage.message = fullText;
		cmessage.is_new = true;
		cmessage.itemId = chat_msg.chat_num[0];
		cmessage.is_vip = isVip;
		cmessage.roleId = acr.roleId;
		cmessage.is_private = chat_msg.private_chat;
		cmessage.private_name = acr.receName;
		cmessage.send_Name = acr.name;
		cmessage.vip_grade = vip_grade;
		cmessage.rece_roleId = acr.receroleid;
		chat_msg.nofityMessage(cmessage);
	}

	/*
	 * 聊天返回的结果
	 * */
	private void ReturnChatResult(int result) {
		// Codes -1 to -5 pick a localized error; 0 and any other code leave the message empty, yet
		// the prompt is still sent and sendGoods_list is cleared in every case.
		string message = string.Empty;
		if(result == 0) {
			Helper.LogError("Success");
		} else if(result == -1) {
			message = Localization.Localize("chat send error 1");
		} else if(result == -2) {
			message = Localization.Localize("chat send error 2");
		} else if(result == -3 ) {
			message = Localization.Localize("chat send error 3");
		} else if(result == -4 ) {
			message = Localization.Localize("chat send error 4");
		} else if(result == -5 ) {
			message = Localization.Localize("chat send error 5");
		}
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,message);
		ChannelManage.GetInterface().sendGoods_list.Clear();
	}

	/*
	 * 当开启界面时
	 * */
	public void StarChangeChatState() {
		// Resyncs the channel and resets the ChannelManage offset to 0 before every channel is
		// refreshed.
		channel_Id = ChannelManage.GetInterface().Id;
		ChannelManage.GetInterface().offset = 0;
		StartCoroutine(UpdateAllMessage());
	}
	/// <summary>
	/// The refresh runs right away when the coroutine is started, and the coroutine then ends after
	/// yielding one frame.
	/// </summary>
	IEnumerator UpdateAllMessage (){
		//一次性更新所有的聊天频道
		ChannelManage.GetInterface().nofityAllMessage();
		yield return 0; 
	}
	

	/*
	 * 设定聊天频道
	 * */
	public void setChatChannel(ChannelType channelId) {
		AcceptChannelEvent(channelId);
	}


	/*
	 * 当切换频道时
	 * */
	public void AcceptChannelEvent(ChannelType channelId) {
		// A private channel request leaves the current channel and panels as they are.
		if(channelId == ChannelType.Privates) {
			return ;
		}
		channel_Id = channelId;
		//碰撞框
		UIForwardEvents forwardEvents = transform.Find("chat/channel_panel/collision").GetComponent<UIForwardEvents>();
		string chat_channel_name = "chat/Panel/";
		//设定频道，打开指定的频道，其他频道关闭
		for( int i = 0; i < 4; i++) {
			// Only ChatChannel_0, _1 and _3 exist under chat/Panel; the one whose index equals the
			// channel's int value is shown, and it becomes the target of the collision object's
			// forwarded events.
			if( i == 2 ) continue;
			string chat_name = "ChatChannel_" + i.ToString();
			GameObject chat_channel = transform.Find(chat_channel_name+chat_name).gameObject;
			if(i == (int)channel_Id ) {
				chat_channel.SetActive(true);
				forwardEvents.target = chat_channel;
				ChatTextImage chatText = chat_channel.GetComponent<ChatTextImage>();
				chatText.dragPanel.onDragFinished = chatText.onPress;
			} else {
				chat_channel.SetActive(false);
			}
		}
	}




	/*
	 * 设定聊天框外碰撞是否可用
	 * */
	public void setAllCollision(bool is_) {
		// The collider list under Main_Listen is found once and cached, so colliders added later
		// are not affected.
		if( main_boxs == null ) {
			main_boxs = main_listen.gameObject.GetComponentsInChildren<BoxCollider>();
			if( main_boxs == null ) {
				return ;
			}
		}
		foreach( BoxCollider m_box in main_boxs ) {
			if(m_box == null ) {
				continue;
			}
			m_box.enabled = is_;
		}
		//设定UI2D
		UICamera Uicamera = main_listen.gameObject.transform.Find("Camera").GetComponentInChildren<UICamera>();
		// The UI camera's event mask is set to the UI layer on every call, whether colliders are
		// being enabled or disabled.
		Uicamera.eventReceiverMask = ZalveFen.GTSceneManager.GetLayerMask(ZalveFen.GTSceneManager.LAYER.UI);

		//设定的对象
		string alone_camera = "Camera/Anchor Bottom/other";
		// Colliders under Anchor Bottom/other are always re-enabled, so they stay clickable even
		// when is_ is false.
		GameObject other_btn = main_listen.gameObject.transform.Find(alone_camera).gameObject;
		BoxCollider[] other_btns = other_btn.GetComponentsInChildren<BoxCollider>();
		foreach( BoxCollider m_box in other_btns ) {
			if(m_box == null ) {
				continue;
			}
			m_box.enabled = true;
		}

	}

	/*
	 * 点击频道按钮
	 * */
	public void closeChat() {
		// Only closes: setChatBorderSize toggles, so it is called here just when the panel is
		// open.
		GameObject msg_box = transform.Find("chat/channel_panel").gameObject;
		if(msg_box.activeSelf) {
			setChatBorderSize();
		}
	}

	/*
	 * 改变聊天框的大小
	 * */
	private void setChatBorderSize() {
		// Toggles the channel panel; the sound, the large/small layout and the input button's
		// collider and label all follow the new state.
		GameObject msg_box = transform.Find("chat/channel_panel").gameObject;
		bool is_box = !msg_box.activeSelf;
		PlayAudio(is_box);
		msg_box.SetActive(is_box);

		ChatBorderMinorMax(is_box);
		//输入框设定
		BoxCollider input_button = transform.Find("chat_com/input_button").GetComponent<BoxCollider>();
		GameObject input_label  = transform.Find("chat_com/input_button/Label").gameObject;
		input_button.enabled = is_box;
		input_label.SetActive(is_box);
	}

	/*
	 * 播放打开或关闭界面的音效
	 * */
	private void PlayAudio(bool isOpen) {
		if( isOpen ) {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		} else {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}


	/*
	 * 设定聊天面板的展开与缩小
	 * */
	public void setBorderSize(bool is_show) {
		if( is_show ) {
			GameObject chatPanel = transform.Find("chat/Panel").gameObject;
			// A y above 10000 means ChatBorderMinorMax(false) moved chat/Panel to 10168, so the
			// layout is toggled back and set large before the panel is shown.
			if(chatPanel.transform.localPosition.y > 10000 ) {
				setChatBorderSize();
				ChatBorderMinorMax(true);
			}
		}

		// The chat_com bar and the tab menu are shown only when the panel is not.
		bool is_border = !is_show;
		GameObject border = transform.Find("chat_com").gameObject;
		border.SetActive(is_border);
		

		//设定聊天面板的大小
		GameObject border1 = transform.Find("chat/channel_panel/chatRecard_border").gameObject;
		GameObject chat_menu = transform.Find("chat/channel_panel/menu").gameObject;
		bool is_menu = !is_show;
		chat_menu.SetActive(is_menu);
		GameObject chat = transform.Find("chat").gameObject;
		if(is_show) {
			// Shown moves chat up to y 367 with a 240-high border; hidden puts it at y 27 with a
			// 300-high border and then toggles the channel panel.
			chat.transform.localPosition = new Vector3(-13,367,-3);
			border1.transform.localScale = new Vector3(345,240,1);
		} else {
			chat.transform.localPosition = new Vector3(-13,27,-3);
			border1.transform.localScale = new Vector3(345,300,1);
			setChatBorderSize();
		}
	}
	


	/*
	 * 设定聊天框是大或小
	 * is_show == true , 大	
	 * is_show == false, 小
	 * */
	public void ChatBorderMinorMax(bool is_show) {
		// Panels are moved 10000 units off screen instead of being deactivated: large moves
		// chat/Panel to y 168 and chat_com/Panel to 10000, and small does the reverse with 10168
		// and -9.
		ChannelManage.GetInterface().is_maxUI = is_show;
		//重设聊天面板的位置
		UIDraggablePanel dragPanel = transform.Find("chat/Panel").GetComponent<UIDraggablePanel>();
		if( dragPanel != null ) {
			dragPanel.ResetPosition();
		}
		//聊天面板
		GameObject text = transform.Find("chat_com/Panel").gameObject;
		UIPanel chatPanel = transform.Find("chat/Panel").GetComponent<UIPanel>();
		//聊天语音的按钮
		GameObject Phoebe_btn = transform.Find("chat_com/microphone_button").gameObject;
		GameObject openChat_btn = transform.Find("chat_com/openChatPanel").gameObject;

		if(is_show) {
			// Only the large layout sets a clip range; the small one keeps whatever clip range was
			// set last.
			chatPanel.transform.localPosition = new Vector3(-42,168,-10);
			chatPanel.clipRange = new Vector4(0,-75,360,230);
			text.transform.localPosition = new Vector3(-158,10000f,-10);
			Phoebe_btn.SetActive(false);
			openChat_btn.SetActive(false);
		} else {
			chatPanel.transform.localPosition = new Vector3(-42,10168,-10);
			text.transform.localPosition = new Vector3(-158,-9,-10);
			Phoebe_btn.SetActive(true);
			openChat_btn.SetActive(true);
		}
	}

	/*
	 * 录音按钮开始
	 * */
	public void Record_OnPress() {
		//取出语音聊天的代码对象
		if( voiceChat_listen == null ) {
			// VoiceChat_Listen is found on first press and cached; Record_OnRelease uses this
			// cached reference, so a press has to come first.
			GameObject top_DB = FallenTitan.FTCharacterManager.GetManager().GetScene().gameObject;
			voiceChat_listen = top_DB.transform.Find("prompt/Camera/Panel/Anchor/VoiceChat").GetComponent<VoiceChat_Listen>();
		}
		voiceChat_listen.Record_OnPress();
	}
	/*
	 * 录音按钮结束
	 * */
	public void Record_OnRelease() {
		voiceChat_listen.Record_OnRelease();
	}



	/*
	 * 捕获鼠标位置
	 * */
	public bool GetCollision(Vector2 vec) {
		// Tests a screen position, such as Input.mousePosition, against the border rect from
		// GetRect.
		GameObject chat_border_obj = transform.Find("chat/channel_panel/chatRecard_border").gameObject;
		if( chat_border_obj == null ) {
			Helper.LogError("MainChat_Listen.cs chat_border_obj is null...");
			return false;
		}
		if(GetRect(chat_border_obj).Contains(vec)) {
			return true;
		}
		return false;
	}

	/*
	 * 取出界面坐标
	 * */
	private Rect GetRect(GameObject obj) {
		//世界坐标转成屏幕坐标

		Vector3 world_pos = UICamera.currentCamera.WorldToScreenPoint(obj.transform.position);
		// Example: a border 345 wide with screenScale 1 and a screen x of 500 gives left 155 and
		// width 345, so the rect lies left of the object's screen point; it also starts 80 below
		// that point and is 80 taller than the scaled height.
		Vector3 size = obj.transform.localScale;
		float width = size.x*FTSceneManager.screenScale;
		float height = size.y*FTSceneManager.screenScale;
		float left = world_pos.x - width;
		float top = world_pos.y - 80;
		return new Rect(left,top,width,height+80);
	}

	/*
	 * 设定现在的频道
	 * */
	public void setNowChannelState() {
		// A tab is checked only when its Channel_Button channelType equals the stored channel; a
		// missing Channel_Button is not checked for.
		ChannelType channel = ChannelManage.GetInterface().Id;
		for(int i = 0; i < channel_boxs.Count ; i ++) {
			if( channel_boxs[i] != null ) {
				Channel_Button btn = channel_boxs[i].gameObject.GetComponent<Channel_Button>();
				if(btn.channelType == channel) {
					channel_boxs[i].isChecked = true;
				} else {
					channel_boxs[i].isChecked = false;
				}
			}
		}
	}

	/*
	 * 设定录音的按钮状态
	 * */
	public void setRecordButtonState(int recordId, RecordClick_Listen.RecordState id) {
		//霸下里的语音信息
		for( int i = 0; i < chatText_list.Length; i ++) {
			// In each chat panel, only the first message whose record button carries recordId is
			// updated, and the search then moves on to the next panel.
			ChatTextImage panelGrid = chatText_list[i];
			if( panelGrid == null ) {
				continue;
			}
			for( int j = 0; j < panelGrid.oneMessge_List.Count; j ++ ) {
				OneMessage message = panelGrid.oneMessge_List[j];
				RecordClick_Listen give_testing = message.obj.GetComponentInChildren<RecordClick_Listen>();
				if( give_testing != null && give_testing.recordId == recordId) {
					give_testing.changePlayState(id);
					break;
				}
			}
		}
		//录音
		if( oneChatimg.oneMessge != null ) {
			// The single-line preview in chat_com is checked as well, because the same record can
			// also appear there.
			RecordClick_Listen give_testingOne = oneChatimg.oneMessge.obj.GetComponentInChildren<RecordClick_Listen>();
			if( give_testingOne != null && give_testingOne.recordId == recordId) {
				give_testingOne.changePlayState(id);
			}
		}
	}

	/*
	 * 申请录音
	 * */
	private void ApplyRecord(int itemId, int recordId ) {
		//霸下
		for( int i = 0; i < chatText_list.Length; i ++) {
			ChatTextImage panelGrid = chatText_list[i];
			if( panelGrid == null ) {
				continue;
			}
			for( int j = 0; j < panelGrid.oneMessge_List.Count; j ++ ) {
				OneMessage message = panelGrid.oneMessge_List[j];
				// Finds the message by the itemId given in RetrunChatReCarde, binds the record id
				// to its button and puts the button into the normal state; a message without a
				// button is passed over.
				if(message.itemId == itemId ) {
					RecordClick_Listen click = message.obj.GetComponentInChildren<RecordClick_Listen>();
					if( click != null ) {
						click.recordId = recordId;
						click.changePlayState(RecordClick_Listen.RecordState.RecordState_normal);
						break;
					}
				}
			}
		}
		//录音
		if( oneChatimg.oneMessge != null && oneChatimg.oneMessge.itemId == itemId) {
			RecordClick_Listen click = oneChatimg.oneMessge.obj.GetComponentInChildren<RecordClick_Listen>();
			if( click != null ) {
				click.recordId = recordId;
				click.changePlayState(RecordClick_Listen.RecordState.RecordState_normal);
			}
		}
	}
}
