/*
 * Keeps the client-side state of the blessing feature and exchanges it with the logic server. The
 * Send methods build protobuf requests and send them on the logic client. OnRecvMessageLogic
 * receives the replies listed in COMMANDS_LOGIC, copies them into cached C* objects and pushes
 * each to the registered views through updateView under a callback name. Two caches are shared by
 * the handlers: m_angle_data, the temporary bag of pending blessing type ids capped at MaxCount,
 * and m_all_bless, the owned blessings keyed by gmid. Start and OnPlayerLogin register the
 * handler, and logout and OnDestroy remove it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;


//--------------------------------------------------------------------------------
// 	内容　：Blessing Model
//--------------------------------------------------------------------------------

public class ShengHenModel : BaseModel
{
    /// <summary>
    /// Temporary-bag state, created only by the GM_REQUEST_ANGEL_RETURN reply. Pick, pick-all and
    /// exchange replies that arrive before it leave it untouched, and JudgeIsFull and JudgeIsEmpty
    /// then fall back to their defaults.
    /// </summary>
    private CAngelData m_angle_data = null;

    /// <summary>
    /// Reused for every blessing reply. last_angel starts at -1 to mean no earlier value. angel is
    /// also seeded by the angel-data reply, so the first blessing has a previous value to move into
    /// last_angel.
    /// </summary>
    private CAngelBlessReturn m_angle_bless_return = null;

    private CAngelVipReturn m_angle_vip_return = null;

    private CBlessEatReturn m_bless_eat_return = null;

    /// <summary>
    /// Kept as the raw protobuf reply, so the one-key eat callback receives a PBMessage type rather
    /// than a C* class.
    /// </summary>
    private PBMessage.GM_BlessEatAllReturn m_bless_eat_all_return = null;

    /// <summary>
    /// Stays -1 until the first equip reply arrives.
    /// </summary>
    private int m_bless_equip_result = -1;

    /// <summary>
    /// Last reply code for unlocking bag grids, forwarded unchanged as
    /// ReceiveBlessUnlockPackageResult.
    /// </summary>
    private int m_bless_unlock_package_return = -1;

    /// <summary>
    /// Rebuilt in place on each exchange-list reply; the view receives the same object every time.
    /// </summary>
    private CDebrisExchlist m_exch_list = null;

    private CExchangeBlessReturn m_exch_result = null;

    /// <summary>
    /// Last unload reply code, forwarded unchanged as ReceiveBlessUnloadResult.
    /// </summary>
    private int m_unload_result = -1;

    /// <summary>
    /// Shared by the lock and unlock replies. Each reply overwrites result and bless_data on this
    /// same object before forwarding it.
    /// </summary>
    private BlessInfo m_lock_bless_result = null;

    /// <summary>
    /// While true, each successful blessing reply sends another blessing request, until the stop
    /// conditions in the reply handler are met.
    /// </summary>
    private bool m_is_auto_bless = false;

    /// <summary>
    /// Owned blessings keyed by gmid. It stays null until the first GM_BLESS_RETURN snapshot, and
    /// the eat, lock and unlock handlers update it only once it exists.
    /// </summary>
    private Dictionary<long, CBlessData> m_all_bless = null;

    // Use this for initialization
    public ShengHenModel(Model_Type model_id)
        : base(model_id)
    {

    }

    /// <summary>
    /// Opcodes this model listens for on the logic client; registration and removal both pass the
    /// whole array, so add any new reply opcode here. GM_BLESS_CANCEL_RETURN appears twice.
    /// </summary>
    private static int[] COMMANDS_LOGIC = new int[] {
        (int)GameMessage.GM_REQUEST_ANGEL_RETURN,
        (int)GameMessage.GM_ANGEL_BLESS_RETURN,
        (int)GameMessage.GM_ANGEL_VIP_RETURN,
        (int)GameMessage.GM_ANGEL_PICKBLESS_RETURN,
        (int)GameMessage.GM_ANGEL_PICKALLBLESS_RETURN,
        (int)GameMessage.GM_BLESS_RETURN,
        (int)GameMessage.GM_BLESS_EAT_RETURN,
        (int)GameMessage.GM_BLESS_ONKEY_EAT_RETURN,
        (int)GameMessage.GM_BLESS_USED_RETURN,
        (int)GameMessage.GM_BLESS_CANCEL_RETURN,
        (int)GameMessage.GM_BLESS_UNLOCK_PACKAGE_RETURN,
        (int)GameMessage.GM_LOCK_BLESS_RETURN,
        (int)GameMessage.GM_UNLOCK__BLESS_RETURN,
        (int)GameMessage.GM_DEBRISEXCHANGE_LIST,
        (int)GameMessage.GM_EXCHANGE_BLESS_RETURN,
        (int)GameMessage.GM_BLESS_CANCEL_RETURN,
    };

    /// <summary>
    /// Capacity of the temporary bag: JudgeIsFull returns true once blesslist holds 16 or more type
    /// ids.
    /// </summary>
    public static readonly int MaxCount = 16;

    /// <summary>
    /// Lets a view read or cancel automatic blessing; setting it false stops the loop at the next
    /// successful reply.
    /// </summary>
    public bool Is_Auto_Bless
    {
        get
        {
            return m_is_auto_bless;
        }
        set
        {
            m_is_auto_bless = value;
        }
    }

    void Start()
    {
        //初始化模块
        base.Start();

        //注册协议
        RegisterMsg();


        //注册按钮打开酒神的祝福界面
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_WISH,OpenShengHenWindow);
    }

    /// <summary>
    /// 打开酒神的祝福界面
    /// </summary>
    public void OpenShengHenWindow()
    {
        GTScene curScene = GTSceneManager.GetManager().GetCurrentScene();
        // Without a current scene no window is opened and nothing is reported.
        if (curScene != null)
        {
            GTWindowManager.OpenWindow(curScene, "ui/ShengHen/ui", GTWindow.WindowLayer.SubWindow ,typeof(FTWindowShengHen), OpenShengHenCallback);
        }
    }

    private void OpenShengHenCallback(GTWindow ui)
    {        
        // Runs as the OpenWindow callback with the window that was created.
        GTWindowManager.SetCloseDelegate(ui);
    }

    public override void OnPlayerLogin()
    {
        // The handler is removed and added again before the bless request goes out, so the
        // GM_BLESS_RETURN reply to that request reaches OnRecvMessageLogic and refills
        // m_all_bless.
        UnRegisterMsg();
        RegisterMsg();
        SendBlessRequestMsg();
    }

    /// <summary>
    /// Handlers are removed on logout and registered again by OnPlayerLogin on a later login.
    /// </summary>
    public override void OnPlayerLogout()
    {
        //注销协议
        UnRegisterMsg();
    }

    //------------------------------------------------------------------------------
    //	名前：OnDestroy
    //	説明：Execute before the Game is destroyed
    //
    //	引数：なし
    //
    //	返値：　　なし
    //------------------------------------------------------------------------------
    private void OnDestroy()
    {
        //注销协议
        UnRegisterMsg();
    }

    //------------------------------------------------------------------------------
    // 名前：UnRegisterMsg
    // 説明：註销报文
    //
    // 引数：なし
    //
    // 返値：　　なし
    //------------------------------------------------------------------------------
    private void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // A missing logic client is skipped without error. Every sender below has the same guard,
        // so requests made without a client are dropped.
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS_LOGIC, OnRecvMessageLogic);
        }
    }

    //------------------------------------------------------------------------------
    // 名前：RegisterMsg
    // 説明:注册报文
    //
    // 引数：なし
    //
    // 返値：　　なし
    //------------------------------------------------------------------------------
    private void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS_LOGIC, OnRecvMessageLogic);
        }
    }

    //---------------------------------------------------
    //描述：发送请求天使数据的报文
    //---------------------------------------------------
    private void SendRequestAngelDataMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // The request has no body. Its GM_REQUEST_ANGEL_RETURN reply creates or refreshes
            // m_angle_data and the angel counter.
            client.SendMessageEmpty((int)GameMessage.GM_REQUEST_ANGEL);
        }
    }

    //---------------------------------------------------
    //描述：发送请求天使祝福的报文
    //---------------------------------------------------
    private void SendRequestAngelBlessMsg()
    {
        // The full check runs against the cached list, so it guards only once angel data has
        // arrived. The automatic loop also comes through here on every step.
        if (JudgeIsFull())
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result EAngel_TempGridFull"));
            return;
        }
        PBMessage.GM_AngelBless msg = new PBMessage.GM_AngelBless();
        // The request carries only the local role id.
        msg.roleid = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_AngelBless>((int)GameMessage.GM_ANGEL_BLESS, msg);
        }
    }

    //---------------------------------------------------
    //描述：发送VIP角色祝福的报文
    //---------------------------------------------------
    private void SendRequestVipAngelBlessMsg()
    {
        PBMessage.GM_AngelVip msg = new PBMessage.GM_AngelVip();
        msg.roleid = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // The reply's angel value is reduced to 0..4 before it reaches the view.
            client.SendProtoBuf<PBMessage.GM_AngelVip>((int)GameMessage.GM_ANGEL_VIP, msg);
        }
    }

    //---------------------------------------------------
    //描述：发送自动天使祝福的报文
    //---------------------------------------------------
    private void SendAutoAngelBlessMsg()
    {
        // The flag is set before the first request so the reply handler knows to keep requesting.
        m_is_auto_bless = true;
        SendRequestAngelBlessMsg();
    }

    //---------------------------------------------------
    //描述：发送拾取祝福的协议报文
    //---------------------------------------------------
    private void SendPickBlessMsg(int pos)
    {
        PBMessage.GM_PickBless msg = new PBMessage.GM_PickBless();
        // pos is an index into m_angle_data.blesslist, and the reply handler uses it to look up
        // the picked type.
        msg.pos = pos;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_PickBless>((int)GameMessage.GM_ANGEL_PICKBLESS, msg);
        }
    }

    //---------------------------------------------------
    //描述：发送一键拾取所有祝福的协议报文
    //---------------------------------------------------
    private void SendPickAllBlessMsg()
    {
        // Refused locally when the cached bag is empty, and also when no angel data exists yet,
        // since JudgeIsEmpty returns true in both cases.
        if (JudgeIsEmpty())
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless result EAngel_TempGridEmpty"));
            return;
        }

        // Pick-all reuses the GM_AngelBless message with only the role id; only the opcode differs
        // from the blessing request.
        PBMessage.GM_AngelBless msg = new PBMessage.GM_AngelBless();
        msg.roleid = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_AngelBless>((int)GameMessage.GM_ANGEL_PICKALLBLESS, msg);
        }
    }

    //---------------------------------------------------
    //描述：发送请求祝福数据的报文
    //---------------------------------------------------
    public void SendBlessRequestMsg()
    {
        PBMessage.GM_AngelBless msg = new PBMessage.GM_AngelBless();
        msg.roleid = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // The GM_BLESS_RETURN reply replaces m_all_bless completely.
            client.SendProtoBuf<PBMessage.GM_AngelBless>((int)GameMessage.GM_BLESS_REQUEST, msg);
        }
    }

    //---------------------------------------------------
    //描述：请求吃祝福的报文
    //---------------------------------------------------
    public void SendBlessEatMsg(long eatgmid, long foodgmid)
    {
        PBMessage.GM_BlessEat msg = new PBMessage.GM_BlessEat();
        // eatgmid is the blessing that absorbs foodgmid. A successful reply replaces the target's
        // entry in m_all_bless with the data it returns.
        msg.eatgmid = eatgmid;
        msg.foodgmid = foodgmid;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_BlessEat>((int)GameMessage.GM_BLESS_EAT, msg);
        }
    }

    //---------------------------------------------------
    //描述：自动吃食物报文
    //---------------------------------------------------
    public void SendAutoBlessEatMsg()
    {
        PBMessage.GM_AngelBless msg = new PBMessage.GM_AngelBless();
        msg.roleid = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // No blessing ids are sent. The reply names the target blessing in dstblessdata.
            client.SendProtoBuf<PBMessage.GM_AngelBless>((int)GameMessage.GM_BLESS_ONKEY_EAT, msg);
        }
    }

    //---------------------------------------------------
    //描述：装备祝福的报文
    //---------------------------------------------------
    public void SendBlessEquipMsg(long gmid, int pos)
    {
        PBMessage.GM_BlessUse msg = new PBMessage.GM_BlessUse();
        // pos is the equip slot index; the detail window passes the first free slot, from 0 to 7.
        msg.gmid = gmid;
        msg.pos = pos;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_BlessUse>((int)GameMessage.GM_BLESS_USED, msg);
        }
    }

    //---------------------------------------------------
    //描述：卸载祝福的报文
    //---------------------------------------------------
    public void SendBlessUnloadMsg(int pos)
    {
        PBMessage.GM_BlessCancel msg = new PBMessage.GM_BlessCancel();
        // Unlike equipping, unloading identifies the blessing by its grid position rather than its
        // gmid.
        msg.pos = pos;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_BlessCancel>((int)GameMessage.GM_BLESS_CANCEL, msg);
        }
    }

    //---------------------------------------------------
    //描述：解锁祝福背包的报文
    //---------------------------------------------------
    public void SendBlessUnlockPackageMsg(int gridnum)
    {
        PBMessage.GM_BlessPackageUnlock msg = new PBMessage.GM_BlessPackageUnlock();
        // gridnum is passed through unchanged, and the reply code is forwarded as
        // ReceiveBlessUnlockPackageResult.
        msg.gridnum = gridnum;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_BlessPackageUnlock>((int)GameMessage.GM_BLESS_UNLOCK_PACKAGE, msg);
        }
    }

    //---------------------------------------------------
    //描述：锁祝福，不能吃
    //---------------------------------------------------
    public void SendLockBlessMsg(long gmid)
    {
        PBMessage.GM_LockBless msg = new PBMessage.GM_LockBless();
        msg.gmid = gmid;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Lock and unlock replies both end up in m_lock_bless_result, with the blessing's new
            // islock value.
            client.SendProtoBuf<PBMessage.GM_LockBless>((int)GameMessage.GM_LOCK__BLESS, msg);
        }
    }

    //---------------------------------------------------
    //描述：发送取消锁定祝福的报文
    //---------------------------------------------------
    public void SendUnlockBlessMsg(long gmid)
    {
        PBMessage.GM_UnLockBless msg = new PBMessage.GM_UnLockBless();
        msg.gmid = gmid;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_UnLockBless>((int)GameMessage.GM_UNLOCK__BLESS, msg);
        }
    }

    //---------------------------------------------------
    //描述：切换列表的报文
    //---------------------------------------------------
    public void SendChageListMsg()
    {
        PBMessage.GM_AngelBless msg = new PBMessage.GM_AngelBless();
        msg.roleid = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // The GM_DEBRISEXCHANGE_LIST reply rebuilds m_exch_list.
            client.SendProtoBuf<PBMessage.GM_AngelBless>((int)GameMessage.GM_REQUEST_DEBRISEXCHAGELIST, msg);
        }
    }

    //---------------------------------------------------
    //描述：请求兑换祝福的报文
    //---------------------------------------------------
    public void SendExchangeBlessMsg(int typeid)
    {
        PBMessage.GM_ExchangeBless msg = new PBMessage.GM_ExchangeBless();
        // typeid is sent as the blessing type to exchange debris for.
        msg.blesstype = typeid;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_ExchangeBless>((int)GameMessage.GM_EXCHANGE_BLESS, msg);
        }
    }

    //-----------------------------------------------------
    //描述：报文处理函数
    //-----------------------------------------------------
    private void OnRecvMessageLogic(FTGameClient client, GTNetPacket packet)
    {
        if (this == null)
        {
            return;
        }

        Helper.Log("OnRecvMessage " + packet.command + " " + packet.Size());

        // Each case copies the reply into cached state and then calls its Send forwarder. Opcodes
        // outside the cases return without any view update.
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_REQUEST_ANGEL_RETURN: //请求天使回调
                PBMessage.GM_AngelData data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AngelData>(packet);
 
                // Both caches are created on first use. Later replies overwrite fields in place,
                // so views already holding these objects see the changes.
                if (m_angle_data == null)
                {
                    m_angle_data = new CAngelData();
                }
                if (m_angle_bless_return == null)
                {
                    m_angle_bless_return = new CAngelBlessReturn();
                    m_angle_bless_return.last_angel = -1;
                }

                // % 5 keeps the value in 0..4; for example, 7 becomes 2. The same value seeds
                // m_angle_bless_return.angel, so the next blessing reply can move it into
                // last_angel.
                m_angle_data.blessangel = data.blessangel % 5;
                m_angle_bless_return.angel = data.blessangel % 5;
                m_angle_data.blessdebris = data.blessdebris;
                m_angle_data.freebless = data.freebless;
                // A new list is built from the reply, so the later Add calls in the blessing
                // handler change only the cached copy.
                m_angle_data.blesslist = new List<int>(data.blesslist);

                SendAngelData();
                break;
            case GameMessage.GM_ANGEL_BLESS_RETURN: //天使祝福回调
                PBMessage.GM_AngelBlessReturn bless_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AngelBlessReturn>(packet);
                if (m_angle_bless_return == null)
                {
                    m_angle_bless_return = new CAngelBlessReturn();
                    m_angle_bless_return.last_angel = -1;
                }
                m_angle_bless_return.result = bless_return.result;
                // last_angel must be taken before angel is overwritten. For example, a stored 3
                // and a reply of 9 give last_angel 3 and angel 4.
                m_angle_bless_return.last_angel = m_angle_bless_return.angel;
                m_angle_bless_return.angel = bless_return.angel % 5;
                m_angle_bless_return.blesstype = bless_return.blesstype;
                if (m_angle_bless_return.result == (int)GS_ERROR_CODE.EAngelBlessReturn_Success)
                {
                    if (m_angle_data != null)
                    {
                        // freebless never goes below 0 on the client. The count is copied into the
                        // reply object so the view sees the free tries left.
                        if (m_angle_data.freebless > 0)
                        {
                            m_angle_data.freebless--;
                        }
                        m_angle_bless_return.freebless = m_angle_data.freebless;
                        // The new type id is appended locally, so JudgeIsFull sees the growth
                        // before the next automatic request.
                        m_angle_data.blesslist.Add(m_angle_bless_return.blesstype);
                    }
                    // The loop continues only while automatic mode is on, the value has not
                    // reached 4 and the bag has room. Reaching 4 shows a prompt and ends automatic
                    // mode, as do a full bag and any failure code.
                    if (m_is_auto_bless && m_angle_bless_return.angel != 4 && !JudgeIsFull())
                    {
                        SendRequestAngelBlessMsg();
                    }
                    else
                    {
                        if (m_angle_bless_return.angel == 4)
                        {
                            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel bless girl"));
                        }
                        m_is_auto_bless = false;
                    }
                }
                else
                {
                    m_is_auto_bless = false;
                }
                // The view is notified after both success and failure.
                SendAngelBlessResult();
                break;
            case GameMessage.GM_ANGEL_VIP_RETURN:
                PBMessage.GM_AngelVipReturn vip_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AngelVipReturn>(packet);
                if (m_angle_vip_return == null)
                {
                    m_angle_vip_return = new CAngelVipReturn();
                }
                m_angle_vip_return.result = vip_return.result;
                // Reduced to 0..4 in the same way as the angel-data reply.
                m_angle_vip_return.angel = vip_return.angel % 5;
                SendVipAngelBlessResult();
                break;
            case GameMessage.GM_ANGEL_PICKBLESS_RETURN: //提取祝福回调
                PBMessage.GM_PickBlessReturn pick_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_PickBlessReturn>(packet);
                // These two writes are skipped when no angel data has been received yet.
                if (m_angle_data != null)
                {
                    m_angle_data.result = pick_return.result;
                    m_angle_data.pos = pick_return.pos;
                }
                if (m_angle_data != null && pick_return.angel != null)
                {
                    if (m_angle_data.costblesslist == null)
                    {
                        m_angle_data.costblesslist = new List<CBlessData>();
                    }
                    // The picked type is read from the old list before it is replaced below. A
                    // position past the list's end leaves costblesslist as the previous pick left
                    // it.
                    if (m_angle_data.blesslist.Count > pick_return.pos)
                    {
                        CBlessData tmp = new CBlessData();
                        tmp.pos = pick_return.pos;
                        tmp.typeid = m_angle_data.blesslist[pick_return.pos];
                        m_angle_data.costblesslist.Clear();
                        m_angle_data.costblesslist.Add(tmp);
                    }
                    if (pick_return.angel.blesslist!=null)
                    {
                        // The server's list is kept as is, without a copy, and only when the reply
                        // has one.
                        m_angle_data.blesslist = pick_return.angel.blesslist;
                    }

                    m_angle_data.blessdebris = pick_return.angel.blessdebris;
                    m_angle_data.blessangel = pick_return.angel.blessangel;
                }
                SendAngelPickBlessResult();
                break;
            case GameMessage.GM_ANGEL_PICKALLBLESS_RETURN: //一键提取回调
                PBMessage.GM_PickAllBlessReturn pick_all_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_PickAllBlessReturn>(packet);
                if (m_angle_data != null)
                {
                    m_angle_data.result = pick_all_return.result;
                    // Must run before blesslist is replaced, because it reads the types at the
                    // picked positions from the old list.
                    GetCostBlessList(m_angle_data, pick_all_return.pos);
                    if (pick_all_return.angel != null)
                    {
                        m_angle_data.blessdebris = pick_all_return.angel.blessdebris;
                        m_angle_data.blessangel = pick_all_return.angel.blessangel;
                        m_angle_data.blesslist = pick_all_return.angel.blesslist;
                    }
                }
                SendAngelPickAllBlsesResult();
                break;
            case GameMessage.GM_BLESS_RETURN:
                PBMessage.GM_AllBlessInfo all_bless = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AllBlessInfo>(packet);

                // Each reply is a full snapshot: the dictionary is emptied and refilled, so
                // blessings missing from the reply disappear from the cache.
                if (m_all_bless == null)
                {
                    m_all_bless = new Dictionary<long, CBlessData>();
                }
                else
                {
                    m_all_bless.Clear();
                }
                
                if (all_bless.blesses != null)
                {
                    for (int i = 0; i < all_bless.blesses.Count; i++)
                    {
                        PBMessage.GM_BlessData gm_bless_data = all_bless.blesses[i];
                        if (gm_bless_data != null)
                        {
                            CBlessData bless_data = new CBlessData();
                            bless_data.gmid = gm_bless_data.gmid;
                            bless_data.level = gm_bless_data.level;
                            bless_data.exp = gm_bless_data.exp;
                            bless_data.islock = gm_bless_data.islock;
                            bless_data.typeid = gm_bless_data.blesstype;

                            // A gmid repeated in one reply keeps its last entry. pos and color are
                            // not filled here.
                            if (m_all_bless.ContainsKey(bless_data.gmid))
                            {
                                m_all_bless[bless_data.gmid] = bless_data;
                            }
                            else
                            {
                                m_all_bless.Add(bless_data.gmid, bless_data);
                            }
                        }
                    }
                }
                break;
            case GameMessage.GM_BLESS_EAT_RETURN:
                PBMessage.GM_BlessEatReturn eat_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_BlessEatReturn>(packet);
                if (m_bless_eat_return == null)
                {
                    m_bless_eat_return = new CBlessEatReturn();
                }
                // A new object is made per reply. On success this same instance is stored in
                // m_all_bless, so the view's result and the cache share it.
                m_bless_eat_return.bless_data = new CBlessData();
                m_bless_eat_return.result = eat_return.result;
                if (eat_return.dstblessdata != null)
                {
                    m_bless_eat_return.bless_data.exp = eat_return.dstblessdata.exp;
                    m_bless_eat_return.bless_data.level = eat_return.dstblessdata.level;
                    m_bless_eat_return.bless_data.gmid = eat_return.dstblessdata.gmid;
                    m_bless_eat_return.bless_data.typeid = eat_return.dstblessdata.blesstype;
                    m_bless_eat_return.bless_data.islock = eat_return.dstblessdata.islock;

                    // A failed eat still forwards the target's data to the view but leaves the
                    // cache alone. The cache is also skipped when no snapshot has arrived yet.
                    if (eat_return.result == (int)GS_ERROR_CODE.EBlessEat_Success)
                    {
                        if (m_all_bless != null)
                        {
                            if (m_all_bless.ContainsKey(eat_return.dstblessdata.gmid))
                            {
                                m_all_bless[eat_return.dstblessdata.gmid] = m_bless_eat_return.bless_data;
                            }
                            else
                            {
                                m_all_bless.Add(eat_return.dstblessdata.gmid, m_bless_eat_return.bless_data);
                            }
                        }
                    }
                }
                 
                SendBlessEatResult();
                break;
            case GameMessage.GM_BLESS_ONKEY_EAT_RETURN:
                PBMessage.GM_BlessEatAllReturn eat_all_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_BlessEatAllReturn>(packet);
                m_bless_eat_all_return = eat_all_return;
                // On success the target's entry in m_all_bless is replaced with a fresh object; on
                // failure only the raw reply is forwarded.
                if (m_bless_eat_all_return.result == (int)GS_ERROR_CODE.EBlessEat_Success)
                {
                    if (eat_all_return.dstblessdata != null)
                    {
                        CBlessData bless_data = new CBlessData();
                        bless_data.exp = eat_all_return.dstblessdata.exp;
                        bless_data.level = eat_all_return.dstblessdata.level;
                        bless_data.gmid = eat_all_return.dstblessdata.gmid;
                        bless_data.islock = eat_all_return.dstblessdata.islock;
                        bless_data.typeid = eat_all_return.dstblessdata.blesstype;

                        if (m_all_bless != null)
                        {
                            if (m_all_bless.ContainsKey(eat_all_return.dstblessdata.gmid))
                            {
                                m_all_bless[eat_all_return.dstblessdata.gmid] = bless_data;
                            }
                            else
                            {
                                m_all_bless.Add(eat_all_return.dstblessdata.gmid, bless_data);
                            }
                        }
                    }
                }

                SendBlessEatAllReturn();
                break;
            case GameMessage.GM_BLESS_USED_RETURN:
                PBMessage.GM_BlessUseReturn use_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_BlessUseReturn>(packet);
                // The code is forwarded unchanged; ShengHenEventManage treats 0 as success and
                // hides its detail popup.
                m_bless_equip_result = use_return.result;
                SendBlessEquipResult();
                break;
            case GameMessage.GM_BLESS_CANCEL_RETURN:
                PBMessage.GM_BlessCancelReturn cancel_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_BlessCancelReturn>(packet);
                // Handled like the equip reply; 0 also hides the detail popup.
                m_unload_result = cancel_return.result;
                SendBlessUnloadRetrun();
                break;
            case GameMessage.GM_BLESS_UNLOCK_PACKAGE_RETURN:
                PBMessage.GM_BlessPackageUnlockReturn unlock_package_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_BlessPackageUnlockReturn>(packet);
                m_bless_unlock_package_return = unlock_package_return.result;
                SendBlessUnlockPackageResult();
                break;
            case GameMessage.GM_LOCK_BLESS_RETURN:
                PBMessage.GM_LockBlessReturn lock_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_LockBlessReturn>(packet);
                // locked_bless_data stays null when the reply has no blessdata, and that null is what
                // the UI receives in bless_data.
                CBlessData locked_bless_data = null;
                // typeid is not copied here. GetBlessDataByGmid fills it from the bag object when
                // the entry is read.
                if (lock_return.blessdata != null)
                {
                    locked_bless_data = new CBlessData();
                    locked_bless_data.exp = lock_return.blessdata.exp;
                    locked_bless_data.level = lock_return.blessdata.level;
                    locked_bless_data.gmid = lock_return.blessdata.gmid;
                    locked_bless_data.islock = lock_return.blessdata.islock;
                }
                // The cache is updated only on success, but the view receives the result code
                // either way.
                if (lock_return.result == (int)GS_ERROR_CODE.ELockBless_Success)
                {
                    if (m_all_bless != null && lock_return.blessdata != null)
                    {
                        if (m_all_bless.ContainsKey(lock_return.blessdata.gmid))
                        {
                            m_all_bless[lock_return.blessdata.gmid] = locked_bless_data;
                        }
                        else
                        {
                            m_all_bless.Add(lock_return.blessdata.gmid, locked_bless_data);
                        }
                    }
                }
                if (m_lock_bless_result == null)
                {
                    m_lock_bless_result = new BlessInfo();
                }
                m_lock_bless_result.result = lock_return.result;
                m_lock_bless_result.bless_data = locked_bless_data;
                SendLockBlessReturn();
                break;
            case GameMessage.GM_UNLOCK__BLESS_RETURN:
                // Same as the lock case, but with the unlock success code and the
                // ReceiveUnLockBlessResult callback.
                PBMessage.GM_UnLockBlessReturn unlock_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_UnLockBlessReturn>(packet);
                CBlessData unlocked_bless_data = null;
                if (unlock_return.blessdata != null)
                {
                    unlocked_bless_data = new CBlessData();
                    unlocked_bless_data.exp = unlock_return.blessdata.exp;
                    unlocked_bless_data.level = unlock_return.blessdata.level;
                    unlocked_bless_data.gmid = unlock_return.blessdata.gmid;
                    unlocked_bless_data.islock = unlock_return.blessdata.islock;
                }
                if (unlock_return.result == (int)GS_ERROR_CODE.EUnLockBless_Success)
                {
                    if (m_all_bless != null && unlock_return.blessdata != null)
                    {
                        if (m_all_bless.ContainsKey(unlock_return.blessdata.gmid))
                        {
                            m_all_bless[unlock_return.blessdata.gmid] = unlocked_bless_data;
                        }
                        else
                        {
                            m_all_bless.Add(unlock_return.blessdata.gmid, unlocked_bless_data);
                        }
                    }
                }
                if (m_lock_bless_result == null)
                {
                    m_lock_bless_result = new BlessInfo();
                }
                m_lock_bless_result.result = unlock_return.result;
                m_lock_bless_result.bless_data = unlocked_bless_data;
                SendUnlockBlessReturn();
                break;
            case GameMessage.GM_DEBRISEXCHANGE_LIST:
                PBMessage.Gm_DebrisExchList exch_list = FTGameClient.DeserializeProtoBuf<PBMessage.Gm_DebrisExchList>(packet);
                if (m_exch_list == null)
                {
                    m_exch_list = new CDebrisExchlist();
                    // items is created together with the list object, so the Clear below always
                    // has a list to work on.
                    m_exch_list.items = new List<CDebrisWxchItem>();
                }
                else
                {
                    m_exch_list.items.Clear();
                }
                if (exch_list.item != null)
                {
                    // count is updated only when the reply has items. A reply without items keeps
                    // the previous count with an empty list.
                    m_exch_list.count = exch_list.count;
                    for (int i = 0; i < exch_list.item.Count; i++)
                    {
                        PBMessage.GM_DebrisExchItem tmp = exch_list.item[i];
                        if (tmp != null)
                        {
                            CDebrisWxchItem item = new CDebrisWxchItem();
                            item.blesstype = tmp.blesstype;
                            item.debrisnum = tmp.debrisnum;
                            m_exch_list.items.Add(item);
                        }
                    }
                }
                SendExchList();
                break;
            case GameMessage.GM_EXCHANGE_BLESS_RETURN:
                PBMessage.GM_ExchangeBlessReturn exchange_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ExchangeBlessReturn>(packet);
                if (m_exch_result == null)
                {
                    m_exch_result = new CExchangeBlessReturn();
                }
                m_exch_result.result = exchange_return.result;
                // When an exchange fails, blesstype and debrisnum keep the values of the previous
                // exchange.
                if (m_exch_result.result == (int)GS_ERROR_CODE.EDebrisExchangeBless_Success)
                {
                    m_exch_result.blesstype = exchange_return.blesstype;
                    m_exch_result.debrisnum = exchange_return.debrisnum;
                    if (m_angle_data != null)
                    {
                        m_angle_data.result = exchange_return.result;
                        // exchange_return.angel is read without a null check, so a successful exchange
                        // reply must carry angel data.
                        m_angle_data.blesslist = exchange_return.angel.blesslist;
                        m_angle_data.blessdebris = exchange_return.angel.blessdebris;
                        m_angle_data.blessangel = exchange_return.angel.blessangel;
                    }
                }
                SendExchResult();
                // After a successful exchange the cached list is sent again so the view can
                // redraw; it is not requested from the server again.
                if (m_exch_result.result == (int)GS_ERROR_CODE.EDebrisExchangeBless_Success)
                {
                    SendExchList();
                }
                break;
            default:
                return;
        }
    }

    //---------------------------------------------------
    //描述：判断天使祝福背包是否装满
    //---------------------------------------------------
    public bool JudgeIsFull()
    {
        if (m_angle_data != null && m_angle_data.blesslist != null)
        {
            // 16 or more counts as full; no angel data counts as not full.
            return m_angle_data.blesslist.Count >= MaxCount;
        }
        return false;
    }

    //---------------------------------------------------
    //描述：判断天使临时背包是否为空
    //---------------------------------------------------
    public bool JudgeIsEmpty()
    {
        if (m_angle_data != null && m_angle_data.blesslist != null)
        {
            return m_angle_data.blesslist.Count == 0;
        }
        // No angel data, or no list, counts as empty.
        return true;
    }

    //---------------------------------------------------
    //描述：获取天使临时背包里的道具个数
    //---------------------------------------------------
    public int GetCurrentBlessCount()
    {
        // Reads m_angle_data directly, so callers need angel data to have arrived first. -1 means
        // the list is missing.
        if (m_angle_data.blesslist != null)
        {
            return m_angle_data.blesslist.Count;
        }
        return -1;
    }

    //---------------------------------------------------
    //描述：向UI脚本传输天使数据
    //---------------------------------------------------
    private void SendAngelData()
    {
        if (m_angle_data != null)
        {
            // Callback names passed to updateView match method names on the registered views;
            // ShengHenEventManage registers four of them.
            updateView("ReceiveAngelData", m_angle_data);
        }
    }

    //---------------------------------------------------
    //描述：向UI脚本回传天使祝福结果
    //---------------------------------------------------
    private void SendAngelBlessResult()
    {
        if (m_angle_bless_return != null)
        {
            updateView("ReceieveAngelBlessResult", m_angle_bless_return);
        }
    }

    //---------------------------------------------------
    //描述：向UI回传VIP天使祝福结果
    //---------------------------------------------------
    private void SendVipAngelBlessResult()
    {
        if (m_angle_vip_return != null)
        {
            updateView("ReceiveVipAngelBlessResult", m_angle_vip_return);
        }
    }

    //---------------------------------------------------
    //描述：角色提取天使祝福的结果
    //---------------------------------------------------
    private void SendAngelPickBlessResult()
    {
        if (m_angle_data != null)
        {
            updateView("ReceivePickAngelBlessReturn", m_angle_data);
        }
    }

    //---------------------------------------------------
    //描述：向UI发送角色一键提取天使祝福结果
    //---------------------------------------------------
    private void SendAngelPickAllBlsesResult()
    {
        if (m_angle_data != null)
        {
            updateView("ReceivePickAllAngelBlessResult", m_angle_data);
        }
    }

   
    //---------------------------------------------------
    //描述：向UI发送角色吃祝福的结果
    //---------------------------------------------------
    private void SendBlessEatResult()
    {
        if (m_bless_eat_return != null)
        {
            updateView("ReceiveBlessEatResult", m_bless_eat_return);
        }
    }

    //---------------------------------------------------
    //描述：发送角色装备祝福的结果
    //---------------------------------------------------
    private void SendBlessEquipResult()
    {
        // Forwarded without a null check because the value is an int.
        updateView("ReceiveBlessEquipResult", m_bless_equip_result);
    }

    //---------------------------------------------------
    //描述：发送角色解锁祝福背包的结果
    //---------------------------------------------------
    private void SendBlessUnlockPackageResult()
    {
        updateView("ReceiveBlessUnlockPackageResult", m_bless_unlock_package_return);
    }

    //---------------------------------------------------
    //描述：发送道具兑换列表
    //---------------------------------------------------
    private void SendExchList()
    {
        if (m_exch_list != null)
        {
            updateView("ReceiveExchListResult", m_exch_list);
        }
    }

    //---------------------------------------------------
    //描述：发送兑换结果
    //---------------------------------------------------
    private void SendExchResult()
    {
        if (m_exch_result != null)
        {
            updateView("ReceiveExchResult", m_exch_result);
        }
    }


    private void SendBlessEatAllReturn()
    {
        if (m_bless_eat_all_return != null)
        {
            updateView("ReceiveBlessEatAllResult", m_bless_eat_all_return);
        }
    }

    private void SendBlessUnloadRetrun()
    {
        updateView("ReceiveBlessUnloadResult", m_unload_result);
    }

    private void SendLockBlessReturn()
    {
        if (m_lock_bless_result != null)
        {
            updateView("ReceiveLockBlessResult", m_lock_bless_result);
        }
    }

    private void SendUnlockBlessReturn()
    {
        if (m_lock_bless_result != null)
        {
            updateView("ReceiveUnLockBlessResult", m_lock_bless_result);
        }
    }

    //---------------------------------------------------
    //描述：获得当前位置下天使祝福的类型
    //---------------------------------------------------
    public int GetAngelDataByPos(int pos)
    {
        // Returns -1 both when no list is cached and when pos is at or past its end. pos is
        // expected to be 0 or more.
        if (m_angle_data == null || m_angle_data.blesslist == null)
        {
            return -1;
        }
        if (pos < m_angle_data.blesslist.Count)
        {
            return m_angle_data.blesslist[pos];
        }
        return -1;
    }



    //---------------------------------------------------
    //描述: 根据对象的GMID返回等级经验信息
    //---------------------------------------------------
    public CBlessData GetBlessDataByGmid(BagObject bag_obj)
    {
        // null here means the snapshot has not arrived, which is different from an unknown gmid.
        if (m_all_bless == null || bag_obj == null)
        {
            return null;
        }
        CBlessData data = null;
        if (!m_all_bless.ContainsKey(bag_obj.GMID))
        {
            // An unknown gmid gets a level 0, exp 0 object carrying the bag type; it is not added
            // to the cache.
            data = new CBlessData();
            data.typeid = (int)bag_obj.ObjetType;
            data.level = 0;
            data.exp = 0;
        }
        else
        {
            // The type is written into the cached entry first, which also fills entries stored by
            // lock replies without a type. The caller then gets a clone, so editing it leaves the
            // cache unchanged.
            m_all_bless[bag_obj.GMID].typeid = (int)bag_obj.ObjetType;
            data = m_all_bless[bag_obj.GMID].Clone() as CBlessData;
        }
        return data;
    }

    //------------------------------------------------
    //描述：获取酒神的所要提取的祝福道具列表
    //------------------------------------------------
    public void GetCostBlessList(CAngelData lastdata, List<int> pos_list)
    {
        // The positions come from the server reply, and each valid one becomes a CBlessData with
        // its type and position. For example, blesslist [5, 8, 2] with pos_list [2, 4] yields one
        // entry, type 2 at position 2, because 4 is past the end.
        if (lastdata == null || lastdata.blesslist == null || pos_list == null)
        {
            return;
        }
        if (lastdata.costblesslist == null)
        {
            lastdata.costblesslist = new List<CBlessData>();
        }
        else
        {
            // The list is cleared even when no position turns out to be valid, leaving it empty.
            lastdata.costblesslist.Clear();
        }
        for (int i = 0; i < pos_list.Count; i++)
        {
            int pos = pos_list[i];
            if (lastdata.blesslist.Count > pos)
            {
                CBlessData data = new CBlessData();
                data.typeid = lastdata.blesslist[pos];
                data.pos = pos;
                lastdata.costblesslist.Add(data);
            }
        }
    }
}
