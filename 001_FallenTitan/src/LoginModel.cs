/*
 * Drives the client side of login. It sends version, account, creation, area and role-list
 * requests over the Login and Logic clients, keeps the latest server replies in fields, and hands
 * each reply to views through updateView under a string key. Replies arrive in OnRecvMessage from
 * the Login client and in OnRecvMessageLogic from the Logic client, and some replies start the
 * next request: a successful account verify asks for the area list, and a successful area choice
 * connects the Logic client. OnConnectLogicServer either logs straight into a saved role or asks
 * for the role list, and the role-list reply moves to the role scene and removes this model.
 * PlayerPrefs keys from LoginNormal carry the account, password, area and last role between
 * sessions.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class LoginModel : BaseModel
{
    /// <summary>
    /// Set by SendAccountVerifyMsg. A successful verify reply saves its account and password to
    /// PlayerPrefs, and requests the area list only when this field is non-null.
    /// </summary>
    private CAccountPassword m_current_account_password;
    private CVerifyVersionReturn m_verify_version;
    private CAccountExistRequestReturn m_account_exist_return;
    /// <summary>
    /// Set to true whenever an account-exist request is sent, even when no Login client exists to
    /// send it.
    /// </summary>
    public bool m_is_verify_version;
    /// <summary>
    /// Reply of the last account verify. SendChooseAreaMsg and SendGetRoleListMsg reuse its account
    /// id and random string, so a successful verify must come first.
    /// </summary>
    public CAccountReturn m_account_return;
    private CAccountCreateReturn m_account_create_return;
    /// <summary>
    /// Area that the next SendChooseAreaMsg call will choose. The caller must set it, because a
    /// null value shows an error dialog instead of sending.
    /// </summary>
    public SD_Area m_current_area;
    private GM_ChooseAreaReturn m_area_return;
    private SD_AreaList mAreaList;
    /// <summary>
    /// Parameter for FindAreaByID. List.Find calls that method as a predicate and gives it no extra
    /// arguments, so FindArea writes the wanted id here just before searching.
    /// </summary>
    public static int m_find_area_id;
    private SM_DBAreaAccount m_area_account;
    /// <summary>
    /// Set once the area account info has been forwarded to views. While it is true,
    /// SendAreaAccountInfoMsg sends nothing.
    /// </summary>
    public bool m_had_send;

    public LoginModel(Model_Type model_id)
        : base(model_id)
    {
    }

    /// <summary>
    /// Replies handled by OnRecvMessage. RegisterMsg registers them on the Login client.
    /// </summary>
    static int[] COMMANDS_LOGIN = {
        (int)GameMessage.GM_VERSION_RETURN,
        (int)GameMessage.GM_AREAACCOUNT_INFO_RETURN,
        (int)GameMessage.GM_ACCOUNT_REQUEST_RETURN,
        (int)GameMessage.GM_ACCOUNT_VERIFY_RETURN,
        (int)GameMessage.GM_ACCOUNT_CREATE_RETURN,
        (int)GameMessage.GM_STATELIST_RETURN,
        (int)GameMessage.GM_CHOOSE_AREA_RETURN,
        (int)GameMessage.GM_IS_EXAMINATION_RETURN,
    };

    /// <summary>
    /// Replies handled by OnRecvMessageLogic. They are registered on the Logic client only after it
    /// connects, in OnConnectLogicServer.
    /// </summary>
    static int[] COMMANDS_LOGIC = {
        (int)GameMessage.GM_ROLELIST_RETURN,
    };

    /// <summary>
    /// Predicate that matches an area whose m_id equals m_find_area_id. Null entries never match.
    /// </summary>
    static public bool FindAreaByID(SD_Area area)
    {
        if (area == null)
        {
            return false;
        }
        if (area.m_id == m_find_area_id)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the first area in the last received area list with the given id, or null when no
    /// list has arrived or nothing matches. For example, FindArea(5) sets m_find_area_id to 5 and
    /// returns the entry whose m_id is 5.
    /// </summary>
    public SD_Area FindArea(int area_id)
    {
        if (mAreaList == null)
        {
            return null;
        }
        m_find_area_id = area_id;
        return mAreaList.m_Area.Find(FindAreaByID);
    }

    // Use this for initialization
    void Awake()
    {
        // Handlers are registered here rather than in Start. If the Login client does not exist
        // yet, RegisterMsg registers nothing and login replies never reach this model.
        base.Start();

        Helper.Log("register  login message");
        RegisterMsg();

        // Each reply holder is created once and then overwritten field by field by each reply, so
        // views receive the same object every time.
        m_verify_version = new CVerifyVersionReturn();
        m_account_exist_return = new CAccountExistRequestReturn();
        m_account_return = new CAccountReturn();
        m_account_create_return = new CAccountCreateReturn();
    }

    void Start()
    {

    }

    public override void OnPlayerLogin()
    {
    }

    public override void OnPlayerLogout()
    {
        // Logout removes both the Login and Logic handlers. OnDestroy does the same, so no handler
        // outlives this model.
        UnRegisterMsg();
    }

    void OnDestroy()
    {
        UnRegisterMsg();
    }

    private void RegisterMsg()
    {
        FTGameClient login_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (login_client != null)
        {
            login_client.RegisterMessageHandler(COMMANDS_LOGIN, OnRecvMessage);
        }
    }

    private void UnRegisterMsg()
    {
        FTGameClient login_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (login_client != null)
        {
            login_client.UnRegisterMessageHandler(COMMANDS_LOGIN, OnRecvMessage);
        }
        FTGameClient logic_client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (logic_client != null)
        {
            logic_client.UnRegisterMessageHandler(COMMANDS_LOGIC, OnRecvMessageLogic);
        }
    }


    private void SendVerifyVersionMsg(string version)
    {
        GM_VerifyVersion cmd = new GM_VerifyVersion();
        cmd.version = version;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (client != null)
        {
            client.SendProtoBuf<GM_VerifyVersion>((int)GameMessage.GM_VERIFY_VERSION, cmd);
        }
    }

    /// <summary>
    /// Asks the Login server whether an account name exists. The reply's result is forwarded to
    /// views as ReceiveAccountExistResult.
    /// </summary>
    private void SendAccoountExitMsg(string account)
    {
        GM_AccountExistRequest cmd = new GM_AccountExistRequest();
        cmd.m_AccountName = account;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (client != null)
        {
            client.SendProtoBuf<GM_AccountExistRequest>((int)GameMessage.GM_ACCOUNT_REQUEST, cmd);
        }

        m_is_verify_version = true;
    }

    /// <summary>
    /// Sends the account name, password and platform together with device details from
    /// GameApplicationInformation. The log's account id is 0 because no id is known yet. It stores
    /// info so the reply handler can save these credentials.
    /// </summary>
    private void SendAccountVerifyMsg(CAccountPassword info)
    {
        if (info == null)
        {
            return;
        }

        GM_AccountRequest cmd = new GM_AccountRequest();
        cmd.m_AccountName = info.m_account;
        cmd.m_Password = info.m_password;
        cmd.platform = info.m_platform;

        m_current_account_password = info;

        GM_AccountLog log = new GM_AccountLog();
        log.accountID = 0;
        log.platformID = (int)GameApplicationInformation.getRunTimePlatform();
        log.ditchID = GameApplicationInformation.getInstance().Channel();
		log.version = GameApplicationInformation.Version();
        log.macAddress = GameApplicationInformation.getInstance().getMAC();
        log.deviceUUID = GameApplicationInformation.getInstance().getIDFA();
        log.idfa = GameApplicationInformation.getInstance().getIDFA();
        log.deviceType = GameApplicationInformation.getInstance().getDeviceName();
        log.networkType = GameApplicationInformation.getInstance().getNetworkType();
        Helper.Log("networkType = " + log.networkType);
        cmd.accountLogInfo = log;
        Helper.Log("send account verify msg");
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (client != null)
        {
            client.SendProtoBuf<GM_AccountRequest>((int)GameMessage.GM_ACCOUNT_VERIFY, cmd);
            // An examination query follows the verify on the same client. A reply result of 1
            // makes OnRecvMessage show an ad.
            client.SendMessageEmpty((int)GameMessage.GM_IS_EXAMINATION_REQUEST);
        }
    }

    /// <summary>
    /// Sends a create request with name, password and activation key. When the reply's result is 0,
    /// the reply handler logs in with the credentials the server returns.
    /// </summary>
    private void SendAccountCreateMsg(CAccountPassword info)
    {
        if (info == null)
        {
            return;
        }

        GM_AccountCreate cmd = new GM_AccountCreate();
        cmd.m_AccountName = info.m_account;
        cmd.m_Password = info.m_password;
        cmd.m_activatekey = info.m_active;

        GM_AccountLog log = new GM_AccountLog();
        log.accountID = 0;
        log.platformID = (int)GameApplicationInformation.getRunTimePlatform();
        log.ditchID = GameApplicationInformation.getInstance().Channel();
        log.ditchID = "cyriRel3";
        log.version = GameApplicationInformation.Version();
        log.macAddress = GameApplicationInformation.getInstance().getMAC();
        log.deviceUUID = GameApplicationInformation.getInstance().getIDFA();
        log.idfa = GameApplicationInformation.getInstance().getIDFA();
        log.deviceType = GameApplicationInformation.getInstance().getDeviceName();
        log.networkType = GameApplicationInformation.getInstance().getNetworkType();
        Helper.Log("networkType = " + log.networkType);
        cmd.accountLogInfo = log;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (client != null)
        {
            client.SendProtoBuf<GM_AccountCreate>((int)GameMessage.GM_ACCOUNT_CREATE, cmd);
        }
    }

    private void SendChooseAreaMsg()
    {
        // The wait indicator starts before anything else. It is cleared by the choose-area reply,
        // or by WaitTimeOut after 10 seconds.
        Wait.startWait("Login", Localization.Localize("connect server"), WaitTimeOut, 10f);

        if (m_current_area == null)
        {
            string str = Localization.Localize("choose area error 1");
            GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(), str, GTDialog.DialogStyle.Info, null);
            return;
        }

        GM_ChooseArea cmd = new GM_ChooseArea();
        cmd.m_Account = m_account_return.m_account_id;
        cmd.m_AreaID = m_current_area.m_id;
        FTPlayerLocal.serverName = m_current_area.m_AreaName;
        cmd.m_RandStr = m_account_return.m_randstr;

        // Choosing a different area than last time drops the saved role id. OnConnectLogicServer
        // then does not try to log into a role from the old area and asks for the role list
        // instead.
        if (PlayerPrefs.HasKey(LoginNormal.m_login_area_id) && 
            PlayerPrefs.GetInt(LoginNormal.m_login_area_id) != m_current_area.m_id)
        {
            PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
        }
        PlayerPrefs.SetInt(LoginNormal.m_login_area_id, m_current_area.m_id);

        Helper.Log("send chooseArea" + cmd.m_AreaID);
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (client != null)
        {
            client.SendProtoBuf<GM_ChooseArea>((int)GameMessage.GM_CHOOSE_AREA, cmd);
        }
    }

    public void SendGetRoleListMsg()
    {
        GMRoleListRequest cmd = new GMRoleListRequest();
        // Uses the account id from the last verify reply. The request goes to the Logic client, so
        // it is only sent once that client exists.
        cmd.m_accountID = m_account_return.m_account_id;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GMRoleListRequest>((int)GameMessage.GM_ROLELIST_REQUEST, cmd);
        }
    }

    private void SendAreaAccountInfoMsg()
    {
        if (m_had_send)
        {
            return;
        }
        // Requests area account info for FTPlayerLocal.accountId, which a successful verify reply
        // sets.
        GM_RoleIdRequest cmd = new GM_RoleIdRequest();
        cmd.roleId = FTPlayerLocal.accountId;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Login);
        if (client != null)
        {
            client.SendProtoBuf<GM_RoleIdRequest>((int)GameMessage.GM_AREAACCOUNT_INFO_REQUEST, cmd);
        }
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Unity's overloaded equality reports a destroyed component as null, so replies that
        // arrive after destruction are ignored.
        if (this == null)
        {
            return;
        }

        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_VERSION_RETURN:
                GM_VerifyVersionReturn version_return = FTGameClient.DeserializeProtoBuf<GM_VerifyVersionReturn>(packet);
                if (version_return == null)
                {
                    return;
                }
                m_verify_version.m_result = version_return.result;
                m_verify_version.serverversion = version_return.serverversion;

                SendVerifyVersionResult();
                // Only result 0 is accepted. Any other value shows an error dialog and disconnects
                // the Login client, after views have already received the result.
                if (m_verify_version.m_result != 0)
                {
                    string str = Localization.Localize("Game Version is Error!!");
                    GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(), str, GTDialog.DialogStyle.OK, null);
                    FTClientManager.GetManager().Disconnect(FTClientManager.ClientId.Login);
                }
                break;
            case GameMessage.GM_ACCOUNT_REQUEST_RETURN:
                GM_AccountExistRequestReturn account_exist = FTGameClient.DeserializeProtoBuf<GM_AccountExistRequestReturn>(packet);
                m_account_exist_return.m_result = account_exist.m_Result;
                SendAccountExistResult();
                break;
            case GameMessage.GM_ACCOUNT_VERIFY_RETURN:
                Helper.Log("Receive Account_Verify_Return");
                GM_AccountReturn verify_return = FTGameClient.DeserializeProtoBuf<GM_AccountReturn>(packet);
                m_account_return.m_account_id = verify_return.m_AccountID;
                m_account_return.m_last_login_serverID = verify_return.m_lastloginServerID;
                m_account_return.m_last_login_serverID2 = verify_return.m_lastloginServerID2;
                m_account_return.m_randstr = verify_return.m_RandStr;
                m_account_return.m_result = verify_return.m_Result;
                m_account_return.m_state = verify_return.m_lastloginServerState;
                Helper.Log("lastloginServerID " + verify_return.m_lastloginServerID + "lastloginServerID2 " + verify_return.m_lastloginServerID2);

                SendAccountResult();
                // A nonzero result builds the dialog text key from the code: for example, result 2
                // looks up "account login error 2".
                if (m_account_return.m_result != 0)
                {
                    string str = Localization.Localize("account login error " + m_account_return.m_result);
                    GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(), str, GTDialog.DialogStyle.OK, null);
                }
                else
                {
                    FTPlayerLocal.accountId = m_account_return.m_account_id;
                    // Logging in with a different account than the saved one drops the saved role
                    // id, so the old account's role is not auto-selected later.
                    if (PlayerPrefs.HasKey(LoginNormal.m_login_account_id) 
                        && PlayerPrefs.GetInt(LoginNormal.m_login_account_id) != m_account_return.m_account_id)
                    {
                        PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
                    }
                    PlayerPrefs.SetInt(LoginNormal.m_login_account_id, m_account_return.m_account_id);

                    LoginAccountInfo.GetInstance().m_account_id = m_account_return.m_account_id;

                    // Non-null whenever the verify was sent by SendAccountVerifyMsg, and the
                    // area-list request follows only in that case.
                    if (m_current_account_password != null)
                    {
						// 百度渠道不需要保存玩家密码到缓存 duoku
						if (GameApplicationInformation.getInstance().GetLoginChannel() != "duoku")
						{
	                        PlayerPrefs.SetString(LoginNormal.m_login_account_key, m_current_account_password.m_account);
	                        PlayerPrefs.SetString(LoginNormal.m_login_password_key, m_current_account_password.m_password);
						}
						
                        // client is the Login client that delivered this reply, so the area list
                        // is requested over the same connection.
                        if (client != null)
                        {
							Helper.Log("send GM_STATELIST_REQUEST");
                            client.SendMessageEmpty((int)GameMessage.GM_STATELIST_REQUEST);
                        }
                    }
                }
                break;
            case GameMessage.GM_ACCOUNT_CREATE_RETURN:
                GM_AccountCreateReturn create_return = FTGameClient.DeserializeProtoBuf<GM_AccountCreateReturn>(packet);
                m_account_create_return.m_account_name = create_return.m_AccountName;
                m_account_create_return.m_accountID = create_return.m_AccountID;
                m_account_create_return.m_password = create_return.m_Password;
                m_account_create_return.m_result = create_return.m_Result;

                SendAccountCreateResule();
                // A failed create shows "account create error" followed by the code. On success
                // the handler logs in at once with the name and password the server returned, and
                // clears the saved role id.
                if (m_account_create_return.m_result != 0)
                {
                    string str = Localization.Localize("account create error " + m_account_create_return.m_result);
                    GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(), str, GTDialog.DialogStyle.OK, null);
                }
                else
                {
                    CAccountPassword pass = new CAccountPassword();
                    pass.m_account = m_account_create_return.m_account_name;
                    pass.m_password = m_account_create_return.m_password;
                    SendAccountVerifyMsg(pass);

                    PlayerPrefs.DeleteKey(LoginNormal.m_login_role_id);
                }
                break;
            case GameMessage.GM_STATELIST_RETURN:
                // Kept for FindArea and forwarded to views as the server list.
                mAreaList = FTGameClient.DeserializeProtoBuf<SD_AreaList>(packet);
                SendServerList();
                break;
            case GameMessage.GM_CHOOSE_AREA_RETURN:
                // Stops the wait started in SendChooseAreaMsg, whatever the result.
                Wait.stopWait("Login");

                GM_ChooseAreaReturn area_return = FTGameClient.DeserializeProtoBuf<GM_ChooseAreaReturn>(packet);
                if (area_return.m_Result != 0)
                {
                    string str = Localization.Localize("choose area error " + area_return.m_Result);
                    GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(), str, GTDialog.DialogStyle.OK, null);
                }
                else
                {
                    // On success the Logic client connects to the address and port in the reply,
                    // and OnConnectLogicServer runs once the connection is made.
                    FTClientManager.GetManager().Connect(FTClientManager.ClientId.Logic, area_return.m_ServerIP, area_return.m_PortNumber,
                        LogicServerListener.create(area_return.m_ServerIP, area_return.m_PortNumber, OnConnectLogicServer, OnDisconnectLogicServer));
                }
                Helper.Log(area_return.m_PortNumber);
                Helper.Log(area_return.m_Result);
                Helper.Log(area_return.m_ServerIP);

                m_area_return = area_return;

                // These steps and the view update run for every choose-area reply, including
                // failed ones.
                FTServerTimer.Instance().RegisterMessageHandler();
                ModelManager.GetModelManager().InitModel();
				SendChooseAreaReturn();

                break;
            case GameMessage.GM_AREAACCOUNT_INFO_RETURN:
                m_area_account = FTGameClient.DeserializeProtoBuf<SM_DBAreaAccount>(packet);
                SendAreaRoleInfo();
                break;

            case GameMessage.GM_IS_EXAMINATION_RETURN:
                {
                    Helper.Log("LoginModel GM_IS_EXAMINATION_RETURN");
                    GM_Result examination_result = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    if (examination_result.m_Result == 1)
                    {
                        Helper.Log("LoginModel GM_IS_EXAMINATION_RETURN car.m_Result == 1");
                        GameApplicationInformation.getInstance().ShowAd();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Handles replies from the Logic server; only the role list is expected here.
    /// </summary>
    private void OnRecvMessageLogic(FTGameClient client, GTNetPacket packet)
    {
        if (this == null)
        {
            return;
        }

        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_ROLELIST_RETURN:
                GMRoleListEx roleList = FTGameClient.DeserializeProtoBuf<GMRoleListEx>(packet);

                LoginAccountInfo.GetInstance().Role_List = roleList;

                LoginAccountInfo.GetInstance().m_role_num = roleList.m_Count;

                // With no roles, the role scene opens in create mode, otherwise in select mode.
                // Both branches pass the account id to the scene.
                if (roleList.m_Count == 0)
                {
                    FTSceneLoginRole.m_default_login_type = TypeLoginRole.LoginCreateRole;
                    GTSceneManager.GetManager().LoadAndGotoScene(typeof(FTSceneLoginRole), GTSceneManager.GetManager().GetCurrentScene(), m_account_return.m_account_id);
                }
                else
                {
                    FTSceneLoginRole.m_default_login_type = TypeLoginRole.LoginSelectRole;
                    GTSceneManager.GetManager().LoadAndGotoScene(typeof(FTSceneLoginRole), GTSceneManager.GetManager().GetCurrentScene(), m_account_return.m_account_id);
                }

                Helper.Log(roleList.m_Account);
                Helper.Log(roleList.m_Area);
                Helper.Log(roleList.m_Count);
                Helper.Log(roleList.m_RoleSimpleInf.Count);

                // After the scene change is requested, every handler is removed and this model is
                // dropped from the model manager, so later login replies are no longer handled
                // here.
                UnRegisterMsg();
                ModelManager.GetModelManager().removeModelByName(Model_Type.Model_Login);
                break;
        }
    }

    /// <summary>
    /// Called when the 10-second wait from SendChooseAreaMsg expires; it only hides the wait.
    /// </summary>
    private void WaitTimeOut(string reason)
    {
        Wait.stopWait("Login");
    }

    private void OnConnectLogicServer()
    {
        // The logic handler for the role list is registered only now, after the connection has
        // succeeded.
        FTCharacterManager.GetManager().RegisterLogicMessageHandler();

        FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic).RegisterMessageHandler(COMMANDS_LOGIC, OnRecvMessageLogic);
        Helper.LogWarning("OnConnectLogicServer");

        GTScene current_scene = GTSceneManager.GetManager().GetCurrentScene();

        // Runs only on the login scene. A saved role id logs into that role directly through
        // LoginRoleModel and skips the role list; without one, the role list is requested.
        if (current_scene != null && current_scene.name.Contains("FTSceneNewLogin"))
        {
            if (PlayerPrefs.HasKey(LoginNormal.m_login_role_id))
            {
                // The role id is stored as a string, and int.Parse throws if it does not hold an
                // integer.
                int role_id = int.Parse(PlayerPrefs.GetString(LoginNormal.m_login_role_id));

                LoginRoleModel login_role_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_LoginRole) as LoginRoleModel;
                if (login_role_model != null)
                {
                    login_role_model.notifyfunction("SendLoginMsg", role_id);
                }
            }
            else
            {
                SendGetRoleListMsg();
            }
        }
    }

    private void OnDisconnectLogicServer()
    {
    }

    private void SendVerifyVersionResult()
    {
        // Each Send...Result method below skips a null holder and otherwise passes the stored
        // reply to updateView under its own key.
        if (m_verify_version == null)
        {
            return;
        }
        updateView("ReceiveVerifyVersionResult", m_verify_version);
    }

    private void SendAccountExistResult()
    {
        if (m_account_exist_return == null)
        {
            return;
        }

        updateView("ReceiveAccountExistResult", m_account_exist_return);
    }

    private void SendAccountResult()
    {
        if (m_account_return == null)
        {
            return;
        }
        updateView("ReceiveAccountResult", m_account_return);
    }

    private void SendAccountCreateResule()
    {
        if (m_account_create_return == null)
        {
            return;
        }
        updateView("ReceiveAccountCreateResult", m_account_create_return);
    }

    private void SendChooseAreaReturn()
    {
        if (m_area_return == null)
        {
            return;
        }
        updateView("ReceiveChooseAreaResult", m_area_return);
    }

    private void SendServerList()
    {
        if (mAreaList == null)
        {
            return;
        }

        updateView("ReceiveServerListResult", mAreaList);
    }
    private void SendAreaRoleInfo()
    {
        if (m_area_account == null)
        {
            return;
        }
        // Marks the info as sent before forwarding it, which stops SendAreaAccountInfoMsg from
        // asking again.
        m_had_send = true;
        updateView("ReceiveAreaRoleInfo", m_area_account);
    }
}
