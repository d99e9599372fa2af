using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using PBMessage;
using FallenTitan;

// Repeats ActivityEnum of ActivityEnum.cs with other values; that copy is built (the lover guide's id 500 is its AE_LAFUER).
#if UNUSED_DUPLICATE
public enum ActivityEnum
{
	AE_LAFUER = 101 ,//勒芙的困惑
	AE_FREE_TIREDVALUE = 102 ,//免费体力
	AE_WEEKEND_DOUBLE_EXP = 103 ,//双倍经验
	AE_QUNPI = 104,//绝斗场
	AE_BOSSFIGHT = 105,//boss活动
	AE_THREE_VS_THREE = 106,//3v3
	AE_DAVIL_FIGHT = 107,//魔王副本
}
#endif
public class LimitedAcitvity_UpdateView : MonoBehaviour {

	private Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail> > m_activity_data_list;
	private BaseModel model;
	private List<GameObject> m_manager_item;
	private string m_icon_start;
	private int currentid;
	private Transform tran_guide;
	private Dictionary<ActivityEnum , string > iconlist;
	private Dictionary<ActivityEnum, string> wordslist;
	private bool HaveGuide;
	int Guidid=500;

	void Start () {
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY); 
		InitialData();

		AddActivityEvent ();

		DisplayCurrentLayerActivityInfo();
	}


	/// <summary>
	/// Sprite names per activity id; ids missing here get no name or picture change in
	/// SetActivityDisplayInfo.
	/// </summary>
	void AddActivityEvent()
	{
		iconlist = new Dictionary<ActivityEnum, string> ();
		iconlist.Add (ActivityEnum.AE_LAFUER, "haoyou-shouweilafuer");
		iconlist.Add (ActivityEnum.AE_FREE_TIREDVALUE, "huodong-mianfeipilaozhi");
		iconlist.Add (ActivityEnum.AE_WEEKEND_DOUBLE_EXP, "haoyou-zhoumoshuangbeijingyan");
		iconlist.Add (ActivityEnum.AE_QUNPI, "haoyou-juedouchang");
		iconlist.Add (ActivityEnum.AE_BOSSFIGHT, "haoyou-bossguben");
		iconlist.Add (ActivityEnum.AE_THREE_VS_THREE, "haoyou-3v3jingji");
		iconlist.Add (ActivityEnum.AE_DAVIL_FIGHT, "huodong-mowangfuben");

		wordslist = new Dictionary<ActivityEnum, string> ();
		wordslist.Add (ActivityEnum.AE_LAFUER, "words_protect_lover");
		wordslist.Add (ActivityEnum.AE_FREE_TIREDVALUE, "words_free_tired");
		wordslist.Add (ActivityEnum.AE_WEEKEND_DOUBLE_EXP, "words_duble_exp");
		wordslist.Add (ActivityEnum.AE_QUNPI, "words_juedouchang");
		wordslist.Add (ActivityEnum.AE_BOSSFIGHT, "words_boss_ruqing");
		wordslist.Add (ActivityEnum.AE_THREE_VS_THREE, "words_3v3_jingji");
		wordslist.Add (ActivityEnum.AE_DAVIL_FIGHT, "words_mowang");
	}
	void InitialData()
	{
		// The achievement model is only used as a presence check; the field is then replaced by
		// the limited-activity model, whose registered names must match the methods below.
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Achievement);
		if (model != null)
		{
			model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_LimitedActivity);
			model.RegisterViewObject("OnClickJoinButtonReturn",gameObject);
			model.RegisterViewObject("DisplayCurrentLayerActivityInfo",gameObject);
			model.RegisterViewObject("UpdateCurrentActivityInfo",gameObject);
		}
		m_activity_data_list = new Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail> >();
		m_manager_item = new List<GameObject>();
		m_icon_start = "yikaiqi";
		ActivityGuide ();
	}
	void ActivityGuide()
	{
		// When this guide is pending, the manager's selected id is set to the guide activity so
		// the list scrolls to it on first build.
		HaveGuide = Guide_Model.guide_num[(int)NewGuidelines.NG_Lover];
		if (HaveGuide) 
		{
			LimitedActivityManager.GetManager().ActivityID=Guidid;
		}
	}
	void GuideLoverActivity(int ID)
	{
		if (HaveGuide && ID==Guidid) 
		{
			ShowGuideObjActive(true);
		}
		else
		{
			ShowGuideObjActive(false);
		}

	}
	void FinishiGuide()
	{
		if (HaveGuide && currentid==Guidid) 
		{
			NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Lover);
			ShowGuideObjActive(false);
		}
	
	}
	/// <summary>
	/// Looks the guide node up lazily and sets its text once; later calls only toggle it.
	/// </summary>
	void ShowGuideObjActive(bool flag)
	{
		if (tran_guide==null) 
		{
			tran_guide=transform.Find("Camera/Anchor/TaskGuide");
			if(tran_guide!=null)
			{
				FTFunctionClass.ChangeLabeText(tran_guide,"Label",Localization.Localize("limited_activity_guide"));
			}
		}
		if (tran_guide!=null) 
		{
			tran_guide.gameObject.SetActive(flag);
		}
	}
	/// <summary>
	/// Flattens all layers into one map in display order: always-open entries (Isever 0) first,
	/// then running ones, then not-yet-open ones, each group sorted by remaining seconds.
	/// Dictionary enumeration order is relied on to keep this insertion order, and an id seen twice
	/// keeps its first entry. Returns null for null input.
	/// </summary>
	public Dictionary<int , LimitedActivity_Detail>		LetActivityByOrder( Dictionary<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail> >   pdata)
	{
		if (pdata == null)
			return null;
		Dictionary<int , LimitedActivity_Detail> all_data=new Dictionary<int, LimitedActivity_Detail>();

		Dictionary<int , LimitedActivity_Detail> forever_data=new Dictionary<int, LimitedActivity_Detail> ();
		Dictionary<int , LimitedActivity_Detail> start_data=new Dictionary<int, LimitedActivity_Detail> ();
		Dictionary<int , LimitedActivity_Detail> end_data=new Dictionary<int, LimitedActivity_Detail> ();

		DateTime currentTime = FTServerTimer.Instance().getServerDataTime();
		// Seconds since 1970-01-01 taken as local midnight, so the count lines up with the server
		// time returned in local terms.
		DateTime startTime =  System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
		long totalSeconds = (long)(currentTime - startTime).TotalSeconds;

		foreach(KeyValuePair<LimitedActivity_Layer, Dictionary<int, LimitedActivity_Detail>> layerEntry in pdata)
		{
			foreach(KeyValuePair<int , LimitedActivity_Detail> activityEntry in layerEntry.Value)
			{
				if(activityEntry.Value.Isever==0)
				{
					if(!forever_data.ContainsKey(activityEntry.Value.activity_id))
						forever_data.Add(activityEntry.Value.activity_id,activityEntry.Value);

				}
				else
				{
					if(activityEntry.Value.activity_start)
					{
						if(!start_data.ContainsKey(activityEntry.Value.activity_id))
							start_data.Add(activityEntry.Value.activity_id,activityEntry.Value);
					}
					else
					{
						if(!end_data.ContainsKey(activityEntry.Value.activity_id))
							end_data.Add(activityEntry.Value.activity_id,activityEntry.Value);
					}
				}
			}
		}
		// Also stores each entry's seconds left in tipstime, which the list rows later use as
		// their countdown start.
		start_data=OrderBytimes(start_data,totalSeconds,true);
		end_data=OrderBytimes(end_data,totalSeconds,false);


		if (forever_data != null)
			foreach(KeyValuePair<int , LimitedActivity_Detail> entry in forever_data)
			{
				if(!all_data.ContainsKey(entry.Value.activity_id))
					all_data.Add(entry.Value.activity_id,entry.Value);
			}
		if (start_data != null)
			foreach(KeyValuePair<int , LimitedActivity_Detail> entry in start_data)
			{
				if(!all_data.ContainsKey(entry.Value.activity_id))
					all_data.Add(entry.Value.activity_id,entry.Value);
			}
		if (end_data != null)
			foreach(KeyValuePair<int , LimitedActivity_Detail> entry in end_data)
			{
				if(!all_data.ContainsKey(entry.Value.activity_id))
					all_data.Add(entry.Value.activity_id,entry.Value);
			}
		return all_data;
	}
	/// <summary>
	/// Selection sort by ascending seconds left; with entries of 3600, 60 and 600 seconds the order
	/// becomes 60, 600, 3600. Ties keep no guaranteed order. Entries are re-fetched by id from the
	/// manager, so an id the manager no longer knows is dropped.
	/// </summary>
	private Dictionary<int , LimitedActivity_Detail>		OrderBytimes(Dictionary<int , LimitedActivity_Detail > pdata,long nowtime,bool isstart)
	{
		if (pdata != null) 
		{
			Dictionary<int , LimitedActivity_Detail> all_data=new Dictionary<int, LimitedActivity_Detail>();
			List<limtactivetyorder> list=new List<limtactivetyorder> ();
			foreach(KeyValuePair<int , LimitedActivity_Detail> entry in pdata)
			{
				long durtime = LimitedActivityManager.GetManager().Getdurtime(entry.Value.Timelist, nowtime, isstart);
				limtactivetyorder torder=new limtactivetyorder();
				torder.activityid=entry.Value.activity_id;
				torder.timedur=durtime;
				// Written on the shared detail object, so later reads of tipstime see this value.
				entry.Value.tipstime=durtime;
				list.Add(torder);
			}
			int listcount=list.Count;
			// Swapping whenever i is later than j leaves the smallest remaining value at i after
			// each outer pass.
			for(int i=0;i<listcount-1;i++)
			{
				for(int j=i+1;j<listcount;j++)
				{
					if(list[i].timedur>list[j].timedur)
					{
						limtactivetyorder temp=list[j];
						list[j]=list[i];
						list[i]=temp;
						
					}
					
				}
				
			}
				
			for(int i=0;i<list.Count;i++)
			{
				int current_id=list[i].activityid;
				LimitedActivity_Detail ldata=LimitedActivityManager.GetManager().GetActivityDetailInfoByID(current_id);
				if(ldata !=null && !all_data.ContainsKey(ldata.activity_id))
				{
					all_data.Add(ldata.activity_id,ldata);

				}
			}
			return all_data;
		}
		return null;
	}
	/// <summary>
	/// First call builds one row per activity from the template and selects the first; later calls
	/// reuse rows found by name (the activity id) and only refresh their start sprite and timer.
	/// Rows for activities added after the first build are not created.
	/// </summary>
	public void DisplayCurrentLayerActivityInfo()
	{
		m_activity_data_list = LimitedActivityManager.GetManager().GetActivityInfo();
		if (m_activity_data_list == null || m_activity_data_list.Count == 0)
			return;
		string path_item = "Camera/Anchor/panel_activity/panel/table/item";
		string path_table = "Camera/Anchor/panel_activity/panel/table";
		Transform item_tran = transform.Find(path_item);
		Transform table_tran = transform.Find(path_table);
		if (item_tran == null || table_tran == null)
			return;
		int index = 0;
		Dictionary<int , LimitedActivity_Detail> all_data=LetActivityByOrder(m_activity_data_list);
		//初始化
		if (m_manager_item.Count == 0)
		{
			foreach(KeyValuePair<int , LimitedActivity_Detail> act in all_data)
			{
				GameObject temp = (GameObject)Instantiate(item_tran.gameObject);
				temp.name = act.Key.ToString();
				temp.transform.parent = table_tran;
				// Rows are 92 units apart; the 92 step must match MoveActivityShowCenter.
				temp.transform.localPosition = new Vector3(- 233,(0 - index*92),0);
				temp.transform.localScale = Vector3.one;
				if(index == 0)
				{
					currentid=act.Value.activity_id;
					UICheckbox box=temp.GetComponent<UICheckbox>();
					if(box!=null)
						box.isChecked=true;
					DisplayActivityDetailInfo(act.Value.activity_id);

				}
				SetActivityDisplayInfo(temp,act.Value);
				temp.SetActive(true);
				m_manager_item.Add(temp);
				index++;
			}
			//MoveActivityShowCenter
			MoveActivityShowCenter ();
		}
		else
		{
			foreach(KeyValuePair<int , LimitedActivity_Detail> act in all_data)
			{
				Transform temp=table_tran.Find(act.Key.ToString());
				if(temp!=null)
				{
					string sprintname="sprite_start";
					Transform tran_start=temp.Find(sprintname);
					if(tran_start!=null)
					{
						UISprite sapi=tran_start.GetComponent<UISprite>();
						if(sapi !=null)
						{
							if(act.Value.activity_start)
							{
								sapi.spriteName=m_icon_start;
								sapi.MakePixelPerfect();
								tran_start.gameObject.SetActive(true);
							}
							else
							{
								
								tran_start.gameObject.SetActive(false);
							}
						}
					}
					tran_start=temp.Find("name");
					if(tran_start!=null)
					{;
						LimitedActivityTime ltime=tran_start.GetComponent<LimitedActivityTime>();
						if(ltime!=null)
						{
							ltime.ActivityStart=act.Value.activity_start;
							ltime.SetTimeList=act.Value.Timelist;
							ltime.SetSeconds=act.Value.tipstime;
							ltime.BeginTime=Time.time;
							ltime.m_start=true;
						}
					}
				}
			}
			DisplayActivityDetailInfo(currentid);
		}
	}

	private void MoveActivityShowCenter()
	{
		int newlayerid = LimitedActivityManager.GetManager().ActivityID;
		if (newlayerid == 0)
			return;
		Transform tran=transform.Find("Camera/Anchor/panel_activity/panel/table/"+newlayerid.ToString());
		if (tran !=null) 
		{
			currentid=newlayerid;
			// Clamps scrolling so the last five rows still fill the view: with 8 rows the table
			// can move at most 3*92 = 276 above its rest position.
			float max_endposition=tran.parent.localPosition.y+(tran.parent.childCount-5)*92;
			float position_y=tran.parent.localPosition.y - tran.localPosition.y;
			if(position_y>max_endposition)
				position_y=max_endposition;
			Vector3 before_pos = new Vector3(tran.parent.localPosition.x,position_y, tran.parent.localPosition.z);

			// A new SpringPosition is added on each call; MoveFinishCallback then checks the
			// target row and shows its details.
			SpringPosition sps=tran.parent.gameObject.AddComponent<SpringPosition>();
			sps.target=before_pos;
			sps.strength=8;
			sps.eventReceiver=gameObject;
			sps.callWhenFinished="MoveFinishCallback";//MoveFinishCallback

		}
	}
	private void MoveFinishCallback()
	{
		int newlayerid = LimitedActivityManager.GetManager().ActivityID;
		Transform tran=transform.Find("Camera/Anchor/panel_activity/panel/table/"+newlayerid.ToString());
		if (tran != null) {
			UICheckbox box=tran.GetComponent<UICheckbox>();
			if(box!=null)
				box.isChecked=true;
		}
		DisplayActivityDetailInfo (currentid);
	}
	/// <summary>
	/// Recomputes the countdown from server time for one activity. The timer is disabled while its
	/// fields change and re-enabled so it restarts from the fresh BeginTime.
	/// </summary>
	private void UpdateCurrentActivityInfo(int activityid)
	{
		string path_table = "Camera/Anchor/panel_activity/panel/table";
		LimitedActivity_Detail ld = LimitedActivityManager.GetManager().GetActivityDetailInfoByID(activityid);
		if (ld != null)
		{
			Transform tran = transform.Find(path_table + "/" + activityid.ToString() );
			if (tran != null)
			{
				Transform that = tran.Find("name");
				if(that !=null){
					LimitedActivityTime ltime=that.GetComponent<LimitedActivityTime>();
					if(ltime!=null)
					{
						DateTime currentTime = FTServerTimer.Instance().getServerDataTime();
						DateTime startTime =  System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
						long totalSeconds = (long)(currentTime - startTime).TotalSeconds;
						long durtime=LimitedActivityManager.GetManager().Getdurtime(ld.Timelist,totalSeconds,ld.activity_start);
						ltime.enabled=false;
						ltime.ActivityStart=ld.activity_start;
						ltime.SetTimeList=ld.Timelist;
						ltime.SetSeconds=durtime;
						ltime.BeginTime=Time.time;
						ltime.m_start=true;
						ltime.enabled=true;
					}
				}
				SetActivityDisplayInfo(tran.gameObject,ld);
			}
		}
		if (activityid == currentid)
			DisplayActivityDetailInfo (currentid);
	}
	/// <summary>
	/// Timed entries get a countdown component; always-open ones show a fixed localized label
	/// instead. A row gets at most one LimitedActivityTime; an existing one is kept as it is.
	/// </summary>
	private void SetActivityDisplayInfo( GameObject obj, LimitedActivity_Detail pdata)
	{
		string path_name = "name";
		Transform tran_name = obj.transform.Find(path_name);
		if (tran_name != null)
		{
			if (pdata.Isever != 0)
			{
				LimitedActivityTime lat=tran_name.GetComponent< LimitedActivityTime>();
				if(lat==null)
				{
					lat=tran_name.gameObject.AddComponent< LimitedActivityTime>();
					lat.ActivityStart=pdata.activity_start;
					lat.SetTimeList=pdata.Timelist;
					lat.SetSeconds=pdata.tipstime;
					lat.m_start=true;
				}

			}
			else
			{
				UILabel name=tran_name.GetComponent<UILabel>();
				if(name !=null)
				{
					name.text = Localization.Localize("activityopenwholeday");
				}
				
			}
		}

		if (pdata.activity_start)
		{

			// The started sprite is shown only for timed entries, but hidden for any not-started
			// one.
			if(pdata.Isever!= 0 && !SetGameobjectActiveState(obj.transform, "sprite_start", true) )
				Helper.LogError("error");
		}
		else
		{
			if ( !SetGameobjectActiveState(obj.transform, "sprite_start", false) )
			{
				Helper.LogError("error");
			}

		}

		//namepic
		ActivityEnum activityenum = (ActivityEnum)pdata.activity_id;
		string wordspath=string.Empty;
		bool isexsit=wordslist.TryGetValue(activityenum , out wordspath);
		if(isexsit)
		{
			if(wordspath!=string.Empty)
			{
				if(! ChangeSpriteName(obj.transform , "namepic" ,wordspath))
				{
					Helper.LogError("error");
				}
			}
		}

			//activitypic

		string activtypath=string.Empty;
		isexsit=iconlist.TryGetValue(activityenum , out activtypath);
		if(isexsit)
		{
			if(activtypath!=string.Empty)
			{
				if(! ChangeSpriteName(obj.transform , "activitypic" ,activtypath))
				{
					Helper.LogError("error");
				}
			}
		}
	}
	/// <summary>
	/// Rewards and the guide hint refresh before the null check, so they change even when the id
	/// has no detail data.
	/// </summary>
	public void DisplayActivityDetailInfo( int activity_id)
	{
		ShowActivityReward (activity_id);
		GuideLoverActivity (activity_id);
		LimitedActivity_Detail pdata = LimitedActivityManager.GetManager().GetActivityDetailInfoByID(activity_id);
		if (pdata == null)
			return;
		#region
		// These lookups assume the nodes exist and throw if any path is missing.
		GameObject button_join = transform.Find("Camera/Anchor/panel_detail/button_join").gameObject;
		UILabel activity_describe = transform.Find("Camera/Anchor/panel_detail/panel/label_detail").GetComponent<UILabel>();
		UILabel jointimes = transform.Find("Camera/Anchor/panel_detail/label_join_time").GetComponent<UILabel>();
		button_join.SetActive (true);
		if (pdata.Btn_type == ActivityButton.AB_get) 
		{
			if(!ChangeSpriteName(transform , "Camera/Anchor/panel_detail/button_join/words" , "get"))
				Helper.LogError("error");
		} else if (pdata.Btn_type == ActivityButton.AB_null)
		{
			button_join.SetActive(false);
		} else if (pdata.Btn_type == ActivityButton.AB_enter) 
		{
			if(!ChangeSpriteName(transform , "Camera/Anchor/panel_detail/button_join/words" , "jiaru"))
				Helper.LogError("error");
		}



		// Greyed (true) when the activity has not started, normal colour while running.
		if (pdata.activity_start)
		{
			FTFunctionClass.ChangeSpriteColor(transform , "Camera/Anchor/panel_detail/button_join/background" , false );
			FTFunctionClass.ChangeSpriteColor(transform , "Camera/Anchor/panel_detail/button_join/words" , false );
		}
		else
		{
			FTFunctionClass.ChangeSpriteColor(transform , "Camera/Anchor/panel_detail/button_join/background" , true );
			FTFunctionClass.ChangeSpriteColor(transform , "Camera/Anchor/panel_detail/button_join/words" , true );
		}
		string times="";

		// maxtimes 0 means no join limit: the count label stays empty and the no-limit picture is
		// shown; otherwise, e.g. maxtimes 3 with 1 join shows 2.
		if(pdata.maxtimes!=0)
		{
			times = (pdata.maxtimes-pdata.jointimes).ToString();
			if(! ChangeSpriteName(transform , "Camera/Anchor/panel_detail/pic_receive" , "jointimes"))
				Helper.LogError("error");
		}
		else
		{
			if(! ChangeSpriteName(transform , "Camera/Anchor/panel_detail/pic_receive" , "notimes"))
				Helper.LogError("error");
		}
		
		
		jointimes.text = times;
		
		StringBuilder sb = new StringBuilder();
		sb.Append(Localization.Localize("limited_activity 7"));
		sb.Append("\n");
		sb.Append(pdata.timelist);
		sb.Append ("\n\n");
		sb.Append(Localization.Localize("limited_activity 4"));
		sb.Append("\n");
		sb.Append(pdata.activity_rules);
		sb.Append ("\n\n");
		sb.Append (Localization.Localize ("limited_activity 5"));
		sb.Append("\n");
		sb.Append(pdata.activity_describe);
		activity_describe.text = sb.ToString();



		// Removes any running spring and resets the panel so a new text always starts scrolled to
		// the top.
		GameObject rules=transform.Find("Camera/Anchor/panel_detail/panel").gameObject;
		SpringPanel spp=rules.GetComponent<SpringPanel>();
		if(spp!=null)
		{
			Destroy(spp);
		}
		rules.transform.localPosition=Vector3.zero;
		rules.GetComponent<UIDraggablePanel>().repositionClipping=true;

		#endregion
	}

	private void OnClickActivityList(GameObject obj)
	{
		// Row names are activity ids, so the clicked row's name parses back to its id.
		int newid = int.Parse(obj.name);
		currentid=newid;

		DisplayActivityDetailInfo(newid );
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	private void BlueLightMove(GameObject item)
	{
		Transform light = transform.Find("Camera/Anchor/panel_activity/panel/table/BlueLight");
		if (light != null)
		{
			if(light.gameObject.activeSelf)
			{
			SpringPosition sp=light.GetComponent<SpringPosition>();
			if(sp == null)
			{
					sp=light.gameObject.AddComponent<SpringPosition>();
			}
			sp.target=item.transform.localPosition;
			sp.strength=20;
			sp.enabled=true;;
			}
			else
			{
				light.transform.localPosition=Vector3.zero;
				light.gameObject.SetActive(true);
			}
		}
	}
	private void OnClickJoinButton(GameObject obj)
	{
		if (model != null)
		{
			model.notifyfunction("RequestLimitActivity", currentid);
			FinishiGuide ();
		}
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	private void ClearItems()
	{
		for (int i = 0; i < m_manager_item.Count; i ++)
		{
			DestroyImmediate(m_manager_item[i]);
		}
		m_manager_item.Clear();
		Transform light = transform.Find("Camera/Anchor/panel_activity/panel/table/BlueLight");
		if (light != null)
		{
			light.gameObject.SetActive(false);
		}
	}

	private bool SetGameobjectActiveState(Transform tran, string path, bool flag)
	{
		if (tran == null)	return false;
		Transform temp = tran.Find(path);
		if (temp != null)
		{
			temp.gameObject.SetActive(flag);
			return true;
		}
		return false;
	}
	private bool ChangeSpriteName(Transform tran, string path, string spritename)
	{
		if (tran == null)	return false;
		Transform temp = tran.Find(path);
		if (temp != null)
		{
			UISprite sprite = temp.GetComponent<UISprite>();
			if (sprite != null)
			{
				sprite.spriteName = spritename;
				sprite.MakePixelPerfect();
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Clears all five reward slots first so slots unused by this activity show nothing; rows then
	/// fill slots by position_id. The SQL takes the id as an int, so only digits reach the query.
	/// </summary>
	private void ShowActivityReward(int id)
	{
		Transform goodstran = transform.Find ("Camera/Anchor/RecievePanel/GoodsList");
		if (goodstran == null) 
		{			
			return ;
		}
		//初始化
		for(int i =1;i<=5;i++)
		{
			Transform temp=goodstran.Find("item"+i.ToString());
			if(temp!=null)
			{
				ItemGoodsInfo iteminfo = temp.GetComponent<ItemGoodsInfo>();
				iteminfo.SetGoodsInfo(new ItemInfo());
				Transform icon_tran = temp.Find("icon");
				if(icon_tran != null)
				{
					UITexture texture = icon_tran.GetComponent<UITexture>();
					if (texture != null)
					{
						texture.mainTexture = null;
						texture.material = null;
					}
				}
			}
		}

		LocalConifg.getInstance().open("game.db");
		localItem results = null;
		string sql = "select * from type_activityaward where activity_id="+id.ToString()+" ;";
		if (LocalConifg.getInstance().getLocalItem(sql, out results))
		{
			while(results != null && results.read())
			{
				int objtypeid = results.getByColumnName("object_id", 0);
				int tempinex=results.getByColumnName("position_id", 0);
				if(objtypeid!=0)
				{
					Transform temp =goodstran.Find("item"+tempinex.ToString()+"/icon");
					if(temp!=null)
					{
						UITexture texture = temp.GetComponent<UITexture>();
						if (texture != null)
						{
							Type_Object object_array=Local_Type_Object.getInstance().GetObj((uint)objtypeid);
							if(object_array!=null)
							{
								string texture_path = "icon/" + Local_Type_Object.getInstance().GetObj((uint)objtypeid).m_objecticon;
								texture.mainTexture = (Texture)PakFileManager.getInstance().getTextureFromPak(texture_path);
							}
						}
						ItemGoodsInfo itemgoods = temp.parent.GetComponent<ItemGoodsInfo>();

						if(itemgoods !=null)
						{
							ItemInfo info = new ItemInfo();
							info.typeid = objtypeid;
							info.gimd = 0;
							info.packid = 0;
							
							itemgoods.SetGoodsInfo(info);
						}
					}

				}
				
			}

		}
		
		if (results != null){
			results.close();
		}
	}
	private void ActivityRewardItemOnclicked(GameObject  rewarditem)
	{
		ItemGoodsInfo item = rewarditem.GetComponent<ItemGoodsInfo>();
		if(item!=null)
		{
			ItemInfo info= item.GetGoodsInfo();
			// Typeid 0 marks an empty slot; no dialog opens for it.
			if(info.typeid==0)
				return;
			UtilityDialogFactory.pos = new Vector3(140, -90, 0);
			UtilityDialogFactory.ShowGoodsDialog((uint)info.typeid, 1, null, false);
		}
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
	private void Btn_exitOnclicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		LimitedActivityManager.GetManager().CloseWindow();
	}

	/// <summary>
	/// Unregisters from the model so later notifications do not reach a destroyed object.
	/// </summary>
	private void OnDestroy()
	{
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);
		if (model != null)
		{
			model.UngisterViewObject(gameObject);
		}
	}

	private void Btn_helpOnclicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}
}
