/*
 * Runs the NPC shop window: it fetches the NPC shop model in Awake, fills its lookup tables and
 * registers this GameObject with the model under the names of several of its own methods. When the
 * model delivers shop info through SetShopObjectInfo, the window sets the shop title, builds one
 * tab per shop layer and fills the item table for the current layer; tab clicks change
 * m_current_layer and rebuild the list, while the repurchase tab asks the model for the repurchase
 * list instead. Selecting a commodity stores it in the shared m_current_buy_object, opens a
 * property dialog whose buy or exchange button leads to a quantity dialog, or for repurchase
 * straight to a "RequestBuyOrRepoObject" notification. Dragging an item from the bag or material
 * bag onto the shop background builds a sell pack and sends "RequestSellObject". The two guide
 * overlays, TaskGuide1 and TaskGuide2, are moved, relabelled and toggled while m_currentguide
 * records which new-player guide is running.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZalveFen;
using FallenTitan;

public class NPCShop_ViewUpdate : MonoBehaviour
{
    /// <summary>
    /// NPC shop model fetched in Awake; every request from this window goes through notifyfunction
    /// on it, and OnDestroy removes this object's registrations.
    /// </summary>
    private BaseModel model;
	/// <summary>
	/// Bag model; it receives "getNpcOpenValue" with true in Awake and false in OnDisable.
	/// </summary>
	private BaseModel m_bag_info_model;
	/// <summary>
	/// Equip-extras model; repair buttons send requests to it, and it is registered to call
	/// OpenFixEquipUI on this object.
	/// </summary>
	private BaseModel equip_extramodel =null;
    /// <summary>
    /// Clones of the item template shown for the current layer; ClearItems destroys them and
    /// empties the list.
    /// </summary>
    private List<GameObject> m_manager_item;
	/// <summary>
	/// When non-null, CloseWindow closes the GTWindow that contains it before another detail dialog
	/// opens.
	/// </summary>
	private GameObject m_obj_detail_window;
    private GameObject m_bg_kuang;
	/// <summary>
	/// Bag type of the last sell pack; it decides which property dialog OnSellCommodityClick
	/// closes.
	/// </summary>
	private BagType m_current_bag_type = BagType.BT_Equip;
	/// <summary>
	/// Guide step started in SetShopObjectInfo, read by the click handlers to decide which overlay
	/// to move or hide.
	/// </summary>
	private CurrentGuideType m_currentguide=0;
    /// <summary>
    /// Drag panel position and clip range captured once in InitializeData and restored before each
    /// rebuild, so a new list starts from the original scroll state.
    /// </summary>
    private Vector3 m_positon_item_panel;
    private Vector4 m_panel_clip_range;
    /// <summary>
    /// One pack reused for every selection: SetSelectGoodsInfo fills it, and the quantity dialog
    /// sets object_num before it is sent.
    /// </summary>
    private NpcShop_BuyObjectPack m_current_buy_object;
    /// <summary>
    /// Layer whose commodities are listed; set by the first tab, tab clicks and OnShopRepoClick,
    /// and read by lookups in SetSelectGoodsInfo and PopSelectNumSliderWindow.
    /// </summary>
    private Shop_layer m_current_layer;
    private NpcShop_SellObjectPack m_current_object_sell_info;
    /// <summary>
    /// Maps a Shop_layer value to its tab label sprite; keys 26 to 29 are absent, so a layer with
    /// one of those values would make the lookup in SetDisplayShopMenu throw KeyNotFoundException.
    /// </summary>
    private Dictionary<int, string> m_menu_sprite_name;
    private NpcShop_Info m_current_shop_info;
    /// <summary>
    /// NGUI color prefixes indexed by a commodity's color value 0 to 5; each label closes the color
    /// with "[-]".
    /// </summary>
    private List<string> m_text_color;
    /// <summary>
    /// Title sprite for each shop type 0 to 7, indexed by npcshop_type.
    /// </summary>
    private Dictionary<int, string> m_shop_name;
    /// <summary>
    /// Profession to the commodity id whose purchase finishes the pocket-pot guide, read in
    /// HandleSelectNumCallBack.
    /// </summary>
    private Dictionary<int, int> m_guide_pot;
    /// <summary>
    /// Paths below this transform: the scrolling panel, the UITable that lays out rows, and the
    /// hidden row template that is cloned for each commodity.
    /// </summary>
    private string m_path_item_panel = "Anchor/shop_panel/drag_panel";
    private string m_path_item_table = "Anchor/shop_panel/drag_panel/item_table";
    private string m_path_item = "Anchor/shop_panel/drag_panel/item_table/item";
   

    private void Awake()
    {
        // Without the shop model, Awake stops here, so no data is set up and nothing is
        // registered.
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        if (model == null)
        {
            Helper.LogError("npcmodel is null!");
            return;
        }
        // Must run before any registration, because the callbacks registered below read the lists
        // and paths it sets up.
        InitializeData();
        LocalConifg.getInstance().open("game.db");

        // Registers this GameObject with the model under the names of its own methods, so model
        // updates reach SetShopObjectInfo, DisplayShopObjectList and the rest.
        model.RegisterViewObject("SetShopObjectInfo", gameObject);
        model.RegisterViewObject("DisplayShopObjectList", gameObject);
        model.RegisterViewObject("SetShopRepoObjectInfo", gameObject);
        model.RegisterViewObject("SetBagObjectSellInfo", gameObject);
        model.RegisterViewObject("UpdateBagObjectInfo", gameObject);
        model.RegisterViewObject("OnShopRepoClick", gameObject);
		// Asks the model for the buyable list right away, passing this object as the argument.
		model.notifyfunction("RequestBuyObjectListInfor", gameObject);
		m_bag_info_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
		if (null != m_bag_info_model) {
			// Tells the bag model the shop is open; OnDisable sends false for the same key.
			m_bag_info_model.updateView ("getNpcOpenValue", true);
		}
		equip_extramodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
		if (equip_extramodel != null) {
			// Lets the equip-extras model answer repair checks through OpenFixEquipUI.
			equip_extramodel.RegisterViewObject ("OpenFixEquipUI", gameObject);
		}
    }
	 
    private void Start() 
    {

        // Hands the enclosing window to the data manager so other code can reach it.
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null)
        {
            NPCShop_DataManager.GetInstance().SetNPCwindow(window);
        }
        // The background frame is stored on the data manager because both drag handlers test drops
        // against it.
        m_bg_kuang = transform.Find("Anchor/background/bg_kuang").gameObject;
        if (m_bg_kuang != null)
        {
            NPCShop_DataManager.GetInstance().GetBgObject = m_bg_kuang;
        }
		
    }
	
    private void OnDisable()
    {
		m_bag_info_model.updateView ("getNpcOpenValue", false);
    }

    private void OnDestroy()
    {
        if (model != null)
        {
            // Removes this object's registrations from the shop model.
            model.UngisterViewObject(gameObject);
        }
    }

    private void InitializeData()
    {

        m_manager_item = new List<GameObject>();
        m_current_buy_object = new NpcShop_BuyObjectPack();
        // Captured before any rebuild so FTFunctionClass.Reset can put the panel back each time.
        m_positon_item_panel = transform.Find(m_path_item_panel).localPosition;
        m_panel_clip_range = transform.Find(m_path_item_panel).GetComponent<UIPanel>().clipRange;
        m_menu_sprite_name = new Dictionary<int, string>();
        m_menu_sprite_name.Add(0, "1");
        m_menu_sprite_name.Add(1, "2");
        m_menu_sprite_name.Add(2, "3");
        m_menu_sprite_name.Add(3, "4");
        m_menu_sprite_name.Add(4, "5");
        m_menu_sprite_name.Add(5, "6");
        m_menu_sprite_name.Add(6, "7");
        m_menu_sprite_name.Add(7, "8");
        m_menu_sprite_name.Add(8, "9");
        m_menu_sprite_name.Add(9, "10");
        m_menu_sprite_name.Add(10, "11");
        m_menu_sprite_name.Add(11, "12");
        m_menu_sprite_name.Add(12, "13");
        m_menu_sprite_name.Add(13, "14");
        m_menu_sprite_name.Add(14, "15");
        m_menu_sprite_name.Add(15, "16");
        m_menu_sprite_name.Add(16, "17");
        m_menu_sprite_name.Add(17, "18");
        // Keys 18 to 22 reuse the sprites of keys 12 to 16.
        m_menu_sprite_name.Add(18, "13");
        m_menu_sprite_name.Add(19, "14");
        m_menu_sprite_name.Add(20, "15");
        m_menu_sprite_name.Add(21, "16");
        m_menu_sprite_name.Add(22, "17");
        m_menu_sprite_name.Add(23, "24");
        m_menu_sprite_name.Add(24, "25");
        m_menu_sprite_name.Add(25, "26");
        m_menu_sprite_name.Add(30, "27");
        m_menu_sprite_name.Add(31, "28");
        m_menu_sprite_name.Add(32, "29");
        m_menu_sprite_name.Add(33, "30");
        m_menu_sprite_name.Add(34, "31");
        m_menu_sprite_name.Add(35, "32");
        m_menu_sprite_name.Add(36, "33");
        m_menu_sprite_name.Add(37, "34");
        m_menu_sprite_name.Add(38, "35");
        m_menu_sprite_name.Add(39, "36");
        m_menu_sprite_name.Add(40, "37");
        m_menu_sprite_name.Add(41, "38");
        m_menu_sprite_name.Add(42, "39");
        m_menu_sprite_name.Add(43, "40");
        m_menu_sprite_name.Add(44, "shangdian-anjian-3");
        m_text_color = new List<string>();
        // Indices 0 and 1 are both white, so color 0 and color 1 look the same.
        m_text_color.Add("[FFFFFF]");
        m_text_color.Add("[FFFFFF]");
        m_text_color.Add("[00F0FF]");
        m_text_color.Add("[C832FF]");
        m_text_color.Add("[FF57AE]");
        m_text_color.Add("[EF7139]");
        m_shop_name = new Dictionary<int, string>();
        m_shop_name.Add(0, "shangdian-mingcheng-1");
        m_shop_name.Add(1, "shangdian-mingcheng-2");
        m_shop_name.Add(2, "shangdian-mingcheng-8");
        m_shop_name.Add(3, "shangdian-mingcheng-11");
        m_shop_name.Add(4, "shangdian-mingcheng-7");
        m_shop_name.Add(5, "shangdian-mingcheng-12");
        m_shop_name.Add(6, "shangdian-mingcheng-13");
        m_shop_name.Add(7, "shangdian-mingcheng-9");
        m_guide_pot = new Dictionary<int, int>();
        m_guide_pot.Add(0, 1307730001);
        m_guide_pot.Add(1, 1307730002);
        m_guide_pot.Add(2, 1307730003);
        m_guide_pot.Add(3, 1307730004);
        // Both bags call back into this window when an item is dragged; the handlers decide
        // whether the drop counts as a sale.
        UiEvent_Bag.ReigisterMoveDragitem(MoveItemFromBag);
        Material_bag.ReigisterMoveDragitem(MoveItemFromMaterial);
    }

    /// <summary>
    /// 从背包移动物品
    /// </summary>
    /// <param name="m_movedragitem"></param>
    private void MoveItemFromBag(DragItem m_movedragitem)
    {
        // Only drops landing over the shop background count as a sale; drops elsewhere are
        // ignored.
        if (FallenTitan.FTFunctionClass.JudgeIsInWindow(NPCShop_DataManager.GetInstance().GetBgObject) == true)
        {
            //背包拖到空白地方， 当作出售
            NpcShop_SellObjectPack tempdata = new NpcShop_SellObjectPack();
            tempdata.object_id = (uint)m_movedragitem.UserData1;
            tempdata.gm_id = m_movedragitem.UserData2;
            // The pack id comes from the bag tab currently shown, and the same value selects the
            // Bag to read the item from.
            UiEvent_Bag.Package tempbag= UiEvent_Bag.getintance().m_local_pack;   
            tempdata.pack_id = Convert.ToInt32(tempbag);


            Bag tempbagdata = PlayerBagManager.getInstance().getBagByType((BagType)tempbag);
            // UserData2 carries the item's GM id; if the bag no longer holds it, nothing is sent.
            BagObject data = tempbagdata.getObjectByGMID(m_movedragitem.UserData2);
            if (data == null)
            {
                return;
            }
            tempdata.grid_id = data.GetGrid();
            // The whole stack is offered for sale, not a single unit.
            tempdata.object_num = data.Count;

            Local_Type_Object LocalObject = Local_Type_Object.getInstance();
            Type_Object tempobjectdata = LocalObject.GetObj((uint)m_movedragitem.UserData1);
            if(tempobjectdata!=null)
            {
                tempdata.subkind = tempobjectdata.m_subkind;
            }
            // Clothes are sent only when GoodsIsUnable passes; every other bag type is sent
            // straight away.
            if(data.CurBagType!=BagType.BT_Clothes)
            {
                NPCShop_Model temp = (NPCShop_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
                if (temp != null)
                {
                    temp.notifyfunction("RequestSellObject", tempdata);
                }
            }
            else
            {
                if (GoodsIsUnable(data.IndateTime))
                {
                    NPCShop_Model temp = (NPCShop_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
                    if (temp != null)
                    {
                        temp.notifyfunction("RequestSellObject", tempdata);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns true only when the item has a nonzero expiry time and server time in seconds since
    /// 1970-01-01 (taken in local time) has reached it. Example: time 1000 with server time 1200
    /// gives true; with 900 it shows "npc_shop_sell_error 0" and gives false. A time of 0 shows
    /// "npc_shop_sell_error 1" and gives false.
    /// </summary>
    bool GoodsIsUnable(long time)
    {
        if (time==0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("npc_shop_sell_error 1"));
            return false;
        }
        DateTime now = FTServerTimer.Instance().getServerDataTime();
        DateTime BaseDt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        Int64 serve_time = (Int64)(now - BaseDt).TotalSeconds;
        if (serve_time >= time)
        {
            return true;
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("npc_shop_sell_error 0"));
        return false;

    }
    /// <summary>
    /// 从材料背包换
    /// </summary>
    /// <param name="m_movedragitem"></param>
    private void MoveItemFromMaterial(DragItem m_movedragitem)
    {
        if (FallenTitan.FTFunctionClass.JudgeIsInWindow(NPCShop_DataManager.GetInstance().GetBgObject) == true)
        {
            //背包拖到空白地方， 当作出售
            NpcShop_SellObjectPack tempdata = new NpcShop_SellObjectPack();
            tempdata.object_id = (uint)m_movedragitem.UserData1;
            tempdata.gm_id = m_movedragitem.UserData2;
            // The material bag's current type supplies both the pack id and the Bag to look in;
            // unlike the bag handler, there is no clothes check here.
            tempdata.pack_id = Convert.ToInt32(Material_bag.getinstance().getnowtype);


            Bag tempbagdata = PlayerBagManager.getInstance().getBagByType(Material_bag.getinstance().getnowtype);
            BagObject data = tempbagdata.getObjectByGMID(m_movedragitem.UserData2);
            if (data == null)
            {
                return;
            }
            tempdata.grid_id = data.GetGrid();
            tempdata.object_num = data.Count;

            Local_Type_Object LocalObject = Local_Type_Object.getInstance();
            Type_Object tempobjectdata = LocalObject.GetObj((uint)m_movedragitem.UserData1);
            if (tempobjectdata != null)
            {
                tempdata.subkind = tempobjectdata.m_subkind;
            }

            NPCShop_Model temp = (NPCShop_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
            temp.notifyfunction("RequestSellObject", tempdata);
        }
    }

    private void SetShopObjectInfo(NpcShop_Info shopinfo)
    {
		// A negative shop type is rejected before any state changes; types above 7 have no title
		// in m_shop_name.
		if (shopinfo.npcshop_type < 0) 
		{
			Helper.Log ("npctype error");
			return;
		}
        m_current_shop_info = shopinfo;

        string transform_path = "Anchor/background/name";
        UISprite sprite = transform.Find(transform_path).GetComponent<UISprite>();
        sprite.spriteName = m_shop_name[m_current_shop_info.npcshop_type];
        sprite.MakePixelPerfect();

        // The menu must come first: it sets m_current_layer to the first tab, which
        // DisplayShopObjectList then lists.
        SetDisplayShopMenu();//菜单

        DisplayShopObjectList();
        #region 新手引导
        // Shop type 7 starts the pocket-pot guide, but only when guide flag 14 is set and the NPC
        // store system is unlocked.
        if (m_current_shop_info.npcshop_type == 7)
        {
            bool isguide = Guide_Model.guide_num[14];
            UnLockSystem tempun = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_NPCSTORE);
            bool if_isopens = tempun.is_open;
            if (isguide && if_isopens)
            {
				m_currentguide = CurrentGuideType.pocketpot;
                string content = Localization.Localize("guide_pocket 1");
                NpcStoreGuide_One(new Vector3(-640, 260, -10), true, content);
            }
        }
        // Shop type 4 starts the consumable guide on the same terms, using guide flag 21.
        if (m_current_shop_info.npcshop_type == 4)
        {
                bool isguide = Guide_Model.guide_num[21];
                UnLockSystem tempun = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_NPCSTORE);
                bool if_isopens = tempun.is_open;
                if (isguide && if_isopens)
                {
                    m_currentguide = CurrentGuideType.consumable;
                    string content = Localization.Localize("guide_consumabel 1");
                    NpcStoreGuide_One(new Vector3(-640, 250, -10), true, content);
                }
        }
        #endregion
    }

    // 显示商品列表
    private void DisplayShopObjectList()
    {
        GameObject item_panel = transform.Find(m_path_item_panel).gameObject;
        // Restores the panel's saved position and clip range before the old rows are removed.
        FallenTitan.FTFunctionClass.Reset(item_panel, m_positon_item_panel, m_panel_clip_range);

        ClearItems();

        // Keys come in ascending order, so rows appear sorted by commodity key; an unknown layer
        // gives null and an empty list.
        SortedDictionary<int, NPC_Shop_Commodity> commodity_data = NPCShop_DataManager.GetInstance().GetCommodityDataByShopLayer(m_current_layer);
        if (commodity_data == null)
        {
            return;
        }
        foreach (var obj in commodity_data)
        {
            GameObject inst_item = UnityEngine.Object.Instantiate(transform.Find(m_path_item).gameObject) as GameObject;
            // The row name carries the key, and SetSelectGoodsInfo reads it back with
            // Substring(4): "item12" yields 12.
            inst_item.name = "item"+ obj.Key;
            inst_item.transform.parent = GameObject.Find(m_path_item_table).transform;
            inst_item.transform.localPosition = new Vector3(0,0,0);
            inst_item.transform.localScale = new Vector3(1, 1, 1);

            inst_item.SetActive(true);

            m_manager_item.Add(inst_item);

            string path_label_name = "label_name";
            Transform trans = inst_item.transform.Find(path_label_name);
            if (trans != null)
            {
                UILabel label = trans.GetComponent<UILabel>();
                if (label != null)
                {
                    // The color value indexes m_text_color, so it must fall within 0 to 5.
                    label.text = m_text_color[obj.Value.color]+obj.Value.commodity_name+"[-]";
                }
            }

            path_label_name = "label_price";
            trans = inst_item.transform.Find(path_label_name);
            if (trans != null)
            {
                UILabel label = trans.GetComponent<UILabel>();
                if (label != null)
                {
                    label.text = obj.Value.commodity_price.ToString();
                }
            }

            Transform type_0 = inst_item.transform.Find("currencyicon");
            Transform type_1 = inst_item.transform.Find("btn_buy/buytype");
            UISprite sp_icontype = null;
            UISprite sp_buytype = null;
            if (type_0 != null && type_1 != null)
            {
                sp_icontype = type_0.GetComponent<UISprite>();
                sp_buytype = type_1.GetComponent<UISprite>();
            }
            if (sp_icontype != null && sp_buytype != null)
            {

                // Currency 0 uses one icon and the buy sprite, 1 another icon and the exchange
                // sprite, and any other value the honor icon with the exchange sprite.
                if (obj.Value.commodity_currency_type == 0)
                {
                    sp_icontype.spriteName = "30";
                    sp_buytype.spriteName = "shangdian-goumai";
                }
                else if (obj.Value.commodity_currency_type == 1)
                {
                    sp_icontype.spriteName = "31";
                    sp_buytype.spriteName = "shangdian-duihuan";
                }
                else
                {
                    sp_icontype.spriteName = "rongyu";
                    sp_buytype.spriteName = "shangdian-duihuan";
                }
            }

            // The count label is filled only for stacks larger than one, so single items keep the
            // template's text.
            if (obj.Value.commodity_num > 1)
            {
                path_label_name = "label_num";
                trans = inst_item.transform.Find(path_label_name);
                if (trans != null)
                {
                    UILabel label = trans.GetComponent<UILabel>();
                    if (label != null)
                    {
                        label.text = obj.Value.commodity_num.ToString();
                    }
                }
            }

            // A commodity without an icon path is built and then destroyed at once, so it never
            // appears in the table.
            if (obj.Value.icon_path == null)
            {
                m_manager_item.Remove(inst_item);
                UnityEngine.Object.DestroyImmediate(inst_item);
            }
            else
            {
                Texture2D texture = PakFileManager.getInstance().getTextureFromPak(obj.Value.icon_path);

                path_label_name = "icon";
                trans = inst_item.transform.Find(path_label_name);
                if (trans != null)
                {
                    UITexture texture_icon = trans.GetComponent<UITexture>();
                    if (texture_icon != null)
                    {
                        texture_icon.mainTexture = texture;
                    }
                }
                trans = inst_item.transform.Find("color");
                if (trans != null)
                {
                    UISprite sp_icon = trans.GetComponent<UISprite>();
                    if (sp_icon != null)
                    {
                        // The frame sprite name is built from the color value, for example
                        // "kuang-3" for color 3.
                        sp_icon.spriteName = "kuang-"+obj.Value.color;
                    }
                }
                if (obj.Value.seal == 1)
                {
                    trans = inst_item.transform.Find("seal");
					if(trans!=null)
					{
                    	trans.gameObject.SetActive(true);
					}
                }
            }
        }
		UITable table = transform.Find(m_path_item_table).GetComponent<UITable>();
		// Asks the UITable to lay out the new rows.
		table.repositionNow = true;
		bool tempbool = NPCShop_DataManager.GetInstance().IsUpdateNpcRepoLayer();
		// When the data manager reports a pending repurchase refresh, it sets the manager's layer
		// and switches this view to repurchase through OnShopRepoClick.
		if(tempbool==true)
		{
			NPCShop_DataManager.GetInstance().SetNpcLayer(Shop_layer.Weapon);
			OnShopRepoClick();
		}
    }

    // 显示菜单条
    private void SetDisplayShopMenu()
    {
        // One tab is cloned per layer that has data, in ascending layer order.
        SortedDictionary<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>> commoditydata = NPCShop_DataManager.GetInstance().GetAllCommodityData();
        if (commoditydata == null)
        {
            return;
        }
        int index = 0;
        string path = "Anchor/shop_tag/button_shop";
        GameObject shop_menu_button = transform.Find(path).gameObject;
        if (shop_menu_button == null)
        {
            return;
        }
        foreach (var obj in commoditydata)
        {
            int tempindex = (int)(obj.Key);
            GameObject clone_button = UnityEngine.Object.Instantiate(shop_menu_button) as GameObject;

            clone_button.transform.parent = shop_menu_button.transform.parent;
            clone_button.transform.localScale = Vector3.one;
            // Tabs sit 107 units apart, so the third tab is at x = 214.
            clone_button.transform.localPosition = new Vector3(107 * index, 0, 0);
            // The tab name carries the layer value; OnShopBuyMenuClick reads it with Substring(3),
            // and OnShopRepoClick finds its tab by the same name.
            clone_button.name = "tag" + tempindex.ToString();
            // Layer value 44 is wired to OnShopRepoClick; every other tab goes to
            // OnShopBuyMenuClick.
            if (tempindex == 44)
            {
                clone_button.GetComponent<UIButtonMessage>().functionName = "OnShopRepoClick";
            }
            else
                clone_button.GetComponent<UIButtonMessage>().functionName = "OnShopBuyMenuClick";
            // The first tab sets the current layer; its checkbox is ticked only when no repurchase
            // refresh is pending, since that path ticks the repurchase tab.
            if (index == 0)
            {
                m_current_layer = obj.Key;
				bool tempbool = NPCShop_DataManager.GetInstance().IsUpdateNpcRepoLayer();
				if(tempbool==false)
				{
	                UICheckbox check = clone_button.GetComponent<UICheckbox>();
	                if (check != null)
	                {
	                    check.isChecked = true;
	                }
					
				}
				
            }
            Transform trans = clone_button.transform.Find("name");
            if (trans != null)
            {
                UISprite sp = trans.GetComponent<UISprite>();
                if (sp != null)
                {
                    sp.spriteName = m_menu_sprite_name[tempindex];
                    sp.MakePixelPerfect();
                }
            }
            
            clone_button.SetActive(true);

            ++index;
        }
        // With more than three tabs the tab strip is made draggable.
        if (index > 3)
        {
            Transform table = base.transform.Find("Anchor/shop_tag");
            if (table != null)
            {
                UIDraggablePanel panel = table.GetComponent<UIDraggablePanel>();
                if (panel != null)
                {
                    panel.enabled = true;
                }
            }
        }
    }

    private void OnShopBuyMenuClick(GameObject obj)
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // The layer comes from the tab name: "tag7" gives 7.
        int layer = Int32.Parse(obj.name.Substring(3));
        Shop_layer tempShopLayer = (Shop_layer)(Enum.ToObject(typeof(Shop_layer), (Int32)layer));
		#region new guide

		// In the pocket-pot guide, choosing the Poketpot layer while TaskGuide1 is visible hides
		// it and shows TaskGuide2 at a spot that depends on profession 0 to 3; other professions
		// leave it at zero. Choosing any other layer hides TaskGuide2.
		if(m_currentguide==CurrentGuideType.pocketpot)//新手引导
		{        
		    bool isguide = Guide_Model.guide_num[14];
		    UnLockSystem tempun = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_NPCSTORE);
		    bool if_isopens = tempun.is_open;
		    if (if_isopens && isguide)
		    {
		        if (tempShopLayer == Shop_layer.Poketpot)
		        {
		            string path = "Anchor/TaskGuide1";
		            Transform panel = base.transform.Find(path);
		            if (panel != null && panel.gameObject.activeSelf)
		            {
		                Vector3 pos = Vector3.zero;
		                int pro = FallenTitan.FTPlayerLocal.roleInfo.m_profession;
		                switch (pro)
		                {
		                    case 0: pos = new Vector3(-190, 234, -10); break;
		                    case 1: pos = new Vector3(20, 234, -10); break;
		                    case 2: pos = new Vector3(-190, 100, -10); break;
		                    case 3: pos = new Vector3(20, 100, -10); break;
		                }
		                NpcStoreGuide_One(Vector3.zero, false, string.Empty);
		                string content = Localization.Localize("guide_pocket 2");
		                NpcStoreGuide_Two(pos, true, content);
		            }
		        }
		        else
		        {
		            string content = Localization.Localize("guide_pocket 2");
		            NpcStoreGuide_Two(Vector3.zero, false, content);
		        }
		    }
		}
		else if(m_currentguide==CurrentGuideType.consumable)//消耗品
		{        
		    bool isguide = Guide_Model.guide_num[21];
		    UnLockSystem tempun = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_NPCSTORE);
		    bool if_isopens = tempun.is_open;
		    if (if_isopens && isguide)
		    {
		        // In the consumable guide, the HP_Pharmacy layer moves the hint to a fixed spot;
		        // any other layer hides TaskGuide2.
		        if (tempShopLayer == Shop_layer.HP_Pharmacy)
		        {
		            string path = "Anchor/TaskGuide1";
		            Transform panel = base.transform.Find(path);
		            if (panel != null && panel.gameObject.activeSelf)
		            {
		                Vector3 pos = new Vector3(-190, 197, -10);
		                NpcStoreGuide_One(Vector3.zero, false, string.Empty);
		                string content = Localization.Localize("guide_pocket 2");
		                NpcStoreGuide_Two(pos, true, content);
		            }
		        }
		        else
		        {
		            NpcStoreGuide_Two(Vector3.zero, false, string.Empty);
		        }
		    }
		}
		#endregion
		// Clicking the tab that is already shown neither rebuilds the list nor closes the open
		// dialogs.
		if (tempShopLayer != m_current_layer)
		{
			m_current_layer = tempShopLayer;
		    DisplayShopObjectList();
            //重置对话框
            ShowMaterialProperyDialog.getInstance().close();
            ShowProperyDialog.getInstance().close();
		}
    }
    private void OnShopRepoClick()
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        NpcStoreGuide_Two(Vector3.zero, false, string.Empty);

        m_current_layer = Shop_layer.Repo;
        int index = (int)m_current_layer;
        // Ticks the tab named after the repurchase layer's value, since this method is also
        // reached without a click.
        Transform tag = base.transform.Find("Anchor/shop_tag/tag"+index.ToString());
        if (tag != null)
        {
            UICheckbox check = tag.GetComponent<UICheckbox>();
            if (check != null)
            {
                check.isChecked = true;
            }
        }
        // Rows are cleared here and not rebuilt; the repurchase list is requested from the model.
        ClearItems();
        model.notifyfunction("RequestRepoListInfor", null);


        //重置对话框
        ShowMaterialProperyDialog.getInstance().close();
        ShowProperyDialog.getInstance().close();

    }

    //点击商品
    private void OnShopCommodityClick(GameObject obj)
    {
        SetSelectGoodsInfo(obj);
        OpenBuyObjectDetailWindow();
    }

    //保存选择的商品信息
    private void SetSelectGoodsInfo(GameObject goods)
    {
        // The row name supplies the commodity key, for example "item5" gives 5, which is looked up
        // in the current layer.
        int index = Int32.Parse(goods.name.Substring(4));
        NPC_Shop_Commodity commodity_data = NPCShop_DataManager.GetInstance().GetCommodityDataById(m_current_layer, index);

        // Shop purchases use flag 1 with the commodity id; repurchases use flag 0 with the stack
        // count and GM id.
        if (m_current_layer != Shop_layer.Repo)
        {
            m_current_buy_object.operate_flag = 1;
            m_current_buy_object.object_id = commodity_data.commodity_id;
        }
        else
        {
            m_current_buy_object.object_num = commodity_data.commodity_num;
            m_current_buy_object.operate_flag = 0;
            m_current_buy_object.object_gmid = commodity_data.commodity_gmid;
        }
        m_current_buy_object.index = index;

        m_current_buy_object.npcid = m_current_shop_info.npc_id;
        m_current_buy_object.subkind = commodity_data.commodity_kind;
    }

    //卖出物品
    private void OnSellCommodityClick(GameObject obj)
    {
        // Sends the pack saved by SetBagObjectSellInfo, then closes the dialog matching its bag
        // type; clothes close nothing.
        model.notifyfunction("RequestSellObject", m_current_object_sell_info);
        if (m_current_bag_type == BagType.BT_Equip)
            ShowProperyDialog.getInstance().close();
        else if(m_current_bag_type == BagType.BT_Clothes)
        {

        }
        else
            ShowMaterialProperyDialog.getInstance().close();
    }
    //修理已磨损装备
    private void OnRepairWearEquipButtonClick(GameObject obj)
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (equip_extramodel != null) 
		{
			equip_extramodel.notifyfunction("RequestRepairSingleEquip", null);
		}
    }
    //修理背包中磨损的装备
    private void OnRepairBagEquipButtonClick(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		if (equip_extramodel != null) 
		{
			equip_extramodel.notifyfunction("RequestRepairAllEquipInfo", null);
		}
    }
    //打开窗口
    private void OpenBuyObjectDetailWindow()
    {
        if (m_obj_detail_window != null)
        {
            CloseWindow();
        }
        NPC_Shop_Commodity commodity;
        //商城商品
        if (m_current_layer != Shop_layer.Repo)
        {
            // A zero id, or a zero GM id for repurchase, means nothing is selected, so no dialog
            // opens.
            if (m_current_buy_object.object_id == 0)
            {
                return;
            }
            commodity = NPCShop_DataManager.GetInstance().GetCommodityDataById(m_current_buy_object.object_id);
        }
        else//回购商品
        {
            if (m_current_buy_object.object_gmid == 0)
            {
                return;
            }
            commodity = NPCShop_DataManager.GetInstance().GetCommodityDataById(m_current_buy_object.object_gmid);
        }

        if (commodity == null)
        {
            return;
        }
        // Kind 10 opens ShowProperyDialog, the dialog equip-bag sales also use, shown by role and
        // GM id for repurchase and by commodity id otherwise; every other kind opens the material
        // dialog.
        if (commodity.commodity_kind == 10)
        {
            if (m_current_layer == Shop_layer.Repo)
            {
                ShowProperyDialog.pos = new Vector3(450, -10, 0);
                ShowProperyDialog.getInstance().Show(FTPlayerLocal.roleInfo.m_RoleID, (uint)commodity.commodity_id, commodity.commodity_gmid, InitBuyGoodsDialogBtn(commodity), false, false);
            }
            else
            {
                ShowProperyDialog.pos = new Vector3(450, -10, 0);
                ShowProperyDialog.getInstance().Show((uint)commodity.commodity_id, 1, InitBuyGoodsDialogBtn(commodity), false);
            }
        }
        else
        {
            ShowMaterialProperyDialog.pos = new Vector3(185, -70, 0);
            ShowMaterialProperyDialog.getInstance().Show((uint)commodity.commodity_id, 1, InitBuyGoodsDialogBtn(commodity), false);

        }
    }
	
	public Dictionary<FunctionButton, EventHandler> InitBuyGoodsDialogBtn(NPC_Shop_Commodity tempdata)
	{
		Dictionary<FunctionButton, EventHandler> id_dict = new Dictionary<FunctionButton, EventHandler>();
		// Currency 1 shows an exchange button, any other currency a buy button; both lead to
		// PopSelectNumSliderWindow.
		if(tempdata.commodity_currency_type == 1)
			id_dict.Add(FunctionButton.exchangeBtn, new EventHandler(PopSelectNumSliderWindow));
		else
			id_dict.Add(FunctionButton.buyBtn, new EventHandler(PopSelectNumSliderWindow));
		
		return id_dict;
	}
	
    //打开选择数量窗口
    private void PopSelectNumSliderWindow(GameObject obj)
    {
        // Looks up the selected commodity again by layer and the index saved in
        // SetSelectGoodsInfo.
        int index = m_current_buy_object.index;
        NPC_Shop_Commodity commodity = NPCShop_DataManager.GetInstance().GetCommodityDataById(m_current_layer, index);
		int maxcount = 0;
        // Repurchase sends the request at once with the stack count saved earlier; shop purchases
        // first open a quantity dialog capped at 99 that reports to HandleSelectNumCallBack.
        if (m_current_layer == Shop_layer.Repo)
        {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
            model.notifyfunction("RequestBuyOrRepoObject", m_current_buy_object);
			
        }
        else
        {
			maxcount = 99;
            GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            ZalveFen.GTWindowManager.DialogBoxSelectNum(scene, commodity.commodity_price, commodity.icon_path, maxcount, GTDialog.DialogStyle.OKCancel, HandleSelectNumCallBack);
        }
        // Both property dialogs and both guide overlays close whichever path was taken.
        ShowMaterialProperyDialog.getInstance().close();
        ShowProperyDialog.getInstance().close();
        OpenCloseNewPlayerGuide(false,false);
    }

    private void HandleSelectNumCallBack(GTDialog dialog, GTDialog.Action action, object obj)
    {
        // Only OK sends the purchase; obj holds the chosen count.
        if (action == GTDialog.Action.OK)
        {
            m_current_buy_object.object_num = (Int32)obj;
            model.notifyfunction("RequestBuyOrRepoObject", m_current_buy_object);
            #region 新手引导
		    if (m_currentguide == CurrentGuideType.pocketpot)//新手引导
		    {
                int potid = 0;
		        int pro = FTPlayerLocal.roleInfo.m_profession;
                // A profession missing from m_guide_pot leaves potid at 0, which returns before
                // the dialogs below are closed.
                m_guide_pot.TryGetValue(pro, out potid);

                if (potid == 0)
                {
                    return;
                }
		        if (m_current_buy_object.object_id == potid)
		        {
                    NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_ExchangeDeblocking);
		        }
		    }
		    else if (m_currentguide == CurrentGuideType.consumable)//消耗品
		    {
		        // The consumable guide finishes only when this specific commodity id is bought.
		        if (m_current_buy_object.object_id == 1305610001)
		        {
		            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_NPCShopBuy);
		        }
		    }
		    #endregion
            ShowProperyDialog.getInstance().close();
            ShowMaterialProperyDialog.getInstance().close();
        }

    }

    //设置卖出物品数据
    private void SetBagObjectSellInfo(NpcShop_SellObjectPack objdata)
    {
        m_current_object_sell_info = objdata;
        // The NPC id comes from the current shop info, so SetShopObjectInfo must have run first.
        m_current_object_sell_info.npcid = m_current_shop_info.npc_id;

        Type_Object kindObj = Local_Type_Object.getInstance().GetObj(objdata.object_id);
        if (kindObj != null)
        {
            m_current_object_sell_info.subkind = kindObj.m_subkind;
        }
        // pack_id is read back as a BagType: equip opens the sell dialog with a sale button,
        // clothes do nothing, and any other bag goes to OpenMeterialObjectSellUI.
        m_current_bag_type = (BagType)(Int32)(Enum.ToObject(typeof(BagType), objdata.pack_id));
        if (m_current_bag_type == BagType.BT_Equip)
        {
            OpenEquipObjectSellUI();
        }
        else if(m_current_bag_type == BagType.BT_Clothes)
        {

        }
        else
        {
            OpenMeterialObjectSellUI();
        }
    }

	public Dictionary<FunctionButton, EventHandler> InitEquipDialogBtn()
	{
		Dictionary<FunctionButton, EventHandler> id_dict = new Dictionary<FunctionButton, EventHandler>();
		// The sale button is wired to OnSellCommodityClick, which sends the saved sell pack.
		id_dict.Add(FunctionButton.saleBtn, new EventHandler(OnSellCommodityClick));
		return id_dict;
	}

    //打开出售装备窗口
    private void OpenEquipObjectSellUI()
    {
        if (m_obj_detail_window != null)
        {
            CloseWindow();
        }
            ShowProperyDialog.getInstance().Show(FTPlayerLocal.roleInfo.m_RoleID, m_current_object_sell_info.gm_id, InitEquipDialogBtn(), false,true);
    }

    //打开出售材料窗口
    private void OpenMeterialObjectSellUI()
    {
        // Closes any open detail window and opens nothing else.
        if (m_obj_detail_window != null)
        {
            CloseWindow();
        }
    }

    //删除商品
    void ClearItems()
    {
        // Destroys every tracked row immediately instead of at the end of the frame, then empties
        // the list.
        for (Int32 i = 0; i < m_manager_item.Count; i++)
        {
            UnityEngine.Object.DestroyImmediate(m_manager_item[i]);
        }
        m_manager_item.Clear();
    }

    //更新回购
    void UpdateBagObjectInfo()
    {
        // A bag change refreshes the repurchase list only while that layer is shown.
        if (m_current_layer == Shop_layer.Repo)
        {
            if (model != null)
            {
                model.notifyfunction("RequestRepoListInfor", null);
            }
            else
            {
                Helper.LogError("npcmodel is null");
            }
        }
    }

    //回购装备
    void NPCshopBtn_Buy(GameObject obj)
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        NpcStoreGuide_Two(Vector3.zero, false, string.Empty);
        // The clicked button sits inside a row, so the row's checkbox is ticked and its name gives
        // the selection.
        ChangeItemBackground(obj.transform.parent.gameObject);

        SetSelectGoodsInfo(obj.transform.parent.gameObject);

        // The button is passed along, but PopSelectNumSliderWindow reads only the saved selection.
        PopSelectNumSliderWindow(obj);
    }

    void ChangeItemBackground(GameObject item)
    {
        UICheckbox check = item.GetComponent<UICheckbox>();
        if (check != null)
        {
            check.isChecked = true;
        }
    }

    public void CloseWindow()
    {
        // Looks for the window above the detail object and closes it, then clears the reference
        // either way.
        GTWindow window = NGUITools.FindInParents<GTWindow>(m_obj_detail_window);
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }
        m_obj_detail_window = null;
    }

	/// <summary>
	/// 是否可以打开修理窗口
	/// </summary>
	/// <param name="isopen">0,不可打开,1打开</param>
	public void OpenFixEquipUI(int isopen)
	{
		// 0 shows the "npc_shop_fix 3" prompt, 1 opens the Fix window, and any other value does
		// nothing.
		if(isopen==0)
		{
			string str=Localization.Localize("npc_shop_fix 3");
        	PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,str);
			
		}
		else if(isopen==1)
		{
            GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_NPC_Shop/Fix", GTWindow.WindowLayer.GrandsonWindow, typeof(FTRuggednessWindow));
		}
	}
	/// <summary>
	/// Sets the text, position and visibility of TaskGuide1; callers hide it by passing false with
	/// a zero position.
	/// </summary>
	public void NpcStoreGuide_One(Vector3 pos,bool IsShow,string content)
	{
		string path="Anchor/TaskGuide1";
		Transform panel=this.transform.Find(path);
		if(panel !=null)
		{
			Transform trans=panel.Find("Label");
			if(trans!=null)
			{
				UILabel label =trans.GetComponent<UILabel>();
				if(label!=null)
				{
					label.text =content;
				}
			}
			panel.localPosition=pos;
			panel.gameObject.SetActive(IsShow);
		}
	}
	public void NpcStoreGuide_Two(Vector3 pos,bool IsShow,string content)
	{
		// TaskGuide2 is a child of the drag panel, so its position is local to the scrolling list.
		string path="Anchor/shop_panel/drag_panel/TaskGuide2";
		Transform panel=this.transform.Find(path);
		if(panel !=null)
		{
			Transform trans=panel.Find("Label");
			if(trans!=null)
			{
				UILabel label =trans.GetComponent<UILabel>();
				if(label!=null)
				{
					label.text =content;
				}
			}
			panel.localPosition=pos;
			panel.gameObject.SetActive(IsShow);
		}
	}
	/// <summary>
	/// Turns each overlay on or off without touching its text or position.
	/// </summary>
	public void OpenCloseNewPlayerGuide(bool guide1, bool guide2)
	{
		string path="Anchor/TaskGuide1";
		Transform panel=this.transform.Find(path);
		if(panel !=null)
		{
			panel.gameObject.SetActive(guide1);
		}
		path="Anchor/shop_panel/drag_panel/TaskGuide2";
		Transform panel2=this.transform.Find(path);
		if(panel2 !=null)
		{
			panel2.gameObject.SetActive(guide2);
		}
	}

	public void OpenCloseNewPlayerGuide(int guidenum, bool guide)
	{
		// Only 1 (TaskGuide1) and 2 (TaskGuide2) are handled; other numbers change nothing.
		if (guidenum == 1)
		{
			string path = "Anchor/TaskGuide1";
			Transform panel = this.transform.Find(path);
			if (panel != null)
			{
				panel.gameObject.SetActive(guide);
			}
		}
		else if (guidenum == 2)
		{
			string path = "Anchor/shop_panel/drag_panel/TaskGuide2";
			Transform panel = this.transform.Find(path);
			if (panel != null)
			{
				panel.gameObject.SetActive(guide);
			}
		}
	}
}
