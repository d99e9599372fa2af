/*
 * Builds and refreshes the achievement list screen. Start registers with the achievement model,
 * asks it for all data and opens a loading indicator. DisplayAllAchievementInfo, one of the names
 * registered with the model, later clones a template row for each achievement of the current tab
 * and fills its text, progress, icon and reward state. It then resets the list position, scrolls
 * to a requested achievement and places the tutorial hint. m_currentlayer holds the selected tab
 * and is shared by the tab handlers, the guide check and the rebuild. After a claim,
 * UpdateAchievementInfoAfterReward refreshes the one row, the counters and the guide.
 */
using System.Collections.Generic;
using FallenTitan;
using UnityEngine;
using ZalveFen;
using PBMessage;

public class Achievement_ViewUpdate : MonoBehaviour
{
    /// <summary>
    /// Achievement model fetched in Start; when it is null, Start neither registers nor requests
    /// data and OnDestroy skips unregistering.
    /// </summary>
    private BaseModel                   model;
    private Transform                   tran_guide;
    /// <summary>
    /// Rows cloned by the last rebuild; ClearItems destroys them before the next one is built.
    /// </summary>
    private List<GameObject>             m_manager_item;
    private string                      m_path_item_table;
    /// <summary>
    /// Sprite name that UpdateSuccessBackground assigns to row backgrounds; set in InitialData.
    /// </summary>
    private string                      m_icon_normal_background;
	/// <summary>
	/// Every achievement from AchievementManager, filled in InitialData and used for id lookups
	/// after a claim; the rebuild reads the current tab's subset instead.
	/// </summary>
	public  Dictionary<int, Achievement_Detail> m_achievement_all_data;
	private UILabel m_rewardcount;
	/// <summary>
	/// Child paths under a row for the two reward button sprites that UpdateSuccessRewardIcon
	/// recolors.
	/// </summary>
	private string temppath = "info/button_reward/backicon";
	private string rewardpath = "info/button_reward/reward";
	/// <summary>
	/// Claimable count from AchievementManager, written to the header label by UpdateRewardCount.
	/// </summary>
	private int RewardCount;
	/// <summary>
	/// Selected tab: 0 shows normal achievements and any other value shows the level ones; the
	/// screen starts on the level tab.
	/// </summary>
	private int m_currentlayer = 1;
    // Use this for initialization
    void Start()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Achievement);
        if (null != model)
        {
            model.RegisterViewObject("UpdateAchievementCurrentPointInfo", gameObject);
            model.RegisterViewObject("UpdateAchievementInfoAfterReward", gameObject);
            model.RegisterViewObject("DisplayAllAchievementInfo", gameObject);
            model.notifyfunction("RequestAchievementALlInfor", null);
        }
        InitialData();

        // The indicator key getachievement is closed by DisplayAllAchievementInfo or by OnDestroy.
        Wait.showLoad("getachievement");
    }

    void InitialData()
    {
        m_path_item_table = "Anchor/success_panel/table";
        m_manager_item = new List<GameObject>();
        m_icon_normal_background = "18";
		m_achievement_all_data = new Dictionary<int, Achievement_Detail>();
		// The manager's dictionary is the one kept; the header label shows RewardCount, which is
		// still 0 here until UpdateRewardCount runs.
		m_achievement_all_data=AchievementManager.GetInstance().GetAchievementAllInfo();
		m_rewardcount = transform.Find("Anchor/rewardcount").GetComponent<UILabel>();
		m_rewardcount.text = RewardCount.ToString();
    }

    /// <summary>
    /// Ignores pdata and switches to the level tab; nothing is rebuilt when that tab is already
    /// current.
    /// </summary>
    public void UpdateAchievementALlInfo(GM_SuccessInfoPack pdata)
    {
		Checbox_LevelAchieve();
    }

	/// <summary>
	/// Shows the tutorial hint only while the achievement guide flag is set, the achievement system
	/// is open and the level tab is selected, and moves the hint onto the row named item10001.
	/// Returns without touching the hint when no unlock record exists.
	/// </summary>
	void GetAchievementGuide()
	{
		bool isguide = Guide_Model.guide_num[(int)NewGuidelines.NG_Success];
        UnLockSystem unlocksystem = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT );
        if (unlocksystem == null)
        {
            return;
        }
        bool systemisOpen = unlocksystem.is_open;
        if (isguide && systemisOpen && m_currentlayer == 1)
        {
            string item_path = m_path_item_table + "/item10001";
            Transform item = transform.Find(item_path);
            if (item != null)
            {
                Transform guideparent = transform.Find("Anchor/success_panel/TaskGuideParent");
                if (guideparent != null)
                {
                    guideparent.localPosition = item.localPosition;
                }
            }
            ShowGuideObjActive(true);
        }
        else
        {
            ShowGuideObjActive(false);
        }
	}

	/// <summary>
	/// Only claiming achievement 10001, the row the hint points at, completes the guide step, sends
	/// the hall the event to hide its guide marker and hides the hint.
	/// </summary>
	void FinishGuide(int ID)
	{
		if (ID == 10001)
		{
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Success);
            ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType((int)SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT ));
			ShowGuideObjActive(false);
		}
	}

    /// <summary>
    /// Finds and caches the hint transform on first use and sets its localized text at that point;
    /// later calls only toggle it. When the transform is missing, calls do nothing.
    /// </summary>
    void ShowGuideObjActive(bool flag)
    {
        if (tran_guide == null)
        {
            tran_guide = transform.Find("Anchor/success_panel/TaskGuideParent");
            if (tran_guide != null)
            {
                FTFunctionClass.ChangeLabeText(tran_guide, "TaskGuide1/Label", Localization.Localize("Achievement_guidewords"));
            }
        }

        if (tran_guide != null)
        {
            tran_guide.gameObject.SetActive(flag);
        }
    }

    /// <summary>
    /// Runs after a claim: refreshes that row first, then the counters, then the guide.
    /// </summary>
    public void UpdateAchievementInfoAfterReward(int success_id)
    {
        UpdateDisplaySuccessInfo(success_id);
		UpdateRewardCount();
		FinishGuide(success_id);
    }

	/// <summary>
	/// Returns the id of the first complete but unrewarded achievement in the dictionary's
	/// enumeration order, 0 when there is none, or RewardCount when the dictionary is null.
	/// </summary>
	int FindIsCompleteAchievement()
	{
		int isfind = 0;
		if (m_achievement_all_data == null)
		{
			return RewardCount;
		}
		foreach (var _item in m_achievement_all_data)
		{
			if (_item.Value.flag_complete && !_item.Value.flag_reward)
			{
				isfind = _item.Value.id;
				return isfind;
			}
		}
		return isfind;
	}

    /// <summary>
    /// Scrolls the table so the achievement requested through AchievementManager.AchievementID
    /// moves up the view, and checks that row's checkbox. The id is reset to 0 before use, so each
    /// request scrolls only once.
    /// </summary>
    void MoveToItemInCenter()
    {
        int achieveid = AchievementManager.GetInstance().AchievementID;
        AchievementManager.GetInstance().AchievementID = 0;
        if (achieveid <= 0)
        {
            return;
        }

        string table_path = "Anchor/success_panel/table"; 
        Transform dragpanel = transform.Find(table_path);
        Vector3 nowLocalPos = Vector3.zero;
        if (dragpanel != null)
        {
            Transform chooseitem = dragpanel.Find("item" + achieveid);
            if (chooseitem != null)
            {
                nowLocalPos = chooseitem.localPosition;
                ChangeItemBackground(chooseitem.gameObject);
            }
            else
            {
                Helper.LogError("cannot find achievement");
                return;
            }
        }

        int itemcount = dragpanel.childCount;
        Vector3 FinalPos;
        // Rows sit 140 apart starting at y=0, so row k has y=-140k and FinalPos.y is 15+140k. With
        // 10 rows, lowest is -1120 and the limit is 15+1120-140=995: row 9 gives 1275, pulled back
        // to 1135; row 8 gives 1135, pulled back to 995; row 0 gives 15.
        float lowest = -140 * (itemcount - 2);
        FinalPos = new Vector3(dragpanel.localPosition.x, 15 - nowLocalPos.y, 0);
        //这里我们需要判断一下是否在最上面和最下面的两个item可以被移动到中点
        if (FinalPos.y > (15 + (-lowest) - 140))
        {
            FinalPos = new Vector3(dragpanel.localPosition.x, FinalPos.y - 140, 0);
        }
        // A row whose target is at or below 15, such as the first row, needs no scroll.
        if (FinalPos.y <= 15)
        {
            return;
        }
        // The added SpringPosition eases the table toward FinalPos with strength 8.
        SpringPosition sp = dragpanel.gameObject.AddComponent<SpringPosition>();
        if (sp != null)
        {
            sp.target = FinalPos;
            sp.strength = 8;
        }
    }

    /// <summary>
    /// When the passed node carries a UIDraggablePanel, resets the table to (-395,142) and the node
    /// to the origin. The clip rectangle is set whenever the node has a UIPanel.
    /// </summary>
    void RePositionDragpanel(Transform dragpanel)
    {
        if (dragpanel == null)
        {
            return;
        }
        UIDraggablePanel draggablepanel = dragpanel.GetComponent<UIDraggablePanel>();
        if (draggablepanel != null)
        {
            string table_path = "Anchor/success_panel/table";
            Transform table = transform.Find(table_path);
            if (table != null)
            {
                table.transform.localPosition = new Vector3(-395, 142, 0);
            }
            dragpanel.localPosition = Vector3.zero;
        }
        UIPanel panel = dragpanel.GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.clipRange = new Vector4(-3, -60, 884, 429);
        }
    }

	/// <summary>
	/// Rebuilds the current tab's list. A pending AchievementID first switches m_currentlayer to
	/// that achievement's type, unless the type is -1, so MoveToItemInCenter can find its row. The
	/// tab checkbox is synced even when no data follows.
	/// </summary>
	public void  DisplayAllAchievementInfo()
	{
        int achieveid = AchievementManager.GetInstance().AchievementID;
        if (achieveid > 0)
        {
            int type = AchievementManager.GetInstance().GetAchieveTypeByID(achieveid);
            if (type != -1)
                m_currentlayer = type;
        }

		// This local shadows the field: rows come from the tab subset, while
		// UpdateDisplaySuccessInfo still looks up ids in the full field.
		Dictionary<int, Achievement_Detail> m_achievement_all_data = AchievementManager.GetInstance().GetAchievementByType(m_currentlayer);
		SetCheckboxStateByType(m_currentlayer);
		if (m_achievement_all_data == null)
		{
			return;
		}
		
		//找到module item
		string item_path = "Anchor/success_panel/table/item";
		// The template row named item is cloned for each entry and is itself never destroyed. A
		// missing template or table ends the rebuild before the old rows are cleared.
		Transform item_module = transform.Find(item_path);
		if (item_module == null)
		{
			return;
		}

		//找到item所在的表
		string table_path = "Anchor/success_panel/table";
		Transform item_table= transform.Find(table_path);
		if (item_table == null)
		{
			return;
		}
		UpdateRewardCount();
        int i = 0;

        ClearItems();
		foreach(var _item in m_achievement_all_data)
		{
			GameObject _item_temp;
			_item_temp = (GameObject)GameObject.Instantiate(item_module.gameObject);

            // Row names are item plus the id, for example item10001; UpdateDisplaySuccessInfo,
            // MoveToItemInCenter, GetAchievementGuide and OnRewardButtonClick all depend on this
            // format.
            _item_temp.name = "item" + _item.Value.id;
			_item_temp.transform.parent = item_table;

			// Rows stack downward 140 units apart, the spacing that MoveToItemInCenter assumes.
			_item_temp.transform.localPosition = new Vector3(0, i * -140, 0);
			_item_temp.transform.localScale = new Vector3(1, 1, 1);
			_item_temp.SetActive(true);
			m_manager_item.Add(_item_temp);
			Achievement_Detail _pdata = _item.Value;
			UpdateSuccessTextInfo(_item_temp, _pdata, _item.Value.current_point);
			//更新图标
			string icon_path = "info/icon_box/icon";
			Texture2D _texture = PakFileManager.getInstance().getTextureFromPak(_pdata.icon_path);
			UITexture uitexture = _item_temp.transform.Find(icon_path).GetComponent<UITexture>();
			uitexture.mainTexture = _texture;
			// Claimed rows switch to the completed look without animation; the others get the
			// reward button colored by their completion flag.
			if (_item.Value.flag_reward && _item.Value.flag_complete)
			{
				SuccessIsComplete(_item_temp, false);
			}
			else
			{
				UpdateSuccessRewardIcon(_item_temp, _pdata.flag_complete);
			}
			i++;
		}

        // Each active row gets an Achievement_itemContral, which hides its info node while the row
        // lies far outside the view.
        foreach (GameObject _item in m_manager_item)
        {
            if (_item != null && _item.activeSelf)
            {
                _item.AddComponent<Achievement_itemContral>();
            }
        }

        // Layout steps run once all rows exist: reset the panel, scroll to a requested row, then
        // place the hint, which reads row item10001's position.
        Wait.stopWait("getachievement");
        RePositionDragpanel(item_module.parent.parent);
        MoveToItemInCenter();
        GetAchievementGuide();
	}

    /// <summary>
    /// Hides the coin icon, and when both the reward button and the goods label exist, hides them
    /// and shows complete_icon. With play set, the icon's TweenScale restarts and a sound plays.
    /// </summary>
    public void  SuccessIsComplete(GameObject item, bool play)
	{	
		//如果任务完成
		Transform button_reward = item.transform.Find("info/button_reward");
		Transform info = item.transform.Find("info/goodsinfo");
        Transform goldicon = item.transform.Find("info/goldicon");
        if (goldicon != null)
        {
            goldicon.gameObject.SetActive(false);
        }
        if (button_reward != null && info != null)
        {
            button_reward.gameObject.SetActive(false);
            info.gameObject.SetActive(false);
            item.transform.Find("info/complete_icon").gameObject.SetActive(true);
            if (play)
            {
                TweenScale twscale = item.transform.Find("info/complete_icon").GetComponent<TweenScale>();
                if (twscale != null)
                {
                    twscale.Reset();
                    twscale.Play(true);
                    string file_path = "uieffect/10016.wav";
                    StartCoroutine(AudioManager.singleton().playEff(file_path));
                }
            }
        }
	}

    /// <summary>
    /// Refreshes one row after a claim. An id missing from the full dictionary is ignored. The coin
    /// icon's fly-to-bag effect starts before the row switches to its completed, animated state.
    /// </summary>
    public void  UpdateDisplaySuccessInfo(int success_id)
	{
        if (m_achievement_all_data == null)
			return;
        Achievement_Detail pStructure;
		bool isFind = m_achievement_all_data.TryGetValue(success_id, out pStructure);
		if (isFind)
		{
			string childpath = "/item" + success_id.ToString();
			string path = m_path_item_table + childpath;
			GameObject item = transform.Find(path).gameObject;
			if (item != null)
			{
                Transform startobj = item.transform.Find("info/goldicon"); 
                if (startobj != null)
                {
                    Utility.MoveToBag(null,null, startobj, 0);
                }
                
				UpdateSuccessTextInfo(item, pStructure, pStructure.current_point);
				UpdateSuccessRewardIcon(item, false);
				SuccessIsComplete(item, true);
                UpdateSuccessBackground(item, pStructure.flag_reward, pStructure.flag_complete);
			}
		}
	}

    /// <summary>
    /// Fills a row's labels: picname gets the name, info/name gets recievepath, the proportion
    /// label and slider get the progress, and goodsinfo gets the reward object's name and count.
    /// Any part whose node or component is missing is skipped.
    /// </summary>
    void UpdateSuccessTextInfo(GameObject obj, Achievement_Detail pdata, int point)
    {
        //修改物品名称
        string path = "info/icon_box/picname";
        Transform tran_icon = obj.transform.Find(path);
        if (tran_icon != null)
        {
            UILabel icon_name = tran_icon.GetComponent<UILabel>();
            if (icon_name != null)
            {
                icon_name.text = pdata.name;
            }
        }
		path = "info/name";
		Transform name_tran = obj.transform.Find(path);
		if (name_tran != null)
		{
			UILabel icon_name = name_tran.GetComponent<UILabel>();
			if (icon_name != null)
			{
                icon_name.text = pdata.recievepath;
			}
		}
        //修改相关的数值关系
        path = "info/progress_bar/proportion";
        Transform tran_progress = obj.transform.Find(path);
        if (tran_progress != null)
        {
            UILabel progress_bar = tran_progress.GetComponent<UILabel>();
            if (progress_bar != null)
            {
                //这里特殊说明一下，为了防止显示错误，如果位置超过total_point，则显示为满的进度
                if (point > pdata.total_point)
                {
                    point = pdata.total_point;
                }
                progress_bar.text = point.ToString() + "/" + pdata.total_point.ToString();
            }
        }
        path = "info/progress_bar";
        Transform tran_slider = obj.transform.Find(path);
        if (tran_slider != null)
        {
            UISlider progress_bar = tran_slider.GetComponent<UISlider>();
            if (progress_bar != null)
            {
                // Uses the clamped point: current 12 of total 10 shows 10/10 with slider 1.0, and
                // 3 of 10 shows 3/10 with slider 0.3.
                float percent = (float)(point) / (float)pdata.total_point;
                progress_bar.sliderValue = percent;
            }
        }
        path = "info/goodsinfo";
        Transform goods_info = obj.transform.Find(path);
        if (goods_info != null)
        {
            UILabel goods_label = goods_info.GetComponent<UILabel>();
            if (goods_label != null)
            {
                Type_Object pTypeObject = Local_Type_Object.getInstance().GetObj((uint)pdata.objectid);
                if (pTypeObject != null)
                {
                    // The prefix is NGUI color markup; the label stays unchanged when the object
                    // id has no type entry.
                    goods_label.text = "[FFFF00]" + pTypeObject.m_name + ":" + pdata.objectnum.ToString();
                }
            }
        }
    }

    /// <summary>
    /// Sets the row background sprite; each branch assigns m_icon_normal_background.
    /// </summary>
    void UpdateSuccessBackground(GameObject obj, bool flag_reward, bool flag_complete)
    {
        string path = "info/background/backicon";
        UISprite backicon = obj.transform.Find(path).GetComponent<UISprite>();
        if (flag_complete)
        {
            if (flag_reward)
            {
                backicon.spriteName = m_icon_normal_background;
            }
            else
            {
                backicon.spriteName = m_icon_normal_background;
            }
        }
        else
        {
            backicon.spriteName = m_icon_normal_background;
        }
    }

    /// <summary>
    /// Recolors the reward button's two sprites by completion; OnRewardButtonClick later reads the
    /// backicon color to decide whether a claim may be sent.
    /// </summary>
    void UpdateSuccessRewardIcon(GameObject obj, bool flag_complete)
    {
        if (flag_complete)
        {
            FTFunctionClass.ChangeSpriteColor(obj.transform, temppath, false);
            FTFunctionClass.ChangeSpriteColor(obj.transform, rewardpath, false);
        }
        else
        {
            FTFunctionClass.ChangeSpriteColor(obj.transform, temppath, true);
            FTFunctionClass.ChangeSpriteColor(obj.transform, rewardpath, true);
        }
    }

    /// <summary>
    /// obj is the reward button, so its grandparent is the row. Substring(4) strips item from the
    /// row name, so item10001 gives 10001, which is sent to the model as the claim request. A
    /// backicon whose red channel is 0 counts as not claimable and shows a localized prompt
    /// instead.
    /// </summary>
    void OnRewardButtonClick(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        UISprite icon_background = obj.transform.Find("backicon").GetComponent<UISprite>();
        if (icon_background.color.r > 0)
        {
            GameObject item_obj = obj.transform.parent.parent.gameObject;
            int id = int.Parse(item_obj.name.Substring(4));
            model.notifyfunction("RequestAchievementTempoInfor", id);
            ChangeItemBackground(obj.transform.parent.parent.gameObject);
        }
        else
        {
            string NotCompleteStr = Localization.Localize("Achievement 3");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, NotCompleteStr);
        }
    }

    void OnViewButtonClick(GameObject btnview)
    {
    }

    /// <summary>
    /// Checks the row's UICheckbox, which marks the requested or clicked row.
    /// </summary>
    void ChangeItemBackground(GameObject obj)
    {
        UICheckbox checkobj = obj.GetComponent<UICheckbox>();
        if (checkobj != null)
        {
            checkobj.isChecked = true;
        }
    }

    /// <summary>
    /// Returns false and changes nothing when the parent or child is missing.
    /// </summary>
    bool  SetGameobjectActiveState(Transform parent, string path, bool active)
    {
        if (parent != null)
        {
            Transform childtran = parent.Find(path);
            if (childtran != null)
            {
                childtran.gameObject.SetActive(active);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns false and writes nothing when the parent, child or label is missing.
    /// </summary>
    bool FindTextAndIputContent(Transform parent, string path, string content)
    {
        if (parent != null)
        {
            Transform childtran = parent.Find(path);
            if (childtran != null)
            {
                UILabel icon_name = childtran.GetComponent<UILabel>();
                if (icon_name != null)
                {
                    icon_name.text = content;
                    return true;
                }
            }
        }
        return false;
    }

	/// <summary>
	/// Writes the total claimable count to the header and per-tab counts to the badges. Type 1
	/// feeds the level tab and type 0 the normal tab, and a count of zero hides that badge.
	/// </summary>
	void UpdateRewardCount()
	{
		RewardCount = AchievementManager.GetInstance().GetFinishAchieveCount();

		if (m_rewardcount != null)
		{
			m_rewardcount.text = RewardCount.ToString();
		}
		int levelcount = AchievementManager.GetInstance().GetFinishAchieveByType(1);
		int normalcount = AchievementManager.GetInstance().GetFinishAchieveByType(0);
        if (levelcount == 0)
        {
            SetGameobjectActiveState(transform, "Anchor/Achieve_Level/showcount", false);
        }
        else
        {
            FindTextAndIputContent(transform, "Anchor/Achieve_Level/showcount/count", levelcount+"");
            SetGameobjectActiveState(transform, "Anchor/Achieve_Level/showcount", true);
        }
        if (normalcount == 0)
        {
            SetGameobjectActiveState(transform, "Anchor/Achieve_normal/showcount", false);
        }
        else
        {
            FindTextAndIputContent(transform, "Anchor/Achieve_normal/showcount/count", normalcount+"");
            SetGameobjectActiveState(transform, "Anchor/Achieve_normal/showcount", true);
        }
	}

	void Btn_rewardAllOnClicked()
	{
	}

	void RewardAchievementTips()
	{
	}

	/// <summary>
	/// Type 0 checks the normal tab; any other value checks the level tab.
	/// </summary>
	void SetCheckboxStateByType(int type)
	{
		if (type == 0)
		{
			Transform tran_normal = transform.Find("Anchor/Achieve_normal");
			if (tran_normal != null)
			{
				UICheckbox checkbox = tran_normal.GetComponent<UICheckbox>();
				if (checkbox != null)
				{
					checkbox.isChecked = true;
				}
			}
		}
		else
		{
			Transform tran_level = transform.Find("Anchor/Achieve_Level");
			if (tran_level != null)
			{
				UICheckbox checkbox = tran_level.GetComponent<UICheckbox>();
				if (checkbox != null)
				{
					checkbox.isChecked = true;
				}
			}
		}
    }

	/// <summary>
	/// Plays the click sound, then rebuilds only when the tab actually changes.
	/// </summary>
	void Checkbox_NormalAchieve()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (m_currentlayer == 0)
		{
			return;
		}
		m_currentlayer = 0;
		DisplayAllAchievementInfo();
	}

	void Checbox_LevelAchieve()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (m_currentlayer == 1)
		{
			return;
		}
		m_currentlayer = 1;
		DisplayAllAchievementInfo();
    }

    /// <summary>
    /// DestroyImmediate removes the old rows at once, so transform.Find in the same frame returns
    /// the new rows that share their item names.
    /// </summary>
    void ClearItems()
    {
        for (int i = 0; i < m_manager_item.Count; i++)
        {
            DestroyImmediate(m_manager_item[i]);
        }
        m_manager_item.Clear();
    }

    /// <summary>
    /// The window root sits two levels above this component.
    /// </summary>
    void closewindow()
    {
        GTWindowManager.closeWindow(transform.parent.parent.gameObject);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
    }

    /// <summary>
    /// Unregisters from the model, closes a loading indicator left open and hides the achievement
    /// unlock effect.
    /// </summary>
    void OnDestroy()
    {
        if (null != model)
        {
            model.UngisterViewObject(gameObject);
        }
        Wait.stopWait("getachievement");
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT);
    }


	void ChooseAchievementOnclicked()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	void Btn_helpOnclicked()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
}
