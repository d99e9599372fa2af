//----------------------VipMachine_Model---------------//
using UnityEngine;
using FallenTitan;
using ZalveFen;

/// <summary>
/// Network side of the VIP machine: Start registers OnRecvMessage for the two reply commands on the
/// logic client, the view triggers the two Request methods by name, and decoded replies are pushed
/// back to the view by name.
/// </summary>
public class VipMachine_Model : BaseModel 
{
	FTGameClient m_Client;
	
	/// <summary>
	/// Static and shared, and the same array is passed to both register and unregister so the two
	/// stay matched.
	/// </summary>
	private static int[] COMMANDS = new int[]
    {
        12853,            // server->client 打开vip聚宝盆界面返回
        12855             // server->client 使用聚宝盆返回
    };

	public VipMachine_Model() : base(Model_Type.Model_Vip_Machine)
	{
	
	}
	
	void Start () 
	{
		// The base model is set up before any network handler can deliver data to it.
		base.Start();
		InitNetWorkCommand();
	}
	
	void InitNetWorkCommand()
	{
        // If the logic client is missing at Start, no handler is registered and no replies reach
        // this model; m_Client stays null, so OnDestroy also skips the unregister.
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != m_Client)
        {
            m_Client.RegisterMessageHandler(VipMachine_Model.COMMANDS, OnRecvMessage);
        }
	}

    /// <summary>
    /// Unity calls this when the model is destroyed; it removes the handler.
    /// </summary>
    void OnDestroy()
    {
        if (null != m_Client)
        {
            m_Client.UnRegisterMessageHandler(VipMachine_Model.COMMANDS, OnRecvMessage);
        }
    }
	
    /**
     * 打开vip聚宝盆界面，请求vip聚宝盆的数据 
     */
    void RequestVipVendorInfo()
    {
        // The client is looked up again on every request and stored in m_Client, so OnDestroy
        // unregisters from whichever client was fetched last.
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (null != m_Client)
        {
            // The request carries no body; the answer arrives asynchronously through
            // OnRecvMessage.
            m_Client.SendMessageEmpty(12852);
        }
    }

    /**
     * 请求使用vip聚宝盆的结果 
     */
    void RequestVipVendorResult()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (null != m_Client)
        {
            m_Client.SendMessageEmpty(12854);
        }
    }
	
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Any command other than these two cases falls through and is ignored.
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_OPEN_VIPVENDOR_RETURN:
                ProcessVipVendorInfoRecv(packet);
                break;
            case GameMessage.GM_USE_VIPVENDOR_RETURN:
                ProcessVipVendorResultRecv(packet);
                break;
        }
    }

    void ProcessVipVendorInfoRecv(GTNetPacket packet)
    {
        PBMessage.GM_VIPVendorOpen recv_data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_VIPVendorOpen>(packet);
        // A packet that fails to deserialize is dropped with no prompt.
        if (null != recv_data)
        {
            // "SetVipVendorInfo" is both the key VipMachine_UpdateView registers its GameObject
            // under and the name of its handler method, so the two strings must stay identical.
            updateView("SetVipVendorInfo", recv_data);
        }
    }

    void ProcessVipVendorResultRecv(GTNetPacket packet)
    {
        PBMessage.GM_VIPVendorResult recv_data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_VIPVendorResult>(packet);
        if (null != recv_data)
        {
            // Results 1 and 2 only show a prompt and leave the view untouched, so no spin starts;
            // result 1 uses the same "vip_machine 3" text the view shows to non-VIP players.
            // Results 0 and 3 drive the spin, and the view adds a bag-full tip for 3 once it
            // stops. Any other value does nothing.
            if (1 == recv_data.result)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip_machine 3"));
            }
            else if (2 == recv_data.result)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip_machine 4"));
            }
            else if (0 == recv_data.result || 3 == recv_data.result)
            {
                updateView("SetVipVendorResult", recv_data);

                string display = Localization.Localize("vip_machine_tips 1");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, display);
            }
        }        
    }
}
