/*
 * Handles boss-instance network messages and passes the results to registered views. On Start it
 * registers OnRecvMessage for the seven commands in COMMANDS with the logic client; OnDestroy,
 * also called on logout, removes that registration. Each command is deserialized into its own
 * message type, dropped if that yields null, and sent to views through updateView under a string
 * key. The battle-end-time message also starts a one-second countdown kept here, and the relive
 * cost is stored until the compute window opens, when ShowComputeWin hands it and the saved
 * compute type to that window.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;


public class BOSS_FB_Model : BaseModel
{


    //原来存的副本请求类型
    private int SaveComputeType;

    //复活消费
    private GM_NotifyBossReliveCost SaveCost;

    /// <summary>
    /// The latest battle-end-time message; Timer decrements its timelast field in place and resends
    /// it to views each second.
    /// </summary>
    private GM_NotifyBattleEndTime SaveTimeInfo;

    public BOSS_FB_Model()
        : base(Model_Type.Model_BossFB)
    {

    }

    // Use this for initialization
    void Start()
    {
        base.Start();
        InstanceNetWork();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void OnPlayerLogin()
    {

    }

    public override void OnPlayerLogout()
    {
        // Logout reuses OnDestroy, so the message handlers are unregistered while the player is
        // logged out.
        OnDestroy();
    }


    /// <summary>
    /// Must match the cases in OnRecvMessage; the same array is used to register and to unregister,
    /// so both cover the same commands.
    /// </summary>
    static int[] COMMANDS = {
        (int)GameMessage.GM_RETURN_BOSSFIGHT_DATA,
        (int)GameMessage.GM_RETURN_HARDLEVELINFO,
        (int)GameMessage.GM_RETURN_TAKEBOSSFIGHT,
        (int)GameMessage.GM_RETURN_FBINFO,
        (int)GameMessage.GM_RETURN_BOSSFIGHT_RELIVE,
        (int)GameMessage.GM_NOTIFY_BATTLEENDTIME,
        (int)GameMessage.GM_NOTIFY_BOSSFIGHT_RELIVEFEE
    };

    void InstanceNetWork()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // If the logic client does not exist at this point, no handlers are registered and this
        // model receives no messages.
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


    //打开副本UI
    public void OpenBossFBUI()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_BOSS_FB/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
    }

    //打开计算UI
    public void OpenBossCompute(int ComputeType)
    {
        SaveComputeType = ComputeType;
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // ShowComputeWin runs as the open callback and reads SaveComputeType and SaveCost, so the
        // type is stored before the window is opened.
        GTWindowManager.OpenWindow(scene, "ui/scene_BOSS_FB/Compute", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy), this.ShowComputeWin);
        //判断是否是开始就打开消费界面，这时就停止倒计时，若是死了就不停止
        if (ComputeType == 1)
        {
            // BossFB passes 1 when the battle is won; 0 (local player death) and 2 (defeat) leave
            // the countdown running.
            CancelInvoke("Timer");
        }
    }

    //打开战斗界面
    public void OpenBattleUI()
    {

    }

    //显示完成界面,设置数据
    void ShowComputeWin(GTWindow win)
    {
        if (win != null)
        {
            Boss_FBCompute fp = win.GetComponent<Boss_FBCompute>();
            if (fp != null)
            {
                fp.SetParamByKind(SaveComputeType);
                fp.ReliveCount(SaveCost);
            }
        }
    }


    //消息系统
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage command = (GameMessage)packet.command;
        switch (command)
        {
            case GameMessage.GM_RETURN_BOSSFIGHT_DATA:
                ProccessBossFBInfo(packet);
                break;
            case GameMessage.GM_RETURN_HARDLEVELINFO:
                ProccessBossHardInfo(packet);
                break;
            case GameMessage.GM_RETURN_TAKEBOSSFIGHT:
                ProccessBossFBStart(packet);
                break;
            case GameMessage.GM_RETURN_FBINFO:
                ProccessBossInfo(packet);
                break;
            case GameMessage.GM_RETURN_BOSSFIGHT_RELIVE:
                ProccessBossRelive(packet);
                break;
            case GameMessage.GM_NOTIFY_BATTLEENDTIME:
                ProccessFightTime(packet);
                break;
            case GameMessage.GM_NOTIFY_BOSSFIGHT_RELIVEFEE:
                ProccessReLiveNum(packet);
                break;
        }
    }

    //处理Bos副本信息
    void ProccessBossFBInfo(GTNetPacket packet)
    {
        GM_BossFightInfoReturn ReturnInfo = FTGameClient.DeserializeProtoBuf<GM_BossFightInfoReturn>(packet);
        if (ReturnInfo == null)
        {
            return;
        }
        updateView("BossFBInfoReturn", ReturnInfo);
    }

    //处理副本难度
    void ProccessBossHardInfo(GTNetPacket packet)
    {
        GM_HardLevelInfoReturn ReturnInfo = FTGameClient.DeserializeProtoBuf<GM_HardLevelInfoReturn>(packet);
        if (ReturnInfo == null)
        {
            return;
        }
        updateView("BossFBHardReturn", ReturnInfo);

    }

    //处理副本开始
    void ProccessBossFBStart(GTNetPacket packet)
    {
        GM_BossFightReturn ReturnInfo = FTGameClient.DeserializeProtoBuf<GM_BossFightReturn>(packet);
        if (ReturnInfo == null)
        {
            return;
        }
        updateView("BossFBStartReturn", ReturnInfo);
        // A result of 0 marks the boss instance as entered on the shared instance manager; views
        // are notified for every result.
        if (ReturnInfo.result == 0)
        {
            AnInstancePublic.Manager().IsBossFBExit = true;
        }
    }

    //处理副本信息
    void ProccessBossInfo(GTNetPacket packet)
    {
        GM_RoleInfomation ReturnInfo = FTGameClient.DeserializeProtoBuf<GM_RoleInfomation>(packet);
        if (ReturnInfo == null)
        {
            return;
        }
        updateView("ComputeInfoRteurn", ReturnInfo);
    }

    //处理副本复活
    void ProccessBossRelive(GTNetPacket packet)
    {
        GM_BossFightRelive ReturnInfo = FTGameClient.DeserializeProtoBuf<GM_BossFightRelive>(packet);
        if (ReturnInfo == null)
        {
            return;
        }
        updateView("ReliveReturn", ReturnInfo);
    }

    //处理副本剩余时间
    void ProccessFightTime(GTNetPacket packet)
    {
        GM_NotifyBattleEndTime ReturnInfo = FTGameClient.DeserializeProtoBuf<GM_NotifyBattleEndTime>(packet);
        if (ReturnInfo == null)
        {
            return;
        }

        // Views get the starting value right away; the first Timer tick follows one second later.
        updateView("setBossFBLabel", ReturnInfo);

        SaveTimeInfo = ReturnInfo;
        // Cancelling first keeps a repeated time message from starting a second repeat that would
        // decrement twice per second.
        CancelInvoke("Timer");
        InvokeRepeating("Timer", 1.0f, 1.0f);
    }

    void Timer()
    {
        SaveTimeInfo.timelast--;
        updateView("setBossFBLabel", SaveTimeInfo);
        // With timelast 2 the views receive 1, 0 and then -1; the repeat stops after the -1
        // update.
        if (SaveTimeInfo.timelast < 0)
        {
            CancelInvoke("Timer");
        }
    }


    //处理副本复活消费
    void ProccessReLiveNum(GTNetPacket packet)
    {
        GM_NotifyBossReliveCost ReturnInfo = FTGameClient.DeserializeProtoBuf<GM_NotifyBossReliveCost>(packet);
        if (ReturnInfo == null)
        {
            return;
        }
        // Only stored, not forwarded; it reaches the UI when ShowComputeWin passes it to
        // ReliveCount.
        SaveCost = ReturnInfo;
    }
}
