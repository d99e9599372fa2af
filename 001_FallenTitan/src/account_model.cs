/*
 * Registers a handler for two numeric message commands on the logic network client when the model
 * starts, and removes it again when the model is destroyed. Start also fetches the AccountManager
 * singleton. ProcessAccountResult turns a packet into a GM_PostResult and hands it to
 * AccountManager.InitData, so end-of-dungeon settlement data is stored in that one shared object.
 */
using FallenTitan;
using PBMessage;
using UnityEngine;


/// <summary>
/// 账户管理model
/// </summary>
public class account_model : BaseModel {
    private AccountManager account_manager;
    public account_model(Model_Type modeltype)
        : base(modeltype) {
    }

    /// <summary>
    /// The same array is passed when registering and when unregistering, so the handler is removed
    /// for exactly the commands it was added for.
    /// </summary>
    private static int[] COMMANDS = new int[]{
		100027,
        100028
	};
    /// <summary>
    /// account_manager is only assigned here, so ProcessAccountResult depends on Start having run
    /// first.
    /// </summary>
    void Start() {
        base.Start();
        InitNetWorkCommand();
        account_manager = AccountManager.getintance();
    }

    /// <summary>
    /// The logic client may already be gone during teardown, so it is checked for null before
    /// unregistering.
    /// </summary>
    private void OnDestroy() {
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        if ( client != null )
            client.UnRegisterMessageHandler( COMMANDS, OnRecvMessage );
    }

    void InitNetWorkCommand() {
        FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic ).RegisterMessageHandler( COMMANDS, OnRecvMessage );
    }

    void OnRecvMessage( FTGameClient client, ZalveFen.GTNetPacket packet ) {
        GameMessage command = (GameMessage)packet.command;
        switch ( command ) {
            case GameMessage.GM_NOTIFY_RESULT:
                break;
            case GameMessage.GM_NOTIFY_EXTEND_RESULT:
                break;
        }
    }

    /// <summary>
    /// 处理结算结果
    /// </summary>
    /// <param name="packet"></param>
    void ProcessAccountResult( ZalveFen.GTNetPacket packet ) {
        GM_PostResult result = FTGameClient.DeserializeProtoBuf<GM_PostResult>( packet );
        account_manager.InitData( result );
    }
    /// <summary>
    /// 处理附加结算结果
    /// </summary>
    /// <param name="packet"></param>
    void ProcessAppendResult( ZalveFen.GTNetPacket packet ) {
    }
}
