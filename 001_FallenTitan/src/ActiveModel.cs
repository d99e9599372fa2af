/*
 * Runs the client side of the welfare and activity screens: it sends requests to the Logic network
 * client, decodes the replies and passes the results to views through string keys given to
 * updateView. Replies are routed by command group. Each static array below is registered with one
 * handler, and that handler's switch chooses a Process method. Claimable-reward counts live in the
 * shared ActiveManager singleton. After they change, RequestReceiveNum turns them into badge
 * numbers and effects through NewGuidanceManage. Handlers are registered in Start and again on
 * login. Login asks for the activity list and online data, and the first activity-list reply then
 * asks for claimable counts. The online timer ticks once a second through Invoke, writes timeStr
 * and reports each tick to the RockonTime listener.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;

public class ActiveModel : BaseModel
{
    /// <summary>
    /// Signature for listeners of the online-time text; the string is the value
    /// TransferOnlineTimeToStr produced.
    /// </summary>
    public delegate void rockon(string timeStr);
    /// <summary>
    /// Called after every countdown tick and after online data or online reward replies that end
    /// the countdown; when it is null, the text is only kept in timeStr.
    /// </summary>
    public ActiveModel.rockon RockonTime;

    /// <summary>
    /// Last formatted remaining online time: minutes and seconds joined by ':' while time is left,
    /// "0" at exactly zero, "-1" when the server sends a negative value.
    /// </summary>
    private string timeStr;

    /// <summary>
    /// Queue of rewards for the floating text; FlyGoodsWord shows and removes the front entry once
    /// per second until it is empty.
    /// </summary>
    List<RewardObj> onlineInfoList;

    /// <summary>
    /// Last reward claim that was sent. ProcessGetReward writes the server result into this same
    /// object, so a GM_RETURN_GETREWARD reply is handled against whatever RequestGetReward stored
    /// most recently.
    /// </summary>
    RequestGetReward requestGetReward = null;

    /// <summary>
    /// Set by RequestChargeInfo and read when the charge info reply arrives, to pick which reward
    /// panel is refreshed.
    /// </summary>
    ActivityEnum chargeRequest;
    /// <summary>
    /// Set by RequestOtherActiveInfo; chooses whether a description reply goes to the lucky panel
    /// or the CD-key panel. While it is GM_ZERO, such replies reach neither panel.
    /// </summary>
    ActivityEnum giftRequest = ActivityEnum.GM_ZERO;

    public ActivityEnum welfareFirstShow = ActivityEnum.GM_ZERO;

    /// <summary>
    /// Each command array is registered with exactly one handler in InitNetWorkCommand, so a
    /// message must be listed in the array for its case in that handler's switch to be reached.
    /// </summary>
    static readonly int[] Charge_COMMANDS =
    {
        (int)GameMessage.GM_RETURN_CHARGE_INFO,
        (int)GameMessage.GM_RETURN_GETREWARD,
        (int)GameMessage.GM_USE_KEY_RETURN,
        (int)GameMessage.SM_GB_DATA_TO_CLIENT,
        (int)GameMessage.SM_GB_REWARD_RETURN_TO_CLIENT,
    };

    static readonly int[] ActiveItem_COMMANDS =
    {
        (int)GameMessage.SM_GB_ACTIVITYS_DATA_TO_CLIENT,
        (int)GameMessage.GM_NOTIFY_GIFTBAG_CREATE,
        (int)GameMessage.GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG_RETURN,
    };

    static readonly int[] Gift_COMMANDS =
    {
        (int)GameMessage.GM_RETURN_FOXIN,
        (int)GameMessage.GM_GET_DYNAMIC_GIFTBAG_DATA_RETURN,
        (int)GameMessage.GM_GET_CDKEY_TIME_AND_DESC_RETURN,
        (int)GameMessage.GM_FLASH_SALE_RETURN,
        (int)GameMessage.GM_FLASH_BUY_RETURN,
    };

    static readonly int[] Festival_COMMANDS =
    {
        (int)GameMessage.SM_GB_HOLIDAYLIST_DATA_TO_CLIENT,
    };

    static readonly int[] Surprise_COMMANDS =
    {
        (int)GameMessage.GM_SEVEN_SURPRISE_RETURN,
        (int)GameMessage.GM_SEVEN_SURPRISE_REWARD_RETURN,
    };

    static readonly int[] Online_COMMANDS =
    {
        (int)GameMessage.GM_GET_ONLINE_DATE_RETURN,
        (int)GameMessage.GM_GET_ONLINE_REWARD_RETURN,
    };

    /// <summary>
    /// Read-only view of the last formatted online time, for callers that did not subscribe to
    /// RockonTime.
    /// </summary>
    public string OnlineTimeStr
    {
        get
        {
            return timeStr;
        }
    }

    #region MonoBehaviour
    /// <summary>
    /// Tags the model as Model_Active through the base constructor.
    /// </summary>
    public ActiveModel()
        : base(Model_Type.Model_Active)
    {
    }

    /// <summary>
    /// Clears the one-time flags so that the first activity-list reply triggers a claimable-count
    /// request, registers the network handlers, and binds four main-screen buttons to their window
    /// openers.
    /// </summary>
    void Start()
    {
        base.Start();
        ModelID = Model_Type.Model_Active;

        requestActiveItem = false;

        welfareFirstShow = ActivityEnum.GM_ZERO;

        InitNetWorkCommand();

        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY, OpenMoreActiveWindow);

        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_FRISTBAG, OpenFirstChargeWindow);

        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_LINGBAG, OpenOnlineWindow);

        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_DAYCARD, OpenCardWindow);
    }

    /// <summary>
    /// Registration depends on the Logic client existing at call time; if it is null, nothing is
    /// registered and nothing retries here, and OnPlayerLogin calls this again.
    /// </summary>
    void InitNetWorkCommand()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(ActiveItem_COMMANDS, OnRecvActiveItemMessage);

            client.RegisterMessageHandler(Charge_COMMANDS, OnRecvMessage);

            client.RegisterMessageHandler(Gift_COMMANDS, OnRecvLuckeyMessage);

            client.RegisterMessageHandler(Festival_COMMANDS, OnRecvFestivalMessage);

            client.RegisterMessageHandler(Surprise_COMMANDS, OnRecvSurpriseMessage);

			client.RegisterMessageHandler(Online_COMMANDS, OnRecvOnlineMessage);
        }
    }

    /// <summary>
    /// Reverses InitNetWorkCommand for the groups listed here; it is called on logout and when the
    /// component is destroyed.
    /// </summary>
    void DestroyNetWorkCommand()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(ActiveItem_COMMANDS, OnRecvActiveItemMessage);

            client.UnRegisterMessageHandler(Charge_COMMANDS, OnRecvMessage);

            client.UnRegisterMessageHandler(Gift_COMMANDS, OnRecvLuckeyMessage);

            client.UnRegisterMessageHandler(Festival_COMMANDS, OnRecvFestivalMessage);

            client.UnRegisterMessageHandler(Online_COMMANDS, OnRecvOnlineMessage);
        }
    }

    #endregion

    #region 角色登陆登出
    /// <summary>
    /// Runs on each login: registers the handlers before sending, so the replies to the
    /// activity-list and online-data requests have somewhere to go.
    /// </summary>
    public override void OnPlayerLogin()
    {
        InitNetWorkCommand();

        //请求活动时间及描述
        RequestActivityList(ActivityEnum.GB_CHARGE);

        RequestOnlineData();
    }

    /// <summary>
    /// Drops the handlers first, so no late reply refills the ActiveManager caches that are cleared
    /// right after; the pending floating-text queue is emptied as well.
    /// </summary>
    public override void OnPlayerLogout()
    {
        DestroyNetWorkCommand();

        ActiveManager.GetInstance().ClearCache();

        ActiveManager.GetInstance().ClearAllReceiveActive();

        ActiveManager.GetInstance().ClearOnLineData();

        if (onlineInfoList != null)
        {
            onlineInfoList.Clear();
        }
    }
    #endregion

    #region 窗口控制
    /// <summary>
    /// Open callback for the welfare window: it registers the window's close delegate before
    /// showing the loading indicator.
    /// </summary>
    void OpenActiveWindow(GTWindow ui)
    {
        ZalveFen.GTWindowManager.SetCloseDelegate(ui);
        CircleMum(ui);
    }

    /// <summary>
    /// Opens the welfare prefab as a sub-window of the current scene, with typeof(WelfareWindow) as
    /// the window type.
    /// </summary>
    public void OpenMoreActiveWindow()
    {
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();

        ZalveFen.GTWindowManager.OpenWindow(scene,
            "ui/scene_active/ui",
            GTWindow.WindowLayer.SubWindow,
            typeof(WelfareWindow),
            OpenActiveWindow);
    }

    /// <summary>
    /// The first-charge window and the online-reward window both use typeof(Active_Window) and
    /// differ only by prefab path.
    /// </summary>
    public void OpenFirstChargeWindow()
    {
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(scene,
            "ui/scene_active/firstCharge",
            GTWindow.WindowLayer.SubWindow,
            typeof(Active_Window),
            CircleMum);
    }

    public void OpenOnlineWindow()
    {
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(scene,
            "ui/scene_active/onlineReward",
            GTWindow.WindowLayer.SubWindow,
        typeof(Active_Window),
        CircleMum);
    }

    /// <summary>
    /// Daily card window; its callback also adds the window to the trigger group, which the other
    /// openers do not.
    /// </summary>
    void OpenCardWindow()
    {
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();

        ZalveFen.GTWindowManager.OpenWindow(scene,
            "ui/scene_active/Surprise",
            GTWindow.WindowLayer.SubWindow,
            typeof(Active_Window),
            OpenCardCallback);
    }

    void OpenCardCallback(GTWindow ui)
    {
        FTTRiggerGroup.GetInstance().AddWindow(ui);
        Wait.showLoad("send");
    }

    /// <summary>
    /// Shows the "send" loading indicator once a window has finished opening.
    /// </summary>
    void CircleMum(GTWindow ui)
    {
        Wait.showLoad("send");
    }
    #endregion

    #region 网络接收

    void OnDestroy()
    {
        DestroyNetWorkCommand();
    }

    /// <summary>
    /// Dispatches the activity-list, new-gift-bag and claimable-count replies; commands not listed
    /// fall through and are ignored.
    /// </summary>
    void OnRecvActiveItemMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.SM_GB_ACTIVITYS_DATA_TO_CLIENT:
                {
                    ProcessActivityList(packet);
                }
                break;
            case GameMessage.GM_NOTIFY_GIFTBAG_CREATE:
                {
                    ProcessHasReceiveGiftBag(packet);
                }
                break;
            case GameMessage.GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG_RETURN:
                {
                    ProcessReceiveGiftBagNum(packet);
                }
                break;
        }
    }

    /// <summary>
    /// Dispatches the charge info, reward claim, CD-key and gift bag replies to their Process
    /// methods.
    /// </summary>
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_RETURN_CHARGE_INFO:
                {
                    ProcessChargeInfo(packet);
                }break;
            case GameMessage.GM_RETURN_GETREWARD:
                {
                    ProcessGetReward(packet);
                }break;
            case GameMessage.GM_USE_KEY_RETURN:
                {
                    ProcessGetCdKey(packet);
                }break;
            case GameMessage.SM_GB_DATA_TO_CLIENT:
                {
                    ProcessGiftBagInfo(packet);
                }break;
            case GameMessage.SM_GB_REWARD_RETURN_TO_CLIENT:
                {
                    ProcessReceiveGiftBag(packet);
                }break;
        }
    }

    /// <summary>
    /// Handles the lucky-gift, dynamic gift bag, CD-key description and flash sale replies, mostly
    /// by passing the decoded data straight to a view key.
    /// </summary>
    void OnRecvLuckeyMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        switch(command)
        {
            case GameMessage.GM_GET_CDKEY_TIME_AND_DESC_RETURN:
                {
                    GM_ActivityInfo data = FTGameClient.DeserializeProtoBuf<GM_ActivityInfo>(packet);
                    OtherActive obj = new OtherActive();
                    obj.activityDescribe = data.describe;
                    obj.activityTime = data.time;

                    // The same reply message feeds two panels; giftRequest, set when the request
                    // was sent, decides which one.
                    if (giftRequest == ActivityEnum.LUCKY_REQUEST)
                    {
                        updateView("ShowGoodLuckInfo", obj);
                    }
                    else if(giftRequest == ActivityEnum.CDKEY_REQUEST)
                    {
                        updateView("ShowCDKeyInfo", obj);
                    }
                }break;
            // Only the first shop entry is used: its item type id starts a dynamic gift bag
            // request, whose reply is handled in the next case, and the entry itself is shown at
            // once.
            case GameMessage.GM_RETURN_FOXIN:
                {
                    GM_ReturnList shopData = FTGameClient.DeserializeProtoBuf<GM_ReturnList>(packet);
                    List<GM_Shop> tmp = shopData.m_shop;
                    if (tmp != null && tmp.Count > 0)
                    {
                        GM_Shop item = tmp[0];
                        RequestLuckeyList((int)item.itemtypeid);

                        updateView("ShowGoodLuckGift", item);
                    }
                }break;
            // The loop breaks after adding one item, so the list sent to "ShowGoodLuckGift" holds
            // at most the first reward of the bag.
            case GameMessage.GM_GET_DYNAMIC_GIFTBAG_DATA_RETURN:
                {
                    GM_GiftBagData shopData = FTGameClient.DeserializeProtoBuf<GM_GiftBagData>(packet);
                    List<GM_GiftBagItem> tmp = shopData.giftbag_item;
                    if (tmp != null && tmp.Count > 0)
                    {
                        List<RewardObj> list = new List<RewardObj>();
                        foreach (GM_GiftBagItem item in tmp)
                        {
                            RewardObj obj = new RewardObj((int)item.objectid, (int)item.count);
                            list.Add(obj);
                            break;
                        }
                        updateView("ShowGoodLuckGift", list);
                    }
                }break;
		    case GameMessage.GM_FLASH_SALE_RETURN:
			    {
                    GM_FlashSaleData data = FTGameClient.DeserializeProtoBuf<GM_FlashSaleData>(packet);
                    updateView("ReturnFlashSaleData", data);
			    }break;
		    case GameMessage.GM_FLASH_BUY_RETURN:
                {
                    GM_Result tmp = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("BuyFlashResult", tmp);
                }break;
        }
    }

    /// <summary>
    /// Stores the server's holiday day numbers under their year and month, then asks the view to
    /// draw that month starting from its first day. A year or month outside DateTime's range makes
    /// the constructor throw.
    /// </summary>
    void OnRecvFestivalMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        if (command == GameMessage.SM_GB_HOLIDAYLIST_DATA_TO_CLIENT)
        {
            GM_HolidayAllPack data = FTGameClient.DeserializeProtoBuf<GM_HolidayAllPack>(packet);
            List<int> day = new List<int>();
            foreach (GM_HolidayPack pack in data.days)
            {
                day.Add((int)pack.day);
            }

            ActiveManager.GetInstance().AddFestival((int)data.year, (int)data.month, day);
            DateTime dt = new DateTime((int)data.year, (int) data.month, 1);
            updateView("ShowCalendar", dt);
        }
    }

    /// <summary>
    /// A seven-day surprise info reply goes straight to the view. A reward reply goes to the view,
    /// and when m_Result is 0 it also clears the daily card badge number and lowers the
    /// login-reward claimable count by one.
    /// </summary>
    void OnRecvSurpriseMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        if (command == GameMessage.GM_SEVEN_SURPRISE_RETURN)
        {
            GM_SevenInfo data = FTGameClient.DeserializeProtoBuf<GM_SevenInfo>(packet);
            updateView("DrawDayReturn", data);
        }
        else if (command == GameMessage.GM_SEVEN_SURPRISE_REWARD_RETURN)
        {
            GM_Result data = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
            updateView("DrawSuccessReturn", data);
            if (data.m_Result == 0)
            {
                NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_DAYCARD, 0);
                ActiveManager.GetInstance().ReduceHasReceiveActive(ActivityEnum.LOGINREWARD_REQUEST, 1);
            }
        }
    }

    /// <summary>
    /// Online timer data and online reward claim replies.
    /// </summary>
    void OnRecvOnlineMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_GET_ONLINE_DATE_RETURN:
                {
                    ProcessOnlineData(packet);
                }break;
            case GameMessage.GM_GET_ONLINE_REWARD_RETURN:
                {
                    ProcessReceiveOnlineReward(packet);
                }break;
        }
    }
    #endregion

    #region 在线领取接口和处理
    /// <summary>
    /// chargeRequest must be set before the reply arrives, because ProcessChargeInfo reads it to
    /// choose the view.
    /// </summary>
    void RequestChargeInfo(ActivityEnum request)
    {
        chargeRequest = request;
        RequestChargeInformation();
    }

    /// <summary>
    /// The request has no body; the reply carries the info for every charge activity at once.
    /// </summary>
    void RequestChargeInformation()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_REQUEST_CHARGE_INFO);
        }
    }

    /// <summary>
    /// Feeds the whole reply into ActiveManager, then reads back only the entry for chargeRequest.
    /// Any chargeRequest other than the three charge types leaves key empty.
    /// </summary>
    void ProcessChargeInfo(GTNetPacket packet)
    {
        GM_ChargeInfo data = FTGameClient.DeserializeProtoBuf<GM_ChargeInfo>(packet);
        ActiveManager manager = ActiveManager.GetInstance();
        manager.UpdateCharge(data);
        manager.AddChargeActive(data);
        ChargeActive tmp = manager.GetChargeActive(chargeRequest);
        string key = string.Empty;
        switch (chargeRequest)
        {
            case ActivityEnum.FIRSTCHARGE_REQUEST:
                key = "ShowFirstReward";
                break;
            case ActivityEnum.ONECHAGE_REQUEST:
                key = "ShowOnceReward";
                break;
            case ActivityEnum.SUMCHARGE_REQUEST:
                key = "ShowTotalReward";
                break;
        }
        updateView(key, tmp);
    }

    /// <summary>
    /// The wire type is the offset from FIRSTCHARGE_REQUEST: first charge is sent as 0, and the
    /// enum value two above it is sent as 2. A null request sends nothing and keeps the previous
    /// requestGetReward.
    /// </summary>
    void RequestGetReward(RequestGetReward request)
    {
        if (request == null)
            return;
        requestGetReward = request;

        GM_RequestGetReward data = new GM_RequestGetReward();
        data.type = (int)request.type - (int)ActivityEnum.FIRSTCHARGE_REQUEST;
        data.whichone = request.whichOne;
        data.objectid = (int)request.giftBagId;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_RequestGetReward>(
                (int)GameMessage.GM_REQUEST_GETREWARD,
                data);
        }
    }

    /// <summary>
    /// Result 0 marks the claimed entry with chargeState 2, stores the remaining count, lowers the
    /// claimable count, plays the sound and refreshes badges. Result 7 shows the daily-limit dialog
    /// with leftTimes, and result 6 shows the bag-full prompt. The view is told the outcome in
    /// every case.
    /// </summary>
    void ProcessGetReward(GTNetPacket packet)
    {
        GM_GetReward_Result data = FTGameClient.DeserializeProtoBuf<GM_GetReward_Result>(packet);
        requestGetReward.result = data.result;
        if (data.result == 0)
        {
            ActivityEnum type = requestGetReward.type;
            if (type != ActivityEnum.GM_ZERO)
            {
                ChargeActive tmp = ActiveManager.GetInstance().GetChargeActive(type);
                if (tmp != null && tmp.list != null)
                {
                    // whichOne has to be a valid index into tmp.list; the null check covers empty
                    // slots only, not indexes out of range.
                    if (tmp.list[requestGetReward.whichOne] != null)
                    {
                        tmp.list[requestGetReward.whichOne].chargeState = 2;
                    }
                }
            }

            requestGetReward.remainCount = data.leftTimes;

            // This runs for every successful claim, including one whose type is GM_ZERO.
            ActiveManager.GetInstance().ReduceHasReceiveActive(type, 1); 

            StartCoroutine(AudioManager.singleton().playEff("uieffect/10011.mp3"));

            // First-charge claims skip the welfare badge refresh; every other type recounts
            // NPG_WELFAREACTIVITY.
            if (type == ActivityEnum.FIRSTCHARGE_REQUEST)
            {
            }
            else
            {
                RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
            }
        }
        else if (data.result == 7)
        {
            GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            string des = Localization.Localize("FirstCharge Tip DayLimit");
            des = string.Format(des, data.leftTimes);

            ZalveFen.GTWindowManager.DialogBox(scene, des, GTDialog.DialogStyle.OK, null);
        }
        else if(data.result == 6)
        {
            string tip = Localization.Localize("bag full receive error 1");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, tip);
        }

        updateView("UpdateGetRewardResult", requestGetReward);
    }

    /// <summary>
    /// Sends the entered key unchanged; the result comes back as GM_USE_KEY_RETURN and is shown by
    /// ProcessGetCdKey.
    /// </summary>
    void RequestGetCdKey(string cdKey)
    {
        GM_RequestUseCDKey data = new GM_RequestUseCDKey();
        data.cdkey = cdKey;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_RequestUseCDKey>(
                (int)GameMessage.GM_USE_KEY_REQUEST,
                data);
        }
    }

    void ProcessGetCdKey(GTNetPacket packet)
    {
        GM_UseCDkeyReturn returnvalue = FTGameClient.DeserializeProtoBuf<GM_UseCDkeyReturn>(packet);

        updateView("GetGoodsByCdKeyResult", returnvalue);
    }
    #endregion

    #region 其他活动礼包请求处理
    /// <summary>
    /// Asks for the gift bag data of one activity; the reply is SM_GB_DATA_TO_CLIENT, handled by
    /// ProcessGiftBagInfo.
    /// </summary>
    void RequestGift(ActivityEnum data)
    {
        GM_OtherActivity pack = new GM_OtherActivity();
        pack.activityid = (int)data;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_OtherActivity>(
                (int)GameMessage.GM_GB_REQUEST_FROM_CLIENT,
                pack);
        }
    }

    /// <summary>
    /// data[0] must be a boxed int (the activity id) and data[1] a boxed long (the gift bag id);
    /// unboxing to any other type throws. A null array or one with fewer than two elements sends
    /// nothing.
    /// </summary>
    void RequestReceiveGift(object[] data)
    {
        if (data != null && data.Length >= 2)
        {
            GM_Reward pack = new GM_Reward();
            pack.activityid = (int)data[0];
            pack.giftbagid = (long)data[1];

            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (client != null)
            {
                client.SendProtoBuf<GM_Reward>(
                    (int)GameMessage.GM_GB_REWARD_FROM_CLIENT,
                    pack);
            }
        }
    }

    /// <summary>
    /// Claims with the fixed activity id 301 and no gift bag id; the reply shares
    /// SM_GB_REWARD_RETURN_TO_CLIENT with RequestReceiveGift.
    /// </summary>
    void RequestReceiveOnline()
    {
        GM_Reward pack = new GM_Reward();
        pack.activityid = 301;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_Reward>(
                (int)GameMessage.GM_GB_REWARD_FROM_CLIENT,
                pack);
        }
    }

    /// <summary>
    /// Activity 203 is stored as the gift activity and every other id as an online activity. obj is
    /// null when the packet has no bag list, and it is passed on to the manager and the view all
    /// the same.
    /// </summary>
    void ProcessGiftBagInfo(GTNetPacket packet)
    {
        GM_GiftBag data = FTGameClient.DeserializeProtoBuf<GM_GiftBag>(packet);

        GiftBag obj = GetGiftBag(data);
        
        ActiveManager manager = ActiveManager.GetInstance();
        if (data.activityid == 203)
        {
            manager.UpdateGiftActive(obj);
        }
        else
        {
            manager.UpdateOnlineActive(obj);
        }

        updateView("NotifyShowGiftBagContent", obj);
    }

    /// <summary>
    /// flag 0 is treated as a successful claim. For the two listed activities, the first cached
    /// entry whose num equals the claimed gift bag id is removed, so the list no longer offers it.
    /// Then the claimable count drops by one and the welfare badge is recounted. The view always
    /// gets the reply.
    /// </summary>
    void ProcessReceiveGiftBag(GTNetPacket packet)
    {
        GM_Reward data = FTGameClient.DeserializeProtoBuf<GM_Reward>(packet);

        ActivityEnum activeId = (ActivityEnum)data.activityid;

        if (data.flag == 0)
        {
            if (activeId == ActivityEnum.AE_24K_VIP || activeId == ActivityEnum.AE_JJC_GIFT)
            {
                GiftBag tmp = ActiveManager.GetInstance().GetOnlineActive(activeId);
                if (tmp != null)
                {
                    List<GiftBagInfo> list = tmp.activityReward;
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count;++i )
                        {
                            GiftBagInfo info = list[i];
                            if (info != null && info.num == data.giftbagid)
                            {
                                list.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }

            ActiveManager.GetInstance().ReduceHasReceiveActive(activeId, 1);
            RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
        }

        updateView("GiftRewardReturn", data);

    }

    /// <summary>
    /// Cancels any pending tick first, so that only one countdown chain runs at a time. Rewards in
    /// the packet are added to the manager before the timer decision.
    /// </summary>
    void ProcessOnlineData(GTNetPacket packet)
    {
        CancelInvoke("OnlineTimeCountDown");
        GM_OnlineData data = FTGameClient.DeserializeProtoBuf<GM_OnlineData>(packet);
        if (data == null)
            return;

        ActiveManager manager = ActiveManager.GetInstance();

        manager.OnlineTime = data.lefttime;
        if(data.objects != null && data.objects.Count > 0)
        {
            foreach(GM_RewardObject obj in data.objects)
            {
                manager.AddOnlineReward(obj);
            }
        }
        
        // OnlineTimeCountDown decrements before it formats, so a lefttime of 90 shows 89 on the
        // first tick.
        if (data.lefttime > 0)
        {
            OnlineTimeCountDown();
        }
        else
        {
            // A value that is not positive ends the timer here. Exactly 0 records code 1 for the
            // online activity; a negative value records code 0 and shows "-1".
            int code = 0;
            if(data.lefttime == 0)
            {
                code = 1;
            }

            timeStr = TransferOnlineTimeToStr(data.lefttime);
            manager.UpdateHasReceiveActive(ActivityEnum.ONLINETIME_REQUEST, code);
            if (RockonTime != null)
            {
                RockonTime(timeStr);
            }
        }
    }

    /// <summary>
    /// Results 0 and 3 both count as accepted. Either one lowers the claimable count and loads
    /// nextlefttime; a positive value restarts the countdown, otherwise the final text is reported.
    /// The view gets every result.
    /// </summary>
    void ProcessReceiveOnlineReward(GTNetPacket packet)
    {
        GM_GetOnlineResult data = FTGameClient.DeserializeProtoBuf<GM_GetOnlineResult>(packet);

        if(data.m_result == 0 || data.m_result == 3)
        {

            ActiveManager manager = ActiveManager.GetInstance();

            manager.ReduceHasReceiveActive(ActivityEnum.ONLINETIME_REQUEST, 1);

            manager.OnlineTime = data.nextlefttime;
            if (data.nextlefttime > 0)
            {
                CancelInvoke("OnlineTimeCountDown");
                OnlineTimeCountDown();
            }
            else
            {
                timeStr = TransferOnlineTimeToStr(data.nextlefttime);

                if (RockonTime != null)
                {
                    RockonTime(timeStr);
                }
            }
        }

        updateView("OnlineRewardReturn", data);
    }
    #endregion

    #region 获取活动请求
    /// <summary>
    /// Sends the activity class as an int; the reply is SM_GB_ACTIVITYS_DATA_TO_CLIENT, handled by
    /// ProcessActivityList.
    /// </summary>
    void RequestActivityList(ActivityEnum request)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {

            GM_OtherActivityClass data = new GM_OtherActivityClass();
            data.activityclass = (int)request;

            client.SendProtoBuf<GM_OtherActivityClass>(
                (int)GameMessage.GM_GB_ACTIVITYS_REQUEST_FROM_CLIENT,
                data);
        }
    }

    /// <summary>
    /// Asks for the remaining online time and its rewards; the reply goes to ProcessOnlineData.
    /// </summary>
    void RequestOnlineData()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_GET_ONLINE_DATA);
        }
    }

    /// <summary>
    /// Asks to claim the current online reward; the reply goes to ProcessReceiveOnlineReward.
    /// </summary>
    void ReceiveOnlineReward()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_GET_ONLINE_REWARD);
        }
    }

    /// <summary>
    /// The reply lists every activity with a claimable gift bag, and ProcessReceiveGiftBagNum
    /// rebuilds the counts from it.
    /// </summary>
    void RequestHasReceiveGiftBagNum()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG);
        }
    }

    /// <summary>
    /// Reset only in Start, so the claimable-count request goes out once, after the first non-empty
    /// activity list.
    /// </summary>
    bool requestActiveItem;
    /// <summary>
    /// An empty or missing list returns early, so neither the buttons nor the counts are requested.
    /// The beta-test activity is moved to the front: [A, BETA, B] becomes [BETA, A, B], and if BETA
    /// appears twice, the later copy ends up first.
    /// </summary>
    void ProcessActivityList(GTNetPacket packet)
    {
        GM_OtherActivityPack data = FTGameClient.DeserializeProtoBuf<GM_OtherActivityPack>(packet);

        List<GM_OtherActivity> tmp = data.activitys;
        if (tmp == null || tmp.Count == 0)
            return;

        List<ActivityEnum> list = new List<ActivityEnum>();
        for (int i = 0; i < tmp.Count; ++i)
        {
            ActivityEnum activeId = (ActivityEnum)tmp[i].activityid;

            if (activeId == ActivityEnum.AE_BETA_TEST)
            {
                list.Insert(0, activeId);
            }
            else
            {
                list.Add(activeId);
            }
        }

        //活动按钮显示
        updateView("ShowActiveBtn", list);

        if (!requestActiveItem)
        {
            requestActiveItem = true;

            //活动可领取礼包通知
            RequestHasReceiveGiftBagNum();
        }
    }

    /// <summary>
    /// A new gift bag adds one claimable item for its activity, shows that activity's button, and
    /// recounts the badge that RequestReceiveNum maps the activity to.
    /// </summary>
    void ProcessHasReceiveGiftBag(GTNetPacket packet)
    {
        GM_NotifyHasGiftBag data = FTGameClient.DeserializeProtoBuf<GM_NotifyHasGiftBag>(packet);

        ActivityEnum activeId = (ActivityEnum)data.ActivityId;

        ActiveManager manager = ActiveManager.GetInstance();
        manager.AddHasReceiveActive(activeId, 1);

        updateView("ShowHasReceiveBtn", data.ActivityId);

        RequestReceiveNum(activeId);
    }

    /// <summary>
    /// Clears every claimable count before adding one per listed id, so activities missing from the
    /// reply drop to zero; an id listed twice is added twice. No badge is refreshed here.
    /// </summary>
    void ProcessReceiveGiftBagNum(GTNetPacket packet)
    {
        GM_ActivityList data = FTGameClient.DeserializeProtoBuf<GM_ActivityList>(packet);
        ActiveManager manager = ActiveManager.GetInstance();
        manager.ClearAllReceiveActive();
        List<int> tmp = data.activityid;
        if(tmp != null && tmp.Count > 0)
        {
            for(int i = 0;i < tmp.Count;++i)
            {
                int active = tmp[i];
                manager.AddHasReceiveActive((ActivityEnum)active, 1);
            }
        }
    }
    #endregion

    #region 惊喜签到
    /// <summary>
    /// Makes sure the surprise sign-in window opens by itself at most once for this instance.
    /// </summary>
    protected bool bOpendSign = false;
    /// <summary>
    /// Opens the daily card window only when at least one login reward is claimable; after that
    /// first opening, later calls do nothing.
    /// </summary>
    public void OpenSignSurpriseBNeed()
    {
        ActiveManager manager = ActiveManager.GetInstance();
        if (!bOpendSign)
        {
            int claimableCount = manager.FindHasReceiveActiveNum(ActivityEnum.LOGINREWARD_REQUEST);
            if (claimableCount > 0)
            {
                bOpendSign = true;
                OpenCardWindow();
            }
        }
    }
    #endregion

    /// <summary>
    /// Stores the request kind before sending, because the reply has no field that tells the lucky
    /// case from the CD-key case.
    /// </summary>
    void RequestOtherActiveInfo(ActivityEnum request)
    {
        giftRequest = request;
        GM_Request pack = new GM_Request();
        pack.request = (int)giftRequest;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_Request>(
                (int)GameMessage.GM_GET_CDKEY_TIME_AND_DESC_REQUEST,
                pack);
        }
    }

    //免费好礼
    void RequestLuckey()
    {
        // Sends the shop request and then the description request with LUCKY_REQUEST; both are
        // skipped if there is no client.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_REQUEST_FOXIN);

            RequestOtherActiveInfo(ActivityEnum.LUCKY_REQUEST);
        }
    }

    /// <summary>
    /// Fetches a gift bag's contents by type id; it is called from the GM_RETURN_FOXIN handling
    /// with the first shop item.
    /// </summary>
    void RequestLuckeyList(int giftId)
    {
        GM_GiftBagTypeId data = new GM_GiftBagTypeId();
        data.type_id = giftId;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_GiftBagTypeId>(
                (int)GameMessage.GM_GET_DYNAMIC_GIFTBAG_DATA_REQUEST,
                data);
        }
    }

    /// <summary>
    /// Both flash sale requests have no body; the replies go to "ReturnFlashSaleData" and
    /// "BuyFlashResult".
    /// </summary>
    void RequestFlashSale()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_FLASH_SALE_REQUEST);
        }
    }

    void RequestBuyFlashSale()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_FLASH_BUY_REQUEST);
        }
    }

    /// <summary>
    /// Only the year and month are sent; the reply fills the calendar for that month.
    /// </summary>
    void RequestFestival(DateTime dt)
    {
        GM_HolidayRequest data = new GM_HolidayRequest();
        data.year = (uint)dt.Year;
        data.month = (uint)dt.Month;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_HolidayRequest>(
                (int)GameMessage.GM_GB_HOLIDAYLIST_REQUEST_FROM_CLIENT,
                data);
        }
    }

    /// <summary>
    /// GM_ZERO adds up the counts for ids 102–103, 201–205, 303–310 and 403–406, which is 19 ids in
    /// all. Any other value returns the count of that one activity.
    /// </summary>
    int GetHasReceiveNum(ActivityEnum aEnum)
    {
        ActiveManager manager = ActiveManager.GetInstance();
        int claimableCount = 0;

        if (aEnum == ActivityEnum.GM_ZERO)
        {
            for (int i = 102; i <= 103; ++i)
            {
                claimableCount += manager.FindHasReceiveActiveNum((ActivityEnum)i);
            }
            for (int i = 201; i <= 205; ++i)
            {
                claimableCount += manager.FindHasReceiveActiveNum((ActivityEnum)i);
            }
            for (int i = 303; i <= 310; ++i)
            {
                claimableCount += manager.FindHasReceiveActiveNum((ActivityEnum)i);
            }
            for (int i = 403; i <= 406; ++i)
            {
                claimableCount += manager.FindHasReceiveActiveNum((ActivityEnum)i);
            }
        }
        else
        {
            claimableCount = manager.FindHasReceiveActiveNum(aEnum);
        }

        return claimableCount;
    }

    /// <summary>
    /// The three named activities map to their own buttons and everything else to NPG_MOREACTIVITY.
    /// For an id other than GM_ZERO, the count is still that single activity's own count, not the
    /// summed total. A positive count shows the button effect; zero hides it.
    /// </summary>
    void RequestReceiveNum(ActivityEnum aEnum)
    {
        SYSTEM_UNLOCK_LIST id;
        switch (aEnum) 
        {
            case ActivityEnum.FIRSTCHARGE_REQUEST:
                id = SYSTEM_UNLOCK_LIST.NPG_FRISTBAG;
                break;
            case ActivityEnum.ONLINETIME_REQUEST:
                id = SYSTEM_UNLOCK_LIST.NPG_LINGBAG;
                break;
            case ActivityEnum.LOGINREWARD_REQUEST:
                id = SYSTEM_UNLOCK_LIST.NPG_DAYCARD;
                break;
            default:
                id = SYSTEM_UNLOCK_LIST.NPG_MOREACTIVITY;
                break;
        }

        int claimableCount = GetHasReceiveNum(aEnum);
        NewGuidanceManage.GetInterface().nofitySetFunctionNumber(id, claimableCount);
        if (claimableCount > 0)
        {
            NewGuidanceManage.GetInterface().notifyDisplayEffect(id, true);
        }
        else
        {
            NewGuidanceManage.GetInterface().notifyHiddenEffect(id);
        }
    }

    /// <summary>
    /// The reverse mapping: NPG_MOREACTIVITY and NPG_WELFAREACTIVITY keep GM_ZERO and so receive
    /// the 19-id total, and any id not listed returns without touching the badge. For example,
    /// NPG_WELFAREACTIVITY sets its badge to the sum over all 19 ids.
    /// </summary>
    public void RequestReceiveNum(SYSTEM_UNLOCK_LIST id)
    {
        ActivityEnum aEnum = ActivityEnum.GM_ZERO;
        switch (id)
        {
            case SYSTEM_UNLOCK_LIST.NPG_FRISTBAG:
                aEnum = ActivityEnum.FIRSTCHARGE_REQUEST;
                break;
            case SYSTEM_UNLOCK_LIST.NPG_LINGBAG:
                aEnum = ActivityEnum.ONLINETIME_REQUEST;
                break;
            case SYSTEM_UNLOCK_LIST.NPG_DAYCARD:
                aEnum = ActivityEnum.LOGINREWARD_REQUEST;
                break;
            case SYSTEM_UNLOCK_LIST.NPG_MOREACTIVITY:
            case SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY:
                break;
            default:
                return;
        }

        int claimableCount = GetHasReceiveNum(aEnum);
        NewGuidanceManage.GetInterface().nofitySetFunctionNumber(id, claimableCount);
        if (claimableCount > 0)
        {
            NewGuidanceManage.GetInterface().notifyDisplayEffect(id, true);
        }
        else
        {
            NewGuidanceManage.GetInterface().notifyHiddenEffect(id);
        }
    }

    #region 工具
    /// <summary>
    /// Returns null when the packet or its bag list is null. A bag with no object list gets a null
    /// rewardObjList rather than an empty one, and null objects inside a list are skipped.
    /// </summary>
    GiftBag GetGiftBag(GM_GiftBag pdata)
    {
        if (pdata == null)
            return null;
        List<GM_GiftBagInfo> list = pdata.baginfos;
        if (list == null)
            return null;

        GiftBag obj = new GiftBag();
        List<GiftBagInfo> infoList = new List<GiftBagInfo>();
        for (int i = 0; i < list.Count;++i )
        {
            GiftBagInfo nObj = new GiftBagInfo();
            List<RewardObj> rewardObjs = new List<RewardObj>();

            GM_GiftBagInfo gmGiftbagInfo = list[i];
            List<GM_GiftBagObj> objs = gmGiftbagInfo.objs;
            if (objs == null)
            {
                rewardObjs = null;
            }
            else
            {
                int count = objs.Count;
                for (int j = 0; j < count;++j )
                {
                    GM_GiftBagObj item = objs[j];
                    if (item != null)
                    {
                        RewardObj rewardObj = new RewardObj(item.objid, item.count);
                        rewardObjs.Add(rewardObj);
                    }
                }
            }

            nObj.rewardObjList = rewardObjs;
            nObj.giftBagId = gmGiftbagInfo.giftbagid;
            nObj.chargeState = gmGiftbagInfo.flag;
            nObj.bagName = gmGiftbagInfo.bagname;
            nObj.level = gmGiftbagInfo.level;
            nObj.num = gmGiftbagInfo.num;
            nObj.getRewardTime = gmGiftbagInfo.time;
            infoList.Add(nObj);
        }

        obj.activityReward = infoList;
        obj.activityID = pdata.activityid;
        obj.count = pdata.count;
        obj.activityTime = pdata.activitytime;
        obj.activityDescribe = pdata.activitydescrible;
        obj.downTime = pdata.downtime;

        return obj;
    }

    /// <summary>
    /// A null or empty input gives null, not an empty list; ids are cast without any reordering.
    /// </summary>
    public List<ActivityEnum> GetActivityList(List<GM_OtherActivity> list)
    {
        if (list == null || list.Count == 0)
            return null;
        List<ActivityEnum> aList = new List<ActivityEnum>();
        foreach (GM_OtherActivity active in list)
        {
            aList.Add((ActivityEnum)active.activityid);
        }

        return aList;
    }

    /// <summary>
    /// Decrements the shared ActiveManager.OnlineTime before formatting. On reaching zero or below,
    /// it marks the online reward claimable, refreshes that badge and stops rescheduling. Otherwise
    /// it schedules itself by method name after one second, so renaming this method breaks the
    /// timer. The listener is told on every tick.
    /// </summary>
    void OnlineTimeCountDown()
    {
        ActiveManager manager = ActiveManager.GetInstance();
        int time = --manager.OnlineTime;
        timeStr = TransferOnlineTimeToStr(time);
        if (time <= 0)
        {
            manager.AddHasReceiveActive(ActivityEnum.ONLINETIME_REQUEST, 1);
            RequestReceiveNum(ActivityEnum.ONLINETIME_REQUEST);
        }
        else
        {
            Invoke("OnlineTimeCountDown", 1.0f);
        }

        if (RockonTime != null)
        {
            RockonTime(timeStr);
        }
    }

    /// <summary>
    /// Only the Minutes and Seconds parts of the span are joined, so any hours part is not shown: a
    /// span of 1h 2m 5s gives the minutes part 2 and the seconds part 5.
    /// </summary>
    string TransferOnlineTimeToStr(int time)
    {
        string str = string.Empty;
        if (time > 0)
        {
            TimeSpan tSpan = MathOperation.SecondToTime(time);
            str = string.Join(":", new string[] { MathOperation.CalculateTime(tSpan.Minutes), MathOperation.CalculateTime(tSpan.Seconds) });
        }
        else if(time == 0)
        {
            str = "0";
        }
        else
        {
            str = "-1";
        }

        return str;
    }
    #endregion

    #region 飞字提示
    /// <summary>
    /// Replaces the queue with the caller's list and shows the first entry at once; the list is
    /// used directly, not copied.
    /// </summary>
    public void SetFlyGoods(List<RewardObj> list)
    {
        onlineInfoList = list;

        FlyGoodsWord();
    }

    /// <summary>
    /// Shows the front reward and removes it, even when it is null, then calls itself again after
    /// one second until the queue is empty.
    /// </summary>
    void FlyGoodsWord()
    {
        if (onlineInfoList == null || onlineInfoList.Count == 0)
            return;

        string munber = Localization.Localize("special symbol");
        string fromt = Localization.Localize("get good");

        RewardObj item = onlineInfoList[0];
        if (item != null)
        {

            Type_Object getObj = Local_Type_Object.getInstance().GetObj((uint)item.TypeId);

            //物品品质颜色修改
            string itemNameColor = Utility.GetEquipColor(getObj);

            // Builds the quality color prefix, then the localized symbol with the item name
            // inserted after its first character, then "[-]" to close the color.
            itemNameColor = string.Join(string.Empty, new string[] { itemNameColor, munber.Insert(1, getObj.m_name), "[-]" });

            PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, string.Format(fromt, itemNameColor, item.Count), false);
        }

        onlineInfoList.RemoveAt(0);

        Invoke("FlyGoodsWord", 1.0f);
    }
    #endregion
}
