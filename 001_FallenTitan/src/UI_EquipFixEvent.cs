/*
 * Drives the equipment repair selection panel. Start caches child widgets and registers with the
 * equipment-extras model, asking it for the repairable list. UpdateFixEquipData stores that list
 * in m_FixEquipList keyed by list position, and UpdateFixEquipInfo clones the template row once
 * per entry, naming it "item" plus that position. That position links data and UI: click handlers
 * parse it back from the row name to find the cost and adjust the running total through
 * CalculateNeedManey. Confirming collects the checked rows into a GM_SingleList, sums their
 * current and maximum durability, opens the durability window with those totals and closes this
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

public class UI_EquipFixEvent : MonoBehaviour {

    GameObject m_ItemList;//道具排序的根结点
    GameObject m_BG;
    UILabel m_needmaney;                        //总数金币

    /// <summary>
    /// Running repair cost of the checked rows, shown in m_needmaney and kept at 0 or above by
    /// CalculateNeedManey.
    /// </summary>
    int		   AllNeedsManey;
    /// <summary>
    /// current_dur and max_dur are summed over the confirmed equipment in Btn_SureFixEquipOnClicked
    /// and passed to the durability window.
    /// </summary>
    int        current_dur;
    int        max_dur;
    /// <summary>
    /// Static so that GetSingleList exposes the last confirmed selection without needing a
    /// reference to this panel.
    /// </summary>
    private static PBMessage.GM_SingleList singlelist;

    /// <summary>
    /// Type ids of the confirmed equipment, passed to the durability window in RepaireCallback.
    /// </summary>
    private List<uint> equiplist = new List<uint>();        //单个穿戴栏位上可修理的装备列表
    private List<GameObject> m_manager = new List<GameObject>();//管理这个UI的每一格的GAMEOBJECT列表

    /// <summary>
    /// The key is the entry's position in the server list, which is also the row name suffix and
    /// the row's vertical slot.
    /// </summary>
    private Dictionary<int, FixEquipInfo> m_FixEquipList = new Dictionary<int, FixEquipInfo>();
    private BaseModel NpcModel;
  

    private class FixEquipInfo
    {
        //装备的ID
        public int typeid;
        //装备的gmid
        public long gmid;
        //装备的耐久度
        public int durability;
        //装备维修需要金币
        public int costmoney;
    }

    public static PBMessage.GM_SingleList GetSingleList
    {
        get { return singlelist; }
    }
    
	/// <summary>
	/// InitLocaldata runs first so the cached widgets exist before any list update is requested
	/// from the model.
	/// </summary>
	void Start ()
    {
        InitLocaldata();

        //注册协议
        NpcModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        if (NpcModel != null)
        {
            NpcModel.RegisterViewObject("UpdateFixEquipData", gameObject);
            NpcModel.notifyfunction("updatesinglelistinfo", null);
        }
	}
	// Update is called once per frame
	void Update () {
	    
	}

    private void InitLocaldata()
    {
        m_ItemList = transform.Find("DragPanel/ItemList").gameObject;
        m_BG = transform.Find("DragPanel/ItemList/BG").gameObject;
        m_needmaney = transform.Find("money").GetComponent<UILabel>();

        UILabel needText = transform.Find("Label").GetComponent<UILabel>();
        needText.text = Localization.Localize("npc_shop_fix 0");
    }

    /// <summary>
    /// Rebuilds the dictionary from scratch; a list of 3 entries becomes keys 0, 1 and 2 before the
    /// rows are redrawn.
    /// </summary>
    void UpdateFixEquipData(List<PBMessage.GM_Durability> date)
    {
        m_FixEquipList.Clear();
        
        for (int i = 0; i < date.Count; i++)
        {
            FixEquipInfo info = new FixEquipInfo();
            info.typeid = date[i].equipId;
            info.gmid = date[i].gmid;
            info.durability = date[i].currentDurability;
            info.costmoney = date[i].repairSpend;

            m_FixEquipList.Add(i, info);
        }

        UpdateFixEquipInfo();
    }

    void UpdateFixEquipInfo()
    {
        //先清除列表,检查列表，先清除，再创建
        if (m_manager != null)
        {
            for (int i = 0; i < m_manager.Count; i++)
            {
                DestroyImmediate(m_manager[i]);
            }
            m_manager.Clear();
        }
        
        // The child named "item" is the row template; each entry gets a clone of it.
        GameObject ItemPrefab = m_ItemList.transform.Find("item").gameObject;
        if (ItemPrefab == null)
        {
            return;
        }
        for (int i = 0; i < m_FixEquipList.Count; i++)
        {
            FixEquipInfo data = null;
            bool result = m_FixEquipList.TryGetValue(i, out data);
            if (result)
            {
                GameObject item = Instantiate(ItemPrefab) as GameObject;
                item.transform.parent = m_ItemList.transform;
                item.transform.localScale = Vector3.one;
                // Rows are stacked 100 units apart, so row 2 sits at y = -200.
                item.transform.localPosition = new Vector3(0, i * -100, -1);
                item.name = "item"+i;

                Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)data.typeid);
                // The item's m_color chooses both an NGUI color tag for the name and the frame
                // sprite "kuang-" plus the index. Values 0 and 1 share white, and any value
                // outside 0 to 5 leaves the tag empty. For example, color 3 gives the name
                // "[C832FF]" plus the item name and the sprite "kuang-3".
                int index = obj.m_color;
                string word_color = string.Empty;
                switch (index)
                {
                    case 0:
                        word_color = "[FFFFFF]";
                        break;
                    case 1:
                        word_color = "[FFFFFF]";
                        break;
                    case 2:
                        word_color = "[00F0FF]";
                        break;
                    case 3:
                        word_color = "[C832FF]";
                        break;
                    case 4:
                        word_color = "[FF57AE]";
                        break;
                    case 5:
                        word_color = "[EF7139]";
                        break;
                } 

                UISprite sp = item.transform.Find("BG/color").GetComponent<UISprite>();
                sp.spriteName = "kuang-"+index;

                UILabel item_name = item.transform.Find("name").GetComponent<UILabel>();
                item_name.text = word_color + obj.m_name;

                item_name = item.transform.Find("level").GetComponent<UILabel>();
                item_name.text = obj.m_usedlevel.ToString();

                string url_icon = "icon/"+obj.m_objecticon;
                UITexture icon = item.transform.Find("icon").GetComponent<UITexture>();
                icon.mainTexture = PakFileManager.getInstance().getTextureFromPak(url_icon);
                // Fills the job and the "current/max" durability labels from the type_equip table.
                ReadEquipTableById(data.typeid, item, data);
                
                #region 修理装备
                // Each listed item's cost is added while the rows are built, so the total starts
                // as the sum over every row.
                CalculateNeedManey(true, data.costmoney);
                #endregion
                item.SetActive(true); 
            }
        }
        // m_BG is activated only after all rows exist; it is also the marker that
        // FixEquipOnclicked moves to the clicked row.
        m_BG.SetActive(true);
    }

    /// <summary>
    /// Looks up one type_equip row by id. The job label uses the localization key "professional "
    /// plus the profession value, and durability reads like "35/100". If the database fails to open
    /// or no row is found, the labels are left unchanged.
    /// </summary>
    private void ReadEquipTableById(int id, GameObject obj, FixEquipInfo equipinfo)
    {
        LocalConifg db = LocalConifg.getInstance();
        if (false ==  db.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return ;
        }

        localItem item;

        string sql = "select * from type_equip where id = " +  id.ToString();

        if (db.getLocalItem(sql, out item) &&  item.read())
        {
            int job = item.getByColumnName("profession", -1);
            int maxdur = item.getByColumnName("maxdurability", 0);

            UILabel JobType = obj.transform.Find("job").GetComponent<UILabel>();
            JobType.text = Localization.Localize("professional " + job);

            JobType = obj.transform.Find("naijiudu").GetComponent<UILabel>();
            JobType.text = equipinfo.durability.ToString() + "/" + maxdur.ToString();

            item.close();
        }

       
    }

    /// <summary>
    /// Returns 0 when the database cannot be opened or has no row for the id, so that item adds
    /// nothing to max_dur.
    /// </summary>
    private int GetMaxDurabilityById(int id)
    {
        int maxDur = 0;

        LocalConifg db = LocalConifg.getInstance();
        if (false == db.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return maxDur;
        }

        localItem item;

        string sql = "select * from type_equip where id = " + id.ToString();

        if (db.getLocalItem(sql, out item) && item.read())
        {
            maxDur = item.getByColumnName("maxdurability", 0);
            item.close();
        }

        return maxDur;
    }
    /// <summary>
    /// The checkbox's parent is a row named "item" plus its index, and Substring(4) strips that
    /// prefix; for example, "item12" gives 12. If parsing fails, the error is logged and the total
    /// is left unchanged.
    /// </summary>
    void FixEquipChoose(GameObject obj)
    {
        bool flag =  obj.GetComponent<UICheckbox>().isChecked;
        int item_index = -1;
        try
        {
            item_index = System.Convert.ToInt32(obj.transform.parent.name.Substring(4));
        }
        catch (System.Exception ex)
        {
            Helper.Log("error:" + ex.ToString());
        }
        
        if (item_index == -1)
            return;

        FixEquipInfo equipdata = null;
        bool result = m_FixEquipList.TryGetValue(item_index, out equipdata);
        if (result)
        {
            CalculateNeedManey(flag,equipdata.costmoney);
        }
    }

    /// <summary>
    /// Skips the last two children, taken as the template and BG, so with 5 children only item0 to
    /// item2 are visited. Fewer than 3 children means there are no rows. Only rows whose state
    /// actually changes adjust the total, so no cost is counted twice.
    /// </summary>
    void CheckBox_ChooseAll(bool flag)
    {
        if (m_ItemList == null ||  m_ItemList.transform.childCount < 3)
        {
            return;
        }
        for (int i = 0; i < m_ItemList.transform.childCount-2; i++)
        {
            GameObject itemContainer = m_ItemList.transform.Find("item" + i).gameObject;
            if (itemContainer == null)
            {
                continue;
            }

            if (itemContainer.name == "item" + i)
            {
                bool ck_flag = itemContainer.GetComponentInChildren<UICheckbox>().isChecked;
                if ((flag && !ck_flag) || (!flag && ck_flag))
                {
                    itemContainer.GetComponentInChildren<UICheckbox>().isChecked = flag;
                    FixEquipInfo equipdata = null;
                    bool result = m_FixEquipList.TryGetValue(i, out equipdata);
                    if (result)
                    {
                        CalculateNeedManey(flag, equipdata.costmoney);
                    }
                }
            }

        }

    }
    /// <summary>
    /// Toggles the row's checkbox itself, updates the total by that row's cost, and springs m_BG to
    /// the clicked row's position.
    /// </summary>
    void FixEquipOnclicked(GameObject item)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        bool flag = item.GetComponentInChildren<UICheckbox>().isChecked;
        
        if (flag)
        {
            item.GetComponentInChildren<UICheckbox>().isChecked = false;
            flag = false;
        }
        else
        {
            item.GetComponentInChildren<UICheckbox>().isChecked = true;
            flag = true;
        }
        int item_index = -1;
        try
        {
            item_index = System.Convert.ToInt32(item.name.Substring(4));
            
        }
        catch (System.Exception ex)
        {
            Helper.Log("error" + ex.ToString());
        }
        if (item_index == -1)
        {
            return;
        }
        FixEquipInfo equipdata = null;
        bool result = m_FixEquipList.TryGetValue(item_index, out equipdata);
        if (result)
        {
            CalculateNeedManey(flag, equipdata.costmoney);
        }


        SpringPosition pos = m_BG.GetComponent<SpringPosition>();
        pos.target = item.transform.localPosition;
        pos.enabled = true;
    }

    /// <summary>
    /// Adds the cost when checking; when unchecking, it subtracts only if the total is nonzero,
    /// then clamps at 0. For example, a total of 50 with an unchecked cost of 80 gives -30, which
    /// becomes 0.
    /// </summary>
    void CalculateNeedManey(bool fun, int cost)
    {
        if (fun)
        {
            AllNeedsManey += cost;
        }
        else
        {
            if (AllNeedsManey != 0)
            {
                AllNeedsManey -= cost;
            }   
        }

        if (AllNeedsManey < 0)
        {
            AllNeedsManey = 0;
        }
        m_needmaney.text = AllNeedsManey.ToString(); 
    }

    /// <summary>
    /// Starts a fresh request for the current role and adds one GM_Singles for each checked row,
    /// using the same index mapping as CheckBox_ChooseAll.
    /// </summary>
    void Btn_SureFixEquipOnClicked()
    {
        
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        
        singlelist = new PBMessage.GM_SingleList();
        singlelist.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID; 


        for (int i = 0; i < m_ItemList.transform.childCount - 2; i++)
        {
            GameObject itemContainer = m_ItemList.transform.Find("item" + i).gameObject;
            if (itemContainer == null)
            {
                continue;
            }

            if (itemContainer.name == "item" + i)
            {
                bool ck_flag = itemContainer.GetComponentInChildren<UICheckbox>().isChecked;
                if (ck_flag)
                {
                    FixEquipInfo equipdata = null;
                    bool result = m_FixEquipList.TryGetValue(i, out equipdata);
                    if (result)
                    {
                        PBMessage.GM_Singles pbsingle  = new PBMessage.GM_Singles();
                        pbsingle.equipId = equipdata.typeid;
                        pbsingle.gmid = equipdata.gmid;
                        pbsingle.durability = equipdata.durability;

                        singlelist.singles.Add(pbsingle);
                    }
                }
            }

        }

        // singlelist was just assigned, so this branch always runs; an empty selection shows a
        // prompt instead of opening the repair window.
        if (singlelist != null)
        {
            for (int i = 0; i < singlelist.singles.Count; i++)
            {
                uint id = (uint)singlelist.singles[i].equipId;
                current_dur += singlelist.singles[i].durability;
                int maxdur = GetMaxDurabilityById((int)id);
                max_dur += maxdur;
                equiplist.Add((uint)id);
            }

            if (singlelist.singles.Count != 0)
            {
                #region 打开显示界面
                // The durability window must be opened before the panel closes, since
                // RepaireCallback reads the fields gathered above.
                OpenFixUI();
                //打开修理界面
                #endregion

                //关闭自己
                CloseFixPanel();
            }
            else
            {
                string text = Localization.Localize("npc_shop_fix_notchoose");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, text);
            }

        }
    }

    /// <summary>
    /// Opens the durability dialog; RepaireCallback then hands it the collected ids, durability
    /// sums and cost.
    /// </summary>
    private void OpenFixUI()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Durable", GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow), RepaireCallback);
    }

    private void RepaireCallback(GTWindow win)
    {
        //设置属性值
        Ui_Event_Durable instance = Ui_Event_Durable.getinstance();
        instance.ShowDurableValue(equiplist, current_dur, max_dur, AllNeedsManey, RepaireType.SingleRepaire);
    }

    /// <summary>
    /// Inserts the cost at character index 7 of the localized text, so that string must be at least
    /// 7 characters long or Insert throws ArgumentOutOfRangeException.
    /// </summary>
    private void OpenDialog_IsFixEquip(int money)
    {
        string text = Localization.Localize("npc_shop_fix 1");
        text = text.Insert(7, money.ToString());

        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogBox(scene, text, GTDialog.DialogStyle.OKCancel, RepairSingleFixEquipCallback);
    }


    /// <summary>
    /// Only OK sends the stored singlelist to the model and closes the panel; cancel leaves
    /// everything as it is.
    /// </summary>
    void RepairSingleFixEquipCallback(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            NpcModel.notifyfunction("RequestRepairEnsureSingleEquip", singlelist);
            CloseFixPanel();
        }
    }
    void ChooseAllOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
    void Btn_closeOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        CloseFixPanel();
    }
    /// <summary>
    /// Closes the GTWindow that contains this panel, if there is one.
    /// </summary>
    void CloseFixPanel()
    {
        GTWindow Window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (Window != null)
            GTWindowManager.CloseWindow(ref Window);
    }

    /// <summary>
    /// Unregisters from the model so it no longer holds this destroyed object as a view.
    /// </summary>
    void OnDestroy()
    {
        if (NpcModel != null)
            NpcModel.UngisterViewObject(gameObject);
    }





}
