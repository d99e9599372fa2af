/*
 * Client-side arena ladder model: it sends ladder requests to the logic server and turns the
 * replies into view updates. Start registers OnRecvMessage on the logic client for every id in
 * COMMANDS, and binds the ladder unlock button to openwindow. OnRecvMessage switches on the packet
 * command and passes the packet to one Process method. Each Process method deserializes a protobuf
 * reply, returns quietly if that gives null, and otherwise calls updateView with a named action,
 * or sends follow-up requests, or fills the ChallengerInfo singleton. The Send methods issue
 * requests whose replies return through that same switch.
 */
using System;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class Arena_info_model : BaseModel
{
    /// <summary>
    /// The same array is used to register and to unregister. An id added here also needs a case in
    /// OnRecvMessage, or its packets fall into the default branch and are dropped.
    /// </summary>
    private static int[] COMMANDS = new int[]{
        (Int32)GameMessage.GM_RETURN_LADDER,
        (Int32)GameMessage.GM_RETURN_REPORT,
        (Int32)GameMessage.GM_RETURN_CHALLENGE,
        (Int32)GameMessage.GM_RETURN_CHALLENGE_RESULT,
        (Int32)GameMessage.GM_REQUEST_KILLCD_RETURN,
        (Int32)GameMessage.GM_RETURN_ADDCHALLENGENUM,
        (Int32)GameMessage.GM_RETURN_TOPLIST,
        (Int32)GameMessage.GM_ROLE_BASEINFO_RETURN,
        (Int32)GameMessage.GM_RETURN_GETLADDERREWARD,
        (Int32)GameMessage.GM_NOTIFY_REWARD_PRESTIGE,
    };
    /// <summary>
    /// Last battle result, stored by SaveBattleresult. ProcessGetPrestige pairs it with the
    /// prestige value, so it must be saved before that notice arrives; otherwise the default false
    /// is shown.
    /// </summary>
    private bool m_result;
    /// <summary>
    /// Passed to the battle window as its open-effect flag in OpenArenaCallback and exposed through
    /// getifopen. Start resets it to false, and only SaveOpen sets it.
    /// </summary>
    private bool m_openjjc;
    public Arena_info_model()
        : base(Model_Type.Model_Arena)
    {

    }

    /// <summary>
    /// The base start runs first. If the logic client is absent, no handler is registered and this
    /// model receives no arena replies.
    /// </summary>
    void Start()
    {
        base.Start();
        InitNetWorkCommand();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
        // A click on the ladder entry of the unlock list opens the battle window.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_LADDER, openwindow);
        m_openjjc = false;
    }

    /// <summary>
    /// Opens jjc_battle as a subwindow in the current scene. OpenArenaCallback runs once the window
    /// exists.
    /// </summary>
    void openwindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(
            scene,
            "ui/scene_fb_battle/jjc_battle",
            GTWindow.WindowLayer.SubWindow,
            typeof(FTwindowforopen),
            OpenArenaCallback
            );
    }

    /// <summary>
    /// Same window call for the Arena_ui prefab, but without a callback, so no close delegate or
    /// open-effect flag is applied.
    /// </summary>
    void OpenArenaUi()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(
            scene,
            "ui/scene_fb_battle/Arena_ui",
            GTWindow.WindowLayer.SubWindow,
            typeof(FTwindowforopen));
    }

    /// <summary>
    /// The close delegate is always set. The flag is applied only if the window carries a
    /// Ui_Event_JJC component.
    /// </summary>
    void OpenArenaCallback(GTWindow wind)
    {
        GTWindowManager.SetCloseDelegate(wind);
        Ui_Event_JJC jjc = wind.GetComponent<Ui_Event_JJC>();
        if (jjc != null)
        {
            jjc.setif_openeffect = m_openjjc;
        }
    }
    /// <summary>
    /// Unity calls this when the model is destroyed; it removes the handlers registered in Start.
    /// </summary>
    void OnDestroy()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Called from Start, which also registers the same handler with the same command array
    /// directly.
    /// </summary>
    private void InitNetWorkCommand()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void Update()
    {

    }

    /// <summary>
    /// Each Send method looks up the logic client and sends a single request; the empty ones carry
    /// only the message id. They expect the logic client to exist when called.
    /// </summary>
    void SendArenaListMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        // The reply, GM_RETURN_LADDER, reaches ProcessLadderReturn and is shown through
        // ShowWaitForChallenge.
        client.SendMessageEmpty((Int32)GameMessage.GM_REQUEST_LADDER);
    }

    void SendTopListMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        // The id is spelled REQURST in the enum. Its reply, GM_RETURN_TOPLIST, is shown through
        // ShowRank.
        client.SendMessageEmpty((Int32)GameMessage.GM_REQURST_TOPLIST);
    }
    void SendClearCdMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        client.SendMessageEmpty((Int32)GameMessage.GM_REQUEST_KILLCD);
    }

    void SendPurchasePkCountMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        client.SendMessageEmpty((Int32)GameMessage.GM_REQUEST_ADDCHALLENGENUM);
    }
    /// <summary>
    /// Names the role to fight. The reply, GM_RETURN_CHALLENGE, is handled by ProcessTakeChallenge.
    /// </summary>
    void SendStartChallengeMsg(UInt32 roleid)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        SendtakeChallenge sendtakeChallenge = new SendtakeChallenge();

        sendtakeChallenge.targetRoleID = roleid;
        client.SendProtoBuf(
            (Int32)GameMessage.GM_REQUEST_CHALLENGE, sendtakeChallenge
            );
    }

    /// <summary>
    /// Copies only the result code and the target role id from challengeresult into the outgoing
    /// message.
    /// </summary>
    void SendChallengeResultMsg(challengeresult chall_result)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        SendChallengeResult sendresult = new SendChallengeResult();

        sendresult.result = chall_result.result;
        sendresult.targetRoleID = chall_result.targetRoleid;
        client.SendProtoBuf(
           (Int32)GameMessage.GM_REQUEST_CHALLENGE_RESULT,sendresult
            );
    }

    void SendReportMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        client.SendMessageEmpty((Int32)GameMessage.GM_REQUEST_REPORT);
    }

    void SendChallengerInfo(UInt32 roleid)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        GM_RoleIdRequest request = new GM_RoleIdRequest();

        // The UInt32 id is narrowed to int. In the default unchecked context, ids above
        // int.MaxValue become negative.
        request.roleId = (int)roleid;
        client.SendProtoBuf(
            (Int32)GameMessage.GM_CHECK_ROLEINFO_REQUEST,request
            );
    }

    void SendGetReward()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        client.SendMessageEmpty((Int32)GameMessage.GM_REQUEST_GETLADDERREWARD);
    }
    private void SaveBattleresult(bool result)
    {
        m_result = result;
    }

    private void SaveOpen(bool open)
    {
        m_openjjc = open;
    }

    public bool getifopen
    {
        get { return m_openjjc; }
    }
    /// <summary>
    /// Every received id is logged first. Ids without a case are ignored.
    /// </summary>
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage msgId = (GameMessage)packet.command;

        Helper.Log(msgId);
        switch (msgId)
        {
            case GameMessage.GM_RETURN_LADDER:
                ProcessLadderReturn(packet);
                break;
            case GameMessage.GM_RETURN_REPORT:
                ProcessLadderReport(packet);
                break;
            case GameMessage.GM_RETURN_CHALLENGE:
                ProcessTakeChallenge(packet);
                break;
            case GameMessage.GM_RETURN_CHALLENGE_RESULT:
                ProcessTakeChallengeResult(packet);
                break;
            case GameMessage.GM_REQUEST_KILLCD_RETURN:
                ProcessKillCd(packet);
                break;
            case GameMessage.GM_RETURN_ADDCHALLENGENUM:
                ProcessPurchasePKCount(packet);
                break;
            case GameMessage.GM_RETURN_TOPLIST:
                ProcessShowRank(packet);
                break;
            case GameMessage.GM_ROLE_BASEINFO_RETURN:
                ProcessSaveChallengerInfo(packet);
                break;
            case GameMessage.GM_RETURN_GETLADDERREWARD:
                ProcessGetReward(packet);
                break;
            case GameMessage.GM_NOTIFY_REWARD_PRESTIGE:
                ProcessGetPrestige(packet);
                break;
            default:
                break;

        }
    }

    void ProcessLadderReturn(GTNetPacket packet)
    {
        ladderList queryInfoResponse = FTGameClient.DeserializeProtoBuf<ladderList>(packet);
        if (queryInfoResponse == null)
        {
            return;
        }
        updateView("ShowWaitForChallenge", queryInfoResponse);
    }

    /// <summary>
    /// A zero result means success and triggers ClearCdTime with no data. Any other code goes to
    /// ShowChallengeResult along with the reply. ProcessPurchasePKCount follows the same rule,
    /// using PurchasePkCountSuccess for success.
    /// </summary>
    void ProcessKillCd(GTNetPacket packet)
    {
        ChallengeResult killCDResponse = FTGameClient.DeserializeProtoBuf<ChallengeResult>(packet);

        if (killCDResponse == null)
        {
            return;
        }

        if (killCDResponse.result != 0)
        {
            updateView("ShowChallengeResult", killCDResponse);
        }
        else
        {
            updateView("ClearCdTime",null);
        }
    }

    void ProcessPurchasePKCount(GTNetPacket packet)
    {
        ChallengeResult purchasePkCountResponse = FTGameClient.DeserializeProtoBuf<ChallengeResult>(packet);

        if (purchasePkCountResponse == null)
        {
            return;
        }

        if (purchasePkCountResponse.result != 0)
        {
            updateView("ShowChallengeResult", purchasePkCountResponse);
        }
        else
        {
            updateView("PurchasePkCountSuccess",null);
        }
    }

    void ProcessShowRank(GTNetPacket packet)
    {
        LadderTopList queryRankResponse = FTGameClient.DeserializeProtoBuf<LadderTopList>(packet);

        if(queryRankResponse == null)
        {
            return;
        }

        // Only the topPlayer list reaches the view, not the whole reply.
        updateView("ShowRank", queryRankResponse.topPlayer);
    }

    void ProcessLadderReport(GTNetPacket packet)
    {
        ladderReportList queryReportResponse = FTGameClient.DeserializeProtoBuf<ladderReportList>(packet);

        if(queryReportResponse == null)
        {
            return;
        }

        // Only the reports list is passed on.
        updateView("ChangeToLocalReportList",queryReportResponse.reports);
    }

    /// <summary>
    /// Only a nonzero result reaches the view. On success this method makes no update; the outcome
    /// is reported later through GM_RETURN_CHALLENGE_RESULT.
    /// </summary>
    void ProcessTakeChallenge(GTNetPacket packet)
    {
        ChallengeResult challengeResponse = FTGameClient.DeserializeProtoBuf<ChallengeResult>(packet);

        if(challengeResponse == null)
        {
            return;
        }

        if(challengeResponse.result != 0)
        {
            updateView("ShowChallengeResult", challengeResponse);
        }
    }

    /// <summary>
    /// On success, reports and ladder are requested again so both show the new standings; on
    /// failure the view gets the reply, whose result it prompts.
    /// </summary>
    void ProcessTakeChallengeResult(GTNetPacket packet)
    {
        ChallengeResult challengeResultResponse = FTGameClient.DeserializeProtoBuf<ChallengeResult>(packet);

        if(challengeResultResponse == null)
        {
            return;
        }

        if (challengeResultResponse.result == 0)
        {
            SendReportMsg();
            SendArenaListMsg();
        }
        else
        {
            updateView("ShowChallengeResult", challengeResultResponse);
        }
    }

    /// <summary>
    /// The data goes to the ChallengerInfo singleton rather than to the view. Code that reads that
    /// singleton sees it once InitData returns.
    /// </summary>
    void ProcessSaveChallengerInfo(GTNetPacket packet)
    {
        GM_CheckRoleInfo info = FTGameClient.DeserializeProtoBuf<GM_CheckRoleInfo>(packet);
        if (info == null)
        {
            return;
        }
        ChallengerInfo challenger_info = ChallengerInfo.getinstance();
        challenger_info.InitData(info);

    }

    void ProcessGetReward(GTNetPacket packet)
    {
        LadderRewardResult result = FTGameClient.DeserializeProtoBuf<LadderRewardResult>(packet);
        if (result == null)
        {
            return;
        }
        // Passes only the result field of the reply to GetRewardCallBack.
        updateView("GetRewardCallBack", result.result);
    }
    
    /// <summary>
    /// Combines the server's prestige value with the locally stored m_result. The pair is sent to
    /// ShowResult as a single arena_result.
    /// </summary>
    void ProcessGetPrestige(GTNetPacket packet)
    {
        LadderSendPrestige result = FTGameClient.DeserializeProtoBuf<LadderSendPrestige>(packet);
        if (result == null)
        {
            return;
        }
        arena_result aresult = new arena_result();
        aresult.prestige = result.value;
        aresult.success = m_result;
        updateView("ShowResult", aresult);
    }
}
