/*
 * Connects achievement network traffic to AchievementManager and the achievement views. Start and
 * OnPlayerLogin register OnRecvMessage for the four COMMANDS ids on the logic client. Login also
 * loads the local table before requesting the full status, so the reply has entries to update.
 * OnRecvMessage sends each reply to a handler that updates the manager and then calls updateView
 * with a view method name. Logout clears the list and unregisters the handler.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;
using System.Collections.Generic;

public class Achievement_Model : BaseModel
{
    private FallenTitan.FTGameClient m_Client;
    /// <summary>
    /// Guards PopSuccessCompleteWindow so that only one completion popup is shown at a time.
    /// </summary>
    private bool m_success_complete_tip;
    public Achievement_Model()
        : base(Model_Type.Model_Achievement)
    {
    }

    /// <summary>
    /// The same array is used to register and unregister, so both calls cover identical message
    /// ids.
    /// </summary>
    static int[] COMMANDS = { 
                          (int)GameMessage.GM_SUCCESS_RETURN, 
                          (int)GameMessage.GM_SUCCESS_COMPLETE,
                          (int)GameMessage.GM_DEGREE_RETURN, 
                          (int)GameMessage.GM_REWARD_RETURN};

    /// <summary>
    /// Also hooks the main UI achievement button to OpenAchievementWindow.
    /// </summary>
    void Start()
    {
        base.Start();
        InitNetWorkCommand();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT, OpenAchievementWindow);
        m_success_complete_tip = false;
    }

    public void OpenAchievementWindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_achievement/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowAchievement), OpenAchievementCallback);
    }

    private void OpenAchievementCallback(GTWindow ui)
    {
        GTWindowManager.SetCloseDelegate(ui);
    }

    /// <summary>
    /// Unregisters from any previously held client before fetching the current one, so calling this
    /// from both Start and OnPlayerLogin leaves a single registration.
    /// </summary>
    void InitNetWorkCommand()
    {
        if (m_Client != null)
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
            m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

    /// <summary>
    /// The order matters: the table must be loaded before the request, because
    /// UpdateAchievementALlInfo only updates ids already in the list.
    /// </summary>
    public override void OnPlayerLogin()
    {
        AchievementManager.GetInstance().ReadDatabaseStoreSuccessData();
        InitNetWorkCommand();
        RequestAchievementALlInfor();
    }

    public override void OnPlayerLogout()
    {
        AchievementManager.GetInstance().ClearAllData();
        if (m_Client != null)
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
    }

    //请求全部数据
    void RequestAchievementALlInfor()
    {   
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_RoleIdRequest data = new PBMessage.GM_RoleIdRequest();

        data.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        if (m_Client != null)
            m_Client.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_SUCCESS_REQUEST, data);
    }
    //请求领取奖励
    void RequestAchievementTempoInfor(int target_id)
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        PBMessage.GM_RewardRequest pinfo = new PBMessage.GM_RewardRequest();

        pinfo.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        pinfo.successId = target_id;
        if (m_Client != null)
            m_Client.SendProtoBuf<PBMessage.GM_RewardRequest>((int)GameMessage.GM_REWARD_REQUEST, pinfo);
    }

    void OnRecvMessage(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_SUCCESS_RETURN:
                {
                    ProcessAchievementAllRecv(packet);
                }
                break;
            case GameMessage.GM_DEGREE_RETURN:
                {
                    ProcessAchievementDegreeRecv(packet);
                }
                break;
            case GameMessage.GM_REWARD_RETURN:
                {
                    ProcessAchievementRewardRequireRecv(packet);
                }
                break;
            case GameMessage.GM_SUCCESS_COMPLETE:
                {
                    ProcessAchievementCompleteRecv(packet);
                }
                break;
        }
    }

    /// <summary>
    /// A pack that fails to deserialize is dropped, and neither the manager nor the view changes.
    /// </summary>
    void ProcessAchievementAllRecv(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_SuccessInfoPack pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_SuccessInfoPack>(packet);
        if (pdata != null)
        {
            AchievementManager.GetInstance().UpdateAchievementALlInfo(pdata);
            updateView("DisplayAllAchievementInfo", null);
        }
    }
    void ProcessAchievementDegreeRecv(ZalveFen.GTNetPacket packet)
    {

    }
    /// <summary>
    /// Only a result of 0 marks the reward as claimed and tells the view which achievement changed.
    /// </summary>
    void ProcessAchievementRewardRequireRecv(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_RewardReturn pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_RewardReturn>(packet);
        if (pdata.result == 0) {
            AchievementManager.GetInstance().UpdateAchievementInfoAfterReward(pdata.successId);
            updateView("UpdateAchievementInfoAfterReward", pdata.successId);
        }
    }

    void NotifyShowAllAchievement()
    {
        updateView("DisplayAllAchievementInfo", null);
    }

    /// <summary>
    /// Marks the achievement complete, then shows the acquire message only when unlock entry 28 is
    /// open and the main scene id is 10 or 11.
    /// </summary>
    void ProcessAchievementCompleteRecv(ZalveFen.GTNetPacket packet)
    {
        PBMessage.GM_NotifySuccessComplete pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifySuccessComplete>(packet);
        if (pdata != null) {
            AchievementManager.GetInstance().AddNewAchievement(pdata.successId);
            Achievement_Detail temp = AchievementManager.GetInstance().GetAchievementByID(pdata.successId);
            if (temp != null)
            {
                UnLockSystem nowType = Guide_Model.m_unLock.GetNowTypeSystem(28); //成就
                bool isOpen = nowType.is_open;
                if (isOpen == true)
                {
                    FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
                    if (scene.id == 10 || scene.id == 11)
                    {
                        AquireGoodsMessage.GetInterface().notifyOneMessage(temp);
                    }
                }

            }
        }
    }

    /// <summary>
    /// Polls up to 10 times at 1-second intervals until no popup is showing. For example, if
    /// another popup holds the flag for its full 15 seconds, this call gives up after about 10
    /// seconds without showing anything. Once the popup is placed under the bottom anchor, it stays
    /// for 15 seconds, is destroyed, and the flag is cleared.
    /// </summary>
    IEnumerator PopSuccessCompleteWindow(int success_id)
    {
        for (int i = 0; i < 10; i++)
        {
            if (!m_success_complete_tip)
            { 
                m_success_complete_tip = true;

                LocalConifg.getInstance().open("game.db");
                localItem temitem = null;
                bool result = LocalConifg.getInstance().getLocalItem("type_success", (uint)success_id, out temitem);

                if (result && temitem.read())
                {
                    temitem.close();
                }

                GameObject obj = Instantiate(Resources.Load("ui/scene_achievement/achievement_complete") as GameObject) as GameObject;

                {
                    FTSceneMain scene_main = FallenTitan.FTCharacterManager.GetManager().GetScene() ;
                    obj.name = "Achievement_complete";
                    obj.transform.parent = scene_main.transform.Find("ui/Camera/Panel/Anchor Bottom");
                    obj.transform.localPosition = new Vector3(-10f, 200f, 0f);
                    obj.transform.localScale = new Vector3(1f, 1f, 1f);
                }
                yield return new WaitForSeconds(15f);
                DestroyImmediate(obj);
                m_success_complete_tip = false;
                break;
            }
            yield return new WaitForSeconds(1f);
        }
    }
}
