/*
 * Keeps the limited-time activity list in sync with the Logic game client. On Start it subscribes
 * to three server messages and hooks the activity button. On login it requests the full list, and
 * each list reply updates LimitedActivityManager, rebuilds the server-time callbacks at every
 * activity's start and end times, and refreshes the view. Single-activity updates refresh one
 * entry and may light the activity button effect, while join replies open the window for that
 * activity and close the activity window. Logout drops the time callbacks and OnDestroy drops the
 * message handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
public class LimitedActivity_Model : BaseModel
{
	public LimitedActivity_Model():
		base(Model_Type.Model_Title){}
	
	private FallenTitan.FTGameClient m_Client;
	
	/// <summary>
	/// The same array is passed to register and to unregister, so an id added here is covered by
	/// both and routed to OnRecvMessage.
	/// </summary>
	static int[] COMMANDS = new int[]{(int)GameMessage.GM_GET_LIMIT_ACTIVITY_LIST_RETURN,(int)GameMessage.GM_LIMIT_ACTIVITY_UPDATE_NOTIFY,
									  (int)GameMessage.GM_LIMIT_ACTIVITY_RETURN};
	
	void Start () 
	{
		base.Start();
		InitNetWorkCommand();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY, OpenLimitedActivityWindow);
    }
	
	public void OpenLimitedActivityWindow( )
	{
		LimitedActivityManager.GetManager().OpenLimitActivityWindow();
	}
	#region network
	void InitNetWorkCommand()
	{
		// The client is cached here; OnDestroy unregisters only when it was found.
		m_Client = FallenTitan.FTClientManager.GetManager().GetClient( FallenTitan.FTClientManager.ClientId.Logic );
		
		if( m_Client != null )
		{
			m_Client.RegisterMessageHandler( COMMANDS, OnRecvMessage );
		} 
	}

    public override void OnPlayerLogin()
    {
        RequestLimitActivityInfo();
    }

    public override void OnPlayerLogout()
    {
        UnRegisterFTtimeseverCallback();
    }

	/// <summary>
	/// Registers two callbacks for every time window of every activity in every layer; null info
	/// registers nothing.
	/// </summary>
	void RegisterFTtimeseverCallback()
	{
        Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> mActivityLayer
            = LimitedActivityManager.GetManager().GetActivityInfo();
        if (mActivityLayer == null)
        {
            return;
        }
        foreach (KeyValuePair<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> layerItem in mActivityLayer)
        {
            foreach (KeyValuePair<int, LimitedActivity_Detail> activityItem in layerItem.Value)
            {
                for (int i = 0; i < activityItem.Value.Timelist.Count; i++)
                {
                    RegisterCallback(activityItem.Value.Timelist[i].starttime, ActivityTimeStartCallback);
                    RegisterCallback(activityItem.Value.Timelist[i].endtime, ActivityTimeEndCallback);
                }
            }
        }
	}
	
	/// <summary>
	/// Callbacks are removed by delegate; this runs before each rebuild so that times from an older
	/// list are dropped.
	/// </summary>
	void UnRegisterFTtimeseverCallback()
	{
        FallenTitan.FTServerTimer.Instance().unregisterServerDateTime(ActivityTimeStartCallback);
        FallenTitan.FTServerTimer.Instance().unregisterServerDateTime(ActivityTimeEndCallback);
    }
	
	void RegisterCallback(int m_time, FallenTitan.onTimeFunction fun)
	{
        // The seconds are added to the Unix epoch converted to local time, plus two seconds, and
        // only the time of day is kept. For example, m_time 3600 in a UTC+8 zone gives 08:00 +
        // 3602 s = 09:00:02, and the date part is discarded.
        System.DateTime startDt = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
        System.DateTime dt = startDt.ToLocalTime();
        System.DateTime dt1 = dt.AddSeconds(m_time + 2);
        System.TimeSpan ts1 = dt1.TimeOfDay;
		FallenTitan.FTServerTimer.Instance().registerServerDateTimeFun(ts1, fun);		
	}
	
	void ActivityTimeStartCallback()
	{
        // Any registered start time lights the activity button effect.
        NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY, true);
    }
	
	void ActivityTimeEndCallback()
	{
	}
	
	void OnDestroy()
	{
		if( m_Client != null )
			m_Client.UnRegisterMessageHandler( COMMANDS, OnRecvMessage );
	}
	
	/// <summary>
	/// The client is fetched again on each request, and the role ID is sent as the request value.
	/// </summary>
	void RequestLimitActivityInfo()
	{
		m_Client = FallenTitan.FTClientManager.GetManager().GetClient( FallenTitan.FTClientManager.ClientId.Logic );
        PBMessage.GM_Request data = new PBMessage.GM_Request();
        data.request = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
		
		if( m_Client != null )
			m_Client.SendProtoBuf<PBMessage.GM_Request>( (int)GameMessage.GM_GET_LIMIT_ACTIVITY_LIST_REQUEST, data );
	}
	
	void RequestLimitActivity( int activityid )
	{
		m_Client = FallenTitan.FTClientManager.GetManager().GetClient( FallenTitan.FTClientManager.ClientId.Logic );
		PBMessage.GM_Request data = new PBMessage.GM_Request();
		// The reply, handled by ProessLimitActivity, carries an activity id back in userData as
		// text.
		data.request = activityid;
		if( m_Client != null )
			m_Client.SendProtoBuf<PBMessage.GM_Request>( (int)GameMessage.GM_LIMIT_ACTIVITY_REQUEST, data );
	} 
	
	void OnRecvMessage( FallenTitan.FTGameClient client, GTNetPacket packet )
	{  
		GameMessage mt = (GameMessage)packet.command;
        switch (mt)
        {
            case GameMessage.GM_GET_LIMIT_ACTIVITY_LIST_RETURN:
                // List replies replace all activity data, join replies go to ProessLimitActivity,
                // and update notifies change one activity; other commands are ignored.
                ProcessLimitActivityDataRecv(packet);
                break;
            case GameMessage.GM_LIMIT_ACTIVITY_RETURN:
                ProessLimitActivity(packet);
                break;
            case GameMessage.GM_LIMIT_ACTIVITY_UPDATE_NOTIFY:
                ProcessLimitActivitySomeOneInfo(packet);
                break;

        }
	}
	#endregion
	
	void ProessLimitActivity(GTNetPacket packet)
	{
		PBMessage.GM_Result data = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
		// A result code of 0 means success; the view is told the outcome in both cases.
		bool result = data.m_Result == 0;
        updateView("JoinActivityResult", result);
		if(result)
		{
			// userData must hold the id as decimal text, because int.Parse throws otherwise. Ids
			// that have no case below do nothing beyond the view update.
			int activityid = int.Parse(data.userData);
			switch((ActivityEnum)activityid)
			{
				case ActivityEnum.AE_BOSSFIGHT:
					JoinActivity_bossfight();
					break;
				case ActivityEnum.AE_FREE_TIREDVALUE://免费领取疲劳值
					JoinActivity_mianfeipilaozhi();
					break;

				case ActivityEnum.AE_LAFUER:
					JoinActivity_lafuer();
					break;
				case ActivityEnum.AE_QUNPI://绝斗场
					JoinActivity_juedouchang();
					break;

				case ActivityEnum.AE_THREE_VS_THREE://3v3
					JoinActivity_3v3();
					break;
				case ActivityEnum.AE_DAVIL_FIGHT://魔王降世
					JoinActivity_mowang();
					break;

			}	
		}
		else{
			// The prompt key is built from the code, e.g. m_Result 3 gives "get_free_tired 3"; the
			// free-stamina success path uses the same key family with code 0.
			string szPushMsg = Localization.Localize("get_free_tired " +data.m_Result);
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, szPushMsg);
		}
	}
	
	void ProcessLimitActivityDataRecv(GTNetPacket packet)
	{
		PBMessage.GM_ActivityDataList data = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_ActivityDataList>(packet);
		if(data == null)
			return;
		
		// Store the new data first so that the callbacks are rebuilt from it, and clear the old
		// ones before registering so that times are not doubled.
		LimitedActivityManager.GetManager().UpdateActivityInfo(data);
		UnRegisterFTtimeseverCallback();
		RegisterFTtimeseverCallback();
        updateView("DisplayCurrentLayerActivityInfo", null);
    }
	
	void ProcessLimitActivitySomeOneInfo(GTNetPacket packet)
	{
		PBMessage.GM_ActivityData data = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_ActivityData>(packet);
		if(data == null)
			return;
		LimitedActivityManager.GetManager().UpdateSomeOneActivityInfo(data);
        updateView("UpdateCurrentActivityInfo", data.activityid);

        // The effect is shown only when the activity is active (isactivity 1), the system is open,
        // and its effect is not already showing.
        UnLockSystem mUnlock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);
        if (mUnlock != null)
        {
            if (data.isactivity == 1 && !mUnlock.is_showEffect && mUnlock.is_open)
            {
                NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY, true);
            }
        }
    }

	private void JoinActivity_lafuer()
	{
		// Players below level 12 only get a prompt; the lowest level band in
		// OpenTeamWindowCallback starts at 12.
		if(FallenTitan.FTPlayerLocal.roleInfo.m_Level < 12)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("wait 5"));
			return;
		}
		GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
		// The team window opens with a callback, and then the activity window and the front window
		// are closed.
		ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_guard_lover/Larful_team", GTWindow.WindowLayer.SubWindow, typeof(foropenwindow), OpenTeamWindowCallback);
		LimitedActivityManager.GetManager().CloseWindow();
		ZalveFen.GTWindowManager.CloseFirstForwardWindow();
	}

	void OpenTeamWindowCallback(GTWindow window)
	{
		GameObject obj = window.gameObject;
		Larful_team m_win = obj.GetComponent<Larful_team>();
		
		if(m_win==null)
		{
			Helper.LogError("Can't find the component");
			return;
		}
		// Chapter 2's dungeons are picked by level band: 12–39 gives index 0, 40–59 gives 1, 60–79
		// gives 2 and 80–90 gives 3. For example, level 45 gives scene_level 2 and
		// m_dungeons[1].id. At level 91 or above, scene_level and m_fbtype are left unchanged.
		m_win.m_charpterid = 2;
		FallenTitan.FTWorldInformation.Dungeon[] m_dungeons = FallenTitan.FTWorldInformation.Instance().GetDungeons(2);
		
		if(FallenTitan.FTPlayerLocal.roleInfo.m_Level  > 11 && FallenTitan.FTPlayerLocal.roleInfo.m_Level  <40)
		{
			m_win.scene_level = 1;
			m_win.m_fbtype = (uint)m_dungeons[0].id;
		}
		else if(FallenTitan.FTPlayerLocal.roleInfo.m_Level  >39 && FallenTitan.FTPlayerLocal.roleInfo.m_Level  <60)
		{
			m_win.scene_level = 2;
			m_win.m_fbtype = (uint)m_dungeons[1].id;
		}
		else if(FallenTitan.FTPlayerLocal.roleInfo.m_Level  >59 && FallenTitan.FTPlayerLocal.roleInfo.m_Level  <80)
		{
			m_win.scene_level = 3;
			m_win.m_fbtype = (uint)m_dungeons[2].id;
		}
		else if(FallenTitan.FTPlayerLocal.roleInfo.m_Level  >79 && FallenTitan.FTPlayerLocal.roleInfo.m_Level  <91)
		{
			m_win.scene_level = 4;
			m_win.m_fbtype = (uint)m_dungeons[3].id;
		}

		m_win.m_hard = 0;
		
        // Retitles the shared window for this activity: it hides the "devil" child if present and
        // sets the title sprite to "larful". The panel and SpriteTitle must exist, since neither
        // is null-checked.
        Transform DevilTitle = m_win.transform.Find("Camera/Anchor/Panel/bk/Panel");
        Transform tempdevil = DevilTitle.transform.Find("devil");
        if (tempdevil != null)
        {
            tempdevil.gameObject.SetActive(false);
        }
        UISprite temptr = DevilTitle.transform.Find("SpriteTitle").GetComponent<UISprite>();
        temptr.spriteName = "larful";
        temptr.MakePixelPerfect();
    }
	
	private void JoinActivity_juedouchang()
	{
		GTWindowManager.CloseFirstForwardWindow();
		BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JueDou);
		// The JueDou model receives the jump through its generic notifyfunction entry with
		// "GoToJuedou".
		model.notifyfunction("GoToJuedou", null);
		LimitedActivityManager.GetManager().CloseWindow();
	}

	private void JoinActivity_juewangzhita()
	{
		GTWindowManager.CloseFirstForwardWindow();
		Tower_Model model = (Tower_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Tower);
		model.OpenDespairWindow();
		LimitedActivityManager.GetManager().CloseWindow();
	}
	private void JoinActivity_siwangzhita()
	{
		GTWindowManager.CloseFirstForwardWindow();
		Tower_Model model = (Tower_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Tower);
		model.OpenDeathWindow();
		LimitedActivityManager.GetManager().CloseWindow();
	}
	private void JoinActivity_miwangzhita()
	{
		GTWindowManager.CloseFirstForwardWindow();
		Tower_Model model = (Tower_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Tower);
		model.OpenConfuseWindow();
		LimitedActivityManager.GetManager().CloseWindow();
	}
	
	#region qita 
	private void JoinActivity_mianfeipilaozhi()
	{
		string szPushMsg = Localization.Localize("get_free_tired 0");
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, szPushMsg);
	}
	private void JoinActivity_bossfight()
	{
		BOSS_FB_Model bossFb = ModelManager.GetModelManager().GetModelByName( Model_Type.Model_BossFB ) as BOSS_FB_Model;
		// The boss window is opened before the activity window and the front window are closed.
		bossFb.OpenBossFBUI();
		LimitedActivityManager.GetManager().CloseWindow();
		ZalveFen.GTWindowManager.CloseFirstForwardWindow();
	}
	private void JoinActivity_3v3()
	{
		PK3V3_Model pk3v3 = ModelManager.GetModelManager().GetModelByName( Model_Type.Model_PK3V3 ) as PK3V3_Model;
		pk3v3.Open3V3FBUI();
		LimitedActivityManager.GetManager().CloseWindow();
		ZalveFen.GTWindowManager.CloseFirstForwardWindow();
	}
	private void JoinActivity_mowang()
	{
		// The activity window is closed before the elite window opens in the current scene; the
		// callback then sets its default dungeon.
		LimitedActivityManager.GetManager().CloseWindow();
		GTScene sceneobj = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(sceneobj, "ui/scene_fb_battle/Elitefb_Ui", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenEliteCallback);
	}
	private void OpenEliteCallback(GTWindow wind)
	{
		Ui_Event_Elitefb devilWindow = wind.GetComponent<Ui_Event_Elitefb>();
		if(devilWindow != null)
		{
			// Passes Devilfbid as an int with Special_FB.Devil to SaveDefaultFb; this is skipped
			// when the component is missing.
			devilWindow.SaveDefaultFb(System.Convert.ToInt32(StableGoodsId.Devilfbid),Special_FB.Devil);
		}		
	}
	private bool IsOpenActivity(List<PBMessage.GM_TimeLimit> timelist)
	{
		System.DateTime curTime =FallenTitan.FTServerTimer.Instance().getServerDataTime();
		System.DateTime UnixTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
        System.DateTime dtUnix = UnixTime.ToLocalTime();

		// The current server time is counted in seconds from the local-time epoch, the same base
		// that RegisterCallback uses.
		long TotallSeconds = (long)(curTime - dtUnix).TotalSeconds;
		for(int i=0;i<timelist.Count;i++)
		{

			// Both bounds are strict: with start 100 and end 200, a time of 150 is open while 100
			// and 200 are not. An empty list returns false.
			if(timelist[i].starttime<TotallSeconds && timelist[i].endtime > TotallSeconds)
			{
				return true;
			}
		}
		return false;

	}
	#endregion
}
