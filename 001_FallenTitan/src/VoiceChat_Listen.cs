/*
 * Handles recording, sending and playing voice messages in the chat view. Pressing record starts
 * the microphone with a 10-second countdown. Releasing it, or the countdown running out, stops
 * recording, posts a local copy into the chat lists and asks the record model to send the clip. A
 * 5-second cooldown then blocks new recordings. Each frame while the voice server is connected,
 * Update fetches data for the record ChannelManage marks current and uploads pending records one
 * at a time. Playback chains through playStop, which drops the finished record and starts the
 * next.
 */
using UnityEngine;
using PBMessage;
using System;
using FallenTitan;

public class VoiceChat_Listen : MonoBehaviour {

	private GameObject record_obj;
	private UILabel count_down_label;
	/// <summary>
	/// Recording limit in seconds; Record_CoundDown releases automatically when it runs out.
	/// </summary>
	private float count_down_time = 10.0f;
	
	/// <summary>
	/// Seconds recorded so far, counted only while the record panel is shown.
	/// </summary>
	private float time;
	/// <summary>
	/// Set once a recording is released, so the countdown and the button cannot both release it.
	/// </summary>
	private bool is_record;
	
	private BaseModel model;
	private BaseModel chat_logicMoel;
	
	private bool is_returnData;
	
	private float interval_time = 0.0f;
	
	/// <summary>
	/// True while an uploaded record awaits its reply; ReceiveOneRecord clears it so SendRecordList
	/// may send the next.
	/// </summary>
	private bool is_next_send;
	
	/// <summary>
	/// False during the cooldown that starts when recording begins; coolingTime turns it back on
	/// after interval_count seconds.
	/// </summary>
	private bool is_send  = true;
	private float interval_count = 5.0f;
	
	/// <summary>
	/// Registers this object as the playRecord view of the record model and the ReceiveOneRecord
	/// view of the chat model. It asks for the voice server address and hooks PlayRecordList into
	/// ChannelManage; OnDestroy removes that hook.
	/// </summary>
	void Start () {
		record_obj = transform.Find("record").gameObject;
		if(record_obj == null)
		{
			Helper.LogError("Chat_Listen.cs record_obj is null...");
			return;
		}
		count_down_label = record_obj.transform.Find("text").GetComponent<UILabel>();
		
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RecordChat);
		if(model == null)
		{
			Helper.LogError("VoiceChat_Listen.cs model is null...");
			return;
		}
		model.RegisterViewObject("playRecord",gameObject);
		model.notifyfunction("RequestAudioIp",null);
		
		chat_logicMoel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
		if(chat_logicMoel == null)
		{
			Helper.LogError("VoiceChat_Listen.cs chat_logicMoel is null...");
		}
		chat_logicMoel.RegisterViewObject("ReceiveOneRecord",gameObject);
		
		ChannelManage.GetInterface().applyPlayRecord = new applyPlayRecord(PlayRecordList);
	}
	
	void OnDestroy()
	{
		ChannelManage.GetInterface().applyPlayRecord = null;//播放录音回调
	}
	
	void Update()
	{
		coolingTime();//cd时间
		Record_CoundDown();
		if(ChannelManage.GetInterface().is_connect)
		{
			requestPlayRecord();
			SendRecordList();
			if(ChannelManage.GetInterface().isChatDisConnect())
			{
				model.notifyfunction("DisConnectRecordChat", null);
			}
		}
	}
	
	/// <summary>
	/// Counts only while is_send is off; once 5 seconds of frames add up, the counter resets and
	/// recording is allowed again.
	/// </summary>
	private void coolingTime()
	{
		if(is_send)
			return ;
		
		interval_time += Time.deltaTime;
		float time = interval_count - interval_time;
		if(time <= 0.0f)
		{
			interval_time = 0.0f;
			is_send = true;
		}
	}
	
	/// <summary>
	/// Roles under level 10 cannot record. The cooldown begins at press time, not at release.
	/// </summary>
	public void Record_OnPress()
	{
		if(FTPlayerLocal.roleInfo.m_Level < 10)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("chat send level"));
			return;
		}

		if(!is_send)
		{
			string time_str = Localization.Localize("chat send error 11");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,time_str);
		}
		else
		{
			if(record_obj == null )
			{
				record_obj = transform.Find("record").gameObject;
			}
			record_obj.SetActive(true);
			is_record = false;
			MicroPhoneInput.getInstance().StartRecord();
			
			is_send = false;
		}
		
		
	}
	
	public void Record_OnRelease()
	{
		if(is_record)
			return ;
		is_record = true;
		
		// Rounded length in seconds, at least 1: 0.4 s becomes 1 and 3.6 s becomes 4.
		int record_time = Mathf.RoundToInt(time);
		if(record_time == 0)
			record_time++;
		
		time = 0.0f;
		
		string localize_count = Localization.Localize("chat 0");
		if(localize_count == string.Empty)
			return ;
		
		// Resets the label to the full 10 by inserting a red tag and the number at index 9 of the
		// localized text, which needs at least nine characters.
		localize_count = localize_count.Insert(9,"[ff0000]" + count_down_time);
		if(count_down_label == null)
		{
			count_down_label = record_obj.transform.Find("text").GetComponent<UILabel>();
		}
		count_down_label.text =localize_count ;
		
		
		record_obj.SetActive(false);
		MicroPhoneInput.getInstance().StopRecord ();
		
		// Channel 0 is mapped to 5, and the sent channel is one above the ChannelManage id, so 0
		// is sent as 6 and 2 as 3.
		int channel = (int)ChannelManage.GetInterface().Id;
		if(channel == 0)
			channel = 5;
		
		GM_SendAudio send_audio = new GM_SendAudio();
		send_audio.areaId = FTPlayerLocal.areaId;
		send_audio.roleId = FTPlayerLocal.roleInfo.m_RoleID;
		send_audio.channel = channel + 1;
		send_audio.audioSecond = record_time;
		send_audio.receName = ChannelManage.GetInterface().private_name;
		
		
		// A too-short clip ends the cooldown at once; an empty clip leaves it running.
		if(!MicroPhoneInput.getInstance().RecordEnough())
		{
			Helper.Log("record too short ");
			is_send = true;
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("record 114"));
			return ;
		}
		
		byte[] record_org_data = MicroPhoneInput.getInstance().GetClipData();
			
		if(record_org_data == null || record_org_data.Length <= 0)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("record 113"));
			return ;
		}
		
		
		send_audio.audioconnect = record_org_data;
		
		//这次上传的音频，自己播一下，放到一个数组里
		//新建一个gm_getAudio s数据
		GM_GetAudio get_audio =new GM_GetAudio();
		get_audio.m_result = 0;
		get_audio.audioGmid = 0;
		get_audio.audioSecond = send_audio.audioSecond;
		get_audio.channel = send_audio.channel;
		get_audio.recvname = send_audio.receName;
		get_audio.sendname = FTPlayerLocal.roleInfo.m_Name;
		get_audio.vip = (uint)PlayerVipMessage.getInterface().getVip().m_viplv;
		get_audio.sendid = send_audio.roleId;
		get_audio.recvVip = (uint)ChannelManage.GetInterface().private_vip_lv;
		get_audio.recvId = ChannelManage.GetInterface().private_Id;
		
		// Posts the clip locally with its data and audioGmid 0 before the server has answered.
		sendOneRecord(get_audio ,  record_org_data, false);
		
		model.notifyfunction("SendOneRecord",send_audio);

	}
	
	/// <summary>
	/// Records from other roles become chat entries without data, fetched when played. For this
	/// role's own record, the reply updates the stored entry. A negative m_result shows the text
	/// under key record chat N, where N is its absolute value (-3 gives record chat 3). The next
	/// upload is then allowed.
	/// </summary>
	private void ReceiveOneRecord(GM_GetAudio sendAudio)
	{
		if(sendAudio.sendid != FTPlayerLocal.roleInfo.m_RoleID)
		{
			sendOneRecord(sendAudio, null, true);
			return;
		}
		
		 ChannelManage.GetInterface().UpdateSeverReturnRecord(sendAudio);
		
		if(sendAudio.m_result < 0)
		{
			string tempkey = "record chat " + Math.Abs(sendAudio.m_result);
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize(tempkey));
		}

		is_next_send = false;
	}
	
	
	//生成一段语音记录
	private void sendOneRecord(GM_GetAudio sendAudio, byte[] record_data, bool is_tell_server)
	{
		// Only m_result 0 produces entries; channel is one-based, so channel 4 maps to ChannelType
		// value 3.
		if(sendAudio.m_result == 0)
		{
			ChannelType channel_type = (ChannelType)(sendAudio.channel-1);
			string nameDetail = GetNameDetail(sendAudio);
			
			bool is_cele = sendAudio.vip <= 0 ? false : true;
			int detail_vip = (int)sendAudio.vip;
			// In a private chat this role sent, the VIP flag and grade shown are the recipient's.
			if(channel_type == ChannelType.Privates )
			{
				if(sendAudio.sendid == FTPlayerLocal.roleInfo.m_RoleID)
				{
					detail_vip = (int)sendAudio.recvVip;
					is_cele = sendAudio.recvVip <= 0? false : true;
				}
			}
			
			ChannelManage chat_interface = ChannelManage.GetInterface();

			// Society and Team records also get an entry in their own channel; every record gets
			// one in the comprehensive channel. chat_num counts entries per channel and numbers
			// each by itemId.
			if(channel_type == ChannelType.Society || channel_type == ChannelType.Team)
			{	
				chat_interface.chat_num[sendAudio.channel - 1 ] ++ ;
				
				OneChatMessage chatMessage = new OneChatMessage();
				chatMessage.Id = channel_type;
				chatMessage.DisplayId = channel_type;
				
				chatMessage.m_record = new OneRecord();
				chatMessage.m_record.second = sendAudio.audioSecond;
				chatMessage.m_record.recordId = sendAudio.audioGmid;
				chatMessage.m_record.is_tell_sever = is_tell_server;
				chatMessage.m_record.data = record_data;
				
				chatMessage.message = nameDetail;
				chatMessage.is_new = true;
				
				chatMessage.itemId = chat_interface.chat_num [sendAudio.channel - 1 ];
				
				chatMessage.is_vip = is_cele;
				chatMessage.roleId = FTPlayerLocal.roleInfo.m_RoleID;
				chatMessage.is_private = chat_interface.private_chat;
				chatMessage.private_name = sendAudio.recvname;
				chatMessage.send_Name = FTPlayerLocal.roleInfo.m_Name;
				chatMessage.vip_grade = detail_vip;
				chatMessage.rece_roleId = sendAudio.recvId;
				
				chat_interface.nofityMessage(chatMessage);
			}
			
			chat_interface.chat_num[0] ++ ;
			OneChatMessage chatMessage1 = new OneChatMessage();
			chatMessage1.Id = ChannelType.Comprehensive;
			chatMessage1.DisplayId = ChannelType.Comprehensive;
			
			chatMessage1.m_record = new OneRecord();
			chatMessage1.m_record.second = sendAudio.audioSecond;
			chatMessage1.m_record.recordId = sendAudio.audioGmid;
			chatMessage1.m_record.is_tell_sever = is_tell_server;
			chatMessage1.m_record.data = record_data;
			
			chatMessage1.message = nameDetail;
			chatMessage1.is_new = true;
			
			chatMessage1.itemId = chat_interface.chat_num [0 ];
			
			chatMessage1.is_vip = is_cele;
			chatMessage1.roleId = FTPlayerLocal.roleInfo.m_RoleID;
			chatMessage1.is_private = chat_interface.private_chat;
			chatMessage1.private_name = sendAudio.recvname;
			chatMessage1.send_Name = FTPlayerLocal.roleInfo.m_Name;
			chatMessage1.vip_grade = detail_vip;
			chatMessage1.rece_roleId = sendAudio.recvId;
			
			chat_interface.nofityMessage(chatMessage1);
		}
	}

	/// <summary>
	/// Uploads at most one pending record at a time; is_next_send stays on until ReceiveOneRecord
	/// sees this role's reply.
	/// </summary>
	private void SendRecordList()
	{
		if(is_next_send)
			return ;

		OneChatMessage oneMessage = ChannelManage.GetInterface().TellSeverRecord();
		if(oneMessage != null)
		{
			GM_SendAudio sendAudio = new GM_SendAudio();
			sendAudio.areaId = FTPlayerLocal.areaId;
			sendAudio.roleId = FTPlayerLocal.roleInfo.m_RoleID;
			sendAudio.channel = (int)oneMessage.Id + 1;
			sendAudio.audioSecond = oneMessage.m_record.second;
			sendAudio.receName = oneMessage.private_name;
			sendAudio.audioconnect = oneMessage.m_record.data;
			model.notifyfunction("SendOneRecord",sendAudio);
			//不判断发送成功，认为发送成功
			is_next_send = true;
		}
	}
	
	//播放record播放列表
	private void PlayRecordList()
	{
			// Called through ChannelManage.applyPlayRecord and after each clip ends. A current
			// record without data is left for requestPlayRecord, first asking for a connection if
			// there is none. One with data is played, and is_play_center keeps other starts out.
			if(ChannelManage.GetInterface().is_play_center)
				return ;
		
			OneRecord oneRecord = ChannelManage.GetInterface().GetNowRecord();
			if(oneRecord == null)
				return ;
		
		if(oneRecord.data == null || oneRecord.data.Length <= 0)
		{
			if(!ChannelManage.GetInterface().is_connect)
			{
				model.notifyfunction("requestConnectRecordChat",null);
			}
			return ;
		}
		ChannelManage.GetInterface().is_play_center = true;
		MicroPhoneInput.getInstance().PlayClipData(oneRecord.data, playStop);
	}
	
	//请求播放某段记录内容
	private void requestPlayRecord()
	{	
		// Polled from Update. For a current record with no data it sets is_play_center so the
		// request goes out once, then asks with the area id and audioGmid; the reply reaches
		// playRecord.
		if(ChannelManage.GetInterface().is_play_center)
			return ;
		
		OneRecord oneRecord = ChannelManage.GetInterface().GetNowRecord();
		if(oneRecord == null)
			return ;
		
		if(oneRecord.data == null || oneRecord.data.Length <= 0)
		{
			ChannelManage.GetInterface().is_play_center = true;
			GM_ReadAudio readAudio = new GM_ReadAudio();
			readAudio.aredId = FTPlayerLocal.areaId;
			readAudio.audioGmid  = oneRecord.recordId;
			model.notifyfunction("RequestReadRecord",readAudio);
			return ;
		}
	}
	
	//播放已经存在本地的数据
	private void playRecord(byte[] record_data)
	{	
		//如果是空声音的话，1\取消正在播放的声音 2\弹出提示
		if(record_data.Length == 4)
		{	
			playStop();
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("record 111"));
			return ;
		}
		
		// Stores the fetched bytes with ChannelManage before playing; playStop runs when the clip
		// ends.
		ChannelManage.GetInterface().setRecordData(record_data);
		MicroPhoneInput.getInstance().PlayClipData(record_data, playStop);
	}
		
	//声音播放所有结束
	private void playStop()
	{
		// Removes the finished record from ChannelManage and tries to play the next one.
		ChannelManage.GetInterface().removeNowRecordId();
		PlayRecordList();
	}
	
	private void Record_CoundDown()
	{
		// The label shows remaining seconds rounded, e.g. 3.6 left shows 4; at zero the recording
		// is released.
		if(record_obj.activeSelf)
		{
			time += Time.deltaTime;
			float count_down = count_down_time - time;
			
			string localize_count = Localization.Localize("chat 0");
			string str = "[ff0000]" + Mathf.RoundToInt( count_down ).ToString();
			localize_count = localize_count.Insert(9,str);
			
			count_down_label.text = localize_count;
			if(count_down <= 0.0f)
			{
				Record_OnRelease();
			}
		}
	}

	/// <summary>
	/// Builds the NGUI-coloured prefix of a chat line: a channel header for channels 1 to 6 (empty
	/// otherwise), then the name. A private record from someone else shows the sender with the chat
	/// left text. One this role sent shows chat right, the recipient and say, using the recipient's
	/// VIP level. VIP names get a vip prefix and gold colour.
	/// </summary>
	private string GetNameDetail(GM_GetAudio sendAudio)
	{
		string header_text = string.Empty;
		string detail_name = string.Empty;
		string nameString = string.Empty;
		bool is_cele = sendAudio.vip ==0? false : true;
		
		switch(sendAudio.channel)
		{
		case 1:	header_text = "[ffffff]" +Localization.Localize("channel comprehensive") + "[-]";break;
		case 2:	header_text = "[00f0ff]" + Localization.Localize("channel team") + "[-]";break;
		case 3:	header_text =  "[FA42FF]" + Localization.Localize("channel private_chat") + "[-]";break;
		case 4:	header_text = "[00ff30]" + Localization.Localize("channel sociaty") + "[-]";break;
		case 5:	header_text = "[FF0000]" + Localization.Localize("channel system") + "[-]";break;
		case 6:	header_text =  "[FADC00]" + Localization.Localize("channel speaker") + "[-]";break;
		}
		if(sendAudio.channel - 1 == (int)ChannelType.Privates)
		{
			if(sendAudio.sendid != FTPlayerLocal.roleInfo.m_RoleID)
			{
				nameString = sendAudio.sendname;
				if(is_cele)
				{
					nameString = "vip[FADC00]" + nameString + "[-]" + Localization.Localize("chat left")+":[-]";
				}
				else
				{
					nameString = "[FFFFFF]"+nameString +"[-]" + Localization.Localize("chat left")+":[-]";
				}
			}
			else{
				is_cele = sendAudio.recvVip <= 0? false : true;
				nameString = sendAudio.recvname;
				if(is_cele)
				{
					nameString = Localization.Localize("chat right") + "vip[FADC00]" + nameString + "[-]" + Localization.Localize("say") + ":[-]";
				}
				else
				{
					nameString = Localization.Localize("chat right") + "[FA42FF]" +nameString +"[-]" + Localization.Localize("say") + ":[-]";
				}
			}
		}
		else
		{
			nameString = sendAudio.sendname;
			if(is_cele)
			{
				nameString = "vip[FADC00]"+nameString+":[-]";
			}
			else
			{
				nameString = "[FFFFFF]"+nameString+":[-]";
			}
		}
		detail_name = header_text+ nameString;
		return detail_name;
	}
	
	/// <summary>
	/// Joins the values with commas, e.g. {1, -2, 3} gives 1,-2,3.
	/// </summary>
	private string Int16ToString(short[] record_data)
	{
		string display_str = string.Empty;
		for (int i = 0; i < record_data.Length; i++)
		{
			display_str += record_data[i].ToString();
			if(i != record_data.Length - 1)
			{
				display_str += ",";
			}
		}
		return display_str;
	}
	
	/// <summary>
	/// Reverses Int16ToString; each part must parse as a 16-bit integer or Convert.ToInt16 throws.
	/// </summary>
	private short[] StringToInt16(string record_data)
	{
		char [] c = {','};
		string[] parameters = record_data.Split(c);
		if(parameters == null || parameters.Length <= 0)
			return null;
		
		short[] short_ = new short[parameters.Length];
		Helper.LogError("StringToInt16 length:" + parameters.Length);
		for (int i = 0; i < parameters.Length; i++)
		{
			short_[i] = System.Convert.ToInt16(parameters[i]);
		}
		
		return short_;
	}
	
	/// <summary>
	/// Turns the string's bytes under Encoding.Default into shorts, two bytes at a time, with
	/// BitConverter.
	/// </summary>
	private short[] GetRecordDetail(string str)
	{		
		byte[] buffer = System.Text.Encoding.Default.GetBytes(str);
		
		
		System.Collections.Generic.List<short> data_list =  new System.Collections.Generic.List<short>();
		
		for (int i = 0; buffer.Length - i > 2; i += 2) 
		{
			data_list.Add( System.BitConverter.ToInt16(buffer, i) );
		}
		
		short [] data_ = data_list.ToArray();
		
		return data_;
	}
}
