/*
 * Settings window: Start shows music and sound from LocalConfig, and three other toggles plus a
 * player count from SystemSetting, each toggle drawn as on and off sprites with a spring knob. The
 * handlers change only local fields, though music and sound also send an event through the
 * settings model at once. OnDestroy compares the fields with the stored values: audio changes are
 * written to the config file, and other changes are sent as "RequestOneSet" calls on the model. A
 * success prompt appears only when audio alone changed. A logout button asks for confirmation,
 * then fades the panel and logs out.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

public class UI_SystemSet : MonoBehaviour {

	/// <summary>音乐状态 </summary>
	private bool musicState = false;
	/// <summary> 音效状态 </summary>
	private bool soundState = false;

	/// <summary> 显示其他玩家数 </summary>
	private int showPlayerNum;
	/// <summary> 其他玩家显示最多人数 </summary>
	private int maxPlayer = 10;
	/// <summary>
	/// Step for the player count buttons, which run from minPlayer 0 to maxPlayer 10 in steps of 5.
	/// </summary>
	private int interval = 5;
	/// <summary> 其他设置状态集合 </summary>
	private Dictionary<SystemSetType,bool> otherSetDic;

	private Transform center;
	private Transform increasePlayerBtn,reducePlayerBtn;
	private UILabel playerLabel;
	private int minPlayer = 0;
	private SystemSetting ss;
	private LocalConfig cfg;
	private SetChange setChange;
	private SystemSet_Model localModel;


	void Start () {
		center = transform.Find("Camera/Panel/center");
		increasePlayerBtn = center.Find("player/Button (increase)");
		reducePlayerBtn = center.Find("player/Button (reduce)");
		playerLabel = center.Find("player/Label").GetComponent<UILabel>();

		ss = SystemSetting.GetInstance ();
		cfg = LocalConfig.singleton ();
		//音乐
		SystemSetType sst = SystemSetType.SET_MUSIC;
		SetToggleState(sst,cfg.GetConfig().Music);
		//音效
		sst = SystemSetType.SET_SOUND;
		SetToggleState(sst,cfg.GetConfig().Sound);


		// Must exist before the loop below, whose toggles go through the dictionary branch of
		// SetToggleState.
		otherSetDic = new Dictionary<SystemSetType, bool>();
		//其他设置
		for(int i = 3 ; i <= 5 ; i++)
		{
			// Enum values 3 to 5 are the other toggles; each is found under a child named after
			// its enum value.
			sst = (SystemSetType)i;
			SetToggleState(sst, ss.GetOneSet(sst));
		}
		//显示玩家数量
		SetScreenPlayer(ss.PlayerNum);

		TweenAlpha ta = NGUITools.FindInParents<TweenAlpha>(center.gameObject);
		ta.enabled = true;
		//创建本地model
		localModel = (SystemSet_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet);
	}

	void OnDestroy()
	{
		//发送改变界面信息 
		bool change = false;
		//自动存储音乐设置
		if(musicState != cfg.GetConfig().Music || soundState != cfg.GetConfig().Sound)
		{
			cfg.GetConfig().Music = musicState;
			cfg.GetConfig().Sound = soundState;
			cfg.writeFile();
			change = true;
		}
		//保存其他设置
		SystemSetType changeType = SystemSetType.SET_MAXSIZE;
		// SET_MAXSIZE marks that nothing changed; the loop keeps the last changed toggle, and a
		// player count change overrides it.
		SystemSetType sst;
		for(int i = 3 ; i <= 5 ; i++)
		{
			sst = (SystemSetType)i;
			if(otherSetDic[sst] != ss.GetOneSet(sst))
			{
				//保存
				changeType = sst;
			}
		}
		if(showPlayerNum != ss.PlayerNum)
		{
			changeType = SystemSetType.SET_PEOPLES;
		}
		// Each changed toggle is sent with its index and new value, and the count is sent with
		// isShake false; e.g. toggling the pet and changing the count sets flyWordEnum to
		// SET_PEOPLES and sends two requests.
		if(changeType != SystemSetType.SET_MAXSIZE)
		{
			localModel.flyWordEnum = changeType;
			for(int i = 3 ; i <= 5 ; i++)
			{
				sst = (SystemSetType)i;
				if(otherSetDic[sst] != ss.GetOneSet(sst))
				{
					object[] args = new object[]{i,otherSetDic[sst]};
					localModel.notifyfunction("RequestOneSet",args);
				}
			}
			if(showPlayerNum != ss.PlayerNum)
			{
				localModel.isShake = false;
				localModel.notifyfunction("RequestOneSet",showPlayerNum);
			}
		}
		else if(change)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("setting success"));
		}
	}
	void LogOut(GameObject go)
	{
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.DialogBox(scene, Localization.Localize("are you sure logout"), GTDialog.DialogStyle.OKCancel, new GTDialog.Callback(SureLogout));
	}

	void SureLogout(GTDialog dialog, GTDialog.Action action)
	{
		// On OK the panel fades out over 0.1 seconds while logout starts.
		if(action == GTDialog.Action.OK)
		{
			//往下滑退出
			TweenAlpha panel = transform.Find("Camera/Panel").GetComponent<TweenAlpha>();
			panel.method = UITweener.Method.EaseOut;
			panel.delay = 0f; panel.duration = 0.1f;
			panel.from = 1f; panel.to = 0f;
			panel.enabled = true;
			GameApplicationInformation.getInstance().Logout();
		}
	}
	/// <summary> 设置按钮上的状态 </summary>
	/// <param name="sst">Sst.</param>
	/// <param name="state">If set to <c>true</c> state.</param>
	private void SetToggleState(SystemSetType sst,bool state)
	{
		Transform button = null;
		// Records the state in its field or in otherSetDic, then finds the button; other settings
		// are found by the enum's name.
		switch (sst) {
			//音乐===============
			case SystemSetType.SET_MUSIC:{
				musicState = state;
				button = center.Find("music/Button");
				break;
			}
			case SystemSetType.SET_SOUND:{
				soundState = state;
				button = center.Find("sound/Button");
				break;
			}
			default:{
				if(otherSetDic.ContainsKey(sst))
				{
					otherSetDic[sst] = state;
				}
				else
				{
					otherSetDic.Add(sst,state);
				}
				string parentName = sst.ToString();
				Transform parent = center.Find(parentName);
				button = parent.Find("Button");
				
				break;
			}
		}

		if(button == null)return ;
		Transform on = button.Find("Sprite (on)");
		Transform off = button.Find("Sprite (off)");
		Transform spring = button.Find("Sprite (di3)");
		SpringPosition sp = spring.GetComponent<SpringPosition>() ;
		
		// Shows the sprite for the new state, hides the other, and springs the knob to the shown
		// sprite's position.
		if(state)
		{
			off.gameObject.SetActive(false);
			sp.target = on.transform.localPosition;
			spring.gameObject.SetActive(true);
			sp.enabled = true;
			on.gameObject.SetActive(true);
		}
		else
		{
			on.gameObject.SetActive(false);
			sp.target = off.transform.localPosition;
			spring.gameObject.SetActive(true);
			sp.enabled = true;
			off.gameObject.SetActive(true);
		}
	}

	/// <summary> 设置显示其他玩家 </summary>
	/// <param name="num">Number.</param>
	private void SetScreenPlayer(int num)
	{
		showPlayerNum = num;
		playerLabel.text = showPlayerNum.ToString();
		// Compares by equality, which holds at the ends because ChangeShowPlayer clamps the count
		// to the range.
		if(showPlayerNum == minPlayer)
		{
			reducePlayerBtn.gameObject.SetActive(false);
		}
		else
		{
			reducePlayerBtn.gameObject.SetActive(true);
		}
		if(showPlayerNum == maxPlayer)
		{
			increasePlayerBtn.gameObject.SetActive(false);
		}
		else
		{
			increasePlayerBtn.gameObject.SetActive(true);
		}
	}

	/// <summary> /// 切换音乐状态 </summary>
	private void SwitchMusicState(GameObject go)
	{
		SystemSetType sst = SystemSetType.SET_MUSIC;
		SetToggleState(sst,!musicState);
		// Music and sound are announced at once; the other toggles only reach the model when the
		// window closes.
		localModel.SendEvent(sst,musicState);
	}
	
	/// <summary> /// 切换音效状态 </summary>
	private void SwitchSoundState(GameObject go)
	{
		SystemSetType sst = SystemSetType.SET_SOUND;
		SetToggleState(sst,!soundState);
		localModel.SendEvent(sst,soundState);
	}

	///<summary> 切换团队语音 </summary>
	private void SwitchTeamSoundState(GameObject go)
	{
		SetToggleState(SystemSetType.SET_TEAM_YUYI, !otherSetDic[SystemSetType.SET_TEAM_YUYI]);
	}
	///<summary> 切换帮派语音 </summary>
	private void SwitchUnionSoundState(GameObject go)
	{
		SetToggleState(SystemSetType.SET_GANG_YUYIN, !otherSetDic[SystemSetType.SET_GANG_YUYIN]);
	}
	/// <summary> /// 切换灵兽状态 </summary>
	private void SwitchPetState(GameObject go)
	{
		SystemSetType sst = SystemSetType.SET_SHOWPET;
		SetToggleState(sst, !otherSetDic[sst]);
	}

	/// <summary> /// 增减屏蔽玩家数量 </summary>
	/// <param name="go">Go.</param>
	private void ChangeShowPlayer(GameObject go)
	{
		// The button's name picks the direction; 10 plus 5 clamps to 10, and 3 minus 5 clamps to
		// 0.
		if(go.name == "Button (increase)")
		{
			showPlayerNum += interval;
			if(showPlayerNum > maxPlayer)
			{
				showPlayerNum = maxPlayer;
			}
			SetScreenPlayer(showPlayerNum);
		}
		else
		{
			showPlayerNum -= interval;
			if(showPlayerNum < minPlayer)
			{
				showPlayerNum = minPlayer;
			}
			SetScreenPlayer(showPlayerNum);
		}
	}
	/// <summary> /// 关闭窗口 </summary>
	private void CloseWindow(GameObject go)
	{
		GTWindowManager.closeWindow(this.gameObject);
	}
}
