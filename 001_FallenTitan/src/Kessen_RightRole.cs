/*
 * Drives the top-fight battle HUD: the local player's and the enemy's HP, MP and level, plus a
 * two-phase start countdown. Awake gives TopBattle a callback for enemy data, registers this
 * object with the Kessen model for "timeSecondsStart" and "BagFullCapion", caches the UI parts and
 * loads the timer prefab. A battle-end-time notice builds the timer and stores the remaining
 * seconds. Once Start has also run, a once-per-second pre-count shows 4 down to 1, then a "Start"
 * object. FixedUpdate then recomputes the seconds left from real time and draws them as digit
 * sprites. DestroyScript hides the timer, removes the component and clears the TopBattle callback.
 */
using UnityEngine;
using proto = PBMessage;

public class Kessen_RightRole : MonoBehaviour
{
    //计时
    public UISprite tens;                     //十位数字
    UISprite second;                   //个位数字
    UISprite hundred;                  //百位数字
    UILabel Hp;
    UILabel Mp;
    UISprite blood;
    UISprite magic;
    UILabel level;
    GameObject role_image;
    Transform icon;
    UILabel m_hp;
    UILabel m_mp;
    UILabel level_label;
    UISprite m_blood;
    UISprite m_magic;
    Transform TopRight;
    Transform TopLeft;
    PlayerDetail player;
    Transform panel;
    GameObject time_obj;
    GameObject m_time_obj;
    UISprite TimeSprite;
    Transform Start_Obj;
    Transform Time_OBJ;
    Transform bulletincd_time;
    float last_time;
    /// <summary>
    /// Seconds left for the main countdown, already reduced by the four pre-count seconds.
    /// </summary>
    int m_Time;
    float startTime;
    /// <summary>
    /// One-shot flag: the first FixedUpdate after CountDownTime records startTime, then clears it.
    /// </summary>
    bool start_on = false;
    /// <summary>
    /// Keeps FixedUpdate redrawing the main countdown each physics step once set.
    /// </summary>
    bool timeStart = false;
    /// <summary>
    /// bNeedCount is set by the time notice and bUIInit by Start; the pre-count begins only when
    /// both are true, whichever comes first.
    /// </summary>
    bool bNeedCount = false;
    bool bUIInit = false;
    /// <summary>
    /// Digit shown by the pre-count, counted down from 4; reaching 0 switches to the Start display.
    /// </summary>
    int Number_change = 4;
    proto.GM_BattleRoleInfo SaveEnemyInfo;

#region Init
    void Awake()
    {
        // TopBattle calls TopFight_EnemyInfo with battle-role data; DestroyScript later passes
        // null to detach it.
        TopBattle.TopFightEnemyinfo(TopFight_EnemyInfo);
        player = this.transform.GetComponent<PlayerDetail>();
        // Any PlayerDetail component on this object is removed, so this script alone updates the
        // HUD.
        Destroy(player);

        BaseModel kessenModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen);
        if (kessenModel != null)
        {
            kessenModel.RegisterViewObject("timeSecondsStart", this.gameObject);
            kessenModel.RegisterViewObject("BagFullCapion", this.gameObject);
        }

       // Besides caching transforms, this also paints the initial HP, MP and level values.
       InSearchFo_Object();           //查找坐标

        // The prefab is only loaded here; Add_timeObj instantiates it when the time notice
        // arrives.
        UnityEngine.Object timeprefab = Resources.Load("ui/scene_kessen/ui_time");
        if (timeprefab != null)
        {
            time_obj = timeprefab as GameObject;
        }
    }
    void Start()
    {
        bUIInit = true;
        if (bNeedCount && bUIInit)
        {
            // Covers the case where the time notice came before Start; otherwise timeSecondsStart
            // starts the repeat itself.
            InvokeRepeating("UpdateFirstTime", 0, 1);
        }
    }
    public void DestroyScript()
    {
        if (m_time_obj != null)
            m_time_obj.gameObject.SetActive(false);

        // Resets the ones-digit sprite to "0" before the component destroys itself.
        Instantiate_Obj(second, 0);
        Kessen_RightRole delete = gameObject.GetComponent<Kessen_RightRole>();
        Destroy(delete);
        TopBattle.TopFightEnemyinfo( null);
    }

    //添加计时对象
    private void Add_timeObj()
    {
        Transform TimeTransform = transform.Find("Camera/Panel");
        if (null != TimeTransform)
            panel = TimeTransform;

		// The copy is named First_Time so the Find paths below, all rooted at "First_Time/...",
		// resolve under the panel.
		m_time_obj = UnityEngine.Object.Instantiate(time_obj) as GameObject;
		m_time_obj.transform.parent = panel.transform;
		m_time_obj.name = "First_Time";
		m_time_obj.transform.localPosition = new Vector3(0,0,0);
		m_time_obj.transform.localScale = Vector3.one;
		GameObject anchorObj = m_time_obj.transform.Find("Anchor").gameObject;
		// Lifts the anchor 18 units above the centre of the timer copy.
		anchorObj.transform.localPosition = new Vector3(0,18,0);
		anchorObj.transform.localScale = Vector3.one; 

        TimeTransform = panel.transform.Find("First_Time/Anchor/Panel/Obj/Time_Obj/time");
        if (null != TimeTransform)
            TimeSprite = TimeTransform.GetComponent<UISprite>();

        TimeTransform = panel.transform.Find("First_Time/Anchor/Panel/Obj/Time_Obj/Start");
        if (null != TimeTransform)
            Start_Obj = TimeTransform;

        TimeTransform = panel.transform.Find("First_Time/Anchor/Panel/Obj/Time_Obj");
        if (null != TimeTransform)
            Time_OBJ = TimeTransform;

        
        TimeTransform = panel.transform.Find("First_Time/Anchor/Panel/Obj/bulletincd_time");
        if (null != TimeTransform)
            bulletincd_time = TimeTransform;

        // Digit slots map as num_1 hundreds, num_2 tens, num_3 ones.
        TimeTransform = bulletincd_time.transform.Find("num_2");
        if (null != TimeTransform)
            tens = TimeTransform.GetComponent<UISprite>();

        TimeTransform = bulletincd_time.transform.Find("num_3");
        if (null != TimeTransform)
            second= TimeTransform.GetComponent<UISprite>();

        TimeTransform = bulletincd_time.transform.Find("num_1");
        if (null != TimeTransform)
            hundred = TimeTransform.GetComponent<UISprite>();


        m_time_obj.AddComponent<UIAnchor>();
    }
  
        //查找对象
    private void InSearchFo_Object()
    {
        // TopRight holds the enemy's bars and level, TopLeft the local player's.
        Transform tr = transform.Find("Camera/Panel/Anchor TopRight/hero");
        if (null != tr) TopRight = tr;

        tr = transform.Find("Camera/Panel/Anchor TopLeft/hero");
        if (null != tr) TopLeft = tr;

        //右边
        tr = TopRight.transform.Find("Label (blood)");
        if (null != tr) Hp = tr.GetComponent<UILabel>();

        tr = TopRight.transform.Find("Label (blood)");
        if (null != tr) Mp = tr.GetComponent<UILabel>();

        tr = TopRight.transform.Find("blood");
        if (null != tr) blood = tr.GetComponent<UISprite>();

        tr = TopRight.transform.Find("magic");
        if (null != tr) magic = tr.GetComponent<UISprite>();

        tr = TopRight.transform.Find("level/Label");
        if (null != tr) level = tr.GetComponent<UILabel>();

        tr = TopRight.transform.Find("TopFight_Role");
        if (null != tr) role_image = tr.gameObject;

        tr = role_image.transform.Find("icon");
        if (null != tr) icon = tr;

        //左边
        tr = TopLeft.transform.Find("Label (blood)");
        if (null != tr) m_hp = tr.GetComponent<UILabel>();

        tr = TopLeft.transform.Find("Label (magic)");
        if (null != tr) m_mp = tr.GetComponent<UILabel>();

        tr = TopLeft.transform.Find("blood");
        if (null != tr) m_blood = tr.GetComponent<UISprite>();

        tr = TopLeft.transform.Find("magic");
        if (null != tr) m_magic = tr.GetComponent<UISprite>();

        // Hp and Mp are resolved again by full path; if either is missing an error is logged and
        // no initial values are painted.
        Hp = transform.Find("Camera/Panel/Anchor TopRight/hero/Label (blood)").GetComponent<UILabel>();
        if (null == Hp)
        {
            Helper.LogError("topshow hp is null..");
            return;
        }
        Mp = transform.Find("Camera/Panel/Anchor TopRight/hero/Label (magic)").GetComponent<UILabel>();
        if (null == Mp)
        {
            Helper.LogError("topshow Mp is null..");
            return;
        }
      
        // After painting the local player, any enemy data TopBattle already stored is replayed, so
        // data that arrived before Awake still shows.
        PlayerMpHP(FallenTitan.FTPlayerLocal.roleInfo);
        if (null != TopBattle.roleEnemyTem)
            TopFight_EnemyInfo(TopBattle.roleEnemyTem);
    }

        //自身的hp和mp
    private void PlayerMpHP(FallenTitan.Role_BaseInfo info)
    {
        // Both sides of each slash use the full value, so the left side starts full, e.g.
        // 1200/1200 with a fill of 1.
        m_hp.text = info.m_hpfull + "/" + info.m_hpfull;
        m_mp.text = info.m_mpfull + "/" + info.m_mpfull;
        GetRoleBlood_sprite(m_blood, (uint)info.m_hpfull, (uint)info.m_hpfull);
        GetROleMagic_sprite(m_magic, (uint)info.m_mpfull, (uint)info.m_mpfull);

        Transform tr = TopLeft.transform.Find("level/Label");
        if (null != tr)
        {
            level_label = tr.GetComponent<UILabel>();
            if (null != info)
            {
                level_label.text = "[FFF005]" + info.m_Level;
            }
            else
            { 
                level_label.text = "[FFF005]"  + info.m_Level;
            }
        }
    }
    //敌方的信息
    private void TopFight_EnemyInfo(proto.GM_BattleRoleInfo info)
    {
        if (null == info)
            return;

        SaveEnemyInfo = info;
        Transform tr = TopLeft.transform.Find("level/Label");
        if (null != tr)
        {
            level_label = tr.GetComponent<UILabel>();
            if (null != SaveEnemyInfo)
            {
                level_label.text = "[FFF005]" + FallenTitan.FTPlayerLocal.roleInfo.m_Level;
            }
            else
            { 
                level_label.text = "[FFF005]" + "??";
            }
        }
        // The right side is used only when both role id and name differ from the local player;
        // otherwise the data describes the local player and goes to the left bars.
        if (info.roleId != FallenTitan.FTPlayerLocal.roleInfo.m_RoleID && info.name != FallenTitan.FTPlayerLocal.roleInfo.m_Name)
        {
            Hp.text = info.hp + "/" + info.maxHp;
            Mp.text = info.mp + "/" + info.maxMp;
            GetRoleBlood_sprite(blood, info.hp, info.maxHp);
            GetROleMagic_sprite(magic, info.mp, info.maxMp);
            level.text = "[FFF005]" + info.level;

            UISprite professionSprite = icon.transform.GetComponent<UISprite>();
            if (null == professionSprite)
                return;

            professionSprite.spriteName = getProfessionName((Profession)(int)info.professionID);
        }

        else
        {
            PlayerChangeMP_HP(info);
        }
    }

	// 获得职业名称
	public string getProfessionName(Profession profession)
	{
		// Four groups of three professions map to profession_1 to profession_4; any other value
		// gives an empty sprite name.
		int nPro = (int)profession;
		string textureName = string.Empty;
		switch ((Profession)nPro)
		{
			case Profession.P_WARRIOR:
			case Profession.P_FIGHTGOD:
			case Profession.P_MADWARRIOR:
				textureName = "profession_1";  //战士
				break;
			case Profession.P_MAGE:
			case Profession.P_ICEMAGE:
			case Profession.P_FIREMAGE:
				textureName = "profession_2";  //法师
				break;
			case Profession.P_ARCHER:
			case Profession.P_MAGICMAN:
			case Profession.P_RANGER:
				textureName = "profession_3";  //猎人
				break;
			case Profession.P_SAINTS:
			case Profession.P_LIGHTKNIGHTS:
			case Profession.P_DARKKNIGHTS:
				textureName = "profession_4";  //刀姬
				break;
			default:
				textureName = string.Empty;
				break;
		}
		return textureName;
	}

        //敌人的hp和Mp
    void PlayerChangeMP_HP(proto.GM_BattleRoleInfo info)
    {
        m_hp.text = info.hp + "/" + info.maxHp;
        m_mp.text = info.mp + "/" + info.maxMp;
        GetRoleBlood_sprite(m_blood, info.hp, info.maxHp);
        GetROleMagic_sprite(m_magic, info.mp, info.maxMp);
    }
    #endregion

    #region 读取hp和mp图
    void GetRoleBlood_sprite(UISprite blood,uint hpnow,uint maxhp)
    {
        if (blood == null)
        {
            return;
        }

        // Fill is current over maximum, capped at 1: 300 of 1200 gives 0.25, and 1300 of 1200
        // gives 1.
        float fBloodValue = hpnow / (float)maxhp;
        
        if (fBloodValue > 1)
        {
            blood.fillAmount = 1;
        }
        else
        {
            blood.fillAmount = fBloodValue;
        }
    }

    void GetROleMagic_sprite(UISprite magic, uint mpnow,uint maxmp)
    {
        if (magic == null)
        {
            return;
        }
        // Same rule as the blood bar: 50 of 200 mana gives a fill of 0.25, and any ratio above 1
        // is capped at 1.
        float fMpValue = mpnow / (float)maxmp;

        if (fMpValue > 1)
        {
            magic.fillAmount = 1;
        }
        else
        {
            magic.fillAmount = fMpValue;
        }
    }
#endregion

#region 倒计时
    //倒计时实现
    void timeSecondsStart(proto.GM_NotifyBattleEndTime pdata)
    {
		// Once counting has begun, further time notices are ignored.
		if(bNeedCount)
		{
			return;
		}

        Add_timeObj();
        // Four seconds are taken off for the pre-count: a timelast of 180 leaves m_Time at 176.
        m_Time = pdata.timelast - 4;
        bNeedCount = true; 
        TimeSprite.gameObject.SetActive(true);
        Time_OBJ.gameObject.SetActive(true);
        if (bUIInit && bNeedCount)
        {
            InvokeRepeating("UpdateFirstTime", 0, 1);
        }
    }

    void UpdateFirstTime()
    {
        // Ticks one to four show 4, 3, 2, 1; the fifth finds 0, shows Start, schedules
        // CountDownTime 0.8 s later and stops repeating.
        if (Number_change == 0)
        {
            TimeSprite.gameObject.SetActive(false);
            Start_Obj.gameObject.SetActive(true);
            Invoke("CountDownTime", 0.8f);
            CancelInvoke("UpdateFirstTime");
            return;
        }
        TimeSprite.spriteName = Number_change.ToString();
        TimeSprite.MakePixelPerfect();
        Number_change--;
    }
    void CountDownTime()
    {
        Time_OBJ.gameObject.SetActive(false);
        string testValue = m_Time.ToString();
        int shownTime = Mathf.Clamp(m_Time, 0, 999);
        bulletincd_time.gameObject.SetActive(true);
        // Splits m_Time, held to the three-digit range 0 to 999, into its hundreds, tens and
        // ones digits.
        Instantiate_Obj(hundred, shownTime / 100);
        Instantiate_Obj(tens, shownTime / 10 % 10);
        Instantiate_Obj(second, shownTime % 10);
        // timeStart switches on the per-step redraw, and start_on makes the next FixedUpdate
        // record the starting second.
        timeStart = true;
        start_on = true;
    }
    //倒计时
    void FixedUpdate()
    {
        if (start_on)
        {
            // The ceiling of real time is used so elapsed time, and thus the display, changes on
            // whole-second steps.
            startTime = Mathf.CeilToInt(Time.realtimeSinceStartup);
            start_on = false;
        }
        if (timeStart)
        {
            Time_OBJ.gameObject.SetActive(false);
            start_on = false;
            // Example: m_Time 176, startTime 100, current ceiling 130 gives 146 seconds left.
            last_time = (float)m_Time - (Mathf.CeilToInt(Time.realtimeSinceStartup) - startTime);


            if (last_time < 0)
            {
				last_time = 0;
                Time_OBJ.gameObject.SetActive(false);
            }
            // last_time always holds a whole number here, so its text is plain digits, e.g. "146",
            // that Substring can pick apart.
            string testValue = Mathf.Min(last_time, 999f).ToString();

            // At least 100 draws three digits. 10 to 99 draws two digits and hides hundreds;
            // exactly 10 lands here. Below that, only the ones digit is drawn, mirrored on the
            // large TimeSprite.
            if (last_time >= 100)
            {
                Instantiate_Obj(hundred, int.Parse(testValue.Substring(0, 1)));
                Instantiate_Obj(tens, int.Parse(testValue.Substring(1, 1)));
                Instantiate_Obj(second, int.Parse(testValue.Substring(2, 1)));
            }
            else if(last_time < 100 && last_time >= 10)
            {
                Instantiate_Obj(second, int.Parse(testValue.Substring(1, 1)));
                Instantiate_Obj(tens, int.Parse(testValue.Substring(0, 1)));
                hundred.gameObject.SetActive(false);
            }
            else if(last_time <= 10)
            {
                tens.gameObject.SetActive(false);
                Instantiate_Obj(second, last_time);
                Start_Obj.gameObject.SetActive(false);
                Time_OBJ.gameObject.SetActive(true);
                TimeSprite.gameObject.SetActive(true);
                Instantiate_Obj(TimeSprite, last_time);
            }
        }

    }
#endregion
   //包满了
    void BagFullCapion(proto.GM_BagFullNotify pdata)
    {
    }

    void Instantiate_Obj(UISprite sprite,float number)
    {
        if (sprite != null)
        {
            // Sprites are looked up by the number's text, so 7 selects the sprite named "7".
            sprite.spriteName = number.ToString();
            sprite.MakePixelPerfect();
        }
    }
}
