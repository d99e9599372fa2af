/*
 * Model that opens the scene map window from a main UI button and tracks the current scene from
 * server replies. Start registers OnRecvMessage with the logic client for the commands in COMMANDS
 * and binds the map button, and OnDestroy removes the handler with the same array and callback.
 * OnRecvMessage updates the shared m_current_scene_info: a scene-login reply stores the scene id
 * and resets level and type to 0, while the other login reply only sets the type to 1.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class Map_Model : BaseModel
{
    /// <summary>
    /// The same array is passed to register and to unregister, so a command added here is both
    /// handled and released.
    /// </summary>
    private static int[] COMMANDS = new int[] 
    {
        (int)GameMessage.GM_LOGINFB_RETURN,
        (int)GameMessage.GM_LOGIN_SCENE_RETURN,
        (int)GameMessage.GM_DELETE_REWARDTASK_RETURN,
        (int)GameMessage.GM_SPEEDUP_REWARDTASK_RETURN
    };

    private FTGameClient m_Client;
    private Scene_info m_current_scene_info;

    public Map_Model() : base(Model_Type.Model_Map)
    {
    }

    // Use this for initialization
    void Start()
    {
        base.Start();

        // If the logic client is not available, no handlers are registered and m_Client stays
        // null, which the later calls check before use.
        InitNetWorkCommand();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_MAP, OpenMapWindow);

        m_current_scene_info = new Scene_info();
    }

    public void OpenMapWindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // The window opens on the sub-window layer of the character manager's current scene, with
        // FTWindowMap as its component type.
        GTWindowManager.OpenWindow(scene, "ui/scene_map/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowMap));
    }

    private void InitNetWorkCommand()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Unity calls OnDestroy when this object is destroyed, which unregisters the network handlers
    /// registered in Start.
    /// </summary>
    private void OnDestroy()
    {
        if (m_Client != null)
        {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    private void RequestRewardTaskInfor()
    {
        if (m_Client != null)
        {
            m_Client.SendMessageEmpty((int)GameMessage.GM_OPEN_REWARDTASK_BOARD_REQUEST);
        }
    }


    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        switch ((GameMessage)packet.command)
        {
            
            case GameMessage.GM_LOGINFB_RETURN:
                
                Helper.Log("GM_LOGINFB_RETURN");
                // Only the type changes here; the id and level keep whatever the last scene reply
                // stored.
                m_current_scene_info.scene_type = 1;
                break;

            case GameMessage.GM_LOGIN_SCENE_RETURN:
                Helper.Log("GM_LOGIN_SCENE_RETURN");
                ProcessCenterSceneInfo(packet);
                break;

            case GameMessage.GM_DELETE_REWARDTASK_RETURN:
                Helper.Log("GM_DELETE_REWARDTASK_RETURN");
                break;

            case GameMessage.GM_SPEEDUP_REWARDTASK_RETURN:
                Helper.Log("GM_SPEEDUP_REWARDTASK_RETURN");
                break;

                
            default:
                break;
        }
    }



    private void ProcessCenterSceneInfo(GTNetPacket packet)
    {
        GM_LoginSceneReturn msg_getreward = FTGameClient.DeserializeProtoBuf<GM_LoginSceneReturn>(packet);
        m_current_scene_info.Scene_id = msg_getreward.sceneID;
        m_current_scene_info.Scene_level = 0;
        m_current_scene_info.scene_type = 0;
    }
    private void ProcessRoleSceneChange()
    {
        updateView("UpdateCurrentMayInfo", m_current_scene_info);
    }

    private void SetCurrentDungeonInfo(Scene_info scene_info)
    {
        m_current_scene_info.Scene_id = scene_info.Scene_id;
        m_current_scene_info.Scene_level = scene_info.Scene_level;
        m_current_scene_info.scene_type = scene_info.scene_type;
    }
}
