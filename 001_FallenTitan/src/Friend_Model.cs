/*
 * Keeps the player's friend, nearby-player and blacklist data in step with the logic server and
 * drives the friend UI from it. Request methods send messages on the logic client. Replies come
 * back through one handler registered for every command in COMMANDS, and OnRecvMessage passes each
 * one to a Process method. That method stores the result in FriendManager or shows a localized
 * prompt, then refreshes views by name through updateView. The handler is registered in Start and
 * re-registered on login, and it is removed on logout and destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class Friend_Model : BaseModel
{
    public Friend_Model() : base(Model_Type.Model_Friend) { }
    /// <summary>
    /// The client the handler is registered on and the one each request is sent with. Every Request
    /// method overwrites it with a fresh lookup, so unregister calls act on whatever client it
    /// holds at that moment.
    /// </summary>
    FTGameClient m_Client = null;
    /// <summary>
    /// The same array is passed to both RegisterMessageHandler and UnRegisterMessageHandler, so
    /// both calls cover the same commands. A command listed here is only delivered: it also needs a
    /// case in OnRecvMessage, or the switch drops it.
    /// </summary>
    private static int[] COMMANDS = new int[] {
        (int)GameMessage.GM_GS_SEND_FRIEND_DATA_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_NEARBY_DATA_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_BLACKLIST_DATA_TO_CLIENT,
        (int)GameMessage.GM_ADD_FRIEND_REQUEST_RESULT,
        (int)GameMessage.GM_GS_SEND_ADD_FRIEND_NOTIFY,
        (int)GameMessage.GM_GS_SEND_FRIEND_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_DELETE_FRIEND_RETURN_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_ADD_BLACKLIST_RETURN_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_BLACKLIST_TO_CLIENT,
        (int)GameMessage.GM_GS_SEND_DELETE_BLACKLIST_RETURN_TO_CLIENT,
        (int)GameMessage.GM_FRIEND_ONLINE_TO_CLIENT,
        (int)GameMessage.GM_FRIEND_FB_TO_CLIENT,
        (int)GameMessage.GM_GET_PLAYER_LIST_RETURN,
        (int)GameMessage.GM_ADD_LIST_FRIENDS_RETURN,
        (int)GameMessage.GM_GET_PLAYER_ID_BY_NAME_RETURN
    };

    /// <summary>
    /// base.Start runs before the handler is registered. The friend entry button in UIMain is also
    /// bound here, so clicking it calls OpenFriendWindow.
    /// </summary>
    void Start()
    {
        base.Start();
        InitNetWorkCommand();

        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_FRIEND, new UIMain.OnUIMainButtonClick(OpenFriendWindow));
    }

    /// <summary>
    /// Unregistering from the current m_Client first means the handler is added afresh on the
    /// client fetched for this session. The friend list and blacklist are then requested, and their
    /// replies fill FriendManager through ProcessAllFriendKindListRecv. The nearby list is not
    /// requested at login.
    /// </summary>
    public override void OnPlayerLogin()
    {
        if (m_Client != null) {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
        InitNetWorkCommand();
        RequestFriendInfor();
        RequestBlacklistFriendInfor();
    }

    /// <summary>
    /// Cached friend layers are cleared before unregistering, so no stale data survives into the
    /// next login. Until OnPlayerLogin runs again, server friend messages are not handled.
    /// </summary>
    public override void OnPlayerLogout()
    {
        FriendManager.GetInstance().ClearAllFriendLayerInfo();
        if (m_Client != null) {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Opens the friend UI prefab as a sub window of the current character scene, with
    /// FTWindowFriend as its window class.
    /// </summary>
    public void OpenFriendWindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_friend/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowFriend));
    }

    #region 友情系统部分,包括添加友情，删除友情，友情搜索
    /// <summary>
    /// If the logic client is not available yet, nothing is registered and m_Client stays null.
    /// </summary>
    void InitNetWorkCommand()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null) {
            m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void OnDestroy()
    {
        if (m_Client != null) {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Friend, nearby and blacklist requests carry no body. Each reply arrives as the matching
    /// SEND_*_DATA_TO_CLIENT command and lands in ProcessAllFriendKindListRecv.
    /// </summary>
    void RequestFriendInfor()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null) {
            m_Client.SendMessageEmpty((int)GameMessage.GM_GS_GET_FRIEND_REQUEST_FROM_CLIENT);
        }
    }

    void RequestNearbyFriendInfor()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null) {
            m_Client.SendMessageEmpty((int)GameMessage.GM_GS_GET_NEARBY_REQUEST_FROM_CLIENT);
        }
    }

    void RequestBlacklistFriendInfor()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null) {
            m_Client.SendMessageEmpty((int)GameMessage.GM_GS_GET_BLACKLIST_REQUEST_FROM_CLIENT);
        }
    }

    void RequestAllAddedFriendAndReplyInfor()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null) {
        }
    }

    /// <summary>
    /// Wraps the target player id in GM_Request. The server's verdict comes back as
    /// GM_ADD_FRIEND_REQUEST_RESULT and is shown as a "friend_tip" prompt.
    /// </summary>
    void RequestAddFriend(int player_id)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        var request = new PBMessage.GM_Request();
        request.request = player_id;
        if (m_Client != null) {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((int)GameMessage.GM_ADD_FRIEND_REQUEST, request);
        }
    }

    /// <summary>
    /// Copies the three fields of the received pack into a new one and sends it as the answer to an
    /// add-friend request. add_f_flag is forwarded unchanged.
    /// </summary>
    void RequestResponseAddFriend(PBMessage.GM_ADDFriendPack pdata)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        var temp = new PBMessage.GM_ADDFriendPack();
        temp.add_f_playerid = pdata.add_f_playerid;
        temp.add_f_friendid = pdata.add_f_friendid;
        temp.add_f_flag = pdata.add_f_flag;
        if (m_Client != null) {
            m_Client.SendProtoBuf<PBMessage.GM_ADDFriendPack>((int)GameMessage.GM_ASK_ADD_FRIEND_REQUEST_ANSWER, temp);
        }
    }

    /// <summary>
    /// The reply, GM_GS_SEND_DELETE_FRIEND_RETURN_TO_CLIENT, carries the removed id, and
    /// ProcessDeleteFriendRecv removes that id from FriendManager.
    /// </summary>
    void RequestDeleteFriend(int player_id)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        var request = new PBMessage.GM_Request();
        request.request = player_id;
        if (m_Client != null) {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((int)GameMessage.GM_GS_GET_DELETE_FRIEND_REQUEST_FROM_CLIENT, request);
        }
    }

    /// <summary>
    /// Two replies can follow: a result code that goes to the same prompt handler as add-friend,
    /// and GM_GS_SEND_BLACKLIST_TO_CLIENT, whose player id is moved into the blacklist by
    /// ProcessAddBlacklistRecv.
    /// </summary>
    void RequestAddBlacklist(int player_id)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        var request = new PBMessage.GM_Request();
        request.request = player_id;
        if (m_Client != null) {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((int)GameMessage.GM_GS_GET_ADD_BLACKLIST_REQUEST_FROM_CLIENT, request);
        }
    }

    /// <summary>
    /// The reply carries the removed id and is handled by ProcessDeleteBlacklistRecv.
    /// </summary>
    void RequestDeleteBlacklist(int player_id)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        var request = new PBMessage.GM_Request();
        request.request = player_id;
        if (m_Client != null) {
            m_Client.SendProtoBuf<PBMessage.GM_Request>((int)GameMessage.GM_GS_GET_DELETE_BLACKLIST_REQUEST_FROM_CLIENT, request);
        }
    }
    //获取待添加好友列表
    void RequestAddNewPlayer()
    {
        // Asks for candidate players to add. The reply GM_GET_PLAYER_LIST_RETURN is handled by
        // ProcessGetAddFriendList.
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null) {
            m_Client.SendMessageEmpty((int)GameMessage.GM_GET_PLAYER_LIST_REQUEST);
        }
    }

    void RequestAddPlayerList(PBMessage.GM_AddPlayerList player_list)
    {
        // A null list sends nothing.
        if(player_list == null)
            return;
        // The new object is replaced at once by the argument, so the caller's own list instance is
        // what gets serialized and sent.
        PBMessage.GM_AddPlayerList request = new PBMessage.GM_AddPlayerList();
        request = player_list;
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendProtoBuf<PBMessage.GM_AddPlayerList>((int)GameMessage.GM_ADD_LIST_FRIENDS_REQUEST, request);
        }
    }

    void RequestSearchPlayerInfo(string playername)
    {
        // Search is by name only. The reply GM_GET_PLAYER_ID_BY_NAME_RETURN is handled by
        // ProcessSearchPlayerRecv.
        var request = new PBMessage.GM_GetPlayerID();
        request.name = playername;
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null) {
            m_Client.SendProtoBuf<PBMessage.GM_GetPlayerID>((int)GameMessage.GM_GET_PLAYER_ID_BY_NAME_REQUEST, request);
        }
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Commands without a case fall through and are ignored. The three full-list commands
        // differ only in the Friend_layer they store into. The add-friend result and the
        // add-blacklist return share one handler, because both carry a GM_Result code.
        switch (packet.command) {
            case (int)GameMessage.GM_GS_SEND_FRIEND_DATA_TO_CLIENT:
                ProcessAllFriendKindListRecv(packet, Friend_layer.MyFriend);
                break;
            case (int)GameMessage.GM_GS_SEND_NEARBY_DATA_TO_CLIENT:
                ProcessAllFriendKindListRecv(packet, Friend_layer.NearPlayer);
                break;
            case (int)GameMessage.GM_GS_SEND_BLACKLIST_DATA_TO_CLIENT:
                ProcessAllFriendKindListRecv(packet, Friend_layer.Blacklist);
                break;
            case (int)GameMessage.GM_GET_PLAYER_ID_BY_NAME_RETURN:
                ProcessSearchPlayerRecv(packet);
                break;
            case (int)GameMessage.GM_ADD_FRIEND_REQUEST_RESULT:
                ProcessAddFriendAndBlcaklistResponseResultRecv(packet);
                break;
            case (int)GameMessage.GM_GS_SEND_FRIEND_TO_CLIENT:
                ProcessAddNewFriendRecv(packet);
                break;
            case (int)GameMessage.GM_GS_SEND_DELETE_FRIEND_RETURN_TO_CLIENT:
                ProcessDeleteFriendRecv(packet);
                break;
            case (int)GameMessage.GM_GS_SEND_ADD_BLACKLIST_RETURN_TO_CLIENT:
                ProcessAddFriendAndBlcaklistResponseResultRecv(packet);
                break;
            case (int)GameMessage.GM_GS_SEND_DELETE_BLACKLIST_RETURN_TO_CLIENT:
                ProcessDeleteBlacklistRecv(packet);
                break;
            case (int)GameMessage.GM_GS_SEND_BLACKLIST_TO_CLIENT:
                ProcessAddBlacklistRecv(packet);
                break;
            case (int)GameMessage.GM_FRIEND_ONLINE_TO_CLIENT:
                ProcessFriendOnlineStateRecv(packet);
                break;
            case (int)GameMessage.GM_FRIEND_FB_TO_CLIENT:
                ProcessFriendDungeonStateRecv(packet);
                break;
            case (int)GameMessage.GM_GET_PLAYER_LIST_RETURN:
                ProcessGetAddFriendList(packet);
                break;
            case (int)GameMessage.GM_ADD_LIST_FRIENDS_RETURN:
                ProcessAddFriendResult(packet);
                break;
        }

    }
    #endregion

    #region PackedMessageHandling
    /// <summary>
    /// A packet that fails to deserialize, or has a null friends list, changes nothing and
    /// refreshes nothing. Otherwise the whole list for the layer is stored, then the display, list
    /// and count views are refreshed. For example, a GM_GS_SEND_BLACKLIST_DATA_TO_CLIENT packet is
    /// stored under Friend_layer.Blacklist.
    /// </summary>
    void ProcessAllFriendKindListRecv(GTNetPacket packet, Friend_layer layer)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_PlayerFriendPack>(packet);
        if (data != null && data.friends != null) {
            FriendManager.GetInstance().StoreDataByLayer(data, layer);
            updateView("UpdateDisplayer", null);
            updateView("UpdateFriendList", null);
            updateView("UpdateFriendCount", null);
        }
    }

    void ProcessSearchPlayerRecv(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf <PBMessage.GM_GetResult>(packet);
        if (data != null) {
            // A result of 0 means the player was found and their role data is stored for display.
            // Any other code picks a prompt text by key, so code 2 looks up "friend_search 2".
            if (data.m_result == 0) {
                FriendManager.GetInstance().StoreSearchPlayerData(data.roledata);
                updateView("UpdateDisplayer", null);
            } else {
                var temp = Localization.Localize("friend_search " + data.m_result);
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp);
            }
        }
    }

    void ProcessAddFriendAndBlcaklistResponseResultRecv(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        // The prompt text key is "friend_tip " followed by the result code, so result 5 looks up
        // "friend_tip 5". Only the count view is refreshed here, because list changes arrive as
        // separate pushes.
        var temp = Localization.Localize("friend_tip " + data.m_Result.ToString());
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp);
        updateView("UpdateFriendCount", null);
    }

    void ProcessAddNewFriendRecv(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Friend>(packet);
        // The whole GM_Friend record goes to FriendManager, which adds it, and then the display
        // and count views are refreshed.
        FriendManager.GetInstance().UpdateInfoAfterAddFriend(data);
        updateView("UpdateDisplayer", null);
        updateView("UpdateFriendCount", null);
    }

    void ProcessDeleteFriendRecv(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_DeleteId>(packet);
        FriendManager.GetInstance().UpdateInfoAfterDeleteFriend(data.deleteid);
        updateView("UpdateDisplayer", null);
        updateView("UpdateFriendCount", null);
    }

    void ProcessAddBlacklistRecv(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Friend>(packet);
        // Only the id is taken from the GM_Friend payload. FriendManager works out the blacklist
        // move from that id alone.
        FriendManager.GetInstance().UpdateInfoAfterAddBlacklist(data.id);
        updateView("UpdateDisplayer", null);
        updateView("UpdateFriendCount", null);
    }

    void ProcessDeleteBlacklistRecv(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_DeleteId>(packet);
        FriendManager.GetInstance().UpdateInfoAfterDeleteBlacklist(data.deleteid);
        updateView("UpdateDisplayer", null);
        updateView("UpdateFriendCount", null);
    }

    void ProcessFriendOnlineStateRecv(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FriendLoginState>(packet);
        // Online state changes no counts, so only the display view is refreshed. The dungeon-state
        // handler below follows the same pattern.
        FriendManager.GetInstance().UpdateFriendOnlineState(data);
        updateView("UpdateDisplayer", null);
    }

    void ProcessFriendDungeonStateRecv(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FriendFBState>(packet);
        FriendManager.GetInstance().UpdateFriendDungeonState(data);
        updateView("UpdateDisplayer", null);
    }

    void ProcessGetAddFriendList(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_PlayerDataList>(packet);
        // Three outcomes. A negative leftFriendCount shows the "addfriend_tip 13" prompt.
        // Otherwise a nonzero count stores the candidates under Friend_layer.AddPlayerlist, with
        // no view refresh in this method. Otherwise a prompt says no more friends can be added:
        // leftFriendCount 0 with count 0 ends here.
        if (data.leftFriendCount < 0) {
            var temp = Localization.Localize("addfriend_tip 13");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp);
        }
        else if (data.count != 0) {
            FriendManager.GetInstance().StoreAddPlayerData(data, Friend_layer.AddPlayerlist);
        }
        else {
            var temp = Localization.Localize("cannot_addmore_friend");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp);
        }

    }

    void ProcessAddFriendResult(GTNetPacket packet)
    {
        var data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
        // Only success, code 0, shows a prompt, "friend_tip 0". Any other result produces no
        // feedback here.
        if (data.m_Result == 0) {
            var temp = Localization.Localize("friend_tip 0");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp);
        }
    } 
    #endregion

    #region for other module
    /// <summary>
    /// Unlike the other updateView calls, this one passes data: the dictionary FriendManager
    /// returns for argument 1 goes to views as the UpdateFriendList payload.
    /// </summary>
    public void SendFriendDataToTeam()
    {
        Dictionary<int, FriendData> temp = FriendManager.GetInstance().GetFriendInfo(1);
        updateView("UpdateFriendList", temp);
    }
    #endregion
}
