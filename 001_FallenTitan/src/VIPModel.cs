/*
 * Connects the logic network client to the VIP views. The request methods send commands, and
 * OnRecvMessage routes replies to handlers. Each handler deserializes a protobuf payload and
 * notifies the registered views through updateView. Player VIP data goes into the PlayerVipMessage
 * singleton before views are told, so a view can read it back. On logout the model clears that
 * singleton and unregisters the handler that the constructor registered.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using Msg = PBMessage;

public class VIPModel : BaseModel {
    public VIPModel()
        :base(Model_Type.Model_VIP)
    {
		initNetwork();
	}

	/// <summary>
	/// These are the command ids routed to OnRecvMessage. The same array is used both to register
	/// and to unregister, so the two always match.
	/// </summary>
	private static int[] COMMANDS = {
		10401,
        10403,
        10405
    };

	//------------------------------
	public override void initNetwork()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		// If the logic client does not exist yet, no handler is registered and replies never reach
		// this model.
		if(client != null) client.RegisterMessageHandler(COMMANDS,
		                                                OnRecvMessage);
	}

    public override void OnPlayerLogout()
    {
		//vip
		PlayerVipMessage.getInterface().Clear();

		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

	//显示VIP界面
	public void requestPlayerVip()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null) client.SendMessageEmpty(10400);
	}

	//购买VIP
	public void requestBuyVip(Msg.GM_VIPBUY vipBuy)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null)
			client.SendProtoBuf<Msg.GM_VIPBUY>(10402, vipBuy);
	}

	//请求经验找回信息
	public void requestVipExp()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if(client != null) client.SendMessageEmpty(10404);
	}

	//------------------------------
	public void OnRecvMessage(FTGameClient client, GTNetPacket pack)
	{
		GameMessage cmd = (GameMessage)pack.command;
		switch(cmd)
		{
			//请求玩家VIP
			case GameMessage.GM_REQUEST_PLAYERVIP_RETURN:		RetrunPlayerVip(pack);break;
			
			//购买VIP返回
			case GameMessage.GM_REQUEST_BUY_VIP_RETURN: 		RetrunBuyVIp_Result(pack);break;
			
			//请求经验计算 vip+理财
			case GameMessage.GM_REQUEST_FINDBACKEXP_RETURN:     RetrunVipExp(pack);break;
		}
	}

	//请求玩家VIP
	public void RetrunPlayerVip(GTNetPacket pack)
	{
		Msg.GM_VIP vip = FTGameClient.DeserializeProtoBuf<Msg.GM_VIP>(pack);
		// A payload that fails to deserialize is dropped without notifying any view.
		if(vip == null) return;

		PlayerVipMessage.getInterface().setPlayerVip(vip);
		// Both view keys fire after the store, so listeners on either key read the new record.
		updateView("RetrunVip");
        updateView("returnVipLevel");
	}
	
	//购买VIP返回
	public void RetrunBuyVIp_Result(GTNetPacket pack)
	{
		Msg.GM_VIP_BUYRESULT vipbuy = FTGameClient.DeserializeProtoBuf<Msg.GM_VIP_BUYRESULT>(pack);
		if(vipbuy == null) return;

		updateView("RetrunResult", vipbuy.result);
	}
	
	//请求经验计算 vip+理财
	public void RetrunVipExp(GTNetPacket pack)
	{
		Msg.GM_VIP_FINDBACKRESULT vipExp = FTGameClient.DeserializeProtoBuf<Msg.GM_VIP_FINDBACKRESULT>(pack);
		if(vipExp == null) return;

		updateView("RetrunVipExp", vipExp.result);
	}
};
