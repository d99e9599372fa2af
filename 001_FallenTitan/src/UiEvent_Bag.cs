/*
 * Drives an inventory window: it shows one bag tab at a time in a paged grid, decorates each cell
 * with state sprites, and opens the matching property dialog when an item is clicked. Start
 * fetches the bag, goods-use, NPC shop and shortcuts models and registers this game object with
 * them under names that match methods here, such as UpDateBag_Info, Show_bag_change and
 * FastSaleBack. show_bag and Show_bag_change read the current bag from PlayerBagManager into
 * BagGridView, and AddSpriteForItem reads the local game database for each cell's overlays. Shared
 * fields link the flows: local_pack (the open tab), mClickItem (the selected cell), the open-state
 * flags, and templist with sale_name for quick sale. Dialog button sets are rebuilt on every
 * click, and most replies to server requests come back through the registered methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using FallenTitan;
using ZalveFen;
using PBMessage;
using FallenTitan.ui;

/// <summary>
/// The component's two interfaces expose the property-dialog button dictionaries. The static
/// instance is set in the constructor, so getintance returns the most recently constructed
/// component, or null before one exists.
/// </summary>
public class UiEvent_Bag : MonoBehaviour, Controller<Dictionary<FunctionButton, EventHandler>>, PropertyDialogController
{

    /// <summary>
    /// Static handle returned by getintance. The constructor overwrites it, so with two bag windows
    /// alive it refers to the newer one.
    /// </summary>
    static private UiEvent_Bag m_Instaince = null;
    /// <summary>
    /// Button-to-handler map for the equipment property dialog. Each InitProperyDialogBtn* call and
    /// ReceiveCommnad replace it.
    /// </summary>
    Dictionary<FunctionButton, EventHandler> propDialogBtnDic = null;    
    /// <summary>
    /// Button-to-handler map for the material and fashion dialogs. Each InitClothDialog* and
    /// InitMaterialDialog* call and SetMaterialDialog replace it.
    /// </summary>
    private Dictionary<FunctionButton, EventHandler> matDialogBtnDic = null;    
    /// <summary>
    /// Time of the last accepted tidy request. It starts at DateTime's default value, so the first
    /// TidyGoods call always passes the two-second check.
    /// </summary>
    private DateTime Last_click_time;    
    public delegate void OnDragitem(DragItem item);    
    /// <summary>
    /// A single static subscriber. ReigisterMoveDragitem replaces it, and onDragItem forwards every
    /// drag to it.
    /// </summary>
    static public OnDragitem drag_item;

    public enum Operation
    {
        add_goods,
        delete_goods,
        exchange_goods
    }
    /// <summary>
    /// Tab identifiers. show_bag, onClickItem and others cast these straight to BagType, so each
    /// value used for a tab must equal the number of the matching BagType. Start's add-count loop
    /// also maps list index i to bag type i + 10, which is the same number as outfit.
    /// </summary>
    public enum Package
    {
        dressed = -1,
        outfit = 10,
        material = 11,
        cloth = 12,
        consum = 13,
        duty = 14,
        clothes = -2,
        storage = 100
    }
    /// <summary>
    /// The tab currently shown. show_bag sets it, and clicks, tidy, grid unlock and single sale all
    /// read it to pick the bag and pack id.
    /// </summary>
    public Package local_pack = Package.outfit;
    /// <summary>
    /// Cells per grid row. One page holds LINE_COUNT * LINE_COUNT = 16 cells, and SureOpenGrid
    /// unlocks LINE_COUNT cells per request.
    /// </summary>
    int LINE_COUNT = 4;
    int temp_accord;    

    /// <summary>
    /// Newline-joined list of colored item names built by FastSale. FastSaleBack shows it in the
    /// confirmation text.
    /// </summary>
    private string sale_name;
    /// <summary>
    /// Quick-sell request built by FastSale. Choose edits its list, and it is sent with state 1
    /// first, then again with state 2 on confirmation.
    /// </summary>
    private GM_NpcShop_QuickSellPack templist;
    private Transform m_Registered;
    /// <summary>
    /// Outfit window found at run time under the parent of this window's UIRoot. It is used to
    /// light equip-slot effects or to close that window.
    /// </summary>
    private Ui_Outfit_Cloth find_outfit;
    /// <summary>
    /// The selected cell. Its EffectTexture child is the visible highlight, and the dialog button
    /// handlers read its UserData1 (type id) and UserData2 (GMID).
    /// </summary>
    private DragItem mClickItem;
    /// <summary>
    /// Handler handed to the NPC shop model in FastSale. It points at ClosePropertyDialog.
    /// </summary>
    private EventHandler CloseNpcShopWindowHandler;

    public delegate void EventHandlerBag();    
    /// <summary>
    /// Raised first in close(), before any dialog or window is shut.
    /// </summary>
    public event EventHandlerBag CloseWin;

    public UiEvent_Bag()
    {
        m_Instaince = this;
    }

    /// <summary>
    /// Grid view for the goods panel. It can be set in the Inspector, and Awake looks it up only
    /// when it is still null.
    /// </summary>
    public BagGridView m_View;

    /// <summary>
    /// Replaces any earlier subscriber instead of adding to it.
    /// </summary>
    public static void ReigisterMoveDragitem(OnDragitem del)
    {
        drag_item = del;
    }

    /// <summary>
    /// Exposes the selected cell. Assigning through it does not move the EffectTexture highlight
    /// that onClickItem manages.
    /// </summary>
    public DragItem bagClickItem
    {
        set { mClickItem = value;}
        get { return mClickItem;}
    }
    public static UiEvent_Bag getintance()
    {
        return m_Instaince;
    }

    /// <summary>
    /// Shared by every tween in this class. The curve runs from (0,0) with an outgoing slope of 3
    /// to (1,1) with slope 0, so motion and fades move quickly at first and settle at the end.
    /// </summary>
    static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));


    /// <summary>
    /// onFinished callback for fade-outs only. It deactivates the faded panel once its alpha
    /// reaches 0.
    /// </summary>
    static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs before Start. Later lookups assume "Panel bag_goods" exists under this window.
    /// </summary>
    void Awake()
    {
        string path = "uieffect/10001.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        Transform trans_goods = this.transform.Find("Panel bag_goods");

        // Hides the scroll bar's background image if the bar is present.
        Transform tr = trans_goods.Find("Panel/Scroll Bar/Background");
        if (tr != null)
        {
            tr.gameObject.SetActive(false);
        }

        // The Inspector value wins. Only a missing reference triggers the child lookup.
        if (m_View == null)
        {
            m_View = trans_goods.transform.Find("Panel/ScrollViewControl").GetComponent<BagGridView>();
        }

        // Logging and returning here does not stop Start from running, which uses m_View again.
        if (m_View == null)
        {
            Debug.LogError("can not find xScrollVeiew in Child");
            return;
        }
        

    }
    /// <summary>
    /// The order matters here. InitModel must set localmodel before its getaddcount list is read,
    /// and the database is opened before show_bag runs local-table queries in AddSpriteForItem.
    /// Click and drag callbacks are attached only after the first tab has been filled.
    /// </summary>
    void Start ()
    {          
        InitModel();      
        m_isopenshortcuts = false;
        m_equipextra = Equip_Extra_Info.getinstance();
        LoadDataFromDB();  
        // Each true entry shows the "new" marker on the tab for bag type i + 10. ShowAddCount only
        // has markers for clothes and consumables.
        for (int i = 0; i < localmodel.getaddcount.Count; ++i)
        {
            if (localmodel.getaddcount[i])
            {
                ShowAddCount((BagType)(i + 10));
                continue;
            }
        }
        // The outfit tab is the default view on opening.
        show_bag(Package.outfit);
        m_View.ClickItemFuns += onClickItem;
        m_View.DragItemFuns += onDragItem;
	}
	void Update () {}


    /// <summary>
    /// Looks up the bag, goods-use and NPC shop models. The first missing one logs an error and
    /// returns, which leaves every later registration undone.
    /// </summary>
    private void InitModel()
    {
        localmodel = (bag_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        if (localmodel == null)
        {
            Debug.LogError("bag_info_model is null");
            return;
        }
        usemodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (usemodel == null)
        {
            Debug.LogError("goods_use_model is null");
            return;
        }
        npcmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        if (npcmodel == null)
        {
            Debug.LogError("npc_shop_model is null ");
            return;
        }
        // The registered names are methods of this class, and each model pushes updates to them:
        // bag refreshes, open-state flags, decompose results and quick-sale replies.
        localmodel.RegisterViewObject("UpDateBag_Info", this.gameObject);
        localmodel.RegisterViewObject("getNpcOpenValue", this.gameObject);
        localmodel.RegisterViewObject("getOutfitOpenValue", this.gameObject);
        localmodel.RegisterViewObject("GetSealOpenValue", this.gameObject);
        localmodel.RegisterViewObject("decompose_result", this.gameObject);
        localmodel.RegisterViewObject("Show_bag_change", this.gameObject);
        // Sent after getOutfitOpenValue is registered, so the current outfit-window state has a
        // receiver when it is reported.
        localmodel.notifyfunction("GetIfOpenOutfit", null);
        usemodel.RegisterViewObject("UpDateBag_Info", this.gameObject);
        usemodel.RegisterViewObject("Show_bag_change", this.gameObject);
        npcmodel.RegisterViewObject("GetSaleOpenValue", this.gameObject);
        npcmodel.RegisterViewObject("UpDateBag_Info", this.gameObject);
        npcmodel.RegisterViewObject("Show_bag_change", this.gameObject);
        npcmodel.RegisterViewObject("FastSaleBack", this.gameObject);
        // Only the hot-key error reply is taken from the shortcuts model.
        shortcuts_info_model shortcuts_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts) as shortcuts_info_model;        
        shortcuts_model.RegisterViewObject("ShowSetHotkeyError", this.gameObject);

    }

    /// <summary>
    /// Set by InitModel. Most handlers below use it without a null check.
    /// </summary>
    bag_info_model localmodel;
    BaseModel usemodel;
    BaseModel npcmodel;

    public UiEvent_Bag.Package m_local_pack
    {
        get { return local_pack; }
    }
    /// <summary>
    /// Presses the tab checkbox for a package so the tab strip matches the bag being shown. Only
    /// cloth, consum, duty and outfit have a checkbox name here.
    /// </summary>
    private void MakeCheckboxPress(UiEvent_Bag.Package which_package)
    {
        string item_name = string.Empty;
        switch (which_package)
        {
            case UiEvent_Bag.Package.cloth:
                item_name = "Checkbox cloth";
                break;
            case UiEvent_Bag.Package.consum:
                item_name = "Checkbox consum";
                break;
            case UiEvent_Bag.Package.duty:
                item_name = "Checkbox duty";
                break;
            case UiEvent_Bag.Package.outfit:
                item_name = "Checkbox outfit";
                break;
            default:
                break;
        }
        Transform trans_checkbox = this.gameObject.transform.Find("Panel bag_goods/Panel button_row/" + item_name);
        UICheckbox find_check = trans_checkbox.GetComponent<UICheckbox>();
        find_check.ControlPressed();
    }

    /// <summary>
    /// Shows the "Sprite add" marker on a tab. Only clothes and consumables map to a checkbox, and
    /// a missing checkbox or marker is ignored.
    /// </summary>
    private void ShowAddCount(BagType nowtype)
    {
        string item_name = string.Empty;
        switch (nowtype)
        {
            case BagType.BT_Clothes:
                item_name = "Checkbox cloth";
                break;
            case BagType.BT_Consumable:
                item_name = "Checkbox consum";
                break;
            default:
                break;
        }
        Transform trans_checkbox = this.gameObject.transform.Find("Panel bag_goods/Panel button_row/" + item_name);
        if (trans_checkbox != null)
        {
            Transform trans_object = trans_checkbox.transform.Find("Sprite add");
            if (trans_object != null)
            {
                trans_object.gameObject.SetActive(true);
            }
        }
    }
    private bool m_npc_open = false; //true为npc打开状态，false为npc未打开状态
    //是否打开了装备竞技场
    private bool m_isopenoutfit = false;
    //是否打开了物品寄售行
    private bool m_isopensale = false;
    //是否处于封印状态
    private bool m_isopenseal = false;
    private bool m_isopentrade = false;//是否交易打开
    private bool m_isopenshortcuts = false;//快捷使用已经打开
    /// <summary>
    /// Each open-value setter overwrites this with its own argument, so it holds the most recently
    /// reported state. show_bag and Show_bag_change pass it on to the grid view.
    /// </summary>
    private bool baggridview_mopen = false;//格子是否可以打开

    private DragItem m_movedragitem;//Drag的时候复制一个进bagview的物品
    
    private Equip_Extra_Info m_equipextra;//装备竞技情报
    /// <summary>
    /// Keeps the dragged cell for SetShortcutsCallback, then forwards it to the static drag
    /// subscriber if there is one.
    /// </summary>
    private void onDragItem(DragItem item)
    {
        m_movedragitem = item;
        if (drag_item != null)
        { 
            drag_item(item);
        }
    }
    /// <summary>
    /// Moves the highlight to the clicked cell, starts the equip-slot effect check, then chooses a
    /// dialog and a button set by tab and by NPC-shop state.
    /// </summary>
    private void onClickItem(DragItem item)
    {
        if (item == null)
        {
            Debug.LogError("the item you choosed is null");
            return;
        }
        // The previous cell's highlight is switched off first. If that cell has no effect object,
        // the method returns before the selection changes.
        if (mClickItem != null)
        {
            GameObject oldobj = mClickItem.gameObject.transform.Find("EffectTexture").gameObject;
            if (oldobj == null)
            {
                return;
            }
            oldobj.SetActive(false);
        }
        mClickItem = item;        
        GameObject obj = item.gameObject.transform.Find("EffectTexture").gameObject;
        if (obj == null)
        {
            return;
        }
        obj.SetActive(true);
        // UserData1 holds the type id, as inserted by show_bag, and is used to light the matching
        // slot effect on the outfit window.
        StartCoroutine(ReadEquipType(mClickItem.UserData1));
        ShowProperyDialog prop = ShowProperyDialog.getInstance();
        ShowMaterialProperyDialog materialDialog = ShowMaterialProperyDialog.getInstance();
        ShowClothPropertyDialog fashionDialog = ShowClothPropertyDialog.getInstance();
        // Outfit tab: with an NPC shop open, sealed and unsealed items both get only the sale
        // button. Otherwise sealed items get compare and unseal, and unsealed items get compare,
        // equip and enhance.
        if (local_pack == Package.outfit)
        {
            Bag bag = PlayerBagManager.getInstance().getBagByType((BagType)local_pack);
            if (bag != null)
            {
                BagObject bagobject = bag.getObjectByGMID(item.UserData2);
                ShowProperyDialog.pos = Vector3.zero;
                if (bagobject.seal == 1)
                {
                    if (m_npc_open)
                    {
                        prop.Show(FTPlayerLocal.roleInfo.m_RoleID, item.UserData2, InitProperyDialogBtnForSale(), false, true);
                    }
                    else
                    {
                        prop.Show(FTPlayerLocal.roleInfo.m_RoleID, item.UserData2, InitProperyDialogBtnForSeal(), false, true);
                    }
                }
                else
                {
                    if (m_npc_open)
                    {
                        prop.Show(FTPlayerLocal.roleInfo.m_RoleID, item.UserData2, InitProperyDialogBtnForSale(), false, true);
                    }
                    else
                    {
                        prop.Show(FTPlayerLocal.roleInfo.m_RoleID, item.UserData2, InitProperyDialogBtn(), false, true);
                    }

                }
            }
        }
        else if (local_pack == Package.cloth)
        {
            // Fashion tab: IndateTime 0 means no expiry and gives the equip button. A nonzero time
            // that has passed gives only the sale button; otherwise equip. For example, IndateTime
            // 1000 with now at 1500 selects sale.
            int nowtime =ConvertDateTimeInt(System.DateTime.Now);
            Bag find_clothBag = PlayerBagManager.getInstance().getBagByType((BagType)local_pack);
            BagObject find_BagObject = find_clothBag.getObjectByGMID(item.UserData2);
            ShowClothPropertyDialog.pos = new Vector3(-240.0f, 79.0f, 0.0f);
            if (find_BagObject.IndateTime == 0)
            {
                fashionDialog.Show(FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitClothDialogBtnForSaleDecompoEquip(false,true,true), false,true);
            }
            else
            {
                if (nowtime > find_BagObject.IndateTime)
                {
                    fashionDialog.Show(FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitClothDialogBtnForSaleDecompoEquip(true, false, false), false, true);
                }
                else
                {

                    fashionDialog.Show(FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitClothDialogBtnForSaleDecompoEquip(false, false, true), false, true);
                }              
            }
           
        }
        else
        {
            // Other tabs: the type_objectusedaccess row says whether the item is usable in copies
            // (copyaccess) or in town (townaccess). A live BattleBase picks the copy flag.
            Bag object_bag = PlayerBagManager.getInstance().getBagByType((BagType)local_pack);
            BagObject bgx = object_bag.getObjectByGMID(mClickItem.UserData2);
            localItem accessCopy;
            LocalConifg.getInstance().getLocalItem("type_objectusedaccess", (uint)mClickItem.UserData1, "objectid", out accessCopy);
            bool IsRectifyOut = false;
            bool IsUsed = false;
            bool copy_access = false;
            int copyaccess = -1;
            int townaccess = -1;
            // A stack larger than one can be split. For example, a count of 5 adds the split
            // button and a count of 1 does not.
            IsRectifyOut = (bgx.Count > 1);
            if (accessCopy != null &&  accessCopy.read())
            {
                 copyaccess = accessCopy.getByColumnName("copyaccess", 0);
                 townaccess = accessCopy.getByColumnName("townaccess", 0);
            }
            accessCopy.close();
            if (BattleBase.singleton() != null)
            {
                copy_access = copyaccess == 1 ? true : false;
            }
            else
            {
                copy_access = townaccess == 1 ? true : false;
            }
            // Only the victory medal type gets false here.
            if (bgx.ObjetType == Convert.ToUInt32(StableGoodsId.VictoryMedal))
            {
                IsUsed = false;
            }
            else
            {
                IsUsed = true;
            }
            // With the NPC shop open, materials get the sale button instead of use and split.
            if (m_npc_open)
            {
               
                materialDialog.Show(FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitProperyDialogBtnForSale(), false,true);
            }
            else
            {
                materialDialog.Show(FTPlayerLocal.roleInfo.m_RoleID, mClickItem.UserData2, InitMaterialDialogBtnForSplitUse(copy_access, IsRectifyOut, IsUsed), false, true);
            }
            ShowMaterialProperyDialog.pos = -250.0f * Vector3.right;
        }
    }
    /// <summary>
    /// Takes the local-time equivalent of 1970-01-01 UTC and subtracts it from a local time, which
    /// gives the Unix timestamp in seconds. onClickItem compares this number with IndateTime.
    /// </summary>
    int ConvertDateTimeInt(System.DateTime time)
    {
        System.DateTime startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        return (int)(time - startTime).TotalSeconds;
        
    }    
    /// <summary>
    /// Decides whether the player can wear this type and, if so, lights "effect_&lt;equipplace&gt;"
    /// on the outfit window, turning off the effect lit by the previous click. A negative id ends
    /// at once.
    /// </summary>
    IEnumerator ReadEquipType(int typeId)
    {
        bool isPutOn = false;
        // These values stay as set here if no table row is read: place -1, level 0 and profession
        // -1. Profession -1 matches any player profession.
        int equipPlace = -1;
        int equipLevel = 0;
        int equipProfession = -1;

        if (typeId < 0)
        {
            yield break;
        }

        string sql = "select * from type_equip where id = " + typeId + ";";

        localItem copy_table;
        LocalConifg.getInstance().getLocalItem(sql, out  copy_table);

        // Column defaults only apply when a row exists but the column is empty: profession -2,
        // equipplace -1 and usedlevel 100.
        while (copy_table != null && copy_table.read())
        {            
            equipProfession = copy_table.getByColumnName("profession", -2);
            equipPlace = copy_table.getByColumnName("equipplace", -1);            
        }
        string sql_obj = "select * from type_object where id = " + typeId +";";
        LocalConifg.getInstance().getLocalItem(sql_obj, out copy_table);
        while (copy_table != null && copy_table.read())
        {
            equipLevel = copy_table.getByColumnName("usedlevel", 100);
        }
        // Both tests must pass. For example, a level 30 player with usedlevel 25 and a profession
        // equal to the player's (or -1) gets isPutOn true, and equipplace 2 then looks for
        // "effect_2".
        if (FTPlayerLocal.roleInfo.m_Level >= equipLevel)
        {
            if (FTPlayerLocal.roleInfo.m_profession == equipProfession || equipProfession == -1)
            {
                isPutOn = true;
            }
        }
        copy_table.close();

        // The outfit window is looked for among the children of this UIRoot's parent. If that
        // window is not open, nothing else happens.
        UIRoot root = NGUITools.FindInParents<UIRoot>(this.gameObject);
        find_outfit = root.gameObject.transform.parent.GetComponentInChildren<Ui_Outfit_Cloth>();

        if (find_outfit == null)
        {
            yield break;
        }
        if (isPutOn)
        {
            // getoldEquipEffect remembers the last lit effect, so at most one slot effect stays
            // lit across clicks.
            if (find_outfit.getoldEquipEffect != null)
            {
                find_outfit.getoldEquipEffect.SetActive(false);
            }
            Transform effect_go = find_outfit.transform.Find("Camera/Anchor/Panel outfit/Panel/Effect/effect_" + equipPlace);
            if (effect_go == null)
            {
                yield break;
            }
            effect_go.gameObject.SetActive(true);
            find_outfit.getoldEquipEffect = effect_go.gameObject;
        }
        else
        {
            if (find_outfit.getoldEquipEffect != null)
            {
                find_outfit.getoldEquipEffect.SetActive(false);
            }
        }

        yield return null;
    }


    /// <summary>
    ///  load data from assets/db:game.db .if fail
    ///  return false
    /// </summary>
  bool LoadDataFromDB()
    {
        bool copy_table = LocalConifg.getInstance().open("game.db");
        if (!copy_table)
        {
            Debug.LogError("open database failed");
        }
        return copy_table;
    }

    /// <summary>
    /// Public tab handler. Switching from another tab closes all three dialogs, clears the tab's
    /// "new" marker along with the model's equip add count, leaves shortcut mode and redraws.
    /// Re-clicking the outfit tab only resets the page and side panel.
    /// </summary>
    public void show_outfit(GameObject btn_obj)
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        if (local_pack != Package.outfit)
        {
            ClosePropertyDialog(null);
            ShowMaterialProperyDialog.getInstance().close();
            ShowClothPropertyDialog.getInstance().close();
            Transform trans = btn_obj.transform.Find("Sprite add");
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
                localmodel.notifyfunction("ClearAddCount", BagType.BT_Equip);
            }
            m_isopenshortcuts = false;
            show_bag(Package.outfit); 
        }
        NormalForClickBagColumn(Package.outfit);
    }

    /// <summary>
    /// Refreshes even when the consumable tab is already open, and leaves m_isopenshortcuts alone.
    /// This matters because shortcuts() sets that flag just before calling here, so that
    /// non-shortcut items are drawn grayed.
    /// </summary>
    private void show_consum()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
            ClosePropertyDialog(null);
            ShowMaterialProperyDialog.getInstance().close();
            ShowClothPropertyDialog.getInstance().close();
            Transform transCheckbox = this.gameObject.transform.Find("Panel bag_goods/Panel button_row/Checkbox consum");
            Transform trans = transCheckbox.transform.Find("Sprite add");
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
                localmodel.notifyfunction("ClearAddCount", BagType.BT_Consumable);
            }
            show_bag(Package.consum);
        NormalForClickBagColumn(Package.consum);
    }

    /// <summary>
    /// Like show_outfit, but for fashion. It closes the equipment and material dialogs and clears
    /// the clothes add count.
    /// </summary>
    private void show_cloth(GameObject btn_obj)
    {
       string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        if (local_pack != Package.cloth)
        {
            ClosePropertyDialog(null);
            ShowMaterialProperyDialog.getInstance().close();
            Transform trans = btn_obj.transform.Find("Sprite add");
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
                localmodel.notifyfunction("ClearAddCount", BagType.BT_Clothes);
            }
            m_isopenshortcuts = false;
           
            show_bag(Package.cloth);
        }
        NormalForClickBagColumn(Package.cloth);
    }
    /// <summary>
    /// The duty tab has no "new" marker to clear.
    /// </summary>
    private void show_duty(GameObject btn_obj)
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        if (local_pack != Package.duty)
        {
            ClosePropertyDialog(null);
            ShowClothPropertyDialog.getInstance().close();
            ShowMaterialProperyDialog.getInstance().close();
            m_isopenshortcuts = false;
            show_bag(Package.duty);
        }
        NormalForClickBagColumn(Package.duty);
    }

    /// <summary>
    /// Shared tail of every tab click: back to the first page, hide the consumable side panel
    /// except on the consum tab, and re-show the guidance consumable entry outside city scenes.
    /// </summary>
    private void NormalForClickBagColumn(Package package)
    {       
        BackToPage1(package);
        Transform trans = this.gameObject.transform.Find("topLeft/consumable");       
        
        if (package != UiEvent_Bag.Package.consum)
        {
            trans.gameObject.SetActive(false);
        }
        if (FTSceneManager.GetManager().getMainScene().type != SceneType.ST_City)
        {
            NewGuidanceManage.GetInterface().displayConsumable(true);
        }       

    }
    /// <summary>
    /// Public entry that forces the outfit tab: it presses the checkbox, closes dialogs, redraws
    /// and scrolls to the first page.
    /// </summary>
    public void UpdataOutfitBySeal()
    {
        Transform outfit_checkbox = this.gameObject.transform.Find("Panel bag_goods/Panel button_row/Checkbox outfit");
        UICheckbox find_check = outfit_checkbox.GetComponent<UICheckbox>();
        find_check.ControlPressed();
        ClosePropertyDialog(null);
        ShowMaterialProperyDialog.getInstance().close();
        show_bag(Package.outfit);
        BackToPage1(Package.outfit);
    }

    /// <summary>
    /// Scrolls back to the first page by putting the page container at local position zero. The
    /// package argument does not change the result.
    /// </summary>
    private void BackToPage1(Package package)
    {
        Transform trans_goods = this.gameObject.transform.Find("Panel bag_goods");
        Transform find_sampleParent = trans_goods.transform.Find("Panel/ScrollViewControl/ScrollPanelParent");
        find_sampleParent.transform.localPosition = Vector3.zero;
    
    }
    /// <summary>
    /// Model callback that receives the changed bag. Its Type is used as the tab, so the checkbox,
    /// scroll position and grid all switch to that bag.
    /// </summary>
    void UpDateBag_Info(Bag bag)
    {
        MakeCheckboxPress((UiEvent_Bag.Package)bag.Type);
        BackToPage1((UiEvent_Bag.Package)bag.Type);
        show_bag((UiEvent_Bag.Package)bag.Type);
    }
    /// <summary>
    /// Full fill of a tab. It sets local_pack, sizes the grid, inserts one drag item per filled
    /// slot and decorates it. Empty slots are skipped.
    /// </summary>
    void show_bag(UiEvent_Bag.Package package)
    {
        local_pack = package;
        Bag find_bag = PlayerBagManager.getInstance().getBagByType((BagType)package);
        if (find_bag == null)
        {
            Debug.LogError("Bag Error !");
            return;
        }
        BagGridView scrollviewM = this.gameObject.transform.Find("Panel bag_goods").GetComponentInChildren<BagGridView>();
        scrollviewM.m_BagCount = (int)find_bag.GridCount;
        scrollviewM.SetIsOpen(baggridview_mopen);
        // Page size and page count: the count covers GridCount + LINE_COUNT cells, rounded up to
        // whole pages. For example, 24 slots give 28 cells, which is 2 pages (16 + 12), and 28
        // slots give 32 cells, exactly 2 pages.
        int pagenum = (LINE_COUNT *LINE_COUNT); 
        int alloctcount = (int)find_bag.GridCount + LINE_COUNT;

        int pagecount = 0;
        if (alloctcount % pagenum == 0)
        {
            pagecount = alloctcount / pagenum;
        }
        else
        {
            pagecount = alloctcount / pagenum + 1;
        }
        
        m_View.changePageCount(pagecount);      
        Transform trans_samplepanel = this.gameObject.transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");
        if (find_bag!=null)
        {
            for (int i = 0; i < find_bag.GridCount; ++i)
            {
                BagObject bagobject = find_bag.getGridByIndex(i);
                if (bagobject == null)
                {
                    continue;
                }
                uint objecttype = bagobject.ObjetType;
                Local_Type_Object localtypeobj = Local_Type_Object.getInstance();
                Type_Object typeobj = localtypeobj.GetObj(objecttype);
                if (typeobj != null)
                {
                    // The icon comes from the type's icon name. For a type missing from
                    // type_object, the numeric type id is used as the file name instead.
                    string path = "icon/" + localtypeobj.GetObj(objecttype).m_objecticon;
                    m_View.InsertDragItem((uint)i, path, (int)bagobject.ObjetType, bagobject.GMID, Convert.ToInt32(bagobject.CurBagType), bagobject.Count);

                }
                else
                {
                    string path = "icon/" + objecttype.ToString();
                    m_View.InsertDragItem((uint)i, path, (int)bagobject.ObjetType, bagobject.GMID, Convert.ToInt32(bagobject.CurBagType), bagobject.Count);

                }

                // Slot index to cell path: page i / 16, position i % 16. For example, slot 21
                // becomes "SampleScrollPanel 1/dragobject 5".
                int parentnum_for_splitfind = i / pagenum;
                int numinsampleparent = i % pagenum;
                Transform trans_find_dragobject = trans_samplepanel.transform.Find("SampleScrollPanel " + parentnum_for_splitfind + "/dragobject " + numinsampleparent);
                AddSpriteForItem(bagobject, trans_find_dragobject);

            }
           
        }
    }
    /// <summary>
    /// Incremental redraw of the current tab without changing the page count. A slot that became
    /// empty loses its cell, a slot without a cell gets one inserted, a cell whose data differs is
    /// changed, and unchanged cells only get their score refreshed.
    /// </summary>
    void Show_bag_change()
    {

        Bag find_bag = PlayerBagManager.getInstance().getBagByType((BagType)local_pack);
        if (find_bag == null)
        {
            Debug.LogError("Bag Error !");
            return;
        }
        BagGridView scrollviewM = this.gameObject.transform.Find("Panel bag_goods").GetComponentInChildren<BagGridView>();
        scrollviewM.m_BagCount = (int)find_bag.GridCount;
        scrollviewM.SetIsOpen(baggridview_mopen);
        int pagenum = (LINE_COUNT * LINE_COUNT);
        Transform trans_samplepanel = this.gameObject.transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");
        if (find_bag != null)
        {
            for (int i = 0; i < find_bag.GridCount; ++i)
            {
                int parentnum_for_splitfind = i / pagenum;
                int numinsampleparent = i % pagenum;
                Transform trans_find_dragobject = trans_samplepanel.transform.Find("SampleScrollPanel " + parentnum_for_splitfind + "/dragobject " + numinsampleparent);
                BagObject bagobject = find_bag.getGridByIndex(i);                
                if (bagobject == null)
                {
                    if (trans_find_dragobject == null)
                    {
                        continue;
                    }                    
                     // The cell object is destroyed at once, not at frame end, so the Find for the
                     // same slot in a later pass returns null.
                     GameObject.DestroyImmediate(trans_find_dragobject.gameObject);                    
                    continue;
                }
                uint objecttype = bagobject.ObjetType;
                Local_Type_Object localtypeobj = Local_Type_Object.getInstance();
                Type_Object typeobj = localtypeobj.GetObj(objecttype);
                // An unknown type id aborts the rest of the pass, so slots after it keep their old
                // cells.
                if (typeobj == null)
                {
                    Debug.LogError("your id can't find.check if the gamedb has changed");
                    return;
                }
                string path = "icon/" + localtypeobj.GetObj(objecttype).m_objecticon;                  
                // After inserting, the cell is looked up again because the new object exists only
                // once InsertDragItem returns.
                if (trans_find_dragobject == null)
                {
                    
                    m_View.InsertDragItem((uint)i, path, (int)bagobject.ObjetType, bagobject.GMID, Convert.ToInt32(bagobject.CurBagType), bagobject.Count);
                    trans_find_dragobject = trans_samplepanel.transform.Find("SampleScrollPanel " + parentnum_for_splitfind + "/dragobject " + numinsampleparent);
                    AddSpriteForItem(bagobject, trans_find_dragobject);

                    Transform find_kuang = trans_find_dragobject.transform.Find("Sprite kuang");
                    Transform find_socre = trans_find_dragobject.transform.Find("Label score");
                    Equip_Info t_equip_info = new Equip_Info();
                    if (m_equipextra.m_equip_extra.TryGetValue(bagobject.GMID, out t_equip_info))
                    {
                        if (t_equip_info == null)
                        {
                            Debug.LogError("please check out ShowAllScoreCompare");
                        }
                        else
                        {
                            CompareEquipScore(bagobject.GetEquipPlace, find_kuang, t_equip_info.grade, find_socre);
                        }
                    }                   
                    continue;
                }
                DragItem item = trans_find_dragobject.GetComponent<DragItem>();
                // A cell is rebuilt when any of type id, GMID, bag type or stack count differs
                // from the slot data. These are the same four values InsertDragItem received.
                if (item.UserData1 != (int)bagobject.ObjetType 
                    || item.UserData2 != bagobject.GMID 
                    || item.UserData3 != Convert.ToInt32(bagobject.CurBagType)
                    || bagobject.Count != item.ObjectNumber)
                {
                    
                    m_View.ChangeDragItem((uint)i, path, (int)bagobject.ObjetType, bagobject.GMID, Convert.ToInt32(bagobject.CurBagType), bagobject.Count);
                    trans_find_dragobject = trans_samplepanel.transform.Find("SampleScrollPanel " + parentnum_for_splitfind + "/dragobject " + numinsampleparent);
                    AddSpriteForItem(bagobject, trans_find_dragobject);                    
                }
                else
                {
                    Transform find_kuang = trans_find_dragobject.transform.Find("Sprite kuang");
                    Transform find_socre = trans_find_dragobject.transform.Find("Label score");
                    Equip_Info t_equip_info = new Equip_Info();
                    if (m_equipextra.m_equip_extra.TryGetValue(bagobject.GMID, out t_equip_info))
                    {
                        if (t_equip_info == null)
                        {
                            Debug.LogError("please check out ShowAllScoreCompare");
                        }
                        else
                        {
                            CompareEquipScore(bagobject.GetEquipPlace, find_kuang, t_equip_info.grade, find_socre);
                        }
                    } 
                }            
                
                
            }
            
        }
    }
    /// <summary>
    /// Sets the overlay children of one cell for the current tab: usability marker, quality frame,
    /// seal, score comparison, level limit and gray mask. It logs and does nothing for a type
    /// missing from type_object.
    /// </summary>
    private void AddSpriteForItem(BagObject bagobject, Transform find_dragobject)
    {
        uint objecttype = bagobject.ObjetType;
        Local_Type_Object localtypeobj = Local_Type_Object.getInstance();
        Type_Object typeobj = localtypeobj.GetObj(objecttype);
        if (typeobj == null)
        {
            Debug.LogError("your id can't find.check if the gamedb has changed");
            return;
        }
        localItem copy_table;

        bool canequip = true;

        Transform find_use = find_dragobject.transform.Find("Sprite use");
        Transform find_color = find_dragobject.transform.Find("Sprite color");
        Transform find_seal = find_dragobject.transform.Find("Sprite seal");
        Transform find_socre = find_dragobject.transform.Find("Label score");
        Transform find_kuang = find_dragobject.transform.Find("Sprite kuang");
        Transform find_gray = find_dragobject.transform.Find("Sprite gray");
        Transform find_request = find_dragobject.transform.Find("Label");
        Transform find_levelforequip = find_dragobject.transform.Find("level_limited");
      
        
        // The level-limit marker starts hidden and is shown again only for a suitable, unsealed
        // outfit item above the player's level.
        find_levelforequip.gameObject.SetActive(false);

        bool isgray = false;
        // Outfit: profession decides the "Sprite use" marker. Only suitable items get a score
        // comparison, with grade 0 when no extra equipment info is known.
        if (local_pack == Package.outfit)
        {
            LocalConifg.getInstance().getLocalItem("type_equip", (uint) objecttype, out copy_table);
            canequip = WhetherProfessionSuit(objecttype);
            if (canequip)
            {
                find_use.gameObject.SetActive(false);
            }
            else
            {
                find_use.gameObject.SetActive(true);
                canequip = false;
            }
               
            find_color.gameObject.SetActive(true);
            AddColor(find_color, typeobj.m_color);
            
            if (canequip)
            {
                int place = 0;
                if (copy_table != null && copy_table.read())
                {
                    place = copy_table.getByColumnName("equipplace", 0);
                }
                copy_table.close();
                Equip_Info t_equip_info = new Equip_Info();
                int grade = 0;
                m_equipextra.m_equip_extra.TryGetValue(bagobject.GMID, out t_equip_info);
                if (t_equip_info == null)
                {
                    Debug.LogError("please check Uievent_bag");
                }
                else
                {
                    grade = t_equip_info.grade;
                }

                CompareEquipScore(place, find_kuang, grade, find_socre);
            }
            // A sealed item shows the seal sprite and skips the level check.
            if (bagobject.seal == 1)
            {
                find_seal.gameObject.SetActive(true);
            }
            else
            {
                if (canequip && typeobj.m_usedlevel > FTPlayerLocal.roleInfo.m_Level)
                {
                    find_levelforequip.gameObject.SetActive(true);
                }
                find_seal.gameObject.SetActive(false);
            }
            
        }
        else if (local_pack == Package.cloth)
        {
            find_socre.gameObject.SetActive(false);
            find_request.gameObject.SetActive(false);
            find_seal.gameObject.SetActive(false);           
            if (WhetherClothSuit(objecttype))
            {
                find_use.gameObject.SetActive(false);
                find_color.gameObject.SetActive(true);
                AddColor(find_color, typeobj.m_color);                          
            }
            else
            {
                find_use.gameObject.SetActive(true);
                find_color.gameObject.SetActive(false);
            }
        }
        else
        {
            find_seal.gameObject.SetActive(false);
            find_socre.gameObject.SetActive(false);
            find_kuang.gameObject.SetActive(false);
            find_use.gameObject.SetActive(false);
           
            // In shortcut mode on the consumable tab, any item whose subkind is not one of the
            // four shortcut kinds is grayed.
            if (m_isopenshortcuts && local_pack == Package.consum)
            {
                if (typeobj.m_subkind == Convert.ToInt32(StableGoodsId.Shortcut_HP)
                    || typeobj.m_subkind == Convert.ToInt32(StableGoodsId.Shortcut_MP)
                    || typeobj.m_subkind == Convert.ToInt32(StableGoodsId.Shortcut_BUFF)
                    || typeobj.m_subkind == Convert.ToInt32(StableGoodsId.Shortcut_State)
                    )
                {

                }
                else
                {
                    isgray = true;
                }

            }


        }
        // While a trade is open, bound items (bind not 0) are grayed on any tab. GetTradeOpenValue
        // redraws the bag so this follows the trade state.
        if (m_isopentrade&& bagobject.bind != 0)
        {
            isgray = true;
        }
        find_gray.gameObject.SetActive(isgray);

    }
  
    /// <summary>
    /// Refreshes the score comparison for every suitable item of one bag whose equipplace equals
    /// place. Unsuitable items lose their frame and score. Here 16 is the page size LINE_COUNT *
    /// LINE_COUNT.
    /// </summary>
    private void ShowAllScoreCompare(int place,int packid)
    {
        Transform find_sampleParent = this.gameObject.transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");
        Bag find_bag = PlayerBagManager.getInstance().getBagByType((BagType)packid);

        if (find_bag == null)
        {
            return;
        }

        for (int i = 0; i < find_bag.GridCount; ++i)
        {
            BagObject bagobject = find_bag.getGridByIndex(i);
            if (bagobject == null)
            {
                continue;
            }
            uint objecttype = bagobject.ObjetType;
            int parentnum_for_splitfind = i / 16;
            int numinsampleparent = i % 16;
            Transform find_dragobject = find_sampleParent.transform.Find("SampleScrollPanel " + parentnum_for_splitfind + "/dragobject " + numinsampleparent);
            Transform find_kuang = find_dragobject.transform.Find("Sprite kuang");
            Transform find_socre = find_dragobject.transform.Find("Label score");
            if (WhetherProfessionSuit(objecttype))
            {
                localItem copy_table;
                LocalConifg.getInstance().getLocalItem("type_equip", objecttype, out copy_table);
                if (copy_table != null && copy_table.read())
                {
                    int localplace = copy_table.getByColumnName("equipplace", 0);
                    if (localplace == place)
                    {
                        Equip_Info t_equip_info = new Equip_Info();
                        m_equipextra.m_equip_extra.TryGetValue(bagobject.GMID, out t_equip_info);
                        if (t_equip_info == null)
                        {
                            Debug.LogError("please check out ShowAllScoreCompare");
                        }
                        else
                        {
                            CompareEquipScore(localplace, find_kuang, t_equip_info.grade, find_socre);
                        }
                    }
                }
                copy_table.close();
            }
            else
            {
                find_kuang.gameObject.SetActive(false);
                find_socre.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Compares a bag item's grade with the item worn in the same slot. The dressed bag is indexed
    /// by equip place, so slot local_place holds the worn item. The frame sprite and label then
    /// show which is higher and by how much.
    /// </summary>
    private void CompareEquipScore(int local_place, Transform find_kuang, float local_socre, Transform find_label)
    {


        Bag find_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        BagObject temp_tofind = find_bag.getGridByIndex(local_place);
        int this_socre = 0;
        if (temp_tofind != null)
        {
            Equip_Info t_equip_info = new Equip_Info();
            m_equipextra.m_equip_extra.TryGetValue(temp_tofind.GMID, out t_equip_info);
            if (t_equip_info == null)
            {
                Debug.LogError("Please check out CompareEquipScore");
            }
            else
            {
                this_socre = t_equip_info.grade;
            }
            // Worn grade is higher: for example, worn 150 against bag 120 shows sprite "111" and
            // the label 30 in one color tag.
            if (this_socre > local_socre)
            {
                if (find_kuang != null)
                {
                    find_kuang.gameObject.SetActive(true);
                    UISprite find_sprite = find_kuang.GetComponent<UISprite>();
                    find_sprite.spriteName = "111";
                    find_label.gameObject.SetActive(true);
                    UILabel find_text = find_label.GetComponent<UILabel>();
                    find_text.text = "[FF0202]" + (this_socre - local_socre).ToString();
                }
            }
            else if (this_socre < local_socre)
            {
                find_kuang.gameObject.SetActive(true);
                UISprite find_sprite = find_kuang.GetComponent<UISprite>();
                find_sprite.spriteName = "112";
                find_label.gameObject.SetActive(true);
                UILabel find_text = find_label.GetComponent<UILabel>();
                find_text.text = "[14BE02]" + (local_socre - this_socre).ToString();
            }
            else
            {
                find_kuang.gameObject.SetActive(false);
                find_label.gameObject.SetActive(false);
            }
        }
        else
        {
            // Nothing worn in that slot: any positive bag grade is shown as a gain using the "112"
            // sprite, and grade 0 hides frame and label.
            UISprite find_sprite = find_kuang.GetComponent<UISprite>();
            find_sprite.spriteName = "112";

            UILabel find_text = find_label.GetComponent<UILabel>();
            if (local_socre > 0)
            {
                find_kuang.gameObject.SetActive(true);
                find_label.gameObject.SetActive(true);
                find_text.text = "[14BE02]" + (local_socre).ToString();
            }
            else
            {
                find_kuang.gameObject.SetActive(false);
                find_label.gameObject.SetActive(false);
            }
        }
   
    }

    /// <summary>
    /// Numeric form used by FastSale: worn grade minus bag grade, or minus the bag grade when the
    /// slot is empty. For example, worn 200 against bag 150 returns 50, and a positive result means
    /// the worn piece is higher.
    /// </summary>
    private int CompareEquipScore(int local_place, int local_socre)
    {
        Bag find_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        BagObject temp_tofind = find_bag.getGridByIndex(local_place);
        int this_socre = 0;
        if (temp_tofind != null)
        {
            Equip_Info t_equip_info = new Equip_Info();
            m_equipextra.m_equip_extra.TryGetValue(temp_tofind.GMID, out t_equip_info);
            if (t_equip_info == null)
            {
                Debug.LogError("Please check out CompareEquipScore");
            }
            else
            {
                this_socre = t_equip_info.grade;
            }
            return this_socre - local_socre;
        }
        return 0 - local_socre;
    }
    /// <summary>
    /// 整理背包
    /// </summary>
    private void TidyGoods()
    {
        // Throttle: a request is sent only if more than two seconds have passed since the last
        // accepted one. For example, clicking 1.5 s after an accepted tidy shows the "no tidy 0"
        // prompt and does not reset the timer.
        TimeSpan span = System.DateTime.Now - Last_click_time;
        if (span.TotalSeconds > 2)
        {
            Last_click_time = System.DateTime.Now;
            packobject sendPack = new packobject();
            sendPack.m_packid = Convert.ToInt32(local_pack);
            localmodel.notifyfunction("SendTidyMsg", sendPack);
            string path = "uieffect/10003.mp3";
            StartCoroutine(AudioManager.singleton().playEff(path)); 
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no tidy 0"));
        }
    }
    /// <summary>
    /// Equips the selected fashion item by its slot index in the clothes bag, then fades out the
    /// option panel. Nothing is sent if FTFunctionClass.WhetherCanEquip refuses the type.
    /// </summary>
    private void fashionEquip()
    {
        Bag find_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
        int gridcount = find_bag.getGridByGMID(mClickItem.UserData2);

        if (FTFunctionClass.WhetherCanEquip((uint)mClickItem.UserData1))
        {
            localmodel.notifyfunction("sendEquipMsg", gridcount);
            PanelOutIn("Panel option", false);
        }

    }

    /// <summary>
    /// Handler for a locked cell. It acts only while the cell's "lock" child is active and the
    /// scroll container rests at an x offset divisible by 400. It then looks up the cost of the
    /// next row and asks for confirmation.
    /// </summary>
    private void Click_LockedGrid(GameObject btn_obj)
    {

        // Number of cells not counted when working out which row the next unlock buys.
        int fresh_empty_num = 24;

        Transform mgridview = this.gameObject.transform.Find("Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent");



        Transform lock_tip = btn_obj.transform.Find("lock");
        if (!lock_tip.gameObject.activeSelf)
        {
            return;
        }
        if (Mathf.Abs(mgridview.transform.localPosition.x) % 400 != 0)
        {
            return;
        }

        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));

        localItem copy_table;
        // Row number of the next unlock: (m_BagCount - 24) / 4 + 1. For example, 24 cells give row
        // 1 and 32 give row 3. This number is the key into type_openpackage.
        int rows = (m_View.m_BagCount - fresh_empty_num) / LINE_COUNT + 1;
        bool isnohave = LocalConifg.getInstance().getLocalItem("type_openpackage", (uint)rows, "rows", out copy_table);


        int moneynum = 0;
        int typenum = 0;
        // Without a matching row, cost and cost type stay 0 and the dialog still opens with those
        // values.
        if (isnohave && copy_table != null && copy_table.read())
        {
            moneynum = copy_table.getByColumnName("cost", 0);
            typenum = copy_table.getByColumnName("costtype", 0);
        }

        String temp = string.Empty;

        GTScene scene = FTCharacterManager.GetManager().GetScene();

        temp = Localization.Localize("cost 1") + "[FFE400]" + moneynum.ToString() + "[-]" + Localization.Localize("cost type " + typenum) + Localization.Localize("cost 3");

        GTWindowManager.DialogBox(scene, temp, GTDialog.DialogStyle.OKCancel, SureOpenGrid);



    }


    /// <summary>
    /// Confirmation callback: OK asks the bag model to unlock LINE_COUNT more cells of the current
    /// tab. Cancel sends nothing.
    /// </summary>
    private void SureOpenGrid(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            packobject sendpack = new packobject();
            sendpack.m_packid = Convert.ToInt32(local_pack);
            sendpack.m_Count = LINE_COUNT;
            localmodel.notifyfunction("SendUnlockGrid", sendpack);
        }
    }

    /// <summary>
    /// Whatever button was pressed, it shows the "no recharge" prompt and closes the bag window.
    /// </summary>
    private void SureRecharge(GTDialog dialog, GTDialog.Action action)
    {
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no recharge"));
        close();
    }
    /// <summary>
    /// Enters shortcut mode. It closes trade and any open outfit or NPC window, switches to
    /// consumables with non-shortcut items grayed, opens the grid for dragging and shows the
    /// hot-key side panel.
    /// </summary>
    private void shortcuts()
    {
        CloseTradeView();
        // Must be set before show_consum, because AddSpriteForItem reads it while the cells are
        // drawn.
        m_isopenshortcuts = true;
        
        if (m_isopenoutfit)
        {
            UIRoot root = NGUITools.FindInParents<UIRoot>(this.gameObject);
            find_outfit = root.transform.parent.GetComponentInChildren<Ui_Outfit_Cloth>();
            find_outfit.CloseWindow();
        }
        if (m_npc_open)
        {
            NPCShop_DataManager.GetInstance().CloseNpcWindow();
        }
        show_consum();
        Transform material_btn = this.transform.Find("Panel bag_goods/Panel button_row/Checkbox consum");
        UICheckbox find_cbox = material_btn.GetComponent<UICheckbox>();
        find_cbox.ControlPressed();
        m_View.SetIsOpen(true);
        baggridview_mopen = true;
        Transform trans = this.transform.Find("topLeft/consumable");
        if (trans != null)
        {
            trans.gameObject.SetActive(true);
        }
        ForShowShortcuts showMent = this.transform.Find("topLeft/consumable").GetComponent<ForShowShortcuts>();
        showMent.ShowHotKey();
        // Outside city scenes the guidance consumable entry is hidden while the side panel is
        // visible. NormalForClickBagColumn and closewindow show it again.
        if (FTSceneManager.GetManager().getMainScene().type != SceneType.ST_City)
        {
            NewGuidanceManage.GetInterface().displayConsumable(false);
        }
    }

    /// <summary>
    /// In city scenes the consumable side panel is simply hidden. Elsewhere, the button's z
    /// rotation picks the slide direction, and any earlier position tween is replaced.
    /// </summary>
    void ClickDisplayBottle(GameObject obj_btn)
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        if (FTSceneManager.GetManager().getMainScene().type == SceneType.ST_City)
        {

            Transform trans = this.gameObject.transform.Find("topLeft/consumable");
            if (trans != null)
            {
                trans.gameObject.SetActive(false);
            }
        }
        else
        {
            // localEulerAngles are reported in the range 0 to 360, so "<= 0" holds only for a
            // rotation of exactly 0, which slides the panel from x 135 to x 290.
            float copy_table = obj_btn.transform.localEulerAngles.z;
            GameObject go = this.transform.Find("topLeft/consumable").gameObject;

            TweenPosition tween = go.GetComponent<TweenPosition>();
            if (tween != null)
            {
                Destroy(tween);
            }

            tween = go.AddComponent<TweenPosition>();
            if (copy_table <= 0)
            {
                tween.animationCurve = mTweenCurve;
                tween.style = UITweener.Style.Once;
                tween.method = UITweener.Method.EaseIn;

                tween.from = new Vector3(135, 0, 0);
                tween.to = new Vector3(290, 0, 0);
                tween.duration = 0.3f;
            }
            else
            {
                tween.animationCurve = mTweenCurve;
                tween.style = UITweener.Style.Once;
                tween.method = UITweener.Method.EaseIn;
                tween.from = new Vector3(290, 0, 0);
                tween.to = new Vector3(135, 0, 0);
                tween.duration = 0.3f;
            }
            tween.onFinished = BottlemoveEnd;
        }

    }

    /// <summary>
    /// Flips the arrow button after each slide, alternating between 0 and 180 degrees. For example,
    /// 0 becomes 180, so the next click slides the panel from 290 back to 135.
    /// </summary>
    void BottlemoveEnd(UITweener tween)
    {
        GameObject obj = this.transform.Find("topLeft/consumable/cons_btn").gameObject;
        float new_angle = obj.transform.localEulerAngles.z;
        if (new_angle < 175)
        {
            new_angle = 180;
        }
        else
        {
            new_angle = 0;
        }
        obj.transform.localEulerAngles = new Vector3(0, 0, new_angle);
    }

    /// <summary>
    /// Shortcuts-model reply. Any nonzero result shows the "bag move result 5" prompt.
    /// </summary>
    void ShowSetHotkeyError(int result)
    {
        if (result != 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bag move result 5"));
        }
    }

    /// <summary>
    /// Toggle on the quick-sale button, tracked by its background sprite name. Turning it on
    /// collects equipment to sell and sends a preview request with state 1. Turning it off closes
    /// an open NPC window and restores the "normal" sprite.
    /// </summary>
    void FastSale(GameObject obj)
    {
        CloseTradeView();
        if (m_isopenoutfit)
        {
            UIRoot root = NGUITools.FindInParents<UIRoot>(this.gameObject);
            find_outfit = root.gameObject.transform.parent.GetComponentInChildren<Ui_Outfit_Cloth>();
            find_outfit.CloseWindow();
        }
        Transform trans = this.gameObject.transform.Find("topLeft/consumable");
        if (trans != null)
        {
            trans.gameObject.SetActive(false);
        }

        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        Transform mymobj = obj.transform.Find("Background");
        if (mymobj != null)
        {
            UISprite mysprite = mymobj.GetComponent<UISprite>();
            if (mysprite.spriteName == "1_0031_-----1")
            {
                if (m_npc_open)
                {
                    NPCShop_DataManager.GetInstance().CloseNpcWindow();
                }
                mysprite.spriteName = "normal";
            }
            else
            {
                mysprite.spriteName = "1_0031_-----1";
                templist = new GM_NpcShop_QuickSellPack();
                templist.state = 1;
                Bag find_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
                sale_name = string.Empty;
                int num = 0;
                for (int i = 0; i < find_bag.GridCount; ++i)
                {
                    BagObject bagobject_temp = find_bag.getGridByIndex(i);
                    if (bagobject_temp != null)
                    {
                        Local_Type_Object local_type_obj = Local_Type_Object.getInstance();
                        Type_Object find_type_obj = local_type_obj.GetObj(bagobject_temp.ObjetType);
                        int color_value = find_type_obj.m_color;
                        Helper.Log(color_value + "color");
                        // Selection rule: every item whose profession does not suit the player is
                        // listed, suitable items with color value 1 are always listed, and those
                        // with color value 2 are listed only when the worn piece in that slot has
                        // a higher grade.
                        if (!WhetherProfessionSuit(bagobject_temp.ObjetType))
                        {
                            GM_NpcShop_QuickSellObject temp = new GM_NpcShop_QuickSellObject();
                            num++;
                            temp.gmid = bagobject_temp.GMID;
                            temp.num = 1;
                            // Builds the name list as "s_color[name]" entries, one per line.
                            if (sale_name == string.Empty || sale_name == string.Empty)
                            {
                                sale_name = find_type_obj.s_color + "[" + find_type_obj.m_name + "]";
                            }
                            else
                            {
                                sale_name = sale_name + "\n" + find_type_obj.s_color + "[" + find_type_obj.m_name + "]";
                            }
                            templist.list.Add(temp);
                            Helper.Log("bagobject.typeid" + bagobject_temp.ObjetType + "bagobject.grid" + bagobject_temp.GetGrid());
                        }
                        else
                        {
                            if (color_value == 1)
                            {
                                GM_NpcShop_QuickSellObject temp = new GM_NpcShop_QuickSellObject();
                                num++;
                                temp.gmid = bagobject_temp.GMID;
                                temp.num = 1;
                                if (sale_name == string.Empty || sale_name == string.Empty)
                                {
                                    sale_name = find_type_obj.s_color + "[" + find_type_obj.m_name + "]";
                                }
                                else
                                {
                                    sale_name = sale_name + "\n" + find_type_obj.s_color + "[" + find_type_obj.m_name + "]";
                                }
                                templist.list.Add(temp);
                                Helper.Log("bagobject.typeid" + bagobject_temp.ObjetType + "bagobject.grid" + bagobject_temp.GetGrid());
                            }
                            else if (color_value == 2)//紫色装备，需要额外判断
                            {
                                Equip_Info t_equip_info = new Equip_Info();
                                if (m_equipextra.m_equip_extra.TryGetValue(bagobject_temp.GMID, out t_equip_info))
                                {
                                    if (t_equip_info == null)
                                    {
                                        Debug.LogError("please check out ShowAllScoreCompare");
                                    }
                                    else
                                    {
                                        if (CompareEquipScore(bagobject_temp.GetEquipPlace, t_equip_info.grade) > 0)
                                        {
                                            GM_NpcShop_QuickSellObject temp = new GM_NpcShop_QuickSellObject();
                                            temp.gmid = bagobject_temp.GMID;
                                            temp.num = 1;
                                            if (sale_name == string.Empty || sale_name == string.Empty)
                                            {
                                                sale_name = find_type_obj.s_color + "[" + find_type_obj.m_name + "]";
                                            }
                                            else
                                            {
                                                sale_name = sale_name + "\n" + find_type_obj.s_color + "[" + find_type_obj.m_name + "]";
                                            }
                                            templist.list.Add(temp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // An empty list only shows a prompt, and no request goes out. In both cases the
                // NPC shop model then receives ClosePropertyDialog as its close handler.
                if (templist.list.Count == 0)
                {
                    string temp = Localization.Localize("now sale 3");
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp);
                }
                else
                {
                    npcmodel.notifyfunction("RequestQuicklySellObject", templist);
                }
                CloseNpcShopWindowHandler = new EventHandler(ClosePropertyDialog);
                npcmodel.notifyfunction("OpenNpcConsumeShop_Handler", this.CloseNpcShopWindowHandler);
                
            }
        }
    }
    /// <summary>
    /// Quick-sale reply. If moreGold is positive, a confirmation dialog lists the items and the
    /// gold amounts. Otherwise the fastsale panel opens with one row per queued item, so the player
    /// can deselect items before confirming.
    /// </summary>
    void FastSaleBack(GM_NpcShop_QuickSell_Result pdata)
    {
        if (pdata == null)
        {
            return;
        }
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        if (pdata.moreGold > 0)
        {
            String temp = Localization.Localize("now sale 0") + sale_name + "[FFFFFF]" + Localization.Localize("now sale 1") + pdata.goldnum.ToString() + Localization.Localize("now sale 2") + pdata.moreGold.ToString() + Localization.Localize("now sale 4");

            GTWindowManager.DialogBox(scene, temp, GTDialog.DialogStyle.OKCancel, SureSale);
        }
        else
        {
            PanelOutIn("Panel fastsale", true);
            Transform trans_sale = this.gameObject.transform.Find("Panel fastsale/Panel");
            UIDraggablePanel m_drag = trans_sale.GetComponent<UIDraggablePanel>();
            if (m_drag != null)
            {
                m_drag.ResetPosition();
            }
            XShowForDestroy[] copy_table = trans_sale.GetComponentsInChildren<XShowForDestroy>();

            foreach (XShowForDestroy item in copy_table)
            {
                // Old rows from an earlier preview are removed. The "sale sample" template is kept
                // for cloning.
                if (item.gameObject.name != "sale sample")
                {
                    GameObject.DestroyImmediate(item.gameObject);
                }
            }
            Transform trans = trans_sale.transform.Find("sale sample");
            if (trans == null)
            {
                Debug.LogError("BAG Error !");
            }
            Bag find_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
            
            // Row i is named "sale i" and placed 55 units below the previous one. For example, row
            // 3 sits 165 units below the template. Choose reads the index back from the name.
            for (int i = 0; i < templist.list.Count; i++)
            {
                GameObject moveObj = GameObject.Instantiate(trans.gameObject) as GameObject;
                moveObj.gameObject.SetActive(true);
                moveObj.name = "sale " + i;
                moveObj.transform.parent = trans.transform.parent;                
                moveObj.transform.localPosition = new Vector3(0, trans.transform.localPosition.y - 55 * i, -1);
                moveObj.transform.localScale = Vector3.one;
                // Rows are looked up in the equipment bag by GMID, matching where FastSale
                // collected them.
                BagObject temp = find_bag.getObjectByGMID(templist.list[i].gmid);


                Local_Type_Object local_type_obj = Local_Type_Object.getInstance();
                Type_Object find_type_obj = local_type_obj.GetObj(temp.ObjetType);

                ShowFastsale find = moveObj.GetComponent<ShowFastsale>();
                find.Showcompent(find_type_obj, temp);
            }
            trans.gameObject.SetActive(false);
            Transform trans_mon = this.gameObject.transform.Find("Panel fastsale/Panel button/Label");
            UILabel find_mony = trans_mon.GetComponent<UILabel>();
            find_mony.text = Localization.Localize("now sale 7") + "[FFF000]" + pdata.goldnum.ToString() + "[FFFFFF]" + Localization.Localize("now sale 8");
        }
    }

    /// <summary>
    /// Checkbox handler on a quick-sale row. It moves the highlight bar to the row and adds or
    /// removes that item's GMID in templist.
    /// </summary>
    private void Choose(GameObject btn_obj)
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        UICheckbox find_cbox = btn_obj.GetComponent<UICheckbox>();
        ShowFastsale find_show = btn_obj.transform.parent.GetComponent<ShowFastsale>();

        GM_NpcShop_QuickSellObject store = new GM_NpcShop_QuickSellObject();

        // The row index is the single character after "sale ". For example, "sale 3" gives 3 and
        // the highlight moves to y = -165.
        int nowpos = Convert.ToInt32(btn_obj.transform.parent.name.Substring(5, 1));

        Transform find_bright = this.gameObject.transform.Find("Panel fastsale/Panel/bright");
        find_bright.transform.localPosition = new Vector3(0, -nowpos * 55, 0);

        // Unchecked: the last entry with this row's GMID is removed. Checked: a new entry with num
        // 1 is added unless the list already contains it.
        if (!find_cbox.isChecked)
        {
            for (int i = 0; i < templist.list.Count; i++)
            {
                if (templist.list[i].gmid == find_show.getgmid)
                {
                    store = templist.list[i];
                }

            }
            if (templist.list.Contains(store))
            {
                templist.list.Remove(store);
            }

        }
        else
        {
            store.gmid = find_show.getgmid;
            store.num = 1;
            if (templist.list.Contains(store))
            {
                return;
            }
            templist.list.Add(store);
        }
    }
    /// <summary>
    /// Confirms the edited list by resending it with state 2, then fades out the panel.
    /// </summary>
    void SureSaleList()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        templist.state = 2;
        npcmodel.notifyfunction("RequestQuicklySellObject", templist);
        PanelOutIn("Panel fastsale", false);
    }
    /// <summary>
    /// Closes the panel only. templist is left as it is until the next FastSale builds a new one.
    /// </summary>
    void CancelSale()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        PanelOutIn("Panel fastsale", false);
    }

    /// <summary>
    /// Dialog path of the same confirmation: OK resends templist with state 2, and Cancel sends
    /// nothing.
    /// </summary>
    void SureSale(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            templist.state = 2;
            npcmodel.notifyfunction("RequestQuicklySellObject", templist);
        }
    }

    /// <summary>
    /// Closes any open trade window. Registration comes first, so GetTradeOpenValue is hooked up
    /// when the trade model reports the close.
    /// </summary>
    private void CloseTradeView()
    {
        TradeModel trademodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trade) as TradeModel;
        if (trademodel != null)
        {
            trademodel.RegisterViewObject("GetTradeOpenValue", this.gameObject);
        }
        if (trademodel != null)
        {
            trademodel.CloseTradeWindow();
        }
    }

    public void CloseSale()
    {
        PanelOutIn("Panel bag_goods/Panel sale", false);
    }
    private void details_return()
    {
        PanelOutIn("Panel option", false);
    }
    /// <summary>
    /// Binds the most recently dragged item's type to hot-key slot id. A drag must have happened
    /// first so that m_movedragitem is set.
    /// </summary>
    public void SetShortcutsCallback(int id)
    {
        HotKey hotKey = new HotKey();
        hotKey.typeid = m_movedragitem.UserData1;
        hotKey.keyposition = id;

        shortcuts_info_model consumModel = (shortcuts_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts);

        consumModel.notifyfunction("SendHotKeyConsum", hotKey);
    }

    /// <summary>
    /// Closes the window that contains this bag. Before that, it restores the guidance consumable
    /// entry left hidden by shortcut mode, and resets the event mask to the UI layer on the cameras
    /// of lower, non-base windows under the main scene.
    /// </summary>
    private void closewindow()
    {
        if (m_isopenshortcuts)
        {
            if (FTSceneManager.GetManager() != null && FTSceneManager.GetManager().getMainScene() != null)
            {
                if (FTSceneManager.GetManager().getMainScene().type != SceneType.ST_City)
                {
                    NewGuidanceManage.GetInterface().displayConsumable(true);
                }

            }
        }

        GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
        int selflayer = Convert.ToInt32(window.winLayer);

        if (FTSceneManager.GetManager() != null)
        {
            Transform WinLayer = FTSceneManager.GetManager().getMainScene().transform;
            if (WinLayer != null)
            {
                // The game object argument converts to true through Unity's implicit bool, so
                // inactive windows are searched too.
                GTWindow[] windows = WinLayer.GetComponentsInChildren<GTWindow>(this.gameObject);
                if (windows.Length > 0)
                {
                    foreach (GTWindow win in windows)
                    {
                        if (Convert.ToInt32(win.winLayer) < selflayer && win.winLayer != GTWindow.WindowLayer.Base)
                        {
                            Transform camera = win.transform.Find("Camera");
                            if (camera != null)
                            {
                                UICamera prevCamera = camera.GetComponent<UICamera>();
                                prevCamera.eventReceiverMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI);
                            }

                        }
                    }

                }
            }
        }
       
        
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }

        
    }
    /// <summary>
    /// Fashion decompose reply. A nonzero Result shows the prompt with key "is decompose " +
    /// (Result + 2); for example, Result 1 shows "is decompose 3". Zero fills the result panel with
    /// one row per product, then returns to the consumable tab.
    /// </summary>
    void decompose_result(GM_FashionDecomposeReturn decompose)
    {
        if (decompose.Result != 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("is decompose " + (decompose.Result + 2)));
            return;
        }
        else
        {
            ShowClothPropertyDialog.getInstance().close();
            PanelOutIn("Panel decompose_result", true);
            Transform trans_parent = this.gameObject.transform.Find("Panel decompose_result/Panel drag");            
            GameObject obj = trans_parent.transform.Find("goods 0").gameObject;
            XShowForDestroy[] mgrop = trans_parent.GetComponentsInChildren<XShowForDestroy>();
            foreach (XShowForDestroy temp in mgrop)
            {
                if (temp.gameObject.name != "goods 0")
                {
                    GameObject.DestroyImmediate(temp.gameObject);
                }
            }
            // Row 0 is the template. Products 1 to n-1 get clones placed 110 units apart, after
            // older clones have been destroyed.
            if (decompose.products.Count > 1)
            {
                for (int i = 1; i < decompose.products.Count; ++i)
                {
                    GameObject spe_obj = GameObject.Instantiate(obj.gameObject) as GameObject;
                    spe_obj.name = "goods " + i;
                    spe_obj.transform.parent  = trans_parent.transform;
                    spe_obj.transform.localPosition = new Vector3(0, -110 * i, 0);
                    spe_obj.transform.localScale = new Vector3(1, 1, 1);                    
                }
            }
            int tempcount;
            // Each row's count is how often its product id occurs in the whole list. For example,
            // products [5, 5, 7] give "name*2", "name*2" and "name*1", so repeated products still
            // get their own row.
            for (int j = 0; j < decompose.products.Count; ++j)
            {
                tempcount = 1;
                for (int m = 0; m < decompose.products.Count; ++m)
                {
                    if (m != j)
                    {
                        if (decompose.products[m] == decompose.products[j])
                        {
                            tempcount++;
                        }
                    }
                }
                Transform trans = trans_parent.transform.Find("goods " + j);
                Transform trans_icon = trans.transform.Find("GameObject contain/show");
                UITexture icon = trans_icon.GetComponent<UITexture>();
                Local_Type_Object localtypeobj = Local_Type_Object.getInstance();
                string path = string.Join("/", new string[] { "icon", localtypeobj.GetObj((uint)decompose.products[j]).m_objecticon });
                PakFileManager pFileManger = PakFileManager.getInstance();
                if (pFileManger == null)
                {
                    return;
                }
                icon.mainTexture = pFileManger.getTextureFromPak(path);
                icon.shader = Shader.Find("Unlit/Premultiplied Colored (SoftClip)");
                uint copy_table = (uint)decompose.products[j];
                localItem find_object;
                bool isnohave = LocalConifg.getInstance().getLocalItem("type_object", (uint)copy_table, out find_object);
                if (isnohave && find_object != null && find_object.read())
                {
                    string find_name = find_object.getByColumnName("name", "0").ToString();
                    Transform find_label = trans.transform.Find("Label");
                    find_label.gameObject.SetActive(true);
                    UILabel find_text =  find_label.GetComponent<UILabel>();
                    find_text.text = string.Join(string.Empty, new string[] { find_name, "*" ,tempcount.ToString()});
                }
            }
            show_consum();
            //back to default state
            Transform checkbox_outfitbtn = this.gameObject.transform.Find("Panel bag_goods/Panel button_row/Checkbox consum");
            UICheckbox find_check = checkbox_outfitbtn.GetComponent<UICheckbox>();
            find_check.ControlPressed();
            
        }

    }
    void decompose_result_return()
    {
        PanelOutIn("Panel decompose_result", false);
        show_consum();
        //back to default state
        Transform checkbox_outfitbtn = this.gameObject.transform.Find("Panel bag_goods/Panel button_row/Checkbox consum");
        UICheckbox find_check = checkbox_outfitbtn.GetComponent<UICheckbox>();
        find_check.ControlPressed();
    }
    /// <summary>
    /// Has the EventHandler shape, so it can be stored as a button or close handler. It closes the
    /// equipment property dialog.
    /// </summary>
    private void ClosePropertyDialog(GameObject go)
    {
        ShowProperyDialog prop = ShowProperyDialog.getInstance();
        
        prop.close();
    }

    /// <summary>
    /// Full close sequence: the CloseWin subscribers run first, then all three dialogs and any seal
    /// window close, a sound plays, and closewindow tears down the window last.
    /// </summary>
    public void close()
    {
        if (CloseWin != null)
        {
            CloseWin();
        }
        ClosePropertyDialog(null);
        ShowMaterialProperyDialog.getInstance().close();
        ShowClothPropertyDialog.getInstance().close();
        UiEvent_Seal find_seal_window = UiEvent_Seal.getinstance();
        if (find_seal_window != null)
        {
            find_seal_window.CloseWindow();
        }     
        string path = "uieffect/10002.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        closewindow();
    }


    /// <summary>
    /// Loads an item icon from the pak file through a coroutine into a holder, then assigns it to
    /// the texture.
    /// </summary>
    IEnumerator add_texture(int id, UITexture icon_texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield return 0;
        }

        TextureHolder holder = new TextureHolder();
        Local_Type_Object type_obj = Local_Type_Object.getInstance();

        string icon_name = "icon/" + type_obj.GetObj((uint)id).m_objecticon;

        yield return StartCoroutine(pFileManger.getTextureFromPak(icon_name, holder));
        icon_texture.mainTexture = holder.m_Texture;
    }

    /// <summary>
    /// Writes text into a named label under "Panel option". A missing object or label is ignored
    /// without error.
    /// </summary>
    public void SetInfo(string txt, string labelname)
    {
        Transform good = this.gameObject.transform.Find("Panel option/"+ labelname);
        if (good == null)
        {
            return;
        }

        GameObject go = good.gameObject;

        if (go == null)
        {
            return;
        }

        UILabel label = go.GetComponent<UILabel>();

        if (label == null)
        {
            return;
        }

        label.text = txt;
    }
    /// <summary>
    /// Same as the public overload, but for the nested path "Panel out_details/panel/line/label".
    /// </summary>
    private void SetInfo(string txt, string panelname,string line, string labelname)
    {
        Transform good = this.gameObject.transform.Find("Panel out_details/" + panelname +"/" + line + "/"+ labelname);
        if (good == null)
        {
            return;
        }

        GameObject go = good.gameObject;

        if (go == null)
        {
            return;
        }

        UILabel label = go.GetComponent<UILabel>();

        if (label == null)
        {
            return;
        }

        label.text = txt;
    }
    /// <summary>
    /// The frame is always scaled to 73 by 73. Only color values 1 to 5 change the sprite; for
    /// example, 3 selects "kuang-3", and other values keep whatever sprite was there.
    /// </summary>
    private void AddColor(Transform find_color, int color)
    {
        UISprite find_sprite = find_color.gameObject.GetComponent<UISprite>();
        find_color.transform.localScale = new Vector3(73, 73, 1);
        if (color > 0 && color < 6)
        {
            find_sprite.spriteName = "kuang-" + color;
        }
    }
    /// <summary>
    /// Profession check as in WhetherProfessionSuit, plus a level rule. Items up to the player's
    /// level pass. Higher items need the BUFF_EQUIP buff and a gap under 6: for example, usedlevel
    /// 35 for a level 30 player with the buff passes, and 36 does not.
    /// </summary>
    private bool WhetherOutfitCanEquip(uint id)
    {
        localItem find_equip;
        Local_Type_Object localtypeobj = Local_Type_Object.getInstance();
        Type_Object typeobj = localtypeobj.GetObj(id);
        LocalConifg.getInstance().getLocalItem("type_equip", id, out find_equip);
        if (find_equip != null && find_equip.read())
        {
            int profession = find_equip.getByColumnName("profession", 0);
            if (profession != -1)
            {
                if (profession != FTPlayerLocal.roleInfo.m_profession)
                {
                    localItem find_professiontype;
                    LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out find_professiontype);
                    if (find_professiontype != null && find_professiontype.read())
                    {
                        int professiontype = find_professiontype.getByColumnName("professiontype", 0);
                        if (professiontype != profession)
                        {
                            return false;
                        }
                    }
                    find_professiontype.close();
                }
            }

        }
        find_equip.close();

         //when can't load the type_Object data.defult 
        if (typeobj != null)
        {
            int level = typeobj.m_usedlevel;
            if (level > FTPlayerLocal.roleInfo.m_Level)
            {
                BuffObject find_buff = PlayerBuffManage.GetInterface().GetTypeBuff(Convert.ToInt32(CONSTANT.BUFF_EQUIP));
                if (find_buff == null)
                {
                    return false;
                }
                if (level - FTPlayerLocal.roleInfo.m_Level < 6)
                {
                    return true;
                }
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Profession-only check against type_equip. Profession -1, the player's own profession, or the
    /// profession type of the player's profession passes. A type with no row passes.
    /// </summary>
    private bool WhetherProfessionSuit(uint id)
    {
        localItem find_equip;
        LocalConifg.getInstance().getLocalItem("type_equip", id, out find_equip);

        if (find_equip != null && find_equip.read())
        {
            int profession = (int)find_equip.getByColumnName("profession", 0);
            if (profession != -1)
            {
                if (profession != FTPlayerLocal.roleInfo.m_profession)
                {
                    localItem find_professiontype;
                    LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out find_professiontype);
                    if (find_professiontype != null && find_professiontype.read())
                    {
                        int professiontype = find_professiontype.getByColumnName("professiontype", 0);
                        if (professiontype != profession)
                        {
                            return false;
                        }
                    }
                    find_professiontype.close();
                }
            }
        }
        find_equip.close();
        return true;
    }
    /// <summary>
    /// Passes only when the item level is at least the player's level, the BUFF_EQUIP buff is
    /// active and the gap is under 6. For example, item 32 for a level 30 player with the buff
    /// passes, while item 20 for the same player returns false.
    /// </summary>
    private bool WhetherLevelSuit(uint id)
    {
        Local_Type_Object localtypeobj = Local_Type_Object.getInstance();
        Type_Object typeobj = localtypeobj.GetObj(id);
        if (typeobj != null)
        {
            int level = typeobj.m_usedlevel;
            if (level >= FTPlayerLocal.roleInfo.m_Level)
            {
                BuffObject find_buff = PlayerBuffManage.GetInterface().GetTypeBuff(Convert.ToInt32(CONSTANT.BUFF_EQUIP));
                if (find_buff == null)
                {
                    return false;
                }
                if (level - FTPlayerLocal.roleInfo.m_Level < 6)
                {
                    return true;
                }
                return false;
            }
        }
        return false;
    }
    /// <summary>
    /// Fashion version of WhetherOutfitCanEquip: the profession check uses type_fashion, and any
    /// item level above the player's fails, with no buff allowance.
    /// </summary>
    private bool WhetherClothCanEquip(uint id)
    {
        Local_Type_Object localtypeobj = Local_Type_Object.getInstance();
        Type_Object typeobj = localtypeobj.GetObj(id);
        localItem find_equip;
        LocalConifg.getInstance().getLocalItem("type_fashion", id, out find_equip);
        if (find_equip != null && find_equip.read())
        {
            int profession = find_equip.getByColumnName("profession", 0);
            if (profession != -1)
            {
                if (profession != FTPlayerLocal.roleInfo.m_profession)
                {
                    localItem find_professiontype;
                    LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out find_professiontype);
                    if (find_professiontype != null && find_professiontype.read())
                    {
                        int professiontype = find_professiontype.getByColumnName("professiontype", 0);
                        if (professiontype != profession)
                        {
                            return false;
                        }
                    }
                    find_professiontype.close();
                }
            }
        }
        find_equip.close();

        //when can't load the type_Object data.defult 
        if (typeobj != null)
        {
            int level = typeobj.m_usedlevel;
            if (level > FTPlayerLocal.roleInfo.m_Level)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Profession-only check against type_fashion, with the same pass rules as
    /// WhetherProfessionSuit.
    /// </summary>
    private bool WhetherClothSuit(uint id)
    {
        localItem find_equip;
        LocalConifg.getInstance().getLocalItem("type_fashion", id, out find_equip);
        if (find_equip != null && find_equip.read())
        {
            int profession = find_equip.getByColumnName("profession", 0);
            if (profession != -1)
            {
                if (profession != FTPlayerLocal.roleInfo.m_profession)
                {
                    localItem find_professiontype;
                    LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out find_professiontype);
                    if (find_professiontype != null && find_professiontype.read())
                    {
                        int professiontype = find_professiontype.getByColumnName("professiontype", 0);
                        if (professiontype != profession)
                        {
                            return false;
                        }
                    }
                    find_professiontype.close();
                }
            }
        }
        find_equip.close();
        return true;
    }
    /// <summary>
    /// 动画-窗口的进入和退出
    /// </summary>
    /// <param name="panelName"></param>
    /// <param name="isIn"></param>
    private void PanelOutIn(string panelName, bool isIn)
    {

        GameObject go = this.gameObject.transform.Find(panelName).gameObject;

        if (go == null)
        {
            return;
        }

        if (go.activeSelf)
        {

            if (!isIn)
            {

                UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(true);

                foreach (var panel in panels)
                {
                    TweenAlpha tween = panel.gameObject.GetComponent<TweenAlpha>();

                    if (tween != null)
                    {
                        Destroy(tween);
                    }

                    // Any earlier alpha tween is replaced, and the alpha is set to the start value
                    // at once, so the first frame already shows the fade's starting point.
                    tween = panel.gameObject.AddComponent<TweenAlpha>();
                    tween.from = 1f;
                    tween.to = 0f;
                    tween.duration = 0.5f;
                    tween.animationCurve = mTweenCurve;
                    tween.onFinished = OnPanelOutFinished;

                    panel.alpha = tween.from;
                }
            }
        }
        else
        {
            if (isIn)
            {

                UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(true);
                foreach (var panel in panels)
                {

                    panel.gameObject.SetActive(true);

                    TweenAlpha tween = panel.gameObject.GetComponent<TweenAlpha>();

                    if (tween != null)
                    {
                        Destroy(tween);
                    }

                    tween = panel.gameObject.AddComponent<TweenAlpha>();
                    tween.from = 0f;
                    tween.to = 1f;
                    tween.duration = 0.5f;
                    tween.animationCurve = mTweenCurve;

                    panel.alpha = tween.from;
                }
            }
        }
    }

    /// <summary>
    /// Lets another component supply the equipment-dialog buttons. The next InitProperyDialogBtn*
    /// call overwrites them.
    /// </summary>
    public void ReceiveCommnad(Dictionary<FunctionButton,EventHandler> dicBtn)
    {
        propDialogBtnDic = dicBtn;
        }
    public void SetMaterialDialog(Dictionary<FunctionButton, EventHandler> dicBtn)
    {
        matDialogBtnDic = dicBtn;
    }

    /// <summary>
    /// Default equipment buttons: compare and enhance with no handler, and equip wired to OnEquip.
    /// Like every Init method here, it stores the new dictionary in the field and returns it.
    /// </summary>
    public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtn()
    {
        propDialogBtnDic = new Dictionary<FunctionButton,EventHandler>();
        propDialogBtnDic.Add(FunctionButton.compareBtn,null);
        propDialogBtnDic.Add(FunctionButton.equipBtn,new EventHandler(OnEquip));
        propDialogBtnDic.Add(FunctionButton.enhanceBtn,null); 
        return propDialogBtnDic;
    }
    public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtnForSeal()
    {
        propDialogBtnDic = new Dictionary<FunctionButton, EventHandler>();
        propDialogBtnDic.Add(FunctionButton.compareBtn, null);
        propDialogBtnDic.Add(FunctionButton.unsealBtn, null);
        return propDialogBtnDic;
    }
    /// <summary>
    /// When an NPC shop is open, only the sell button is offered, wired to FastsaleForsingle.
    /// </summary>
    public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtnForSale()
    {
        propDialogBtnDic = new Dictionary<FunctionButton, EventHandler>();
        propDialogBtnDic.Add(FunctionButton.saleBtn, new EventHandler(FastsaleForsingle));
        return propDialogBtnDic;
    }

    /// <summary>
    /// Sells the whole selected stack to the NPC shop, using its pack, slot index, count, GMID and
    /// subkind. If the selection is no longer in the current bag, it logs and returns.
    /// </summary>
    void FastsaleForsingle(GameObject btn_obj)
    {
        NpcShop_SellObjectPack find_pack = new NpcShop_SellObjectPack();
        find_pack.object_id = (uint)mClickItem.UserData1;
        find_pack.pack_id = Convert.ToInt32(local_pack);
        Bag find_bag = PlayerBagManager.getInstance().getBagByType((BagType)local_pack);
        BagObject find_Bagobject = find_bag.getObjectByGMID(mClickItem.UserData2);
        if (find_Bagobject == null)
        {
            Debug.LogError("Sale Error ! .bagobject is not exist ");
            return;
        }
        find_pack.grid_id = find_Bagobject.GetGrid();
        find_pack.object_num = find_Bagobject.Count;
        Local_Type_Object local_type_obj = Local_Type_Object.getInstance();
        Type_Object find_type_obj = local_type_obj.GetObj((uint)mClickItem.UserData1);
        find_pack.gm_id = mClickItem.UserData2;
        find_pack.subkind = find_type_obj.m_subkind;
        NPCShop_Model npcmodel = (NPCShop_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        npcmodel.notifyfunction("RequestSellObject", find_pack);
    }
    public Dictionary<FunctionButton, EventHandler> InitClothDialogBtnForSplit()
    {
        matDialogBtnDic = new Dictionary<FunctionButton, EventHandler>();
        matDialogBtnDic.Add(FunctionButton.decomposeBtn, null);
        matDialogBtnDic.Add(FunctionButton.equipBtn, null);
        return matDialogBtnDic;
    }
    /// <summary>
    /// Builds the fashion buttons from flags: sale is wired to SaleOutdataCloth, and equip gets no
    /// handler.
    /// </summary>
    public Dictionary<FunctionButton, EventHandler> InitClothDialogBtnForSaleDecompoEquip(bool sale, bool decompose, bool equip)
    {
        matDialogBtnDic = new Dictionary<FunctionButton, EventHandler>();
        if (sale)
        {
            matDialogBtnDic.Add(FunctionButton.saleBtn, new EventHandler(SaleOutdataCloth));
        }
        if (equip)
        {
            matDialogBtnDic.Add(FunctionButton.equipBtn, null);
        }
        

        return matDialogBtnDic;
    }
    /// <summary>
    /// Asks the bag model to sell the selected fashion item by type id and GMID, then closes the
    /// fashion dialog.
    /// </summary>
    private void SaleOutdataCloth(GameObject btn_obj)
    {
        Calcuate cal = new Calcuate();
        cal.typeid = mClickItem.UserData1;
        cal.gmid = mClickItem.UserData2;
        localmodel.notifyfunction("SendSaleFashion", cal);
        ShowClothPropertyDialog.getInstance().close();
    }

    public Dictionary<FunctionButton, EventHandler> InitClothDialogBtnForSale()
    {
        matDialogBtnDic = new Dictionary<FunctionButton, EventHandler>();
        matDialogBtnDic.Add(FunctionButton.saleBtn, null);
        matDialogBtnDic.Add(FunctionButton.equipBtn, null);
        matDialogBtnDic.Add(FunctionButton.decomposeBtn, null);
        return matDialogBtnDic;
    }
    public Dictionary<FunctionButton, EventHandler> InitMaterialDialogBtn()
    {
        matDialogBtnDic = new Dictionary<FunctionButton, EventHandler>();
        matDialogBtnDic.Add(FunctionButton.splitBtn, null);
        matDialogBtnDic.Add(FunctionButton.useBtn, null);
        return matDialogBtnDic;
    }
    /// <summary>
    /// The use button depends on scene access and the split button on stack size, as computed in
    /// onClickItem.
    /// </summary>
    public Dictionary<FunctionButton, EventHandler> InitMaterialDialogBtnForSplitUse(bool use,bool split,bool delete)
    {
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
    /// <summary>
    /// NPC shop open-state callback. The grid's open state is changed only when the flag actually
    /// changes, and closing resets the quick-sale button to its "normal" sprite, which FastSale
    /// reads as off. It returns the stored flag.
    /// </summary>
    public bool getNpcOpenValue(bool is_open)
    {
        if (m_npc_open != is_open)
        {
            m_View.SetIsOpen(is_open);            
            if (!is_open)
            {
                Transform trans_imagebtn = this.gameObject.transform.Find("Panel bag_goods/Image Button sale");
                if (trans_imagebtn != null)
                {
                    Transform trans = trans_imagebtn.transform.Find("Background");
                    UISprite find = trans.GetComponent<UISprite>();
                    find.spriteName = "normal";
                }
            }
        }
        m_npc_open = is_open;
        baggridview_mopen = is_open;
        return m_npc_open;
    }
    /// <summary>
    /// Same pattern for the outfit window: on a change it updates the grid, then stores the flag
    /// and the shared grid-open state.
    /// </summary>
    public void getOutfitOpenValue(bool is_open)
    {
        if (is_open != m_isopenoutfit)
        {
            m_View.SetIsOpen(is_open);
        }
        m_isopenoutfit = is_open;
        baggridview_mopen = is_open;
    }

    public void GetSaleOpenValue(bool is_open)
    {
        if (is_open != m_isopensale)
        {
            m_View.SetIsOpen(is_open);
        }
        m_isopensale = is_open;
        baggridview_mopen = is_open;
    }
    private void GetSealOpenValue(bool is_open)
    {
        if (is_open != m_isopenseal)
        {
            m_View.SetIsOpen(is_open);
        }
        m_isopenseal = is_open;
        baggridview_mopen= is_open;
    }
    /// <summary>
    /// Trade open-state callback. Besides the flags, it redraws the current bag, because
    /// AddSpriteForItem grays bound items only while a trade is open.
    /// </summary>
    private void GetTradeOpenValue(bool is_open)
    {
        if (is_open != m_isopentrade)
        {
            if (m_View != null)
            {
                m_View.SetIsOpen(is_open);
            }
        }
        
        m_isopentrade = is_open;
        baggridview_mopen = is_open;
        Bag find_bag = PlayerBagManager.getInstance().getBagByType((BagType)local_pack);
        if (find_bag != null)
        {
            UpDateBag_Info(find_bag);
        }
    }

	
	/// <summary>
	/// Equip button handler for the selected item in the equipment bag. Unbound items of pick type
	/// 1 ask for confirmation first, and all others go to VerifyDress directly, provided
	/// FTFunctionClass.WhetherCanEquip accepts the type.
	/// </summary>
	void OnEquip(GameObject btn_obj)
	{
		
		Bag find_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
		BagObject find_Bagobject = find_bag.getObjectByGMID(mClickItem.UserData2);

        if (find_Bagobject == null)
        {
            Debug.LogError("ShowObject Error ! Can't get the bagobject");
            return;
        }
        if (FTFunctionClass.WhetherCanEquip(find_Bagobject.ObjetType))
        {
            if (find_Bagobject.bind == 0)
            {
                Local_Type_Object localtypeobj = Local_Type_Object.getInstance();
                Type_Object typeobj = localtypeobj.GetObj(find_Bagobject.ObjetType);
                String temp = Localization.Localize("kuang 0") + typeobj.s_color + typeobj.m_name + "[FFFFFF]" + Localization.Localize("kuang 1") + Localization.Localize("onequip 0");
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                if (typeobj.m_picktype == 1)
                {
                    GTWindowManager.DialogBox(scene, temp, GTDialog.DialogStyle.OKCancel, SureEquip);
                }
                else
                {
                    PlayerBagManager.getInstance().VerifyDress(find_Bagobject);
                }
               
            }
            else
            {
                PlayerBagManager.getInstance().VerifyDress(find_Bagobject);
            }

        }

	}
    
    /// <summary>
    /// mClickItem is read again when OK is pressed, so the item dressed is the one selected at that
    /// moment.
    /// </summary>
    private void SureEquip(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            Bag find_bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
            BagObject find_Bagobject = find_bag.getObjectByGMID(mClickItem.UserData2);
            PlayerBagManager.getInstance().VerifyDress(find_Bagobject);
        }
    }

    /// <summary>
    /// Returns the index of the first occupied slot in the clothes bag, or -1 when the bag is
    /// missing or empty.
    /// </summary>
    private int FindFirstFashion()
    {
        Bag find_clothBag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
        if (find_clothBag == null)
        {
            return -1;
        }
        for (int i = 0; i < (int)find_clothBag.GridCount; ++i)
        {
            BagObject bagget = find_clothBag.getGridByIndex(i);
            if (bagget != null)
            {                
                return i;
            }
        }
        return -1;

    }
}
