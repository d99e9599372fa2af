/*
 * Model behind the leaderboard. On Start it registers one network handler on the logic client for
 * rank-list, gang-rank and own-gang replies, and binds the leaderboard unlock button to open the
 * rank window. Each reply is deserialized and pushed to registered views by name through
 * updateView. Requests go out through SendRequestRankInfo and SendRequestUnionInfo, which the view
 * names as strings in its notifyfunction calls. On logout the network handler is removed again.
 */
using UnityEngine;
using PBMessage;
using FallenTitan;
using ZalveFen;


public class RankModel:BaseModel
{
    /// <summary>
    /// Commands routed to OnRecvMessageUnion. The same array is passed both to register and to
    /// unregister, so both calls cover identical commands.
    /// </summary>
    private static int[] COMMANDS_RANK =
    {
        (int)GameMessage.GM_REQUEST_RANKLIST_RETURN,
        (int)GameMessage.GM_MY_GANG_INFO_RETURN,
        (int)GameMessage.GM_RETURN_GANGRANK
    };


    /// <summary>
    /// Last own-gang reply received, kept so SendMyUnionInfo can push it to views.
    /// </summary>
    private GM_MyGang m_mygang_info;
    public RankModel(Model_Type  modelid):base(modelid)
    {

    }

    void Start()
    {
        base.Start();
        InitCommand();

        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_LEADERBROAD, this.OpenWindow);
    }

    public override void OnPlayerLogout()
    {
        UnRegisterMsg();
    }

    public void OpenWindow()
    {
        GTScene secne = FTCharacterManager.GetManager().GetScene();
        // Opens the rank UI as a sub-window on the character's current scene, with FTWindowNewRank
        // as its window component. RankUIEvent looks that component up to close the window.
        GTWindowManager.OpenWindow(secne, "ui/scene_rank/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNewRank));
        
    }
    void InitCommand()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // If the logic client is missing when Start runs, no handler is registered and no rank
            // replies reach this model.
            client.RegisterMessageHandler(COMMANDS_RANK, OnRecvMessageUnion);
        }
    }

    void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS_RANK, OnRecvMessageUnion);
        }
    }

    void SendRequestRankInfo(int rankType)
    {
        GM_RequestRank value = new GM_RequestRank();
        value.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
        // Rank types sent by RankUIEvent's tabs are 0 for power, 1 for level and 2 for equipment.
        // The reply's m_RankType is read back by the view to choose its layout.
        value.m_RankType = rankType;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<GM_RequestRank>((int)GameMessage.GM_REQUEST_RANKLIST, value);

    }

    void SendRequestUnionInfo()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Sent with no body. The union view is filled only once a GM_RETURN_GANGRANK reply arrives
        // in OnRecvMessageUnion.
        client.SendMessageEmpty((int)GameMessage.GM_OPEN_GANG_REQUEST);
    }

    void OnRecvMessageUnion(FTGameClient client, GTNetPacket packet)
    {
        // Each reply is deserialized to its own message type. A null result is dropped without
        // notifying views, and any command outside the three registered ones falls to default and
        // is ignored.
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_REQUEST_RANKLIST_RETURN:
                {
                    GM_RankListReturn rankreturn = FTGameClient.DeserializeProtoBuf<GM_RankListReturn>(packet);
                    if (rankreturn != null)
                    {
                        updateView("updateRankInfo", rankreturn);
                    }
                    break;
                }
            case GameMessage.GM_RETURN_GANGRANK:
                {
                    GM_GangRank unionreturn = FTGameClient.DeserializeProtoBuf<GM_GangRank>(packet);
                    if (unionreturn != null)
                    {
                        updateView("updateUnionRankInfo", unionreturn);
                    }
                    break;
                }
            case GameMessage.GM_MY_GANG_INFO_RETURN:
                {
                    GM_MyGang data = FTGameClient.DeserializeProtoBuf<GM_MyGang>(packet);
                    if (data != null)
                    {
                        // The data is cached before it is pushed, so SendMyUnionInfo sends the
                        // most recently received own-gang info.
                        m_mygang_info = data;
                        SendMyUnionInfo();
                    }
                    break;
                }
            default:
                break;
        }
    }
    void SendMyUnionInfo()
    {
        updateView("SetMyUnionInfo",m_mygang_info);
    }
}
