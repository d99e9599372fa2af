/*
 * Keeps the client-side state for 3v3 rooms and battles and routes server messages to the views.
 * Start registers three handler groups on the logic client: lobby replies, room messages and
 * battle messages. Each group has its own switch dispatcher, which decodes the packet, updates the
 * saved snapshots (room info, player roster, fight status, battle result, relive cost) and pushes
 * named events through updateView. The room and result windows are opened with callbacks that read
 * those snapshots, so each snapshot must be stored before its window is opened. A one-second
 * Timer, started by battle-state changes, repeatedly reports the remaining fight time from
 * SaveFightStatue.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

public class PK3V3_Model : BaseModel
{
    /// <summary>
    /// Roster of the current room. ProccessHouseInfo rebuilds it, and join, leave and master-change
    /// messages then edit it in place.
    /// </summary>
    public List<PBMessage.GM_SinglePlayer> SavePlayerInfo;
    private PBMessage.GM_HouseInfo SaveHouseInfo;
    /// <summary>
    /// When true, HouseCallback starts the room countdown as soon as the room window opens. It is
    /// set when a countdown arrives while the result window is showing, and cleared when a battle
    /// starts.
    /// </summary>
    public bool ByComputeOpenHouse;
    /// <summary>
    /// Countdown seconds copied from GM_StartCount.sec, used only when ByComputeOpenHouse is set.
    /// </summary>
    private int SaveGameDownCoutn;
    private PBMessage.GM_FightStatueChange SaveFightStatue;
    private PBMessage.GM_Notify3v3ReliveCost SaveReliveCost;

    /// <summary>
    /// Holds a countdown message that arrived while the room window was closed. It is reset to null
    /// once a countdown can be delivered directly.
    /// </summary>
    public PBMessage.GM_StartCount WaiteData;
    PBMessage.GM_3v3BattleResult SaveBattleResult;

    public PK3V3_Model() : base(Model_Type.Model_PK3V3)
    {
       
    }

    /// <summary>
    /// Lobby replies routed to OnRecvMessage. HOUSECOMMADS and BATTLECOMMADS go to their own
    /// dispatchers, and any code a dispatcher's switch does not list is ignored.
    /// </summary>
    private static int[] COMMANDS = 
    {
        (int)GameMessage.GM_RETURN_3V3RANK_DATA,
        (int)GameMessage.GM_RETURN_3V3SELFINFO,
        (int)GameMessage.GM_RETURN_TAKE3V3HOUSE,
        
    };

    private static int[] HOUSECOMMADS = 
    {
        (int)GameMessage.GM_RETURN_3V3HOUSEINFO,
        (int)GameMessage.GM_RETURN_3V3MASTERCHANGE,
        (int)GameMessage.GM_NOTIFY_3V3PLAYERJOIN,
        (int)GameMessage.GM_NOTIFY_3V3PLAYERLEAVE,
        (int)GameMessage.GM_NOTIFY_STARTCOUNT,
        (int)GameMessage.GM_RETURN_START_3V3BATTLE,
        (int)GameMessage.GM_NOTIFY_3V3BATTLE_STATUECHANGE,
        
    };

    private static int[] BATTLECOMMADS = 
    {
        (int)GameMessage.GM_NOTIFY_BATTLEENDTIME,
        (int)GameMessage.GM_NOTIFY_SINGLESCORE_CHANGE,
        (int)GameMessage.GM_NOTIFY_GROUPSCORE_CHANGE,
        (int)GameMessage.GM_NOTIFY_3V3BATTLE_RESULT,
        (int)GameMessage.GM_RETURN_3V3RELIVE,
        (int)GameMessage.GM_NOTIFY_3V3_RELIVEFEE,
    };


    /// <summary>
    /// Resets the flag before registering the handlers. If the logic client is not available at
    /// this point, no handlers are registered and nothing retries.
    /// </summary>
    void Start()
    {
        base.Start();
        ByComputeOpenHouse = false;
        EffectEvent.GetInstance();

        InstanceNetWork();
    }

    public override void OnPlayerLogin()
    {

    }

    /// <summary>
    /// OnDestroy only unregisters the lobby group, so the room and battle handlers stay registered
    /// after logout.
    /// </summary>
    public override void OnPlayerLogout()
    {
        OnDestroy();
    }



    /// <summary>
    /// The same delegate target is registered for each group, so OnDestroy has to pass the matching
    /// array to remove a group.
    /// </summary>
    private void InstanceNetWork()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
            client.RegisterMessageHandler(HOUSECOMMADS, new OnRecvMessageDelegate(OnHouseRecvMessage));
            client.RegisterMessageHandler(BATTLECOMMADS, new OnRecvMessageDelegate(OnBattleRecvMessage));
         
        }
    }

    private void OnDestroy()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    /// <summary>
    /// These windows resolve their scene from GTSceneManager, while the room and result windows use
    /// the character manager's scene.
    /// </summary>
    public void Open3V3FBUI()
    {
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_3V3/ui", GTWindow.WindowLayer.Window, typeof(FTWindow3V3));
    }

    public void Open3V3SubUI()
    {
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_3V3/PKSubUI", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
    }

    /// <summary>
    /// Closes the main 3v3 window and the sub window but leaves the room and result windows alone.
    /// HouseCallback then fills the new room window from SaveHouseInfo.
    /// </summary>
    public void Open3V3House()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        CloseUI(true, true, false, false);
        GTWindowManager.OpenWindow(scene, "ui/scene_3V3/PK3V3House", GTWindow.WindowLayer.Window, typeof(FTwindowMyrank), new GTWindowManager.OpenWindowCallback(HouseCallback));
    }

    /// <summary>
    /// A window without a PK3V3_House component is left untouched.
    /// </summary>
    private void HouseCallback(GTWindow win)
    {
        PK3V3_House House = win.GetComponent<PK3V3_House>();
        if (House != null)
        {
            House.InstanceHouseInfo(SaveHouseInfo);
            if (ByComputeOpenHouse)
            {
                House.StartDownCount(SaveGameDownCoutn);
            }          
        }
    }

    /// <summary>
    /// Each flag closes one window, but only if GTWindowManager reports that window as open. The
    /// names checked are the opened resource paths with '/' replaced by '_'. CIsCompute also closes
    /// the UIMask window, which BattleOpen3V3Compute opens first. Example: (true, true, true, true)
    /// closes all five windows.
    /// </summary>
    private void CloseUI(bool CIsUI, bool CIsSubUI, bool CIsHouse, bool CIsCompute)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();

        if (GTWindowManager.GetWinState("ui_scene_3V3_ui") && CIsUI)
        {
            GameObject objUI = scene.transform.Find("ui_scene_3V3_ui").gameObject;
            CloseWindow(objUI);
        }

        if (GTWindowManager.GetWinState("ui_scene_3V3_PKSubUI") && CIsSubUI)
        {
            GameObject objSubUI = scene.transform.Find("ui_scene_3V3_PKSubUI").gameObject;
            CloseWindow(objSubUI);
        }

        if (GTWindowManager.GetWinState("ui_scene_3V3_PK3V3House") && CIsHouse)
        {
            GameObject objHouse = scene.transform.Find("ui_scene_3V3_PK3V3House").gameObject;
            CloseWindow(objHouse);
        }

        if (GTWindowManager.GetWinState("ui_scene_3V3_PK3V3Compute") && CIsCompute)
        {
            GameObject objCompute = scene.transform.Find("ui_scene_3V3_PK3V3Compute").gameObject;
            CloseWindow(objCompute);
        }

        if (GTWindowManager.GetWinState("ui_scene_3V3_UIMask") && CIsCompute)
        {
            GameObject objDark = scene.transform.Find("ui_scene_3V3_UIMask").gameObject;
            CloseWindow(objDark);
        }
    }

    /// <summary>
    /// Walks up from the found object to its GTWindow. If none is found, nothing is closed.
    /// </summary>
    private void CloseWindow(GameObject obj)
    {
        GTWindow window = NGUITools.FindInParents<GTWindow>(obj);
        if (window != null)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }

    /// <summary>
    /// Reopens the room window from a battle scene without closing other windows. Its callback
    /// passes both the room info and the saved roster.
    /// </summary>
    public void BattleOpen3V3House()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_3V3/PK3V3House", GTWindow.WindowLayer.Window, typeof(FTwindowMyrank), new GTWindowManager.OpenWindowCallback(BattleHouseCallback));
    }

    private void BattleHouseCallback(GTWindow win)
    {
        PK3V3_House House = win.GetComponent<PK3V3_House>();
        if (House != null)
        {
            House.BattleInstanceHouseInfo(SaveHouseInfo,SavePlayerInfo);
        }
    }

    /// <summary>
    /// Empties the existing list instance instead of replacing it, then drops the room info.
    /// </summary>
    public void ClearSaveInfo()
    {
        SavePlayerInfo.RemoveRange(0, SavePlayerInfo.Count);
        SaveHouseInfo = null;
    }

    /// <summary>
    /// Lobby dispatcher: rank data, own info and the create/join reply, each forwarded to the
    /// views.
    /// </summary>
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_RETURN_3V3RANK_DATA:
                Proccess3V3RankData(packet);
                break;
            case GameMessage.GM_RETURN_3V3SELFINFO:
                Proccess3V3MyInfo(packet);
                break;
            case GameMessage.GM_RETURN_TAKE3V3HOUSE:
                Proccess3V3CreateHouse(packet); 
                break;
        }
    }

    private void OnHouseRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_RETURN_3V3HOUSEINFO:
                ProccessHouseInfo(packet);
                break;

            case GameMessage.GM_RETURN_3V3MASTERCHANGE:
                ProccessHouseChangeMaster(packet);
                break;

            case GameMessage.GM_NOTIFY_3V3PLAYERJOIN:
                ProccessJoinHouse(packet);
                break;

            case GameMessage.GM_NOTIFY_3V3PLAYERLEAVE:
                ProccessLeaveHouse(packet);
                break;

            case GameMessage.GM_NOTIFY_STARTCOUNT:
                ProccessStartCount(packet);
                break;

            case GameMessage.GM_RETURN_START_3V3BATTLE:
                ProccessStartBattle(packet);
                break;

            case GameMessage.GM_NOTIFY_3V3BATTLE_STATUECHANGE:
                ProcessBattleInfoChange(packet);
                break;
        }
    }

    private void OnBattleRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;

        switch (command)
        {
            case GameMessage.GM_NOTIFY_BATTLEENDTIME:
                ProccessFightTime(packet);
                break;

            case GameMessage.GM_NOTIFY_SINGLESCORE_CHANGE:
                ProccessSingleScore(packet);
                break;

            case GameMessage.GM_NOTIFY_GROUPSCORE_CHANGE:
                ProccessGroupScore(packet);
                break;

            case GameMessage.GM_NOTIFY_3V3BATTLE_RESULT:
                ProccessBattleReturn(packet);
                break;
            case GameMessage.GM_RETURN_3V3RELIVE:
                ProccessReliveReturn(packet);
                break;

            case GameMessage.GM_NOTIFY_3V3_RELIVEFEE:
                ProccessReliveCount(packet);
                break;

        }
    }

    private void Proccess3V3RankData(GTNetPacket packet)
    {
        PBMessage.GM_Return3V3Info message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Return3V3Info>(packet);
        if (message == null) return;
        updateView("RankingReturn", message);
    }

    private void Proccess3V3MyInfo(GTNetPacket packet)
    {
        PBMessage.GM_ReturnSelfInfo message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ReturnSelfInfo>(packet);
        if (message == null) return;
        updateView("MyInfoReturn", message);
    }

    /// <summary>
    /// The view registered under "CreateOrAdd" always gets the reply. A result of 0 also sends
    /// "Close" with the same message.
    /// </summary>
    private void Proccess3V3CreateHouse(GTNetPacket packet)
    {
        PBMessage.GM_ReturnStart3V3 message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ReturnStart3V3>(packet);
        if (message == null) return;
        
        updateView("CreateOrAdd", message);

        if (message.result == 0)
        {
            updateView("Close", message);
        }
    }

    /// <summary>
    /// Stores the snapshot before Open3V3House, because HouseCallback reads SaveHouseInfo. The
    /// roster is copied into a new list, so later join, leave and master edits change this list and
    /// not message.singleplayer.
    /// </summary>
    private void ProccessHouseInfo(GTNetPacket packet)
    {
        PBMessage.GM_HouseInfo message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_HouseInfo>(packet);
        if (message == null) return;
        SaveHouseInfo = null;
        SaveHouseInfo = message;
        SavePlayerInfo = null;
        SavePlayerInfo = new List<PBMessage.GM_SinglePlayer>();
        SavePlayerInfo.AddRange(message.singleplayer);
        Open3V3House();
    }

    /// <summary>
    /// Marks exactly the players whose roleID matches as master and clears the flag on all others.
    /// If no roleID matches, no one stays master.
    /// </summary>
    private void ProccessHouseChangeMaster(GTNetPacket packet)
    {
        PBMessage.GM_MasterChange message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_MasterChange>(packet);
        if (message == null) return;
        for (int i = 0; i < SavePlayerInfo.Count; i++)
        {
            if (SavePlayerInfo[i].roleID == message.roleID)
            {
                SavePlayerInfo[i].ismaster = true;
            }
            else
            {
                SavePlayerInfo[i].ismaster = false;
            }
        }
        updateView("ChangeMasterInfo", message);
    }

    /// <summary>
    /// Appends without checking for an existing roleID, so a repeated join adds a second entry.
    /// </summary>
    private void ProccessJoinHouse(GTNetPacket packet)
    {
        PBMessage.GM_3V3PlayerJoin message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_3V3PlayerJoin>(packet);
        if (message == null) return;
        SavePlayerInfo.Add(message.GM_SinglePlayer);
        updateView("JoinHouse", message);
    }

    /// <summary>
    /// Removes only the first entry with the roleID, and the break stops the loop right after
    /// RemoveAt shifts the indexes. The view is told even when no entry matched.
    /// </summary>
    private void ProccessLeaveHouse(GTNetPacket packet)
    {
        PBMessage.GM_3V3PlayerLeave message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_3V3PlayerLeave>(packet);
        if (message == null) return;
        for (int i = 0; i < SavePlayerInfo.Count; i++)
        {
            if (SavePlayerInfo[i].roleID == message.roleID)
            {
                SavePlayerInfo.RemoveAt(i);
                break;
            }
        }
        updateView("LeaveHouse", message);
    }

    /// <summary>
    /// If the room window is open, the countdown goes to it at once. Otherwise the message waits in
    /// WaiteData.
    /// </summary>
    private void ProccessStartCount(GTNetPacket packet)
    {
        PBMessage.GM_StartCount message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_StartCount>(packet);
        if (message == null) return;
        if (GTWindowManager.GetWinState("ui_scene_3V3_PK3V3House"))
        {
            WaiteData = null;
            updateView("StartCountDown", message);
        }
        else
        {
            WaiteData = message;
        }
        
        // When the result window is still showing, the seconds are saved for HouseCallback, the
        // result window is closed and the server is told the client is ready with an empty
        // GM_C_3V3BattleInitOK.
        if (GTWindowManager.GetWinState("ui_scene_3V3_PK3V3Compute"))
        {
            ByComputeOpenHouse = true;
            SaveGameDownCoutn = (int)message.sec;
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GameObject objCompute = scene.transform.Find("ui_scene_3V3_PK3V3Compute").gameObject;
            CloseWindow(objCompute);
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            client.SendMessageEmpty((int)GameMessage.GM_C_3V3BattleInitOK);
        }
    }

    private void ProccessStartBattle(GTNetPacket packet)
    {
        PBMessage.GM_3v3StartResult message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_3v3StartResult>(packet);
        if (message == null) return;
        updateView("StartBattle", message);
    }

    /// <summary>
    /// Both branches cancel before InvokeRepeating so only one Timer repeats, and its first tick
    /// runs at once.
    /// </summary>
    private void ProcessBattleInfoChange(GTNetPacket packet)
    {
        PBMessage.GM_FightStatueChange message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FightStatueChange>(packet);
        if (message == null) return;
        // Battle begins: every 3v3 window and the mask close, and the new status becomes the
        // Timer's source. In a battle scene the grey screen is lifted and a dead local player is
        // returned to idle.
        if (message.battlestate)
        {
            CloseUI(true, true, true, true);
            SaveFightStatue = message;
            CancelInvoke("Timer");
            InvokeRepeating("Timer", 0f, 1f);
            ByComputeOpenHouse = false;
            if (BattleBase.singleton() != null)
            {
                FightSceneUI.singleton().setScreenGray(false);
                if (FTPlayerLocal.Instance().hasBodyState(BodyState.BS_Die))
                {
                    FTPlayerLocal.Instance().toIdle();
                }
            }
        }
        else
        {
            CancelInvoke("Timer");
            InvokeRepeating("Timer", 0f, 1f);
        }
    }

    /// <summary>
    /// Two steps: the mask window opens first, its callback endOpenMask opens the result window,
    /// and BattleComputeCallback then fills it from SaveBattleResult.
    /// </summary>
    public void BattleOpen3V3Compute()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_3V3/UIMask", 
            GTWindow.WindowLayer.Window, 
            typeof(FTWindowMaskPanel), new GTWindowManager.OpenWindowCallback(endOpenMask));
    }

    private void BattleComputeCallback(GTWindow win)
    {
        PK3V3_Compute Compute = win.GetComponent<PK3V3_Compute>();
        if (Compute != null)
        {
            Compute.Init(SaveBattleResult);
        }
    }

    /// <summary>
    /// Reports the current lastsec, then lowers it by one and keeps it from going below 0. Example:
    /// from 2 the ticks report 2, 1, 0, 0 and so on.
    /// </summary>
    void Timer()
    {
        if (SaveFightStatue != null)
        {
            updateView("FightEndTime", SaveFightStatue);
            SaveFightStatue.lastsec--; if (SaveFightStatue.lastsec < 0) SaveFightStatue.lastsec = 0;
        }
    }
    private void endOpenMask(GTWindow win)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_3V3/PK3V3Compute",
            GTWindow.WindowLayer.Window,
            typeof(FTWindow3V3Compute), new GTWindowManager.OpenWindowCallback(BattleComputeCallback));
    }
    /// <summary>
    /// Refreshes the view from the saved fight status and roster. The decoded message only gates
    /// this on successful decoding.
    /// </summary>
    private void ProccessFightTime(GTNetPacket packet)
    {
        PBMessage.GM_NotifyBattleEndTime message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyBattleEndTime>(packet);
        if (message == null) return;
        updateView("FightEndTime", SaveFightStatue);
        updateView("setTeam", SavePlayerInfo);

    }

    private void ProccessSingleScore(GTNetPacket packet)
    {
        PBMessage.GM_ScoreChange message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ScoreChange>(packet);
        if (message == null) return;
    }

    private void ProccessGroupScore(GTNetPacket packet)
    {
        PBMessage.GM_GroupScoreChange message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_GroupScoreChange>(packet);
        if (message == null) return;
        updateView("GroupScoreChange", message);
    }

    /// <summary>
    /// The result is saved before BattleOpen3V3Compute because its window callback reads
    /// SaveBattleResult. The result window opens only in a battle scene, but "StopTimer" is sent in
    /// every case.
    /// </summary>
    private void ProccessBattleReturn(GTNetPacket packet)
    {
        PBMessage.GM_3v3BattleResult message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_3v3BattleResult>(packet);
        if (message == null) return;
        SaveBattleResult = null;
        SaveBattleResult = message;

        if (BattleBase.singleton() != null)
        {
            BattleOpen3V3Compute();
        }

        updateView("StopTimer", null);
    }

    /// <summary>
    /// Result 0 lifts the grey screen. Any other result goes to the view.
    /// </summary>
    private void ProccessReliveReturn(GTNetPacket packet)
    {
        PBMessage.GM_3v3ReliveReturn message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_3v3ReliveReturn>(packet);
        if (message == null) return;
        if (message.result == 0)
        {
            FightSceneUI.singleton().setScreenGray(false);
        }
        else
        {
            updateView("PK3V3ReliveReturn", message);
        }
    }

    /// <summary>
    /// Keeps only the latest cost notice. GetReliveCost returns null until the first one arrives.
    /// </summary>
    private void ProccessReliveCount(GTNetPacket packet)
    {
        PBMessage.GM_Notify3v3ReliveCost message = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Notify3v3ReliveCost>(packet);
        if (message == null) return;
        SaveReliveCost = message;
    }

    public PBMessage.GM_Notify3v3ReliveCost GetReliveCost()
    {
        return SaveReliveCost;
    }

    /// <summary>
    /// Pushes the current roster to the view registered under "setTeam".
    /// </summary>
    public void SetBattleTeam()
    {
        updateView("setTeam", SavePlayerInfo);
    }
}
