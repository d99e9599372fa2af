/*
 * Drives a two-tab dungeon window: an elite tab with a horizontal list of boss stages, and a
 * single personal-boss tab. Awake asks the elite model for the player's stage list. The reply
 * arrives in SaveData, which splits entries by kind into m_elitefbdatas or m_devilfbdatas, presses
 * the tab chosen earlier through SaveDefaultFb, and builds that tab. Elite rows come from the
 * local game.db table type_copy (chapter 3) and are merged with the server entries by id; row
 * selection, battle entry, reward icons and team creation all read that shared state. Start
 * separately fills the tiredness bar from the VIP table and may show a guide hint.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
/// <summary>
/// Picks which tab SaveData opens; the numeric value is also used as the default for fb_type, so an
/// unset window opens the elite tab.
/// </summary>
public enum Special_FB{
	Elitefb=0,//精英副本界面
	Devil,    //个人boss界面
}

/// <summary>
/// The UI callbacks below (SaveData, requestFBReturn, Listen, EnterBattle, ClickMedal, ToDevil,
/// ToElite, MakeTeam, CloseWindow) have no caller in this class and are reached by name or through
/// registered listeners.
/// </summary>
public class Ui_Event_Elitefb : MonoBehaviour {

	/// <summary>
	/// Read only once, in SaveData, so SaveDefaultFb must run before the stage-list reply arrives
	/// or the elite tab is used.
	/// </summary>
	private Special_FB fb_type;
	public bool setif_openeffect{
		set{
			If_openeffect=value;
		}
	}

	/// <summary>
	/// Horizontal spacing of the list rows: row n sits at x = 215 * n, and the selection marker
	/// "chose" is moved by the same step.
	/// </summary>
	private float FB_INTEVAL= 215f;
	private bool If_openeffect;
	private bool HaveGuide;
	private Transform m_guide;
	private int m_fbtypeid;
	/// <summary>
	/// Used only as the copyid in the loot queries of ShowGetMedal and ShowDevilReward; the devil
	/// value below plays the same role there.
	/// </summary>
	private int ELITE_FBID = 1301;
	private int DEVIL_FBID = 1401;
    /// <summary>
    /// Stage id that ShowEliteFb selects and scrolls to; it starts from
    /// StableGoodsId.First_Elitefbid and SaveDefaultFb replaces it.
    /// </summary>
    private int default_fbid = System.Convert.ToInt32(StableGoodsId.First_Elitefbid);
    /// <summary>
    /// Keyed by fbtypeid, holds only kind 0 entries from the server; an id absent here is treated
    /// as not yet available for challenge.
    /// </summary>
    private Dictionary<int,elitefbdata> m_elitefbdatas;
	private Elitefb_info_model elitemodel;
	private elitefbdata m_devilfbdatas;

	/// <summary>
	/// Set by the constructor and returned by getinstance, so other code can reach this window
	/// through the static accessor.
	/// </summary>
	private static Ui_Event_Elitefb m_instance;
	/// <summary>
	/// Records the constructed instance as the shared one; getinstance creates an instance this way
	/// only when none has been recorded yet.
	/// </summary>
	private Ui_Event_Elitefb(){
		m_instance = this;
	}
    public static Ui_Event_Elitefb getinstance(){
		if(m_instance == null){
			m_instance = new Ui_Event_Elitefb();
		}		
		
		return m_instance;
	}
	
	/// <summary>
	/// Start runs after Awake, so the stage-list request is already sent before the tiredness bar
	/// is drawn.
	/// </summary>
	void Start () {
		LoadDataFromDB();
		m_guide = gameObject.transform.Find("Camera/Anchor/Panel/Elite/TaskGuide");
		Transform tired =gameObject.transform.Find("Camera/Anchor/Panel/Elite/tired");
		UILabel tiredvalue = tired.transform.Find("Label value").GetComponent<UILabel>();
		PlayerVip vipdata = PlayerVipMessage.getInterface().getVip();
		uint viplevel = vipdata.m_viplv;
		// Property type 0 of type_vipaccess, looked up at the player's VIP level, is taken as the
		// tiredness maximum; GetNum yields 0 when no row is found.
		int tiredmax= GetNum(0,(int)viplevel);
		tiredvalue.text = FTPlayerLocal.roleInfo.m_tiredValue.ToString() +"/"+tiredmax.ToString();
		UISprite lefttired= tired.transform.Find("tired value").GetComponent<UISprite>();
		// Example: 30 tiredness with a maximum of 100 shows "30/100" and a fill of 0.3; any ratio
		// above 1 is drawn empty by UpdateSprite.
		float lefttiredscale = (float)FTPlayerLocal.roleInfo.m_tiredValue/(float)tiredmax;
		UpdateSprite(lefttired,lefttiredscale);
		ActivityGuide();
	}

	/// <summary>
	/// Registers this object with both models by callback name, then requests the list; SaveData
	/// and requestFBReturn are the methods carrying those names.
	/// </summary>
	void Awake(){
		elitemodel =ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Elitefb) as Elitefb_info_model;
		// The reply is routed to SaveData, which fills m_elitefbdatas, so the dictionary created
		// at the end of Awake must exist before that reply is delivered.
		elitemodel.RegisterViewObject("SaveData",gameObject);
		elitemodel.notifyfunction("SendForEliteFblist");
		
		ChooseFBModel model= ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
		model.RegisterViewObject("requestFBReturn",gameObject);
		
		// Created empty here and only added to afterwards; repeated replies add to the same
		// instance.
		m_elitefbdatas = new Dictionary<int, elitefbdata>();
		
	}
	void OnDestroy(){
        FTPlayerLocal.Instance().SetFindingType(3);
    }

	/// <summary>
	/// Reads one integer from type_vipaccess for the given property type and VIP level; the result
	/// is 0 when the query fails, returns no row, or the row has no readable propertyvalue.
	/// </summary>
	int GetNum(int type,int level){
		LocalConifg config = LocalConifg.getInstance();
		
		bool b_result = config.open("game.db");
		if(!b_result){
			Helper.LogError("open local db failed");
		}
		int num = 0;
		localItem localitem = null;
		// The query is built by string concatenation of the two integers, so only numeric values
		// reach it.
		string sql ="select * from type_vipaccess where viplevel="+level+" and propertytype="+type+";";
		b_result = config.getLocalItem(sql, out localitem);
		// The column read falls back to 0 when the column is missing, per the default passed to
		// getByColumnName.
		if(b_result && localitem!=null && localitem.read()){
			num = localitem.getByColumnName("propertyvalue",0);		
		}
		else{
			// On a failed query or empty result the 0 default is returned before localitem is
			// closed.
			return num;
		}
		localitem.close();
		
		return num;	
	}
	
	/// <summary>
	/// Sets a filled sprite's fraction; a null sprite is ignored.
	/// </summary>
	void UpdateSprite(UISprite sprite,float scale)
	{
		if(sprite==null)
			return;

		// Values above 1 are shown as an empty bar rather than clamped to full; values from 0 to 1
		// are used as is.
		if(scale > 1)
		{
			sprite.fillAmount = 0;
		}
		else
		{
			sprite.fillAmount =scale;
		}
		
	}

	/// <summary>
	/// Stores the stage to highlight and the tab to open; both are consumed later by SaveData and
	/// ShowEliteFb.
	/// </summary>
	public void SaveDefaultFb(int fbid,Special_FB fbtype){
        default_fbid = fbid;
        fb_type = fbtype;
	}

    /// <summary>
    /// Handles the stage-list reply: kind 0 entries go into the dictionary keyed by fbtypeid, and
    /// any other kind replaces m_devilfbdatas, so when several non-zero entries arrive only the
    /// last one is kept.
    /// </summary>
    void SaveData(PBMessage.GM_EliteFBs fbs){
        for (int i = 0; i < fbs.fbdatas.Count; i++ )
        {
            // Dictionary.Add throws when the key is already present, so each kind 0 fbtypeid may
            // appear only once across all replies received by this window.
            if (fbs.fbdatas[i].kind == 0)
            {
                elitefbdata tempdata = new elitefbdata();
                tempdata.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
                tempdata.m_recordtime = fbs.fbdatas[i].recordtime;
                tempdata.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
                tempdata.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename;
                tempdata.Last_times = fbs.fbdatas[i].todaylefttimes;
                // The server sends isunlock 0 for a stage that is still locked, which is stored as
                // m_islock true.
                tempdata.m_islock = fbs.fbdatas[i].isunlock == 0 ? true : false;
                tempdata.m_monsterlevel = fbs.fbdatas[i].currentlevel;
                m_elitefbdatas.Add(tempdata.m_fbtypeid, tempdata);
            }
            else
            {
                // A new object is created for each non-elite entry, so values from an earlier
                // entry never carry over into the next.
                m_devilfbdatas = new elitefbdata();
                m_devilfbdatas.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
                m_devilfbdatas.m_recordtime = fbs.fbdatas[i].recordtime;
                m_devilfbdatas.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
                m_devilfbdatas.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename;
                m_devilfbdatas.Last_times = fbs.fbdatas[i].todaylefttimes;
                m_devilfbdatas.m_islock = fbs.fbdatas[i].isunlock == 0 ? true : false;
                m_devilfbdatas.m_monsterlevel = fbs.fbdatas[i].currentlevel;
            }
        }

        // Pressing the checkbox first keeps the tab buttons consistent with the panel shown just
        // below.
        MakeCheckboxPress(fb_type);

        if (fb_type == Special_FB.Elitefb) 
        {
            ShowEliteFb();
            ShowGetMedal();
        }
        else
        {
            Transform elite = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
            Transform devil = gameObject.transform.Find("Camera/Anchor/Panel/Devils");
            elite.gameObject.SetActive(false);
            devil.gameObject.SetActive(true);
            ShowDevilsFb();
            ShowDevilReward();
        }
    }

	/// <summary>
	/// Alternative list builder that both parses a reply and rebuilds the elite rows; unlike
	/// ShowEliteFb it selects the first row and places the marker at x 0 when the list holds
	/// First_Elitefbid.
	/// </summary>
	void ShowEliteFbList(PBMessage.GM_EliteFBs fbs){
		Transform fblist = gameObject.transform.Find("Camera/Anchor/Panel/Elite/Panel fblist");
		Transform sample = fblist.transform.Find("sample");
		// The template must be active while cloning so the copies start active; it is hidden again
		// at the end.
		sample.gameObject.SetActive(true);
		// Collects the rows from the previous build so they can be destroyed; the template keeps
		// its name "sample" and is skipped.
		XShowForDestroy[] itembgs = fblist.GetComponentsInChildren<XShowForDestroy>();
		foreach(var itembg in itembgs){
			if(itembg.gameObject.name != "sample"){
				DestroyImmediate(itembg.gameObject);
			}
		}
		
		for (int i = 0; i < fbs.fbdatas.Count; i++ )
        {
            if (fbs.fbdatas[i].kind == 0) 
            {
                elitefbdata tempdata = new elitefbdata();
                tempdata.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
                tempdata.m_recordtime = fbs.fbdatas[i].recordtime;
                tempdata.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
                tempdata.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename;
                tempdata.Last_times = fbs.fbdatas[i].todaylefttimes;
                tempdata.m_islock = fbs.fbdatas[i].isunlock == 0 ? true : false;
                tempdata.m_monsterlevel = fbs.fbdatas[i].currentlevel;
                m_elitefbdatas.Add(tempdata.m_fbtypeid, tempdata);
            }
            else 
            {
                m_devilfbdatas = new elitefbdata();
                m_devilfbdatas.m_fbtypeid = fbs.fbdatas[i].fbtypeid;
                m_devilfbdatas.m_recordtime = fbs.fbdatas[i].recordtime;
                m_devilfbdatas.hightest_recordtime = fbs.fbdatas[i].highest_recordtime;
                m_devilfbdatas.hightest_recordrole = fbs.fbdatas[i].highest_record_rolename;
                m_devilfbdatas.Last_times = fbs.fbdatas[i].todaylefttimes;
                m_devilfbdatas.m_islock = fbs.fbdatas[i].isunlock == 0 ? true : false;
                m_devilfbdatas.m_monsterlevel = fbs.fbdatas[i].currentlevel;
            }
        }

		// outindex counts every type_copy row, whether or not the server sent data for it, and
		// sets both the row position and the number in the row name.
		int outindex = 0;	
		string itemsql = "select * from type_copy where chapter = 3 ";
		localItem itemdata = null; 	
		bool _itemresult = LocalConifg.getInstance().getLocalItem(itemsql,out itemdata);
		if(_itemresult && itemdata != null ){
			while(itemdata.read()){
				GameObject outwater = Instantiate(sample.gameObject) as GameObject;
				outwater.gameObject.name = "fblist " + outindex.ToString();
				outwater.transform.parent = sample.transform.parent;		
				outwater.transform.localPosition = new Vector3(FB_INTEVAL * outindex, 0, 0);
				outwater.transform.localScale = Vector3.one;

                elitefbdata tempdata = new elitefbdata();
                int id = itemdata.getByColumnName("id", 0);
                // On a miss TryGetValue sets tempdata to null, so a database stage the server did
                // not report falls into the locked branch below.
                m_elitefbdatas.TryGetValue(id, out tempdata);

                UILabel textbtn = outwater.transform.Find("Label record").GetComponent<UILabel>();
                UILabel textbtn1 = outwater.transform.Find("Label count").GetComponent<UILabel>();
                Transform locksign = outwater.transform.Find("Sprite lock");
                Transform graysign = outwater.transform.Find("Sprite gray");
                Transform level = outwater.transform.Find("level");
                if (tempdata != null)
                {

                    // The marker is always placed at x 0 here, regardless of the row index at
                    // which this id appears.
                    if (tempdata.m_fbtypeid == System.Convert.ToInt32(StableGoodsId.First_Elitefbid))
                    {
                        Transform chose = fblist.transform.Find("chose");
                        chose.transform.localPosition = Vector3.zero;
                        chose.gameObject.SetActive(true);
                    }

                    if (tempdata.m_recordtime == -1)
                    {
                        textbtn.text = Localization.Localize("no record 1");
                    }
                    else
                    {
                        textbtn.text = ChangeTime(tempdata.m_recordtime);
                    }

                    textbtn1.text = "[FF0000]" + Localization.Localize("no record 7") + tempdata.Last_times.ToString() + Localization.Localize("no record 8");

                    if (tempdata.m_islock == true)
                    {
                        graysign.gameObject.SetActive(true);
                        locksign.gameObject.SetActive(true);
                    }
                    else
                    {
                        graysign.gameObject.SetActive(false);
                        locksign.gameObject.SetActive(false);
                    }
                    level.gameObject.SetActive(true);
                    // Only the first database row updates the current selection and the
                    // bottom-left record, and only if the server reported it.
                    if (outindex == 0)
                    {
                        m_fbtypeid = tempdata.m_fbtypeid;
                        if (tempdata.hightest_recordtime < 0)
                        {
                            ShowCurHightestRecord(Localization.Localize("no record 1"), string.Empty);
                        }
                        else
                        {
                            ShowCurHightestRecord(ChangeTime(tempdata.hightest_recordtime), tempdata.hightest_recordrole);
                        }
                    }
                    SetLevelValue(outwater.transform, tempdata.m_monsterlevel);
                }
                else
                { //还没配备可挑战的副本哦

                    textbtn.text = Localization.Localize("no record 1");
                    textbtn1.text = Localization.Localize("no record 2");
                    graysign.gameObject.SetActive(true);
                    locksign.gameObject.SetActive(true);
                    level.gameObject.SetActive(false);
                }

                UILabel bossNameLabel = outwater.transform.Find("bossname").GetComponent<UILabel>();	
				bossNameLabel.text = itemdata.getByColumnName("name","0");
				
				UILabel typeid = outwater.transform.Find("Label fbid").GetComponent<UILabel>();
				typeid.text = itemdata.getByColumnName("id",0).ToString();

				UITexture m_ico2 = outwater.transform.Find("fb_icon").GetComponent<UITexture>();
				string iconname2 = itemdata.getByColumnName("backicon","0");
                Helper.Log(iconname2);
				setTexture(m_ico2,iconname2);
                // onSelect passes the row and a selected flag to Listen, which reads the row name
                // "fblist n" and the hidden fbid label set above.
                UIEventListener.Get(outwater.gameObject).onSelect = Listen;


				outindex ++;
			}
		}
		itemdata.close();
		// Hiding the template after cloning keeps it out of view while leaving it available for
		// the next rebuild.
		sample.gameObject.SetActive(false);
	}

    /// <summary>
    /// An empty role name shows only the time; otherwise the time and role name sit on two lines.
    /// </summary>
    void ShowCurHightestRecord(string recordtime, string recordname)
    {
        Transform hight = gameObject.transform.Find("Camera/Anchor/Panel/Elite/buttom_left");
        UILabel recordtimelabel = hight.transform.Find("Label record").GetComponent<UILabel>();
        if (recordname == string.Empty)
        {
            recordtimelabel.text = recordtime;
        }
        else
        {
            recordtimelabel.text = recordtime + "\n" + recordname;
        }
    }

	/// <summary>
	/// Shows a level as one or two digit sprites named "0" to "9": child "1" holds the tens digit
	/// or the only digit, child "2" the ones digit.
	/// </summary>
	void SetLevelValue(Transform fb,int level){
		Transform levelparent = fb.transform.Find("level");
		
		Transform tens = levelparent.transform.Find("1");
		Transform ones = levelparent.transform.Find("2");
		// Example: level 7 hides child "2" and shows sprite "7"; level 27 shows "2" on child "1"
		// and "7" on child "2".
		if(level/10 <1){		
			ones.gameObject.SetActive(false);
			UISprite tensspr = tens.gameObject.GetComponent<UISprite>();
			tensspr.spriteName = level.ToString();
		}else{
	
			UISprite tensspr = tens.gameObject.GetComponent<UISprite>();
			UISprite onesspr = ones.GetComponent<UISprite>();
			
			tensspr.spriteName = (level/10).ToString();
			onesspr.spriteName = (level%10).ToString();
		}
	}

    /// <summary>
    /// Formats a count of seconds as HH:MM:SS, padding each part to two digits; hours are not
    /// capped, so 360000 seconds gives "100:00:00".
    /// </summary>
    string ChangeTime(int time)
    {

        string changetime = string.Empty;
        int hour = 0;
        int minute = time / 60;
        // Example: 3725 seconds gives 62 minutes, so hour becomes 1 and minute 2, then second 5,
        // producing "01:02:05".
        if (minute > 59)
        {
            hour = minute / 60;
            // The digit-count checks act as zero padding: a one-character number gets a leading
            // "0".
            if (hour.ToString().Length > 1)
            {
                changetime = hour.ToString() + ":";
            }
            else
            {
                changetime = "0" + hour.ToString() + ":";
            }
            minute %= 60;
            if (minute.ToString().Length > 1)
            {
                changetime = changetime + minute.ToString() + ":";
            }
            else
            {
                changetime = changetime + "0" + minute.ToString() + ":";
            }
        }
        else
        {
            changetime = "00:";
            if (minute.ToString().Length > 1)
            {
                changetime = changetime + minute.ToString() + ":";
            }
            else
            {
                changetime = changetime + "0" + minute.ToString() + ":";
            }
        }

        // Seconds come straight from the original total, so they are right in both branches; 125
        // seconds gives "00:02:05".
        int second = time % 60;
        if (second.ToString().Length > 1)
        {
            changetime = changetime + second.ToString();
        }
        else
        {
            changetime = changetime + "0" + second.ToString();
        }

        return changetime;
    }
	/// <summary>
	/// guide_num[48] decides whether the guide hint is shown; the text comes from the
	/// elitefb_guide_words key.
	/// </summary>
	void ActivityGuide(){    //开启新手引导任务
		HaveGuide = Guide_Model.guide_num[48];
		if (HaveGuide == true && m_guide != null){
			FTFunctionClass.ChangeLabeText(m_guide, "Label", Localization.Localize("elitefb_guide_words"));
			m_guide.gameObject.SetActive(true);
		}
	}
	
	void FinishiGuide(){   //完成新手引导
		NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_EliteFB);
		if(m_guide != null){
			m_guide.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Sends a battle request only when the selected id is a stage the server reported; m_fbtypeid
	/// starts at 0 and changes only when a row is selected or the default stage is found.
	/// </summary>
	void EnterBattle(){
		// A locked stage or one with no tries left can still pass this check; those cases are only
		// reflected by the gray start button.
		if(m_elitefbdatas.ContainsKey(m_fbtypeid)){
			string path = "uieffect/OpenWindow.mp3";
			StartCoroutine(AudioManager.singleton().playEff(path));
			PBMessage.GM_BattlePVE_Request msg = new PBMessage.GM_BattlePVE_Request();
			msg.roleid = (uint)FTPlayerLocal.roleInfo.m_RoleID;
			msg.PVESceneID = m_fbtypeid;
			msg.chapterid = (int)FBCHAPTER.ELITEFB;
			msg.hardlevel = 0;
			ChooseFBModel model= ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
			model.notifyfunction("SendEnterFbMsg",msg);
		}

		// The guide is marked finished even when no request was sent.
		if (HaveGuide) {
			FinishiGuide();
		}
	}
	
	/// <summary>
	/// A nonzero result code is shown using the localization key "no result " followed by that
	/// code.
	/// </summary>
	void requestFBReturn(PBMessage.GM_BattleFBServerInfo result){
		if(result.result != 0){
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("no result "+result.result.ToString()));
		}
	}
	
	/// <summary>
	/// Runs on row select and deselect; only a select does anything.
	/// </summary>
	void Listen(GameObject go,bool state){
		Transform chose =gameObject.transform.Find("Camera/Anchor/Panel/Elite/Panel fblist/chose");
		if(state){
			string path = "uieffect/OpenWindow.mp3";
			StartCoroutine(AudioManager.singleton().playEff(path));
			Helper.Log(go.gameObject);
			// The row index is the text after the last space of the clone name, e.g. "fblist 5"
			// gives 5, which puts the marker at x = 5 * 215 = 1075.
			int index = go.gameObject.name.LastIndexOf(" ");
			int number = System.Convert.ToInt32(go.gameObject.name.Substring(index+1));
			UILabel typeid = go.transform.Find("Label fbid").GetComponent<UILabel>();
			int itemid = System.Convert.ToInt32(typeid.text);

			elitefbdata tempdata ;
            Transform elite = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
            Transform startbutton = elite.transform.Find("buttom_right/Image Button");
            Transform startbutton_gray = elite.transform.Find("buttom_right/Image Button gray");

			// For a stage the server reported: record, start button and marker are updated; for
			// any other id a prompt names its parent stage instead.
			if(m_elitefbdatas.ContainsKey(itemid)){
                m_fbtypeid = itemid;
                if (m_elitefbdatas.TryGetValue(itemid, out tempdata))
                {

                    if (tempdata.hightest_recordtime < 0)
                    {
                        ShowCurHightestRecord(Localization.Localize("no record 1"), string.Empty);
                    }
                    else
                    {
                        ShowCurHightestRecord(ChangeTime(tempdata.hightest_recordtime), tempdata.hightest_recordrole);
                    }
                    // The start button is grayed when no tries are left today or the stage is
                    // locked.
                    if (tempdata.Last_times == 0 || tempdata.m_islock == true)
                    {
                        startbutton.gameObject.SetActive(false);
                        startbutton_gray.gameObject.SetActive(true);
                    }
                    else
                    {
                        startbutton.gameObject.SetActive(true);
                        startbutton_gray.gameObject.SetActive(false);
                    }
                }
				chose.gameObject.SetActive(true);
				chose.transform.localPosition = new Vector3(number*FB_INTEVAL,0,0);
			}
			else{
				localItem itemdata=null; 
				LocalConifg.getInstance().getLocalItem("type_copy",(uint)itemid,out itemdata);
				if(itemdata != null && itemdata.read()){
					localItem parentdata = null;
					int itemid2 = itemdata.getByColumnName("parentid",0);
					LocalConifg.getInstance().getLocalItem("type_copy",(uint)itemid2,out parentdata);
					if(parentdata != null && parentdata.read()){
						string parentname = parentdata.getByColumnName("name","0");
						string fbinfo = Localization.Localize("no record 5") + "[FF0000]"+ parentname+ "[FFFFFF]" + Localization.Localize("no record 6");
						PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,fbinfo);
					}
				
				}
			}
		}
	}



	/// <summary>
	/// Fills the elite reward slots from type_copyloot rows for copyid 1301, one object per slot.
	/// </summary>
	void ShowGetMedal(){

		Transform reward = gameObject.transform.Find("Camera/Anchor/Panel/Elite/buttom_right");
		string rewardsql = "select * from type_copyloot where copyid = "+ELITE_FBID;
		localItem rewarddata=null;
		bool rewardresult = LocalConifg.getInstance().getLocalItem(rewardsql,out rewarddata );
		
		if(rewardresult && rewarddata != null){
			while(rewarddata.read()){
				int index = rewarddata.getByColumnName("position",0);
				int itemid = rewarddata.getByColumnName("objectid",0);				
				// position is zero-based while slots are named from 1, so position 0 fills "Image
				// Button 1"; rows with no matching slot are skipped.
				Transform itembg = reward.transform.Find("Image Button "+(index+1));
				if(itembg != null){
					Transform itemicon = itembg.transform.Find("fb_geticon");
					UITexture icon = itemicon.GetComponent<UITexture>();
					Local_Type_Object data = Local_Type_Object.getInstance();					
					Type_Object tempdata = data.GetObj((uint)itemid);
					if(tempdata != null){
						string path = tempdata.m_objecticon;		
						setTexture(icon,path);
						UILabel label = itembg.transform.Find("Label").GetComponent<UILabel>();
						label.text = tempdata.m_name;
						UILabel typeid = itembg.transform.Find("typeid").GetComponent<UILabel>();
						// The hidden typeid label is what ClickMedal parses to open the item
						// dialog.
						typeid.text = itemid.ToString();
					}
				}
			}
		}
	}
	/// <summary>
	/// Plays the click sound, then opens the goods dialog for the object id stored in the clicked
	/// slot's typeid label, at a fixed offset 120 units down.
	/// </summary>
	void ClickMedal(GameObject btn_obj){
		string path = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(path));
		UILabel label = btn_obj.transform.Find("typeid").GetComponent<UILabel>();
		int itemid = System.Convert.ToInt32(label.text);
		UtilityDialogFactory.pos = new Vector3(0f,-120f,0f);
		UtilityDialogFactory.ShowGoodsDialog((uint)itemid,1);
	}

	/// <summary>
	/// Switches to the boss tab and redraws it from the stored data; no new request is sent.
	/// </summary>
	void ToDevil(){
		string path = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(path));
		Transform elite = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
		Transform devil = gameObject.transform.Find("Camera/Anchor/Panel/Devils");
		elite.gameObject.SetActive(false);
		devil.gameObject.SetActive(true);
		ShowDevilsFb();
		ShowDevilReward();      
	}

	/// <summary>
	/// Switches to the elite tab and rebuilds its rows from m_elitefbdatas as it now stands.
	/// </summary>
	void ToElite(){
		string path = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(path));
		Transform elite = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
		Transform devil = gameObject.transform.Find("Camera/Anchor/Panel/Devils");
		elite.gameObject.SetActive(true);
		devil.gameObject.SetActive(false);
		ShowEliteFb();    
		ShowGetMedal();	
	}

	/// <summary>
	/// Rebuilds the elite rows from type_copy chapter 3, merging server data by id, selecting
	/// default_fbid and scrolling the list so that stage is in view.
	/// </summary>
	void ShowEliteFb(){
		Transform elitefb = gameObject.transform.Find("Camera/Anchor/Panel/Elite");
		Transform smoke = elitefb.transform.Find("Quality_up");
		if(smoke != null){
			// When the effect flag is set the effect is shown and the model is told with if_open
			// false; the local flag itself stays set.
			if(If_openeffect == true){
				smoke.gameObject.SetActive(true);
				EliteId eliteid = new EliteId();
				eliteid.if_open = false;
				elitemodel.notifyfunction("SendIfOpen",eliteid);
			}
			else{
				smoke.gameObject.SetActive(false);
			}
		}
		Transform fblist = elitefb.transform.Find("Panel fblist");
		Transform sample = fblist.transform.Find("sample");
		Transform tiaozhanbutton = elitefb.transform.Find("buttom_right/Image Button");
		Transform tiaozhanbuttongray = elitefb.transform.Find("buttom_right/Image Button gray");

		// Same template handling as in ShowEliteFbList: active while cloning, hidden afterwards.
		sample.gameObject.SetActive(true);

		// Clears rows left from an earlier build, since ToElite can call this again.
		XShowForDestroy[] itembgs = fblist.GetComponentsInChildren<XShowForDestroy>();
		foreach(var itembg in itembgs){
			if(itembg.gameObject.name != "sample"){
				DestroyImmediate(itembg.gameObject);
			}
		}

		int outindex = 0;
		string itemsql = "select * from type_copy where chapter = 3 ";
		localItem itemdata = null; 	
		bool _itemresult = LocalConifg.getInstance().getLocalItem(itemsql,out itemdata);
		if(_itemresult && itemdata != null ){
			while(itemdata.read()){
				GameObject outwater = Instantiate(sample.gameObject) as GameObject;
				outwater.gameObject.name = "fblist " + outindex.ToString();
				outwater.transform.parent = sample.transform.parent;		
				outwater.transform.localPosition = new Vector3(FB_INTEVAL * outindex, 0, 0);
				outwater.transform.localScale = Vector3.one;

                elitefbdata tempdata = new elitefbdata();
                int id = itemdata.getByColumnName("id", 0);
                // A miss leaves tempdata null and selects the not-configured branch further down.
                m_elitefbdatas.TryGetValue(id, out tempdata);

                UILabel textbtn = outwater.transform.Find("Label record").GetComponent<UILabel>();
                UILabel textbtn1 = outwater.transform.Find("Label count").GetComponent<UILabel>();
                Transform locksign = outwater.transform.Find("Sprite lock");
                Transform graysign = outwater.transform.Find("Sprite gray");
                Transform level = outwater.transform.Find("level");
                if (tempdata != null)
                {

                    // Only the row matching default_fbid moves the marker, the scroll position,
                    // the selection and the start button state.
                    if (tempdata.m_fbtypeid == default_fbid)
                    {
                        Transform chose = fblist.transform.Find("chose");
                        chose.transform.localPosition = new Vector3(outindex * FB_INTEVAL, 0, 0);
                        chose.gameObject.SetActive(true);

                        // Four rows fit per view; the page index picks the scroll offset. Example:
                        // index 5 gives page 1 and offset 860 (4 * 215); page 2 and beyond all use
                        // 1075.
                        int i_ = outindex / 4;
                        int temp = 0;
                        if (i_ == 0)
                        {
                            temp = 0;
                        }
                        else if (i_ == 1)
                        {
                            temp = 860;
                        }
                        else
                        {
                            temp = 1075;
                        }
                        // The panel is moved left by the offset and its clip region moved right by
                        // the same amount, so the clipped area stays on screen while showing later
                        // rows.
                        fblist.transform.localPosition = new Vector3(-temp, 0.5f, 0);
                        UIPanel panel = fblist.GetComponent<UIPanel>();
                        // Clip region centre is x = offset, y 42, with size 840 by 280.
                        panel.clipRange = new Vector4(temp, 42, 840, 280);

                        m_fbtypeid = tempdata.m_fbtypeid;
                        if (tempdata.hightest_recordtime < 0)
                        {
                            ShowCurHightestRecord(Localization.Localize("no record 1"), string.Empty);
                        }
                        else
                        {
                            ShowCurHightestRecord(ChangeTime(tempdata.hightest_recordtime), tempdata.hightest_recordrole);
                        }

                        // Same rule as in Listen: no tries left or locked grays the start button.
                        if(tempdata.Last_times == 0 || tempdata.m_islock == true){
                            tiaozhanbutton.gameObject.SetActive(false);
                            tiaozhanbuttongray.gameObject.SetActive(true);

                        }
                        else
                        {
                            tiaozhanbutton.gameObject.SetActive(true);
                            tiaozhanbuttongray.gameObject.SetActive(false);
                        }
                    }
                    if (tempdata.m_recordtime == -1)
                    {
                        textbtn.text = Localization.Localize("no record 1");
                    }
                    else
                    {
                        textbtn.text = ChangeTime(tempdata.m_recordtime);
                    }

                    textbtn1.text = "[FF0000]" + Localization.Localize("no record 7") + tempdata.Last_times.ToString() + Localization.Localize("no record 8");

                    if (tempdata.m_islock == true)
                    {
                        graysign.gameObject.SetActive(true);
                        locksign.gameObject.SetActive(true);
                    }
                    else
                    {
                        graysign.gameObject.SetActive(false);
                        locksign.gameObject.SetActive(false);
                    }
                    level.gameObject.SetActive(true);
                    SetLevelValue(outwater.transform, tempdata.m_monsterlevel);
                }
                else
                {//还没配备可挑战的副本哦

                    textbtn.text = Localization.Localize("no record 1");
                    textbtn1.text = Localization.Localize("no record 2");
                    graysign.gameObject.SetActive(true);
                    locksign.gameObject.SetActive(true);
                    level.gameObject.SetActive(false);

                    // When the stage to select has no server data, a prompt is shown and the start
                    // button is grayed; m_fbtypeid is left unchanged.
                    if (id == default_fbid)
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no result 11"));
                        tiaozhanbuttongray.gameObject.SetActive(true);
                        tiaozhanbutton.gameObject.SetActive(false);
                    }
                }

                UILabel bossNameLabel = outwater.transform.Find("bossname").GetComponent<UILabel>();	
				bossNameLabel.text = itemdata.getByColumnName("name","0");
				
				UILabel typeid = outwater.transform.Find("Label fbid").GetComponent<UILabel>();
				typeid.text = itemdata.getByColumnName("id",0).ToString();
				
				UITexture m_ico2 = outwater.transform.Find("fb_icon").GetComponent<UITexture>();
				string iconname2 = itemdata.getByColumnName("backicon","0");
				setTexture(m_ico2,iconname2);

				// Every row, locked or not, gets the select handler; Listen handles the unreported
				// case.
				UIEventListener.Get(outwater.gameObject).onSelect = Listen;
			
				
				outindex ++;
			}
		}
		itemdata.close();
		sample.gameObject.SetActive(false);
	}

	/// <summary>
	/// Fills the boss tab from m_devilfbdatas: personal record, best record with role name, tries
	/// left, start button, and the boss model texture.
	/// </summary>
	void ShowDevilsFb(){
		Transform devilfb = gameObject.transform.Find("Camera/Anchor/Panel/Devils");
		UILabel myrecord = devilfb.transform.Find("my record").GetComponent<UILabel>();
		UILabel highestrecord = devilfb.transform.Find("hightest_record").GetComponent<UILabel>();
		UILabel killedtime = devilfb.transform.Find("killed").GetComponent<UILabel>();
		Transform tiaozhanbutton_dev = devilfb.transform.Find("buttom_right/Image Button");
		Transform tiaozhanbuttongray_dev = devilfb.transform.Find("buttom_right/Image Button gray");
		// With no boss data from the server, every label shows the placeholder and the start
		// button is grayed.
		if(m_devilfbdatas == null)
		{
			myrecord.text = Localization.Localize("no record 1");
			// Chained assignment: both labels get the same placeholder.
			highestrecord.text = myrecord.text =  Localization.Localize("no record 1");
			killedtime.text = "[FF0000]" + Localization.Localize("no record 4");
			tiaozhanbuttongray_dev.gameObject.SetActive(true);
			tiaozhanbutton_dev.gameObject.SetActive(false);
		}
		else
		{
			if(m_devilfbdatas.m_recordtime == -1)
			{
				myrecord.text = Localization.Localize("no record 1");
			}
			else
			{
				myrecord.text = ChangeTime(m_devilfbdatas.m_recordtime);
			}
			if(m_devilfbdatas.hightest_recordtime < 0){
				highestrecord.text = myrecord.text = Localization.Localize("no record 1");
			}else{
				highestrecord.text = ChangeTime(m_devilfbdatas.hightest_recordtime)+"\n"+ m_devilfbdatas.hightest_recordrole;
			}
			// Here only the remaining tries decide the button; the lock flag is not checked for
			// this tab.
			if( m_devilfbdatas.Last_times == 0)
			{
				tiaozhanbuttongray_dev.gameObject.SetActive(true);
				tiaozhanbutton_dev.gameObject.SetActive(false);
			}
			else
			{
				tiaozhanbuttongray_dev.gameObject.SetActive(false);
				tiaozhanbutton_dev.gameObject.SetActive(true);
			}
			killedtime.text = "[FF0000]" + Localization.Localize("no record 7") + m_devilfbdatas.Last_times.ToString() + Localization.Localize("no record 8");
		}
		// The boss image is produced by a coroutine of the Crate3DModel child, so it may appear a
		// few frames after the labels.
		UITexture Boss = devilfb.transform.Find("role_texture").GetComponent<UITexture>();
		XSetBossTexture bosstex = gameObject.transform.Find("Crate3DModel").GetComponent<XSetBossTexture>();
		StartCoroutine(bosstex.setTexture(Boss));
	}

	/// <summary>
	/// Same slot filling as ShowGetMedal, using copyid 1401 and the boss tab's slots.
	/// </summary>
	void ShowDevilReward(){
		Transform reward = gameObject.transform.Find("Camera/Anchor/Panel/Devils/buttom_right");
		string rewardsql = "select * from type_copyloot where copyid = "+DEVIL_FBID;
		localItem rewarddata=null;
		bool rewardresult = LocalConifg.getInstance().getLocalItem(rewardsql,out rewarddata );
		
		if(rewardresult && rewarddata != null){
			while(rewarddata.read()){
				int index = rewarddata.getByColumnName("position",0);
				int itemid = rewarddata.getByColumnName("objectid",0);				
				Transform itembg = reward.transform.Find("Image Button "+(index+1));
				if(itembg != null){
					Transform itemicon = itembg.transform.Find("fb_geticon");
					UITexture icon = itemicon.GetComponent<UITexture>();
					Local_Type_Object data = Local_Type_Object.getInstance();					
					Type_Object tempdata = data.GetObj((uint)itemid);
					if(tempdata != null){
						string path = tempdata.m_objecticon;		
						setTexture(icon,path);
						UILabel label = itembg.transform.Find("Label").GetComponent<UILabel>();
						label.text = tempdata.m_name;
						UILabel typeid = itembg.transform.Find("typeid").GetComponent<UILabel>();
						typeid.text = itemid.ToString();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Drag deltas received by this object are passed on to rotate the boss model.
	/// </summary>
	void OnDrag(Vector2 delta){
		XSetBossTexture bosstex = gameObject.transform.Find("Crate3DModel").GetComponent<XSetBossTexture>();
		bosstex.RotateModel(delta);
	}
	
	/// <summary>
	/// Opens the team window with OpenTeamWindowCallback and closes this window; players below the
	/// level threshold get a prompt instead.
	/// </summary>
	void MakeTeam(){
        // Level 80 and above passes; 79 is refused.
        if (FTPlayerLocal.roleInfo.m_Level > 79) 
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_guard_lover/Larful_team",
                GTWindow.WindowLayer.SubWindow, typeof(foropenwindow),
                OpenTeamWindowCallback);
            CloseWindow(); 
        }
        else 
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("create team result 12"));
        }
	}

	/// <summary>
	/// Configures the newly opened team window for the boss stage; it reads m_devilfbdatas, so it
	/// relies on SaveData having stored a non-elite entry.
	/// </summary>
	void OpenTeamWindowCallback(GTWindow window) {
        GameObject go = window.gameObject;
        Larful_team larful = go.GetComponent<Larful_team>();
		if(larful == null){
			Debug.LogError("Can't find the component");
			return;
		}
        larful.m_charpterid = (uint)FBCHAPTER.ELITEFB;
        larful.scene_level =0;
        // The stage id for the team is the boss stage received from the server, not the selected
        // elite stage.
        larful.m_fbtype =(uint)m_devilfbdatas.m_fbtypeid;
        larful.m_hard = 0;

        Transform panel = larful.transform.Find("Camera/Anchor/Panel/bk/Panel");
        Transform devil = panel.transform.Find("devil");
        if (devil != null)
        {
            devil.gameObject.SetActive(true);
        }

        UISprite label = panel.transform.Find("SpriteTitle").GetComponent<UISprite>();
        label.spriteName = "devil";
        label.MakePixelPerfect();
	}

    /// <summary>
    /// Maps the tab enum to its checkbox name and presses it through ControlPressed.
    /// </summary>
    void MakeCheckboxPress(Special_FB nowfb)
    {
        string name = string.Empty;
        switch (nowfb)
        {
            case Special_FB.Elitefb:
                name = "Checkbox elite";
                break;
            case Special_FB.Devil:
                name = "Checkbox devil";
                break;
        }
        Transform checkbox = gameObject.transform.Find("Camera/Anchor/Panel/button/" + name);
        UICheckbox check = checkbox.GetComponent<UICheckbox>();
        check.ControlPressed();
    }

	/// <summary>
	/// Plays the click sound and closes the nearest enclosing GTWindow; when none is found only the
	/// sound plays.
	/// </summary>
	public void CloseWindow(){
		string path = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(path));
		GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
		if(window != null){
			ZalveFen.GTWindowManager.CloseWindow(ref window);
		}
	}
	/// <summary>
	/// Opens game.db on the shared local config so later queries can run; a failure is logged and
	/// returned as false.
	/// </summary>
	bool LoadDataFromDB(){
		LocalConifg _local = LocalConifg.getInstance();
		
		bool _result = _local.open("game.db");
		if(!_result)
		{
			Debug.LogError("open database failed");
		}
		return _result;
	}

	/// <summary>
	/// Loads the texture "icon/" + name from the pak files and applies it with an unlit transparent
	/// shader; a null target or missing pak manager leaves the texture unchanged.
	/// </summary>
	public void setTexture(UITexture m_ico,string texturename){
		if(m_ico != null){
			PakFileManager _pakman = PakFileManager.getInstance();
			if(_pakman == null)
				return;
			// The material is cleared before setting the texture and shader.
			m_ico.material = null;
			m_ico.mainTexture = _pakman.getTextureFromPak("icon/"+texturename);
			m_ico.shader = Shader.Find("Unlit/Transparent Colored");
		}
	}
    /// <summary>
    /// Coroutine form of setTexture: it waits for the pak manager to fill a TextureHolder, then
    /// assigns that texture without changing material or shader.
    /// </summary>
    public IEnumerator StarsetTexture(UITexture m_ico, string texturename)
    {
        if (m_ico != null)
        {
            PakFileManager _pakman = PakFileManager.getInstance();
            if (_pakman == null)
                yield return 0;
            TextureHolder holder = new TextureHolder();
            // Waiting on the nested coroutine guarantees holder.m_Texture has been written before
            // it is read on the next line.
            yield return StartCoroutine(_pakman.getTextureFromPak("icon/" + texturename, holder));

            m_ico.mainTexture = holder.m_Texture;
        }
        yield return 0;
    }
}
