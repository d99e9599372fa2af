/*
 * Drives the material bag panel. Start records this object as the static instance, finds the
 * BagGridView and subscribes to its click and drag callbacks, fills the grid from the player's
 * material bag, and then registers this GameObject with the bag, goods-use and NPC-shop models
 * under names that match methods of this class. Clicking an item highlights it and opens the
 * material property dialog. The dialog's buttons depend on the scene, on the item's access row and
 * on whether an NPC shop is open. Unlocking cells, tidying and selling are sent to models as
 * notifications; the bag contents change later, through the registered refresh methods. close()
 * fires CloseWin, closes the related dialogs, and restores the event masks of lower windows before
 * closing its own window.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZalveFen;

/// <summary>  
/// 背包的控制脚本  
/// </summary>  
public class Material_bag : MonoBehaviour
{
    /// <summary>  
    ///委托需要  
    /// </summary>  
    public delegate void EventHandlerBag();
    /// <summary>  
    /// 触发委托事件  
    /// </summary>  
    public event EventHandlerBag CloseWin;


    /// <summary>
    /// Callback type for dragging items out of the grid. drag_item is static, so the one registered
    /// handler serves whichever bag instance is live.
    /// </summary>
    public delegate void OnDragitem(DragItem item);
    public static OnDragitem drag_item;

    /// <summary>
    /// If left unassigned, InitVariable finds this view under "Panel bag_goods" and subscribes to
    /// its click and drag callbacks.
    /// </summary>
    public BagGridView m_View;
    /// <summary>
    /// Passed to m_View.SetIsOpen on every refresh. getNpcOpenValue and GetSaleOpenValue overwrite
    /// it with their is_open argument.
    /// </summary>
    private bool If_move;
    /// <summary>
    /// Set to 4 in InitVariable. It sizes a scroll page (LINE_COUNT * 4 = 16 cells) and the rows
    /// used when unlocking cells.
    /// </summary>
    private int LINE_COUNT;
    private bag_info_model localmodel;
    /// <summary>
    /// onClickItem and FastsaleForsingle read this item's UserData1 as the object type id and its
    /// UserData2 as the GMID.
    /// </summary>
    private DragItem mClickItem;   //点击的那一项 所对应的是那一个 类      
    private BagType m_bagtype = BagType.BT_Material;
    /// <summary>
    /// While true, clicking an item offers only the sale button instead of use and split.
    /// </summary>
    private bool m_npc_open = false;
    private bool m_isopensale = false;
    private EventHandler CloseNpcShopWindowHandler = null;

    /// <summary>
    /// Set in Start, so getinstance returns null until the first Start and afterwards returns the
    /// most recently started bag.
    /// </summary>
    private static Material_bag m_instance = null;
    public static void ReigisterMoveDragitem(OnDragitem del)
    {
        // Assignment replaces any handler registered earlier; it does not add to it.
        drag_item = del;
    }
    public static Material_bag getinstance()
    {
        return m_instance;
    }
    public BagType getnowtype
    {
        get
        {
            return m_bagtype;
        }
    }
    /// <summary>
    /// OnDestroy invokes this with this GameObject. RegistCloseHanlder replaces any earlier
    /// handler.
    /// </summary>
    private EventHandler closeHandler = null;
    public void RegistCloseHanlder(EventHandler handler)
    {
        closeHandler = handler;
    }
    // Use this for initialization  
    void Start()
    {
        m_instance = this;
        // InitVariable must run before ShowBag, which needs m_View and LINE_COUNT. Model
        // registration runs last, so model callbacks can only arrive after the first fill.
        InitVariable();
        ShowBag();
        RegirsterModelObj();
    }

    void OnDestroy()
    {
        if (closeHandler != null)
        {
            closeHandler(this.gameObject);
        }
    }
    private void RegirsterModelObj()
    {
        // Each failed model lookup logs an error and returns, so the models after it are not
        // registered.
        this.localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag) as bag_info_model;

        if (localmodel == null)
        {
            Helper.LogError("bag_info_model is not exist !");
            return;
        }

        // Each registered name matches a method on this class: Show_bag_change, UpDateBag_Info and
        // getNpcOpenValue.
        this.localmodel.RegisterViewObject("Show_bag_change", this.gameObject);
        this.localmodel.RegisterViewObject("UpDateBag_Info", this.gameObject);
        this.localmodel.RegisterViewObject("getNpcOpenValue", this.gameObject);

        GoodsUse_infomodel mode_goodsuse = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse) as GoodsUse_infomodel;
        if (mode_goodsuse == null)
        {
            Helper.LogError("goodsuse_infomodel is not exist !");
            return;
        }

        mode_goodsuse.RegisterViewObject("UpDateBag_Info", this.gameObject);   //这里还是需要的  主要是在各个 window 打开，ui随机产生的各种参数的时候，提醒他进行刷新也显示出来包裹1在现实的时候像各个位置传参数，等等   
        mode_goodsuse.RegisterViewObject("Show_bag_change", this.gameObject);

        NPCShop_Model mode_npcshop = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop) as NPCShop_Model;
        if (mode_npcshop == null)
        {
            Helper.LogError("npcshop_model is not exist !");
            return;
        }

        mode_npcshop.RegisterViewObject("UpDateBag_Info", this.gameObject);
        mode_npcshop.RegisterViewObject("Show_bag_change", this.gameObject);
        mode_npcshop.RegisterViewObject("GetSaleOpenValue", this.gameObject);
    }

    private void InitVariable()
    {
        #region  配置读取变量
        If_move = false;
        LINE_COUNT = 4;
        #endregion
        #region 包裹变量
        Transform grid_scroll_view = this.transform.Find("Panel bag_goods");
        // The scroll bar background is hidden only if it exists at this path.
        Transform lock_grid_bj = grid_scroll_view.Find("Panel/Scroll Bar/Background");

        if (lock_grid_bj != null)
        {
            lock_grid_bj.gameObject.SetActive(false);
        }

        if (m_View == null)
        {
            m_View = grid_scroll_view.gameObject.GetComponentInChildren<BagGridView>();

        }
        if (m_View == null)
        {
            Helper.LogError("can not find xScrollVeiew in Child");
            return;
        }
        // Subscribed with +=, once per Start.
        m_View.ClickItemFuns += onClickItem;
        m_View.DragItemFuns += onDragItem;
        #endregion
    }

    void onClickItem(DragItem item)
    {
        BagGridView find_view = NGUITools.FindInParents<BagGridView>(item.gameObject);

        if (item == null)
        {
            Helper.LogError("the item you choosed is null");
            return;
        }

        // Hides the "EffectTexture" highlight child of the previously clicked item before the new
        // item becomes mClickItem and gets its own highlight shown.
        if (mClickItem != null)
        {
            GameObject mode = mClickItem.gameObject.transform.Find("EffectTexture").gameObject;
            if (mode == null)
            {
                return;
            }
            mode.SetActive(false);
        }
        mClickItem = item;

        GameObject temp = item.gameObject.transform.Find("EffectTexture").gameObject;

        if (temp == null)
        {
            return;
        }
        temp.SetActive(true);
        ShowMaterialProperyDialog prop_dialog = ShowMaterialProperyDialog.getInstance();


        Bag temp_bag = PlayerBagManager.getInstance().getBagByType(m_bagtype);

        // Finds the clicked stack in the bag of m_bagtype by the GMID stored in UserData2.
        BagObject temp_item = temp_bag.getObjectByGMID(mClickItem.UserData2);

        localItem item_base_type;
        // Reads the item type's access row. copyaccess controls use while a BattleBase exists and
        // townaccess controls it elsewhere. A missing or unreadable row leaves both at -1, so the
        // use button is not offered.
        bool get_value = LocalConifg.getInstance().getLocalItem("type_objectusedaccess", (uint)(mClickItem.UserData1), "objectid", out item_base_type);

        bool county_has = false;    //默认没有
        bool is_usered = false;    //能够被使用
        bool is_delete = false;    //能够被删除
        int town_access = -1;
        int county_access = -1;

        // Split is offered only for stacks of more than one: Count 3 offers it, Count 1 does not.
        if (temp_item.Count > 1)
        {
            county_has = true;
        }

        if (item_base_type != null)
        {
            if (item_base_type.read())
            {
                county_access = item_base_type.getByColumnName("copyaccess", 0);
                town_access = item_base_type.getByColumnName("townaccess", 0);
            }
            item_base_type.close();
        }

        if (BattleBase.singleton() != null)
        {
            is_usered = county_access == 1;     //战斗场景
        }
        else
        {
            is_usered = town_access == 1;
        }

        if (temp_item.ObjetType == Convert.ToUInt32(StableGoodsId.VictoryMedal))
        {
            is_delete = false;
        }
        else
        {
            is_delete = true;
        }
        // With an NPC shop open, the dialog gets only the sale button. Otherwise it gets use and
        // split according to the flags computed above.
        if (m_npc_open)  //出售   防刷
        {
            prop_dialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitProperyDialogBtnForSale(), false, true);  //给prop_dialog.m_Page进行初始化
        }
        else
        {
            prop_dialog.Show(FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitMaterialDialogBtnForSplitUse(is_usered, county_has, is_delete), false, true);
        }
        // The static dialog position is set after Show has been called.
        ShowMaterialProperyDialog.pos = new Vector3(-250, 0, 0);
    }

    void onDragItem(DragItem item)
    {
        // Drags are forwarded only if a static handler has been registered through
        // ReigisterMoveDragitem.
        if (drag_item != null)
        {
            drag_item(item);
        }
    }
    // Update is called once per frame  
    void Update()
    {
    }
    //更新背包打开列表
    private void UpDateBag_Info(Bag bag)
    {
        // The bag argument is ignored; the grid is rebuilt from PlayerBagManager's bag of
        // m_bagtype.
        ShowBag();
    }
    /// <summary>  
    /// 加载背包信息  
    /// </summary>  
    private void ShowBag()
    {

        //set bag count
        Bag temp_bag = PlayerBagManager.getInstance().getBagByType(m_bagtype);

        if (temp_bag == null)
        {
            Helper.LogError("Bag Error !");
            return;
        }

        // Full fill: sets the cell count and page count, then inserts a drag item for each
        // occupied grid and colours its frame.
        Helper.Log(temp_bag.GridCount);
        m_View.m_BagCount = (int)temp_bag.GridCount;
        m_View.SetIsOpen(If_move);
        // A page holds tempnum = 16 cells. The page count is (GridCount + 4) / 16, rounded up. For
        // example, GridCount 24 gives 28, and 28 % 16 = 12, so there are 2 pages. GridCount 28
        // gives 32, which is exactly 2 pages.
        int tempnum = LINE_COUNT * 4;
        int temp = (int)temp_bag.GridCount + 4;
        int page_num = 0;
        if (temp % tempnum == 0)
        {
            page_num = temp / tempnum;
        }
        else
        {
            page_num = temp / tempnum + 1;
        }

        m_View.changePageCount(page_num);

        #region 包裹格物品信息
        Transform m_view_scroll_parent = this.transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");

        if (temp_bag != null)   //显示包裹  到底里面有多少个东西     
        {
            // Empty grids and object types missing from Local_Type_Object are skipped. The loop
            // still continues with later grids.
            for (int i = 0; i < (int)temp_bag.GridCount; i++)
            {
                BagObject temp_item = temp_bag.getGridByIndex(i);

                if (temp_item == null)
                {
                    continue;
                }
                uint item_id = temp_item.ObjetType;
                Local_Type_Object local_type_object = Local_Type_Object.getInstance();
                Type_Object item = local_type_object.GetObj(item_id);
                if (item == null)
                {
                    Helper.LogError("your id can't find.check if the gamedb has changed");

                    continue;
                }
                if (item != null)
                {
                    string bag_item_icon_path = "icon/" + local_type_object.GetObj(item_id).m_objecticon;
                    m_View.InsertDragItem((uint)i, bag_item_icon_path, (int)(temp_item.ObjetType), (long)(temp_item.GMID), Convert.ToInt32(temp_item.CurBagType), temp_item.Count);
                }
                else
                {
                    string bag_item_icon_path = "icon/" + item_id;
                    m_View.InsertDragItem((uint)i, bag_item_icon_path, (int)temp_item.ObjetType, (long)(temp_item.GMID), Convert.ToInt32(temp_item.CurBagType), temp_item.Count);
                }
                // Maps grid index i to panel i / 16 and slot i % 16. For example, i = 19 resolves
                // to "SampleScrollPanel 1/dragobject 3".
                int which_scrollpanel = i / tempnum;
                int dragobject_name = i % tempnum;
                Transform find_item = m_view_scroll_parent.Find("SampleScrollPanel " + which_scrollpanel + "/dragobject " + dragobject_name);
                Transform temp_color = find_item.Find("Sprite color");
                // The frame sprite follows the object type's m_color; see AddColor.
                AddColor(temp_color, item.m_color);
            }
        }
        #endregion
    }

    /// <summary>
    /// Incremental refresh. Slots whose grid became empty are destroyed, missing slots are
    /// inserted, and slots whose type, GMID, bag type or count differ are re-populated. Matching
    /// slots are left untouched, and the page count is not recomputed here.
    /// </summary>
    private void Show_bag_change()
    {

        Bag temp_bag = PlayerBagManager.getInstance().getBagByType(m_bagtype);
        if (temp_bag == null)
        {
            Helper.LogError("Bag Error !");
            return;
        }
        BagGridView bag_view = this.gameObject.transform.Find("Panel bag_goods").GetComponentInChildren<BagGridView>();
        bag_view.m_BagCount = (int)temp_bag.GridCount;
        bag_view.SetIsOpen(If_move);
        // This matches ShowBag's LINE_COUNT * 4 page size only while LINE_COUNT is 4.
        int temp = LINE_COUNT * LINE_COUNT;


        Transform m_view_scroll_parent = this.gameObject.transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");

        if (temp_bag != null)   //显示包裹  到底里面有多少个东西     
        {
            for (int i = 0; i < (int)temp_bag.GridCount; i++)
            {
                int which_scrollpanel = i / temp;
                int dragobject_name = i % temp;
                Transform find_item = m_view_scroll_parent.Find("SampleScrollPanel " + which_scrollpanel + "/dragobject " + dragobject_name);

                BagObject temp_item = temp_bag.getGridByIndex(i);
                if (temp_item == null)
                {
                    if (find_item == null)
                    {
                        continue;
                    }
                    DestroyImmediate(find_item.gameObject);
                    continue;
                }
                uint item_id = temp_item.ObjetType;

                Local_Type_Object local_type_object = Local_Type_Object.getInstance();
                Type_Object item = local_type_object.GetObj(item_id);
                if (item == null)
                {
                    Helper.LogError("your id can't find.check if the gamedb has changed");
                    // An unknown object type ends the whole refresh here, unlike ShowBag, which
                    // skips the grid and goes on.
                    return;
                }

                string goods_icon_path = "icon/" + local_type_object.GetObj(item_id).m_objecticon;
                if (find_item == null)
                {
                    m_View.InsertDragItem((uint)i, goods_icon_path, (int)temp_item.ObjetType, (long)(temp_item.GMID), Convert.ToInt32(temp_item.CurBagType), temp_item.Count);
                    find_item = m_view_scroll_parent.Find("SampleScrollPanel " + which_scrollpanel + "/dragobject " + dragobject_name);
                    Transform temp_color = find_item.Find("Sprite color");
                    AddColor(temp_color, item.m_color);
                }
                else
                {
                    DragItem bool_get = find_item.GetComponent<DragItem>();

                    // Compares the slot's stored DragItem data with the bag's current object. The
                    // slot is rewritten only when one of these four values differs.
                    if (bool_get.UserData1 != temp_item.ObjetType ||
                                      bool_get.UserData2 != temp_item.GMID ||
                                      bool_get.UserData3 != Convert.ToInt32(temp_item.CurBagType) ||
                                      temp_item.Count != bool_get.ObjectNumber)
                    {
                        m_View.ChangeDragItem((uint)i, goods_icon_path, (int)temp_item.ObjetType, (long)(temp_item.GMID), Convert.ToInt32(temp_item.CurBagType), temp_item.Count);
                        find_item = m_view_scroll_parent.Find("SampleScrollPanel " + which_scrollpanel + "/dragobject " + dragobject_name);
                        Transform temp_color = find_item.Find("Sprite color");
                        AddColor(temp_color, item.m_color);
                    }
                }
            }
        }
    }
    /// <summary>  
    /// 点击格子解锁格子  所需要的操作  
    /// </summary>  
    void Click_LockedGrid(GameObject btn_obj)
    {
        // Number of cells the bag starts with. Unlock rows are counted beyond it.
        int CNS_MAX_NOOBS_PACKCAPACITY = 24;
        Transform m_view_scroll_parent = this.gameObject.transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");
        GameObject unlock = btn_obj.transform.Find("lock").gameObject;

        // Clicks on cells whose "lock" child is inactive do nothing.
        if (unlock.activeSelf == false)
        {
            return;
        }

        // Ignores the click unless the scroll parent's x offset is a multiple of 400. For example,
        // -800 passes and -790 returns.
        if (Mathf.Abs(m_view_scroll_parent.transform.localPosition.x) % 400 != 0)
        {
            return;
        }

        string eff_effectid_path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(eff_effectid_path));  //播放音效        


        localItem item_define;
        // For example, m_BagCount 24 gives row 1, 28 gives row 2, and 30 also gives row 2 through
        // integer division.
        int row_num = (m_View.m_BagCount - CNS_MAX_NOOBS_PACKCAPACITY) / LINE_COUNT + 1;

        bool item_bool = LocalConifg.getInstance().getLocalItem("type_openpackage", (uint)row_num, "rows", out item_define);

        int cost = 0;
        int cost_type = 0;
        // If the type_openpackage row is missing or unreadable, cost and cost_type stay 0.
        if (item_bool && item_define != null)
        {
            if (item_define.read())
            {
                cost = item_define.getByColumnName("cost", 0);          //开锁的花费  要显示出来
                cost_type = item_define.getByColumnName("costtype", 0); //此开锁的货币的类型  为显示界面作为 说明标准
            }
        }
        string set_show = String.Empty;

        GTScene temp_scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        // The cost is wrapped in NGUI colour markup ([FFE400] ... [-]). cost_type selects the
        // localization key "cost type N".
        set_show = Localization.Localize("cost 1") + "[FFE400]" + cost.ToString() + "[-]" + Localization.Localize("cost type " + cost_type) + Localization.Localize("cost 3");
        // The player's answer arrives in SureOpenGrid.
        GTWindowManager.DialogBox(temp_scene, set_show, GTDialog.DialogStyle.OKCancel, SureOpenGrid);
    }

    private void SureOpenGrid(GTDialog dialog, GTDialog.Action action)
    {
        // Only OK sends a request. It asks the bag model to unlock 4 cells of this bag type; the
        // grid updates when the model calls back.
        if (action == GTDialog.Action.OK)
        {
            packobject temp_packobj = new packobject();
            temp_packobj.m_packid = Convert.ToInt32(m_bagtype);
            temp_packobj.m_Count = 4;
            localmodel.notifyfunction("SendUnlockGrid", temp_packobj);
        }

    }
    private void SureRecharge(GTDialog dialog, GTDialog.Action action)
    {
        // Shows the prompt and closes the bag whatever the dialog action was.
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no recharge"));
        this.close();
    }

    public void close()
    {
        // CloseWin subscribers run before the property dialogs and the seal window are closed.
        if (CloseWin != null)
        {
            CloseWin();
        }
        ClosePropertyDialog(null);
        ShowMaterialProperyDialog.getInstance().close();
        ShowClothPropertyDialog.getInstance().close();
        UiEvent_Seal seal_instance = UiEvent_Seal.getinstance();
        if (seal_instance != null)
        {
            seal_instance.CloseWindow();
        }
        string eff_effectid_path = "uieffect/10002.wav";
        StartCoroutine(AudioManager.singleton().playEff(eff_effectid_path));  //播放音效        

        closewindow();
    }
    private void closewindow()
    {
        // The enclosing window's layer decides which lower windows get their camera event masks
        // reset.
        GTWindow curwindow = NGUITools.FindInParents<GTWindow>(this.gameObject);

        int curlayer = Convert.ToInt32(curwindow.winLayer);
        FTSceneManager ft_scenemanager = FTSceneManager.GetManager();
        if (ft_scenemanager != null)
        {
            Transform manager = ft_scenemanager.getMainScene().transform;
            if (manager != null)
            {
                // The GameObject argument converts to the includeInactive flag through
                // UnityEngine.Object's bool conversion, which is true while this object exists.
                GTWindow[] array = manager.GetComponentsInChildren<GTWindow>(this.gameObject);

                if (array.Length != 0)
                {
                    foreach (GTWindow window in array)
                    {
                        // For example, if the current layer is 3, cameras of windows on layers 1
                        // and 2 get the UI-layer event mask; Base-layer windows are left as they
                        // are.
                        if (Convert.ToInt32(window.winLayer) < curlayer && window.winLayer != GTWindow.WindowLayer.Base)
                        {
                            Transform obj = window.transform.Find("Camera");
                            if (obj != null)
                            {
                                UICamera tempobj = obj.GetComponent<UICamera>();
                                tempobj.eventReceiverMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI);
                            }
                        }
                    }
                }
            }
        }
        if (curwindow != null)
            GTWindowManager.CloseWindow(ref curwindow);
    }

    /// <summary>  
    /// 关闭道具属性面板  
    /// </summary>  
    void ClosePropertyDialog(GameObject go)
    {
        ShowProperyDialog.getInstance().close();
    }

    private void TidyGoods()
    {
        // Asks the bag model to tidy this bag type. The new order arrives later through the
        // registered refresh methods.
        packobject temp_packobj = new packobject();
        temp_packobj.m_packid = Convert.ToInt32(m_bagtype);

        localmodel.notifyfunction("SendTidyMsg", temp_packobj);

        string eff_effectid_path = "uieffect/10003.wav";
        StartCoroutine(AudioManager.singleton().playEff(eff_effectid_path));  //播放音效        
    }

    private void CloseTradeView()
    {
        // Registers this object for GetTradeOpenValue, then closes the trade window, when the
        // trade model exists.
        TradeModel trademode = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trade) as TradeModel;
        if (trademode != null)
        {
            trademode.RegisterViewObject("GetTradeOpenValue", this.gameObject);
        }
        if (trademode != null)
        {
            trademode.CloseTradeWindow();
        }
    }

    private void FastSale(GameObject obj)
    {
        CloseTradeView();
        string eff_effectid_path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(eff_effectid_path));  //播放音效

        Transform temp_obj = obj.transform.Find("Background");

        if (temp_obj != null)
        {
            UISprite temp_sprite = temp_obj.GetComponent<UISprite>();

            // The background sprite name doubles as the toggle state. From "1_0031_-----1" it
            // closes any open NPC window and switches to "normal". From any other name it switches
            // to "1_0031_-----1" and asks the NPC-shop model to open the consume shop.
            if (temp_sprite.spriteName == "1_0031_-----1")
            {
                if (m_npc_open)
                {
                    NPCShop_DataManager.GetInstance().CloseNpcWindow();
                }
                temp_sprite.spriteName = "normal";
            }
            else
            {
                temp_sprite.spriteName = "1_0031_-----1";
                NPCShop_Model trademode = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop) as NPCShop_Model;
                trademode.notifyfunction("OpenNpcConsumeShop", null);
            }
        }
    }

    /// <summary>
    /// SetIsOpen runs and the sale button's sprite is reset to "normal" only when the state
    /// actually changes. The new state is stored in both m_npc_open and If_move and then returned.
    /// </summary>
    public bool getNpcOpenValue(bool is_open)
    {

        if (m_npc_open != is_open)
        {
            m_View.SetIsOpen(is_open);

            if (!is_open)
            {
                Transform temp_obj = this.gameObject.transform.Find("Panel bag_goods/Image Button sale");

                if (temp_obj != null)
                {
                    UISprite temp_sprite = temp_obj.transform.Find("Background").GetComponent<UISprite>();
                    temp_sprite.spriteName = "normal";
                }
            }
        }
        m_npc_open = is_open;
        If_move = is_open;
        return m_npc_open;
    }
    public void GetSaleOpenValue(bool is_open)
    {
        // The view is only touched when the state changes. If_move follows the sale state, just as
        // it follows the NPC state.
        if (is_open != m_isopensale)
        {
            m_View.SetIsOpen(is_open);
        }
        m_isopensale = is_open;
        If_move = is_open;
    }
    /// <summary>
    /// Scales the frame to 73 by 73. Colour values 1 to 5 pick sprite "kuang-N". Any other value
    /// leaves the current sprite in place.
    /// </summary>
    private void AddColor(Transform find_color, int color)
    {
        UISprite temp = find_color.gameObject.GetComponent<UISprite>();
        find_color.transform.localScale = new Vector3(73, 73, 1);
        if (color > 0 && color < 6)
        {
            temp.spriteName = "kuang-" + color;
        }
    }
    private void SetInfo(string txt, string labelname)
    {
        // Returns without change if the label path, its GameObject or its UILabel is missing.
        Transform trans = this.gameObject.transform.Find("Panel bag_goods/ScrollViewControl/ScrollViewControl/aboutme/mydetail/" + labelname);
        if (trans == null)
        {
            return;
        }

        GameObject curgo = trans.gameObject;
        if (curgo == null)
        {
            return;
        }

        UILabel label = curgo.GetComponent<UILabel>();
        if (label == null)
        {
            return;
        }

        label.text = txt;
    }
    //材料页面
    private Dictionary<FunctionButton, EventHandler> propDialogBtnDic = null;
    public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtnForSale()
    {
        // A new dictionary is built on each call and kept in propDialogBtnDic. Only the sale
        // button is wired, and it calls FastsaleForsingle.
        propDialogBtnDic = new Dictionary<FunctionButton, EventHandler>();

        propDialogBtnDic.Add(FunctionButton.saleBtn, new EventHandler(FastsaleForsingle));

        return propDialogBtnDic;

    }

    void FastsaleForsingle(GameObject btn_obj)
    {
        // Builds a sell request for the whole clicked stack: object_num is the stack's Count, with
        // its grid, GMID and type subkind. It then hands the request to the NPC-shop model.
        NpcShop_SellObjectPack m_sellobj = new NpcShop_SellObjectPack();
        m_sellobj.object_id = (uint)mClickItem.UserData1;
        m_sellobj.pack_id = Convert.ToInt32(m_bagtype);

        Bag temp_bag = PlayerBagManager.getInstance().getBagByType(m_bagtype);
        BagObject temp_item = temp_bag.getObjectByGMID(mClickItem.UserData2);

        if (temp_item == null)
        {
            Helper.LogError("Sale Error ! .bagobject is not exist ");
            return;
        }
        m_sellobj.grid_id = temp_item.GetGrid();
        m_sellobj.object_num = temp_item.Count;

        Local_Type_Object local_type_object = Local_Type_Object.getInstance();
        Type_Object item = local_type_object.GetObj((uint)mClickItem.UserData1);
        m_sellobj.gm_id = mClickItem.UserData2;
        m_sellobj.subkind = item.m_subkind;


        NPCShop_Model m_shopdata = (NPCShop_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        m_shopdata.notifyfunction("RequestSellObject", m_sellobj);
    }
    //消耗物页面
    private Dictionary<FunctionButton, EventHandler> matDialogBtnDic = null;
    public Dictionary<FunctionButton, EventHandler> InitMaterialDialogBtnForSplitUse(bool use, bool split, bool delete)
    {
        // A new dictionary is built on each call. Use and split are added with null handlers when
        // their flags are true.
        matDialogBtnDic = new Dictionary<FunctionButton, EventHandler>();
        if (use)
        {
            matDialogBtnDic.Add(FunctionButton.useBtn, null);
        }
        if (split)
        {
            matDialogBtnDic.Add(FunctionButton.splitBtn, null);
        }

        return matDialogBtnDic;
    }
}
