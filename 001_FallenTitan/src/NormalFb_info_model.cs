/*
 * Network model for normal stages. It listens on the logic client for the retry reply and forwards
 * the reply's result to views as RetryFbReturn. It also sends the stage's finish result and retry
 * requests, with the send methods reached through the notifyfunction name used by NormalFb.
 */
using UnityEngine;
using ZalveFen;

public class NormalFb_info_model : BaseModel 
{
    public NormalFb_info_model()
        : base(Model_Type.Model_NormalFb)
    { }
	
	static int[] COMMANDS = new int[]
    {
		(int)GameMessage.GM_RETURN_RETRY,//13015
    };
	
    void Start()
    {
        base.Start();  
        // InitNetWorkCommand registers the same handler for the same commands, and Start then
        // registers it again.
        InitNetWorkCommand();
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (client != null)
        {
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }
	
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
	
	void SendLimitedDutyInfoMsg(PBMessage.GM_FBFinishResult result)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		// Copies fbid, hurtrank, time, comborank and beattackrank into a new message before
		// sending it as GM_FINISHFB_INFO.
		PBMessage.GM_FBFinishResult task_result = new PBMessage.GM_FBFinishResult();
		task_result.fbid = result.fbid;
		task_result.hurtrank = result.hurtrank;
		task_result.time = result.time;
		task_result.comborank = result.comborank;
		task_result.beattackrank = result.beattackrank;
		client.SendProtoBuf<PBMessage.GM_FBFinishResult>((int)GameMessage.GM_FINISHFB_INFO,task_result);
	}
	
	void SendRetryFb()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		client.SendMessageEmpty((int)GameMessage.GM_REQUEST_RETRY);
	}
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage msg = (GameMessage)packet.command;

        switch (msg)
        {
            case GameMessage.GM_RETURN_RETRY:
				ProcessRetry(packet);
                break;

            default:
                // Commands other than the retry reply are ignored.
                return;
        }
    }
	
	void ProcessRetry(GTNetPacket packet)
	{
		PBMessage.GM_RetryReturn Retry_return = FTGameClient.DeserializeProtoBuf<PBMessage.GM_RetryReturn>(packet);
		// Only the result field of the reply is passed to views.
		updateView("RetryFbReturn",Retry_return.result);
	}
}
