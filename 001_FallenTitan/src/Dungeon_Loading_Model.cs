/*
 * Model for the dungeon loading screen. On Start it registers for role-load-ready packets on the
 * logic client; each packet is deserialized, stored and pushed to registered views and to the
 * optional m_send_role_ready callback. Team info is read from TeamSystem_TeamList on request and
 * sent out the same way. The handler is unregistered in OnDestroy.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class Dungeon_Loading_Model : BaseModel
{
	private FTGameClient                m_Client;
	private GM_TeamInfo                 mMyTeamInfo   = null;
	public delegate void                SendTeaminfoToUi(GM_TeamInfo team_info);
	public SendTeaminfoToUi             m_SendTeamInfo = null;
	public delegate void                SendRoleReady(GM_NotifyRoleReady role_ready);
	public SendRoleReady                m_send_role_ready = null;
	private GM_NotifyRoleReady          m_role_ready = null;
	
	
	public Dungeon_Loading_Model() : base(Model_Type.Model_Loading)
	{
	}
	
	private static int[] COMMANDS = new int[]
	{
		(int)GameMessage.GM_NOTIFY_ROLE_LOADREADY
	};
	
	// Use this for initialization
	void Start ()
	{
		base.Start ();
		InitNetWorkCommand ();
	}
		
	//Init net work Command
	private void InitNetWorkCommand()
	{
		m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (m_Client != null)
		{
			// Registration happens only when the logic client exists; otherwise this model
			// receives no load-ready notices.
			m_Client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
		}
	}
	
	void OnDestroy()
	{
		//Unbind Network Recv Command
		if (m_Client != null)
		{
			// A new delegate for the same method on this instance compares equal to the registered
			// one, which lets the unregister call match it.
			m_Client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
		}
	}
	
	private void RequestRewardTaskInfor()
	{
		if (m_Client!=null)
			m_Client.SendMessageEmpty((int)GameMessage.GM_OPEN_REWARDTASK_BOARD_REQUEST);
	}
	
	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage command = (GameMessage)packet.command;
		switch(command)
		{
			case GameMessage.GM_NOTIFY_ROLE_LOADREADY:       //GM_NOTIFY_ROLE_LOADREADY
			{
				GM_NotifyRoleReady role_ready = 
					FTGameClient.DeserializeProtoBuf<GM_NotifyRoleReady>(packet);
				 // The latest notice is stored so SendRoleLoadready can forward it; each new
				 // packet replaces the previous one.
				 m_role_ready = role_ready;
				 SendRoleLoadready();
			}
			break;
		}
	}
	
	private void SetMyTeamInfo()
	{
		mMyTeamInfo = null;
	}
	
	private void GetMyTeamInfo()
	{
		// Views receive "UpdateMyTeamInfo" only for a non-null team, while the callback is invoked
		// even when the team is null.
		mMyTeamInfo = TeamSystem_TeamList.GetInstance().MyTeamInfo;
		if (mMyTeamInfo!=null)
			updateView("UpdateMyTeamInfo",mMyTeamInfo);	
		if (m_SendTeamInfo != null)
			m_SendTeamInfo(mMyTeamInfo);
	}
	
	private void SendRoleLoadready()
	{
		// Nothing is forwarded until at least one load-ready packet has arrived.
		if(m_role_ready == null) return;
		updateView("ReceiveRoleLoadReady", m_role_ready);
		if (m_send_role_ready != null) 
		{
			m_send_role_ready (m_role_ready);
		}
	}
}
