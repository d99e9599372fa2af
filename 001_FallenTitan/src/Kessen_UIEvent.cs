/*
 * Drives a ranked-duel matchmaking screen. Awake caches widget references, registers with the
 * Kessen model and requests the player's info, and the model's replies arrive in UpdateRoleInfo,
 * UpdateEnemyInfoTime, UpdateEnemyInfoList and BuyReturnInfo. Pressing Start sends a match request
 * and arms a timer that FixedUpdate advances, counting elapsed seconds and cycling the rival
 * portrait until a result arrives or the limit in total passes. A successful match fills the
 * right-hand panel, then timed Invoke calls show the VS effect and progress light and reset the
 * screen about a minute later. A separate one-second repeat counts down the daily first-win timer.
 */
using UnityEngine;
using FallenTitan;
using System;
using ZalveFen;

public class Kessen_UIEvent : MonoBehaviour
{
	/// <summary>
	/// Kessen model from the ModelManager; every call on it in this class is guarded against null.
	/// </summary>
	BaseModel model;

	Transform Left_info;		//左边info的父物体
	UISprite Left_role;	//左边侧的自身角色
	UILabel Left_rolename;		//左边侧的自己角色名
	UILabel Left_level;		//左边侧的自身等级
	UILabel Left_military;		//左边侧的自身战勋
	UILabel Left_winrate;		//左边侧的自身胜率
	UILabel LeftToplabel_2;		//服务器名
	Transform Right_info;		//右边info的父物体
	UISprite Right_role;		//右边侧的对手角色
	UILabel Right_rolename;		//右边侧的对手名
	UILabel Right_level;		//右边侧的对手等级
	UILabel  Right_military;		//右边侧的对手战勋
	UILabel Right_winrate;		//右边侧的对手胜率
	UILabel RightToplabel_2;		//服务器名
	Transform Center_panel;			//中间内容

	Transform Mater_time;		//Range_time物体下所有的时间相关的内容
	UILabel time1;		//玩家当前匹配的倒计时
	UILabel time2;		//进度的比例上升显示状态
	Transform But_start;			//“开始”按钮
	Transform But_sbo;			//“放弃”按钮
	Transform But_Reture;			//“离开”按钮
	Transform m_light;			//进度条上面的图像
	Transform progress;			//进度条
	Transform Button_military;			//战勋显示
	Transform sprite_vs;			//vs显示
	Transform number_yes;			//没战勋时显示
	UILabel m_nowpip;			//当前匹配的对手
	string m_str1;			//配合当前匹配的倒计时
	string m_str2;			//配合上升时开始计时
	Transform Label_Obj;		//用Label_Obj标签控制出现的按钮
	UILabel number_label;		//当前剩余的次数表示
	/// <summary>
	/// Sprite names indexed by profession, so profession values must be 0 to 3; FixedUpdate builds
	/// the same names from image_num.
	/// </summary>
	string[] player1 = new string[] { "first_0", "first_1", "first_2", "first_3" };		//角色形象替换资源
	/// <summary>
	/// Call counter for NewLiaghtmove; a call made while it is a multiple of five snaps the light
	/// back to its start.
	/// </summary>
	private int someone = 0;		//用来控制图片初始位置的值
	Transform m_effect;		//开场特效渲染
	float last_time;			//比赛经过的时间
	/// <summary>
	/// Match time limit in seconds, 180 by default; the first successful start reply overwrites it
	/// with matchEndTime.
	/// </summary>
	int total = 3 * 60;
	/// <summary>
	/// Whole-second realtime stamp taken on the first FixedUpdate after a start; elapsed time is
	/// measured from it.
	/// </summary>
	float startTime;			//第一次开始经过的时间
	/// <summary>
	/// Set by a start so that the next FixedUpdate takes a fresh startTime, which then clears it.
	/// </summary>
	bool start_on;		//第一开始经过的时间
	int image_num;			//图片替换资源
	float image_time;			//替换资源用的周期时间
	/// <summary>
	/// While true, FixedUpdate advances the elapsed label and animates the rival portrait.
	/// </summary>
	bool update_on = false;		//计时器是否结束
	/// <summary>
	/// Cleared by the first match result, so later start replies no longer reset total or the
	/// timer.
	/// </summary>
	bool _isStart = true;		//是否第一次匹配

	Transform guideplay;		//新手匹配
	UILabel guide_label;		//新手匹配文字
	bool hasguide;				//是否有新手鸡匹配指引
	NewGuidelines guideIndex;	//新手指引位

	//每日首胜相关
	private UILabel deathTime;
	/// <summary>
	/// Seconds until the daily first-win reward, counted down once per second by updateAwardTime.
	/// </summary>
	private int m_remaindAwardTime;
	private Transform dayAwardPanel;
	private Transform dayAwardTime;
	private Transform dayAwardGet;
	
	/// <summary>
	/// Order matters: InSearchObject must set Center_panel and Right_info before Marryplay looks up
	/// the right-hand labels, Init writes placeholders into those labels, and GuidePlayer needs
	/// guideplay. The registered names match handler methods of this class, and RequestRoleInfo
	/// asks for the data that UpdateRoleInfo shows.
	/// </summary>
	void Awake()
	{
		update_on = false;
		InSearchObject();
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen);
		if (model != null)
		{
			model.RegisterViewObject("UpdateRoleInfo", gameObject);
			model.RegisterViewObject("UpdateEnemyInfoTime", gameObject);
			model.RegisterViewObject("UpdateEnemyInfoList", gameObject);
			model.RegisterViewObject("BuyReturnInfo", gameObject);
			model.notifyfunction("RequestRoleInfo", null);
		}
		Marryplay();
		Init();
		GuidePlayer();
	}

	/// <summary>
	/// Each lookup is relative to an earlier result, so Center_panel, Left_info, Label_Obj and
	/// guideplay must be found before their children; a missing child only leaves its own field
	/// null.
	/// </summary>
	void InSearchObject()	//搜索会影响初始状态的物体
	{
		Transform m_obj;
		m_obj = transform.Find("Camera/Anchor/Center Panel/TopfightControl");
		if (m_obj != null)
		{
			Center_panel = m_obj;
		}
		m_obj = Center_panel.transform.Find("Left_info/Person_info");
		if (m_obj != null)
		{
			Left_info = m_obj;
		}
		m_obj = Center_panel.transform.Find("Right_info/Person_info");
		if (m_obj != null)
		{
			Right_info = m_obj;
		}
		m_obj = Left_info.transform.Find("Role_image/Role");
		if (m_obj != null)
		{
			Left_role = m_obj.GetComponent<UISprite>();
		}
		m_obj = Left_info.transform.Find("tabel/Role_info/Label_name");
		if (m_obj != null)
		{
			Left_rolename = m_obj.GetComponent<UILabel>();
		}
		m_obj = Left_info.transform.Find("tabel/Level/Label_value");
		if (m_obj != null)
		{
			Left_level = m_obj.GetComponent<UILabel>();
		}
		m_obj = Left_info.transform.Find("tabel/Military/Label_value");
		if (m_obj != null)
		{
			Left_military = m_obj.GetComponent<UILabel>();
		}
		m_obj = Left_info.transform.Find("tabel/Win_rate/Label_value");
		if (m_obj != null)
		{
			Left_winrate = m_obj.GetComponent<UILabel>();
		}
		m_obj = Left_info.transform.Find("Top/Label_2");
		if (m_obj != null)
		{
			LeftToplabel_2 = m_obj.GetComponent<UILabel>();
		}
		m_obj = Center_panel.transform.Find("Button_military/Button/Start_Button");
		if (m_obj != null)
		{
			But_start = m_obj;
		}
		m_obj = Center_panel.transform.Find("Button_military/Button/Sbolish_Button");
		if (m_obj != null)
		{
			But_sbo = m_obj;
		}
		m_obj = Center_panel.transform.Find("Button_military");
		if(m_obj != null)
		{
		   Button_military = m_obj;
		}
		m_obj = Center_panel.transform.Find("Label_Obj");
		if(m_obj != null)
		{
		   Label_Obj = m_obj;
		}
		m_obj = Label_Obj.transform.Find("Label_1/label");
		if(m_obj != null)
		{
		   number_label = m_obj.GetComponent<UILabel>();
		}
		m_obj = Label_Obj.transform.Find("Label1_down");
		if(m_obj != null)
		{
		   number_yes = m_obj;
		}

		m_obj = transform.Find("effectCamera");
		if (m_obj != null)
		{
			m_effect = m_obj;
		}
		
		m_obj = Center_panel.transform.Find("guideplayer");		//新手匹配指引
		if(m_obj != null)
		{
		   guideplay = m_obj;
		}
		m_obj = guideplay.transform.Find("Label");
		if(m_obj != null)
		{
		   guide_label = m_obj.GetComponent<UILabel>();
		} 
		
		m_obj = Center_panel.transform.Find("dayAward/dayawardtime");		//每日首胜指引
		if(m_obj != null)
		{
		   dayAwardTime = m_obj;
		}
		m_obj = Center_panel.transform.Find("dayAward/dayawardGet");
		if(m_obj != null)
		{
		   dayAwardGet = m_obj;
		} 
		m_obj = Center_panel.transform.Find("dayAward/dayawardtime/time_label");
		if(m_obj != null)
		{
		    deathTime = m_obj.GetComponent<UILabel>();
		}
		m_obj = Center_panel.transform.Find("dayAward");
		if(m_obj != null)
		{
		    dayAwardPanel = m_obj;
		}
		
		GameObjShow(m_effect, false);	//反正没显示内容，直接控制隐藏就行
		// Label_Obj starts visible; it is hidden while a search runs and shown again on cancel or
		// a failed match.
		GameObjShow(Label_Obj, true);
	}

	/// <summary>
	/// Caches the rival-side sprite and labels under Right_info, which InSearchObject must already
	/// have set.
	/// </summary>
	void Marryplay()	//右侧
	{
		Transform m_obj;
		m_obj = Right_info.transform.Find("tabel/Role_info/Label_name");
		if (m_obj != null)
		{
			Right_rolename = m_obj.GetComponent<UILabel>();
		}
		m_obj = Right_info.transform.Find("Role_image/Role");
		if (m_obj != null)
		{
			Right_role = m_obj.GetComponent<UISprite>();
		}
		m_obj = Right_info.transform.Find("tabel/Level/Label_value");
		if (m_obj != null)
		{
			Right_level = m_obj.GetComponent<UILabel>();
		}
		m_obj = Right_info.transform.Find("tabel/Military/Label_value");
		if (m_obj != null)
		{
			Right_military = m_obj.GetComponent<UILabel>();
		}
		m_obj = Right_info.transform.Find("tabel/Win_rate/Label_value");
		if (m_obj != null)
		{
			Right_winrate = m_obj.GetComponent<UILabel>();
		}
		m_obj = Right_info.transform.Find("Top/Label_2");
		if (m_obj != null)
		{
			RightToplabel_2 = m_obj.GetComponent<UILabel>();
		}
	}

	/// <summary>
	/// Resets the rival panel to placeholders by splicing "??" into localized templates.
	/// PipOnceMarry calls it again to clear the rival after a finished match.
	/// </summary>
	void Init()
	{
		Right_rolename.text = "???";
		RightToplabel_2.text = "???";
		Right_level.text = InsertLocalize("??", 12, 11);
		Right_military.text = InsertLocalize("??", 14, 12);
		Right_winrate.text = InsertLocalize("??", 13, 11);
	}

	/// <summary>
	/// Runs only on a successful match: caches the leave button, progress bar, light and VS sprite,
	/// then hides the start, abandon and leave buttons and the timer group, which ButtonStart must
	/// already have cached.
	/// </summary>
	void InsearchRightObj()	//右侧错误匹配时消失的物体
	{
		Transform m_ogj;
		m_ogj = Center_panel.transform.Find("But_Reture");	//离开按钮
		if (m_ogj != null)
		{
			But_Reture = m_ogj;
		}
		m_ogj = Center_panel.transform.Find("Progress");	//进度条
		if (m_ogj != null)
		{
			progress = m_ogj;
		}
		m_ogj = Center_panel.transform.Find("Progress/m_light");
		if (m_ogj != null)
		{
			m_light = m_ogj;
		}
		m_ogj = Center_panel.transform.Find("background/Background/VS/SpriteVS");
		if (m_ogj != null)
		{
			sprite_vs = m_ogj;
		}
		GameObjShow(But_sbo, false);
		GameObjShow(But_start, false);
		GameObjShow(But_Reture, false);
		GameObjShow(Mater_time, false);
	}

	/// <summary>
	/// Steps the light 28.9 units right per call. With someone starting at 0, the first call and
	/// every fifth after it (someone 0, 5, 10, ...) reset it to its start, so it shows four steps
	/// and then snaps back.
	/// </summary>
	void NewLiaghtmove()
	{
		m_light.transform.localPosition += new Vector3(28.9f, 0, 0);
		if(someone%5==0)
		{
		   m_light.transform.localPosition = new Vector3(-59.1f,-238.5f,0);
		}
		someone++;
	}

	/// <summary>
	/// Fills the player's own panel: win rate comes from Consult and the military figure is wins
	/// plus losses. With more than one second left on the first-win timer, a one-second repeat
	/// starts at once, so 3600 first shows 00:59:59; with 0 or 1 the claim state and 00:00:00 show.
	/// No remaining fights switches to the buy prompt.
	/// </summary>
	void UpdateRoleInfo(PBMessage.GM_TopFightInfo data)
	{
		Left_role.spriteName = player1[data.profession];
		Left_role.color = new Color(255f, 255f, 255f, 255f);
		Left_role.MakePixelPerfect();
		Left_winrate.text = InsertLocalize(Consult(data.topfightwin, data.topfightloss).ToString(), 13, 11) + "%";
		Left_military.text = InsertLocalize((data.topfightwin + data.topfightloss).ToString(), 14, 12);
		LeftToplabel_2.text = data.serverID + " " + InitLocalize(15) + " " + data.serverName;
		Left_level.text = InsertLocalize(data.topfightlevel.ToString(), 12, 11);
		Left_rolename.text = FTPlayerLocal.roleInfo.m_Name;
		number_label.text = InsertLocalize(data.topfighttimes.ToString(), 10, 7);
		
		m_remaindAwardTime = data.nextfirstWinTime;
	    if (m_remaindAwardTime > 1)
        {
	        InvokeRepeating("updateAwardTime", 0, 1);
	    }else
        {
	        dayAwardTime.gameObject.SetActive(false);
	        dayAwardGet.gameObject.SetActive(true);
	        deathTime.text = "00:00:00";
	    }


	    if (data.topfighttimes <= 0)
		{
			BuyButton();
		}


	}

	/// <summary>
	/// Swaps the fight button group for the number_yes panel and fills its two titles from
	/// localized entries 5 and 6; both Titel_1 and Titel_2 children are expected to exist.
	/// </summary>
	void BuyButton()
	{
		GameObjShow(Button_military, false);
		GameObjShow(number_yes, true);
		Transform m_obj = number_yes.transform.Find("Titel_1");
		UILabel m_label = null;
		if (m_obj != null)
		{
			m_label = m_obj.GetComponent<UILabel>();
		}
		m_label.text = InitLocalize(5);

		m_obj = number_yes.transform.Find("Titel_2");
		if (m_obj != null)
		{
			m_label = m_obj.GetComponent<UILabel>();
		}
		m_label.text = InitLocalize(6);
	}

	/// <summary>
	/// Returns the win percentage rounded to the nearest integer, or 0 when no games were played;
	/// for example, 3 wins and 1 loss give 3 / 4 * 100 = 75.
	/// </summary>
	int Consult(float win, float lose)	//胜率
	{
		float count = win + lose;
		if (count == 0)
		{
			return 0;
		}
		float wintimes = win / (float)count * 100;
		return Mathf.RoundToInt(wintimes);
	}
	
	/// <summary>
	/// Handles the reply to a start request. Result 0 shows the timer group and hides Label_Obj;
	/// only before the first match result does it take the limit from matchEndTime, re-arm the
	/// timer and write the remaining time into time1. Any other result shows the buy prompt.
	/// Mater_time and time1 come from ButtonStart.
	/// </summary>
	void UpdateEnemyInfoTime(PBMessage.GM_StartMatch pdata)	//匹配对手
	{
		if (pdata.result == 0)
		{
			GameObjShow(Mater_time, true);	//时间显示
			GameObjShow(Label_Obj, false);
			if (_isStart)
			{
				total = pdata.matchEndTime;//匹配剩余时间
				update_on = true;
				start_on = true;
				last_time = 0;
				UpdateTime(time1, (int)pdata.matchEndTime, m_str1);
			}

		}
		else
		{
			 BuyButton();
		}
	
	}

	/// <summary>
	/// Elapsed time is whole seconds of realtime since startTime, both rounded up, so
	/// Time.timeScale does not affect it. Past total the search times out: MarryDont sends
	/// RequestSend and clears update_on, so this branch runs once, and last_time is clamped to
	/// total before display.
	/// </summary>
	void FixedUpdate()
	{
		if (start_on)//开始匹配的第一次启动
		{
			startTime = Mathf.CeilToInt(Time.realtimeSinceStartup);
			start_on = false;
		}
		if (update_on)
		{
			start_on = false;
			last_time = Mathf.CeilToInt(Time.realtimeSinceStartup) - startTime;
			if(( last_time > total))	//超时设置
			{
				Right_role.color = new Color(0f, 0f, 0f, 0f);
				last_time = total;
				MarryDont();
				GameObjShow(But_sbo, false);
				GameObjShow(But_start, true);
				GameObjShow(Mater_time, false);
			}
			UpdateTime(time2,(int)last_time,m_str2);//开始cd倒计时
			
			// Advances the portrait frame every third of a second, cycling image_num through 0, 1,
			// 2, 3 and back to 0.
			image_time += Time.deltaTime;//图片资源不停的替换
			if (image_time >= 1.0 / 3)
			{
				image_num++;
				image_time = 0f;
				if (image_num > 3)
				{
					image_num = 0;
				}
			}
			Right_role.spriteName = "first_" + image_num;
			Right_role.MakePixelPerfect();
		}
	}

	/// <summary>
	/// Formats seconds as zero-padded mm:ss behind the prefix m_str; for example, 125 gives 2
	/// minutes and 5 seconds, so the label reads m_str + "02:05". Minutes above 99 print in full.
	/// </summary>
	void UpdateTime(UILabel time ,int last_time ,string m_str)	//倒计时，m_str中间文字
	{
		int last_minu = last_time / 60;
		int last_seconds = last_time % 60;
		if (last_minu < 10)
		{
			time.text = "0" + last_minu;
		}
		else
		{
			time.text = last_minu.ToString();
		}
		if (last_seconds < 10)
		{
			time.text = time.text + ":0" + last_seconds.ToString();
		}
		else
		{
			time.text = time.text + ":" + last_seconds.ToString();
		}
		time.text = m_str + time.text;
	}

	/// <summary>
	/// Handles the match result after stopping the search timer. On success the rival panel is
	/// filled, the daily-award panel is hidden and the intro effect is shown, then PropressBar runs
	/// after 2 seconds and OnceMarryGame after 60. On failure the start button returns and the
	/// rival portrait becomes fully transparent; the prompt and Label_Obj also appear while
	/// last_time is within total.
	/// </summary>
	public void UpdateEnemyInfoList(PBMessage.GM_FightMatchResult pdata)
	{
		update_on = false;
		// A result inside the first two elapsed seconds overwrites the elapsed label with 00:01.
		if (last_time < 2f)
		{
			time2.text = m_str2 + "00:01";
		}
		_isStart = false;
		MarryDont();
		
		PBMessage.GM_TopFightInfo ggg = new PBMessage.GM_TopFightInfo();
		// An empty list leaves ggg null; only a successful match needs the rival entry.
		ggg = pdata.targetinfo.Count > 0 ? pdata.targetinfo[0] : null;
		if (ggg == null && pdata.result == true)
		{
			return;
		}
		if (pdata.result == true)
		{
			InsearchRightObj();
			Right_role.spriteName = player1[ggg.profession];
			Right_role.MakePixelPerfect();
			Right_level.text = InsertLocalize(ggg.topfightlevel.ToString(), 12, 11);

			Right_military.text = InsertLocalize((ggg.topfightwin + ggg.topfightloss).ToString(), 14, 12);
			Right_rolename.text = pdata.targetname;
			RightToplabel_2.text = ggg.serverID + " " + InitLocalize(15) + " " + ggg.serverName;
			if (ggg.topfightwin + ggg.topfightloss <= 0)
			{
				Right_winrate.text = InsertLocalize("0", 13, 11) + "%";
			}
			else
			{
				Right_winrate.text = InsertLocalize(Consult(ggg.topfightwin, ggg.topfightloss).ToString(), 13, 11) + "%";
			}
			GameObjShow(dayAwardPanel, false);				
			GameObjShow(m_effect, true);							  
			Invoke("PropressBar", 2.0f);
			Invoke("OnceMarryGame", 60f);
		}
		else
		{
			if(last_time <=total )
			{
			   PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(2));
			   GameObjShow(Label_Obj, true);
			}
			GameObjShow(But_sbo, false);
			GameObjShow(But_start, true);
			GameObjShow(Mater_time, false);
			Right_role.color = new Color(0f, 0f, 0f, 0f);
		}
		
	}
	
	/// <summary>
	/// Runs 2 seconds after a successful match. It switches from the intro effect to the VS effect,
	/// VS sprite and progress bar, then repeats NewLiaghtmove every half second until PipOnceMarry
	/// cancels it.
	/// </summary>
	void PropressBar()
	{
		GameObject m_obj = gameObject.transform.Find("Camera/Anchor/Center Panel/TopfightControl/background/Background/VS/Effect").gameObject;
		if (m_obj == null)
		{
			return;
		}
		m_obj.SetActive(true);															  
		GameObjShow(m_effect, false);
		GameObjShow(sprite_vs, true);
		GameObjShow(progress, true);
		InvokeRepeating("NewLiaghtmove", 0.5f, 0.5f);
	}

	/// <summary>
	/// Sends RequestSend to the model and stops the FixedUpdate timer; cancel, timeout and the
	/// match-result handler all use it.
	/// </summary>
	void MarryDont()
	{
		if (model != null)
		{
			model.notifyfunction("RequestSend", null);
		}
		update_on = false;
	}


	/// <summary>
	/// Dispatches on the clicked object's name after starting the open-window sound; other names
	/// only play the sound. The rank panel opens even when the model is null.
	/// </summary>
	public void ButtonOnClick(GameObject obj)	//对战
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		switch (obj.name)
		{
			case "Start_Button":
				ButtonStart();
				break;
			case "Sbolish_Button":
				ButtonSbolish();
				break;
			case "Button_Buy":
				if (model != null)
				{
					model.notifyfunction("BuyRequestMarryPVPinfo", null);
				}
				break;
			case "rankbtn":
				if(model!=null)
				{
				   model.notifyfunction("requestRankList", null);
				}
				Transform rankShow = transform.Find("Camera/Anchor/Center Panel/rankList");
				rankShow.gameObject.SetActive(true);
				break;
		}
	}

	/// <summary>
	/// Arms the timer for FixedUpdate, caches the timer group and its labels, resets the elapsed
	/// label and sends RequestMarryPVPinfo, which UpdateEnemyInfoTime answers. It also ends a
	/// pending first-time guide and makes the rival portrait visible.
	/// </summary>
	void ButtonStart()
	{
		last_time = 0;
		update_on = true;
		start_on = true;
		Transform m_obj = Center_panel.transform.Find("Mater_time");
		if (m_obj != null)
		{
			Mater_time = m_obj;
		}
		m_obj = Mater_time.transform.Find("Label_now");
		if (m_obj != null)
		{
			m_nowpip = m_obj.GetComponent<UILabel>();
			m_nowpip.text = InitLocalize(7);
		}
		m_obj = Center_panel.transform.Find("Mater_time/Label_Time1");
		if (m_obj != null)
		{
			time1 = m_obj.GetComponent<UILabel>();
		}
		m_obj = Center_panel.transform.Find("Mater_time/Label_Time2");
		if (m_obj != null)
		{
			time2 = m_obj.GetComponent<UILabel>();
		}
		// Each prefix is a localized template with two spaces inserted at index 4; UpdateTime
		// appends the mm:ss text after it.
		m_str1 = InsertLocalize("  ", 9, 4);
		m_str2 = InsertLocalize("  ", 8, 4);
		time2.text = m_str2 + "00:00";
		if (model != null)
		{
			model.notifyfunction("RequestMarryPVPinfo", null);
		}

		GameObjShow(But_start, false);
		GameObjShow(But_sbo, true);
		GuideFinish();

		Right_role.color = new Color(255f, 255f, 255f, 255f);
	}

	/// <summary>
	/// Cancels the search: MarryDont sends RequestSend and stops the timer, then the idle buttons
	/// and labels come back.
	/// </summary>
	void ButtonSbolish()	//取消匹配
	{
		MarryDont();
		GameObjShow(But_sbo, false);
		GameObjShow(But_start, true);
		GameObjShow(Mater_time, false);
		GameObjShow(Label_Obj, true);
		Right_role.color = new Color(0f, 0f, 0f, 0f);
	}

	/// <summary>
	/// Result 0 restores the fight buttons and sets the remaining-count label to 10. Result 1 only
	/// shows a prompt. Result 3 hides both button groups and shows the player_over label with
	/// localized entry 11. Other results change nothing.
	/// </summary>
	void BuyReturnInfo(PBMessage.GM_BuyTopFightTimeRet pdata)
	{
		if (pdata.result == 0)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(4));
			GameObjShow(number_yes, false);
			GameObjShow(Button_military, true);
			number_label.text = InsertLocalize(10.ToString(), 10, 7);

		}
		else if (pdata.result == 1)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(0));
		}
		else if (pdata.result == 3)
		{
			GameObjShow(Button_military, false);
			GameObjShow(number_yes, false);
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(3));
			Transform m_tra = Label_Obj.transform.Find("Label_1/player_over");
			if (m_tra != null)
			{
				GameObjShow(m_tra, true);
			}
			Transform m_tran = m_tra.transform.Find("Label");
			UILabel m_label = null;
		   if (m_tran != null)
			{
				 m_label = m_tran.GetComponent<UILabel>();
				 m_label.text = InitLocalize(11);
			}
		}
	}

	/// <summary>
	/// Toggles the GameObject that holds the transform, so the transform passed in must not be
	/// null.
	/// </summary>
	void GameObjShow(Transform m_obj, bool result)
	{
		m_obj.gameObject.SetActive(result);
	}
	/// <summary>
	/// Runs 60 seconds after a successful match, shows a prompt and schedules PipOnceMarry one
	/// second later.
	/// </summary>
	void OnceMarryGame()			//一次匹配完成
	{
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, InitLocalize(16));
		Invoke("PipOnceMarry", 1f);
	}
	/// <summary>
	/// Returns the screen to idle after a match: it stops the light, blanks the rival, hides the
	/// progress bar and VS sprite, and shows the start and leave buttons.
	/// </summary>
	void PipOnceMarry()
	{
		CancelInvoke("NewLiaghtmove");
		Right_role.color = new Color(0f, 0f, 0f, 0f);
		Init();
		GameObjShow(progress, false);
		GameObjShow(sprite_vs, false);
		GameObjShow(But_start, true);
		GameObjShow(But_Reture, true);
		number_label.gameObject.SetActive(true);
		m_light.localPosition = new Vector3(-60f,-238.5f,0);
	}

	/// <summary>
	/// Sends RequestSend, then hides the duel unlock guidance effect and closes the nearest
	/// GTWindow ancestor. Without such a parent only the sound and the request happen.
	/// </summary>
	void CloseWindow(GameObject go)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		if (model != null)
		{
			model.notifyfunction("RequestSend", null);
		}
		GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
		if (win != null)
		{
			NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_TOPDUEL);
			GTWindowManager.CloseWindow(ref win);
		}
	}

	string InitLocalize(int num)
	{
		return Localization.Localize("topfight result " + num);
	}

	/// <summary>
	/// Inserts m_str at character index m_insert of the localized "topfight result N" text; for
	/// example, InsertLocalize("5", 12, 11) puts "5" at index 11. string.Insert throws if the index
	/// exceeds the text's length.
	/// </summary>
	string InsertLocalize(string m_str, int num, int m_insert)
	{
		string m_string = Localization.Localize("topfight result " + num);
		m_string = m_string.Insert(m_insert, m_str);
		return m_string;
	}

	/// <summary>
	/// Shows the duel guide when Guide_Model reports it as pending; GuideFinish consumes it later.
	/// </summary>
	void GuidePlayer()
	{
		guideIndex = NewGuidelines.NG_Duel;
		hasguide = Guide_Model.GetHasGuide(guideIndex);
		if (hasguide)
		{
			GameObjShow(guideplay, true);
		    guide_label.text = Localization.Localize("topfight guide 0");
		}
	}

	/// <summary>
	/// Runs on each Start press but acts only while the guide is pending: it marks the guide
	/// finished and clears hasguide, so the work happens once.
	/// </summary>
	void GuideFinish()
	{
		if (hasguide)
		{
			GameObjShow(guideplay, false);
			NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Duel);
			NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_TOPDUEL);
			hasguide = false;
		}
	}
	
	// 每日首胜相关
	private void updateAwardTime()
    {
	    // Decrements before formatting and cancels its own repeat at zero, so the label ends on
	    // 00:00:00. For example, 3725 becomes 3724, which splits into 1 hour, 2 minutes and 4
	    // seconds and shows as 01:02:04. Hours are not wrapped at 24.
	    if (m_remaindAwardTime > 0)
        {
	        --m_remaindAwardTime;
        }
	    if (m_remaindAwardTime == 0 && IsInvoking("updateAwardTime"))
        {
	        CancelInvoke("updateAwardTime");
	    }
	    int _remaindTime = m_remaindAwardTime;

	    // 剩余小时
	    int hour = _remaindTime / (60 * 60);
	    string m_time = string.Empty;
	    if (hour < 10)
	    {
	        m_time = "0" + hour + ":";
	    }
	    else
	    {
	        m_time = hour + ":";
	    }
	    // 剩余分钟
	    int minute = (_remaindTime % (60 * 60)) / 60;
	    if (minute < 10)
	    {
	        m_time += "0" + minute + ":";
	    }
	    else
	    {
	        m_time += minute + ":";
	    }
	    // 剩余秒
	    int second = (_remaindTime % (60 * 60)) % 60;
	    if (second < 10)
	    {
	        m_time += "0" + second;
	    }
	    else
	    {
	        m_time += second;
	    }
	
	    // 显示剩余时间
	    deathTime.text = m_time;
    }
}
