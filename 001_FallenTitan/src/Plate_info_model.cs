/*
 * Lets the player switch cards in a dungeon-like instance by sending requests to the logic client
 * and passing the server's replies on to its registered views. Start calls base.Start and then
 * registers OnRecvMessage for the commands in COMMANDS; OnDestroy removes that handler again.
 * OnRecvMessage sends broadcasts and switch replies to their own decode methods, and each one
 * hands the decoded data to updateView under a fixed key. Both send methods stamp the request with
 * m_fbid, so that field has to be set before either one is called.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class Plate_info_model : BaseModel
{
    /// <summary>
    /// The same array and handler are passed to both RegisterMessageHandler and
    /// UnRegisterMessageHandler, so a change here applies to both.
    /// </summary>
    static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_FB_NOTIFYSTARTSWITCHCARD,(int)GameMessage.GM_FB_BROADCAST_SWITCHCARD,(int)GameMessage.GM_FB_RETURN_SWITCHCARD
    };

    /// <summary>
    /// Copied into every outgoing request as fbid; it stays 0 until a caller assigns it.
    /// </summary>
    public uint m_fbid;
    public Plate_info_model(Model_Type modeltype)
        : base(modeltype)
    {

    }

    /// <summary>
    /// base.Start runs before the handlers are registered, so any setup in the base class is
    /// already done when the first packet arrives.
    /// </summary>
    void Start()
    {
        base.Start();
        InitNetWorkCommand();
    }

    /// <summary>
    /// Unity calls this when the model is destroyed; it removes the handlers.
    /// </summary>
    void OnDestroy()
    {
        FTClientManager clientmgr = FTClientManager.GetManager();
        FTGameClient client = clientmgr.GetClient(FTClientManager.ClientId.Logic);
        // The logic client may already be gone during teardown, so unregistering is skipped when
        // GetClient returns null.
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS,OnRecvMessage);
        }
    }
    private void InitNetWorkCommand()
    {
        FTClientManager clientmgr = FTClientManager.GetManager();
        FTGameClient client = clientmgr.GetClient(FTClientManager.ClientId.Logic);
        // Unlike OnDestroy there is no null check here, so this throws if the logic client does
        // not exist yet.
        client.RegisterMessageHandler(COMMANDS, this.OnRecvMessage);
    }

    //send card(msgid=5302)
    void SendSwitchCard(uint whichcard)
    {
        PBMessage.GM_RequestSwitchCard request = new PBMessage.GM_RequestSwitchCard();
        request.fbid = m_fbid;
        request.whichcard = whichcard;
        FTClientManager clientmgr = FTClientManager.GetManager();
        FTGameClient client = clientmgr.GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<PBMessage.GM_RequestSwitchCard>((int)GameMessage.GM_FB_REQUEST_SWITCHCARD, request);
    }

    //send autoplate(5304)
    void SendAutoPlate()
    {
        PBMessage.GM_RequestStartSwitchCard request = new PBMessage.GM_RequestStartSwitchCard();
        request.fbid = m_fbid;
        FTClientManager clientmgr = FTClientManager.GetManager();
        FTGameClient client = clientmgr.GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<PBMessage.GM_RequestStartSwitchCard>((int)GameMessage.GM_FB_REQUEST_START_SWITCHCARD, request);
    }

    /// <summary>
    /// Only two of the three registered commands have a case here; any other command is received
    /// and ignored.
    /// </summary>
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_FB_BROADCAST_SWITCHCARD:
                {
                    ProcessBroadcastCard(packet);
                }
                break;
            case GameMessage.GM_FB_RETURN_SWITCHCARD:
                {
                    ProcessRequestSwitchCard(packet);
                }
                break;
        }
    }

    void ProcessBroadcastCard(GTNetPacket packet)
    {
        PBMessage.GM_NotifyCardSwitch send = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyCardSwitch>(packet);
        // A packet that fails to deserialize is dropped without notifying any view.
        if (send == null)
        {
            return;
        }
        updateView("ToNotifySwitchCard", send);

    }
    void ProcessRequestSwitchCard(GTNetPacket packet)
    {
        PBMessage.GM_SwitchCardResult result = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SwitchCardResult>(packet);
        if (result == null)
        {
            return;
        }
        // Only the numeric result field is forwarded, under the key "SwitchCard", not the whole
        // message.
        updateView("SwitchCard", result.result);

    }

    
}
