/*
 * Runs the character-selection stage of login over the logic connection. It sends requests to
 * list, name, create, delete and log in roles, and passes each server reply to the view through
 * updateView. Handlers for the seven reply commands in COMMANDS_LOGIC are registered on the logic
 * client in Start and removed on logout or destroy. The last chosen role id is kept in PlayerPrefs
 * under LoginNormal.m_login_role_id: role login and a successful create write it, and deleting
 * that role or a refused login removes it. Queue notices open a waiting window with position and
 * countdown, and a take-login notice logs in the stored role.
 */
using System;
using FallenTitan;
using UnityEngine;
using ZalveFen;

/// <summary>
/// 角色信息 management
/// </summary>
public class LoginRoleModel : BaseModel
{
    /// <summary>
    /// Random name from the latest GM_ROLENAME_REQUEST_RETURN, handed to the view by SendRoleName.
    /// </summary>
    private string m_role_name;
    /// <summary>
    /// Created by SendDeleteRoleMsg with the requested role id; the delete reply fills in its
    /// result before it goes to the view, so the view learns which role the result belongs to.
    /// </summary>
    private LoginDeleteRoleResult m_delete_result;
    /// <summary>
    /// Set when a create succeeds and cleared on the next successful role login, so only that first
    /// upload is flagged as a new character.
    /// </summary>
    private bool m_is_create = false;
    /// <summary>
    /// Cached queue window; later queue notices refill this window instead of opening another.
    /// </summary>
    private GTWindow m_win;
    /// <summary>
    /// Latest queue notice; the window is only filled while this is non-null.
    /// </summary>
    private PBMessage.GM_LoginQueen_Info m_queen_info;
    /// <summary>
    /// Countdown component found under the queue window, stopped when the player cancels.
    /// </summary>
    private GTTimer m_timer;

    public LoginRoleModel(Model_Type model_id) : base(model_id)
    {

    }

    /// <summary>
    /// The same array is passed to register and unregister, so both always cover the same reply
    /// set.
    /// </summary>
    static int[] COMMANDS_LOGIC = new int[]{(int)GameMessage.GM_ROLELIST_RETURN,
											(int)GameMessage.GM_ROLENAME_REQUEST_RETURN,
											(int)GameMessage.GM_ROLE_CREATE_RETURN,
											(int)GameMessage.GM_ROLE_DELETE_RETURN,
											(int)GameMessage.GM_ROLE_LOGIN_RETURN,
                                            (int)GameMessage.GM_NOTIFY_QUEEN_INFO,
                                            (int)GameMessage.GM_NOTIFY_TAKELOGIN};

    /// <summary>
    /// If the logic client does not exist yet at Start, nothing is registered and replies never
    /// reach this model.
    /// </summary>
    void Start()
    {
        base.Start();
        RegisterMsg();
    }

    public override void OnPlayerLogin()
    {

    }


    /// <summary>
    /// Removes the handlers so replies after logout are not processed by this model.
    /// </summary>
    public override void OnPlayerLogout()
    {
        UnRegisterMsg();
    }

    void OnDestroy()
    {
        // Unregisters on destroy as well, since the client would otherwise keep a delegate to this
        // destroyed component.
        UnRegisterMsg();

    }
    void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS_LOGIC, OnRecvMessageLogic);
        }
    }

    void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS_LOGIC, OnRecvMessageLogic);
        }
    }

    /// <summary>
    /// Without a current scene the notice is dropped, though m_queen_info still holds it. Window
    /// loading is asynchronous, so filling happens in the callback.
    /// </summary>
    void  OpenQueueWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        if (scene == null)
            return;
        if (m_win == null)
        {
            GTWindowManager.OpenWindow(scene, "ui/scene_login/ui_queue", GTWindow.WindowLayer.Dialog, typeof(LoginQueueWindow), OpenQueenWindowCallback); 
        }
        else
        {
            OpenQueenWindowCallback(m_win);
        }

    }

    /// <summary>
    /// Label1 gets the localized prefix followed by the queue position, e.g. prefix plus "37" for
    /// place 37. Label3 and Button Cancel are looked up as siblings of Label2, so neither timer nor
    /// cancel is wired if Label2 is missing.
    /// </summary>
    void OpenQueenWindowCallback(GTWindow win)
    {
        m_win = win;
        if (m_win != null && m_queen_info!=null)
        {

            FTFunctionClass.ChangeLabeText(m_win.transform, "Camera/Panel/AnchorCenter/Background/Label1", Localization.Localize("login queen txt0")+m_queen_info.yourplace.ToString());
            UILabel label = FTFunctionClass.ChangeLabeText(m_win.transform, "Camera/Panel/AnchorCenter/Background/Label2", Localization.Localize("login queen txt1"));
            if (label != null)
            {
                Transform child = label.transform.parent.Find("Label3");
                if (child != null)
                {
                    m_timer = child.GetComponent<GTTimer>();
                    if (m_timer != null)
                    {
                        // Restarts the countdown from the server's wait seconds each time a queue
                        // notice arrives.
                        m_timer.OnReset(m_queen_info.waitsec);
                        m_timer.m_OnFiished = ReceiveTimeFinished;
                    }
                }
                child = label.transform.parent.Find("Button Cancel");
                if(child!=null)
                {
                    UIEventListener.Get(child.gameObject).onClick = OnClickCancel;
                }
            }
        }

    }

    /// <summary>
    /// Closing, stopping the timer and dropping the logic connection always happen; full
    /// application logout only happens on the role-selection scene.
    /// </summary>
    void OnClickCancel(GameObject obj)
    {
        if (m_win != null)
        {
            GTWindowManager.closeWindow(m_win.gameObject);
        }
        if (m_timer != null)
        {
            m_timer.stop();
        }
        FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.Logic);

        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        if (scene != null)
        {
            if (scene.name == "FTSceneLoginRole")
            {
                GameApplicationInformation.getInstance().Logout();
            }
        }
    }

    void ReceiveTimeFinished(GameObject obj)
    {

    }

    /// <summary>
    /// Sends nothing when the message or scene is null or the account id is 0.
    /// </summary>
    void SendCreateRole(PBMessage.GMRoleCreate role_info)
    {
        PBMessage.GMRoleCreate msg = role_info;
        GTScene current_scene = GTSceneManager.GetManager().GetCurrentScene();
        if (msg == null || current_scene == null)
        {
            return;
        }
        if (msg.m_AccountID == 0)
        {
            return;
        }
        Helper.Log(msg.m_RoleName);
        Helper.Log("send create");

        // Name is stored locally before the reply so the later role-login upload can report it.
        FTPlayerLocal.roleInfo.m_Name = role_info.m_RoleName;

        // Platform, channel, version and device identifiers go along with the create request.
        PBMessage.GMLogServerInfo info = new PBMessage.GMLogServerInfo();
        info.platformid = (int)GameApplicationInformation.getRunTimePlatform();
        info.ditchid = GameApplicationInformation.getInstance().Channel();
        info.version = GameApplicationInformation.Version();
        info.deviceUUID = GameApplicationInformation.getInstance().getDeviceID();
        info.macAddress = GameApplicationInformation.getInstance().getMAC();
        msg.m_info = info;

        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.SendProtoBuf<PBMessage.GMRoleCreate>((int)GameMessage.GM_ROLE_CREATE, msg);
        }

    }

    /// <summary>
    /// The server replies with GM_ROLENAME_REQUEST_RETURN, which OnRecvMessageLogic forwards to the
    /// view.
    /// </summary>
    void SendRoleNameMsg(int pro)
    {
        PBMessage.GMRoleNameRequest msg = new PBMessage.GMRoleNameRequest();
        msg.m_RoleProfession = pro;

        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.SendProtoBuf<PBMessage.GMRoleNameRequest>((int)GameMessage.GM_ROLENAME_REQUEST, msg);
        }
    }

    /// <summary>
    /// 执行删除角色
    /// </summary>
    /// <param name="roleID"></param>
    void SendDeleteRoleMsg(int roleID)
    {
        PBMessage.GM_RoleDelete_Request msg = new PBMessage.GM_RoleDelete_Request();
        msg.accountid = FTPlayerLocal.accountId;
        // If the stored last-role id is the role being deleted, it is removed so a take-login
        // notice cannot target a deleted role.
        if (PlayerPrefs.HasKey(LoginNormal.m_login_role_id))
        {

            int id = int.Parse(PlayerPrefs.GetString(LoginNormal.m_login_role_id));
            if (id == roleID)
            {
                PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
            }
        }
        msg.roleID = roleID;
        // Replaces any earlier pending result; only the latest delete request is tracked.
        m_delete_result = new LoginDeleteRoleResult();
        m_delete_result.role_id = roleID;

        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.SendProtoBuf<PBMessage.GM_RoleDelete_Request>((int)GameMessage.GM_ROLE_DELETE, msg);
        }

    }

    /// <summary>
    /// Stores the role id before sending so a take-login notice can resend the login for the same
    /// role.
    /// </summary>
    void SendLoginMsg(int roleID)
    {
        PBMessage.GMRoleLogin msg = new PBMessage.GMRoleLogin();
        msg.m_AccountID = FTPlayerLocal.accountId;
        PlayerPrefs.SetString(LoginNormal.m_login_role_id, roleID.ToString());
        msg.m_RoleID = roleID;
        msg.m_randstr = "hlinden";
        PBMessage.GMLogServerInfo info = new PBMessage.GMLogServerInfo();
        info.platformid = (int)GameApplicationInformation.getRunTimePlatform();
        info.ditchid = GameApplicationInformation.getInstance().Channel();
        info.version = GameApplicationInformation.Version();
        info.deviceUUID = GameApplicationInformation.getInstance().getDeviceID();
        info.macAddress = GameApplicationInformation.getInstance().getMAC();
        msg.m_info = info;

        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.SendProtoBuf<PBMessage.GMRoleLogin>((int)GameMessage.GM_ROLE_LOGIN, msg);
        }

    }

    /// <summary>
    /// The reply lands in LoginAccountInfo via the GM_ROLELIST_RETURN case.
    /// </summary>
    void SendRoleListMsg()
    {
        PBMessage.GMRoleListRequest msg = new PBMessage.GMRoleListRequest();
        msg.m_accountID = FTPlayerLocal.accountId;

        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.SendProtoBuf<PBMessage.GMRoleListRequest>((int)GameMessage.GM_ROLELIST_REQUEST, msg);
        }
    }

    /////////////////////////////////////receive msg//////////////////
    void OnRecvMessageLogic(FTGameClient client, GTNetPacket packet)
    {
        // Unity's overloaded equality makes this true once the component is destroyed, so late
        // replies are ignored.
        if (this == null)
            return;

        Helper.Log("OnRecvMessage " + packet.command + " " + packet.Size());

        GTScene current_scene = GTSceneManager.GetManager().GetCurrentScene();

        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_ROLELIST_RETURN:
                {
                    PBMessage.GMRoleListEx msg = FTGameClient.DeserializeProtoBuf<PBMessage.GMRoleListEx>(packet);
                    // The list is kept in the shared singleton; the view is notified with a null
                    // payload and reads the list from there.
                    LoginAccountInfo.GetInstance().Role_List = msg;
                    SendLoginRoleList();
                }
                break;
            case GameMessage.GM_ROLE_CREATE_RETURN:
                {
                    PBMessage.GMRoleCreateReturn info = FTGameClient.DeserializeProtoBuf<PBMessage.GMRoleCreateReturn>(packet);
                    // Result 0 is success; any other code forms the localization key, e.g. 3 gives
                    // "role create 3". The view gets the result in both cases.
                    if (info.m_Result == 0)
                    {
                        m_is_create = true;
                        PlayerPrefs.SetString(LoginNormal.m_login_role_id, info.m_RoleID.ToString());
                    }
                    else
                    {
                        string str = "role create " + info.m_Result.ToString();
                        GTWindowManager.DialogBoxAutoClose(current_scene, Localization.Localize(str));
                    }
                    SendCreateRoleResoult(info.m_Result);
                }
                break;
            case GameMessage.GM_ROLENAME_REQUEST_RETURN://random by server
                {
                    PBMessage.GMRoleNameReturn info = FTGameClient.DeserializeProtoBuf<PBMessage.GMRoleNameReturn>(packet);
                    m_role_name = info.Name;
                    SendRoleName();
                }
                break;
            case GameMessage.GM_ROLE_LOGIN_RETURN:
                {
                    PBMessage.GM_CheckRoleInfo info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CheckRoleInfo>(packet);
                    // A positive id means success; otherwise the id is an error code shown as
                    // "role login <id>" and the stored role id is removed.
                    if (info.id > 0)
                    {
                        FTCharacterManager.GetManager().OnPlayerLocalLogin(info);
                        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
                        if (logic_client != null)
                        {
                            // Requests level-bonus info right after the local player is set up.
                            logic_client.SendMessageEmpty((int)GameMessage.CS_LEVELBONUS_REQUEST_INFO);
                        }

                        ClientEvent.singleton().sendEvent(EventId.RoleInfoReady, new EventBase());

                        // Just after a create, an upload flagged as creation is sent first; the
                        // flag is then cleared, so the following upload carries false.
                        if (m_is_create)
                        {
                            GameApplicationInformation.getInstance().uploadRoleInfo(FTPlayerLocal.roleInfo.m_Level,
                                                        (int)FTPlayerLocal.roleInfo.m_money,
                                                        info.id.ToString(),
                                                        FTPlayerLocal.roleInfo.m_Name,
                                                        FTPlayerLocal.areaId,
                                                        m_is_create);

                            m_is_create = false;
                        }

                        GameApplicationInformation.getInstance().uploadRoleInfo(FTPlayerLocal.roleInfo.m_Level,
                                                    (int)FTPlayerLocal.roleInfo.m_money,
                                                    info.id.ToString(),
                                                    FTPlayerLocal.roleInfo.m_Name,
                                                    FTPlayerLocal.areaId,
                                                    m_is_create);

                        //退出登录clent
                        FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.Login);
                    }
                    else
                    {

                        GTWindowManager.DialogBoxAutoClose(current_scene, Localization.Localize("role login " + info.id));
                        PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
                    }

                    Helper.LogWarning("RoleLoginReturn" + info.id);
                }
                break;
            case GameMessage.GM_ROLE_DELETE_RETURN:
                {
                    PBMessage.GM_RoleDelete_Return info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_RoleDelete_Return>(packet);
                    // Without a pending delete request the result is not recorded and the view
                    // gets nothing, but the dialog is still shown.
                    if (m_delete_result != null)
                    {
                        m_delete_result.result = info.result;
                    }

                    SendDeleteRoleResoult();

                    GTWindowManager.DialogBoxAutoClose(current_scene, Localization.Localize("role delete " + info.result));
                }
                break;
            case GameMessage.GM_NOTIFY_QUEEN_INFO:
                {
                    PBMessage.GM_LoginQueen_Info info = FTGameClient.DeserializeProtoBuf<PBMessage.GM_LoginQueen_Info>(packet);
                    m_queen_info = info;
                    OpenQueueWindow();
                    
                }
                break;
            case GameMessage.GM_NOTIFY_TAKELOGIN:
                {
                    // The role id comes from PlayerPrefs, written by the last role login or
                    // successful create.
                    int id = int.Parse(PlayerPrefs.GetString(LoginNormal.m_login_role_id));
                    SendLoginMsg(id);
                }
                break;


        }

    }

    /// <summary>
    /// These relays pass a view method name and payload to updateView, which routes the reply data
    /// to the view.
    /// </summary>
    void SendRoleName()
    {
        updateView("ReceiveRoleName", m_role_name);
    }

    void SendCreateRoleResoult(int resoult)
    {
        updateView("ReceiveCreateRoleResoult", resoult);
    }

    void SendDeleteRoleResoult()
    {
        if (m_delete_result != null)
        {
            updateView("ReceiveDeleteRoleResoult", m_delete_result);
        }
    }

    void SendRoleLoginResult(int result)
    {
        updateView("ReceiveRoleLoginResult", result);
    }

    void SendLoginRoleList()
    {
        updateView("ReceiveLoginRoleList", null);
    }


}
