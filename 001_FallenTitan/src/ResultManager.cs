/*
 * Routes item-use result codes from elsewhere in the client to local handlers, and lets those
 * handlers send a follow-up use request. A lazily created singleton keeps a map from each
 * ModuleResult to a list of ShowUseObjectNotifyFun delegates, and its constructor fills that map.
 * notifyEvents runs every handler for a code and then stores the GoodsInfo in ObjInfo. Later
 * OK-button callbacks read ObjInfo to build a GM_UseRequest. Handlers either hand the info to a
 * feature manager and open a use window, ask for a count when the bag holds several of the item,
 * or show a localized prompt with a coloured name inserted. Item names, buff names and cooldowns
 * come from the local game.db.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;
/// <summary>
/// A single shared instance is reached through GetInstance; the constructor is public, so other
/// instances would each build their own handler map.
/// </summary>
public class ResultManager
{
    //物品使用的部分信息
    public GoodsInfo ObjInfo = new GoodsInfo();

    //记录想用类别
    private GoodsInfo m_sliverinfo = new GoodsInfo();
    //物品的使用结果事件
    private Dictionary<ModuleResult, List<ShowUseObjectNotifyFun>> list = new Dictionary<ModuleResult, List<ShowUseObjectNotifyFun>>();

    //物品的使用信息
    private Dictionary<int, GoodsInfo> goodsinfolist = new Dictionary<int, GoodsInfo>();
    //单例
    private static ResultManager m_instance;
    //合成初级炉
    private uint juniorFurnaceId = 1306530025;
    //合成中级炉
    private uint intermediateFurnaceId = 1306530032;
    //构造
	public ResultManager()
	{
        // The handler table is filled here, so any instance can dispatch results as soon as it is
        // constructed.
        RegisterMessageFunction();
	}
    //GetInstance
    public static ResultManager GetInstance()
    {
        // Creates the instance on first access. The null check is not locked, so it assumes one
        // thread.
        return m_instance ?? (m_instance = new ResultManager());
    }
    //注册事件的处理函数
    void RegisterMessageFunction()
    {
        // The two buff-cover codes both go to NEED_COVER_ONE_BUFF, so they produce the same
        // confirm dialog.
        registerButtonClick(ModuleResult.E_WISHGIFT_OPENING_BOX, new ShowUseObjectNotifyFun(OpenWishBoxUI));
        registerButtonClick(ModuleResult.E_TANK_OPENING_BOX, new ShowUseObjectNotifyFun(OpenPocketPotUI));
        registerButtonClick(ModuleResult.E_COMPOSE_DIALOG_GEM, new ShowUseObjectNotifyFun(OpenGemComposeUI));
        registerButtonClick(ModuleResult.E_USE_NAMECHANGE_CARD, new ShowUseObjectNotifyFun(OpenChangeNameCardUI));
        registerButtonClick(ModuleResult.E_NEED_COVER_ONE_BUFF, new ShowUseObjectNotifyFun(NEED_COVER_ONE_BUFF));
        registerButtonClick(ModuleResult.E_HIGH_RANK_BUFF_EXIST, new ShowUseObjectNotifyFun(NEED_COVER_ONE_BUFF));
        registerButtonClick(ModuleResult.E_NOT_LOW_TIRED_VALUE, new ShowUseObjectNotifyFun(NOT_LOW_TIRED_VALUE));
        registerButtonClick(ModuleResult.E_THREE_TIMES_TIRED_USED, new ShowUseObjectNotifyFun(THREE_TIMES_TIRED_USED));
        registerButtonClick(ModuleResult.E_ZERO_FAIL_TIMES, new ShowUseObjectNotifyFun(ZERO_FAIL_TIMES));
        registerButtonClick(ModuleResult.E_THE_PET_EXIST, new ShowUseObjectNotifyFun(THE_PET_EXIST));
        registerButtonClick(ModuleResult.E_THE_RIDE_EXIST, new ShowUseObjectNotifyFun(THE_RIDE_EXIST));
        registerButtonClick(ModuleResult.E_NAMECARD_IS_INCD, new ShowUseObjectNotifyFun(NAMECARD_IS_INCD));
        registerButtonClick(ModuleResult.E_SEAL_DIALOG_BOX, new ShowUseObjectNotifyFun(OpenSealEquipUI));
        registerButtonClick(ModuleResult.E_COMPOSE_DIALOG_BOX, new ShowUseObjectNotifyFun(OpenAdressComposeUI));
        registerButtonClick(ModuleResult.E_SUCESS, new ShowUseObjectNotifyFun(Use_Item_Succese));
        registerButtonClick(ModuleResult.E_USE_REINFORCE_TICKET, new ShowUseObjectNotifyFun(OpenForceTicketUI));
        registerButtonClick(ModuleResult.E_USE_FORGET_WATER, new ShowUseObjectNotifyFun(USE_FORGET_WATER));
        
        // Gift boxes, gem pockets and silver share a pattern: if the bag holds more than one, a
        // split dialog asks how many to use before anything else happens.
        registerButtonClick(ModuleResult.E_BAG_OPENING_BOX, new ShowUseObjectNotifyFun(UseGiftBox));
        registerButtonClick(ModuleResult.E_GEM_OPENING_BOX, new ShowUseObjectNotifyFun(UseGemPocket));
        registerButtonClick(ModuleResult.E_OPEN_SAGECRAFT_GEM, new ShowUseObjectNotifyFun(OpenSagecraftUI));
        registerButtonClick(ModuleResult.E_USE_SILAVER, new ShowUseObjectNotifyFun(OpenSliverCountChooseUI));
        registerButtonClick(ModuleResult.E_ASK_CHANGE_TO_PLAYER_INTERFACE, new ShowUseObjectNotifyFun(OpenJobChangeUI));
    }

    //AddEvent
    public void registerButtonClick(ModuleResult resultId, ShowUseObjectNotifyFun notify)
    {
        // TryGetValue leaves funlist null when the code has no entry yet, and that null is the
        // signal to create the list.
        List<ShowUseObjectNotifyFun> funlist;
        list.TryGetValue(resultId, out funlist);
        // For an existing list, Contains uses delegate equality (same method and same target), so
        // registering the same handler twice adds it only once.
        if (funlist == null)
        {
            funlist = new List<ShowUseObjectNotifyFun>();
            funlist.Add(notify);
            list.Add(resultId, funlist);
        }
        else if (!funlist.Contains(notify))
            funlist.Add(notify);
    }
    //RemoveEvent
    public void unregisterButtonClick(ModuleResult resultId, ShowUseObjectNotifyFun notify)
    {
        // A code with no registered list is ignored silently.
        List<ShowUseObjectNotifyFun> funlist;
        list.TryGetValue(resultId, out funlist);
        if (funlist != null)
        {
            for (int i = 0; i < funlist.Count; i++)
            {
                ShowUseObjectNotifyFun func = funlist[i];
                // Entries are matched on Method alone, ignoring the delegate target. Only the
                // first match is removed, and the loop returns at once, so removing during
                // iteration is safe.
                if (func.Method == notify.Method)
                {
                    funlist.Remove(func);
                    return;
                }
            }
        }
    }
    //注册物品的使用信息
    public void registerGoodsInfo(int typeid, GoodsInfo Info)
    {
        // Registering a typeid that already exists replaces its info: the old entry is removed and
        // the new one added.
        GoodsInfo val;
        goodsinfolist.TryGetValue(typeid, out val);
        if (val == null)
            goodsinfolist.Add(typeid, Info);
        else
        {
            goodsinfolist.Remove(typeid);
            goodsinfolist.Add(typeid, Info);
        }
    }
    //根据typeid 得到使用物品相关的信息
    public GoodsInfo GetusegoodsInfoByTypeid(int typeid)
    {
        // Returns the stored GoodsInfo for the typeid, or null when none was registered.
        GoodsInfo val;
        goodsinfolist.TryGetValue(typeid, out val);
        if (val != null)
            return val;
        else
            return null;
    }
    //分发相应的处理函数
    public bool notifyEvents(ModuleResult resultId, GoodsInfo info)
    {
        //查找处理消息响应的处理函数,如果没有直接返回.
        List<ShowUseObjectNotifyFun> funlist;
        // Returns false when no handler list exists for the code, and ObjInfo is left unchanged in
        // that case.
        list.TryGetValue(resultId, out funlist);
        if (funlist == null)
        {
            return false;
        }

        //调用处理函数
        for (int i = 0; i < funlist.Count; i++)
        {
            ShowUseObjectNotifyFun func = funlist[i];
            // Handlers run in registration order, synchronously, on the caller's thread.
            func(info);
        }

        // ObjInfo is assigned only after all handlers return. A handler that reads ObjInfo
        // synchronously sees the previous item; dialog callbacks fired later by a button press see
        // this one.
        ObjInfo = info;

        return true;
    }
    //打开使用合成炉的界面
    public void OpenDressComposeUI()
    {
        // Uses the same compound window as OpenAdressComposeUI, but finds its item from the bag
        // rather than from a result code. No result code is mapped to this method.
        string path = "ui/scene_goods_use/compound_ui/ui";
        GTScene parenScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(parenScene, path, GTWindow.WindowLayer.GrandsonWindow, typeof(foropengoodswindow));
        // The window opens before the manager receives its info. If neither furnace is in the bag,
        // m_ObjInfo becomes null.
        compoundinfomanager.GetInstance().m_ObjInfo = GetCompoundInfo();
    }
    //获得合成初级炉或者中级炉子的信息
    private GoodsInfo GetCompoundInfo()
    {
        // Only the consumable bag is searched; if it is missing, the result is null.
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        if (bag != null)
        {
            GoodsInfo info = new GoodsInfo();
            // The junior furnace takes priority. The intermediate one is checked only when no
            // junior furnace is found.
            BagObject juniorFurnace = bag.getObjectByTypeID(juniorFurnaceId);
            if (juniorFurnace != null)
            {
                info.Gmid = juniorFurnace.GMID;
                info.typeid = (int)juniorFurnace.ObjetType;
                return info;
            }
            BagObject intermediateFurnace = bag.getObjectByTypeID(intermediateFurnaceId);
            if (intermediateFurnace != null)
            {
                info.Gmid = intermediateFurnace.GMID;
                info.typeid = (int)intermediateFurnace.ObjetType;
                return info;
            }
        }
        // Null means the bag is missing or holds neither furnace type.
        return null;
    }
    //发送使用回包
    private void OnClickedOk(GTDialog dialog, GTDialog.Action action)
    {
        // Cancel and any action other than OK do nothing.
        if (action == GTDialog.Action.OK)
        {
            // Reads the singleton's ObjInfo rather than the dialog, relying on notifyEvents having
            // stored the item before OK can be pressed.
            GoodsInfo yesinfo = GetInstance().ObjInfo;
            if (yesinfo == null)
            {
                return;
            }
            // Builds the use request from the item's grid, GMID and pack, with partner 0 and the
            // local role id. It is sent only when the logic client exists.
            PBMessage.GM_UseRequest Info = new PBMessage.GM_UseRequest();
            Info.flag = 1;
            Info.m_Grid = yesinfo.grid;
            Info.m_GMID = yesinfo.Gmid;
            Info.m_PackID =  yesinfo.packid;
            Info.m_PartnerID = 0L;
            Info.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (client != null)
                client.SendProtoBuf((int)GameMessage.GM_USE_ITEM_REQUEST, Info);
        }
    }
    //从类型表里读取Buffdesc
    private string ReadBuffTypeTableforName(int ID, string tablename)
    {
        // Returns "error" for ID -1, which is the value NEED_COVER-style conversions fall back to.
        // It also returns "error" when no row or no name column is found, and null when game.db
        // cannot be opened.
        string typename = "error";
        if (ID == -1)
        {
            return typename;
        }
        LocalConifg cfg = LocalConifg.getInstance();
        if (cfg.open("game.db") == false)
        {
            Helper.LogError("open local game.db failed");
            return null;
        }
        localItem field = null;
        // The table name and id are joined directly into the SQL text, so callers must pass a
        // known table name.
        string sql = "select * from " + tablename + " where id=" + ID;
        if (cfg.getLocalItem(sql, out field) && field.read())
        {
            // Reads only the first row; "error" is the default when the name column is absent.
            typename = field.getByColumnName("name", "error");
            field.close();
        }
        return typename;
    }
    //根据typeid返回，点击物品的个数
    private int GetGoodsCountFromBag(uint typeid)
    {
        // Counts every stack of this typeid in the consumable bag; returns 0 when that bag is
        // missing.
        int typeidcount = 0;
        Bag ConsumableBag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        if (ConsumableBag != null)
        {
            typeidcount = ConsumableBag.getAllcountBytypeid(typeid);
        }
        return typeidcount;
    }
    //打开随机商店界面
    private void OpenWishBoxUI(GoodsInfo info)
    {
        // The wish-box manager receives the item before any dialog, so both the split and the
        // direct path find it there.
        wishboxmanager.GetInstance().m_ObjInfo = info;
        int count = GetGoodsCountFromBag((uint)info.typeid);
        // With two or more items the player picks an amount; with one (or zero) the box is used
        // once directly. For example, five boxes in the bag show a split dialog capped at 5.
        if (count > 1)
        {
            Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
            if (type_object != null)
            {
                string texture = "icon/" + type_object.m_objecticon;
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                // If the type record is missing, no dialog opens and nothing else happens for the
                // multi-item case.
                GTWindowManager.DialogBoxSplit(scene, texture, count, false, GTDialog.DialogStyle.OKCancel, StartOpenWishBoxUICallback);
            }
        }
        else
        {
            wishboxmanager.GetInstance().SetGoodsUseTimes(1);
            StartOpenWishBoxUI();
        }
        // The NPC shop window is closed on every path, including when the split dialog is still
        // waiting.
        NPCShop_DataManager.GetInstance().CloseNpcWindow();
    }
    //开始使用
    private void StartOpenWishBoxUICallback(GTDialog dialog, GTDialog.Action action, System.Object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            // obj is the count chosen in the split dialog, boxed as an int, and it becomes the
            // number of uses.
            wishboxmanager.GetInstance().SetGoodsUseTimes((int)obj);
            StartOpenWishBoxUI();
        }
    }
    //开始使用
    private void StartOpenWishBoxUI()
    {
        // Opens on the Dialog layer; the wish-box window is expected to read its data from
        // wishboxmanager.
        string path = "ui/scene_goods_use/wishbox/ui";
        GTScene parenScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(parenScene, path, GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow));
    }
    //打开口袋锅的界面
    private void OpenPocketPotUI(GoodsInfo info)
    {
        string path = "ui/scene_goods_use/pocket_pot/ui";
        GTScene parenScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(parenScene, path, GTWindow.WindowLayer.SubWindow, typeof(foropengoodswindow));
        // The pocket-pot manager receives its info after the window is opened, then the outfit and
        // NPC shop windows are closed.
        pocketpotmanager.GetInstance().m_ObjInfo = info;
        if (Ui_Outfit_Cloth.getinstance() != null)
        {
            Ui_Outfit_Cloth.getinstance().CloseWindow();
        }
        NPCShop_DataManager.GetInstance().CloseNpcWindow();
    }
    //打开改名卡的界面
    private void OpenChangeNameCardUI(GoodsInfo info)
    {
        string path = "ui/scene_goods_use/ChangeName/changename_ui";
        GTScene parenScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(parenScene, path, GTWindow.WindowLayer.SubWindow, typeof(foropengoodswindow));
        //在弹出改名卡界面的时候，关闭服装和商店界面
        if (Ui_Outfit_Cloth.getinstance() != null)
        {
            Ui_Outfit_Cloth.getinstance().CloseWindow();
        }
        NPCShop_DataManager.GetInstance().CloseNpcWindow();
    }
    //宝石合成炉界面的打开
    private void OpenGemComposeUI(GoodsInfo info)
    {
        // Window opening is delegated to gemcomposemanager; the bag, outfit and NPC shop windows
        // are closed afterwards.
        gemcomposemanager.GetInstance().OpenGemComposeUI(info);
        UiEvent_Bag.getintance().close();
        if (Ui_Outfit_Cloth.getinstance() != null)
        {
            Ui_Outfit_Cloth.getinstance().CloseWindow();
        }
        NPCShop_DataManager.GetInstance().CloseNpcWindow();
    }
    //需要覆盖一个buff消息提示
    private void NEED_COVER_ONE_BUFF(GoodsInfo info)
    {
        // Stays -1 if second_result cannot be converted. GetDatabaseBuff then receives -1, and the
        // prompt is shown without a buff name.
        int buffid = -1;
        try
        {
            buffid = System.Convert.ToInt32(info.second_result);
        }
        catch (System.Exception ex)
        {
            Helper.Log("buffid convert error!" + ex.ToString());
        }
		PlayerBuff buff = PlayerBuffManage.GetInterface().GetDatabaseBuff(buffid);
        string buffname = string.Empty;
        if (buff != null)
        {
            // The name is wrapped in yellow colour markup with white after it, and shown in square
            // brackets.
            buffname = "[FFFF00][" + buff.m_buffName + "][FFFFFF]";
        }
        string temp = Localization.Localize("need_cover_one_buff") + Localization.Localize("if_sure_use");
        if (!string.IsNullOrEmpty(buffname))
        {
            // The buff name is spliced in at character 11 of the combined localized text. That
            // text must be at least 11 characters long, or Insert throws.
            temp = temp.Insert(11, buffname);
        }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogBox(scene, temp, GTDialog.DialogStyle.OKCancel, OnClickedOk);
    }
    //疲劳值不足提示
    private void NOT_LOW_TIRED_VALUE(GoodsInfo info)
    {

        // Same shape as the next prompts: two localized parts joined, then the yellow item name
        // inserted at a fixed character index (18 here). "error" is used when the type record is
        // missing.
        string Str = Localization.Localize("use_notlow_tiredvalue") + Localization.Localize("can_not_use");
        string itemname = "error";
        Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
        if (type_object != null)
        {
            itemname = "[FFFF00][" + type_object.m_name + "][FFFFFF]";
        }
        // An OK-only dialog with no callback, so this prompt sends nothing to the server.
        Str = Str.Insert(18, itemname);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogBox(scene, Str, GTDialog.DialogStyle.OK, null);
    }
    //吃三次疲劳药水提示
    private void THREE_TIMES_TIRED_USED(GoodsInfo info)
    {

        string Str = Localization.Localize("use_threetimes_tiredused") + Localization.Localize("can_not_use_more");
        string itemname = "error";
        Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
        if (type_object != null)
        {
            itemname = "[FFFF00][" + type_object.m_name + "][FFFFFF]";
        }
        // The item name is inserted at index 8 of this message.
        Str = Str.Insert(8, itemname);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogBox(scene, Str, GTDialog.DialogStyle.OK, null);
    }
    //强化失败分数为0的提示
    private void ZERO_FAIL_TIMES(GoodsInfo info)
    {

        string Str = Localization.Localize("fall_times_is_zero") + Localization.Localize("can_not_use");
        string itemname = "error";
        Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
        if (type_object != null)
        {
            itemname = "[FFFF00][" + type_object.m_name + "][FFFFFF]";
        }
        // The item name is inserted at index 16 of this message.
        Str = Str.Insert(16, itemname);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogBox(scene, Str, GTDialog.DialogStyle.OK, null);
    }
    //Pet已存在的情况
    private void THE_PET_EXIST(GoodsInfo info)
    {
        string Str = Localization.Localize("recieve_pet_exist") + Localization.Localize("can_not_recieve_again");
        string className = "error";
        // second_result carries the pet type id, and its name is read from the type_pet table.
        int petTypeid = System.Convert.ToInt32(info.second_result);
        className = "[FFFF00][" + ReadBuffTypeTableforName(petTypeid, "type_pet") + "][FFFFFF]";
        // The pet and ride prompts both insert the name at index 7.
        Str = Str.Insert(7, className);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogBox(scene, Str, GTDialog.DialogStyle.OK, null);
    }
    //Ride已存在的情况
    private void THE_RIDE_EXIST(GoodsInfo info)
    {
        string Str = Localization.Localize("recieve_ride_exist") + Localization.Localize("can_not_recieve_again");
        string className = "error";
        int rideTypeid = System.Convert.ToInt32(info.second_result);
        className = "[FFFF00][" + ReadBuffTypeTableforName(rideTypeid, "type_ride") + "][FFFFFF]";
        Str = Str.Insert(7, className);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogBox(scene, Str, GTDialog.DialogStyle.OK, null);
    }
    //名称卡在冷却中提示
    private void NAMECARD_IS_INCD(GoodsInfo info)
    {
        // second_result is the remaining cooldown in seconds.
        int nLeftSecond = Convert.ToInt32(info.second_result);
        TimeSpan timespan = MathOperation.SecondToTime(nLeftSecond);
        // Only the Days component of the span is shown, so hours and minutes are dropped from the
        // prompt.
        string strDay = "[FFFF00][" + timespan.Days + Localization.Localize("aday") + "][FFFFFF]";
        string Str = Localization.Localize("use_item_namecard_incd");
        // Only one localized string is used here, and the day count goes in at index 18.
        Str = Str.Insert(18, strDay);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogBox(scene, Str, GTDialog.DialogStyle.OK, null);
    }
    //打开配方合成炉的界面
    private void OpenAdressComposeUI(GoodsInfo info)
    {
        string path = "ui/scene_goods_use/compound_ui/ui";
        GTScene parenScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(parenScene, path, GTWindow.WindowLayer.GrandsonWindow, typeof(foropengoodswindow));
        // Unlike OpenDressComposeUI, the compound manager receives the info that came with the
        // result code.
        compoundinfomanager.GetInstance().m_ObjInfo = info;
        UiEvent_Bag.getintance().close();
        if (Ui_Outfit_Cloth.getinstance() != null)
        {
            Ui_Outfit_Cloth.getinstance().CloseWindow();
        }
        NPCShop_DataManager.GetInstance().CloseNpcWindow();
    }
    //打开装备封印界面
    private void OpenSealEquipUI(GoodsInfo info)
    {
        string path = "ui/scene_goods_use/seal/seal_ui";
        GTScene parenScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(parenScene, path, GTWindow.WindowLayer.GrandsonWindow, typeof(foropengoodswindow));
        sealmanager.GetInstance().m_ObjInfo = info;
        UiEvent_Bag.getintance().close();
        if (Ui_Outfit_Cloth.getinstance() != null)
        {
            Ui_Outfit_Cloth.getinstance().CloseWindow();
        }
        NPCShop_DataManager.GetInstance().CloseNpcWindow();
    }
    
    //物品使用成功的提示
    private void Use_Item_Succese(GoodsInfo info)
    {
        // The item's own use remark is preferred; the generic success text is used when the remark
        // is empty or the type is unknown.
        string Succeses = string.Empty;
        Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
        if (type_object != null)
        {
            Succeses = type_object.m_useremark;
        }
        if (Succeses == string.Empty)
        {
            Succeses = Localization.Localize("use_item_succese");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Succeses);
        // Asks the goods-use model to refresh its consumable bag view after the item is consumed.
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (model != null)
            model.notifyfunction("updateviewbag", BagType.BT_Consumable);

        // The event carries -1 for any non-drug-bottle kind, 0 for an unknown type, and otherwise
        // the cd_time from game.db.
        int time = ReadGoodsuse_cdtime(info.typeid);
        ClientEvent.singleton().sendEvent(EventId.UseDrugBottle, new UseDrugBottleEvent(time, info.typeid));

    }
    //打开强化卷的窗体
    private void OpenForceTicketUI(GoodsInfo info)
    {
        Smithy_Model model = (Smithy_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy);
        if (model != null)
        {
            // The other windows are closed only when the Smithy model reports that its reinforce
            // window opened.
            bool result = model.OpenReinforceWindow(info.Gmid, (uint)info.typeid);
            if (result)//弹出窗体成功
            {
                UiEvent_Bag.getintance().close();
                if (Ui_Outfit_Cloth.getinstance() != null)
                {
                    Ui_Outfit_Cloth.getinstance().CloseWindow();
                }
                NPCShop_DataManager.GetInstance().CloseNpcWindow();
            }
        }
        // The bag is closed again here regardless of the model or the result, so it closes even
        // when the reinforce window fails to open.
        UiEvent_Bag.getintance().close();
    }
    //打开圣痕分离
    private void OpenSagecraftUI(GoodsInfo info)
    {
        Smithy_Model model = (Smithy_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy);
        if (model != null)
        {
            // Same pattern as OpenForceTicketUI, but without the final unconditional bag close.
            bool result = model.OpenSagecraftWindow(info.Gmid, (uint)info.typeid);
            if (result)//弹出窗体成功
            {
                UiEvent_Bag.getintance().close();
                if (Ui_Outfit_Cloth.getinstance() != null)
                {
                    Ui_Outfit_Cloth.getinstance().CloseWindow();
                }
                NPCShop_DataManager.GetInstance().CloseNpcWindow();
            }
        }
    }
    // Opens the job-change window.
    private void OpenJobChangeUI(GoodsInfo info)
    {
        // The job-change window opens without using the item info.
        JobChangeModel model = (JobChangeModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JobChange);
        if (model != null)
            model.OpenJobChangeWindow();
    }
    //使用洗技能书随即页成功的提示
    private void USE_FORGET_WATER(GoodsInfo info)
    {
        string hintStr = string.Empty;
        // Above level 30, the player is asked to use the item; at 30 or below, a skill-reset
        // prompt is shown instead.
        if (FTPlayerLocal.roleInfo.m_Level > 30)
        {
            hintStr = Localization.Localize("ForgetWater");
            Type_Object item = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
            if (item != null)
            {
                string itemName = "[FFFF00][" + item.m_name + "][-]";
                // The name uses "[-]" after it, which restores the previous colour rather than
                // forcing white, and it is inserted at index 4.
                hintStr = hintStr.Insert(4, itemName);
            }
        }
        else
        {
            hintStr = Localization.Localize("skill reset skill 3");
        }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // Both branches share UseforgetWater, which checks the level again when OK is pressed.
        GTWindowManager.DialogBox(scene, hintStr, GTDialog.DialogStyle.OKCancel, UseforgetWater);
        
    }
    //回包
    private void UseforgetWater(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // The level is read again here, so the branch follows the player's level at the moment
            // of confirmation.
            if (FTPlayerLocal.roleInfo.m_Level > 30)
            {
                // Sends the same use request as OnClickedOk, built from the stored ObjInfo.
                GoodsInfo ConfirmInfo = GetInstance().ObjInfo;
                if (ConfirmInfo == null)
                {
                    return;
                }
                PBMessage.GM_UseRequest Info = new PBMessage.GM_UseRequest();
                Info.flag = 1;
                Info.m_GMID = ConfirmInfo.Gmid;
                Info.m_Grid = ConfirmInfo.grid;
                Info.m_PackID = ConfirmInfo.packid;
                Info.m_PartnerID = 0L;
                Info.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
                FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
                if (client != null)
                    client.SendProtoBuf((int)GameMessage.GM_USE_ITEM_REQUEST, Info);
            }
            else
            {
                // At level 30 or below, no item request is sent; the skill model is told to send a
                // reset with argument 1.
                BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.New_skill);
                if (model != null)
                    model.notifyfunction("SendSkillReset", 1);
            }
        }
    }
    //打开大礼包的界面和点击物品数量大于1时的界面
    private void UseGiftBox(GoodsInfo info)
    {
        // The gift-box manager receives the item first, so both paths and the opened window can
        // read it.
        giftboxmanager.GetInstance().m_ObjInfo = info;
        int count = GetGoodsCountFromBag((uint)info.typeid);
        if (count > 1)
        {
            Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
            if (type_object != null)
            {
                string texture = "icon/" + type_object.m_objecticon;
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                // OK in this dialog sets the use count and opens the gift-box window through
                // StartOpenGiftBoxUICallback.
                GTWindowManager.DialogBoxSplit(scene, texture, count, false, GTDialog.DialogStyle.OKCancel, StartOpenGiftBoxUICallback);
            }
        }
        else
        {
            giftboxmanager.GetInstance().SetGoodsUseTimes(1);
            StartOpenGiftBoxUI();
        }
    }
    //使用显式物品个数
    private void StartOpenGiftBoxUICallback(GTDialog dialog, GTDialog.Action action, System.Object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            giftboxmanager.GetInstance().SetGoodsUseTimes((int)obj);
            StartOpenGiftBoxUI();
        }
    }
    //确定使用物品的窗体
    private void StartOpenGiftBoxUI()
    {
        string path = "ui/scene_goods_use/giftbox/ui";
        GTScene parenScene = GTSceneManager.GetManager().GetCurrentScene();
        // Only this window passes a callback, so giftboxmanager receives the created window.
        GTWindowManager.OpenWindow(parenScene, path, GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow), OpenGiftCallback);
    }
    //得到相关窗口的数据
    private void OpenGiftCallback(GTWindow win)
    {
        // Stores the opened window so the gift-box manager can reach it later.
        giftboxmanager.GetInstance().Getwindow = win;
    }
    //使用宝石锦囊
    private void UseGemPocket(GoodsInfo info)
    {
        // Same count-then-open flow as gift boxes, using the gem-pocket manager and window.
        Gempocketmanager.GetInstance().m_ObjInfo = info;
        int count = GetGoodsCountFromBag((uint)info.typeid);
        if (count > 1)
        {//多于一个弹出物理个数的选择窗口
            Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
            if (type_object != null)
            {
                string texture = "icon/" + type_object.m_objecticon;
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                GTWindowManager.DialogBoxSplit(scene, texture, count, false, GTDialog.DialogStyle.OKCancel, StartOpenGemPocketUICallback);
            }
        }
        else
        {//一个时不弹出物理个数选择窗口
            Gempocketmanager.GetInstance().SetGoodsUseTimes(1);
            StartOpenGemPocketUI();
        }
    }
    //使用显式物品个数
    private void StartOpenGemPocketUICallback(GTDialog dialog, GTDialog.Action action, System.Object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            Gempocketmanager.GetInstance().SetGoodsUseTimes((int)obj);
            StartOpenGemPocketUI();
        }
    }
    //确定使用物品的窗体
    private void StartOpenGemPocketUI()
    {
        string path = "ui/scene_goods_use/gem_pocket/ui";
        GTScene parenScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(parenScene, path, GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow));
    }
    //使用银子
    private void OpenSliverCountChooseUI(GoodsInfo info)
    {
        // The info is kept in a field because the split-dialog callback only receives the chosen
        // count, not the item.
        m_sliverinfo = info;
        int count = GetGoodsCountFromBag((uint)info.typeid);
        if (count > 1)
        {
            Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)info.typeid);
            if (type_object != null)
            {
                string texture = "icon/" + type_object.m_objecticon;
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                GTWindowManager.DialogBoxSplit(scene, texture, count, false, GTDialog.DialogStyle.OKCancel, StartUseSliverCallback);
            }
        }
        else
        {
            // A single silver item is used directly: a GM_RealUse with count 1 goes through the
            // goods-use model without opening any window.
            BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
            if (model != null)
            {
                PBMessage.GM_RealUse temp = new PBMessage.GM_RealUse();
                temp.count = 1;
                temp.typeID = m_sliverinfo.typeid;
                model.notifyfunction("SendUseSliever", temp);
            }
        }
    }
    //使用显式物品个数
    private void StartUseSliverCallback(GTDialog dialog, GTDialog.Action action, System.Object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            // The chosen count is cast to uint for the request, and the typeid comes from the
            // saved m_sliverinfo.
            int count = (int)obj;
            BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
            if (model != null)
            {
                PBMessage.GM_RealUse temp = new PBMessage.GM_RealUse();
                temp.count = (uint)count;
                temp.typeID = m_sliverinfo.typeid;
                model.notifyfunction("SendUseSliever", temp);
            }
        }
    }
    //读取物品使用需要的cd时间
    public int ReadGoodsuse_cdtime(int typeid)
    {
        // Stays 0 when no type_item row is found.
        int cdTime = 0;
        LocalConifg cfg = LocalConifg.getInstance();
        // A failed open is only logged; the lookup below still runs.
        bool sys = cfg.open("game.db");
        if (sys == false)
        {
            Helper.LogError("open local db failed");
        }
        localItem field = null;
        // Looks up the row by typeid in type_item and reads cd_time with a default of 0.
        bool found = cfg.getLocalItem("type_item", (uint)typeid, out field);
        if (found && field.read())
        {
            cdTime = field.getByColumnName("cd_time", 0);
            field.close();
        }

        // An unknown type returns 0 even when a cd_time row was found.
        Type_Object info = Local_Type_Object.getInstance().GetObj((uint)typeid);
        if (info == null)
            return 0;

        // Only the drug-bottle kind returns its cooldown; every other kind returns -1.
        if (info.m_kind == Convert.ToInt32(DRUGEBOTTLE_Kind.DRUGBOTTLE))
            return cdTime;
        else
            return -1;
    }
}
