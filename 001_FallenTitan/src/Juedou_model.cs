/*
 * Client model for the juedou mode. Pressing the NPG_COLOSSEUM button sends a join request.
 * OnRecvMessage dispatches replies on the logic connection to handlers that decode the protobuf
 * body and pass it to the view under a fixed name. The join reply also stores the remaining wait
 * time in m_time, which copylasttime later forwards to the view. Report and relive requests go out
 * as empty messages with their own ids.
 */
using FallenTitan;
using ZalveFen;
using UnityEngine;
public class Juedou_model : BaseModel
{
    public delegate   void LastTime(uint lasttime);
    /// <summary>
    /// Remaining wait time from the last join reply; it stays 0 until a reply arrives.
    /// </summary>
    public uint m_time = 0;
    public Juedou_model()
        : base(Model_Type.Model_JueDou)
    {
    }
    /// <summary>
    /// Replies handled by OnRecvMessage; OnDestroy unregisters the same set.
    /// </summary>
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_RETURN_JOIN_QUNPI,
        (int)GameMessage.GM_NOTIFY_QUNPIREALTIME_REPORT,
        (int)GameMessage.GM_NOTIFY_QUNPIBATTLE_RESULT,
        (int)GameMessage.GM_RETURN_QUNPI_RELIVE,
    };

    public void registerLastTimeDelegate(LastTime del)
    {
    }


    void Start()
    {
        base.Start();
        // The button handler is registered in Start, so the join request can only be sent after
        // this model has started.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_COLOSSEUM, GoToJuedou);
        InitNetWorkCommand();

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
    /// Unity calls this when the model is destroyed; it removes the handlers.
    /// </summary>
    void OnDestroy()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void InitNetWorkCommand()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void GoToJuedou()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // Like the other senders, this assumes the logic client exists and does not check for
        // null.
        client.SendMessageEmpty((int)GameMessage.GM_REQUEST_JOIN_QUNPI);
    }
    void SendReportMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((int)GameMessage.GM_REQUEST_QUNPI_REPORT);
    }
    void SendRelieveMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((int)GameMessage.GM_REQUEST_QUNPI_RELIVE);
    }
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage cmd = (GameMessage)packet.command;

        switch (cmd)
        {
            case GameMessage.GM_RETURN_JOIN_QUNPI:
                ProcessJoinJueDou(packet);
                break;
            case GameMessage.GM_NOTIFY_QUNPIREALTIME_REPORT:
                ProcessBattleReport(packet);
                break;
            case GameMessage.GM_NOTIFY_QUNPIBATTLE_RESULT:
                processBattleResult(packet);
                break;
            case GameMessage.GM_RETURN_QUNPI_RELIVE:
                processQunpiRelieve(packet);
                break;
                       
            // Ids not handled in the switch fall to default and are ignored.
            default:
                break;
        }
    }
    void ProcessJoinJueDou(GTNetPacket packet)
    {
        PBMessage.GM_JoinQunpi_Return msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_JoinQunpi_Return>(packet);
        if (msg == null)
            return;
        // Results 0 and 4 show no prompt, and any other value shows the localized text for its
        // code; result 2, for example, looks up "juedou join 2". lasttime is stored whatever the
        // result.
        if (msg.result != 0 && msg.result != 4)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("juedou join " + msg.result));
        }
        //这里说明需要等待剩余的时间
        m_time=msg.lasttime;
    }
    void ProcessBattleReport(GTNetPacket packet)
    {

        PBMessage.GM_QunPiBattleReport msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_QunPiBattleReport>(packet);
        // A report that fails to decode is dropped, and the view is told only about a decoded
        // message.
        if (msg == null)
            return;
        updateView("ShowReport", msg);

    }
    void copylasttime()
    {
        // Sends the stored m_time to the view under lasttime without requesting a new value.
        updateView("lasttime", m_time);
    }
    void processBattleResult(GTNetPacket packet)
    {
        PBMessage.GM_QunpiResult msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_QunpiResult>(packet);
        if (msg != null)
        {
            // The view is notified under the exact spelling SHowQunpiResult.
            updateView("SHowQunpiResult", msg);
        }
    }
    void processQunpiRelieve(GTNetPacket packet)
    {
        PBMessage.GM_QunPiRelive msg = FTGameClient.DeserializeProtoBuf<PBMessage.GM_QunPiRelive>(packet);
        if (msg != null)
        {
            updateView("RelieveResult", msg);
        }
    }
}
