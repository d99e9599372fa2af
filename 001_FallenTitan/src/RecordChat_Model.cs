/*
 * Manages the link to a separate voice-chat server and the audio requests sent over it.
 * RequestAudioIp asks the logic server for a host:port text, which returnAudioIpResult splits into
 * host and port. requestConnectRecordChat then opens the RecordChat client with them and registers
 * OnRecvMessage for replies. Send and read requests go out only while a RecordChat client exists
 * and ChannelManage.is_connect is true, a flag the connect and disconnect handlers keep in step;
 * otherwise a connection is started instead. Audio read back goes to the view registered as
 * playRecord.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class RecordChat_Model : BaseModel {

	/// <summary>
	/// Address of the voice server; an empty host means it has not been received yet.
	/// </summary>
	private int port;
	private string host = string.Empty;
	private RecordChatServer recordServer;
	/// <summary>
	/// Only these replies are routed to OnRecvMessage; OnRecvMessage acts only on
	/// GM_READ_AUDIO_RETURN, so GM_SEND_AUDIO_RETURN is received but ignored there.
	/// </summary>
	private static int[] COMMANDS = {(int)GameMessage.GM_SEND_AUDIO_RETURN, (int)GameMessage.GM_READ_AUDIO_RETURN};

	public RecordChat_Model():base(Model_Type.Model_RecordChat) {
		
	}
	void Start() {
		base.Start ();
		ModelID =  Model_Type.Model_RecordChat;
	}

	public void RegisterChatMessageHandler()
	{
		//注册消息
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);		
		if (client != null)
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	//请求连接服务器
	private void RequestAudioIp()
	{
		// Asks once per session; OnPlayerLogout empties host so the next call asks again.
		if(host != string.Empty)
			return;

		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
		if (client != null)
		{	
			client.RegisterMessageHandler((int)GameMessage.GM_AUDIO_SERVERIP_RETURN, returnAudioIpResult);
			client.SendMessageEmpty((int)GameMessage.GM_AUDIO_SERVERIP_REQUEST);
		}
	}

	void returnAudioIpResult (FTGameClient client, ZalveFen.GTNetPacket pack)
	{
		GM_Result gm_result = FTGameClient.DeserializeProtoBuf<GM_Result> (pack);
		
		// userData must hold host text and a port number split at the first colon; int.Parse
		// throws if the port part is not a number.
		string ipPort = gm_result.userData;
		if (ipPort == string.Empty || ipPort.Length <= 1) {
			Debug.LogError ("sever send data is error!!");
			return;
		}
		
		int pos = ipPort.IndexOf(":");
		
		if (pos < 0) {
			Debug.LogError ("sever send data is error!!");
			return;
		}
		
		host = ipPort.Substring(0,pos);
		string strPort = ipPort.Substring(pos+1,ipPort.Length-(pos+1));
		
		port = int.Parse(strPort);
		
		// A reply starting with a colon leaves host empty, so a later RequestAudioIp asks again.
		if (host == null || host.Length <= 0) {
			Debug.LogError ("sever send data is error!!");
			return;
		}
	}
	
	//请求连接
	private void requestConnectRecordChat()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);	
		// Connects only when no RecordChat client exists, using the host and port stored by
		// returnAudioIpResult.
		if (client == null)
		{
			recordServer = new RecordChatServer(host,port);
			
			recordServer.OnConnect+=new NetWorkHandFun(OnRecordConnect);
			recordServer.OnDisconnect+=new NetWorkHandFun(OnRecordDisconnect);
			
			bool bRev = FTClientManager.GetManager().Connect(FTClientManager.ClientId.RecordChat, host, port, recordServer);
			if (bRev)
			{
				RegisterChatMessageHandler();
			}
			else
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,"VoiceChat network is error!!!!");
			}
		}
	}
	
	//连接成功
	private void OnRecordConnect()
	{
		ChannelManage.GetInterface().is_connect = true;
		Debug.LogError ("voiceChat connect success!!!");
	}
	
	//连接断开
	private void OnRecordDisconnect()
	{
		ChannelManage.GetInterface().is_connect = false;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
		if ( client != null)
		{
			client.reconnect();
			Debug.LogError ("voiceChat connect reconnect!!!");
		}
		else
		{
			if (FTClientManager.GetManager().Connect(FTClientManager.ClientId.RecordChat, host, port, recordServer))
			{
				RegisterChatMessageHandler();
			}
		}
	}
	
	//断开连接
	private void DisConnectRecordChat()
	{
		ChannelManage.GetInterface().is_connect = false;
		FTClientManager.GetManager().Disconnect( FTClientManager.ClientId.RecordChat);
		
	}
	//发送一段录音
	private void SendOneRecord(GM_SendAudio sendAudio)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
		// Without a live connection this request is not sent; a connection is started instead, and
		// the caller has to send again later.
		if (client != null && ChannelManage.GetInterface().is_connect)
		{	
			client.SendProtoBuf<GM_SendAudio>( (int)GameMessage.GM_SEND_AUDIO_REQUEST, sendAudio );
		}
		else
		{
			requestConnectRecordChat();
		}
	}
	
	//发送请求把数据给我
	private void RequestReadRecord(GM_ReadAudio readAudio)
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
		if (client != null && ChannelManage.GetInterface().is_connect)
		{	
			client.SendProtoBuf<GM_ReadAudio>((int)GameMessage.GM_READ_AUDIO_REQUEST, readAudio);
		}
		else
		{
			requestConnectRecordChat();
		}
	}
	
	//发送record_data数据
	private void SendRecordData(byte[] record_data)
	{
		// Puts an 8-byte header before the audio: the role id's bytes at offset 0 and the area
		// id's at offset 4, in BitConverter's machine byte order. A 100-byte record becomes a
		// 108-byte message; null or empty input sends nothing.
		if (record_data == null || record_data.Length <= 0)
			return ;
		
		byte[] record_org_data = new byte[record_data.Length + 8];
		record_data.CopyTo(record_org_data,8);
		
		byte[] id_byte = System.BitConverter.GetBytes(FTPlayerLocal.roleInfo.m_RoleID);
		id_byte.CopyTo( record_org_data, 0);
		
		byte[] area_byte = System.BitConverter.GetBytes(FTPlayerLocal.areaId);
		area_byte.CopyTo(record_org_data,  4);
		
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
		if (client != null)
		{	
			client.SendMessage( (int)GameMessage.GM_SEND_AUDIO_CONTENT_REQUEST, record_org_data );
		}
	}
	
	/// <summary>
	/// Only GM_READ_AUDIO_RETURN is acted on; a non-null body goes to the view registered as
	/// playRecord.
	/// </summary>
	void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		GameMessage command = (GameMessage)packet.command;
		byte[] data;
		switch(command)
		{
		case GameMessage.GM_READ_AUDIO_RETURN:
			data = packet.getBody();
			if(data == null)
				return ;
			updateView("playRecord",data);
			break;
		}
		
	}

	/// <summary>
	/// Closes the voice connection and clears host and port so the next login asks for the address
	/// again.
	/// </summary>
	public override void OnPlayerLogout()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.RecordChat);
		if (client != null)
			client.Disconnect();
		host = string.Empty;
		port = 0;
	}

	public override void OnPlayerLogin()
	{

	}
}
