/*
 * Test model for PVP rankings. It listens for GM_PVP_TEMP_RANK, turns each packet into a
 * GM_PvpRankInfo, merges it into a rank table created in Start and then pushes that table to the
 * view under "ForTestRank".
 */
using FallenTitan;
using PBMessage;


public class test_model : BaseModel {
    private rank m_rank;
    public test_model( Model_Type modeltype )
        : base( modeltype ) { }

    private static int[] COMMANDS = new int[]{
		(int)GameMessage.GM_PVP_TEMP_RANK
				
	};

    void Start() {
        base.Start();
        InitNetWorkCommand();

       // The rank constructor also stores itself as the rank instance, so rank.getintance returns
       // this object once Start has run.
       m_rank = new rank();
    }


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
        // Logs every command that arrives, before it is routed.
        Helper.Log( command );
        switch ( command ) {
            case GameMessage.GM_PVP_TEMP_RANK:
                ProcessBroadCast( packet );

                break;


        }
    }
    void ProcessBroadCast( ZalveFen.GTNetPacket packet ) {
        GM_PvpRankInfo cmd = FTGameClient.DeserializeProtoBuf<GM_PvpRankInfo>( packet );
        if ( cmd == null ) {
            return;
        }
        m_rank.initdata( cmd );
        // The view receives the rank table's dictionary object itself, so later merges are visible
        // through the same reference.
        updateView( "ForTestRank", m_rank.rankinfo );
    }
}
