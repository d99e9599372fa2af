/*
 * Shows the detail dialog for a material item. On Awake it plays an open sound, places the details
 * panel at the controller's static position and pulls it left if it would pass the right screen
 * edge. Start registers the object under four keys with the bag model and opens the local game
 * database. ShowProperty picks one of three coroutines by display type; each loads the item icon
 * from a pak file, then fills labels, guide rows and the frame size from the local type tables,
 * looks up whether the item can be used, and lays out the function buttons. The use, split and
 * delete handlers build requests from the bag entry for m_gmid and pass them to the bag model
 * through notifyfunction, then close through the controller singleton.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using ZalveFen;
using FallenTitan;

public class ShowMaterialPropery : UtilityDialog
{
	private Transform panelDetail;
	
	/// <summary>
	/// Measured in screen pixels: AdativeToScreen keeps the panel's screen x at or below
	/// Screen.width minus this value.
	/// </summary>
	private int HALF_SIZE=200;
	/// <summary>
	/// MoveFunctionBtn takes only y and z from this; it computes x from each button's index.
	/// </summary>
	private Vector3 firstBtnPos = new Vector3(-357f, 35f, -2f);
	BaseModel localmodel;
	/// <summary>
	/// Stack size of the shown item. ShowProperty(gmid, true) sets it from the bag entry, and
	/// SplitUiOut passes it to the split dialog.
	/// </summary>
	uint count;
	/// <summary>
	/// Created once in Start and refilled by use and UseCallback; Click_OK_UseItem sends it again
	/// with whatever values it last held.
	/// </summary>
	PBMessage.GM_UseRequest useRequest;

	Transform progressbar;
    /// <summary>
    /// Set by SetUseGuideId: -1 when the query returns no item, 0 when it returns no row, otherwise
    /// the row's useid. AdjustBtn and use branch on it.
    /// </summary>
    int useGuideId;

    /// <summary>
    /// Tween-finished callback that hides the tweened object.
    /// </summary>
    static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }
    void Awake()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        this.panelDetail = transform.Find("Camera/Anchor/Panel out_details");
        // The controller's static pos is applied before AdativeToScreen measures the screen
        // position, so the edge check sees the final spot.
        panelDetail.localPosition = ShowMaterialProperyDialog.pos;
        AdativeToScreen();
    }
	void Start () 
	{
		progressbar = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar");
		 
		if (progressbar !=null)
		{
		}
		useRequest = new PBMessage.GM_UseRequest();
		
		// If the bag model is missing, Start returns before registering views or opening the
		// database.
		localmodel=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
		if(localmodel==null)
		{
			return ;
		}
		// Registers this dialog with the bag model under these keys; "ShowDynamicObject" matches
		// the methods of that name below.
		localmodel.RegisterViewObject( "decompose_result", this.gameObject);
        localmodel.RegisterViewObject("updateusetimes", this.gameObject);
        localmodel.RegisterViewObject("updatewishboxgoods", this.gameObject);
        localmodel.RegisterViewObject("ShowDynamicObject", this.gameObject);
		LoadDataFromDB();
	}
	public void InitParameter(long gmid,UiEvent_Bag.Package package)
	{
		
		// Only gmid is forwarded to the base class; package is not read.
		base.InitParameter(gmid);
	}
    /// <summary>
    /// Places a visible button by its index and ActiveBtnNum. With two buttons, index 1 goes to x
    /// -75 and index 2 to 87. With three or more the step is 120 from -115 (index 3 lands at 125).
    /// With one button only index 1 moves, to x 8. Buttons with showState false are left where they
    /// are.
    /// </summary>
    public void MoveFunctionBtn(DetailPropBtn dpb)
	{
		if (dpb == null 
            || dpb.showState == false)
		{
			return;
		}
       
        float x=0;
        if (ActiveBtnNum == 1)
        {
            if (dpb.index == 1)
                x = 8;
        }
        else if (ActiveBtnNum == 2)
        {
            x = -75 + (dpb.index - 1) * 162;
        }
        else
        {
            x = -115 + (dpb.index - 1) * 120;
        }

        dpb.transform.localPosition = new Vector3(x, firstBtnPos.y, firstBtnPos.z);
	}
   
    void AdjustBtn()
    {
        // With no active buttons the frame is shortened by 70 units. AdjustBtn runs after
        // SetPanelContent has set the frame's absolute scale, so the cut applies to that height.
        if (ActiveBtnNum <= 0)
        {
            if (panelDetail == null)
                panelDetail = this.transform.Find("Camera/Anchor/Panel out_details");
            Transform sprite = panelDetail.Find("Sprite kuang");
            sprite.localScale -= 70 * Vector3.up;
        }
       
        // Buttons are positioned only when FindAllFunctionBtn returns true.
        if (FindAllFunctionBtn())
        {
            for (int i = 0; i < detailPropBtnArray.Length; i++)
            {
                DetailPropBtn button = detailPropBtnArray[i];
                MoveFunctionBtn(button);
                // Only the active use button gets its click rewired.
                if (button.functionBtn == FunctionButton.useBtn && button.gameObject.activeSelf)
                {
                    UIButtonMessage uibtnmsg = button.transform.GetComponent<UIButtonMessage>();
                    // A UIButtonMessage is added and aimed at this dialog only if none exists; an
                    // existing one keeps its own target.
                    if (uibtnmsg == null)
                    {
                        uibtnmsg = button.gameObject.AddComponent<UIButtonMessage>();
                        uibtnmsg.target = this.gameObject;
                    }
                    // When useGuideId is 0 or -1, a click sends "use" to this dialog and any
                    // UIEventListener onClick is cleared. A positive id instead makes the button a
                    // guide button that calls Close when the guide finishes.
                    if (useGuideId <= 0)
                    {
                        uibtnmsg.functionName = "use";
                        UIEventListener eventlistener = button.transform.GetComponent<UIEventListener>();
                        if (eventlistener != null)
                            eventlistener.onClick = null;
                    }
                    else
                    {
                        uibtnmsg.functionName = null;
                        UI_GuideBtn guidebtn = button.transform.GetComponent<UI_GuideBtn>();
                        if (guidebtn == null)
                        {
                            guidebtn = button.gameObject.AddComponent<UI_GuideBtn>();
                        }
                        guidebtn.Init(useGuideId, Close);
                    }
                }
            }
        }
    }
	/// <summary>
	/// Corrects only the right edge. With a screen 1280 wide and the panel at screen x 1200, 1200 +
	/// 200 &gt; 1280, so the panel moves to the world x of screen point 1080.
	/// </summary>
	private void AdativeToScreen()
	{
		Transform panel = panelDetail.Find("Sprite kuang");
		int screenWidth = Screen.width;
		Camera uiCamera = transform.Find("Camera").GetComponent<Camera>();
		
		int posX = (int)uiCamera.WorldToScreenPoint(panelDetail.position).x;
		if (posX + HALF_SIZE > screenWidth)
		{
			float width=uiCamera.ScreenToWorldPoint((screenWidth - HALF_SIZE) * Vector3.right).x;
			panelDetail.position = new Vector3(width, panelDetail.position.y, panelDetail.position.z);
		}
	}
	
	/// <summary>
	/// Logs and returns false if game.db cannot be opened; Start does not check the result.
	/// </summary>
	bool LoadDataFromDB()
	{
		bool openState=LocalConifg.getInstance().open("game.db");
        if (!openState)
        {
            Helper.LogError("open database failed");
            return false;
        }
		return true;
	}
	public override void ShowProperty()
	{
		base.ShowProperty();
		// The typeIdCount case is handled before the switch, so the switch only sees gmid and
		// typeObject.
		if (dot==DisplayObjectType.typeIdCount)
		{
			ShowProperty(m_typeid,goodsNum );
			return;
		}

		switch (dot)
		{
			case DisplayObjectType.gmid:
				// The local player's own items are read from the bag; other players' items fall
				// back to m_typeid and the stored count.
				if (m_roleid == FTPlayerLocal.roleInfo.m_RoleID)
				{
					ShowProperty(m_gmid, true);
					
				}
				else
				{
					
					ShowProperty(m_gmid, false);
				}
				break;
		    case DisplayObjectType.typeObject:
				 ShowProperty(m_Obj);
				
		        break;
			default:
				break;
		}
	}
	protected override void ShowProperty(uint typeId, int num)
	{
		// A zero typeId shows nothing; a count of zero or less is shown as 1.
		if (typeId == 0)
        {
            return ;
        }
        if (num <= 0)
            num = 1;
        StartCoroutine(LoadIconAndReadDB(typeId, (uint)num));
		
	}
	protected override void ShowProperty(Local_Type_Object.Type_Object to) 
	{
		if (to == null)
		{
			return;
		}

		StartCoroutine(LoadIconAndReadDB(to));
	}
	protected override void ShowProperty(long gmid, bool mine)
	{
		if (mine)
		{

			// Stores the bag entry's count in the field so SplitUiOut can use it later.
			BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(gmid);

			count = bo.Count;

			//开始下载并读DB
			StartCoroutine(LoadIconAndReadDB(bo));
		}
		else
		{
			//开始下载并读DB
			StartCoroutine(LoadIconAndReadDB(m_typeid, count));
		}
	}
	protected override void ShowProperty(uint typeId, int goodsNum, bool mine)
	{
	}
	
	/// <summary>
	/// Builds the label path from the panel root, e.g. line "second/Resource" and labelname "Label
	/// level" give "Camera/Anchor/Panel out_details/second/Resource/Label level". A missing
	/// transform or UILabel makes the call a no-op.
	/// </summary>
	public void SetInfo(string txt,string line, string labelname)
	{
		Transform btn=base.gameObject.transform.Find("Camera/Anchor/Panel out_details/"+line+"/"+labelname);
        if (btn == null)
            return;
		GameObject btn_gameobject=btn.gameObject;

		if(null == btn_gameobject)
		{
			return;
		}

		UILabel btn_gems = btn_gameobject.GetComponent<UILabel>();

		if(null == btn_gems)
		{
			return;
		}
		btn_gems.text = txt;
	}
	/// <summary>
	/// Plays the close sound, then closes through the controller, which also unregisters the guide
	/// view.
	/// </summary>
	public void close()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        ShowMaterialProperyDialog.getInstance().close();
	}
	
	/// <summary>
	/// Has the GameObject signature that UI_GuideBtn.Init takes as its finish callback.
	/// </summary>
	void Close(GameObject go)
	{
		close();
	}
	void SplitUiOut()
	{
		BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
		// Splitting is offered only for stacks of more than one, and the stored count is the
		// dialog's number.
		if (bo.Count > 1)
		{
			Local_Type_Object type = Local_Type_Object.getInstance();

		    string icon_name = "icon/" + type.GetObj(bo.ObjetType).m_objecticon;
			GTScene scene = FTCharacterManager.GetManager().GetScene();
			GTWindowManager.DialogBoxSplit(scene, icon_name, (int)count, true, GTDialog.DialogStyle.OKCancel, split_on);
		}
	}
	
	void split_on(GTDialog dialog,GTDialog.Action action, System.Object obj)
	{
		if (action == GTDialog.Action.OK)
		{
			// Counts the empty grids in the bag that holds the item; a split needs at least one
			// free grid.
			int emptyGridCount = 0;

			BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);

			packobject tos = new packobject();

			Bag bag = PlayerBagManager.getInstance().getBagByType(bo.CurBagType);
			tos.m_Count = dialog.selectNumber;
			tos.m_GMID = m_gmid;
			tos.m_grid = bo.GetGrid();
			tos.m_packid = (int)bo.CurBagType;

			for (int i = 0; i < bag.GridCount; i++)
			{
				BagObject bz = bag.getGridByIndex(i);
				
				if (bz == null)
				{
					emptyGridCount++;
				}
			}
			
			// A selected number of 0 sends nothing, but the dialog still closes.
			if (dialog.selectNumber > 0)
			{
				if (emptyGridCount == 0)
				{

					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no split 5"));
				}
				else
				{
					
					localmodel.notifyfunction("SendSplitMsg", tos);
				}
				
			}
			close();
		}
	}
	
	void use()
	{
		BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);

		if (bo == null)
		{
			Helper.LogError("Your goods can't find");
			return;
		}
        // -1 shows a "no use" prompt, 0 sends a use request for one item and closes, and positive
        // ids do nothing here because AdjustBtn routed that button to the guide.
        switch (useGuideId)
        {
            case -1:
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("current good no use"));
                break;
            case 0:
                {
                    useRequest.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
                    useRequest.m_PackID = System.Convert.ToInt32(bo.CurBagType);
                    useRequest.m_GMID = m_gmid;
                    int m_grid = bo.GetGrid();
                    useRequest.m_Grid = m_grid;
                    useRequest.m_PartnerID = 0;

                    GoodsUseTimesManager.GetInstance().SetGoodsUseTimes(1);

                    localmodel.notifyfunction("RequestUseItem", useRequest);
                    // Finishes guide step 20 only if guide_num is long enough to hold that index
                    // and the flag there is set.
                    int NG_OpenDeblock = 20;
                    if (Guide_Model.guide_num != null && Guide_Model.guide_num.Length > NG_OpenDeblock && Guide_Model.guide_num[NG_OpenDeblock])
                    {
                        Guidance guidance = Guidance.getinstance();
                        //通知完成指向
                        NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_OpenDeblock);
                        guidance.UnRegisterViewObjectForComplete((LocalGuidelines)NG_OpenDeblock, 3);
                    }
                    close();
                }
                break;

            default:
                break;
        }
	}
	
	/// <summary>
	/// Same request as use case 0, but the use count comes from the dialog's selected number and
	/// the dialog stays open.
	/// </summary>
	void UseCallback(GTDialog dialog,GTDialog.Action action, System.Object obj)
	{
		if (action == GTDialog.Action.OK)
		{
			BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);

			int m_grid = bo.GetGrid();
			useRequest.m_RoleID=FTPlayerLocal.roleInfo.m_RoleID;
			useRequest.m_PackID = System.Convert.ToInt32(bo.CurBagType);
			useRequest.m_GMID = m_gmid;
            useRequest.m_Grid = m_grid;
			useRequest.m_PartnerID = 0;

			GoodsUseTimesManager.GetInstance().SetGoodsUseTimes(dialog.selectNumber);

			localmodel.notifyfunction("RequestUseItem", useRequest);

            int NG_OpenDeblock = 20;
            if (Guide_Model.guide_num != null && Guide_Model.guide_num.Length > NG_OpenDeblock && Guide_Model.guide_num[NG_OpenDeblock])
            {
                Guidance guidance = Guidance.getinstance();
                //通知完成指向
                NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_OpenDeblock);
                guidance.UnRegisterViewObjectForComplete((LocalGuidelines)NG_OpenDeblock, 3);
            }
		}
	}
	void Click_OK_UseItem(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK)
		{
			localmodel.notifyfunction("RequestUseItem", useRequest);
		}
	}
    void ReturnLearnResult(uint result)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // The message key is offset by 3, so result 1 looks up "secPro 4".
        GTWindowManager.DialogBox(scene, Localization.Localize("secPro " + (result + 3)), GTDialog.DialogStyle.OK, null);
    }
	void TryDeletegoods()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.DialogBox(scene, Localization.Localize("delete 4"), GTDialog.DialogStyle.OKCancel, delete_goods);
	}
	void delete_goods(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK)
		{
			BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
			
			packobject tos = new packobject();
			// Deletes the whole stack: the request carries the bag entry's full count.
			tos.m_Count = (int)bo.Count;
			tos.m_GMID = bo.GMID;
			tos.m_grid = bo.GetGrid();
			tos.m_packid = System.Convert.ToInt32(bo.CurBagType);
			localmodel.notifyfunction("SenddeleteMsg", tos);
			close();
		}
	}
	UITexture GetTexture()
	{
		Transform icon_transform = transform.Find("Camera/Anchor/Panel out_details/GameObject contain/show");

        // Resets the icon to 64 x 64 whenever either axis differs.
        if (icon_transform.localScale.x != 64f || icon_transform.localScale.y != 64f)
        {
            icon_transform.localScale = new Vector3(64f, 64f, 1f);
        }
        UITexture show_texture = icon_transform.GetComponent<UITexture>();
		return show_texture;
		
	}
    IEnumerator LoadIconAndReadDB(uint typeId, uint count)
    {
        UITexture show_texture = GetTexture();
        if (show_texture == null)
        {
            yield break;
        }

        // Items missing from the type table use their numeric id as the icon name, e.g. typeId
        // 1001 gives "icon/1001".
        Local_Type_Object.Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);

        string icon_name;
        if (to != null)
        {
            icon_name = "icon/" + to.m_objecticon;
        }
        else
        {
            icon_name = "icon/" + typeId;
        }

        //开始下载icon
        TextureHolder holder = new TextureHolder();
        // Waits for the pak coroutine to finish; the holder carries the loaded texture back.
        yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
        show_texture.mainTexture = holder.m_Texture;

        //读DB
        ReadDB(typeId, count);
    }
    IEnumerator LoadIconAndReadDB(BagObject bo)
    {
        uint typeId = bo.ObjetType;
        UITexture show_texture = GetTexture();
        if (show_texture == null)
        {
            yield break;
        }


        Local_Type_Object.Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);

        string icon_name;
        if (to!=null)
        {
            icon_name = "icon/" + to.m_objecticon;
        }
        else
        {
            icon_name = "icon/" + typeId;
        }
        //开始下载icon
        TextureHolder holder = new TextureHolder();
        yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
        show_texture.mainTexture = holder.m_Texture;

        //读DB
        ReadDB(bo, bo.Count);
    }
    IEnumerator LoadIconAndReadDB(Local_Type_Object.Type_Object to)
    {
        UITexture show_texture = GetTexture();
        if (show_texture == null)
        {
            yield break;
        }

        string icon_name;
        if (to != null)
        {
            icon_name = "icon/" + to.m_objecticon;
        }
        else
        {
            icon_name = "icon/" + to.m_id;
        }
        TextureHolder holder = new TextureHolder();
        yield return StartCoroutine(PakFileManager.getInstance().getTextureFromPak(icon_name, holder));
        show_texture.mainTexture = holder.m_Texture;

        ReadDB(to);
    }

    void ReadDB(uint typeId, uint count)
    {

        Local_Type_Object type = Local_Type_Object.getInstance();
        Local_Type_Object.Type_Object to = type.GetObj(typeId);
        // A zero count is shown as one item.
        if (count == 0)
        {
            count = 1;
        }
        SetPanelContent(to, count);

        SetUseGuideId(typeId);
        AdjustBtn();
    }
    void ReadDB(BagObject bo, uint count)
    {
        if (bo != null)
        {
            uint typeId = bo.ObjetType;
            Local_Type_Object type = Local_Type_Object.getInstance();
            Local_Type_Object.Type_Object to = type.GetObj(typeId);
            if (count == 0)
            {
                count = bo.Count;
            }
            if (to != null)
            {
                SetPanelContent(to, count);
            }
            else
            {
                // Types missing from the local table are asked for from the model;
                // ShowDynamicObject fills in the labels once the reply is delivered.
                localmodel.notifyfunction("SendDynamic", typeId);
            }
            SetUseGuideId(typeId);
        }
        // Buttons are laid out even when the bag entry is null.
        AdjustBtn();
    }
    void ReadDB(Local_Type_Object.Type_Object to)
    {
        // Type objects always show a count of 1, and SetUseGuideId is not called, so useGuideId
        // keeps its previous value.
        SetPanelContent(to, 1);
        AdjustBtn();
    }

    void SetPanelContent(Local_Type_Object.Type_Object to, uint count)
    {
        Transform panel_detail = transform.Find("Camera/Anchor/Panel out_details");
        //计数
        Transform counttrans = panel_detail.Find("GameObject contain/Label");
        UILabel count_label = counttrans.GetComponent<UILabel>();
        // The count label is blank for single items.
        count_label.text = count > 1 ? count.ToString() : string.Empty;
        // Pushes the count label to z -6 if it sits above that depth.
        if (count_label.transform.localPosition.z > -6)
        {
            Vector3 tempVec = count_label.transform.localPosition;
            count_label.transform.localPosition = new Vector3(tempVec.x, tempVec.y, -6f);
        }



        //首列按钮区
        Transform field_1 = panel_detail.transform.Find("first");
        if (field_1 == null)
        {
            Helper.LogError("Can't find second gameobject");
        }

        //末列按钮区
        Transform field_2 = panel_detail.transform.Find("second/jewel");
        Transform btn_Resource = panel_detail.transform.Find("second/Resource");

        // For a null type only the count label is updated.
        if (to != null)
        {
            string release_value = Localization.Localize("release " + to.m_picktype.ToString());

            SetInfo(release_value, "first", "Label bind");

            SetInfo(to.m_usedlevel.ToString() + Localization.Localize("above"), "second/Resource", "Label level");

            SetInfo(to.m_sellgold.ToString() + Localization.Localize("salegold"), "second", "Label sale");

            // Jewels show the jewel row with the gem type from JewelType; other items show the
            // resource row instead.
            if (to.m_subkind == (int)StableGoodsId.Jewel)
            {
                field_2.gameObject.SetActive(true);
                btn_Resource.gameObject.SetActive(false);

                int color = JewelType(to.m_id);
                SetInfo(color.ToString(), "second", "jewel/Label color");
            }
            else
            {
                //银币经验值，消耗品
                if (to.m_id == (uint)StableGoodsId.Exp
                    || to.m_id == (uint)StableGoodsId.Silver
                    || to.m_id == (uint)StableGoodsId.TiredValue)
                {
                    btn_Resource.gameObject.SetActive(false);
                }
                else
                {
                    btn_Resource.gameObject.SetActive(true);
                    string type = Localization.Localize("item get type " + to.m_gettype.ToString());
                    SetInfo(type, "second", "Resource/Label buy");
                }
                field_2.gameObject.SetActive(false);
            }

            string details = to.m_describe;
            SetInfo(details, "Panel drag/third", "Label details");

            Transform content = transform.Find("Camera/Anchor/Panel out_details/Panel drag/third/Label details");
            float new_content_y = 0;
            if (content != null)
            {
                Vector3 contentPosition = content.transform.localPosition;
                new_content_y = contentPosition.y;
            }

            // Layout example: if the description label sits at y -100 and is 60 tall, the guide
            // section title goes to -100 - 60 - 40 = -200. Three guide rows then go to -200, -240
            // and -280, the button row to -320, and the frame height becomes 332 + 320 = 652.
            float offset_y = 40;
            float cur_four_y = new_content_y;
            Vector2 contentSize = FTFunctionClass.ComputeLabelSize(content);
            float new_four_y = cur_four_y - contentSize.y - (float)offset_y;

            Transform contains = panel_detail.Find("Panel drag/four");
            List<GameObject> foudrenlist = new List<GameObject>();


            // Rows are collected first and destroyed afterwards, so the child list is not changed
            // during enumeration; "sample" and "title" stay as templates.
            foreach (Transform tran in contains)
            {
                if (tran.name != "sample" && tran.name != "title")
                {
                    foudrenlist.Add(tran.gameObject);
                }
            }

            for (int i = 0; i < foudrenlist.Count; i++)
            {
                DestroyImmediate(foudrenlist[i].gameObject);
            }

            Transform title = contains.Find("title");
            title.localPosition = new_four_y * Vector3.up;

            // Selects every guide row for this object id; each row becomes one clone of "sample".
            string valuename = "select * from type_objectguid where objectid = " + to.m_id;
            int j = 0;
            Transform objj = contains.Find("sample");
            
            localItem local = null;
            LocalConifg.getInstance().getLocalItem(valuename, out local);
            if (local != null)
            {
                while (local.read())
                {
                    // Each clone is named by its row index and placed 40 units below the one
                    // before it.
                    Transform duplicationTran = MathOperation.Clone(objj, contains).transform;
                    duplicationTran.name = (j).ToString();
                    duplicationTran.localPosition = (new_four_y - j * offset_y) * Vector3.up;

                    string guid_name = local.getByColumnName("guidename", "0");
                    FTFunctionClass.ChangeLabeText(duplicationTran, "Label details", guid_name);
                    GuideForGoods guideforgoods = duplicationTran.GetComponent<GuideForGoods>();
                    guideforgoods.InitLocal(local.getByColumnName("guideid", 0)
                        , local.getByColumnName("guidetype", 0), local.getByColumnName("guidelevel", 0));
                    j++;
                }
                local.close();
            }
            new_four_y -= j * offset_y;
            Transform button_row = panel_detail.Find("button_row");
            button_row.localPosition = new_four_y * Vector3.up;


            Transform sprite_kuang = panel_detail.Find("Sprite kuang");
            if (sprite_kuang != null)
            {
                sprite_kuang.localScale = new Vector3(396f, 332f - new_four_y, 0f);
            }

            // The name label shows s_color followed by the item name.
            string description = to.s_color;
            description = description + to.m_name;
            SetInfo(description, "first", "Label name");

        }
    }
    /// <summary>
    /// Returns the gemtype column, 0 when the query has no row, or -1 when no item comes back.
    /// </summary>
    int JewelType(uint typeid)
    {
        localItem item;
        int type = 0;
        LocalConifg.getInstance().getLocalItem("type_gem", typeid, out item);
        if (item != null)
        {
            if (item.read())
            {
                type = item.getByColumnName("gemtype", 0);
            }
            item.close();
        }
        else
        {
            type = -1;
        }
        return type;
    }

    /// <summary>
    /// Converts a dynamic-object message through DynamicObject_Model and shows the result.
    /// </summary>
    void ShowDynamicObject(PBMessage.GM_DynamicObject dynamic)
    {
        Local_Type_Object.Type_Object to = DynamicObject_Model.GetObj(dynamic);
        ShowDynamicObject(to);
    }

    /// <summary>
    /// Fills a smaller set of labels than SetPanelContent: the level has no "above" suffix and the
    /// sale label shows m_buygold.
    /// </summary>
    void ShowDynamicObject(Local_Type_Object.Type_Object to)
    {
        if (to == null)
            return;
        SetInfo(to.m_name, "first", "Label name");
        string release_value = Localization.Localize("release "+to.m_picktype);
        SetInfo(release_value, "first", "Label bind");

        SetInfo(to.m_usedlevel.ToString(), "second/Resource", "Label level");

        SetInfo(to.m_buygold.ToString(), "second", "Label sale");

        string type = Localization.Localize(to.m_gettype.ToString().Insert(0, "item get type "));
        SetInfo(type, "second", "Resource/Label buy");

        string details = to.m_describe;
        SetInfo(details, "Panel drag/third", "Label details");
    }

    /// <summary>
    /// Sets useGuideId from the object's use-guide row, which AdjustBtn and use both read.
    /// </summary>
    void SetUseGuideId(uint typeId)
    {
        //查看是否可use
        string useSql = "select * from type_objectuseguid where objectid = {0}";
        useSql = string.Format(useSql, typeId);
        localItem use;
        LocalConifg.getInstance().getLocalItem(useSql, out use);

        if (use != null)
        {
            if (use.read())
            {
                useGuideId = use.getByColumnName("useid", 0);
            }
            else
            {
                useGuideId = 0;
            }

            use.close();
        }
        else
        {
            useGuideId = -1;
        }
    }
}
