/*
 * Connects the job change window to the logic server. Start registers OnRecvMessageJobChange for
 * the profession change reply, SendJobChange packs a profession id into a GM_ProfessionChange
 * message, and each reply is decoded and its result handed to updateView under the
 * "JobChangeSuccess" key. OpenJobChangeWindow opens the window as a sub window on the character
 * manager's scene.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class JobChangeModel : BaseModel 
{
    public JobChangeModel(Model_Type modelid)
        : base(modelid)
	{

	}

    /// <summary>
    /// Message ids are the hash codes of the GameMessage values, the same form SendJobChange uses
    /// for the outgoing command id.
    /// </summary>
    private static int[] COMMANDS_JOB_CHANGE = new int[]{
GameMessage.GM_PROFESSION_CHANGE_RETURN.GetHashCode(),
    };

	// Use this for initialization
	void Start () 
    {
        base.Start();
        // Handler registration comes after base.Start, so the base setup is done before any reply
        // can arrive.
        initNetCommand();
	}

    public void OpenJobChangeWindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow( scene,
                "ui/scene_job_change/ui",
                GTWindow.WindowLayer.SubWindow,
                typeof(FTWindowJobChange));
    }
    
    #region net

    private void initNetCommand()
    {
        FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic)
            .RegisterMessageHandler(COMMANDS_JOB_CHANGE, OnRecvMessageJobChange);
    }

    private void OnRecvMessageJobChange(FTGameClient client, GTNetPacket packet)
    {
        GameMessage gameMsg = (GameMessage)packet.command;
        Helper.Log("test" + gameMsg);
        // Commands other than the profession change reply fall through the switch with no effect.
        switch (gameMsg)
        {
            case GameMessage.GM_PROFESSION_CHANGE_RETURN:
                {
					PBMessage.GM_ProfessionChangeReturn pcr = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ProfessionChangeReturn>(packet);
					updateView( "JobChangeSuccess", pcr.result );
                }
                break;


        }
    }

    private void SendJobChange( int professionID )
    {
        Helper.Log("test2" + professionID);
        
        var ptj = new PBMessage.GM_ProfessionChange();
        ptj.professionID = professionID;
        var logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        logic.SendProtoBuf<PBMessage.GM_ProfessionChange>(
        GameMessage.GM_PROFESSION_CHANGE.GetHashCode(), ptj);
    }
    #endregion
}
