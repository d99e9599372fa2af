/*
 * Shows the detail panel for one item, taken from the player's bag, from a bare type id, or from
 * another player's equipment, and stacks its rows from top to bottom. ShowProperty picks a path. A
 * LoadIconAndReadDB coroutine loads the icon from the pak file, and ReadDB then stores the ids and
 * calls ReadAndFilterInfo, which fills fixed labels from the type and equip tables and appends
 * sections below a running y cursor. Extra equipment data arrives later through GetEquipExtras and
 * ReceiveDurableForSingle. These set the m_receive and _receivefordurable flags, which the forwait
 * and WaitForDurable coroutines poll before they finish the layout. Function buttons, panel fades,
 * item comparison, unequipping and the smithy and seal windows all work from the same panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;
using System;

/// <summary>
/// Every lookup goes through fixed child paths under "Camera/Anchor", and most results are used
/// without a null check. Renaming or moving a child in the prefab therefore breaks the Find calls
/// that depend on it.
/// </summary>
public class ShowObjectPropery : UtilityDialog
{
    /// <summary>
    /// Bag model. Start stops early when it is missing, and OpenRelieveSeal notifies it with
    /// "SetIfSealOpen".
    /// </summary>
    bag_info_model localmodel;
    /// <summary>
    /// Equipment-extras model. It answers cached lookups (FindEquipByGmid, ReadAppendProperty,
    /// FindEquipGemHoleInfoByGMid) and carries the detail and durability requests sent from this
    /// dialog.
    /// </summary>
    EquipExtras_Model eqmodel;

    /// <summary>
    /// Request handshake for equipment details. m_send marks a request sent by ReadAndFilterInfo,
    /// and m_receive is set by GetEquipExtras. When both are false, cached data is read at once.
    /// When m_send is true and m_receive false, forwait has to poll for the reply.
    /// </summary>
    private bool m_send;
    private bool m_receive;
    /// <summary>
    /// Set together by ReceiveDurableForSingle and consumed and reset by WaitForDurable, which
    /// shows cur_single_durable against the table maximum.
    /// </summary>
    private bool _receivefordurable;
    private int cur_single_durable;
    /// <summary>
    /// Equip slot index taken from the "equipplace" column of the equip table. compare reads the
    /// worn item at this grid of the dress bag.
    /// </summary>
    private int m_place;
    private BagObject m_bagobject;
    /// <summary>
    /// Running y cursor for the detail layout. Each appended section subtracts its height, so the
    /// value grows more negative downward, and the final value decides the background height and
    /// the button row position.
    /// </summary>
    private float now_y_position;

    public BagObject Bo
    {
        get { return m_bagobject; }
    }

    /// <summary>
    /// Equipment data for an item that is not in the player's bag. Start seeds it with an empty
    /// instance, and GetEquipExtras replaces it only when m_Inbag is false.
    /// </summary>
    GM_ExDressableData m_dressdata;
    BagObject Equip_obj;
    SmithyManager sm;
    Equip_Extra_Info m_equipextra;
    private Transform panelDetail;

    /// <summary>
    /// Stores one static callback. Start invokes it with the detail panel's game object, and
    /// OnDestroy clears it, so it must be registered again before each dialog instance reaches
    /// Start.
    /// </summary>
    public static void RegistCallback( EventHandler callback)
    {
        openWinCallback = callback;
    }

    private static EventHandler openWinCallback;

    //Moving button class
    Vector3 firstBtnPos = new Vector3(-357, -65, -1);

    public ShowObjectPropery()
	{
		
	}

    /// <summary>
    /// Plays the open sound, restores the panel to the shared ShowProperyDialog.pos, and only then
    /// clamps it to the screen, because AdativeToScreen measures the panel's current position.
    /// </summary>
    void Awake()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
                     
        panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        panelDetail.localPosition = ShowProperyDialog.pos;     //暂时找回位置

        AdativeToScreen();
        Helper.Log(panelDetail.transform.localPosition + "Awake");
    }

	/// <summary>
	/// Start runs after Awake, so panelDetail is already found when the drag panel is reset and the
	/// open callback fires.
	/// </summary>
	void Start()
	{
        m_dressdata = new GM_ExDressableData();
        eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        // The registered names are the same as the handler methods GetEquipExtras and
        // ReceiveDurableForSingle further down.
        eqmodel.RegisterViewObject("GetEquipExtras", gameObject);
		localmodel = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        // Without a bag model, Start also skips the durability registration, the database open,
        // the m_equipextra lookup and the open callback. ReadAndFilterInfo later reads
        // m_equipextra, and OpenRelieveSeal reads localmodel.
        if (localmodel == null)
        {
            return;
        }
        eqmodel.RegisterViewObject("ReceiveDurableForSingle", gameObject);
        
        LoadDataFromDB();

        //每次让这个窗口出生的时候归位
        Transform panel_drag = panelDetail.Find("Panel drag");
        if (panel_drag != null)
        {
            // Returns the scrolled content to its origin so that a reopened dialog does not keep
            // the previous scroll offset.
            panel_drag.transform.localPosition = Vector3.zero;
        }      
		m_equipextra = Equip_Extra_Info.getinstance();

        if (openWinCallback != null)
        {
            // The callback receives the detail panel's game object, so a listener can act on the
            // panel itself.
            openWinCallback(panelDetail.gameObject);
        }
	}

    /// <summary>
    /// Clearing the static field ends the registration together with this instance, so a later
    /// dialog does not fire a stale listener.
    /// </summary>
    void OnDestroy()
    {
        openWinCallback = null;
    }

    /// <summary>
    /// Keeps at least 200 pixels between the frame sprite and the right screen edge. For example,
    /// with a width of 1280 and the frame at screen x 1200, 1200 + 200 &gt; 1280, so the panel's
    /// pivot moves to screen x 1080 and keeps its y and depth.
    /// </summary>
    void AdativeToScreen()
    {
        Transform scale = panelDetail.transform.Find("background/Sprite kuang");
        int ScreenWidth = Screen.width;
        Camera cam = transform.Find("Camera").GetComponent<Camera>();
        int ScaleLocation = (int)cam.WorldToScreenPoint(scale.transform.position).x;
        if (ScaleLocation + 200 > ScreenWidth )
        {
            Vector3 panelScreen = cam.WorldToScreenPoint(panelDetail.transform.position);
            panelDetail.transform.position = cam.ScreenToWorldPoint(new Vector3(ScreenWidth - 200, panelScreen.y, panelScreen.z));
        }
    }


	#region Inherit
    //接口函数 派生
	public void InitParameter(long gmid, int roleid, bool if_stop, bool Inbag)
	{
		base.InitParameter(gmid, roleid, if_stop,Inbag);
	}

	public void InitParameter(long gmid, int roleid, uint typeid, bool if_stop, bool Inbag)
	{
		base.InitParameter(gmid, roleid, typeid, if_stop, Inbag);
	}

	#endregion
	
	/// <summary>
	/// Opens the local "game.db" through LocalConifg. Start ignores the return value, so a failure
	/// shows up only as the logged error.
	/// </summary>
	bool LoadDataFromDB()
	{
		bool getdb = LocalConifg.getInstance().open("game.db");
		if (!getdb)
		{
			Debug.LogError("open database failed");
		}
		return getdb;
	}

	#region ShowProperty

	/// <summary>
	/// Which overload runs depends on what the dialog was asked to show. typeIdCount shows a table
	/// entry with a count, and gmid shows one concrete item by gmid.
	/// </summary>
	public override void ShowProperty()
	{
		base.ShowProperty();
		//根据其展示物体加载数据类型

		if (dot == DisplayObjectType.typeIdCount)
		{
			ShowProperty(m_typeid, goodsNum);
		}
		else if (dot == DisplayObjectType.gmid)
		{
			ShowProperty(m_gmid);
		}
		else
		{
			//NPC Shop
		}
	}

    //看看从哪个示意发了请求
	protected override void ShowProperty(long gmid)
	{
        Helper.Log("ShowProperty");
		// A gmid of zero or less shows nothing, and the panel keeps whatever it showed before.
		if (gmid <= 0)
		{
			return;
		}
        // Bag items resolve to a BagObject, so seal, bind and durability can be read. Any other
        // gmid, such as one linked from chat, goes through the type-id path with m_typeid and
        // m_gmid.
        if (m_Inbag)
        {
            m_bagobject = PlayerBagManager.getInstance().GetObjectByGmid(gmid);
            StartCoroutine(LoadIconAndReadDB(m_bagobject, "Panel out_details"));
        }
        else
        {
            StartCoroutine(LoadIconAndReadDB(m_typeid, m_gmid, "Panel out_details"));
        }
	}

	/// <summary>
	/// Shows a table entry by type id alone. m_gmid is not changed here.
	/// </summary>
	protected override void ShowProperty(uint typeId,int goodsNum)
	{
		StartCoroutine(LoadIconAndReadDB(typeId, "Panel out_details"));
	}

	/// <summary>
	/// Icon first, text second: the coroutine waits for the pak texture before ReadDB runs, so the
	/// text rows fill in at least one frame after the call.
	/// </summary>
	private IEnumerator LoadIconAndReadDB(uint typeId, string panelname)
    {
        Helper.Log("LoadIconAndReadDB");
		Transform find_panel = transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));

		// Also resets the panel position here, because this path can run without Awake having
		// moved the panel for the current item.
		find_panel.localPosition = ShowProperyDialog.pos;

        Transform find_show = find_panel.Find("first/GameObject contain/show");
		UITexture show_texture = find_show.GetComponent<UITexture>();

        if (show_texture == null)
        {
            Debug.LogError("Can't get the contain's texture");
        }
        else
        {
            //读表,得到全路径
            Local_Type_Object type_obj = Local_Type_Object.getInstance();
            // Icon paths are "icon/" plus the type's m_objecticon. For example, "abc" becomes
            // "icon/abc".
            string icon_name = string.Join("/", new string[] { "icon", type_obj.GetObj(typeId).m_objecticon });
            //读表结束
            find_show.transform.localScale = new Vector3(64, 64, 1);
            // The holder object receives the loaded texture, because an iterator method cannot
            // return a value or take out parameters.
            TextureHolder holder = new TextureHolder();
            // Yielding on the nested coroutine suspends this one until the pak load has finished.
            yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
            show_texture.mainTexture = holder.m_Texture;
            //读取数据库信息,以及设置显示方式
        }
		// ReadDB runs even when the show texture is missing, so the text still fills when the icon
		// slot is misconfigured.
		ReadDB(typeId, panelname);
	}

    /// <summary>
    /// Bag variant. The type id comes from the BagObject, and ReadDB(bo) also stores the object's
    /// gmid and the object itself for the seal and bind checks.
    /// </summary>
    private IEnumerator LoadIconAndReadDB(BagObject bo, string panelname)
    {
        if (panelDetail == null)
        {
            panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        }
        panelDetail.localPosition = ShowProperyDialog.pos;

		Transform find_panel = transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));
		Transform find_show = find_panel.Find("first/GameObject contain/show");
		UITexture show_texture = find_show.GetComponent<UITexture>();
        if (show_texture == null)
        {
            Debug.LogError("Can't get the contain's texture");
        }
        else
        {
            //读表,得到全路径
            Local_Type_Object type_obj = Local_Type_Object.getInstance();
            string icon_name = string.Join("/", new string[] { "icon", type_obj.GetObj(bo.ObjetType).m_objecticon });
            //读表结束
			find_show.transform.localScale = new Vector3(64, 64, 1);
			TextureHolder holder = new TextureHolder();
			yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
			show_texture.mainTexture = holder.m_Texture;
            //读取数据库信息
        }
		ReadDB(bo, panelname);
    }
     
	//还是把第一个循环里面的显示工作拿出来做一个子函数
    private IEnumerator LoadIconAndReadDB(uint typeid, long gmid, string panelname)
    {
        // The closing ReadDB call passes only the type id, so ReadAndFilterInfo uses m_gmid as
        // already set on the dialog, which is the field ShowProperty(long) passes in.
        if (panelDetail == null)
        {
            panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        }
        panelDetail.localPosition = ShowProperyDialog.pos;
        //读图片,读表,实例化
		Transform find_panel = transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));
		Transform find_show = find_panel.Find("first/GameObject contain/show");
		UITexture show_texture = find_show.GetComponent<UITexture>();

        if (show_texture == null)
        {
            Debug.LogError("Can't get the contain's texture");
        }
        else
        {
            //读表,得到全路径
            Local_Type_Object type_obj = Local_Type_Object.getInstance();
            string icon_name = string.Join("/", new string[] { "icon", type_obj.GetObj(typeid).m_objecticon });
            //读表结束
			//读表时候的显示
			find_show.transform.localScale = new Vector3(64, 64, 1);
			TextureHolder holder = new TextureHolder();
			yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
			show_texture.mainTexture = holder.m_Texture;
        }
        //读图片,读表,实例化
        ReadDB(typeid, panelname);
    }

    /// <summary>
    /// Builds "Camera/Anchor/&lt;panel&gt;/&lt;line&gt;/&lt;label&gt;". For example, panel "Panel
    /// out_details", line "first" and label "Label name" address the name label. A missing object
    /// or a missing UILabel is skipped without any message.
    /// </summary>
    public void SetInfo(string txt, string line, string labelname, string panel_name)
    {
        Transform find_information = transform.Find(string.Join("/", new string[] { "Camera/Anchor", panel_name, line, labelname }));
		if (find_information == null)
		{
			return;
		}
        GameObject information = find_information.gameObject;
        if (information == null)
        {
            return;
        }
        UILabel information_lable = information.GetComponent<UILabel>();
        if (information_lable == null)
        {
            return;
        }
        information_lable.text = txt;
    }

    public void close()
    {
        // "send" is the string EquipReadKey.send.ToString() produces for SendForEquipDetails, so
        // closing also removes a loading indicator that is still waiting for a reply.
        Wait.stopWait("send");
        UiEvent_Bag ui = UiEvent_Bag.getintance();
        if( ui != null  )
        {
            // The bag window's UI camera is found through its parents, so this works whatever
            // child holds the UiEvent_Bag component.
            UICamera uicamera = NGUITools.FindInParents<UICamera>(ui.gameObject);
            if( uicamera != null )
            {
                // The bag's UI camera takes events from the UI layer (8) only again.
                uicamera.eventReceiverMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI);
            }
            
        }
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // The dialog closes through the ShowProperyDialog singleton rather than by destroying its
        // own game object.
        ShowProperyDialog.getInstance().close();
    }

    #endregion

    //任务号 1013    
	void OpenOutfitCloth()
	{
        // Opens the outfit window as a sub-window of the character manager's scene.
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/outfit_cloth_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop));
	}

	/// <summary>
	/// Compares against whatever is worn in slot m_place, so ReadAndFilterInfo must have read the
	/// equip table first. With m_place still at 0, grid 0 is used.
	/// </summary>
	void compare()
	{
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
		BagObject target = bag.getGridByIndex(m_place);
		if (target == null)
		{
            // An empty slot has nothing to compare with, so the player only gets the localized
            // "compare 0" prompt.
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("compare 0"));
			return;
		}
		
		Transform find = this.gameObject.transform.Find("Camera/Anchor/Panel compared");
		if (find != null)
		{
			// A comparison panel that is already visible is left alone, which avoids restarting
			// its fade and reading it again.
			if (find.gameObject.activeSelf)
			{
				return;
			}
			//tween之后调用了这个
            PanelOutIn("Panel compared", true);

			ForPanelCompared fpc = ForPanelCompared.getinstance();
			// The comparison panel reads the worn item's own gmid and type, not those of the item
			// shown here.
			fpc.StartRead(target.GMID, target.ObjetType);
		}
		else
		{
            PanelOutIn("Panel compared", true);

			ForPanelCompared fpc = ForPanelCompared.getinstance();
            fpc.StartRead(target.GMID, target.ObjetType);
		}
	}

    /// <summary>
    /// The fade-out ends in OnPanelOutFinished, which deactivates each faded panel object.
    /// </summary>
    void CloseCompare()
    {
        PanelOutIn("Panel compared", false);
    }

	#region Inherit

    #region magic logic

    /// <summary>
    /// Closes the outfit window and this dialog before opening the unseal window, so the unseal
    /// window is the only one left open.
    /// </summary>
    public void OpenRelieveSeal()
    {
        Ui_Outfit_Cloth outfitCloth = Ui_Outfit_Cloth.getinstance();
        if (outfitCloth != null)
        {
            if (outfitCloth.gameObject.activeSelf)
            {
                outfitCloth.CloseWindow();
            }
        }
        close();

        // Tells the bag model that the seal window is open.
        localmodel.notifyfunction("SetIfSealOpen", true);

        //封印解除引导
        int index = (int)LocalGuidelines.NG_MagicDeblocking;
        // Checks the array length before indexing, so a guide table shorter than
        // NG_MagicDeblocking counts as "not in this guide".
        if (Guide_Model.guide_num != null && Guide_Model.guide_num.Length > index && Guide_Model.guide_num[index])
        {
            Guidance guidancelocal = Guidance.getinstance();
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_MagicDeblocking);
            guidancelocal.UnRegisterViewObjectForComplete(LocalGuidelines.NG_MagicDeblocking, 1);
        }

        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // Opens in whatever scene is current, unlike OpenOutfitCloth, which takes its scene from
        // the character manager.
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/relieve_seal_ui", GTWindow.WindowLayer.SubWindow, typeof(foropengoodswindow));
    }

    #endregion


    #region panel tween

    /// <summary>
    /// Ease-out curve: it starts at 0 with an out-tangent of 3 and ends flat at 1, so fades move
    /// fast at first and settle slowly.
    /// </summary>
    static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f) });
    /// <summary>
    /// X_POSITION is the local x of the left text column used for section labels. HEIGHT is the
    /// vertical gap left above each appended section.
    /// </summary>
    static readonly float X_POSITION = -420f;
    static readonly float HEIGHT = 40f;

    /// <summary>
    /// The tween's onFinished hook. Deactivating only when the fade ends keeps the panel visible
    /// while it fades.
    /// </summary>
    private static void OnPanelOutFinished(UITweener t)
    {
        GameObject go = t.gameObject;
        go.SetActive(false);
    }


    /// <summary>
    /// Acts only on a real change of state: a fade-out runs only if the panel is active, and a
    /// fade-in only if it is inactive. Repeated calls in the same direction do nothing.
    /// </summary>
    private void PanelOutIn(string panelName, bool isIn)
    {
        GameObject panel = gameObject.transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelName })).gameObject;
        if (panel.activeSelf)
        {
            if (!isIn)
            {
                // The true argument includes inactive child panels, so every UIPanel under the
                // root gets a tween.
                UIPanel[] panels = panel.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in panels)
                {
                    TweenAlpha alpha = p.gameObject.GetComponent<TweenAlpha>();
                    if (alpha != null)
                    {
                        // The previous tween is removed first, so an earlier fade cannot keep
                        // driving alpha against the new one.
                        Destroy(alpha);
                    }

                    alpha = p.gameObject.AddComponent<TweenAlpha>();
                    alpha.from = 1.0f;
                    alpha.to = 0f;
                    alpha.duration = 0.5f;
                    alpha.animationCurve = mTweenCurve;
                    // Only the fade-out deactivates on completion. The fade-in leaves the panels
                    // active at full alpha.
                    alpha.onFinished = OnPanelOutFinished;

                    // Sets the alpha right away, so the panel does not show its old alpha before
                    // the tween's first update.
                    p.alpha = alpha.from;
                }
            }
        }
        else
        {
            if (isIn)
            {
                UIPanel[] panels = panel.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in panels)
                {
                    // Each UIPanel's own game object is activated before its fade-in starts from
                    // 0.
                    p.gameObject.SetActive(true);
                    TweenAlpha alpha = p.gameObject.GetComponent<TweenAlpha>();
                    if (alpha != null)
                    {
                        Destroy(alpha);
                    }

                    alpha = p.gameObject.AddComponent<TweenAlpha>();
                    alpha.from = 0f;
                    alpha.to = 1f;
                    alpha.duration = 0.5f;
                    alpha.animationCurve = mTweenCurve;

                    p.alpha = alpha.from;
                }
            }
        }
    }

    #endregion

  
	#region  通过读表读数据库的方式。将属性 显示。
    /// <summary>
    /// typeId is unsigned, so the check only rejects 0. A rejected id logs an error and leaves the
    /// panel as it was.
    /// </summary>
    void ReadDB(uint typeId,string panelname)
	{
        if (typeId <= 0)
		{
			Debug.LogError("something wrong happen to your request");
			return;
		}

		//使用服务器变量存下typeid
		m_typeid = typeId;
		ReadAndFilterInfo(panelname);
        MoveFunctionBtn();
	}

    /// <summary>
    /// Also stores the gmid, which ReadAndFilterInfo uses to look up bag data and to request
    /// details.
    /// </summary>
    void ReadDB(uint typeId, long gmid, string panelname)
    {
        if (typeId <= 0)
        {
            Debug.LogError("something wrong happen to your request");
            return;
        }

        //使用服务器变量存下typeid
        m_typeid = typeId;
        m_gmid = gmid;
        ReadAndFilterInfo(panelname);
        MoveFunctionBtn();
    }

    /// <summary>
    /// Stores the object as well, because ReadAndFilterInfo reads its seal and bind fields.
    /// </summary>
    void ReadDB(BagObject bo, string panelname)
    {
        if (bo == null)
        {
            Debug.LogError("something wrong happen to your request");
            return;
        }

        //使用服务器变量存下typeid
        m_typeid = bo.ObjetType;
        m_gmid = bo.GMID;
        m_bagobject = bo;
        ReadAndFilterInfo(panelname);
        MoveFunctionBtn();
    }

    /// <summary>
    /// Opens the smithy upgrade window for m_gmid and closes the NPC window first. ifOnBody is true
    /// for any object whose bag type converts to a non-negative int.
    /// </summary>
    void OpenReience()
    {
        NPCShop_DataManager.GetInstance().CloseNpcWindow();

        Smithy_Model model = (Smithy_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy);
        BagObject o = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);

        bool ifOnBody = false;

        if ((int)o.CurBagType >= 0)
        {
            ifOnBody = true;
        }

        bool isSuccess = false;
        // The bag and outfit windows close only when the smithy window reports that it opened.
        isSuccess = model.OpenSmithyWindow(SmithyType.equipUp, ifOnBody, m_gmid);
        if (isSuccess)
        {
            UiEvent_Bag uieByBag = UiEvent_Bag.getintance();
            if (uieByBag != null)
            {
                uieByBag.close();
            }
            Ui_Outfit_Cloth uioc = Ui_Outfit_Cloth.getinstance();
            if (uioc != null)
            {
                uioc.CloseWindow();
            }
        }
    }

    /// <summary>
    /// Fills the panel in a fixed order: start the data requests, clear the clones from the last
    /// showing, fill the name, level, price and table rows, add the seal or smithy sections below
    /// now_y_position, then size the frame. The smithy sections finish later through forwait when a
    /// reply is still pending.
    /// </summary>
    void ReadAndFilterInfo(string panelname)
	{
        bool ifInBody = false;

        //自己读装备二进制,显示Equip.db魂晶槽和魂力的内容
        if (m_Inbag)
        {
            // The item counts as worn when it lies in the dress bag, which turns on the "already"
            // marker below.
            BagObject o = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
            if (o != null && o.CurBagType == BagType.BT_Dress)
            {
                ifInBody = true;
            }

            ForExtraDetails f = new ForExtraDetails();
            f.roleid = FTPlayerLocal.roleInfo.m_RoleID;
            f.gmid = m_gmid;
            // A durability request goes out every time a bag item is shown. Its reply reaches
            // ReceiveDurableForSingle, which WaitForDurable polls.
            eqmodel.notifyfunction("SendEquipSingleDurable", f);

            // Details are requested only when the model has nothing cached for this gmid and the
            // item is unsealed. Cached or sealed items set both flags false, so the cached data is
            // drawn at once.
            if (!eqmodel.FindEquipByGmid(m_gmid) && m_bagobject.seal == 0)
            {
                SendForEquipDetails(FTPlayerLocal.roleInfo.m_RoleID, m_gmid);
                m_send = true;
                m_receive = false;
            }
            else
            {
                m_send = false;
                m_receive = false;
            }
        }
        //别人装备(来自聊天)
        else
        {
            // A foreign item with no gmid cannot be requested, so both flags stay false and only
            // the table data is shown.
            if (m_gmid == 0)
            {
                m_send = m_receive = false;
            }
            else
            {
                SendForEquipDetails(m_roleid, m_gmid);
                m_send = true;
                m_receive = false;
            }
            
        }
		// first_number holds the colour grade, second_number the equip grade and third_number the
		// y of the last stat row.
		int first_number = 0;
		int second_number = 0;
		int third_number = 0;
		Transform find_panel = transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));
        // Resets the scroll position before the content is rebuilt, so the new rows start at the
        // top.
        UIDraggablePanel a = find_panel.Find("Panel drag").GetComponent<UIDraggablePanel>();
        if (a != null)
        {
            a.ResetPosition();
        }

		Transform find_control = find_panel.Find("Panel drag/control");

		// Only a missing "parent" template stops the method. The other missing children are
		// logged, and the method carries on.
		Transform find_third = find_control.Find("third");
		if (find_third == null)
		{
			Debug.LogError("Can't find third gameobject");
		}
		Transform find_first = find_panel.Find("first");
		if (find_first == null)
		{
			Debug.LogError("Can't find second gameobject");
		}
		Transform find_second = find_control.Find("second");
		if (find_second == null)
		{
			Debug.LogError("Can't find first gameobject");
		}
        // "parent" is the template that copythird and the seal section clone for each appended
        // section.
        Transform find_secondparent = find_control.Find("parent");
        if (find_secondparent == null)
        {
            Debug.LogError("Can't find parent gameobject");
            return;
        }


        // Collects the clones left from the last showing. The four templates under control stay,
        // and the gem template's "BS" and "bk" are kept but hidden.
        List<GameObject> listGameObj = new List<GameObject>();
        foreach (Transform child in find_control)
        {
            if (child.name != "parent" && child.name != "second" && child.name != "third" && child.name != "AddBaoShiTemplate")
            {
                listGameObj.Add(child.gameObject);
            }
        }
        Transform t_AddBaoShi = find_control.transform.Find("AddBaoShiTemplate");
        foreach (Transform child in t_AddBaoShi)
        {
            if (child.name != "BS" && child.name != "bk")
            {
                listGameObj.Add(child.gameObject);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }

        // DestroyImmediate rather than Destroy, because later Find calls such as "miaoshu/Label"
        // must not find a stale clone whose removal would wait until the end of the frame.
        for (int index = 0; index < listGameObj.Count; index++)
        {
            DestroyImmediate(listGameObj[index]);
        }

        string line_first = find_first.name;
		// The path is built from the hierarchy. control's parent is "Panel drag" and second's
		// parent is control, so this gives "Panel drag/control/second".
		string line_second = string.Join("/", new string[] { find_control.parent.name, find_second.parent.name, find_second.name });

		//读表开始
		localItem equip_table;
		LocalConifg.getInstance().getLocalItem("type_equip", m_typeid, out equip_table);
        Local_Type_Object local_type_object = Local_Type_Object.getInstance();
        Type_Object type_object = local_type_object.GetObj(m_typeid);

        if (type_object != null)
        {
            find_first.Find("GameObject contain/color").gameObject.SetActive(true);
            UISprite sprite = find_first.Find("GameObject contain/color").GetComponent<UISprite>();
            first_number = type_object.m_color;
            // Only colour grades 1 to 5 have a frame sprite, named "kuang-1" to "kuang-5". Any
            // other value hides the frame.
            if (first_number > 0 && first_number < 6)
            {
                sprite.spriteName = "kuang-" + first_number.ToString();
            }
            else
            {
                find_first.Find("GameObject contain/color").gameObject.SetActive(false);
            }
            string col = type_object.s_color;
            // s_color goes in front of the name, which NGUI reads as the label's colour tag.
            SetInfo(string.Join(string.Empty, new string[] { col, type_object.m_name }), line_first, "Label name", panelname);

            Transform isused = find_panel.transform.Find("first/GameObject contain/Panel/already");
            if (ifInBody)
            {
                if (isused != null)
                {
                    isused.gameObject.SetActive(true);
                }
            }
            else
            {
                if (isused != null)
                {
                    isused.gameObject.SetActive(false);
                }
            }

            // The required level turns red when the player's level is below it. Both variants
            // begin with a newline.
            if (FTPlayerLocal.roleInfo.m_Level < type_object.m_usedlevel)
            {
                SetInfo(string.Join(string.Empty, new string[] { "[FF0202]","\n", type_object.m_usedlevel.ToString(), Localization.Localize("above") }), line_second, "Label level", panelname);
            }
            else
            {
                SetInfo(string.Join(string.Empty, new string[] { "\n", type_object.m_usedlevel.ToString(), Localization.Localize("above") }), line_second, "Label level", panelname);
            }

            SetInfo(type_object.m_sellgold.ToString(),line_second, "Label sale",panelname);
        }
		// A failed open or read skips all the table rows, leaving m_place and second_number
		// unchanged and third_number at 0.
		if (equip_table != null && equip_table.read())
		{
			//设置到数值到指定label

            //hard
            
			SetInfo("\n" + equip_table.getByColumnName("maxdurability", 0).ToString(), line_second, "Label hard", panelname);

            //equip place
			m_place = equip_table.getByColumnName("equipplace", 0);
			// Slot, profession and type texts are localization keys made from a word and the table
			// value, such as "position 3" for equip place 3.
			string equip_pos = Localization.Localize(string.Join(" ", new string[] { "position", equip_table.getByColumnName("equipplace", 0).ToString() }));
			

            SetInfo(equip_pos, line_second, "Label position", panelname);

			SetInfo(equip_table.getByColumnName("attspeed", 0).ToString(), line_second, "Label attack_speed", panelname);

			string pro = Localization.Localize(string.Join(" ", new string[] { "professional", equip_table.getByColumnName("profession", 0).ToString() }));
            // An item the player's profession cannot use gets its profession text in red.
            if (!FTFunctionClass.WhetherProfessionSuit(m_typeid))
            {
                pro = "[FF0202]" + pro;
            }
			SetInfo(pro, line_second, "Label profession", panelname);

			string equiptype = Localization.Localize(string.Join(" ", new string[] { "type", equip_table.getByColumnName("equiptype", 0).ToString() }));
			SetInfo(equiptype, line_second, "Label type", panelname);

            // In the path for items outside the bag, an equip grade of 3 selects the seal
            // presentation.
            second_number = equip_table.getByColumnName("equipgrade", 0);
            
			// Removes the earlier stat rows, whose names start with "en". GetComponentsInChildren
			// includes "third" itself, and every name must have at least two characters for
			// Substring to succeed.
			Transform[] gameObjs = find_third.GetComponentsInChildren<Transform>();
			foreach (Transform game in gameObjs)
			{
				string name = game.gameObject.name.Substring(0, 2);
				if (name == "en")
				{
					Destroy(game.gameObject);
				}
			}
			
            Transform label_anchor = find_third.transform.Find("Label left");
			int label_number = 0;
			Transform clone_label = label_anchor;
			int label_x = -420;
            // Stat columns start at index 13, and the last column is left out. Each positive value
            // becomes one row.
            for (int i = 13; i < equip_table.ColumnCount - 1; ++i)
			{
				int number;
				if ((number = equip_table.getByIndex(i, 0)) > 0)
				{
					label_number++;
                    string name = equip_table.getColumnNameByIndex(i).ToString();

					//clone -3
					clone_label = label_anchor.transform;
					label_x = -420;
					GameObject clone_game_just = Instantiate(clone_label.gameObject)as GameObject;
                    // The row is named by the fight attribute's name. The smithy readers later
                    // Find that name to place the "+N" bonus beside the row.
                    clone_game_just.name = SmithyManager.GetInstance().GetFightAttributeByName(name).ToString();
                    // Rows are 26 units apart from y 28. For example, three stats sit at 28, 2 and
                    // -24.
                    CloneLabel(
                        clone_game_just,
						new Vector3(label_x, 28 - 26 * (label_number - 1), 0),
						find_third
					);

					UILabel label_num = clone_game_just.GetComponent<UILabel>();
                    label_num.text = string.Join(string.Empty, new string[] { Localization.Localize(name), " +", number.ToString() });
				}
				else
				{
					continue;
				}
			}
			// The y of the last row, or 54 when no stat was positive, because 28 - 26 * (0 - 1) =
			// 54.
			third_number = 28 - 26 * (label_number - 1);
		}

		equip_table.close();
        now_y_position = third_number;

		// Height of the block above the next section. The sections below start at now_y_position -
		// y_size - HEIGHT, and each copythird call replaces y_size with the new label's height.
		float y_size = 25f;//如果这个id是提前预制体，则将这个值写为body的size

        // "five1" is removed so that a leftover copy from an earlier layout does not remain.
        Transform five = find_control.Find("five1");
        if (five != null)
        {
            Destroy(five.gameObject);
        }
        // "Sprite use" is shown when the profession does not match, and "Sprite seal" marks sealed
        // items.
        Transform parent = find_first.Find("GameObject contain/Panel/Sprite use");
        Transform sealObj = find_first.Find("GameObject contain/Panel/Sprite seal");

        
        //通过对比职业字段profession来判断是否职业吻合
        if (m_Inbag)
        {
            string what = string.Empty;
            // Unbound items show the text for the type's pick type. Bound items always show
            // "release 4". An empty localization falls back to "release 0".
            if (m_bagobject.bind == 0)
            {
                what = Localization.Localize(string.Join(" ", new string[] { "release", type_object.m_picktype.ToString() }));
            }
            else
            {
                what = Localization.Localize("release 4");
            }
            if (what == string.Empty)
            {
                what = Localization.Localize("release 0");
            }
            SetInfo(what, line_first, "Label bind", panelname);

            if (FTFunctionClass.WhetherProfessionSuit(m_typeid))
            {
                parent.gameObject.SetActive(false);
            }
            else
            {
                parent.gameObject.SetActive(true);
            }

            // Sealed bag items show only the unseal note. No smithy sections or description are
            // added.
            if (m_bagobject.seal == 1)
            {
                sealObj.gameObject.SetActive(true);
                
                GameObject clone_magic_game = Instantiate(find_secondparent.gameObject)as GameObject;
                clone_magic_game.transform.parent = find_secondparent.transform.parent;
                clone_magic_game.transform.localPosition = Vector3.zero;
                clone_magic_game.transform.localScale = Vector3.one;
                clone_magic_game.name = "forseal";
                clone_magic_game.gameObject.SetActive(true);

                Transform t_title = clone_magic_game.transform.Find("title");
                t_title.gameObject.SetActive(false);
                Transform t_seal = clone_magic_game.transform.Find("Label");
                // The note sits 20 units plus y_size below the stat rows, in the left column.
                t_seal.transform.localPosition = new Vector3(X_POSITION, now_y_position - (int)y_size - 20, 0);
                UILabel l_seal = t_seal.GetComponent<UILabel>();
                l_seal.text = "[FFF000]     " + Localization.Localize("unseal 0");

                // For example, with the cursor at -24 and a 30-unit label, the cursor moves to -24
                // - 30 - 25 - 20 = -99.
                now_y_position = now_y_position - (int)FTFunctionClass.ComputeLabelSize(t_seal).y - (int)y_size - 20;

                Transform panel_drag = find_panel.transform.Find("Panel drag");
                UIDraggablePanel drag = panel_drag.GetComponent<UIDraggablePanel>();

                Transform find_scale = find_panel.transform.Find("background/Sprite kuang");
                // Short content makes the frame 415 - y tall and puts the buttons just below it.
                // At y = -99 the frame is 514 tall, the buttons sit at -89, and dragging and the
                // scroll bar are turned off. Longer content keeps a fixed 618 frame with buttons
                // at -190 and enables scrolling.
                if (now_y_position > -190)
                {
                    find_scale.transform.localScale = new Vector3(400, 415 - now_y_position, 0);
                    //因为整体内容变小了,就向上提了按钮
                    Transform find_button = find_panel.transform.Find("button_row");
                    find_button.transform.localPosition = new Vector3(0, now_y_position + 10, 0);

                    drag.enabled = false;
                    //因为整体内容变小了。就移除了滚动条
                    Transform t_sb = find_panel.transform.Find("Scroll Bar");
                    if (t_sb != null)
                    {
                        t_sb.gameObject.SetActive(false);
                    }
                }
                else
                {
                    find_scale.transform.localScale = new Vector3(400, 618, 0);
                    Transform find_button = find_panel.transform.Find("button_row");
                    find_button.transform.localPosition = new Vector3(0, -190, 0);

                    drag.enabled = true;
                    Transform t_sb = find_panel.transform.Find("Scroll Bar");
                    if (t_sb != null)
                    {
                        t_sb.gameObject.SetActive(true);
                        Transform t_barbg = t_sb.transform.Find("Background");
                        // The scroll bar is shown without its background sprite.
                        t_barbg.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                sealObj.gameObject.SetActive(false);

                // A pending request hands the rest of the layout to forwait. With no request,
                // ReadSmithyInfo reads the cached data at once, sharing the now_y_position field
                // by reference.
                if (m_send && !m_receive)
                {
                    StartCoroutine(forwait(now_y_position, y_size, find_secondparent, panelname));
                }
                else if (m_send == m_receive)
                {
                    ReadSmithyInfo(ref now_y_position, ref y_size, find_secondparent, panelname);
                }
                else
                { }

                // The description and the resize run here only when no reply is pending, because
                // ReadSmithyInfoWaitData adds them itself once forwait sees the reply.
                if (m_send == m_receive)
                {
                    now_y_position = now_y_position - (int)y_size - HEIGHT;
                    y_size = copythird(find_secondparent, "miaoshu", now_y_position, type_object.m_describe);
                    Transform t_label = find_control.transform.Find("miaoshu/Label");
                    // Reduces the description's collider to a unit box at its centre.
                    BoxCollider l_box = t_label.GetComponent<BoxCollider>();
                    l_box.center = new Vector3(0, 0, 0);
                    l_box.size = Vector3.one;

                    now_y_position = now_y_position - (int)FTFunctionClass.ComputeLabelSize(t_label).y;

                    Transform panel_drag = find_panel.transform.Find("Panel drag");
                    UIDraggablePanel drag = panel_drag.GetComponent<UIDraggablePanel>();

                    Transform find_scale = find_panel.transform.Find("background/Sprite kuang");
                    if (now_y_position > -190)
                    {
                        find_scale.transform.localScale = new Vector3(400, 415 - now_y_position, 0);
                        Transform find_button = find_panel.transform.Find("button_row");
                        find_button.transform.localPosition = new Vector3(0, now_y_position + 10, 0);

                        drag.enabled = false;
                        Transform t_sb = find_panel.transform.Find("Scroll Bar");
                        if (t_sb != null)
                        {
                            t_sb.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        find_scale.transform.localScale = new Vector3(400, 618, 0);
                        Transform find_button = find_panel.transform.Find("button_row");
                        find_button.transform.localPosition = new Vector3(0, -190, 0);

                        drag.enabled = true;
                        Transform t_sb = find_panel.transform.Find("Scroll Bar");
                        if (t_sb != null)
                        {
                            t_sb.gameObject.SetActive(true);
                            Transform t_barbg = t_sb.transform.Find("Background");
                            t_barbg.gameObject.SetActive(false);
                        }
                    }
                }
            }

            //装备评分
            Equip_Info ei = new Equip_Info();
			// Reads the equipment score from Equip_Extra_Info by the bag object's gmid.
			m_equipextra.m_equip_extra.TryGetValue(m_bagobject.GMID, out ei);
            // With no score entry the method ends here, so WaitForDurable never starts and the
            // durability label keeps the table maximum.
            if (ei == null)
            {
                Debug.LogError("PLease check out");
                return;
            }
            if (ei != null)
            {
                Helper.Log("m_typeid" + m_typeid + "gmid" + ei.gmid + "grade " + ei.grade);
            }
			// The score is drawn as digit sprites under "first/score/equip_score".
			DrawNumber("Camera/Anchor/" + panelname + "/first/score/equip_score/", ei.grade.ToString());

            // Durability finishes in the background once ReceiveDurableForSingle has answered.
            StartCoroutine(WaitForDurable());
        }
        else
        {
            string what = string.Empty;
            // Items outside the bag have no bind state to read, so only the type's pick type
            // decides the text.
            what = Localization.Localize(string.Join(" ", new string[] { "release", type_object.m_picktype.ToString() }));
            if (what == string.Empty)
            {
                what = Localization.Localize("release 0");
            }
            SetInfo(what, line_first, "Label bind", panelname);

            if (FTFunctionClass.WhetherProfessionSuit(m_typeid))
            {
                parent.gameObject.SetActive(false);
            }
            else
            { 
                parent.gameObject.SetActive(true); 
            }

            // No resize follows the seal note in this path, so the frame keeps its size from the
            // last layout.
            if (second_number == 3)
            {
                sealObj.gameObject.SetActive(true);

                GameObject clone_magic_game = Instantiate(find_secondparent.gameObject) as GameObject;
                clone_magic_game.transform.parent = find_secondparent.transform.parent;
                clone_magic_game.transform.localPosition = Vector3.zero;
                clone_magic_game.transform.localScale = Vector3.one;
                clone_magic_game.name = "forseal";
                clone_magic_game.gameObject.SetActive(true);

                Transform t_title = clone_magic_game.transform.Find("title");
                t_title.gameObject.SetActive(false);
                Transform t_seal = clone_magic_game.transform.Find("Label");
                t_seal.transform.localPosition = new Vector3(X_POSITION, now_y_position - (int)y_size - 20, 0);
                UILabel l_seal = t_seal.GetComponent<UILabel>();
                l_seal.text = "[FFF000]     " + Localization.Localize("unseal 0");

                now_y_position = now_y_position - (int)FTFunctionClass.ComputeLabelSize(t_seal).y - (int)y_size - 20;
            }
            else
            {
                if (m_send && !m_receive)
                {
                    StartCoroutine(forwait(now_y_position, y_size, find_secondparent, panelname));
                }
                else if (m_send && m_receive)
                {
                    // Both flags true means the reply arrived while the request was being sent, so
                    // the foreign data can be drawn at once.
                    ReadSmithyOtherInfoWaitData(ref now_y_position, ref y_size, find_secondparent, panelname);
                }
                else
                {
                    // Without any foreign data there is no score to show, so only the description
                    // is added.
                    Transform t_x = find_first.Find("score");
                    if (t_x != null)
                    {
                        t_x.gameObject.SetActive(false);
                    }

                    now_y_position = now_y_position - (int)y_size - HEIGHT;
                    y_size = copythird(find_secondparent, "miaoshu", now_y_position, type_object.m_describe);
                    Transform t_label = find_control.transform.Find("miaoshu/Label");

                    now_y_position = now_y_position - (int)FTFunctionClass.ComputeLabelSize(t_label).y;

                    Transform panel_drag = find_panel.transform.Find("Panel drag");
                    UIDraggablePanel drag = panel_drag.GetComponent<UIDraggablePanel>();

                    Transform find_scale = find_panel.transform.Find("background/Sprite kuang");
                    // The resize applies only to the main detail panel, whose frame and button row
                    // these paths expect.
                    if (panelname == "Panel out_details")
                    {
                        if (now_y_position > -190)
                        {
                            find_scale.transform.localScale = new Vector3(400, 415 - now_y_position, 0);
                            Transform find_button = find_panel.transform.Find("button_row");
                            find_button.transform.localPosition = new Vector3(0, now_y_position + 10, 0);

                            drag.enabled = false;
                            Transform t_sb = find_panel.transform.Find("Scroll Bar");
                            if (t_sb != null)
                            {
                                t_sb.gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            find_scale.transform.localScale = new Vector3(400, 618, 0);
                            Transform find_button = find_panel.transform.Find("button_row");
                            find_button.transform.localPosition = new Vector3(0, -190, 0);

                            drag.enabled = true;
                            Transform t_sb = find_panel.transform.Find("Scroll Bar");
                            if (t_sb != null)
                            {
                                t_sb.gameObject.SetActive(true);
                                Transform t_barbg = t_sb.transform.Find("Background");
                                t_barbg.gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
        }
	}

    /// <summary>
    /// Shows a loading indicator at a quarter of the screen width and half its height, then sends
    /// role id, gmid and the type id as an int. GetEquipExtras removes the indicator by the same
    /// key.
    /// </summary>
    public void SendForEquipDetails(int roleid, long gmid)
    {
        Vector2 pos = new Vector2(Screen.width/4,Screen.height/2);
        object[] parm = new object[] { roleid, gmid, (int)m_typeid, };
        Wait.showLoad(EquipReadKey.send.ToString(), null, false, pos, false, null);
        eqmodel.notifyfunction("RequestEquipExtras", parm);
    }

    /// <summary>
    /// Polls every 0.2 seconds for at most 100 tries, about 20 seconds. If no reply comes, the
    /// coroutine ends and the label keeps the table maximum.
    /// </summary>
    IEnumerator WaitForDurable()
    {
        for (int i = 0; i < 100; ++i)
        {
            if (!_receivefordurable)
            {
                yield return new WaitForSeconds(0.2f);
            }
            else
            {
                int single_max_durable = 0;
                localItem equip_table;
                // Reads the maximum durability from the equip table again, because the earlier
                // value was written only into the label text.
                LocalConifg.getInstance().getLocalItem("type_equip", m_typeid, out equip_table);
                if (equip_table != null && equip_table.read())
                {
                    single_max_durable = equip_table.getByColumnName("maxdurability", 0);
                }
                equip_table.close();
                // Uses the fixed "Panel out_details" path whatever panel name the layout was built
                // with.
                Transform find_durable = gameObject.transform.Find("Camera/Anchor/Panel out_details/Panel drag/control/second/Label hard");
                UILabel durable_label = find_durable.GetComponent<UILabel>();
                // For example, 35 current against a maximum of 50 shows "35/50" on the second
                // line.
                durable_label.text = "\n" + cur_single_durable.ToString() + "/" + single_max_durable.ToString();
                
                // Resetting both values keeps one reply from being reused by the next
                // WaitForDurable.
                _receivefordurable = false;
                cur_single_durable = 0;
                yield break;
            }
        }

    }

    /// <summary>
    /// Reply handler for the durability request. It only records the value, and WaitForDurable
    /// updates the label on its next poll.
    /// </summary>
    void ReceiveDurableForSingle(GM_Result result)
    {
        _receivefordurable = true;
        cur_single_durable = result.m_Result;
    }

    /// <summary>
    /// An iterator cannot take ref parameters, so the cursor arrives by value. The ref calls below
    /// update this coroutine's copies and not the now_y_position field. The poll has the same
    /// 0.2-second, 100-try limit as WaitForDurable.
    /// </summary>
    IEnumerator forwait(float now_y_position, float y_size, Transform find_parent, string panelname)
    {
        for (int i = 0; i < 100; ++i)
        {
            if (!m_receive)
            {
                yield return new WaitForSeconds(0.2f);
            }
            else
            {
                if (m_Inbag)
                {
                    // Bag items use the cached model data. Foreign items use the m_dressdata that
                    // GetEquipExtras stored.
                    ReadSmithyInfoWaitData(ref now_y_position, ref y_size, find_parent, panelname);
                    yield break;
                }
                else
                { 
                    ReadSmithyOtherInfoWaitData(ref now_y_position, ref y_size, find_parent, panelname);
                    yield break;
                }
            }
        }
    }

    /// <summary>
    /// Draws the cached smithy data for a bag item: "+N" bonuses beside the stat rows, the append
    /// section and the inlaid gems. Adding the description and resizing are left to
    /// ReadAndFilterInfo. When called from there, now_y_position and y_size alias the fields.
    /// </summary>
    void ReadSmithyInfo(ref float now_y_position, ref float y_size, Transform find_parent, string panelname)
    {
        BagObject o = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
        if (o == null)
        {
            return;
        }

        if (sm == null)
        {
            sm = SmithyManager.GetInstance();
        }

        #region renew

        Transform find_first = this.gameObject.transform.Find("Camera/Anchor/" + panelname + "/first");
        Transform find_three = this.gameObject.transform.Find("Camera/Anchor/" + panelname + "/Panel drag/control/third");

        // Keeps the cursor from before these sections, because the append and gem sections are
        // both placed relative to it.
        float tempy = now_y_position;

        EquipInfo menu = SmithyManager.GetInstance().GetEquipInfo(m_gmid);
        Smithy_LocalTable.GetEquipProp(menu);
        Helper.Log(menu.epList.Count);

        for (int x = 0; x < menu.epList.Count; ++x)
        {
            // Only attributes with a positive current value get a bonus label.
            if (menu.epList[x].curValue > 0)
            {
                string att = menu.epList[x].attribute.ToString();
                Transform find_label = find_three.transform.Find(att);

                if (find_label != null)
                {
                    GameObject gl = Instantiate(find_label.gameObject)as GameObject;
                    gl.transform.parent = find_label.transform.parent;
                    // Each bonus copies its stat row's y and sits at x -245, to the right of the
                    // row's text.
                    gl.transform.localPosition = new Vector3(-245, find_label.transform.localPosition.y, find_label.transform.localPosition.z);
                    gl.transform.localScale = new Vector3(20, 20, 20);
                    UILabel l = gl.GetComponent<UILabel>();
                    l.enabled = true;
                    l.text = "[FFF000]+ " + menu.epList[x].curValue.ToString();

                }
            }
        }

        //zhuijia
        string str_fujia_zhuijia = string.Empty;
        str_fujia_zhuijia = eqmodel.ReadAppendProperty(m_gmid);
        if (!string.IsNullOrEmpty(str_fujia_zhuijia))
        {
            // For example, tempy 2 with y_size 25 places the append section at 2 - 40 - 25 = -63.
            now_y_position = tempy - (int)HEIGHT - (int)y_size;
            y_size = copythird(find_parent, "fujia", now_y_position, str_fujia_zhuijia);
            str_fujia_zhuijia = string.Empty;
        }

        //inlay
        int baoshi = 0;
        Transform find_base = base.transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));
        Transform find_control = find_base.Find("Panel drag/control");
        Transform gameobj_bsp = find_control.transform.Find("AddBaoShiTemplate");
        // The gem template is enabled even when no gem follows. "bk" becomes visible only once a
        // gem is drawn.
        gameobj_bsp.gameObject.SetActive(true);
        
        Transform find_tem = gameobj_bsp.transform.Find("BS");
        Transform find_juliao = gameobj_bsp.transform.Find("bk");
         
        if (eqmodel == null)
         {
             eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
         }
         // The hole info has to hold at least maxhole entries, because the loop indexes it up to
         // maxhole - 1.
         GM_ExGemInfo ex_gm = eqmodel.FindEquipGemHoleInfoByGMid(m_gmid);


         if (ex_gm != null && ex_gm.holeinfo != null)
         {
             Local_Type_Object object_info = Local_Type_Object.getInstance();
             for (int index = 0; index < ex_gm.maxhole; index++)
             {
                 int type_gm = ex_gm.holeinfo[index];
                if (type_gm > 0)
                {
                   // Only the first inlaid gem moves the template. Later gems are offset from "BS"
                   // inside it.
                   if (baoshi == 0)
                    {
                        now_y_position = tempy - (int)HEIGHT - (int)y_size;
                        gameobj_bsp.transform.localPosition = new Vector3(0, now_y_position, 0);
                    }

                    find_juliao.gameObject.SetActive(true);
                    Type_Object gmobject = object_info.GetObj((uint)type_gm);   
        			if (gmobject != null)
                    {
                        GameObject gs = Instantiate(find_tem.gameObject) as GameObject;
                        gs.transform.parent = find_tem.transform.parent;
                        // Gems are 90 units apart inside the template, so the third gem sits 180
                        // units below "BS".
                        gs.transform.localPosition = new Vector3(0, find_tem.transform.localPosition.y - 90 * baoshi, 0);
                        gs.transform.localScale = Vector3.one;
                        gs.SetActive(true);

                        UITexture t = gs.transform.Find("showBaoShi").GetComponent<UITexture>();
                        setTexture(t, gmobject.m_objecticon);
                        Transform find = gs.transform.Find("Label");
                        UILabel gsname = find.transform.Find("Name").GetComponent<UILabel>();
                        // In this path the gem name carries its colour prefix.
                        gsname.text = gmobject.s_color + gmobject.m_name;
                        UILabel gsattrib = find.transform.Find("Attribute").GetComponent<UILabel>();
                        GemstoneAppend gsappenobj = GemstoneSet.getInstance().GetGemStoneAppendObjByID((uint)type_gm);

                        // The attribute text is the localized "enFightAttribute <index>" key
                        // followed by " +" and the gem's value.
                        string name_result = Localization.Localize("enFightAttribute " + gsappenobj.m_propertyindex.ToString()) + " +" + gsappenobj.m_propertyvalue + string.Empty;
                        gsattrib.text = name_result;

                        now_y_position = now_y_position - 90;
                        baoshi++;
                    }
                }
            }
        }

        #endregion
    }

    //第二次进这个方法的时候来装备信息、来宝石
    void ReadSmithyInfoWaitData(ref float now_y_position, ref float y_size, Transform find_parent, string panelname)
    {
        // Reply-driven version of ReadSmithyInfo. It draws the append section, the bonuses and the
        // gems, then also adds the description and sizes the frame, because ReadAndFilterInfo
        // skipped them while the reply was pending.
        BagObject o = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
        if (o == null)
        {
            return;
        }

        if (sm == null)
        {
            sm = SmithyManager.GetInstance();
        }

        #region renew
         
        float tempy = now_y_position;

        string str_fujia_zhuijia = string.Empty;
        str_fujia_zhuijia = eqmodel.ReadAppendProperty(m_gmid);
        if (!string.IsNullOrEmpty(str_fujia_zhuijia))
        {
            now_y_position = tempy - (int)HEIGHT - (int)y_size;
            y_size = copythird(find_parent, "fujia", now_y_position, str_fujia_zhuijia);
            str_fujia_zhuijia = string.Empty;
        }

        Transform find_first = this.gameObject.transform.Find("Camera/Anchor/" + panelname + "/Panel drag/control/third");
       

        EquipInfo menu = SmithyManager.GetInstance().GetEquipInfo(m_gmid);
        Smithy_LocalTable.GetEquipProp(menu);
        Helper.Log(menu.epList.Count);

        for (int x = 0; x < menu.epList.Count; ++x)
        {
            if (menu.epList[x].curValue > 0)
            {
                string att = menu.epList[x].attribute.ToString();
                Transform find_label = find_first.transform.Find(att);

                if (find_label != null)
                {
                    GameObject gl = Instantiate(find_label.gameObject) as GameObject;
                    gl.transform.parent = find_label.transform.parent;
                    gl.transform.localPosition = new Vector3(-245, find_label.transform.localPosition.y, find_label.transform.localPosition.z);
                    gl.transform.localScale = new Vector3(20, 20, 20);
                    UILabel l = gl.GetComponent<UILabel>();
                    l.enabled = true;
                    l.text = "[FFF000]+ " + menu.epList[x].curValue.ToString();
                }
            }
        }
         Transform find_base = base.transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));
        Transform find_control = find_base.Find("Panel drag/control");

         int baoshi = 0;
        Transform gameobj_bsp = find_control.transform.Find("AddBaoShiTemplate");
        gameobj_bsp.gameObject.SetActive(true);
        // The template is placed at the current cursor first, so without gems it still sits below
        // the append section.
        gameobj_bsp.transform.localPosition = new Vector3(0, now_y_position, 0);
        Transform find_tem = gameobj_bsp.transform.Find("BS");
        Transform find_juliao = gameobj_bsp.transform.Find("bk");
        Local_Type_Object object_info = Local_Type_Object.getInstance();
       
        if (eqmodel == null)
        {
            eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        }
        GM_ExGemInfo ex_gm = eqmodel.FindEquipGemHoleInfoByGMid(m_gmid);


        if (ex_gm != null && ex_gm.holeinfo != null)
        {
            for (int index = 0; index < ex_gm.maxhole; index++)
            {
                int type_gm = ex_gm.holeinfo[index];
                if (type_gm > 0)
                {
                    if (baoshi == 0)
                    {
                        now_y_position = tempy - (int)HEIGHT - (int)y_size;
                        gameobj_bsp.transform.localPosition = new Vector3(0, now_y_position, 0);
                    }

                    find_juliao.gameObject.SetActive(true);

                    Type_Object gmobject = object_info.GetObj((uint)type_gm);                          
                    if (gmobject != null)
                    {
                        GameObject gs = Instantiate(find_tem.gameObject) as GameObject;
                        gs.transform.parent = find_tem.transform.parent;
                        gs.transform.localPosition = new Vector3(0, find_tem.transform.localPosition.y - 90 * baoshi, 0);
                        gs.transform.localScale = Vector3.one;
                        gs.SetActive(true);

                        UITexture t = gs.transform.Find("showBaoShi").GetComponent<UITexture>();
                        setTexture(t, gmobject.m_objecticon);
                        
                        Transform find = gs.transform.Find("Label");
                        UILabel gsname = find.transform.Find("Name").GetComponent<UILabel>();
                        
                        // Unlike ReadSmithyInfo, the gem name here has no colour prefix.
                        gsname.text = gmobject.m_name;
                        UILabel gsattrib = find.transform.Find("Attribute").GetComponent<UILabel>();
                        GemstoneAppend gsappenobj = GemstoneSet.getInstance().GetGemStoneAppendObjByID((uint)type_gm);

                        string name_result = Localization.Localize("enFightAttribute " + gsappenobj.m_propertyindex.ToString()) + " +" + gsappenobj.m_propertyvalue + string.Empty;
                        gsattrib.text = name_result;

						

                        now_y_position = now_y_position - 90;
                        baoshi++;
                    }
                }
            }
        }
       
        // The description follows the last section, HEIGHT plus the last section's height lower.
        now_y_position = now_y_position - (int)y_size - HEIGHT;
        Local_Type_Object local_type_object = Local_Type_Object.getInstance();
        Type_Object type_object = local_type_object.GetObj(o.ObjetType);
        y_size = copythird(find_parent, "miaoshu", now_y_position, type_object.m_describe);
        Transform t_label = find_control.transform.Find("miaoshu/Label");

        now_y_position = now_y_position - (int)FTFunctionClass.ComputeLabelSize(t_label).y;

        Transform panel_drag = find_base.transform.Find("Panel drag");
        UIDraggablePanel drag = panel_drag.GetComponent<UIDraggablePanel>();

        Transform find_scale = find_base.transform.Find("background/Sprite kuang");
        if (now_y_position > -190)
        {
            find_scale.transform.localScale = new Vector3(400, 415 - now_y_position, 0);
            Transform find_button = find_base.transform.Find("button_row");
            find_button.transform.localPosition = new Vector3(0, now_y_position + 10, 0);

            drag.enabled = false;
            Transform t_sb = find_base.transform.Find("Scroll Bar");
            if (t_sb != null)
            {
                t_sb.gameObject.SetActive(false);
            }
        }
        else
        {
            find_scale.transform.localScale = new Vector3(400, 618, 0);
            Transform find_button = find_base.transform.Find("button_row");
            find_button.transform.localPosition = new Vector3(0, -190, 0);

            drag.enabled = true;
            Transform t_sb = find_base.transform.Find("Scroll Bar");
            if (t_sb != null)
            {
                t_sb.gameObject.SetActive(true);
                Transform t_barbg = t_sb.transform.Find("Background");
                t_barbg.gameObject.SetActive(false);
            }
        }
        #endregion
    }

    void ReadSmithyOtherInfoWaitData(ref float now_y_position, ref float y_size, Transform find_parent, string panelname)
    {
        // Foreign-item version. Append text, bonuses and gems all come from m_dressdata through
        // SmithyManager, and the score is drawn from its grade.
        if (sm == null)
        {
            sm = SmithyManager.GetInstance();
        }

        float tempy = now_y_position;

        string str_fujia_zhuijia = string.Empty;
        str_fujia_zhuijia = sm.ReadFujiaInfo(m_dressdata);

        if (!string.IsNullOrEmpty(str_fujia_zhuijia))
        {
            now_y_position = tempy - (int)HEIGHT - (int)y_size;
            y_size = copythird(find_parent, "fujia", now_y_position, str_fujia_zhuijia);
            str_fujia_zhuijia = string.Empty;
        }

        Transform find_base = base.transform.Find(string.Join("/", new string[] { "Camera/Anchor", panelname }));
        Transform find_control = find_base.Find("Panel drag/control");
        Transform find_three = find_control.transform.Find("third");
        // A null reinforcement result skips the bonus labels only. Gems and the description are
        // still drawn.
        EquipInfo menu = SmithyManager.GetInstance().ReadReinforceInfo(m_typeid, m_dressdata);
        if (menu != null)
        {
            Smithy_LocalTable.GetEquipProp(menu);
            for (int x = 0; x < menu.epList.Count; ++x)
            {
                if (menu.epList[x].curValue > 0)
                {
                    string att = menu.epList[x].attribute.ToString();
                    Transform find_label = find_three.transform.Find(att);
                    if (find_label != null)
                    {
                        GameObject gl = Instantiate(find_label.gameObject) as GameObject;
                        gl.transform.parent = find_label.transform.parent;
                        gl.transform.localPosition = new Vector3(-245, find_label.transform.localPosition.y, find_label.transform.localPosition.z);
                        gl.transform.localScale = new Vector3(20, 20, 20);
                        UILabel l = gl.GetComponent<UILabel>();
                        l.enabled = true;
                        l.text = "[FFF000]+ " + menu.epList[x].curValue.ToString();
                    }
                }
            }
        }
        int baoshi = 0;
        Transform gameobj_bsp = find_control.transform.Find("AddBaoShiTemplate");
        gameobj_bsp.gameObject.SetActive(true);
        gameobj_bsp.transform.localPosition = new Vector3(0, now_y_position, 0);
        Transform find_tem = gameobj_bsp.transform.Find("BS");
        Transform find_juliao = gameobj_bsp.transform.Find("bk");
        Local_Type_Object object_info = Local_Type_Object.getInstance();

        if (eqmodel == null)
        {
            eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        }
        // Gem holes come from the stored foreign data, not from a model lookup by gmid.
        GM_ExGemInfo ex_gm = m_dressdata.gem;


        if (ex_gm != null && ex_gm.holeinfo != null)
        {
            for (int index = 0; index < ex_gm.maxhole; index++)
            {
                int type_gm = ex_gm.holeinfo[index];
                if (type_gm > 0)
                {
                    if (baoshi == 0)
                    {
                        now_y_position = tempy - (int)HEIGHT - (int)y_size;
                        gameobj_bsp.transform.localPosition = new Vector3(0, now_y_position, 0);
                    }

                    find_juliao.gameObject.SetActive(true);
                    Type_Object gmobject = object_info.GetObj((uint)type_gm);
					if (gmobject != null)
					{
						GameObject gs = Instantiate(find_tem.gameObject) as GameObject;
						gs.transform.parent = find_tem.transform.parent;
						gs.transform.localPosition = new Vector3(0, find_tem.transform.localPosition.y - 90 * baoshi, 0);
						gs.transform.localScale = Vector3.one;
						gs.SetActive(true);

						UITexture t = gs.transform.Find("showBaoShi").GetComponent<UITexture>();
						setTexture(t, gmobject.m_objecticon);

						Transform find = gs.transform.Find("Label");
						UILabel gsname = find.transform.Find("Name").GetComponent<UILabel>();

						gsname.text = gmobject.m_name;
						UILabel gsattrib = find.transform.Find("Attribute").GetComponent<UILabel>();
						GemstoneAppend gsappenobj = GemstoneSet.getInstance().GetGemStoneAppendObjByID((uint)type_gm);

                        string name_result = Localization.Localize("enFightAttribute " + gsappenobj.m_propertyindex.ToString()) + " +" + gsappenobj.m_propertyvalue + string.Empty;
                        gsattrib.text = name_result;
						now_y_position = now_y_position - 90;
						baoshi++;
					}
                }
            }
        }

        now_y_position = now_y_position - (int)y_size - HEIGHT;
        Local_Type_Object local_type_object = Local_Type_Object.getInstance();
        // The description is read by m_typeid, because a foreign item has no bag object.
        Type_Object type_object = local_type_object.GetObj(m_typeid);
        y_size = copythird(find_parent, "miaoshu", now_y_position, type_object.m_describe);
        Transform t_label = find_control.transform.Find("miaoshu/Label");

        now_y_position = now_y_position - (int)FTFunctionClass.ComputeLabelSize(t_label).y;

        Transform panel_drag = find_base.Find("Panel drag");
        UIDraggablePanel drag = panel_drag.GetComponent<UIDraggablePanel>();

        Transform find_scale = find_base.transform.Find("background/Sprite kuang");
        if (now_y_position > -190)
        {
            find_scale.transform.localScale = new Vector3(400, 415 - now_y_position, 0);
            Transform find_button = find_base.transform.Find("button_row");
            find_button.transform.localPosition = new Vector3(0, now_y_position + 10, 0);

            drag.enabled = false;
            Transform t_sb = find_base.transform.Find("Scroll Bar");
            if (t_sb != null)
            {
                t_sb.gameObject.SetActive(false);
            }
        }
        else
        {
            find_scale.transform.localScale = new Vector3(400, 618, 0);
            Transform find_button = find_base.transform.Find("button_row");
            find_button.transform.localPosition = new Vector3(0, -190, 0);

            drag.enabled = true;
            Transform t_sb = find_base.transform.Find("Scroll Bar");
            if (t_sb != null)
            {
                t_sb.gameObject.SetActive(true);
                Transform t_barbg = t_sb.transform.Find("Background");
                t_barbg.gameObject.SetActive(false);
            }
        }

        if (m_dressdata != null)
        {
            // The score is always written to the "Panel out_details" path.
            DrawNumber("Camera/Anchor/Panel out_details/first/score/equip_score/", m_dressdata.grade.ToString());
        }
    }

    #endregion

    /// <summary>
    /// With no active buttons, the frame is shortened by 70 units instead. The reply-driven layout
    /// methods set the frame scale outright, so the shortening stays only when none of them runs
    /// afterward.
    /// </summary>
    void MoveFunctionBtn()
    {
        if (ActiveBtnNum <= 0)
        {
            if (panelDetail == null)
            {
                panelDetail = transform.Find("Camera/Anchor/Panel out_details");
            }

            Transform find_scale = panelDetail.Find("background/Sprite kuang");
            find_scale.localScale -= 70 * Vector3.up;

            return;
        }
        // Buttons are placed only when FindAllFunctionBtn reports success.
        if (FindAllFunctionBtn())
        {
            foreach (DetailPropBtn dpb in detailPropBtnArray)
            {
                MoveFunctionBtn(dpb);
            }
        }
    }

    /// <summary>
    /// Hidden buttons keep their position. y and z always come from firstBtnPos.
    /// </summary>
    public void MoveFunctionBtn(DetailPropBtn dpb)
    {
        if (dpb == null || dpb.showState == false)
        {
            return;
        }
        float positionX = 0;

        if (ActiveBtnNum == 1)
        {
            // With one active button, only the button at index 1 moves to -252. Other indices fall
            // to x 0.
            if (dpb.index == 1)
            {
                positionX = -252;
            }
        }
        else if (ActiveBtnNum == 2)
        {
            // Two buttons sit at -343 and -161, 182 units apart.
            positionX = -343 + (dpb.index - 1) * 182;
        }
        else
        {
            // Three or more buttons are 121 units apart, at -373, -252 and -131.
            positionX = -373 + (dpb.index - 1) * 121;
        }
        dpb.transform.localPosition = new Vector3(positionX, firstBtnPos.y, firstBtnPos.z);
    }


    /// <summary>
    /// Shows a number as digit sprites. Slots 0 to 4 are hidden first, then digit i goes to slot i
    /// + 1. For example, "327" shows slots 1 to 3 as "3", "2", "7" and leaves 0 and 4 hidden. Every
    /// character must be a digit for int.Parse.
    /// </summary>
    public void DrawNumber(string g_labelPath_1, string num)
    {
        string[] array_number = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
        for (int x = 0; x < 5; x++)
        {
            string one = g_labelPath_1 + x.ToString();
            GameObject gameobj = transform.Find(one).gameObject;
            gameobj.SetActive(false);
        }

        for (int i = 0; i < num.Length; i++)
        {
            string two = g_labelPath_1 + (i + 1).ToString();
            GameObject gameobj = transform.Find(two).gameObject;
            gameobj.SetActive(true);
            UISprite s = transform.Find(two).GetComponent<UISprite>();
            char[] number = num.ToCharArray();
            int a = int.Parse(number[i].ToString());
            s.spriteName = array_number[a];
            s.MakePixelPerfect();
        }
    }

    /// <summary>
    /// Clones the section template as a child named after the section, with the title and the label
    /// both at y_position. It returns the label's height so the caller can move the cursor down.
    /// For example, "fujia" gets the colour tag "[00F0FF]" in front of its text.
    /// </summary>
    float copythird(Transform find_parent, string name, float y_position, string the_value)
    {
        string color = string.Empty;
        if (name == "fujia")
        {
            color = "[00F0FF]";
        }
        else if (name == "qinaghua")
        {
            color = "[FFF000]";
        }
        else if (name == "zhuijia")
        {
            color = "[00FF30]";
        }
        else if (name == "baoshi")
        {
            color = "[0098E8]";
        }
        else if (name == "fumo")
        {
            color = "[C832FF]";
        }
        else if (name == "miaoshu")
        {
            color = "[FFFFFF]";
        }
        else
        {
            color = "[EF7139]";
        }
        GameObject clone_gameobject = Instantiate(find_parent.gameObject) as GameObject;
        clone_gameobject.name = name;
        clone_gameobject.transform.parent = find_parent.transform.parent;
        clone_gameobject.transform.localPosition = Vector3.zero;
        clone_gameobject.transform.localScale = Vector3.one;
        clone_gameobject.gameObject.SetActive(true);
        Transform find_title = clone_gameobject.transform.Find("title");
        find_title.transform.localPosition = new Vector3(0, y_position, 0);

        // The title sprite uses the section name as its sprite name.
        find_title.Find("Sprite property").GetComponent<UISprite>().spriteName = name;
        find_title.Find("Sprite property").GetComponent<UISprite>().MakePixelPerfect();

        Transform find_label = clone_gameobject.transform.Find("Label");
        find_label.transform.localPosition = new Vector3(X_POSITION, y_position, -5);
        UILabel l_label = find_label.GetComponent<UILabel>();
        l_label.text = color + the_value;
        // The caller subtracts this height together with HEIGHT to place the next section.
        return FTFunctionClass.ComputeLabelSize(find_label).y;
    }

	/// <summary>
	/// Reparents the clone and shows it. Stat rows are placed and scaled relative to "third".
	/// </summary>
	void CloneLabel(GameObject obj, Vector3 pos, Transform parent)
	{
        obj.transform.parent = parent;
        obj.SetActive(true);
		obj.transform.localPosition = pos;
		obj.transform.localScale = new Vector3(20, 20, 1);
	}

	//任务号 1041
	void uninstallequipment()
	{
		// The dialog closes before the check, so the "no strip 9" prompt appears with the dialog
		// already gone.
		ShowProperyDialog.getInstance().close();
		Bag equip_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
		if (equip_bag == null)
		{
			return;
		}
		// null_count counts the occupied grids of the equip bag.
		int grid_count = (int)equip_bag.GridCount;
		int null_count = 0;
		for (int x = 0; x < grid_count; ++x)
		{
			BagObject obj = equip_bag.getGridByIndex(x);
			if (obj != null)
			{
				++null_count;
			}
		}
		// Unequipping needs a free grid. For example, a 20-grid bag with 20 occupied grids shows
		// the prompt instead.
		if (null_count < grid_count)
		{
			uint type_id;
			// A type id of 0 sends nothing and shows no prompt.
			if ((type_id = m_typeid) != 0)
			{
                Bag dress_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
				if (dress_bag == null)
				{
					Helper.Log("bag is null");
					return;
				}
                packobject pa = new packobject();
                // The grid is the item's position in the dress bag, found by its gmid.
                pa.m_grid = dress_bag.getGridByGMID(m_gmid);
                pa.m_packid = -1;
                pa.m_GMID = m_gmid;

                BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
                
                if (model)
                {
                    model.notifyfunction("SendUninstallEquipmentMsg", pa);
                }
            }
		}
        else
        {
            //No Slot fot the Equip
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no strip 9"));

        }
    }

    /// <summary>
    /// Reply handler for RequestEquipExtras. A null reply is ignored and leaves the loading
    /// indicator and m_receive unchanged.
    /// </summary>
    void GetEquipExtras(GM_ExDressableData data)
    {
        if (data == null)
        {
            return;
        }
        // Clears the loading indicator that SendForEquipDetails showed under the same key.
        Wait.stopWait(EquipReadKey.send.ToString());
        m_receive = true;
        if (!m_Inbag)
        {
            // Bag items are drawn from the model's cache, so only foreign items keep this reply.
            m_dressdata = data;
        }
    }

    /// <summary>
    /// Joins the inlay text for each inlaid type id from sm.ReadInlayInfo. A space follows only the
    /// first entry, so ids a, b, c give "A B" followed directly by "C".
    /// </summary>
    string ReadBosShiInfo(long GMID)
    {
        if (eqmodel == null)
        {
            eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        }
        List<int> list_id = eqmodel.FindInlayInfo(GMID);
        if (list_id == null)
        {
            return string.Empty;
        }
        string result = string.Empty;
        int count = list_id.Count;
        for (int x = 0; x < list_id.Count; x++)
        {
            int type_id = list_id[x];
            result = string.Join(string.Empty, new string[] { result, sm.ReadInlayInfo(type_id) });
            if (x == 0)
            {
                result += " ";
            }
        }
        return result;
    }

    #endregion

    /// <summary>
    /// Loads an icon with the synchronous getTextureFromPak overload under "icon/" and applies the
    /// "Unlit/Transparent Colored" shader. A null texture component or a missing pak manager leaves
    /// the icon unchanged.
    /// </summary>
    public void setTexture(UITexture m_ico, string texturename)
    {
        if (m_ico != null)
        {
            PakFileManager pfMgr = PakFileManager.getInstance();
            if (pfMgr == null)
            {
                return;
            }
            m_ico.material = null;
            m_ico.mainTexture = pfMgr.getTextureFromPak("icon/" + texturename);
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }
}
