/*
 * Holds the card-pick state for a fb run and connects it to the Logic network client. One handler
 * is registered for four server messages. Three of them become view updates under the string keys
 * NotifySwitchCard, SwitchCardResult and returnFBReward. The start-switch notice is instead stored
 * as mCardInfo for the price display. Outgoing requests carry FbId, so it has to be set before any
 * request is sent.
 */
using UnityEngine;
using FallenTitan;

public class FbCardModel : BaseModel
{

    public FbCardModel(Model_Type modeltype)
        : base(modeltype)
    {
    }
    #region interface

    public uint FbId
    {
        get { return mFbId; }
        set { mFbId = value; }
    }
    #endregion

    /// <summary>
    /// The same array is passed to RegisterMessageHandler and UnRegisterMessageHandler, so
    /// subscribe and unsubscribe always cover the same four messages.
    /// </summary>
    static int[] COMMANDS = new int[]{ 
        (int)GameMessage.GM_FB_BROADCAST_SWITCHCARD,
        (int)GameMessage.GM_FB_RETURN_SWITCHCARD,
        (int)GameMessage.GM_FB_NOTIFYSTARTSWITCHCARD, 
        (int)GameMessage.GM_NOTIFY_FINISH_REWARD};

    private uint mFbId;
    /// <summary>
    /// Null until the first start-switch notice is stored, then replaced by each later one;
    /// FbCard_Listen copies its cardprise list as the card prices.
    /// </summary>
    public PBMessage.GM_SwitchCardInfo mCardInfo;

    void Start()
    {
        base.Start();
        InitNetWorkCommand();
    }

    /// <summary>
    /// Unity calls this when the object is destroyed, and the handlers are removed from the
    /// logic client.
    /// </summary>
    void OnDestroy()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    #region network

    void InitNetWorkCommand()
    {
        // Requires the Logic client to exist when Start runs.
        FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic).RegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

    void OnRecvMessage(FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        GameMessage msg = (GameMessage)packet.command;
        switch (msg)
        {
            // The broadcast passes the whole notice to the view, the switch reply passes only its
            // result code, and the reward notice passes the deserialized rewards without a null
            // check.
            case GameMessage.GM_FB_BROADCAST_SWITCHCARD:
                {
                    ProcessBroadcastCard(packet);
                    break;
                }
            case GameMessage.GM_FB_RETURN_SWITCHCARD:
                {
                    ProcessRequestSwitchCard(packet);
                    break;
                }
            case GameMessage.GM_FB_NOTIFYSTARTSWITCHCARD:
                {
                    ProcessRequestNeedMoney(packet);
                    break;
                }
            case GameMessage.GM_NOTIFY_FINISH_REWARD:
                PBMessage.GM_FBNotifyFinishReward rewards = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FBNotifyFinishReward>(packet);
                updateView("returnFBReward", rewards);
                break;
        }
    }

    void requestOpenBox()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((uint)GameMessage.GM_REQUEST_OPEN_BOX);
        }
    }
    
    /// <summary>
    /// Sends the card index with the stored FbId, which is 0 until something sets it; the Logic
    /// client must exist.
    /// </summary>
    void SendSwitchCard(uint whichcard)
    {
        PBMessage.GM_RequestSwitchCard cl = new PBMessage.GM_RequestSwitchCard();
        cl.fbid = mFbId;
        cl.whichcard = whichcard;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<PBMessage.GM_RequestSwitchCard>((uint)GameMessage.GM_FB_REQUEST_SWITCHCARD, cl);
    }

    void ProcessBroadcastCard(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_NotifyCardSwitch card = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyCardSwitch>(packet);
        if (card == null)
            return;

        updateView("NotifySwitchCard", card);
    }

    void ProcessRequestSwitchCard(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_SwitchCardResult card = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SwitchCardResult>(packet);
        if (card == null)
            return;

        updateView("SwitchCardResult", card.result);
    }

    void ProcessRequestNeedMoney(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_SwitchCardInfo card = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SwitchCardInfo>(packet);
        if (card == null)
            return;
        // Overwrites any earlier info; a null deserialization result returns above and keeps the
        // previous value.
        mCardInfo = card;
    }
	#endregion

}
