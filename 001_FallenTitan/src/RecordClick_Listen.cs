/*
 * Drives one voice message bubble, identified by recordId. A click queues the record in
 * ChannelManage unless sound is off or it is already playing. changePlayState swaps the bubble's
 * sprite as playback moves between waiting, playing and stopped. While this record is current and
 * sound is on, Update shows a prompt after 13 seconds and removes it from ChannelManage.
 */
using UnityEngine;
using System;

public class RecordClick_Listen : MonoBehaviour {

	public int recordId;
	
	private UISprite brack;
	public RecordState play_state = RecordState.RecordState_off;
	private float time;
	private GameObject off_obj;
	
	private BaseModel model;

	public enum RecordState
	{
		RecordState_play,
		RecordStae_wait,
		RecordState_Stop,
		RecordState_normal,
		RecordState_off,
		RecordState_error
	}

	void Start () {
		brack = transform.Find("brack").GetComponent<UISprite>();
		if(brack == null)
		{
			Helper.LogError("VoiceChat_Listen.cs brack is null...");
			return;
		}
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RecordChat);
		if(model == null)
		{
			Helper.LogError("VoiceChat_Listen.cs model is null...");
			return;
		}
		
		off_obj = transform.Find("off").gameObject;

		//关闭声音
		if(play_state == RecordState.RecordState_off)
		{
			off_obj.SetActive(true);
		}
		else if(play_state == RecordState.RecordState_normal)
		{
			off_obj.SetActive(false);
		}
	}
	
	void Update()
	{
		if(ChannelManage.GetInterface().nowPlay_Id == recordId && play_state  != RecordState.RecordState_off)
		{
			time += Time.deltaTime;
			if(time >= 13.0f)
			{
				time = 0.0f;
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("chat time"));
				ChannelManage.GetInterface().removeNowRecordId();
			}
		}
	}
	
	public void OnClick()
	{
		if(play_state == RecordState.RecordState_off)
			return;
		
		if(ChannelManage.GetInterface().nowPlay_Id == recordId)
			return;

		// With nothing playing (id 0) the record is only queued. Otherwise it is queued and marked
		// waiting, and the voice_3 sprite keeps a second click from queuing it again.
		if(ChannelManage.GetInterface().nowPlay_Id == 0)
		{
			ChannelManage.GetInterface().AddOneRecord(recordId);
		}
		else if(!brack.spriteName.Equals("voice_3"))
		{
			brack.spriteName = "voice_3";
			ChannelManage.GetInterface().AddOneRecord(recordId);
			changePlayState(RecordState.RecordStae_wait);
		}
	}
	//切换录音播放状态
	public void changePlayState(RecordState Id)
	{
		if(Id == RecordState.RecordState_play)
		{
			brack.spriteName = "voice_2";
		}
		else if( Id == RecordState.RecordStae_wait )
		{
			brack.spriteName = "voice_3";
		}
		else if(Id == RecordState.RecordState_normal)
		{
			off_obj.SetActive(false);
			play_state = Id;
		}
		else if(Id == RecordState.RecordState_off)
		{
			off_obj.SetActive(true);
			play_state = Id;
		}
		else
		{
			time = 0.0f;
			ChannelManage.GetInterface().is_play_center = false;
			brack.spriteName = "voice_1";
		}
	}
}
