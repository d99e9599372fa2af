/*
 * Connects the task data to the logic server and to the task views. After login it requests the
 * task list, and each reply to the six registered commands updates the shared static TaskData.
 * Most replies then call SendData and SendUpdateData; both regroup the data with AllocTask and
 * push it to registered views under "ReceiveData" and "ReceiveUpdateData", and SendData also
 * raises TaskFinished events. Logout or destroy unregisters the handlers and drops the data, so
 * the next login requests the list again.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;

public class TaskModel : BaseModel
{
    public delegate void TaskFinishedEvent();
    /// <summary>
    /// The same array is passed when registering and unregistering, so adding a command here covers
    /// both and makes OnRecvMessage receive it.
    /// </summary>
    public static int[] COMMANDS = {
        (int)(ushort)GameMessage.GM_REQUEST_PLAYERTASK_RETURN,
        (int)(ushort)GameMessage.GM_ROLE_ALLOC_TASK_RETURN,
        (int)(ushort)GameMessage.GM_ROLE_ACCEPT_TASK_RETURN,
        (int)(ushort)GameMessage.GM_ROLE_FINSH_TASK,
        (int)(ushort)GameMessage.GM_ROLE_COMMIT_TASK_RETURN,
        (int)(ushort)GameMessage.GM_TASK_PROGRESS_CHANGE
    };

    /// <summary>
    /// Static, so it is shared across model instances; null means the list has not been requested
    /// since the last logout, and OnRecvMessage drops packets while it is null.
    /// </summary>
    public static TaskData m_task_data;
    public GMTask m_select_task;
    /// <summary>
    /// Invoked on every task-finished message, whether or not the server reported success.
    /// </summary>
    public TaskModel.TaskFinishedEvent m_finished_event;

    public TaskModel(Model_Type model_id)
        : base(model_id)
    {
    }
    // Use this for initialization
    void Start()
    {
        // Handlers are registered first, then the task button and the fight-window close callback;
        // the NPC group is registered as the "ReceiveData" view before SendData is requested, so
        // that object can receive the first data push.
        base.Start();
        RegisterMsg();
        UIMain uiMain = UIMain.getInstance();
        uiMain.registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_TASK, new UIMain.OnUIMainButtonClick(OpenTaskWindow));

        NormalFb.OnCloseWindow(FightCloseWindow);

        Transform npcGroupObject = FTCharacterManager.GetManager().npcGroup();
        RegisterViewObject("ReceiveData", npcGroupObject.gameObject);

        notifyfunction("SendData", null);
    }
    void FightCloseWindow()
    {
        // Passes the close notice on to views under the "FbCloseWIndow" key.
        updateView("FbCloseWIndow", null);
    }
    /// <summary>
    /// On first login this creates the data and requests the list, and the reply fills it; on later
    /// logins with data still present it only regroups and pushes the existing data.
    /// </summary>
    public override void OnPlayerLogin()
    {
        //登陆之前，请求接获任务列表
        if (m_task_data == null)
        {
            m_task_data = new TaskData();
            SendTaskListMsg();
        }
        //如果已经请求了，只要重新刷新
        else
        {
            SendData();
        }
    }
    public override void OnPlayerLogout()
    {
        //注销消息注册
        UnRegister();
    }
    /// <summary>
    /// The callback hands the opened window to the window manager's close handling.
    /// </summary>
    public void OpenTaskWindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_task/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowTask), this.OpenTaskCallback);
    }
    private void OpenTaskCallback(GTWindow ui)
    {
        ZalveFen.GTWindowManager.SetCloseDelegate(ui);
    }
    void OnDestroy()
    {
        UnRegister();
    }
    void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }
    /// <summary>
    /// Clears the shared data and selection as well as the handlers, so packets arriving after
    /// logout are ignored and OnPlayerLogin treats the next login as first.
    /// </summary>
    void UnRegister()
    {
        m_task_data = null;
        m_select_task = null;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }
    void SendTaskListMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((ushort)GameMessage.GM_REQUEST_PLAYERTASK);
        }
    }
    /// <summary>
    /// Sends the accept request; the result comes back as GM_ROLE_ACCEPT_TASK_RETURN.
    /// </summary>
    void SendAcceptTask(long gmid)
    {
        GM_AcceptTask accept = new GM_AcceptTask();
        accept.m_gmid = gmid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((ushort)GameMessage.GM_ROLE_ACCEPT_TASK_REQUEST, accept);
        }
    }
    /// <summary>
    /// Chooses the reward object sent with the commit. Finish objects missing from the object table
    /// are skipped, each one found is written to m_object, and the loop stops at the first whose
    /// equipment profession matches the player's or is -1. When none matches, the last object found
    /// stays; when none is found, m_object is left unset. Needs m_task_data and its list to be set.
    /// </summary>
    void SendCommitTask(long gmid)
    {
        GM_CommitTask commit = new GM_CommitTask();
        commit.m_gmid = gmid;
        //获取对应的条件
        TaskData.m_find_gmid = gmid;
        GMTask task = m_task_data.m_all_task.Find(TaskData.FindTaskById);
        if (task != null)
        {
            for (int i = 0; i < task.m_FinishObject.Count; i++)
            {
                uint type_id = task.m_FinishObject[i].m_ObjectTypeID;
                Type_Object type_obj = Local_Type_Object.getInstance().GetObj(type_id);
                if (type_obj == null)
                    continue;
                commit.m_object = (int)type_id;
                {
                    //装备ID
                    localItem item = null;
                    string sql = "select profession from type_equip where id = " + type_id;
                    int profession = FTFunctionClass.ReadLocalTable(sql, ref item, "profession");
                    //这里要注意ID的值规则，不然判断不过去，导致提交失败
                    if (FTPlayerLocal.roleInfo.m_profession == profession || profession == -1)
                    {
                        commit.m_object = (int)type_id;
                        break;
                    }
                }
            }
        }
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((ushort)GameMessage.GM_ROLE_COMMIT_TASK, commit);
        }
    }
    /// <summary>
    /// Sends a battle request with fixed field values.
    /// </summary>
    void SendEnterFBTest()
    {
        //准备进入副本的消息体
        GM_BattlePVE_Request fbreq = new GM_BattlePVE_Request();
        //条件已经满足，发包请求拿组队副本数据
        fbreq.PVESceneID = 1;
        fbreq.hardlevel =  0;
        fbreq.roleid = 0;
        //发送消息
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((ushort)GameMessage.GM_REQUEST_PVEBATTLE, fbreq);
        }
    }
    void SendChartWithSever(int npcid)
    {
        GM_TalkEvent talk = new GM_TalkEvent();
        talk.NPCID = npcid;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((ushort)GameMessage.GM_TALK_EVENT, talk);
        }
    }
    /// <summary>
    /// The message id is stored in the data before dispatch so views can tell which reply caused
    /// the refresh. Every case except the task-list reply creates an empty list when none is set.
    /// </summary>
    void OnRecvMessage(FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        GameMessage msg_id = (GameMessage)packet.command;
        if (m_task_data == null)
            return;
        m_task_data.msg_id = (int)msg_id;
        switch (msg_id)
        {
            // The task list is replaced whole by the server's collection.
            case GameMessage.GM_REQUEST_PLAYERTASK_RETURN:
                GMTaskCollect tasks = FTGameClient.DeserializeProtoBuf<GMTaskCollect>(packet);
                m_task_data.m_all_task = tasks.m_Tasks;
                if (m_task_data.m_all_task == null)
                    m_task_data.m_all_task = new List<GMTask>();
                SendData();
                SendUpdateData();
                break;
            // A task with a known gmid replaces the stored one at the same index; an unknown gmid
            // is appended.
            case GameMessage.GM_ROLE_ALLOC_TASK_RETURN:
                GMTask task_new = FTGameClient.DeserializeProtoBuf<GMTask>(packet);
                bool replace = false;
                int index = 0;
                if (m_task_data.m_all_task == null)
                    m_task_data.m_all_task = new List<GMTask>();
                foreach (GMTask server_task in m_task_data.m_all_task)//替换任务条件
                {
                    if (server_task.m_GMID == task_new.m_GMID)
                    {
                        m_task_data.m_all_task[index] = task_new;
                        replace = true;
                        break;
                    }
                    index++;
                }
                if (replace == false)
                    m_task_data.m_all_task.Add(task_new);
                SendData();
                SendUpdateData();
                break;
            case GameMessage.GM_ROLE_ACCEPT_TASK_RETURN:
                // The result is copied and shown to views before the list changes, whether or not
                // it succeeded. On success, code 0, the matching task becomes accepted. This case
                // calls only SendUpdateData, so no "ReceiveData" push or TaskFinished events
                // follow.
                GM_TaskResult result_accept = FTGameClient.DeserializeProtoBuf<GM_TaskResult>(packet);
                m_task_data.m_task_result.m_byte = result_accept.m_byte;
                m_task_data.m_task_result.m_gmid = result_accept.m_gmid;
                SendTaskResoult();
                if (m_task_data.m_all_task == null)
                    m_task_data.m_all_task = new List<GMTask>();
                if (result_accept.m_byte == 0) //成功接取，增加排序或者移除
                {
                    int index_accept = 0;
                    foreach (GMTask task_accept in m_task_data.m_all_task)
                    {
                        if (task_accept.m_GMID == result_accept.m_gmid)
                        {
                            m_task_data.m_all_task[index_accept].m_State = (uint)Task_State.Has_Accepted;

                            updateView("updateAcceptTask", 0);
                            break;
                        }
                        index_accept++;
                    }
                }

                SendUpdateData();
                break;
            case GameMessage.GM_ROLE_FINSH_TASK:
                GM_Task_Finsh result_finsh = FTGameClient.DeserializeProtoBuf<GM_Task_Finsh>(packet);
                if (m_task_data.m_all_task == null)
                    m_task_data.m_all_task = new List<GMTask>();
                // Only a finish state of 0 marks the matching task accomplished; for one task type
                // id the player's selected task is marked too.
                if (result_finsh != null && m_task_data.m_all_task != null && result_finsh.m_FinshState == 0)
                {
                    int index_finsh = 0;
                    foreach (GMTask task_finsh in m_task_data.m_all_task)
                    {
                        if (task_finsh.m_GMID == result_finsh.m_TaskID)
                        {
                            m_task_data.m_all_task[index_finsh].m_State = (uint)Task_State.Accomplished;
                            if (task_finsh.m_TaskID == 100000081)
                                FTPlayerLocal.Instance().SelectTask.m_State = (uint)Task_State.Accomplished;
                            break;
                        }
                        index_finsh++;
                    }
                }
                if (m_finished_event != null){
                    m_finished_event();
                }
                SendData();
                SendUpdateData();
                break;
            case GameMessage.GM_ROLE_COMMIT_TASK_RETURN:
            GM_TaskResult result_commit = FTGameClient.DeserializeProtoBuf<GM_TaskResult>(packet);
                if (m_task_data.m_all_task == null)
                    m_task_data.m_all_task = new List<GMTask>();
                // On success the matching task is removed, after a video notice for its gmid; the
                // loop breaks right after Remove, since going on with the foreach over a changed
                // list would throw. Mission completion and the experience effect run once per
                // successful commit, even when no task matched.
                if (result_commit.m_byte == 0) //成功接取，增加排序或者移除
                {
                    foreach (GMTask task_commit in m_task_data.m_all_task)
                    {
                        if (result_commit.m_gmid == task_commit.m_GMID)
                        {
                            playVideo(result_commit.m_gmid);//用来播放视频                           
                            m_task_data.m_all_task.Remove(task_commit);
                            break;
                        }
                    }
                    FTPlayerLocal.Instance().missionComplete();
                    FightSceneUI.singleton().showExpGetEff();
                }
                // The commit result is sent to views for failures as well as successes.
                SendCommitTaskResoult(result_commit.m_byte);
                SendData();
                SendUpdateData();
                break;
            case GameMessage.GM_TASK_PROGRESS_CHANGE:
                // Conditions are merged into the stored task before both views are refreshed.
                GMUpdateTaskCondition update_condition = FTGameClient.DeserializeProtoBuf<GMUpdateTaskCondition>(packet);
                m_task_data.UpdateTaskCondition(update_condition);
                SendUpdateData();
                SendData();
                break;
        }
    }
    //测试用的代码
    void TestData()
    {
        for (uint i = 0; i <= 10; i++)
        {
            GMTask task = new GMTask();
            task.m_Kind = i % 3 + 1;
            task.m_TaskSceneID = i % 3;
            task.m_State = i % 3;
            task.m_Name = "task" + i;
            m_task_data.m_all_task.Add(task);

            GMTaskFinishObject finsh_object = new GMTaskFinishObject();
            finsh_object.m_ObjectRepeat = i;
            finsh_object.m_ObjectTypeID = 1001000009 + i;
            task.m_FinishObject.Add(finsh_object);

            finsh_object.m_ObjectTypeID = 1001000009 + i++;
            task.m_FinishObject.Add(finsh_object);

            finsh_object.m_ObjectTypeID = 1001000009 + i++;
            task.m_FinishObject.Add(finsh_object);
        }
    }
    /// <summary>
    /// Regroups the data, pushes it under "ReceiveData" and then raises task events, so listeners
    /// see the regrouped buckets.
    /// </summary>
    void SendData()
    {
        if (m_task_data == null)
            return;
        m_task_data.AllocTask();
        updateView("ReceiveData", m_task_data);
        sendTaskEnvent();
    }
    /// <summary>
    /// Sends one TaskFinished event per main-type or category 1 task in the list, whatever its
    /// state, so listeners must check the state themselves.
    /// </summary>
    public void sendTaskEnvent(){
        if (m_task_data == null)
            return;
        if (m_task_data != null && m_task_data.m_all_task != null)
        {
            GMTask task;
            for (int i = 0; i < m_task_data.m_all_task.Count; ++i)
            {
                task = m_task_data.m_all_task[i];
                if (task != null)
                {
                    if (task.m_Category == (uint)TaskType.TASK_TYPE_MAIN || task.m_Category == 1)
                    {
                        ClientEvent.singleton().sendEvent(EventId.TaskFinished, new EventTaskFinished(task));
                    }
                }
            }
        }
    }
    void SendTaskResoult()
    {
        if (m_task_data != null)
        {
            if (m_task_data.m_task_result != null)
            {
                updateView("ReceiveTaskResoult", m_task_data.m_task_result);
            }
        }
    }
    void SendCommitTaskResoult(uint result)
    {
        if (m_task_data != null)
        {
            updateView("ReceiveCommitTaskResoult", result);
        }
    }
    /// <summary>
    /// Runs AllocTask again, so handlers that call both SendData and SendUpdateData sort and
    /// regroup twice.
    /// </summary>
    void SendUpdateData()
    {
        if (m_task_data == null)
            return;
        m_task_data.AllocTask();
        updateView("ReceiveUpdateData", m_task_data);
    }
    /// <summary>
    /// A gmid of 0 sends no video notice.
    /// </summary>
    void playVideo(long GMid) //用来播放视频
    {
        if (GMid == 0)
        {
            return;
        }
        updateView("isPlayVideo",GMid);
    }
}
