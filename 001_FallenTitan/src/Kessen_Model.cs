/*
 * Connects the top-fight screen to the game server. Start first registers one handler on the logic
 * client for every id in COMMANDS, then registers the button that opens the window. OnRecvMessage
 * picks a handler by packet command. Each handler deserializes a protobuf payload and passes it to
 * updateView under a string key. For example, "timeSecondsStart" is both the key Kessen_RightRole
 * registers and the name of its method. Fight results instead go to Kessen_Manage. Request methods
 * send empty-bodied messages, and OnDestroy removes the handler with the same array and delegate.
 */
using UnityEngine;


public class Kessen_Model : BaseModel
{
    public Kessen_Model()
        : base(Model_Type.Model_Kessen)
    {
    }

    /// <summary>
    /// One array serves both registration and unregistration, so the two calls always cover the
    /// same ids; ids with no case in OnRecvMessage reach its default branch and are ignored there.
    /// </summary>
    private int[] COMMANDS = new int[]{
        (int) GameMessage.GM_RETURN_PVPINFO,
        (int) GameMessage.GM_RETURN_PVPMATCH,
        (int) GameMessage.GM_RETURN_PVPMATCH_RESULT,
        (int) GameMessage.GM_SEND_PVP_RESULT,
        (int) GameMessage.GM_REQUEST_BUY_VIP_REQUEST,
        (int) GameMessage.GM_NOTIFY_BATTLEENDTIME,
        (int) GameMessage.GM_NOTIFY_BATTLEENDTIME,
        (int) GameMessage.GM_NOTIFY_BAGFULL_CANTPICK,
        (int) GameMessage.GM_RETURN_BUY_TOPFIGHT_TIME,
        (int) GameMessage.GM_TOPFIGHT_RANKLIST_RETURN
    };
    //注册观察者
    void Start()
    {
        // The base start runs before networking is set up, and the button is bound last.
        base.Start();
        InitNetWorkCommand();
        // openWindows becomes the click action for the NPG_TOPDUEL unlock entry of the main UI.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_TOPDUEL, openWindows);
    }

    /// <summary>
    /// On logout only chat and system messages are cleared; no top-fight state is held here to
    /// reset.
    /// </summary>
    public override void OnPlayerLogout()
    {
        ChannelManage.GetInterface().ClearChatMessage();
        SystemMessage.ClearSystemMessage();
    }

    //打开窗口
    private void openWindows()
    {
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();

        // Opens the window on the SubWindow layer of whichever scene is current at click time,
        // with Kessenwindow as its component type.
        ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_kessen/ui" , GTWindow.WindowLayer.SubWindow, typeof(Kessenwindow) ) ;
    }

    #region Net
    /// <summary>
    /// Cached logic client; every request method reassigns it, and OnDestroy unregisters from the
    /// last value it holds.
    /// </summary>
    FallenTitan.FTGameClient m_client = null ;
    private void InitNetWorkCommand()
    {
        // If the logic client is missing, nothing is registered and no server reply reaches this
        // model.
        m_client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    private void OnDestroy()
    {
        if (m_client != null)
        {
            // Must pass the same array and delegate used in InitNetWorkCommand so the same
            // handlers are removed.
            m_client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    //通知服务器请求数据
    public delegate void SendPVPFightResult(PVPTopFightResult m_result);
    public SendPVPFightResult m_dele_SendPVPFightResult = null;
    private void RequestRoleInfo()
    {
        // The client is fetched again on every request; if it is missing, the request is dropped
        // without notice.
        m_client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_REQUEST_PVPINFO);
        }
    }
    //通知服务器请求数据
    private void RequestMarryPVPinfo()
    {
        m_client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_REQUEST_PVPMATCH);
        }
    }

    //玩家自己选择更换对手发送
    private void RequestSend()
    {
        m_client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_REQUEST_CANEL_PVPMATCH);
            // The view is told "MarryBreakInfo" with a null payload right after the cancel is
            // sent, without waiting for any server reply.
            updateView("MarryBreakInfo", null);
        }
    }

    //通知服务器请求数据
    private void BuyRequestMarryPVPinfo()
    {
        m_client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            m_client.SendMessageEmpty((int)GameMessage.GM_REQUEST_BUY_TOPFIGHT_TIME);
        }
    }


    private void OnRecvMessage(FallenTitan.FTGameClient cliter, ZalveFen.GTNetPacket packet)
    {
        // The raw packet command is cast to GameMessage, so one handler serves every registered
        // id.
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_RETURN_PVPINFO:
                CollectRoleInfo(packet);
                break;
            case GameMessage.GM_RETURN_PVPMATCH:
                CollectEnemyInfo(packet);
                break;
            case GameMessage.GM_RETURN_PVPMATCH_RESULT:
                CollectEnemyResult(packet);
                break;
            case GameMessage.GM_SEND_PVP_RESULT:
                CollectEnemyFightResult(packet);
                break;
            case GameMessage.GM_RETURN_BUY_TOPFIGHT_TIME:
                BuyTopNumber(packet);
                break;
            case GameMessage.GM_NOTIFY_BATTLEENDTIME:
                FightGameTime(packet);
                break;
            case GameMessage.GM_TOPFIGHT_RANKLIST_RETURN:
                getRankList(packet);
                break;
            default:           
                break;
        }
    }


    private void CollectRoleInfo(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_TopFightInfo info = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_TopFightInfo>(packet);
        // A failed deserialization is not forwarded, so views never get a null role-info payload
        // from here.
        if (info != null)
        {
            updateView("UpdateRoleInfo", info);
        }
    }

    //查看服务器发送的玩家信息
    private void CollectEnemyInfo(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_StartMatch info = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_StartMatch>(packet);
        if (info == null)
            return;
        updateView("UpdateEnemyInfoTime", info);
    }

    //查看服务器回参
    private void CollectEnemyResult(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_FightMatchResult info = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_FightMatchResult>(packet);
        if (info != null)
        {
            updateView("UpdateEnemyInfoList", info);
        }
    }

    //对战结果协议
    private void CollectEnemyFightResult(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_TopFightResult info = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_TopFightResult>(packet);
        // Fight results bypass updateView and go straight to Kessen_Manage.SeverRoleInfo.
        Kessen_Manage.GetInstance().SeverRoleInfo(info);
    }

    //购买次数
    private void BuyTopNumber(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_BuyTopFightTimeRet info = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_BuyTopFightTimeRet>(packet);
        updateView("BuyReturnInfo", info);
    }

    private void FightGameTime(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_NotifyBattleEndTime info = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyBattleEndTime>(packet);
        // The payload's timelast field drives the countdown in Kessen_RightRole.timeSecondsStart.
        updateView("timeSecondsStart", info);
    }

    //发送通知有包满了
    private void BagFullMateril(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_BagFullNotify info = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_BagFullNotify>(packet);
        if (info != null)
        {
            // "BagFullCapion" matches the key Kessen_RightRole registers in Awake and its method
            // of that name.
            updateView("BagFullCapion", info);
        }
    }

    //排行榜发送
    private void requestRankList()
    {
        m_client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (m_client != null)
        {
            // The reply arrives as GM_TOPFIGHT_RANKLIST_RETURN and is handled by getRankList.
            m_client.SendMessageEmpty((int)GameMessage.GM_TOPFIGHT_RANKLIST_REQUEST);
        }
    }

    //返回排行榜
    private void getRankList(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_TopFightRank info = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_TopFightRank>(packet);
        // Only a successfully deserialized rank list is passed on under "recieveRankList".
        if (null != info) 
            updateView("recieveRankList", info);
    }
    #endregion 
}
