/*
 * Client-side bag model that keeps the player's packs in step with the game server and tells the
 * bag, storage, outfit and fashion views what changed. Start registers OnRecvMessage for every
 * code in COMMANDS, and OnDestroy removes it; OnPlayerLogin asks for the full pack list and the
 * skill hot keys. Each outgoing Send method fills one protobuf request and sends it on the logic
 * client. The matching process handler decodes the reply, updates PlayerBagManager, Consumable,
 * Equip_Extra_Info or Local_Type_Object, then calls updateView with a named event. Pack
 * notifications store the latest change in change and Foroutfit_change, and the equip, strip,
 * unequip and NPC trade replies later read these to choose which bag view to refresh.
 */
using System;
using System.Collections.Generic;
using ZalveFen;
using UnityEngine;
using FallenTitan;
using PBMessage;

/// <summary>
/// 背包信息处理
/// </summary>
class bag_info_model : BaseModel
{

    //野外动态物件
    private Dictionary<int, GM_DynamicObject> m_dynamicobjs;

    //背包管理器
    private PlayerBagManager m_BagManager;

    //装备额外信息
    private Equip_Extra_Info m_equipextra;

    //消耗品
    private Consumable comsum;

    //红点提示数量  
    private int new_check_num;

    //if open the outfit  
    private bool m_isOutfitOpen;

    //if open the seal
    private bool m_isSealOpen;

    //变化对象  
    private ChangeBag change;

    //自动包化变化对象  
    private ChangeBag Foroutfit_change;

    //记录拖动离开和获得的位置  
    private int temp_pre_posi;

    //记录当前拖动获得的格子  
    private int temp_cur_posi;

    //添加坐骑图标
    private List<bool> m_addcount;

    //Test for open equip  
    private Ui_Outfit_Cloth.Package nowshowpackage;
    //确定选择右的位置<<<<<<<<<<<

    private int m_selectplace;

    //和服务器交互的deleget
    public delegate void ShowBoxfbMedal(GMObject changeobj);

    /// <summary>
    /// Static, so one callback is shared by every instance. RegisterNotifyBoxfbmdal replaces it.
    /// processNotifyPackChange calls it with each raw pack change during a treasure battle, before
    /// the change is applied to the bag.
    /// </summary>
    public static ShowBoxfbMedal m_del = null;

    //出售时装的类型
    private uint LastTypeid;

    /// <summary>
    /// 构造函数
    /// </summary>
    public bag_info_model()
        : base(Model_Type.Model_Bag)
    {
        // Both flags start closed. SetIfOpenOutfit and SetIfSealOpen push a view event only when
        // the new value differs from the stored one, so a first call with true fires and a first
        // call with false does not.
        m_isOutfitOpen = false;
        m_isSealOpen = false;
        // -1 means no slot is chosen yet. processEquipObject or setSelectplace replace it before
        // the outfit window callback hands it to Ui_Outfit_Cloth.SelectPlace.
        m_selectplace = -1;
        // This is the outfit page that OpenOutfitSingleCallback asks the window to show.
        // processEquipObject resets it to dressed, and processEquipFashion switches it to clothed,
        // each before opening the window.
        nowshowpackage = Ui_Outfit_Cloth.Package.dressed;
        m_dynamicobjs = new Dictionary<int, GM_DynamicObject>();
    }

    //注册  
    static int[] COMMANDS = { (int)GameMessage.GM_PACK_REQUEST_RETURN ,
			(int)GameMessage.GM_PACK_DELOBJECT_RETURN,
			(int)GameMessage.GM_PACK_MOVE_RETURN,
            (int)GameMessage.GM_PACK_DELOBJECT,
			(int)GameMessage.GM_PACK_SPLIT_RETURN,
			(int)GameMessage.GM_PACK_EQUIP_RETURN,
			(int)GameMessage.GM_PACK_STRIP_RETURN,
			(int)GameMessage.GM_PACK_TIDY_RETURN,
			(int)GameMessage.GM_PACK_NOTIFY_ALLGRID,
			(int)GameMessage.GM_UPDATE_USEABLE,
			(int)GameMessage.GM_LVUP_EQUIP_REQUEST,
			(int)GameMessage.GM_USE_ITEM_REQUEST_RETURN,
			(int)GameMessage.GM_FASHION_UNEQUIP_RETURN,
            (int)GameMessage.GM_USE_TIMES_REQUEST_RETURN,
            (int)GameMessage.GM_PACK_UNLOCK_GRID_RETURN,
            (int)GameMessage.GM_GET_DYNAMIC_TYPEOBJECT_RETURN,
            (int)GameMessage.GM_PACK_VALIDGRID_NOTIFY,
            (int)GameMessage.GM_FASHION_DECOMPOSE_RETURN,
            (int)GameMessage.GM_PACK_NOTIFY,
            (int)GameMessage.GM_EQUIP_GRADE_RETURN,
            (int)GameMessage.GM_EQUIP_DESEAL_RETURN,
            (int)GameMessage.GM_NOTIFY_BETTER_EQUIP,
            (int)GameMessage.SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT,
            (int)GameMessage.SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT,
            (int)GameMessage.GM_EQUIP_GRADE_UPDATE,
            (int)GameMessage.GM_QUERY_DRESSABLE_DATA_RETURN,
            (int)GameMessage.GM_MODULEFIGHTVALUE_RESULT,
            (int)GameMessage.GM_NOTIFY_BAGFULL_CANTPICK,
            (int)GameMessage.GM_PACK_STOREOBJECT_RETURN,
            (int)GameMessage.GM_PACK_RESTOREOBJECT_RETURN,
            (int)GameMessage.GM_FASHION_SELL_RETURN,
			};

    /// <summary>
    /// Write-only. The value is read only when the outfit window opens through OpenOutfitCloth, and
    /// a successful equipment equip in a city scene overwrites it.
    /// </summary>
    public int setSelectplace { set { m_selectplace = value; } }

    /// <summary>
    /// Holds a single subscriber, so a later registration replaces the earlier one. Passing null
    /// stops the treasure-battle notifications.
    /// </summary>
    public static void RegisterNotifyBoxfbmdal(ShowBoxfbMedal boxfb)
    {
        m_del = boxfb;
    }

    /// <summary>
    /// Returns the live list built in Start, so callers see later flag changes. It is null until
    /// Start has run.
    /// </summary>
    public List<bool> getaddcount { get { return m_addcount; } }

    /// <summary>
    /// Maps a bag type to a slot in the five-entry flag list by subtracting 10 from its numeric
    /// value; a type with value 12 clears index 2. Callers must pass a type whose value is 10 to
    /// 14, because any other value gives an index outside the list.
    /// </summary>
    public void ClearAddCount(BagType nowtype)
    {
        int clearindex = Convert.ToInt32(nowtype) - 10;
        m_addcount[clearindex] = false;
    }

    /// <summary>
    /// Start-up step: it wires message handling, builds the flag list, caches singletons and hooks
    /// the two toolbar buttons. The handler is registered only when the logic client exists, and
    /// OnDestroy later removes the same COMMANDS and delegate pair.
    /// </summary>
    private void Start()
    {
        base.Start();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != gameClient)
        {
            gameClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }

        // Five flags, one for each pack value from 10 to 14, all false at first.
        // processNotifyPackChange can raise indexes 1 to 4 for newly arrived items, and
        // ClearAddCount lowers them.
        m_addcount = new List<bool>();
        m_addcount.AddRange(new bool[5]);
        for (int i = 0; i < 5; i++)
        {
            m_addcount[i] = false;
        }

        // The handlers below read these cached references instead of fetching the singletons each
        // time, so they depend on Start having run.
        m_BagManager = PlayerBagManager.getInstance();
        m_equipextra = Equip_Extra_Info.getinstance();
        comsum = Consumable.getinstance();



        // The backpack button opens the plain bag window. The equipment button goes through
        // ForOpenOutfitUi, which opens the bag window and then the outfit window.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_BACKPACK, openwindow);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIP, ForOpenOutfitUi);
    }

    /// <summary>
    /// 开始监听快捷键操作
    /// </summary>
    private void SendReadHotKey() 
    {

        // Asks the server for the skill hot keys with an empty-body message, once per login from
        // OnPlayerLogin.
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        gameClient.SendMessageEmpty((int)GameMessage.GM_READ_SKILL_HOTKEY);
    }

    /// <summary>
    /// Callback form used by ForOpenOutfitUi. Once the bag window exists, it opens the outfit
    /// window on the same scene's sub-window layer. The window passed in is not used.
    /// </summary>
    private void OpenOutfitCloth(GTWindow wind)
    {

        GTScene curScene = FTCharacterManager.GetManager().GetScene();

        GTWindowManager.OpenWindow(curScene, "ui/scene_role_info/outfit_cloth_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop));
    }

    /// <summary>
    /// 通用机制
    /// </summary>
    private void openwindow() 
    {

        // Marks the outfit view closed before opening. If the outfit flag was set, the views get a
        // getOutfitOpenValue event of false.
        SetIfOpenOutfit(false);
        // Opening the bag clears the red-dot counter that processNotifyPackChange raises for new
        // items, and pushes zero to the backpack function badge.
        new_check_num = 0;
        NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_BACKPACK, new_check_num);
        GTScene curScene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(curScene, "ui/scene_role_info/BAG", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen));
    }
    /// <summary>
    /// Parameterless form used by the equip and fashion-equip replies. It opens the outfit window
    /// and runs OpenOutfitSingleCallback, so the window receives nowshowpackage and m_selectplace
    /// as they are at that moment.
    /// </summary>
    private void OpenOutfitCloth()
    {
        GTScene curScene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(curScene, "ui/scene_role_info/outfit_cloth_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop),OpenOutfitSingleCallback);
    }

    private void OpenOutfitSingleCallback(GTWindow wind)
    {
        Helper.Log("now start to callback");
        // The component may be absent on the opened window. In that case the page and slot
        // selection are not passed on, and the window keeps its own defaults.
        Ui_Outfit_Cloth outfit = wind.GetComponent<Ui_Outfit_Cloth>();
        if (outfit != null)
        {
            outfit.GetShouldShow = nowshowpackage;
            outfit.SelectPlace = m_selectplace;
        }
 
    }

    /// <summary>
    /// 包化
    /// </summary>
    private void ForOpenOutfitUi()
    {

        // Sets the outfit flag before any window opens, so the views receive getOutfitOpenValue
        // true. It then resets the red-dot count in the same way as openwindow.
        SetIfOpenOutfit(true);
        new_check_num = 0;
        NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_BACKPACK, new_check_num);
        string sound = "uieffect/OpenWindow.mp3";
        // playEff runs as a coroutine on this component, so the sound starts alongside the window
        // opening instead of holding it up.
        StartCoroutine(AudioManager.singleton().playEff(sound));
        GTScene curScene = FTCharacterManager.GetManager().GetScene();
        // Passing OpenOutfitCloth as the callback opens the outfit window only after the bag
        // window has been created, so both end up open.
        GTWindowManager.OpenWindow(curScene, "ui/scene_role_info/BAG", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenOutfitCloth);
    }

    /// <summary>
    /// 在登录的时候获取包裹信息列表
    /// </summary>
    public override void OnPlayerLogin()
    {
        // The pack-list reply, handled in processRepondPageList, in turn requests equipment grades
        // and any missing type definitions. Most later bag traffic depends on it.
        SendGetBagInofList();
        SendReadHotKey();
    }

    /// <summary>
    /// 如果包裹模块被销毁的话，解除对消息处理的注册
    /// </summary>
    private void OnDestroy()
    {
        // Unregisters the same array and delegate used in Start, so the client stops routing
        // replies to this model once it is destroyed.
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != gameClient)
        {
            gameClient.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// 向服务器发送删除信息
    /// </summary>
    /// <param name="obj"></param>
    public void SenddeleteMsg(packobject obj)
    {
        // A null object sends nothing and gives no feedback to the caller.
        if (obj == null)
        {
            return;
        }

        GMPackDeleteObject deletemsg = new GMPackDeleteObject();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        // GMID, count, pack and grid are copied from the pack object. The reply, handled in
        // processDeleteObjectReturn, only refreshes views.
        deletemsg.m_GMID = obj.m_GMID;
        deletemsg.m_Count = obj.m_Count;
        deletemsg.m_PackID = obj.m_packid;
        deletemsg.m_Grid = obj.m_grid;
        gameClient.SendProtoBuf<GMPackDeleteObject>((int)GameMessage.GM_PACK_DELOBJECT, deletemsg);
    }

    /// <summary>
    /// 发送移动信息
    /// </summary>
    /// <param name="moveojbect"></param>

    private void SendMoveMsg(MoveOjbect moveojbect)
    {
        if (moveojbect == null)
        {
            return;
        }

        GMMoveObject movemsg = new GMMoveObject();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        // Source and target are each a pack and grid pair. The GM_PACK_MOVE_RETURN reply is
        // received but falls into an empty case in OnRecvMessage.
        movemsg.s_PackID = moveojbect.m_SourcePackid;
        movemsg.s_Grid = moveojbect.m_SourceGrid;
        movemsg.d_PackID = moveojbect.m_TargetPackid;
        movemsg.d_Grid = moveojbect.m_TargetGrid;
        gameClient.SendProtoBuf<GMMoveObject>((int)GameMessage.GM_PACK_MOVE, movemsg);
    }

    /// <summary>
    /// Storing and restoring address the item only by GMID and count, and the count is narrowed to
    /// int for the message. Replies go to ProcessToStorage and ProcessToBag.
    /// </summary>
    private void MoveToStorage(StorageObject storage)
    {
        GMStoreObject message = new GMStoreObject();

        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.gmid = storage.m_gmid;
        message.count = (int)storage.m_count;

        gameClient.SendProtoBuf<GMStoreObject>((int)GameMessage.GM_PACK_STOREOBJECT, message);
    }
    private void MoveToBag(StorageObject storage)
    {
        GM_RestoreObject message = new GM_RestoreObject();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.gmid = storage.m_gmid;
        message.count = (int)storage.m_count;

        gameClient.SendProtoBuf<GM_RestoreObject>((int)GameMessage.GM_PACK_RESTOREOBJECT, message);
    }


    /// <summary>
    /// 向服务器发送包裹信息请求
    /// </summary>
    private void SendGetBagInofList()
    {
        // The request carries no fields. Its reply, GM_PACK_REQUEST_RETURN, rebuilds every pack in
        // processRepondPageList.
        GMPackageRequest packagemessage = new GMPackageRequest();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        gameClient.SendProtoBuf((int)GameMessage.GM_PACK_REQUEST, packagemessage);
    }
    /// <summary>
    /// Requests equipment grades for the local role. ProcessEquipScore loads the whole reply into
    /// Equip_Extra_Info, and GM_EQUIP_GRADE_UPDATE later changes single entries.
    /// </summary>
    private void SendEquipScore() 
    {
        GM_EquipGradeRequest requestmsg = new GM_EquipGradeRequest();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        requestmsg.roleid = FTPlayerLocal.roleInfo.m_RoleID;
        client.SendProtoBuf<GM_EquipGradeRequest>((int)GameMessage.GM_EQUIP_GRADE_REQUEST, requestmsg);
    }

    /// <summary>
    /// 向服务器发送切分请求
    /// </summary>
    /// <param name="obj"></param>
    private void SendSplitMsg(packobject obj)
    {

        if (obj == null)
        {
            return;
        }
        // Pack, grid, GMID and obj.m_Count are sent as they stand. processSplitObject refreshes
        // storage or the bag view on success.
        GMPackSplit splitmessage = new GMPackSplit();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        splitmessage.m_PackID = obj.m_packid;
        splitmessage.m_Grid = obj.m_grid;
        splitmessage.m_GMID = obj.m_GMID;
        splitmessage.m_Count = obj.m_Count;
        gameClient.SendProtoBuf<GMPackSplit>((int)GameMessage.GM_PACK_SPLIT, splitmessage);


    }

    /// <summary>
    /// Only the GMID identifies the fashion item. processDecomposeObject shows a prompt on failure,
    /// or passes the whole reply to the decompose_result view.
    /// </summary>
    private void SendDecomposeMsg(packobject obj)
    {
        if (obj == null)
        {
            return;
        }
        GM_FashionDecompose message = new GM_FashionDecompose();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        message.gmid = obj.m_GMID;

        gameClient.SendProtoBuf<GM_FashionDecompose>((int)GameMessage.GM_FASHION_DECOMPOSE, message);
    }

    /// <summary>
    /// 向服务器发送整理请求
    /// </summary>
    /// <param name="obj"></param>
    private void SendTidyMsg(packobject obj)
    {

        if (obj == null)
        {
            return;
        }

        // Only the pack id is sent, so obj needs only m_packid set. The rearranged grids arrive
        // separately through GM_PACK_NOTIFY_ALLGRID and notifyTidyObject.
        GMPackTidy tidy = new GMPackTidy();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        tidy.m_PackID = obj.m_packid;
        gameClient.SendProtoBuf<GMPackTidy>((int)GameMessage.GM_PACK_TIDY, tidy);
    }

    /// <summary>
    /// 向服务器发送装备请求
    /// </summary>
    /// <param name="obj"></param>
    private void SendInstallEquipmentMsg(packobject obj)
    {
        if (obj == null)
        {
            return;
        }

        // The result is handled by processEquipObject. On success in a city, it also opens the
        // outfit window on the slot of the equipped item.
        GMEquipObject installmessage = new GMEquipObject();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        installmessage.m_PackID = obj.m_packid;
        installmessage.m_Grid = obj.m_grid;
        installmessage.m_GMID = obj.m_GMID;
        gameClient.SendProtoBuf<GMEquipObject>((int)GameMessage.GM_PACK_EQUIP, installmessage);
    }

    /// <summary>
    /// 向服务器发送卸下装备的请求
    /// </summary>
    /// <param name="obj"></param>

    private void SendUninstallEquipmentMsg(packobject obj)
    {
        if (obj == null)
        {
            return;
        }

        // obj.m_grid is sent as the place field, so for a strip it must hold the slot the item is
        // worn in.
        GM_StripObject uninstallmessage = new GM_StripObject();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        uninstallmessage.m_GMID = obj.m_GMID;
        uninstallmessage.m_Place = obj.m_grid;
        gameClient.SendProtoBuf<GM_StripObject>((int)GameMessage.GM_PACK_STRIP, uninstallmessage);
    }

    /// <summary>
    /// 时装装备请求
    /// </summary>
    /// <param name="grid"></param>
    private void sendEquipMsg(int grid)
    {
        // Fashion equip and unequip identify the item only by grid or place. Their results come
        // back as GM_LVUP_EQUIP_REQUEST and GM_FASHION_UNEQUIP_RETURN.
        GM_EquipFashion Equipfashion = new GM_EquipFashion();

        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        Equipfashion.grid = grid;
        gameClient.SendProtoBuf<GM_EquipFashion>((int)GameMessage.GM_FASHION_EQUIP, Equipfashion);
    }

    /// <summary>
    /// 时装卸下请求
    /// </summary>
    /// <param name="place"></param>
    private void sendUnequipMsg(int place)
    {
        GM_UnEquipFashion unEquipfashion = new GM_UnEquipFashion();

        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        unEquipfashion.place = place;
        gameClient.SendProtoBuf<GM_UnEquipFashion>((int)GameMessage.GM_FASHION_UNEQUIP, unEquipfashion);
    }

    /// <summary>
    /// This sender checks for a missing logic client and sends nothing in that case. The reply goes
    /// to ProcessWishGiftBoxInfo.
    /// </summary>
    void RequestUseItem(GM_UseRequest useRequest)
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != gameClient)
        {
            gameClient.SendProtoBuf<GM_UseRequest>((int)GameMessage.GM_USE_ITEM_REQUEST, useRequest);
        }
    }

    /// <summary>
    /// 发送解锁格子请求
    /// </summary>
    /// <param name="obj"></param>
    private void SendUnlockGrid(packobject obj) {
        // Pack id and obj.m_Count go into the unlock request. processUnlockGrid only shows the
        // result, and the new grid total arrives through GM_PACK_VALIDGRID_NOTIFY.
        GM_UnlockGrid message = new GM_UnlockGrid();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.PackID =  obj.m_packid;
        message.Count = obj.m_Count;
        gameClient.SendProtoBuf<GM_UnlockGrid>((int)GameMessage.GM_PACK_UNLOCK_GRID, message);
    }

    /// <summary>
    /// Asks for the definition of a type id that Local_Type_Object does not know.
    /// ProcessDynamicObject adds the answer there, after which the local lookup succeeds. The uint
    /// id is narrowed to int for the message.
    /// </summary>
    private void SendDynamic(uint typeid) {
        GM_DynamicObjectTypeId message = new GM_DynamicObjectTypeId();
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        message.type_id  = (int)typeid;
        gameClient.SendProtoBuf<GM_DynamicObjectTypeId>((int)GameMessage.GM_GET_DYNAMIC_TYPEOBJECT_REQUEST,message);
    }

    /// <summary>
    /// Copies owner, GMID and type into the query. The GM_QUERY_DRESSABLE_DATA_RETURN reply is
    /// decoded in ProcessEquipDetails, which takes no further action.
    /// </summary>
    private void SendEquipDetailsMsg(ForExtraDetails extradetails) {
        GM_QueryExDressable msg = new GM_QueryExDressable();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        msg.ownerid = extradetails.roleid;
        msg.gmid = extradetails.gmid;
        msg.type = extradetails.typeid;
        client.SendProtoBuf<GM_QueryExDressable>((int)GameMessage.GM_QUERY_DRESSABLE_DATA, msg);
    }
    /// <summary>
    /// The pack id is fixed at 10 for every de-seal request. The seal flag is set before sending,
    /// so any GetSealOpenValue event reaches the view ahead of the ShowDesealResult reply.
    /// </summary>
    private void SendRelieveSeal(int grid) {
        GM_DesealEquip deseal = new GM_DesealEquip();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        deseal.grid = grid;
        deseal.packid = 10;
        SetIfSealOpen(true);
        client.SendProtoBuf<GM_DesealEquip>((int)GameMessage.GM_EQUIP_DESEAL, deseal);
    }

    /// <summary>
    /// Requests module fight values for the local role. ProcesspersonDetails forwards the result to
    /// the ShowDetails view.
    /// </summary>
    private void SendForPersonDetails() 
    {
        GM_RequestModuleFightValue request = new GM_RequestModuleFightValue();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        request.roleid = FTPlayerLocal.roleInfo.m_RoleID;
        client.SendProtoBuf<GM_RequestModuleFightValue>((int)GameMessage.GM_REQUEST_MODULEFIGHTVALUE, request);
    }

    /// <summary>
    /// Remembers the sold item's type id so that ProcessOutdataFashionSale can look up its sell
    /// gold. Only the latest sale is kept, so a second sale sent before the first reply replaces
    /// it.
    /// </summary>
    private void SendSaleFashion(Calcuate cal) 
    {
        GM_FashionSell request = new GM_FashionSell();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        request.gmid = cal.gmid;
        LastTypeid = (uint)cal.typeid;
        client.SendProtoBuf<GM_FashionSell>((int)GameMessage.GM_FASHION_SELL, request);
    }
    //检查界面是否打开  

    /// <summary>
    /// 
    /// </summary>
    /// <param name="open"></param>
    private void SetIfOpenOutfit(bool open)
    {
        // Compares before storing, so the event fires only on an actual change; calling with true
        // twice raises one event.
        if (m_isOutfitOpen != open)
        {
            updateView("getOutfitOpenValue", open);
        }
        m_isOutfitOpen = open;
    }

    /// <summary>
    /// Re-sends the current value whether or not it changed, for a view that needs the state
    /// without a change.
    /// </summary>
    private void GetIfOpenOutfit()
    {
        updateView("getOutfitOpenValue", m_isOutfitOpen);
    }

    /// <summary>
    /// Same change-only rule as SetIfOpenOutfit, applied to the seal flag and the GetSealOpenValue
    /// event.
    /// </summary>
    private void SetIfSealOpen(bool open)
    {
        if (m_isSealOpen != open)
        {
            updateView("GetSealOpenValue", open);
        }
        m_isSealOpen = open;
    }

    private void GetIfOpenSeal()
    {
        updateView("GetSealOpenValue", m_isSealOpen);
    }

    /// <summary>
    /// Single dispatcher for every code in COMMANDS. It casts the packet command back to
    /// GameMessage and routes it to one handler. Codes registered without a case, such as
    /// GM_PACK_DELOBJECT and GM_UPDATE_USEABLE, and GM_PACK_MOVE_RETURN with its empty case,
    /// produce only the log line.
    /// </summary>
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        Helper.Log(command+"baginfomodel");
        switch (command)
        {
            //处理返回包裹列表  
            case GameMessage.GM_PACK_REQUEST_RETURN:
                processRepondPageList(packet);
                break;

            case GameMessage.GM_EQUIP_GRADE_RETURN:
                ProcessEquipScore(packet);
                break;

            case GameMessage.GM_PACK_DELOBJECT_RETURN:
                processDeleteObjectReturn(packet);
                break;

            case GameMessage.GM_PACK_MOVE_RETURN:    //这里没用  
                break;

            case GameMessage.GM_FASHION_DECOMPOSE_RETURN:
                processDecomposeObject(packet);
                break;

            case GameMessage.GM_PACK_NOTIFY:
                processNotifyPackChange(packet);
                break;

            case GameMessage.GM_PACK_SPLIT_RETURN:
                processSplitObject(packet);
                break;

            case GameMessage.GM_PACK_EQUIP_RETURN:
                processEquipObject(packet);
                break;

            case GameMessage.GM_PACK_STRIP_RETURN:
                processStripObject(packet);
                break;

            case GameMessage.GM_PACK_NOTIFY_ALLGRID:
                notifyTidyObject(packet);
                break;

            case GameMessage.GM_PACK_TIDY_RETURN:
                processTidyObject(packet);
                break;

            // The fashion-equip result arrives under this code and is handled as such by
            // processEquipFashion.
            case GameMessage.GM_LVUP_EQUIP_REQUEST:
                processEquipFashion(packet);
                break;

            case GameMessage.GM_FASHION_UNEQUIP_RETURN:
                processUnequipFashion(packet);
                break;

            case GameMessage.GM_USE_ITEM_REQUEST_RETURN:
                ProcessWishGiftBoxInfo(packet);
                break;

            case GameMessage.GM_USE_TIMES_REQUEST_RETURN:
                processusetimes(packet);
                break;

            case GameMessage.GM_PACK_UNLOCK_GRID_RETURN:
                processUnlockGrid(packet);
                break;
            case GameMessage.GM_PACK_VALIDGRID_NOTIFY:
                processValidGridCount(packet);
                break;

            case GameMessage.GM_GET_DYNAMIC_TYPEOBJECT_RETURN:
                ProcessDynamicObject(packet);
                break;

            case GameMessage.GM_EQUIP_DESEAL_RETURN:
                ProcessDesealEquip(packet);
                break;

            case GameMessage.GM_NOTIFY_BETTER_EQUIP:
                ProcessBetterEquip(packet);
                break;

            // Buying from and selling to an NPC share one handler, which refreshes the pack named
            // in the last pack notification.
            case GameMessage.SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT:
                ProcessUpdatebagForNpcSale(packet);
                break;
            case GameMessage.SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT:
                ProcessUpdatebagForNpcSale(packet);
                break;
            case GameMessage.GM_EQUIP_GRADE_UPDATE:
                ProcessEquipScoreChange(packet);
                break;

            case GameMessage.GM_QUERY_DRESSABLE_DATA_RETURN:
                ProcessEquipDetails(packet);
                break;
            case GameMessage.GM_MODULEFIGHTVALUE_RESULT:
                ProcesspersonDetails(packet);
                break;

            // A full bag on pickup needs no packet data, so only a localized prompt is shown.
            case GameMessage.GM_NOTIFY_BAGFULL_CANTPICK:
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("not null -1"));
                break;

            case GameMessage.GM_PACK_STOREOBJECT_RETURN:
                ProcessToStorage(packet);
                break;
            
            case GameMessage.GM_PACK_RESTOREOBJECT_RETURN:
                ProcessToBag(packet);
                break;

            case GameMessage.GM_FASHION_SELL_RETURN:
                ProcessOutdataFashionSale(packet);
                break;
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="packet"></param>
    private void processRepondPageList(GTNetPacket packet)
    {
        // Rebuilds every pack from the full list. An unknown pack id creates and registers a new
        // Bag sized by m_Count, and a known one is re-initialized in place. Null entries are
        // skipped, and nothing happens if the list fails to decode or the manager has not been
        // cached yet.
        GMPackObjectList packObjectlist = FTGameClient.DeserializeProtoBuf<GMPackObjectList>(packet);
        if (packObjectlist == null)
        {
            return;
        }
        if (m_BagManager == null)
        {
            return;
        }
        int packagecount = packObjectlist.m_Packages.Count;
        for (int i = 0; i < packagecount; i++)
        {
            GMUserPackage package = packObjectlist.m_Packages[i];
            if (package == null)
            {
                continue;
            }
            Bag newBag = m_BagManager.getBagByType((BagType)package.m_PackID);
            if (newBag == null)
            {
                newBag = new Bag((BagType)package.m_PackID, (uint)package.m_Count);
                newBag.init(package);
                m_BagManager.addBag(newBag);
            }
            else
            {
                newBag.init(package);
            }
        }
        
        // Order matters here. The bags must be filled before SendAllDyanamic scans the consumable
        // pack, and FilterCompose must build LocalEquipList before AllocateComposeForPlace groups
        // it.
        SendEquipScore();
        SendAllDyanamic();
        FilterCompose();
        AllocateComposeForPlace();
    }

    /// <summary>
    /// Walks every grid of the consumable pack and asks the server for each type id missing from
    /// Local_Type_Object. Empty grids are skipped, and two grids holding the same unknown type each
    /// send a request.
    /// </summary>
    private void SendAllDyanamic() 
    {
        Bag curBag = m_BagManager.getBagByType(BagType.BT_Consumable);
        if (curBag != null) 
        {
            for (int i = 0; i < curBag.GridCount; i++) 
            {
                BagObject bagObj = curBag.getGridByIndex(i);
                if (bagObj == null) 
                {
                    continue;
                }
                uint bagobjtype = bagObj.ObjetType;
                Local_Type_Object local_typeobj = Local_Type_Object.getInstance();
                Type_Object localtype = local_typeobj.GetObj(bagobjtype);
                if (localtype == null)
                {
                    SendDynamic(bagobjtype);
                }
            }
        }
    }

    private void ProcessEquipScore(GTNetPacket packet) 
    {
        // Loads the full grade list into Equip_Extra_Info. A packet that fails to decode is
        // ignored.
        GM_EquipGradeReturn msg = FTGameClient.DeserializeProtoBuf<GM_EquipGradeReturn>(packet);
        if (msg == null)
        {
            return;
        }
        m_equipextra.InitData(msg);
    }

    private void ProcessEquipScoreChange(GTNetPacket packet) 
    {
        GM_EquipGradeItem message = FTGameClient.DeserializeProtoBuf<GM_EquipGradeItem>(packet);    
        if (message == null) 
        {
            return;
       
        }
        // Applies a single grade change keyed by GMID on top of the list loaded by
        // ProcessEquipScore.
        m_equipextra.ChangeData(message.gmid,message.grade);
       
    }

    private void processDecomposeObject(GTNetPacket packet)
    {
        // A result other than E_SUCESS is appended to the prompt key, so each failure code shows
        // its own localized text.
        GM_FashionDecomposeReturn returnmsg = FTGameClient.DeserializeProtoBuf<GM_FashionDecomposeReturn>(packet);
        if (returnmsg.Result != (int)ModuleResult.E_SUCESS)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no decompose " + returnmsg.Result));
        }
        else 
        {
            updateView("decompose_result", returnmsg);
        }
    }

    /// <summary>
    /// 处理接收到的数据包改变
    /// </summary>
    /// <param name="packet"></param>
    private void processNotifyPackChange(GTNetPacket packet)
    {
        // Applies one grid change pushed by the server. Before the change reaches the bag, it
        // records what kind of change it is, updates the red-dot count and notifies the
        // treasure-battle callback. It then writes the change into the bag and, for consumables,
        // updates shortcut counts and fetches unknown type definitions.
        GMObject packchange = FTGameClient.DeserializeProtoBuf<GMObject>(packet);
        if (packchange == null)
        {
            return;
        }
        Bag bag = m_BagManager.getBagByType((BagType)packchange.m_PackID);
        // An unknown pack id is logged and the whole notification is dropped, including the
        // red-dot and consumable updates.
        if (bag == null)
        {
            Helper.LogError("processNotifyPackChange error , can not find the bag type is:" + ((BagType)packchange.m_PackID).ToString());
            return;
        }


        // Pack ids 10 to 14 fill change, which the later strip, unequip and NPC trade replies
        // read. Pack -1 fills Foroutfit_change, which the equip and strip replies pass to
        // UpdateOneOutfitChange. Each notification replaces the previous object.
        if (packchange.m_PackID > 9 && packchange.m_PackID < 15)
        {  //这个bag  

            change = new ChangeBag();
            change.grid = (uint)packchange.m_Grid;
            change.packid = packchange.m_PackID;
            change.gmid = packchange.m_GMID;

   
                  
            // A count of zero marks a removal. Otherwise the grid is read before changeGrid runs:
            // an empty grid means a new item, and an occupied grid leaves opera as new ChangeBag()
            // set it.
            if (packchange.m_Count == 0)
            {
                change.opera = (int)Operation.delete_goods;
            }
            else
            {
                BagObject beforchange = bag.getGridByIndex(packchange.m_Grid);
                if (beforchange == null)
                {
                    change.opera = (int)Operation.add_goods;
                }
            }

        }
        else if (packchange.m_PackID == -1)
        {
            Foroutfit_change = new ChangeBag();
            Foroutfit_change.grid = (uint)packchange.m_Grid;
            Foroutfit_change.packid = packchange.m_PackID;
            Foroutfit_change.gmid = packchange.m_GMID;
            if (packchange.m_Count == 0)
            {
                Foroutfit_change.opera = (int)Operation.delete_goods;
            }
            else
            {
                BagObject beforchange = bag.getGridByIndex(packchange.m_Grid);
                if (beforchange == null)
                {
                    Foroutfit_change.opera = (int)Operation.add_goods;
                }
            }

        }


        // The red dot counts only while no bag UI event instance exists and the GMID is not yet in
        // any bag. The GMID check works because changeGrid has not run yet.
        UiEvent_Bag uiEvent = UiEvent_Bag.getintance();
        if(uiEvent == null) 
        {
            BagObject bagobj = m_BagManager.GetObjectByGmid(packchange.m_GMID);
            if (bagobj == null) 
            {
                new_check_num++;
                NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_BACKPACK, new_check_num);
                // Pack id minus 10 picks the flag, so pack 12 with a nonzero count sets index 2.
                // The bounds 0 < check < 5 allow indexes 1 to 4, so pack 10 never raises a flag
                // here.
                int check = packchange.m_PackID - 10;
                if (check>0 && check<5 && packchange.m_Count != 0 && m_addcount[check] == false) 
                {
                    m_addcount[check] = true;
                }
            }
        }


        // The callback sees the raw change before the bag applies it, and only while a treasure
        // battle is running.
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_TREASURE && m_del != null)
        {

            m_del(packchange);
        }


        // From this point the bag holds the new state, so the lookups above must stay before this
        // call.
        bag.changeGrid(packchange, (BagType)packchange.m_PackID);

        if (packchange.m_PackID == (int)BagType.BT_Consumable)
        {

            // Every shortcut slot holding the changed type is updated with the new count and way.
            // Both the consumable and hot-key views are refreshed once for each matching slot.
            List<ShortCutGoods> curconsumable = comsum.consumable;
            for (int i = 0; i < curconsumable.Count; i++)
            {
                if (curconsumable[i] != null && packchange.m_TypeID == curconsumable[i].typeid)
                {
                    comsum.ChangeForAddDelete(i, packchange.m_Count, packchange.m_way);
                    updateView("ShowConsumable",null);
                    updateView("HotKeyChange", null);
                }
            }

            // If the consumable's type is still unknown locally, its definition is requested so
            // that later lookups succeed.
            Local_Type_Object utmp = Local_Type_Object.getInstance();
            Type_Object typeobj = utmp.GetObj((uint)packchange.m_TypeID);
            if(typeobj == null)
            {
                SendDynamic((uint)packchange.m_TypeID);
            }
        }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="packet"></param>
    private void processDeleteObjectReturn(GTNetPacket packet)
    {
        // A failure is only logged. On success, storage gets UpdateStorage with the bag itself,
        // and any other pack gets an incremental bag refresh.
        GMDelObjectResult recvobject = FTGameClient.DeserializeProtoBuf<GMDelObjectResult>(packet);


        if ((int)ModuleResult.E_SUCESS != recvobject.m_Result)
        {
            Helper.LogError("processDeleteObjectReturn delete object failed");
            return;
        }
        Helper.Log("delete object sucess");
        Bag bag = m_BagManager.getBagByType((BagType)recvobject.m_PackID);

        //Bag-Info  
        if (recvobject.m_PackID == (int)BagType.BT_Storage)
        {
            updateView("UpdateStorage", bag);
        }
        else 
        {
            updateView("Show_bag_change", null);
        }

    }
    /// <summary>
    /// 处理返回的移动对象的信息
    /// </summary>
    /// <param name="packet"></param>
    private void processMoveObjectReturn(GTNetPacket packet)
    {
        // Only logs a failed move; a successful result does nothing further.
        GMMoveObjectResult moveobject = FTGameClient.DeserializeProtoBuf<GMMoveObjectResult>(packet);
        if ((int)ModuleResult.E_SUCESS != moveobject.m_Result)
        {
            Helper.LogError("processMoveObjectReturn  object failed");
            return;
        }
    }

    /// <summary>
    /// 处理返回的切分信息
    /// </summary>
    /// <param name="packet"></param>
    private void processSplitObject(GTNetPacket packet)
    {
        // Same storage check as the delete reply, but other packs get a full UpDateBag_Info with
        // the bag instead of an incremental refresh.
        GMPackSplitResult splitobject = FTGameClient.DeserializeProtoBuf<GMPackSplitResult>(packet);
        if ((int)ModuleResult.E_SUCESS != splitobject.m_Result)
        {
            Helper.LogError("processSplitObject object failed");
            return;
        }
        Helper.Log("Split object succss");
        Bag bag = m_BagManager.getBagByType((BagType)splitobject.m_PackID);
        if (splitobject.m_PackID == (int)BagType.BT_Storage)
        {
            updateView("UpdateStorage", bag);
        }
        else 
        {
            updateView("UpDateBag_Info", bag);
        }
    }

    /// <summary>
    /// 接收包裹更新信息
    /// </summary>
    /// <param name="packet"></param>
    private void notifyTidyObject(GTNetPacket packet)
    {

        // Replaces the contents of one pack with the full grid list. Each grid is added under a
        // six-character key made of the zero-padded pack id and the zero-padded index; for
        // example, pack 12 at index 5 gives 012005.
        GMPackageAllGrid packobjectlist = FTGameClient.DeserializeProtoBuf<GMPackageAllGrid>(packet);
        if (packobjectlist == null)
        {
            return;
        }
        Bag bag = m_BagManager.getBagByType((BagType)packobjectlist.m_PackID);
        if (bag == null)
        {
            Helper.LogError("processTidyObject error , can not find the bag type is:" + ((BagType)packobjectlist.m_PackID).ToString());
            return;
        }

        // The bag reference was fetched before deleteBag, and the grids below are added to that
        // same instance.
        m_BagManager.deleteBag((BagType)packobjectlist.m_PackID);
        string bage = JudgeStringLength(packobjectlist.m_PackID.ToString());
        for (int i = 0; i < packobjectlist.m_Grids.Count; i++)
        {
            string index = JudgeStringLength(i.ToString());
            string gridkey = bage + index;
            bag.addObject(packobjectlist.m_Grids[i], gridkey);
        }

        // Storage is shown through ShowStorage, and every other pack through UpDateBag_Info.
        if (packobjectlist.m_PackID == (int)BagType.BT_Storage)
        {
            updateView("ShowStorage", bag);
        }
        else
        {
            updateView("UpDateBag_Info", bag);
        }
    }

    //随着背包不断切换和整理对象，对象的索引值和背包类型在云中混合，导致bug无法定位  

    public string JudgeStringLength(string number)
    {
        string theindex = string.Empty;
        if (number.Length == 3)
        {
            return number;
        }
        else if (number.Length == 2)
        {
            theindex = "0" + number;
            return theindex;
        }
        else if (number.Length == 1)
        {
            theindex = "00" + number;
            return theindex;
        }
        Helper.LogError("your string is to long.please check it legth");
        return string.Empty;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="packet"></param>
    private void processTidyObject(GTNetPacket packet)
    {

        // Only the result is checked here. The grid contents come through notifyTidyObject, and
        // this reply just raises OnEquiChange with the bag.
        GMPackTidyResult packtidyresult = FTGameClient.DeserializeProtoBuf<GMPackTidyResult>(packet);

        if ((int)ModuleResult.E_SUCESS != packtidyresult.m_Resutl)
        {
            Helper.LogError("processTidyObject object failed");
            return;
        }
        Bag bag = m_BagManager.getBagByType((BagType)packtidyresult.m_PackID);

        updateView("OnEquiChange", bag);  //if not this ,  the back code cant work  
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="packet"></param>
    private void processEquipObject(GTNetPacket packet)
    {

        // Known failure codes map to fixed prompt keys, and any other code is appended to the
        // prompt key. Every failure returns before the windows or views are touched.
        GMEquipObjectResult equipobject = FTGameClient.DeserializeProtoBuf<GMEquipObjectResult>(packet);
        if (equipobject.m_Result != System.Convert.ToInt32(ModuleResult.E_SUCESS))
        {
            if (equipobject.m_Result == System.Convert.ToInt32(ModuleResult.E_GRID_NULL))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 3"));
            }
            else if (equipobject.m_Result == System.Convert.ToInt32(ModuleResult.E_OUTOF_DATE))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 4"));
            }
            else if (equipobject.m_Result == System.Convert.ToInt32(ModuleResult.E_INVALIDTYPE))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 5"));
            }
            else if (equipobject.m_Result == System.Convert.ToInt32(ModuleResult.E_ROLE_LEVEL_UNTOUCH))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 6"));
            }
            else if (equipobject.m_Result == System.Convert.ToInt32(ModuleResult.E_PROFESSION_NOT_MATCH))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 7"));
            }
            else if (equipobject.m_Result == System.Convert.ToInt32(ModuleResult.E_DRESS_SEAL_EQUIP))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 8"));
            }
            else 
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip " + equipobject.m_Result));
            }
            return;
        }

        // In a city, the outfit window opens on the dressed page and on the slot read from the
        // equip table's equipplace column for the newly equipped item. Both fields are set before
        // OpenOutfitCloth because its callback reads them.
        if (FTCharacterManager.GetManager().GetScene() != null && FTCharacterManager.GetManager().GetScene().type == SceneType.ST_City)
        {
            
            nowshowpackage = Ui_Outfit_Cloth.Package.dressed;
            // The item is found by GMID across all bags. The code expects it to be present after a
            // successful equip.
            BagObject bagObj = PlayerBagManager.getInstance().GetObjectByGmid(equipobject.m_GMID);
            localItem lt_equip;
            LocalConifg.getInstance().getLocalItem("type_equip", bagObj.ObjetType, out lt_equip);
            if (lt_equip != null && lt_equip.read())
            {
                m_selectplace = lt_equip.getByColumnName("equipplace", 0);
            }
            lt_equip.close();
            OpenOutfitCloth();

        }


        updateView("Show_bag_change", null);
        // Foroutfit_change is whatever the last pack -1 notification stored.
        updateView("UpdateOneOutfitChange", Foroutfit_change);  
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="packet"></param>
    private void processStripObject(GTNetPacket packet)
    {
        // After a successful strip, if the pack named by the last pack notification is the one the
        // bag UI shows, an incremental refresh is enough. Otherwise that pack is refreshed in full
        // through notifyBag. This relies on change and UiEvent_Bag both being set.
        GM_StripObjectResult stripobject = FTGameClient.DeserializeProtoBuf<GM_StripObjectResult>(packet);
        if ((int)ModuleResult.E_SUCESS != stripobject.m_Result)
        {
            Helper.LogError("processStripObject object failed");
            return;
        }
        Helper.Log("strip object success");

        UiEvent_Bag uievent = UiEvent_Bag.getintance();
        int now_Type = Convert.ToInt32(uievent.m_local_pack);
        if (change.packid != now_Type) 
        {
            Bag bag = m_BagManager.getBagByType((BagType)change.packid);
            notifyBag(bag);
        }
        else
        {
            updateView("Show_bag_change", null);
        }

        updateView("UpdateOneOutfitChange", Foroutfit_change);
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="bag"></param>
    private void notifyBag(Bag bag)
    {
        // Full refresh of one bag view, shared by the strip, grid-count and restore handlers.
        updateView("UpDateBag_Info", bag);
    }
    /// <summary>
    /// 时装装备
    /// </summary>
    /// <param name="packet"></param>
    private void processEquipFashion(GTNetPacket packet)
    {
        // A non-zero result shows a prompt, mapped like processEquipObject but without the seal
        // case. The handler continues after the prompt, so the window opening and refreshes below
        // run in both cases.
        GM_EquipFashionResult msg = FTGameClient.DeserializeProtoBuf<GM_EquipFashionResult>(packet);
        if (msg == null)
        {
            return;
        }

        if (msg.result != 0) 
        {
            if (msg.result == Convert.ToInt32(ModuleResult.E_GRID_NULL))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 3"));
            }
            else if (msg.result == Convert.ToInt32(ModuleResult.E_OUTOF_DATE))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 4"));
            }
            else if (msg.result == Convert.ToInt32(ModuleResult.E_INVALIDTYPE))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 5"));
            }
            else if (msg.result == Convert.ToInt32(ModuleResult.E_ROLE_LEVEL_UNTOUCH))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 6"));
            }
            else if (msg.result == Convert.ToInt32(ModuleResult.E_PROFESSION_NOT_MATCH))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip 7"));
            }
            else 
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no equip " + msg.result));
            }
        }

        if (FTCharacterManager.GetManager().GetScene() != null && FTCharacterManager.GetManager().GetScene().type == SceneType.ST_City)
        {

            // Switches the outfit window to the clothed page before opening it. m_selectplace
            // keeps its last value.
            nowshowpackage = Ui_Outfit_Cloth.Package.clothed;
            OpenOutfitCloth();

        }

        // Refreshes the clothed pack view first, then the bag view.
        notifyFashion();
        updateView("Show_bag_change", null);

    }
    /// <summary>
    /// 时装卸下请求
    /// </summary>
    /// <param name="packet"></param>
    private void processUnequipFashion(GTNetPacket packet)
    {

        // A failure is only logged. The fashion and bag views are refreshed either way, choosing a
        // full or incremental refresh by comparing the last notified pack with the one on screen,
        // as processStripObject does.
        GM_UnEquipFashionReslut msg = FTGameClient.DeserializeProtoBuf<GM_UnEquipFashionReslut>(packet);

        if (msg == null)
        {
            return;
        }

        if (msg.result != 0)
        {
            Helper.LogError("your request is failed");

        }
        notifyFashion();

        UiEvent_Bag uievent = UiEvent_Bag.getintance();
        int now_Type = Convert.ToInt32(uievent.m_local_pack);
        if (change.packid != now_Type)
        {
            Bag bag = m_BagManager.getBagByType((BagType)change.packid);
            updateView("UpDateBag_Info", bag);
        }
        else
        {
            updateView("Show_bag_change", null);
        }


    }

    /// <summary>
    /// 处理解锁回包
    /// </summary>
    private void processUnlockGrid(GTNetPacket packet) {
        GM_UnlockGridReturn msg = FTGameClient.DeserializeProtoBuf<GM_UnlockGridReturn>(packet);
        // The result code is converted to its PackageResult name, and that name is used as the
        // localization key, so success and each failure all show a prompt.
        PromptMessage.GetInterface().notifyOneEvent (Vector3.zero , Localization.Localize(System.Convert.ToString((PackageResult)msg.Result)));    
    }

    private void processValidGridCount(GTNetPacket packet) 
    {
        // Grows a pack to the server's valid grid count. The difference is taken before GridCount
        // is overwritten: with 30 grids and a ValidCount of 40, it passes 10 to UnlockGrid, then
        // GridCount becomes 40.
        GM_PackageGridNotify msg = FTGameClient.DeserializeProtoBuf<GM_PackageGridNotify>(packet);
        if (msg == null) 
        {
            return;
        }
        Bag bag = m_BagManager.getBagByType((BagType)msg.PackID);

        int addcount = (int)(msg.ValidCount - bag.GridCount);
        m_BagManager.UnlockGrid(bag , addcount);
 
        bag.GridCount = (uint)msg.ValidCount;

        // Storage is shown through ShowStorage, and any other pack through notifyBag.
        if (msg.PackID == (int)BagType.BT_Storage)
        {
            updateView("ShowStorage", bag);
        }
        else
        {
            notifyBag(bag);
        }
    }

    /// <summary>
    /// Result 0 refreshes the bag. Any other code is turned into its FashionSellResult name and
    /// shown as a localized prompt.
    /// </summary>
    private void ProcessFashionSale(GTNetPacket packet) {
        GM_FashionSellReturn returnmsg = FTGameClient.DeserializeProtoBuf<GM_FashionSellReturn>(packet);
        if (returnmsg == null) 
        {
            return;
        }

        if (returnmsg.result == 0)
        {
            updateView("Show_bag_change", null);
        }
        else 
        {
            string errormessage = ((FashionSellResult)returnmsg.result).ToString();
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(errormessage));
        }
    }

    /// <summary>
    /// Handles a server notice naming a worn item and a new item. Each of the two gets a detail
    /// record, created empty if absent, stamped with its GMID and the local role as owner, and
    /// added to the equip-extras model.
    /// </summary>
    private void ProcessBetterEquip(GTNetPacket packet) 
    {
        GM_NotifyBetterEquip returnmsg = FTGameClient.DeserializeProtoBuf<GM_NotifyBetterEquip>(packet);
        if (returnmsg == null) 
        {
            return;
        }

 
        //刷新装备对比信息
        EquipExtras_Model extramod = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        if (extramod != null)
        {
            if (returnmsg.equipinfo == null)
            returnmsg.equipinfo = new GM_ExDressableData();
            if(returnmsg.newinfo == null) returnmsg.newinfo = new GM_ExDressableData();  
            returnmsg.equipinfo.gmid = returnmsg.equipgmid;
            returnmsg.equipinfo.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            returnmsg.newinfo.gmid = returnmsg.newgmid;
            returnmsg.newinfo.ownerid = FTPlayerLocal.roleInfo.m_RoleID;
            extramod.AddEquip(returnmsg.equipinfo);
            extramod.AddEquip(returnmsg.newinfo);
        }

        // The acquire message shows only when a main scene exists, the new item is in the
        // equipment pack and WhetherCanEquip allows its type.
        if (FTSceneManager.GetManager() != null && FTSceneManager.GetManager().getMainScene() != null) 
        {
            Bag tmepbag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
            if (tmepbag != null)
            {
                BagObject betterequip = tmepbag.getObjectByGMID(returnmsg.newgmid);
                if (betterequip != null)
                {
                    uint test = betterequip.ObjetType;
                    if (WhetherCanEquip(test))
                    {
                        AquireGoodsMessage.GetInterface().notifyOneMessage((int)betterequip.ObjetType, returnmsg.newgmid, 10);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 存储返回
    /// </summary>
    /// <param name="packet"></param>
    private void ProcessToStorage(GTNetPacket packet) 
    {
        // On success, refreshes the bag the item left and the storage view. A non-zero result
        // shows nothing.
        GMStoreObjectResult returnmessage = FTGameClient.DeserializeProtoBuf<GMStoreObjectResult>(packet);

        if (returnmessage == null) 
        {
            return;
        }

        if (returnmessage.result == 0)
        {
            updateView("Show_bag_change", null);
            Bag storage = PlayerBagManager.getInstance().getBagByType(BagType.BT_Storage);
            updateView("Show_change", storage);
        }
    }

    /// <summary>
    /// 取出返回
    /// </summary>
    /// <param name="packet"></param>
    private void ProcessToBag(GTNetPacket packet)
    {
        // On success, the restored item is found by GMID to learn which pack it landed in. If that
        // pack is on screen, an incremental refresh is enough; otherwise it is refreshed in full.
        // Storage is then refreshed. A failure shows the bag-full prompt key.
        GM_RestoreObjectResult message = FTGameClient.DeserializeProtoBuf<GM_RestoreObjectResult>(packet);
        if (message == null)
        {
            return;
        }
        if (message.result == 0)
        {
            //取出对应背包变动的处理
            BagObject bagobj = PlayerBagManager.getInstance().GetObjectByGmid(message.gmid);
            UiEvent_Bag uievent = UiEvent_Bag.getintance();
            if ((int)bagobj.CurBagType == (int)uievent.m_local_pack)
            {
                updateView("Show_bag_change", null);
            }
            else
            {
                Bag bagtmep = PlayerBagManager.getInstance().getBagByType(bagobj.CurBagType);
                notifyBag(bagtmep);
            }

            //仓库对象移除
            Bag storage = PlayerBagManager.getInstance().getBagByType(BagType.BT_Storage);
            updateView("Show_change", storage);
        }
        else 
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("not null -1"));
        }
    }

    /// <summary>
    /// Decides from local tables whether the player may wear an item type. Grade 3 is refused. A
    /// profession of -1 allows all; otherwise a mismatch is allowed only if the player's profession
    /// row has a professiontype equal to the item's. An item above the player's level needs the
    /// BUFF_EQUIP buff and a gap under 6: level 45 at player level 40 passes, and 46 fails.
    /// </summary>
    public bool WhetherCanEquip(uint id) 
    {
        localItem lt_equip;
        Local_Type_Object utmp = Local_Type_Object.getInstance();
        Type_Object typeobj = utmp.GetObj(id);
        LocalConifg.getInstance().getLocalItem("type_equip", id, out lt_equip);
        if (lt_equip != null && lt_equip.read())
        {

            int grade = lt_equip.getByColumnName("equipgrade", 0);
            if (grade == 3)
            {
                return false; //解封装备不能被装备
            }
            int profession = lt_equip.getByColumnName("profession", 0);
            if (profession != -1)
            {
                if (profession != FTPlayerLocal.roleInfo.m_profession)//不符合当前职业
                {
                    localItem professiontype;
                    LocalConifg.getInstance().getLocalItem("type_profession", Convert.ToUInt32(FTPlayerLocal.roleInfo.m_profession), out professiontype);
                    // If the player's profession row cannot be read, the profession mismatch is
                    // not refused here.
                    if (professiontype != null && professiontype.read())
                    {
                        int professionlimit = professiontype.getByColumnName("professiontype", 0);
                        if (professionlimit != profession)
                        {
                            return false;
                        }
                    }
                    professiontype.close();


                }
            }
        }
        lt_equip.close();
        // With no local type object, the level check is skipped and the method returns true.
        if (typeobj != null)
        {
            int level = typeobj.m_usedlevel;
            if (level > FTPlayerLocal.roleInfo.m_Level)
            {
                if (PlayerBuffManage.GetInterface().GetTypeBuff(Convert.ToInt32(CONSTANT.BUFF_EQUIP)) == null)
                {
                    return false;
                }
                else
                {
                    if ((level - FTPlayerLocal.roleInfo.m_Level) < 6)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }

    private void processGridNotify(GTNetPacket packet) 
    {
        GM_PackageGridNotify msg = FTGameClient.DeserializeProtoBuf<GM_PackageGridNotify>(packet);
        if (msg == null) 
        {
            return;
        }
    }

    /// <summary>
    /// 愿望礼包的回包
    /// </summary>
    /// <param name="packet"></param>
    private void ProcessWishGiftBoxInfo(GTNetPacket packet)
    {
        // Only second_result is passed to the view. A packet that fails to decode is logged.
        GM_UseResult msg = FTGameClient.DeserializeProtoBuf<GM_UseResult>(packet);
        if (msg == null)
        {
            Helper.LogError("wish gift box info error.");
            return;
        }

        updateView("updatewishboxgoods", msg.second_result);
    }

    private void processusetimes(GTNetPacket packet)
    {
        if(this == null) 
        {
            return;
        }
        GM_UseTimeReturn msg = FTGameClient.DeserializeProtoBuf<GM_UseTimeReturn>(packet);
        if (msg == null)
        {
            Helper.LogError("wish gift box info error.");
            return;
        }
        // The progress bar event is sent before the new use count is shown.
        updateView("processbarstartmoving",null);
        updateView("updateusetimes", msg);

        Helper.Log(msg.use_times);
    }

    /// <summary>
    /// 刷新制作界面的时装数据
    /// </summary>
    private void notifyFashion() 
    {
        // Skips the refresh when no clothed pack exists yet.
        Bag bag = m_BagManager.getBagByType(BagType.BT_Clothed);
        if(bag != null)
        updateView("UpDateCloth",bag);
    }

    /// <summary>
    /// 动态物品对象信息  
    /// </summary>
    /// <param name="packet"></param>
    private void ProcessDynamicObject(GTNetPacket packet) 
    {
        GM_DynamicObject msg = FTGameClient.DeserializeProtoBuf<GM_DynamicObject>(packet);
        if (msg == null) 
        {
            return;
        }
        Local_Type_Object loc = Local_Type_Object.getInstance();
        // The definition is stored in Local_Type_Object before the view is notified. Later
        // SendDynamic checks then find the type locally.
        loc.AddForDynamic(msg);
        updateView("ShowDynamicObject", msg);   
    }

    private void ProcessDesealEquip(GTNetPacket packet) 
    {
        GM_DesealEquipReturn msg = FTGameClient.DeserializeProtoBuf<GM_DesealEquipReturn>(packet);
        if (msg == null) 
        {
            return;
        }
        // Forwards only the result code to the de-seal view.
        updateView("ShowDesealResult",  msg.result);    
    }

    private void ProcessUpdatebagForNpcSale(GTNetPacket packet) 
    {
        // Success refreshes the pack named by the last pack notification: incremental if it is on
        // screen, full otherwise. Nothing happens when no bag UI event instance exists.
        GM_Result msg = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        if (msg == null) 
        {
            return;
        }

        if (msg.m_Result == 0)
        {
            UiEvent_Bag uievent = UiEvent_Bag.getintance();
            if (uievent != null)
            {
                int now_Type = Convert.ToInt32(uievent.m_local_pack);
                if (change.packid == now_Type)
                {
                    updateView("Show_bag_change", null);
                }
                else
                {
                    Bag bag = PlayerBagManager.getInstance().getBagByType((BagType)change.packid);
                    updateView("UpDateBag_Info", bag);
                }
            }
        }
    }

    private void ProcessEquipDetails(GTNetPacket packet) 
    {
        GM_ExDressableData msg = FTGameClient.DeserializeProtoBuf<GM_ExDressableData>(packet);
        if (msg == null) 
        {
            return;
        }

        if (msg.result == 0) 
        {
            //已经由服务通过时间刷新
        }
    }

    private void ProcesspersonDetails(GTNetPacket packet)
    {
        GM_ModuleFightValueResult msg = FTGameClient.DeserializeProtoBuf<GM_ModuleFightValueResult>(packet);
        if (msg == null)
        {
            return;
        }
        // Passes the whole decoded reply to the ShowDetails view.
        updateView("ShowDetails", msg);
    }

    private void ProcessOutdataFashionSale(GTNetPacket packet) 
    {
        GM_FashionSellReturn msg = FTGameClient.DeserializeProtoBuf<GM_FashionSellReturn>(packet);
        if (msg == null) 
        {
            return;
        }

        // On success, the prompt joins the localized result name, the sell gold of the type
        // remembered by SendSaleFashion and a localized suffix; if that type is unknown, info
        // stays empty. On failure, the prompt is just the localized result name.
        string info = string.Empty;
        if (msg.result == 0)
        {
            updateView("Show_bag_change",null);
            Local_Type_Object lo = Local_Type_Object.getInstance();
            Type_Object to = lo.GetObj(LastTypeid);
            if (to != null) 
            {
                info = Localization.Localize(((FashionSellResult)msg.result).ToString()) + to.m_sellgold.ToString() + Localization.Localize("now sale 10");
                Helper.Log(info);
            } 
            
        }
        else 
        {
            info = Localization.Localize(((FashionSellResult)msg.result).ToString());
            Helper.Log(info);
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, info);
    }

    



    //为包化做准备，过滤掉不符合条件的
    private  List<ComposeGood> LocalEquipList;

    private void FilterCompose()
    {
        // Keeps compose recipes whose composeLevel is at or below the player's level. At level 30,
        // recipes at 25 and 30 stay and 31 is dropped. The list is rebuilt each time the pack list
        // arrives.
        LocalEquipList = new List<ComposeGood>();
        for (int i = 0; i < EquipComposeManager.GetMangager().EquipList.Count; i++)
        {
            if (EquipComposeManager.GetMangager().EquipList[i].composeLevel < FTPlayerLocal.roleInfo.m_Level 
                ||EquipComposeManager.GetMangager().EquipList[i].composeLevel == FTPlayerLocal.roleInfo.m_Level)
            {
                LocalEquipList.Add(EquipComposeManager.GetMangager().EquipList[i]);
            }
        }
 
    }

    /// <summary>
    /// Compose recipes grouped by equip slot. The lists for slots 0 to 8 are sorted by descending
    /// composeLevel, and the whole grouping is rebuilt by AllocateComposeForPlace.
    /// </summary>
    private Dictionary<int, List<ComposeGood>> m_allocate;

    /// <summary>
    /// Returns the live dictionary, which is null until the pack list has been processed.
    /// </summary>
    public Dictionary<int, List<ComposeGood>> getallocate { get { return m_allocate; } }

    private void AllocateComposeForPlace()
    {

        // Replaces the grouping, files each filtered recipe under the equipplace of its type, then
        // sorts slots 0 to 8 in place. Recipes whose type has no readable equip row land under -1,
        // and any key outside 0 to 8 keeps filter order.
        m_allocate = new Dictionary<int, List<ComposeGood>>();
        if (LocalEquipList == null)
        {
            return;
        }

        for (int i = 0; i < LocalEquipList.Count; i++)
        {
            ComposeGood good = LocalEquipList[i];
            int eqiupplace = GetEquipPlace((uint)good.typeId);
            AddComposeList(eqiupplace, good);
 
        }

        if (m_allocate != null)
        {
            for (int i = 0; i < 9; i++)
            {
                if (m_allocate.ContainsKey(i))
                {
                    List<ComposeGood> list = new List<ComposeGood>();
                    // TryGetValue overwrites the new list with the stored one, so the sort works
                    // on the dictionary's own list.
                    m_allocate.TryGetValue(i, out list);
                    SortListPlace(list);
                }
            }
        }
    }

    /// <summary>
    /// 获取已装备物品的位置
    /// </summary>
    /// <param name="equiped_id"></param>
    /// <returns></returns>
    private int GetEquipPlace(uint equiped_id)
    {
        // Returns -1 when the type has no readable row in the equip table, otherwise its
        // equipplace column.
        int placevalue = -1;
        localItem lt_equip;
        LocalConifg.getInstance().getLocalItem("type_equip", equiped_id, out lt_equip);
        if (lt_equip != null && lt_equip.read())
        {
            placevalue = lt_equip.getByColumnName("equipplace", 0);
        }
        lt_equip.close();
        return placevalue;
    }

    private void AddComposeList(int place, ComposeGood good)
    {
        if (m_allocate == null) 
        {
            m_allocate = new Dictionary<int, List<ComposeGood>>();
        }
        // Appends to the slot's existing list, or starts a new one. The freshly made list is
        // discarded when TryGetValue returns the stored list.
        List<ComposeGood> listgood = new List<ComposeGood>();
        if (m_allocate.ContainsKey(place))
        {
            m_allocate.TryGetValue(place, out listgood);
            listgood.Add(good);
        }
        else
        {
            listgood.Add(good);
            m_allocate.Add(place, listgood);
        }
    }

    private void SortListPlace(List<ComposeGood> goods)
    {
        goods.Sort(CompareTo);
    }

    /// <summary>
    /// Orders by descending composeLevel, so levels 20, 35 and 10 sort as 35, 20, 10. Equal levels
    /// compare as 0, and List.Sort gives no fixed order among them.
    /// </summary>
    private int CompareTo(ComposeGood good1, ComposeGood good2)
    {
        if (good1.composeLevel > good2.composeLevel)
        {
            return -1;
        }
        else if (good1.composeLevel == good2.composeLevel)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// 对应背包里面变更做的操作
    /// </summary>
    private enum Operation 
    {  
        /// <summary>
        /// Values are 0, 1 and 2 in declaration order. processNotifyPackChange stores them as int
        /// in ChangeBag.opera.
        /// </summary>
        add_goods,//增加物品  
        delete_goods ,//减少物品  
        exchange_goods , //物品数目不变  
    }

    /// <summary>
    /// 背包类型
    /// </summary>
    enum Package
    {
        /// <summary>
        /// Ids 10 to 14 match the range that processNotifyPackChange treats as ordinary packs, and
        /// -1 matches the id it routes to Foroutfit_change.
        /// </summary>
        outfit = 10,
        material = 11,
        cloth = 12,
        consum = 13,
        duty=14,
        dress = -1,
        clothed = -2,
    }
}  
