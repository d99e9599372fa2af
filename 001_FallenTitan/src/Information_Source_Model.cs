/*
 * Model that subscribes to logic-client network messages about friend requests, team invites,
 * trades, union invites and system messages. It decodes each packet, stores the result in
 * Information_Source_Manager and asks views to refresh through "UpdateInformationList". Handlers
 * are registered in Start and unregistered in OnDestroy with the same command array, and logout
 * clears the manager. Private request methods send friend, union, refuse and remove-message
 * packets, and trade packets either show prompts or open the trade window followed by the bag
 * window.
 */
using UnityEngine;

using PBMessage;
using ZalveFen;
using FallenTitan;

public class Information_Source_Model : BaseModel
{
    /// <summary>
    /// Cached logic client. Each request method fetches it again, so it always holds the latest
    /// client returned by the manager.
    /// </summary>
    private FTGameClient m_Client = null;

    public Information_Source_Model() : 
        base(Model_Type.Model_Information_Source)
    {
    }

    //net command

    private static int[] COMMANDS = {
                                        (int)GameMessage.GM_PLAYER_GET_ADD_FRIEND_REQUEST_FROM_OTHER,//查看好友申请
                                        (int)GameMessage.GM_NOTIFYINVIDE_JOIN,  //查看部队请求
                                        (int)GameMessage.GM_RETURN_JOINROOM,
                                        (int)GameMessage.GM_JOINTEAM_RETURN,
                                        (int)GameMessage.GM_GS_SEND_ADD_FRIEND_NOTIFY,
                                        //过场请求
                                        (int)GameMessage.GM_REQUEST_TRADE,
                                        (int)GameMessage.GM_REQUEST_TRADE_RETURN,
                                        //公会
                                        (int)GameMessage.GM_INVITE_ME_JOIN_GANG_RETURN,

                                        (int)GameMessage.GM_SEND_ALL_MESSAGE,
                                        (int)GameMessage.GM_SEND_NEW_MESSAGE,

                                    };

    //hook 
    void Start()
    {
        // The base class starts before handlers are registered.
        base.Start();
        InitNetWorkCommand();
    }

    void InitNetWorkCommand()
    {
        // If the logic client does not exist yet, no handler is registered and Start does not try
        // again.
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    public override void OnPlayerLogout()
    {
        // Logout empties every stored notification.
        Information_Source_Manager.GetInstance().ClearAllInformation();
    }

    void OnDestroy()
    {
        if (m_Client != null)
        {
            // A new delegate bound to the same method and instance compares equal to the
            // registered one under delegate equality.
            m_Client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    public override void OnPlayerLogin()
    {

    }

    private void RequestAllAddedFriendAndReplyInfor()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            // The request has no body; only the command id is sent.
            m_Client.SendMessageEmpty((int)GameMessage.GM_GET_ADD_FRIEND_INFO_REQUEST);
        }
    }

    private void RequestAllAddedUnion()
    {
        GM_RoleIdRequest msg = new GM_RoleIdRequest();
        // The request carries the local player's role id.
        msg.roleId = FTPlayerLocal.roleInfo.m_RoleID;

        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null) {
            m_Client.SendProtoBuf<GM_RoleIdRequest>((int)GameMessage.GM_INVITE_ME_JOIN_GANG_REQUEST, msg);
        }
    }

    private void RequestRefuseUnionInvite(RequestUnionData data){
        GM_refuseRequest msg = new GM_refuseRequest();
        msg.roleId = data.playerid;
        msg.gangGmid = data.gangGmid;
        // The refuse flag comes from the stored invite's refuseflag, which is 0 unless a caller
        // sets it.
        msg.flag = data.refuseflag;
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<GM_refuseRequest>((int)GameMessage.GM_REFUSE_REQUEST, msg);
        }
    }

    private void RequestRemoveSysteminfo(long id)
    {
        GM_RemoveMessage msg = new GM_RemoveMessage();
        msg.id = id;
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<GM_RemoveMessage>((int)GameMessage.GM_REMOVE_MESSAGE, msg);
        }
    }

    //net command receive
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Commands outside the switch fall through with no action.
        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_PLAYER_GET_ADD_FRIEND_REQUEST_FROM_OTHER:
                ProcessInviteAddFriendRecv(packet);
                break;
            case GameMessage.GM_GS_SEND_ADD_FRIEND_NOTIFY:
                ProcessAddFriendFinalResultRecv(packet);
                break;
            case GameMessage.GM_NOTIFYINVIDE_JOIN:
                ProcessInviteTeamRecv(packet);
                break;
            case GameMessage.GM_RETURN_JOINROOM:
                ProcessJoinRoomRecv(packet);
                break;
            case GameMessage.GM_JOINTEAM_RETURN:
                ProcessJoinTeamRecv(packet);
                break;
            //过场请求
            case GameMessage.GM_REQUEST_TRADE:
                {
                    // Store first, then refresh, so the view reads the updated trade list.
                    GM_RequestTrade trademsg = FTGameClient.DeserializeProtoBuf<GM_RequestTrade>(packet);
                    Information_Source_Manager.GetInstance().StoreTradeplayerData(trademsg);
                    updateView("UpdateInformationList", null);
                }
                break;
            case GameMessage.GM_REQUEST_TRADE_RETURN:
                {
                    GM_RequestTradeReturn result = FTGameClient.DeserializeProtoBuf<GM_RequestTradeReturn>(packet);
                    ReceiveRequestTradeResult(result);
                }
                break;

            case GameMessage.GM_NOTIFY_BEGIN_TRADE:
                {
                    // Copies the peer and trade ids into a GMTradeMessage before opening the trade
                    // window.
                    GM_TradeMessage gmmsg = FTGameClient.DeserializeProtoBuf<GM_TradeMessage>(packet);
                    GMTradeMessage msg = new GMTradeMessage();
                    msg.peer_id = gmmsg.peerid;
                    msg.trade_id = gmmsg.tradeid;
                    ReceiveBeginTrade(msg);
                }
                break;

            case GameMessage.GM_INVITE_ME_JOIN_GANG_RETURN:
                ProcessInviteMeInUnionRecv(packet);
                break;

            case GameMessage.GM_SEND_ALL_MESSAGE:
                ProcessSystemAllInfoRecv(packet);
                break;
            case GameMessage.GM_SEND_NEW_MESSAGE:
                ProcessSystemNewInfoRecv(packet);
                break;
        }
    }

    private void ProcessSystemAllInfoRecv(GTNetPacket packet)
    {
        SM_MessageSourceAllRecord msg = FTGameClient.DeserializeProtoBuf<SM_MessageSourceAllRecord>(packet);
        if (msg != null)
        {
            // A packet with record_count 0 is ignored, so previously stored system messages stay
            // in place.
            if (msg.record_count > 0)
            {
                Information_Source_Manager.GetInstance().StoreSystemAllData(msg.record);
                updateView("UpdateInformationList", null);
            }
        }
    }

    private void ProcessSystemNewInfoRecv(GTNetPacket packet)
    {
        GM_NewMessage msg = FTGameClient.DeserializeProtoBuf<GM_NewMessage>(packet);
        if (msg != null)
        {
            // The new message is appended to the stored list rather than replacing it.
            Information_Source_Manager.GetInstance().StoreSystemNewdata(msg);
            updateView("UpdateInformationList", null);
        }
    }

    private void ProcessInviteMeInUnionRecv(GTNetPacket packet)
    {
        GM_AllInviteData msg = FTGameClient.DeserializeProtoBuf<GM_AllInviteData>(packet);
        if (msg != null)
        {
            Information_Source_Manager.GetInstance().StoreUnionInviteData(msg);
            updateView("UpdateInformationList", null);
        }
    }

    //好友通知
    private void ProcessInviteAddFriendRecv(GTNetPacket packet) {
        GM_ADDFriendPack msg = FTGameClient.DeserializeProtoBuf<GM_ADDFriendPack>(packet);
        if (msg != null)
        {
            Information_Source_Manager.GetInstance().StoreFriendData(msg);
            updateView("UpdateInformationList", null);
        }
    }

    private void ProcessAddFriendFinalResultRecv(GTNetPacket packet)
    {
        // Flag 1 shows the "addfriend_tip 11" text and any other value shows "addfriend_tip 12",
        // each prefixed with the friend's name. This result is only shown as a prompt and is not
        // stored.
        GM_ADDFriendPack msg = FTGameClient.DeserializeProtoBuf<GM_ADDFriendPack>(packet);
        if(msg.add_f_flag == 1){
            string tip = msg.add_f_name + Localization.Localize("addfriend_tip 11");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, tip);
        }else{
            string tip = msg.add_f_name + Localization.Localize("addfriend_tip 12");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, tip);
        }
    }

    //队伍邀请通知
    private void ProcessInviteTeamRecv(GTNetPacket packet)
    {
        GM_NotifyPlayerJoin msg = FTGameClient.DeserializeProtoBuf<GM_NotifyPlayerJoin>(packet);
        if (msg != null)
        {
            // The server's role, team and level values are cast to int before being stored.
            RequestTeamData data = new RequestTeamData();
            data.playerid = (int)msg.roleID;
            data.team_id = (int)msg.teamID;
            data.name = msg.name;
            data.level = (int)msg.level;

            Information_Source_Manager.GetInstance().StoreTeamData(data);
            updateView("UpdateInformationList", null);
        }
    }

    //允许进入队伍后通知
    private void ProcessJoinRoomRecv(GTNetPacket packet)
    {
        // The packet is decoded, but nothing is done with it.
        GM_TeamResult msg = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(packet);
        if (msg != null)
        {
        }
    }

    //允许加入队伍后通知
    private void ProcessJoinTeamRecv(GTNetPacket packet)
    {
        // The packet is decoded, but nothing is done with it.
        GM_TeamResult msg = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(packet);
        if (msg != null)
        {

        }
    }

    //过场子模块

    /// <summary>
    /// 发送交易请求的返回消息。
    /// </summary>
    /// <param name="result"></param>
    private void SendRequestTradeResultMsg(GM_RequestTradeReturn result)
    {
        // Echoes the peer id and result into a new message sent under the same command id it was
        // received with.
        GM_RequestTradeReturn result_msg = new GM_RequestTradeReturn();
        result_msg.peerid = result.peerid;
        result_msg.result = result.result;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_RequestTradeReturn>((int)GameMessage.GM_REQUEST_TRADE_RETURN, result_msg);
        }
    }

    /// <summary>
    /// 收到发起交易的返回。
    /// </summary>
    private void ReceiveRequestTradeResult(GM_RequestTradeReturn pdata)
    {
        // Result 0 prompts "trade_send_msg" only when the peer is not the local player. Any other
        // result builds the localization key from the number, e.g. result 3 looks up "trade result
        // 3".
        if (pdata.result == 0)
        {
            if (FTPlayerLocal.roleInfo.m_RoleID != pdata.peerid)
            {
                string message = Localization.Localize("trade_send_msg");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
            }
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("trade result " + pdata.result));
        }
    }

    /// <summary>
    /// 等到请求交易。
    /// </summary>
    private void ReceiveBeginTrade(GMTradeMessage trade_msg)
    {
        // The trade window opens on the Window layer in the character manager's scene; its
        // callback then opens the bag window.
        GTScene scene = FTCharacterManager.GetManager().GetScene();

        GTWindowManager.OpenWindow(scene, "ui/scene_trade/ui",
                GTWindow.WindowLayer.Window,
                typeof(FTWindowTrade), new GTWindowManager.OpenWindowCallback(OpenWindowCallBack));
    }

    private void OpenWindowCallBack(GTWindow window)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();

        // Opened only after the trade window's callback, so the bag window appears alongside the
        // trade window.
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/bagui", GTWindow.WindowLayer.Window,
                typeof(FTwindowforopen), new GTWindowManager.OpenWindowCallback(OpenBagWindowCallBack));
    }

    private void OpenBagWindowCallBack(GTWindow window)
    {

    }

}
