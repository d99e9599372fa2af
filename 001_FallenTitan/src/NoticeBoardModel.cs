/*
 * Carries reward-task board traffic between the logic game client and the noticeboard view. On
 * Start one handler is registered for the four reply messages, and OnDestroy removes it. The send
 * methods, whose names the view passes to notifyfunction, fetch the logic client again and send a
 * request. Replies are decoded from protobuf and either handed to the view with updateView or
 * shown as localized dialog boxes. Each successful reward, delete or speed-up reply triggers a new
 * board request, so the view is rebuilt from fresh server data.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage; 

public class NoticeBoardModel: BaseModel
{
    public NoticeBoardModel()
        : base(Model_Type.Model_Noticeboard)
    {
    }
	
	// Client need recvive this command from server.	
	private static int[] COMMANDS = 
	{ 
        (int)GameMessage.GM_OPEN_REWARDTASK_BOARD_RETURN,
        (int)GameMessage.GM_GET_TASK_REWARD_RETURN,
        (int)GameMessage.GM_DELETE_REWARDTASK_RETURN,
        (int)GameMessage.GM_SPEEDUP_REWARDTASK_RETURN
	 };
	
	/// <summary>
	/// Set on Start and read again by every send, so each send goes through whichever logic client
	/// is current at that moment.
	/// </summary>
	private FTGameClient m_Client;
	
	void Start()
    {
        base.Start();
        InitNetWorkCommand();
    }
    
    public void OpenRewardTaskWindow()
    {       
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene,"ui/scene_noticeboard/ui",
                                   GTWindow.WindowLayer.SubWindow,
                                   typeof(FTWNoticeboardWindow)); 
    }
    
    private void InitNetWorkCommand()
    {    	 
    	 m_Client =FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);         
         // With no logic client nothing is registered and m_Client stays null, which also makes
         // OnDestroy skip unregistering.
         if( m_Client != null)
         {
            m_Client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
         }
    }
    
    private	void OnDestroy()
    {
       if(m_Client != null)
       {
           // A new delegate for the same method on the same instance compares equal to the one
           // registered in InitNetWorkCommand.
           m_Client.UnRegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
       }
    }
    
    private void RequestRewardTaskInfor()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(m_Client != null)
        {
            // The board request has no body; its answer arrives as GM_OPEN_REWARDTASK_BOARD_RETURN
            // and ends in ProcessAllRewardTaskRecv.
            m_Client.SendMessageEmpty((int)GameMessage.GM_OPEN_REWARDTASK_BOARD_REQUEST);
        }
    }
    
    /// <summary>
    /// The view fills request_data with the selected task's id and its slot position.
    /// </summary>
    private void RequestGetReward(GM_TaskOperation request_data)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(m_Client != null)
        {
            m_Client.SendProtoBuf<GM_TaskOperation>((int)GameMessage.GM_GET_TASK_REWARD_REQUEST, request_data);
        }
    }
    
    private void RequestDeleteRewardTask(GM_TaskOperation request_data)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(m_Client != null)
        {
            m_Client.SendProtoBuf<GM_TaskOperation>((int)GameMessage.GM_DELETE_REWARDTASK_REQUEST, request_data);
        }
    }
    
    private void RequestAccelerateTaskColdTime(GM_TaskOperation request_data)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(m_Client != null)
        {
            m_Client.SendProtoBuf<GM_TaskOperation>((int)GameMessage.GM_SPEEDUP_REWARDTASK_REQUEST, request_data);
        }
    }
    
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Any command outside the four cases below falls through the switch without effect.
        GameMessage cmd = (GameMessage)packet.command;

        switch(cmd)
        {
        case GameMessage.GM_OPEN_REWARDTASK_BOARD_RETURN:            
            Helper.Log("GM_OPEN_REWARDTASK_BOARD_RETURN");
            ProcessAllRewardTaskRecv(packet);
            break;
        case GameMessage.GM_GET_TASK_REWARD_RETURN:
            Helper.Log("GM_GET_TASK_REWARD_RETURN");
            ProcessGetRewardRecv(packet);
            break;
        case GameMessage.GM_DELETE_REWARDTASK_RETURN:
            Helper.Log("GM_DELETE_REWARDTASK_RETURN");
            ProcessDeleteRewardTaskRecv(packet);
            break;
        case GameMessage.GM_SPEEDUP_REWARDTASK_RETURN:
            Helper.Log("GM_SPEEDUP_REWARDTASK_RETURN");
            ProcessAccelerateTaskColdTimeRecv(packet);
            break;
        }
    }
    
    private void ProcessAllRewardTaskRecv(GTNetPacket packet)
    {       
        GM_RewardTaskAllPack result = FTGameClient.DeserializeProtoBuf<GM_RewardTaskAllPack>(packet);	
	    // A failed decode is dropped silently; otherwise the whole pack goes to the view under
	    // StoreALlRewardTaskInfo.
	    if(result != null) 
        {  
            updateView("StoreALlRewardTaskInfo",result);           
        }
    }
    
    private void ProcessGetRewardRecv(GTNetPacket packet)
    {
        GM_TaskOperationResult result = FTGameClient.DeserializeProtoBuf<GM_TaskOperationResult>(packet);	
	    if(result != null) 
        {  
            // A result of 0 is success: the board is requested again and the view is told to show
            // its success tip. Any other code goes to DisplayTipWindow.
            if(result.result == 0)
            {
                RequestRewardTaskInfor();
                updateView("DisplaySuccessTipInfoWindow",result);  
            }
            else
            {
                DisplayTipWindow(result.result);
            }                              
        }
    }
    
    private void ProcessDeleteRewardTaskRecv(GTNetPacket packet)
    {
        GM_TaskOperationResult result = FTGameClient.DeserializeProtoBuf<GM_TaskOperationResult>(packet);	
	    if(result != null) 
        {  
            if(result.result == 0)
            {
                // Success here shows a localized tip straight from the model instead of going
                // through the view.
                RequestRewardTaskInfor();
                GTScene scene = GTSceneManager.GetManager().GetCurrentScene(); 
                GTWindowManager.DialogBoxAutoClose(scene,Localization.Localize("notice_board_tip 0"));
            }
            else
            {
                DisplayTipWindow(result.result);
            }                              
        }
    }
    
    private void ProcessAccelerateTaskColdTimeRecv(GTNetPacket packet)
    {
        GM_TaskOperationResult result = FTGameClient.DeserializeProtoBuf<GM_TaskOperationResult>(packet);	
	    if(result != null) 
        {  
            if(result.result == 0)
            {
                // Success only refreshes the board; the new cooldown values arrive with that
                // reply.
                RequestRewardTaskInfor();
            }
            else
            {
                DisplayTipWindow(result.result);
            }                              
        }
    }
    
    /// <summary>
    /// Codes 2, 3 and 4 each show their own localized message in an auto-closing dialog; any other
    /// failure code shows nothing.
    /// </summary>
    private void DisplayTipWindow(int result)
    {
        if(result == 2)
        {
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene(); 
            GTWindowManager.DialogBoxAutoClose(scene,Localization.Localize("notice_board_error 2"));
        }
        else if(result == 3)
        {
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene(); 
            GTWindowManager.DialogBoxAutoClose(scene,Localization.Localize("notice_board_error 3"));
        }
        else if(result == 4)
        {
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene(); 
            GTWindowManager.DialogBoxAutoClose(scene,Localization.Localize("notice_board_error 4"));
        }
    }
    
    /// <summary>
    /// Builds a local board of six tasks at positions 0 to 5 and sends it to the view the same way
    /// ProcessAllRewardTaskRecv sends a server reply. Task i has i stars, a cooldown of i + 5
    /// seconds and six materials, each owned 3 of 6. In the view each material row then reads 3/6,
    /// and row 0 counts down from 00:00:05.
    /// </summary>
    private void test()
    {
        GM_RewardTaskAllPack all_taskdata = new GM_RewardTaskAllPack();
        
        for(int i = 0; i < 6; i++)
        {
            GM_RewardTaskPack taskdata = new GM_RewardTaskPack();
            taskdata.position = i;
            taskdata.taskid = 1000;
            taskdata.star = i;
            taskdata.reward = 12345;
            taskdata.flag = 0;
            taskdata.time = i +5;
            for(int n = 0; n < 6;n++)
            {
                GM_RewardTaskObject temp_data = new GM_RewardTaskObject();
                temp_data.objectid = 1244;
                temp_data.num = 6;
                temp_data.getnum = 3;
                taskdata.objects.Add(temp_data);
            }
            all_taskdata.tasks.Add(taskdata);
        }
        updateView("StoreALlRewardTaskInfo",all_taskdata);
    }
}
