/*
 * Runs a normal stage battle on top of BattleBase. On UI load it scans the scene's tasks and
 * creates a limited challenge panel for any with a limit. It also tracks the local player's
 * highest combo for stages without one. At battle end it sends either the challenge's result or a
 * combo-only result through NormalFb_info_model, then opens the result window and calls a static
 * close callback. Until the first-entry flag is set, a one-second clock and a RoleMove handler
 * also move and later hide the joystick hint, then save the flag.
 */
using UnityEngine;
using ZalveFen;
using System.Collections.Generic;

class NormalFb : BattleBase
{
	AccountManager accountmanager;
	private Limited_dutyForNormalFb m_limitedduty;
	private int M_Max_combo = 0;
	private bool m_result;
	public delegate void CloseWindow();
	public static CloseWindow m_close;
    public NormalFb(int fBId) : base(fBId, BATTLETYPE.BATTLE_NORNAL)
    {
		// In role-see mode the constructor stops here, so the account, database and first-entry
		// setup is skipped.
		if (FTSceneManager.GetManager().isRoleSee())
		{
			return;
		}
		accountmanager = AccountManager.getintance();
		
    	accountmanager.SetExpValue(System.Convert.ToUInt32(FTPlayerLocal.roleInfo.m_exp));
		LoadDataFromDB();
		// The clock and move handler are only registered while the first-entry flag in local
		// config is still false.
		if(!LocalConfig.singleton().GetConfig().firstEnterFB)
		{
		TimeCount=0;
		FTServerTimer.Instance().registerClockFun(1,TimerDateTime);
		ClientEvent.singleton().registerEvent(EventId.RoleMove, new ClientEvent.EventDelegate(OnRoleMove));
		}
    }
	
	/// <summary>
	/// Holds a single static callback; each call replaces the previous one, and CloseTaskWindow
	/// invokes it at battle end.
	/// </summary>
	public static void OnCloseWindow(CloseWindow close)
	{
		m_close=close;
	}
	
	public Limited_dutyForNormalFb limitedduty
	{
		get{return m_limitedduty;}
	}
    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
		
		ClientEvent.singleton().registerEvent(EventId.LocalPlayerCombo, new ClientEvent.EventDelegate(UpdateCombo));
        TaskModel task_module = (TaskModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);
		if(task_module!=null)
		{
			uint m_uid = (uint)FTCharacterManager.GetManager().GetScene().id;//get curr sceneid,then get task data from the taskmodel
			List<PBMessage.GMTask> tasklist = null;
			TaskModel.m_task_data.m_scene_task.TryGetValue(m_uid,out tasklist);
			if(tasklist!=null)
			{
				for(int i = 0;i<tasklist.Count;i++)
				{
					// A task qualifies if any of the four limits is positive. If several qualify,
					// each gets a panel, but the field keeps only the last one.
					if(tasklist[i].m_ComboTimeLimit>0||tasklist[i].m_HurtLimit>0||tasklist[i].m_BeAttackLimit>0||tasklist[i].m_TimeLimitStart>0)
					{      
					     m_limitedduty = new Limited_dutyForNormalFb(FTCharacterManager.GetManager().GetScene().getUICamera().gameObject,tasklist[i]);
					}                  
				}
			}
		}
		

        
    }
	
	protected override void destory()
	{
		base.destory();
		ClientEvent.singleton().unregisterEvent(EventId.LocalPlayerCombo, UpdateCombo);
		if(m_limitedduty!=null)
		{
			m_limitedduty.destory();
		}
	}
	
	private void UpdateCombo(EventId eve, EventBase eveData)
	{
		if (eveData.ch.id == FTPlayerLocal.roleInfo.m_RoleID) 
		{
            CharacterIntEvent e = (CharacterIntEvent)eveData;
            
			int data = e.i;
			if(data>M_Max_combo)
			{
			M_Max_combo = data;
			}
        }
	}
	private void Forcallback(GTWindow window)
	{
	}
	
    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
		// Stored before the window opens, so BattleResult can show it when the window callback
		// arrives.
		m_result = result.battleResult;
		
		NewGuidanceManage.GetInterface().notifyHiddenExit(false);
		NewGuidanceManage.GetInterface().displayConsumable(false);
        GTScene scene = FTCharacterManager.GetManager().GetScene();		
		NormalFb_info_model modelfb = (NormalFb_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NormalFb);
		if(m_limitedduty!=null)
		{
			// Stops the challenge timer before its result is sent.
			m_limitedduty.testtime.setstart = false;
			// The string matches the name of NormalFb_info_model's SendLimitedDutyInfoMsg, which
			// copies the result fields and sends them to the server.
			modelfb.notifyfunction("SendLimitedDutyInfoMsg",m_limitedduty.m_result);
		}
		else
		{
			PBMessage.GM_FBFinishResult task_result = new PBMessage.GM_FBFinishResult();
			Helper.Log(M_Max_combo+"maxcombo");
			// Without a challenge only the highest combo and the stage id are filled in.
			task_result.comborank = (uint)M_Max_combo;
			task_result.fbid = (uint)BattleBase.singleton().fbId;
			modelfb.notifyfunction("SendLimitedDutyInfoMsg",task_result);
		}
		
		// A won normal battle opens the result window on the Base layer with the extra true
		// argument; any other outcome uses the GrandsonWindow layer.
		if(BattleBase.singleton()!=null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_NORNAL && m_result == true)
		{
			GTWindowManager.OpenWindow(scene,"ui/scene_fb_battle/battle_result_ui",GTWindow.WindowLayer.Base,typeof(FTWindowSmithy),BattleResult,true);
		}
		else
		{
			GTWindowManager.OpenWindow(scene,"ui/scene_fb_battle/battle_result_ui",GTWindow.WindowLayer.GrandsonWindow,typeof(FTWindowSmithy),BattleResult);
		}		
		CloseTaskWindow();
    }
	
	private void CloseTaskWindow()
	{
		if(!(m_close==null))
		{
			m_close();
		}
		else
		{
			return;
		} 
	}
    private bool LoadDataFromDB()
    {
		// The return value is ignored by the constructor, so a failed open only shows up in the
		// log.
		bool res = LocalConifg.getInstance().open("game.db");
        if (res == false)
        {
            Helper.LogError("open database failed");
        }
		return res;
    }
    public override void onPickupItem(int id, int count)
    {
        base.onPickupItem(id, count);
    }

	
	void sloyDelegate()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene,"ui/scene_fb_battle/battle_result_ui",GTWindow.WindowLayer.GrandsonWindow,typeof(FTWindowSmithy),BattleResult);
	}

    public override void onLocalPlayerDie()
    {
        base.onLocalPlayerDie();
        FightSceneUI.singleton().setScreenGray(true);

        GTScene scene = FTCharacterManager.GetManager().GetScene();
		
		// ForDeadCallback receives the opened window and sets which_type on its UI_event_dead
		// component.
		GTWindowManager.OpenWindow(scene, "ui/scene_team_info/dead_ui", GTWindow.WindowLayer.Dialog, typeof(openLarful),ForDeadCallback); 
    }
	
	private void ForDeadCallback(GTWindow wind)
	{
		if(wind!=null)
		{
		  UI_event_dead dead = wind.GetComponent<UI_event_dead>();
		  if(dead!=null)
		  {
		    dead.which_type = 0;
		  }
		}
	}

    private void BattleResult(GTWindow wind)
    {
		if(wind==null)
		{
		 return;
		}
		// The window is added to the trigger group before the stored battle result is passed to
		// Battle_result.
		FTTRiggerGroup.GetInstance().AddWindow(wind);
		Battle_result battle = wind.GetComponent<Battle_result>();
		if(battle!=null)
		{
		battle.Show(m_result);
		}
    }
	
    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
    }
	
	int TimeCount;
	Transform m_JoyLead;
	/// <summary>
	/// Runs once per clock second. On the tenth tick it shifts the main scene's joystick hint to x
	/// = -71, stops the clock, and saves the first-entry flag as true.
	/// </summary>
	public void TimerDateTime()
	{
		TimeCount++;
		if(TimeCount>=10)
		{
			FTSceneMain main = FTSceneManager.GetManager().getMainScene();
			if(main != null)
			{
				Transform m_activejoy = main.getUICamera().transform;
				m_JoyLead = m_activejoy.Find("Panel/JoyLead");
				if(m_JoyLead != null)
				{
					Vector3 pos = m_JoyLead.localPosition;
					pos.x = -71;
					m_JoyLead.localPosition = pos;
				}
			}
			FTServerTimer.Instance().unregisterClockFun(TimerDateTime);
			LocalConfig.singleton().GetConfig().firstEnterFB = true;
			LocalConfig.singleton().writeFile();
		}
	}
	private int Count = 0;
	/// <summary>
	/// The first RoleMove call is skipped because Count starts at 0. A later move while the flag is
	/// still false stops the clock early and saves the flag; m_JoyLead is then still null, so the
	/// handler stays registered. Once TimerDateTime has found the hint, a later move hides it and
	/// unregisters this handler.
	/// </summary>
	private void OnRoleMove(EventId eve, EventBase eveData)
	{
		if (eve != EventId.RoleMove)
			return;
		if(!LocalConfig.singleton().GetConfig().firstEnterFB&&Count>0)
		{
					FTServerTimer.Instance().unregisterClockFun(TimerDateTime);
					LocalConfig.singleton().GetConfig().firstEnterFB = true;
					LocalConfig.singleton().writeFile();
					
		}
       else if (Count>0&&m_JoyLead != null&&m_JoyLead.gameObject.activeSelf)
		{
			m_JoyLead.gameObject.SetActive(false);
			ClientEvent.singleton().unregisterEvent(EventId.RoleMove ,OnRoleMove);
		}
		Count++;
	}
}
