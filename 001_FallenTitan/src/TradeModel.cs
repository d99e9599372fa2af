/*
 * Client-side state for a player-to-player trade. Trade notices from the Logic client are
 * deserialized in OnRecvMessage into local GM* objects. The latest begin message, offer content
 * and lock result are kept, and each notice is forwarded by name through updateView to the views
 * registered for it. Outgoing request, reply, cancel, lock and commit messages are built from
 * m_other_player_id and m_trade_msg, and are sent only when the Logic client exists. A begin-trade
 * notice opens the bag window and then the trade window, keeping the latter in m_bag_window so
 * cancel, failure and close can shut it. Handlers are registered in Start and removed on logout or
 * finalization.
 */
using UnityEngine;
using System;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class TradeModel : BaseModel
{
    #region command
    /// <summary>
    /// Only these commands reach OnRecvMessage; the switch also handles GM_REQUEST_TRADE and
    /// GM_REQUEST_TRADE_RETURN, which arrive only if their codes are registered here as well.
    /// </summary>
    static int[] COMMANDS =
    {
        (int)GameMessage.GM_NOTIFY_BEGIN_TRADE,
        (int)GameMessage.GM_NOTIFY_CANCEL_TRADE,
        (int)GameMessage.GM_TRADE_LOCK_RETURN,
        (int)GameMessage.GM_NOTIFY_TRADE_ITEM,
        (int)GameMessage.GM_NOTIFY_LOCK_TRADE,
        (int)GameMessage.GM_NOTIFY_CAN_COMMIT,
        (int)GameMessage.GM_NOTIFY_TRADE_UNLOCK,
        (int)GameMessage.GM_NOTIFY_COMMIT_TRADE,
        (int)GameMessage.GM_NOTIFY_TRADE_FAILED,
        (int)GameMessage.GM_NOTIFY_FINISH_TRADE
    };
    #endregion

    /// <summary>
    /// Filled by an incoming trade request (the inbox's accept hands on its player) or the profile's trade
    /// button, and read by the request reply and the commit message, so the commit names the partner.
    /// </summary>
    private int m_other_player_id = 0;
    /// <summary>
    /// Set only by the begin-trade notice. Later lock, commit and finish notices build their own
    /// objects and leave it alone, so its trade_id is the one that cancel and commit send. It is
    /// null until a begin-trade notice arrives.
    /// </summary>
    private GMTradeMessage m_trade_msg = null;
    private GMTradeContent m_trade_content = null;
    /// <summary>
    /// Replaced on each lock reply and handed to the views; this class does not read it again.
    /// </summary>
    private GMTradeLockFail m_trade_lock_result = null;

    /// <summary>
    /// Holds the window opened for "ui/scene_trade/ui", set in OpenBagWindowCallBack, not the bag
    /// window opened before it. CloseTradeWindow checks that it is present before sending a cancel.
    /// </summary>
    private GTWindow m_bag_window;

    public TradeModel(Model_Type model_id) : base(model_id) { }
    public GMTradeMessage TradeMsg
    {
        get { return m_trade_msg; }
    }
    public GMTradeContent TradeContent
    {
        get { return m_trade_content; }
    }
    public int OtherPlayerID
    {
        get { return m_other_player_id; }
        set { m_other_player_id = value; }
    }
    public GTWindow BagWindow
    {
        get { return m_bag_window; }
    }
    /// <summary>
    /// Removes the same handlers as OnPlayerLogout when the object is finalized.
    /// </summary>
    ~TradeModel() { UnRegisterMsg(); }
    /// <summary>
    /// Handlers are registered only here. If the Logic client does not exist when Start runs,
    /// RegisterMsg skips registration and no trade notice reaches OnRecvMessage.
    /// </summary>
    void Start()
    {
        base.Start ();
        RegisterMsg ();
    }

    /// <summary>
    /// Sends a cancel only while a trade window is held, so closing with no trade open tells the
    /// server nothing. The window is then closed through ref, which hands the manager the field
    /// itself.
    /// </summary>
    public void CloseTradeWindow()
    {
        if (m_bag_window)
        {
            SendTradeCancelMsg();
        }
        GTWindowManager.CloseWindow(ref m_bag_window);
    }

    public override void OnPlayerLogin()
    {
    }

    public override void OnPlayerLogout()
    {
        UnRegisterMsg();
    }

    /// <summary>
    /// Registration and removal use the same COMMANDS array and the same method, so they stay in
    /// step. A missing Logic client makes either call a no-op.
    /// </summary>
    void RegisterMsg()
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
            gameClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

    void UnRegisterMsg()
    {
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
            gameClient.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

    /// <summary>
    /// Each case deserializes the packet as the protobuf type its command carries. Where a
    /// client-side GM* type exists, the fields are copied into it, and the result is handed to the
    /// matching Notify method. Commands without a case fall through the switch and do nothing.
    /// </summary>
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        if (this == null) return;
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            //收到请求交易消息
            case GameMessage.GM_REQUEST_TRADE:
                GM_RequestTrade request_trade_msg = FTGameClient.DeserializeProtoBuf<GM_RequestTrade>(packet);
                m_other_player_id = request_trade_msg.peerid;
                NotifyRequestTrade(request_trade_msg.peerid);
                break;

            //收到请求交易返回消息
            case GameMessage.GM_REQUEST_TRADE_RETURN:
                GM_RequestTradeReturn request_trade_result_msg = FTGameClient.DeserializeProtoBuf<GM_RequestTradeReturn>(packet);
                NotifyRequestTradeResult(request_trade_result_msg.result);
                break;

            //开始交易
            case GameMessage.GM_NOTIFY_BEGIN_TRADE:
                GM_TradeMessage begin_trade_msg = FTGameClient.DeserializeProtoBuf<GM_TradeMessage>(packet);
                // A new object replaces any earlier one, so a second begin notice moves cancel and
                // commit to the new trade id.
                m_trade_msg = new GMTradeMessage();
                m_trade_msg.peer_id = begin_trade_msg.peerid;
                m_trade_msg.trade_id = begin_trade_msg.tradeid;
                NotifyBeginTrade(m_trade_msg);
                break;

            //取消交易
            case GameMessage.GM_NOTIFY_CANCEL_TRADE:
                // The body is parsed and discarded; the cancel view update carries no data.
                FTGameClient.DeserializeProtoBuf<GM_TradeMessage>(packet);
                NotifyCancelTrade();
                break;

            //ret 锁定结果
            case GameMessage.GM_TRADE_LOCK_RETURN:
                GM_TradeLockFail lock_result_msg = FTGameClient.DeserializeProtoBuf<GM_TradeLockFail>(packet);
                // Copies result, packid and grid; TradeUIEvent reads only result to pick its
                // prompt.
                m_trade_lock_result = new GMTradeLockFail();
                m_trade_lock_result.result = lock_result_msg.result;
                m_trade_lock_result.packid = lock_result_msg.packid;
                m_trade_lock_result.grid = lock_result_msg.grid;
                NotifyTradeLockResult(m_trade_lock_result);
                break;

            //收到交易物品消息
            case GameMessage.GM_NOTIFY_TRADE_ITEM:
                GM_TradeContent trade_content_pdata = FTGameClient.DeserializeProtoBuf<GM_TradeContent>(packet);
                // The whole offer is rebuilt from each notice rather than merged, so a notice
                // listing two items leaves exactly two in TradeContent. The seal flag is copied
                // too, for the partner's item display.
                m_trade_content = new GMTradeContent();
                m_trade_content.tradeid = trade_content_pdata.tradeid;
                m_trade_content.silver = trade_content_pdata.silver;
                m_trade_content.items = new System.Collections.Generic.List<GMTradeItem>();
                foreach (var item in trade_content_pdata.item)
                {
                    GMTradeItem m_item = new GMTradeItem();
                    m_item.type = item.type;
                    m_item.packid = item.packid;
                    m_item.grid = item.grid;
                    m_item.gmid = item.gmid;
                    m_item.count = item.count;
                    m_item.seal = item.seal;
                    m_trade_content.items.Add(m_item);
                }
                NotifyTradeItem(m_trade_content);
                break;

            //收到锁定通知
            case GameMessage.GM_NOTIFY_LOCK_TRADE:
                GM_TradeMessage notify_lock_msg = FTGameClient.DeserializeProtoBuf<GM_TradeMessage>(packet);
                // Lock, can-commit, unlock, commit and finish each wrap peerid and tradeid in a
                // fresh object that is not stored. Views compare its peer_id with the local role
                // to tell which side acted.
                GMTradeMessage lock_msg = new GMTradeMessage();
                lock_msg.peer_id = notify_lock_msg.peerid;
                lock_msg.trade_id = notify_lock_msg.tradeid;
                NotifyLockTrade(lock_msg);
                break;

            //收到可确认消息
            case GameMessage.GM_NOTIFY_CAN_COMMIT:
                GM_TradeMessage notify_can_commit_msg = FTGameClient.DeserializeProtoBuf<GM_TradeMessage>(packet);
                GMTradeMessage can_commit_msg = new GMTradeMessage();
                can_commit_msg.peer_id = notify_can_commit_msg.peerid;
                can_commit_msg.trade_id = notify_can_commit_msg.tradeid;
                NotifyCanCommit(can_commit_msg);
                break;

            //收到解锁消息
            case GameMessage.GM_NOTIFY_TRADE_UNLOCK:
                GM_TradeMessage notify_unlock_msg = FTGameClient.DeserializeProtoBuf<GM_TradeMessage>(packet);
                GMTradeMessage unlock_msg = new GMTradeMessage();
                unlock_msg.peer_id = notify_unlock_msg.peerid;
                unlock_msg.trade_id = notify_unlock_msg.tradeid;
                NotifyTradeUnlock(unlock_msg);
                break;

            //收到确认交易消息
            case GameMessage.GM_NOTIFY_COMMIT_TRADE:
                GM_TradeMessage notify_commit_msg = FTGameClient.DeserializeProtoBuf<GM_TradeMessage>(packet);
                GMTradeMessage commit_msg = new GMTradeMessage();
                commit_msg.peer_id = notify_commit_msg.peerid;
                commit_msg.trade_id = notify_commit_msg.tradeid;
                NotifyCommitTrade(commit_msg);
                break;

            //收到确认交易失败
            case GameMessage.GM_NOTIFY_TRADE_FAILED:
                // The raw protobuf goes straight to NotifyTradeFailed, which reads only its
                // result.
                GM_TradeCommitFail notify_commit_fail_msg = FTGameClient.DeserializeProtoBuf<GM_TradeCommitFail>(packet);
                NotifyTradeFailed(notify_commit_fail_msg);
                break;

            //收到完成交易消息
            case GameMessage.GM_NOTIFY_FINISH_TRADE:
                GM_TradeMessage notify_finish_msg = FTGameClient.DeserializeProtoBuf<GM_TradeMessage>(packet);
                GMTradeMessage finish_msg = new GMTradeMessage();
                finish_msg.peer_id = notify_finish_msg.peerid;
                finish_msg.trade_id = notify_finish_msg.tradeid;
                NotifyFinishTrade(finish_msg);
                break;
        }
    }

    //发送请求交易消息
    void SendRequestTradeMsg()
    {
        // Addressed to m_other_player_id, so OtherPlayerID has to be set before this is sent.
        GM_RequestTrade msg = new GM_RequestTrade();
        msg.peerid = m_other_player_id;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
            gameClient.SendProtoBuf<GM_RequestTrade>((int)GameMessage.GM_REQUEST_TRADE, msg);
    }

    //发送请求交易结果消息
    void SendRequestTradeResultMsg(int result)
    {
        // result is 0 for accept and 1 for decline, as chosen in OnClickTradeCallBack.
        GM_RequestTradeReturn result_msg = new GM_RequestTradeReturn();
        result_msg.peerid = m_other_player_id;
        result_msg.result = result;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
            gameClient.SendProtoBuf<GM_RequestTradeReturn>((int)GameMessage.GM_REQUEST_TRADE_RETURN, result_msg);
    }

    //发送取消交易消息
    void SendTradeCancelMsg()
    {
        // Unlike commit, the cancel names the local role as peerid. The trade id comes from
        // m_trade_msg, so a begin-trade notice must have arrived first.
        GM_TradeMessage msg = new GM_TradeMessage();
        msg.peerid = FTPlayerLocal.roleInfo.m_RoleID;
        msg.tradeid = m_trade_msg.trade_id;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
            gameClient.SendProtoBuf<GM_TradeMessage>((int)GameMessage.GM_TRADE_CANCEL, msg);
    }

    //发送交易锁定消息
    void SendTradeLockMsg(GMTradeContent trade_content)
    {
        // GetMyItems leaves the content null when the silver text fails to parse; a null content
        // sends nothing.
        if (trade_content == null) return;
        GM_TradeContent msg = new GM_TradeContent();
        msg.silver = trade_content.silver;
        msg.tradeid = trade_content.tradeid;
        // Each item copies count, gmid, grid, packid and type; seal is not sent.
        if (trade_content.items != null)
        {
            foreach (var item in trade_content.items)
            {
                GM_TradeItem m_item = new GM_TradeItem();
                m_item.count = item.count;
                m_item.gmid = item.gmid;
                m_item.grid = item.grid;
                m_item.packid = item.packid;
                m_item.type = item.type;
                msg.item.Add(m_item);
            }
        }
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
            gameClient.SendProtoBuf<GM_TradeContent>((int)GameMessage.GM_TRADE_LOCK, msg);
    }

    //发送交易确认消息
    void SendTradeCommitMsg()
    {
        // Names the partner from m_other_player_id and the trade from m_trade_msg, so both a
        // partner id and a begin-trade notice are needed before commit.
        GM_TradeMessage msg = new GM_TradeMessage();
        msg.peerid = m_other_player_id;
        msg.tradeid = m_trade_msg.trade_id;
        FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (gameClient != null)
            gameClient.SendProtoBuf<GM_TradeMessage>((int)GameMessage.GM_TRADE_COMMIT, msg);
    }

    void ReceiveRequestTrade(int other_player_id)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // Shows a fixed localized prompt. Its buttons reach OnClickTradeCallBack, which replies to
        // the partner stored in m_other_player_id.
        GTWindowManager.DialogBox(scene, Localization.Localize("trade request"),
            GTDialog.DialogStyle.OKCancel, OnClickTradeCallBack);
    }

    public void OnClickTradeCallBack(GTDialog dialog, GTDialog.Action action)
    {
        // Only OK accepts; Cancel and any other action send the decline code 1.
        if (action == GTDialog.Action.OK)
        {
            SendRequestTradeResultMsg(0);
        }
        else
        {
            SendRequestTradeResultMsg(1);
        }
    }

    void ReceiveRequestTradeResult(int result)
    {
        // 0 means success and shows nothing. Any other code picks a localized prompt, for example
        // result 3 looks up "trade result 3".
        if (result == 0)
        {
            return;
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("trade result " + result));
    }

    void ReceiveBeginTrade(GMTradeMessage trade_msg)
    {
        // When the bag window is not open it is opened first, and the trade window is opened from
        // its callback. When the bag is already open, the same callback runs at once with null, so
        // the trade window always follows the bag.
        if (!GTWindowManager.GetWinState("ui_scene_role_info_BAG"))
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene,"ui/scene_role_info/BAG", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenWindowCallBack);
        }
        else
        {
            OpenWindowCallBack(null);
        }
    }

    void OpenWindowCallBack(GTWindow window)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // The opened window reaches m_bag_window only through OpenBagWindowCallBack. Views receive
        // GetTradeOpenValue true straight after the request is made.
        GTWindowManager.OpenWindow(scene, "ui/scene_trade/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowTrade), OpenBagWindowCallBack);
        SetBagWindow(true);
    }

    void OpenBagWindowCallBack(GTWindow window)
    {
        m_bag_window = window;
    }

    private void SetBagWindow(bool tradeEnable)
    {
        // Sent true when the trade window is requested, and false from TradeUIEvent.OnDestroy
        // through notifyfunction. Views registered under GetTradeOpenValue receive the flag.
        updateView("GetTradeOpenValue", tradeEnable);
    }

    void NotifyRequestTrade(int other_player_id)
    {
        ReceiveRequestTrade(other_player_id);
    }

    void NotifyRequestTradeResult(int result)
    {
        updateView("ReceiveRequestTradeResult", result);
    }

    void NotifyBeginTrade(GMTradeMessage trade_msg)
    {
        // The windows are requested before the ReceiveBeginTrade view update goes out.
        ReceiveBeginTrade(trade_msg);
        updateView("ReceiveBeginTrade", trade_msg);
    }

    void NotifyCancelTrade()
    {
        updateView("ReceiveCancelTrade", null);
    }

    void NotifyTradeLockResult(GMTradeLockFail lock_result)
    {
        updateView("ReceiveTradeLockResult", lock_result);
    }

    void NotifyTradeItem(GMTradeContent trade_content)
    {
        updateView("ReceiveTradeItem", trade_content);
    }

    void NotifyLockTrade(GMTradeMessage trade_msg)
    {
        updateView("ReceiveLockTrade", trade_msg);
    }

    void NotifyCanCommit(GMTradeMessage trade_msg)
    {
        updateView("ReceiveCanCommit", trade_msg);
    }

    void NotifyTradeUnlock(GMTradeMessage trade_msg)
    {
        updateView("ReceiveTradeUnlock", trade_msg);
    }

    void NotifyCommitTrade(GMTradeMessage trade_msg)
    {
        updateView("ReceiveCommitTrade", trade_msg);
    }

    void NotifyTradeFailed(GM_TradeCommitFail pdata)
    {
        if (pdata == null) return;
        // The prompt key is the result appended to "trade fail ", so result 2 gives "trade fail
        // 2".
        string tag = pdata.result.ToString().Insert(0, "trade fail ");
        PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize(tag));
        // Closes the window without sending a cancel message, unlike CloseTradeWindow.
        GTWindowManager.CloseWindow(ref m_bag_window);        
    }

    void NotifyFinishTrade(GMTradeMessage trade_msg)
    {
        updateView("ReceiveFinishTrade", trade_msg);
    }
}
