/*
 * Client-side model for the Larful feature. On Start it subscribes the logic game client to four
 * server replies, and OnRecvMessage routes each one by command to a handler. Each handler
 * deserializes the protobuf body and passes it to views through updateView under a view method
 * name. SendReleiveLarful and SendBuyLarful build outgoing relive and buy requests, each carrying
 * one int type. LarfulTowerInfo is a separate lazily created singleton that holds tower hit points
 * as unsigned values.
 */
using UnityEngine;

/// <summary>
/// One shared instance is created on the first getinstnce call, and the private constructor keeps
/// other code from making more. All three values are zero until the setters run.
/// </summary>
class LarfulTowerInfo
{
    uint tower_hp;
    uint tower_maxhp;
    uint tower_max_maxhp;

    static LarfulTowerInfo m_instance;

    private LarfulTowerInfo()
    { }
    public static LarfulTowerInfo getinstnce()
    {
        if (m_instance == null)
        {
            m_instance = new LarfulTowerInfo();
        }
        return m_instance;
    }

    /// <summary>
    /// Stores the max and derives the upper cap as max plus 10000, so 5000 gives 15000. The
    /// arithmetic is uint, so in the default unchecked context a max within 10000 of uint.MaxValue
    /// wraps to a small cap.
    /// </summary>
    public void setMaxhpValue(uint m_hp)
    {
        tower_maxhp = m_hp;
        tower_max_maxhp = tower_maxhp + 10000;
    }

    public uint gettowermax_maxhp
    {
        get { return tower_max_maxhp; }
    }
    /// <summary>
    /// Stores the value as given; nothing here clamps it to getMaxHp or to the cap.
    /// </summary>
    public void setHpValue(uint m_hp)
    {
        tower_hp = m_hp;
    }

    public uint getHp
    {
        get { return tower_hp; }
    }

    public uint getMaxHp
    {
        get { return tower_maxhp; }
    }
}

public class Larful_model:BaseModel
{
    public Larful_model()
        :base(Model_Type.Model_Larful)
    {
    }

    /// <summary>
    /// The replies this model listens for. The same array is passed to both register and
    /// unregister, so both cover the same set, and OnRecvMessage has one case for each entry.
    /// </summary>
    static int[] COMMANDS = new int[]{
                                              (int)GameMessage.GM_RETURN_LOVER_RELIVE,
                                              (int)GameMessage.GM_RETURN_LOVER_BUY,
                                              (int)GameMessage.GM_POST_LOVER_RESULT,
                                              (int)GameMessage.GM_BROADCAST_LASTBUY_LAST
                                     };
    void Start()
    {
        base.Start();
        InitNetWorkCommand();

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    void OnDestroy()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    void InitNetWorkCommand()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    /// <summary>
    /// Builds the relive request from the type and sends it on the logic client. The answer comes
    /// back as GM_RETURN_LOVER_RELIVE and is handled by ProcessLoverRelive.
    /// </summary>
    void SendReleiveLarful(int type)
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        PBMessage.GM_LoverRelive_Request data = new PBMessage.GM_LoverRelive_Request();
        data.type = type;

        client.SendProtoBuf<PBMessage.GM_LoverRelive_Request>((int)GameMessage.GM_REQUEST_LOVER_RELIVE, data);
    }

    /// <summary>
    /// Same pattern for buying; the GM_RETURN_LOVER_BUY reply is handled by ProcessLoverBuy.
    /// </summary>
    void SendBuyLarful(int type)
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        PBMessage.GM_RequestLover_Buy data = new PBMessage.GM_RequestLover_Buy();
        data.type = type;

        client.SendProtoBuf<PBMessage.GM_RequestLover_Buy>((int)GameMessage.GM_REQUEST_LOVER_BUY, data);
    }
    /// <summary>
    /// A command outside the four cases matches no case in the switch and is only logged.
    /// </summary>
    void OnRecvMessage(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        GameMessage cmd = (GameMessage)packet.command;
        Debug.Log(cmd);
        switch (cmd)
        {
            case GameMessage.GM_RETURN_LOVER_RELIVE:
                ProcessLoverRelive(packet);
                break;
            case GameMessage.GM_RETURN_LOVER_BUY:
                ProcessLoverBuy(packet);
                break;
            case GameMessage.GM_POST_LOVER_RESULT:
                ProcessLoverResult(packet);
                break;
            case GameMessage.GM_BROADCAST_LASTBUY_LAST:
                ProcessBroadCastTowerChange(packet);
                break;   
        }
    }

    /// <summary>
    /// If deserializing returns null, no view is updated; otherwise the parsed reply goes to views
    /// under ShowForRelieveResult. The two handlers below follow the same pattern with their own
    /// message type and view name.
    /// </summary>
    void ProcessLoverRelive(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_LoverRelive_Return data = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_LoverRelive_Return>(packet);
        if (data != null)
        {
            updateView("ShowForRelieveResult", data);
        }
    }

    void ProcessLoverBuy(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_ReturnLover_Buy data = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_ReturnLover_Buy>(packet);
        if (data != null)
        {
            updateView("ShowBuyResult", data);
        }
    }

    void ProcessLoverResult(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_LoverResultPack data = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_LoverResultPack>(packet);
        if (data!=null)
        {
            updateView("SHowLarfulResult", data);
        }
    }
    void ProcessBroadCastTowerChange(ZalveFen.GTNetPacket packet)
    { 

    }
}
