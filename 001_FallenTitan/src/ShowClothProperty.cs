/*
 * Fills and animates the fashion-equipment detail dialog built on UtilityDialog. Start looks up
 * the bag and equip-extras models, registers this object with both and opens the local game
 * database. ShowProperty then picks one of three paths: a type-only view, the player's own item or
 * another player's item. Each path starts a coroutine that loads the item icon from the pak file
 * and then calls ReadDB, which stores m_typeid, m_gmid and, for own items, the bag object, fills
 * the labels through ReadAndFilterInfo and lays out the buttons. For another player's item the
 * expiry line is filled later by GetEquipExtras, once the request sent from ReadAndFilterInfo is
 * answered.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using PBMessage;
using FallenTitan;

public class ShowClothProperty : UtilityDialog
{
    #region 成员

    /// <summary>
    /// Bag model; if Start cannot find it, Start returns at once, so nothing is registered and the
    /// database is not opened.
    /// </summary>
    private BaseModel localmodel;
    /// <summary>
    /// Start sets it to 0, and compare uses it as the slot index in the dress bag.
    /// </summary>
    private int m_place;
    /// <summary>
    /// Own bag item last shown; set by ShowProperty for own items and by ReadDB(BagObject), and
    /// read through Bo.
    /// </summary>
    private BagObject m_bagobject;
    //当第一个button出现的时候，其他button动画缓动到的坐标点
    private Vector3 firstBtnPos = new Vector3(-357f, -124f, -1f);
    //用于装备详细界面panelout动画，实际上使用TweenAlpha代替
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(
        new Keyframe(0f, 0f, 0f, 3f),
        new Keyframe(1f, 1f, 0f, 0f));
    //模型
    private EquipExtras_Model eqmodel;
    //详细信息panel的位置
    Transform panelDetail;

    #endregion

    #region 属性

    public BagObject Bo
    {
        get
        {
            return this.m_bagobject;
        }
    }

    /// <summary>
    /// Set as onFinished of the fade-out tween in PanelOutIn, so a child panel is deactivated only
    /// once its alpha has reached 0.
    /// </summary>
    private static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }

    #endregion

    #region 函数
    /// <summary>
    /// The order matters: the equip-extras model is looked up only after the bag model is found,
    /// and both registrations happen before the database is opened. The two view keys are
    /// 'decompose_result' and 'GetEquipExtras'; the second has the same name as the reply handler
    /// method below.
    /// </summary>
    private void Start()
    {
        this.m_place = 0;
        panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        ModelManager.GetModelManager();
        this.localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        if (this.localmodel == null)
        {
            return;
        }
        this.localmodel.RegisterViewObject("decompose_result", base.gameObject);
        this.eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        if (this.eqmodel == null)
        {
            Helper.LogError("EquipExtras_Model IS Null ");
            return;
        }
        this.eqmodel.RegisterViewObject("GetEquipExtras", base.gameObject);
        LoadDataFromDB();
    }

    public void InitParameter(long gmid, int roleid, bool if_stop, bool Inbag)
    {
        base.InitParameter(gmid, roleid, if_stop, Inbag);
    }

    /// <summary>
    /// Plays the window sound through a coroutine on this object, then closes the dialog through
    /// the ShowClothPropertyDialog singleton; fashionEquip, fashionUnEquip and OpenRelieveSeal call
    /// it to dismiss the view.
    /// </summary>
    public void close()
    {
        string fileName = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(fileName));
        ShowClothPropertyDialog.getInstance().close();
    }

    /// <summary>
    /// Opens game.db in the LocalConifg singleton; a failure is only logged, and Start ignores the
    /// returned flag.
    /// </summary>
    private bool LoadDataFromDB()
    {
        bool isOK = LocalConifg.getInstance().open("game.db");
        if (!isOK)
        {
            Helper.LogError("open database failed");
        }
        return isOK;
    }

    /// <summary>
    /// 显示光标所指装备的信息
    /// </summary>
    public override void ShowProperty()
    {
        // The base step runs first. Then one of three views is chosen: a type id with a count when
        // dot is typeIdCount, the local player's own item when m_roleid equals the local role id,
        // or otherwise another player's item.
        base.ShowProperty();
        if (dot == UtilityDialog.DisplayObjectType.typeIdCount)
        {
            ShowProperty(this.m_typeid, goodsNum, false);
        }
        else if (m_roleid == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
        {
            ShowProperty(this.m_gmid, true);
        }
        else
        {
            ShowProperty(this.m_gmid, false);
        }
    }

    protected override void ShowProperty(long gmid, bool mine)
    {
        // A gmid of zero or less shows nothing. Own items are read from the local bag by gmid;
        // other players' items are shown from m_typeid, and their extra details are requested
        // later in ReadAndFilterInfo.
        if (gmid <= 0L)
        {
            return;
        }
        //如果已知自己身上的装备信息
        if (mine)
        {
            // Stored before the coroutine starts, so Bo points to this item at once.
            this.m_bagobject = PlayerBagManager.getInstance().GetObjectByGmid(gmid);
            StartCoroutine(LoadIconAndReadDB(m_bagobject, "Panel out_details", true));
        }
        //如果已知他人装备的信息，但此时不知道他的强化等级，发送请求
        else
        {
            StartCoroutine(LoadIconAndReadDB(m_typeid, gmid, "Panel out_details", false));
        }
    }

    /// <summary>
    /// 发送消息获取额外装备信息，这个消息用于查看他人装备
    /// </summary>
    public void SendForEquipDetails(int roleid, long gmid)
    {
        // The spinner sits at a quarter of the screen width and half its height under the key
        // 'send', which GetEquipExtras stops when the reply arrives; the request carries the role
        // id, the gmid and the type id as an int.
        Vector2 wait_position = new Vector2(Screen.width / 4, Screen.height / 2);
        object[] objArray1 = new object[] { roleid, gmid, (int)this.m_typeid };
        Wait.showLoad("send", null, false, wait_position, false, null, -1);
        eqmodel.notifyfunction("RequestEquipExtras", objArray1);
    }

    protected override void ShowProperty(UInt32 typeId, int goodsNum, bool mine)
    {
        // Shows an item by its type id alone; only the type id and the ownership flag reach
        // ReadDB.
        StartCoroutine(LoadIconAndReadDB(typeId, "Panel out_details", mine));
    }

    /// <summary>
    /// 查看自己背包、查看别人的装备的信息
    /// </summary>
    private IEnumerator LoadIconAndReadDB(UInt32 typeId, string panelname, bool mine)
    {
        // This overload moves the requested panel itself to ShowClothPropertyDialog.pos; the other
        // two overloads move Panel out_details, whatever panelname is.
        Transform find_panel = transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));
        find_panel.localPosition = ShowClothPropertyDialog.pos;
        Transform find_show = find_panel.Find("first/GameObject contain/show");
        UITexture show_texture = find_show.GetComponent<UITexture>();
        if (show_texture == null)
        {
            Helper.LogError("Can't get the contain's texture");
        }
        else
        {
            Local_Type_Object type_obj = Local_Type_Object.getInstance();
            // The icon path is 'icon/' plus the type's m_objecticon. It is loaded into a
            // TextureHolder because a coroutine cannot return a value.
            string icon_name = string.Join("/", new string[] { "icon", type_obj.GetObj(typeId).m_objecticon });
            find_show.transform.localScale = new Vector3(64, 64, 1);
            TextureHolder holder = new TextureHolder();
            // Waits for the pak load, so ReadDB runs only after the texture is set; if the show
            // texture is missing, the error is logged and ReadDB runs at once without waiting.
            yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
            show_texture.mainTexture = holder.m_Texture;
        }
        // Runs on both branches, so the labels are filled even when the icon could not be shown.
        ReadDB(typeId, panelname, mine);
    }

    /// <summary>
    /// 查看自己背包的装备的
    /// </summary>
    private IEnumerator LoadIconAndReadDB(BagObject bo, string panelname, bool mine)
    {
        // Looks up the detail panel again in case Start has not cached it; this is the panel that
        // gets moved, even when panelname names another panel such as 'Panel compared'.
        if (panelDetail == null)
        {
            panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        }
        panelDetail.localPosition = ShowClothPropertyDialog.pos;

        Transform find_panel = transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));
        Transform find_show = find_panel.Find("first/GameObject contain/show");
        UITexture show_texture = find_show.GetComponent<UITexture>();
        if (show_texture == null)
        {
            Helper.LogError("Can't get the contain's texture");
        }
        else
        {
            Local_Type_Object type_obj = Local_Type_Object.getInstance();
            string icon_name = string.Join("/", new string[] { "icon", type_obj.GetObj(bo.ObjetType).m_objecticon });
            find_show.transform.localScale = new Vector3(64, 64, 1);
            TextureHolder holder = new TextureHolder();
            yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
            show_texture.mainTexture = holder.m_Texture;
        }
        // Passes the bag object on, so ReadDB copies its type, its gmid and the object itself into
        // this dialog's state.
        ReadDB(bo, panelname);
    }

    /// <summary>
    /// 查看他人装备的的装备的装备
    /// </summary>
    private IEnumerator LoadIconAndReadDB(uint typeid, long gmid, string panelname, bool mine)
    {
        if (panelDetail == null)
        {
            panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        }
        panelDetail.localPosition = ShowClothPropertyDialog.pos;

        Transform find_panel = transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));
        Transform find_show = find_panel.Find("first/GameObject contain/show");
        UITexture show_texture = find_show.GetComponent<UITexture>();
        if (show_texture == null)
        {
            Helper.LogError("Can't get the contain's texture");
        }
        else
        {
            Local_Type_Object type_obj = Local_Type_Object.getInstance();
            string icon_name = string.Join("/", new string[] { "icon", type_obj.GetObj(typeid).m_objecticon });
            find_show.transform.localScale = new Vector3(64, 64, 1);
            TextureHolder holder = new TextureHolder();
            yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
            show_texture.mainTexture = holder.m_Texture;
        }
        // Passes the gmid on, so ReadDB stores it and ReadAndFilterInfo can use it to request that
        // item's details.
        ReadDB(typeid, gmid, panelname, mine);
    }


    /// <summary>
    /// Looks up labelname under 'Camera/Anchor/Panel out_details', whatever panel the caller is
    /// filling; if the object or its UILabel is missing, the text is skipped with no error.
    /// </summary>
    public void SetInfo(string txt, string labelname) //设置label内容
    {
        Transform find_obj = transform.Find("Camera/Anchor/Panel out_details/" + labelname);
        if (find_obj == null)
        {
            return;
        }
        GameObject contian = find_obj.gameObject;

        if (contian == null)
        {
            return;
        }
        UILabel label = contian.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }
        label.text = txt;
    }

    /// <summary>
    /// Decomposes the item in m_gmid from the clothes bag. IndateTime 0 means no expiry, and the
    /// decompose window opens straight away. Otherwise the window opens only while the current Unix
    /// time in seconds is below IndateTime; an expired item gets the 'is decompose 5' prompt
    /// instead.
    /// </summary>
    private void decompose_choose()
    {
        Bag bag_cloth = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
        BagObject bo = bag_cloth.getObjectByGMID(this.m_gmid);
        if (bo.IndateTime == 0l)
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            // nowShowDecomposeWindow is the callback run with the opened window; it starts
            // decomposing m_gmid.
            ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/decompose_ui", GTWindow.WindowLayer.Dialog, typeof(FTWindowTitle), nowShowDecomposeWindow);
        }
        else
        {
            int nowTime = this.ConvertDateTimeInt(DateTime.Now);
            if (nowTime < bo.IndateTime)
            {
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/decompose_ui", GTWindow.WindowLayer.Dialog, typeof(FTWindowTitle), nowShowDecomposeWindow);
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("is decompose 5"));
            }
        }
    }

    /// <summary>
    /// Counts the seconds from the Unix epoch, converted to local time, up to the given time and
    /// truncates them to int; decompose_choose compares this value with IndateTime.
    /// </summary>
    private int ConvertDateTimeInt(DateTime time)
    {
        DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        return (int)(time - start).TotalSeconds;
    }

    /// <summary>
    /// Callback for the decompose window: it needs a Decompose_goods component on the window's root
    /// object, and otherwise logs and does nothing.
    /// </summary>
    private void nowShowDecomposeWindow(GTWindow wind)
    {
        GameObject obj = wind.gameObject;
        Decompose_goods dg = obj.GetComponent<Decompose_goods>();
        if (dg == null)
        {
            Helper.LogError("Can't find ShowObjectPropery");
            return;
        }
        if (dg != null)
        {
            dg.StartDecompose(this.m_gmid);
        }
    }

    /// <summary>
    /// 在进入副本，行会战，和刀塔前，需要停止发送装备
    /// </summary>
    private void fashionEquip()
    {
        Bag eqbag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
        BagObject bo = eqbag.getObjectByGMID(this.m_gmid);
        // The item's bag grid is sent to the bag model only when FTFunctionClass allows that type
        // to be equipped, and then the dialog closes; if equipping is not allowed, the dialog
        // stays open and no message is shown.
        if (FTFunctionClass.WhetherCanEquip(bo.ObjetType))
        {
            this.localmodel.notifyfunction("sendEquipMsg", bo.GetGrid());
            close();
        }
    }

    private void fashionUnEquip()
    {
        Bag eqed_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothed);
        Bag eqing_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);

        // Counts occupied clothes-bag grids from index 0 up to the first empty one. If no empty
        // grid is met before GridCount, the 'bag nonull 1' prompt is shown and nothing is sent.
        // Example: with GridCount 30 and all 30 grids filled, the count reaches 30 and blocks the
        // unequip; an empty grid at index 5 stops the count at 5 and lets it go ahead.
        int nul_grid = 0;
        for (int i = 0; i < eqing_bag.GridCount; i++)
        {
            BagObject bagObject = eqing_bag.getGridByIndex(i);
            if (bagObject == null)
            {
                break;
            }
            nul_grid++;
        }
        if (nul_grid == eqing_bag.GridCount)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag nonull 1"));
            return;
        }
        // The grid is looked up in the worn-clothes bag, not in the clothes bag, because the item
        // is being taken off.
        int grid = eqed_bag.getGridByGMID(this.m_gmid);
        this.localmodel.notifyfunction("sendUnequipMsg", grid);
        close();
    }

    private void RequestEnhace()
    {

    }

    /// <summary>
    /// Shows the item in the dress bag at m_place beside this one, and an empty slot leaves the
    /// compare panel closed. ReadDB runs here and again when the icon coroutine finishes. Each time
    /// it sets m_typeid, m_gmid and m_bagobject to the dressed item, so later actions in this
    /// dialog act on that item.
    /// </summary>
    private void compare()
    {
        Bag eqed_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothed);
        eqed_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        BagObject bo = eqed_bag.getGridByIndex(this.m_place);
        if (bo == null)
        {
            return;
        }
        PanelOutIn("Panel compared", true);
        StartCoroutine(LoadIconAndReadDB(bo, "Panel compared", true));
        ReadDB(bo, "Panel compared");
    }

    private void CloseCompare()
    {
        // PanelOutIn does nothing if the compare panel is already inactive.
        PanelOutIn("Panel compared", false);
    }

    /// <summary>
    /// Closes this dialog first, then tells the bag model that the seal window is open, and then
    /// opens the relieve-seal window as a sub-window.
    /// </summary>
    public void OpenRelieveSeal()
    {
        close();
        this.localmodel.notifyfunction("SetIfSealOpen", true);
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/relieve_seal_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
    }

    /// <summary>
    /// Reply handler for the request from SendForEquipDetails; a null reply returns before the
    /// 'send' spinner is stopped. indate 0 shows the no-limit text; any other value is turned into
    /// a DateTime and rebuilt as year/month/day followed by the hour and minute.
    /// </summary>
    private void GetEquipExtras(GM_ExDressableData data)
    {
        if (data == null)
        {
            return;
        }
        Wait.stopWait("send");
        if (data.baseinfo.indate == 0)
        {
            SetInfo(Localization.Localize("nolimit").ToString(), "four/Label time");
        }
        else
        {
            // The date is formatted with '/' between month, day and year and ':' in the time.
            // It outputs year/month/day, the hour and minute, and appends AM or PM.
            DateTime dt = MathOperation.GetUnixTimestamp(data.baseinfo.indate.ToString());
            Helper.Log(dt);
            //以未知字符串截取年月日
            string temp = dt.ToString("M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
            int lastSlash = temp.LastIndexOf("/");
            string year = temp.Substring(lastSlash + 1, 4);
            int firstSlash = temp.IndexOf("/");
            string month = temp.Substring(0, firstSlash);
            string day = temp.Substring(firstSlash + 1, lastSlash - firstSlash - 1);
            //截取时分秒
            int lastColon = temp.LastIndexOf(":");
            // The time slice starts at lastSlash + 5, the space before the hour, and stops at the
            // last colon, so the seconds are dropped. With the last slash at 3 and the last colon
            // at 13 it takes five characters, a space plus h:mm, which leaves two spaces before
            // the hour in the result.
            string timeText = year + "/" + month + "/" + day + " " + temp.Substring(lastSlash + 5, lastColon - lastSlash - 5) + " " + dt.ToString("tt", CultureInfo.InvariantCulture);
            SetInfo(timeText, "four/Label time");
        }
    }

    /// <summary>
    /// 显示详细面板的函数
    /// </summary>
    private void PanelOutIn(string panelName, bool isIn)
    {
        // Only two cases act. An active panel with isIn false fades every child UIPanel out over
        // 0.5 s and deactivates each one when its fade ends; an inactive panel with isIn true
        // activates its child panels and fades them in. Opening an open panel or closing a closed
        // one does nothing.
        GameObject panelGo = transform.Find("Camera/Anchor").Find(panelName).gameObject;
        if (panelGo.activeSelf)
        {
            if (!isIn)
            {
                //关闭
                UIPanel[] childPanels = panelGo.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel childPanel in childPanels)
                {
                    TweenAlpha ta = childPanel.gameObject.GetComponent<TweenAlpha>();
                    if (ta != null)
                    {
                        // Any older TweenAlpha is destroyed so that only the new tween drives the
                        // alpha.
                        Destroy(ta);
                    }
                    ta = childPanel.gameObject.AddComponent<TweenAlpha>();
                    ta.from = 1f;
                    ta.to = 0f;
                    ta.duration = 0.5f;
                    ta.animationCurve = mTweenCurve;
                    ta.onFinished = OnPanelOutFinished;
                    // The alpha is set to the start value at once, so no frame shows the old alpha
                    // before the tween runs.
                    childPanel.alpha = ta.from;
                }
            }
        }
        else if (isIn)
        {
            //弹出
            UIPanel[] childPanels = panelGo.GetComponentsInChildren<UIPanel>(true);
            foreach (UIPanel childPanel in childPanels)
            {
                // GetComponentsInChildren was called with true, so inactive child panels are found
                // too and switched on here.
                childPanel.gameObject.SetActive(true);
                TweenAlpha ta = childPanel.gameObject.GetComponent<TweenAlpha>();
                if (ta != null)
                {
                    Destroy(ta);
                }
                ta = childPanel.gameObject.AddComponent<TweenAlpha>();
                ta.from = 0f;
                ta.to = 1f;
                ta.duration = 0.5f;
                ta.animationCurve = mTweenCurve;
                childPanel.alpha = ta.from;
            }
        }
    }

    /// <summary>
    /// typeId is unsigned, so the check only rejects 0, which logs and leaves all state unchanged.
    /// The fields are stored before ReadAndFilterInfo because it reads m_typeid and m_gmid.
    /// MoveFunctionBtn runs last because it resizes the frame that ReadAndFilterInfo has just set.
    /// </summary>
    private void ReadDB(UInt32 typeId, string panelname, bool mine)
    {
        if (typeId <= 0)
        {
            Helper.LogError("something wrong happen to your request");
            return;
        }
        this.m_typeid = typeId;
        ReadAndFilterInfo(panelname, mine);
        MoveFunctionBtn();
    }

    private void ReadDB(uint typeId, long gmid, string panelname, bool mine)
    {
        if (typeId <= 0)
        {
            Helper.LogError("something wrong happen to your request");
            return;
        }
        this.m_typeid = typeId;
        this.m_gmid = gmid;
        ReadAndFilterInfo(panelname, mine);
        MoveFunctionBtn();
    }

    /// <summary>
    /// Own-item path: the type, the gmid and the object itself are copied from the bag object, and
    /// the item is always treated as the player's own.
    /// </summary>
    private void ReadDB(BagObject bo, string panelname)
    {
        if (bo == null)
        {
            Helper.LogError("something wrong happen to your request");
            return;
        }
        this.m_typeid = bo.ObjetType;
        this.m_gmid = bo.GMID;
        this.m_bagobject = bo;
        ReadAndFilterInfo(panelname, true);
        MoveFunctionBtn();
    }

    //打开强化界面
    private void OpenReience()
    {
        // Opens the smithy window in reinforce mode for m_gmid. The bag event window and the
        // outfit window are closed only when that call reports success; otherwise both stay open.
        Smithy_Model smithy_mode = (Smithy_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy);
        bool ret = smithy_mode.OpenSmithyWindow(SmithyType.propReinforce, true, this.m_gmid);
        if (ret)
        {
            //最终关闭本模型所在的窗口
            UiEvent_Bag eb = UiEvent_Bag.getintance();
            eb.close();
            Ui_Outfit_Cloth oc = Ui_Outfit_Cloth.getinstance();
            oc.CloseWindow();
        }

    }

    /// <summary>
    /// Fills one detail panel in four sections: first holds the name and quality frame, second the
    /// level, place and profession, third the stat and buff text, and four the expiry. A missing
    /// 'third', a missing third Label or an unknown type stops the method early; a missing first,
    /// second or four is only logged. Own items read the expiry from the bag object with m_gmid;
    /// other players' items hide the tradable label and request details, and the reply fills the
    /// expiry later.
    /// </summary>
    private void ReadAndFilterInfo(string panelname, bool mine)
    {
        BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(this.m_gmid);
        Transform find = transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));


        Transform first = find.transform.Find("first");
        if (first == null)
        {
            Helper.LogError("Can't find the first gameobject");
        }
        Transform second = find.transform.Find("second");
        if (second == null)
        {
            Helper.LogError("Can't find the second gameobject");
        }
        Transform third = find.transform.Find("third");
        if (third == null)
        {
            Helper.LogError("Can't find the third gameobject");
            return;
        }
        Transform third_label = third.transform.Find("Label");
        if (third_label == null)
        {
            Helper.LogError("Can't find the label");
            return;
        }
        Transform four = find.transform.Find("four");
        if (four == null)
        {
            Helper.LogError("Can't find the four gameobject");
        }

        Local_Type_Object type_obj = Local_Type_Object.getInstance();
        Type_Object bt_obj = type_obj.GetObj(this.m_typeid);
        if (bt_obj == null)
        {
            Helper.LogError("cloth_details error");
            return;
        }
        if (bt_obj != null)
        {
            SetInfo(bt_obj.s_color + bt_obj.m_name.ToString(), "first/Label name");
            SetInfo(bt_obj.m_usedlevel.ToString() + Localization.Localize("above").ToString(), "second/Label level");

            if (mine)
            {
                if (bo.IndateTime == 0l)
                {
                    SetInfo(Localization.Localize("nolimit").ToString(), "four/Label time");
                }
                else
                {
                    DateTime dt = MathOperation.GetUnixTimestamp(bo.IndateTime.ToString());
                    Helper.Log(dt);
                    //以未知字符串截取年月日
                    string temp = dt.ToString("M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture);
                    int lastSlash = temp.LastIndexOf("/");
                    string year = temp.Substring(lastSlash + 1, 4);
                    int firstSlash = temp.IndexOf("/");
                    string month = temp.Substring(0, firstSlash);
                    string day = temp.Substring(firstSlash + 1, lastSlash - firstSlash - 1);
                    //截取时分秒
                    int lastColon = temp.LastIndexOf(":");
                    string timeText = year + "/" + month + "/" + day + " " + temp.Substring(lastSlash + 5, lastColon - lastSlash - 5) + " " + dt.ToString("tt", CultureInfo.InvariantCulture);
                    SetInfo(timeText, "four/Label time");
                }
            }
            else
            {
                //将 可交易 消息删除
                Transform exchange_transform = find.transform.Find("first/GameObject contain/Label cansale");
                if (exchange_transform != null)
                {
                    exchange_transform.gameObject.SetActive(false);
                }
                //发送获取额外装备信息的消息
                SendForEquipDetails(this.m_roleid, this.m_gmid);
            }

            Transform find_color = find.transform.Find("first/GameObject contain/Sprite color");
            find_color.gameObject.SetActive(true);
            AddColor(find_color, bt_obj.m_color);
        }

        localItem type_fashion;
        LocalConifg.getInstance().getLocalItem("type_fashion", this.m_typeid, out type_fashion);
        if (type_fashion != null && type_fashion.read())
        {
            // The place and profession labels use localization keys built as 'place N' and
            // 'professional N' from this type's type_fashion row.
            SetInfo(Localization.Localize("place " + type_fashion.getByColumnName("equipplace", 0).ToString()), "second/Label position");
            SetInfo(Localization.Localize("professional " + type_fashion.getByColumnName("profession", 0).ToString()), "second/Label professional");
        }
        type_fashion.close();

        //获得该装备的附加属性和特殊属性
        string strsql = "select * from type_fashionproperty where type_fashionproperty.equipplace=(select type_fashion.equipplace from type_fashion where type_fashion.id="
            + this.m_typeid + ") and type_fashionproperty.fashiongrade= (select type_fashion.fashiongrade from type_fashion where type_fashion.id="
            + this.m_typeid + ");";

        localItem type_fashionproperty = null;
        bool queryOk = LocalConifg.getInstance().getLocalItem(strsql, out type_fashionproperty);
        string ttt = string.Empty;
        if (queryOk && type_fashionproperty != null)
        {
            while (type_fashionproperty.read())
            {
                // Rows with propertytype 0 are stat bonuses, shown as the localized
                // 'enFightAttribute id' plus '  +value' and a newline; zero values are skipped.
                // Any other type is a buff whose describe text is read from type_buff by
                // propertyid. A buff text gets a newline only when it is the first text; later
                // buff texts are appended as they are.
                if (type_fashionproperty.getByColumnName("propertytype", 0) == 0)
                {
                    int propertyvalue = type_fashionproperty.getByColumnName("propertyvalue", 0);
                    if (propertyvalue != 0)
                    {
                        int propertyid = type_fashionproperty.getByColumnName("propertyid", 0);
                        if (ttt == string.Empty)
                        {
                            ttt = Localization.Localize("enFightAttribute " + propertyid) + "  +" + propertyvalue + "\n";
                        }
                        else
                        {
                            ttt = ttt + Localization.Localize("enFightAttribute " + propertyid) + "  +" + propertyvalue + "\n";
                        }
                    }
                }
                else
                {
                    int propertyid = type_fashionproperty.getByColumnName("propertyid", 0);
                    localItem type_buff = null;
                    LocalConifg.getInstance().getLocalItem("type_buff", (uint)propertyid, out type_buff);
                    if (type_buff != null && type_buff.read())
                    {
                        string describe = type_buff.getByColumnName("describe", string.Empty);
                        if (ttt == string.Empty)
                        {
                            ttt = describe + "\n";
                        }
                        else
                        {
                            ttt = ttt + describe;
                        }
                    }
                    type_buff.close();
                }
            }
        }
        type_fashionproperty.close();
        SetInfo(ttt, "third/Label");
        third_label = find.transform.Find("third/Label");

        four.gameObject.SetActive(true);
        Transform label_time = four.transform.Find("Label time");
        if (label_time == null)
        {
            Helper.LogError("Can't find the timelabel");
            return;
        }

        //调整前，三个部分的位置和大小
        float span = third_label.transform.localPosition.y - FTFunctionClass.ComputeLabelSize(third_label.transform).y;
        four.transform.localPosition = new Vector3(0, span, -1f);
        Transform find_bk = find.transform.Find("bk/Sprite kuang");
        // The frame gets a fixed position and scale on every call, so repeated calls do not add
        // up; MoveFunctionBtn may then shrink it by 70 when there are no buttons.
        find_bk.transform.localPosition = new Vector3(-183f, 220f, 0f);
        find_bk.transform.localScale = new Vector3(396f, 400f - span, 1f);

        Transform uppermost = find.transform.Find("Panel button_row");
        uppermost.transform.localPosition = new Vector3(0f, span, 0f);
    }

    //出售当前装备
    private void SaleCloth()
    {
        
    }
    //为详细面板增加品质框
    private void AddColor(Transform find_color, int color)
    {
        // The scale is always set to 73. Only quality values 1 to 5 switch the sprite to
        // 'kuang-N'; any other value keeps the sprite that was already there.
        UISprite uisprite = find_color.gameObject.GetComponent<UISprite>();
        find_color.transform.localScale = new Vector3(73f, 73f, 1f);
        if (color > 0 && color < 6)
        {
            uisprite.spriteName = "kuang-" + color;
        }

    }

    /// <summary>
    /// 移动所有的功能button
    /// </summary>
    private void MoveFunctionBtn()
    {
        // With no active buttons, the detail frame is shortened by 70 and no buttons are laid out;
        // otherwise each button found by FindAllFunctionBtn is placed by the overload below.
        if (this.ActiveBtnNum <= 0)
        {
            if (panelDetail == null)
            {
                panelDetail = transform.Find("Camera/Anchor/Panel out_details");
            }
            Transform find_bk = panelDetail.Find("bk/Sprite kuang");
            find_bk.localScale -= new Vector3(0f, 70f, 0f);
            return;
        }

        if (FindAllFunctionBtn())
        {
            foreach (DetailPropBtn element in this.detailPropBtnArray)
            {
                MoveFunctionBtn(element);
            }
        }
    }

    /// <summary>
    ///这个函数用于装备详细界面的button布局调整
    /// </summary>
    public void MoveFunctionBtn(DetailPropBtn dpb)
    {
        // A null or hidden button keeps its position.
        if (dpb == null || !dpb.showState)
        {
            return;
        }

        // x depends on how many buttons are shown, with index counted from 1. With one button,
        // index 1 goes to 17 and any other index to 0. With two, indices 1 and 2 go to -65 and 84,
        // 149 apart. With three or more, x steps by 120 from -105, giving -105, 15 and 135.
        float x = 0.0f;
        if (this.ActiveBtnNum == 1)
        {
            if (dpb.index == 1)
            {
                x = 17f;
            }
        }
        else if (this.ActiveBtnNum == 2)
        {
            x = -65 + (dpb.index - 1) * 149;
        }
        else
        {
            x = -105 + (dpb.index - 1) * 120;
        }
        dpb.transform.localPosition = new Vector3(x, firstBtnPos.y, firstBtnPos.z);
    }
    #endregion
}
