/// <summary>
/// Client-side model for union (guild) features and union fights: it builds protobuf requests for
/// the Logic client and turns server replies and notifications into updateView calls keyed by a
/// view name. Start creates the member list, registers OnRecvMessageUnion and OnRecvMessageFight
/// for two command arrays, and hooks the guild button to OpenUnionWindow. OnPlayerLogin then asks
/// for union info, and the replies set the static openedWindow flag that decides whether the button
/// opens the member home window or the apply list. A fight-result notification is kept in
/// now_gangFight_result so requestGangFightResult can hand it to a view after the result window
/// opens.
/// </summary>
public class UnionsModel : BaseModel
{
    private System.Collections.Generic.List<PBMessage.GM_GangInfo> unioninfos;
    /// <summary>
    /// Member list of the local player's union, cleared and refilled by each GM_GANG_MEMBER_RETURN;
    /// the same list object is passed to both updateView calls, so views see it change when the
    /// next reply arrives.
    /// </summary>
    private System.Collections.Generic.List<PBMessage.GM_GangRole> myunioninfos;
    private PBMessage.GM_MyGang myganginfo;
    /// <summary>
    /// Most recent non-null shop reply; a null deserialization leaves the previous shop in place.
    /// </summary>
    private PBMessage.GM_GangShop unionShop;
    private PBMessage.GM_GangFightResult finalreslut;
    /// <summary>
    /// Last fight result pushed by GM_NOTIFY_FIGHT_RESULT; stays null until one arrives, and
    /// requestGangFightResult does nothing while it is null.
    /// </summary>
    private PBMessage.GM_GangFightResult now_gangFight_result;
    private int mineHisRiches = -1;


    public UnionsModel(Model_Type modelid)
        : base(modelid)
    {
    }


    /// <summary>
    /// Membership flag shared by all instances: -1 at start and after a dismiss notice, 0 after the
    /// full union list arrives, 1 once the player's own union info arrives or an application is
    /// accepted. OpenUnionWindow, its callback and getAmIInUnion treat only 1 as "in a union".
    /// </summary>
    public static int openedWindow=-1;
    /// <summary>
    /// Copied into Function_Button.ui_state when the member window opens; this class never assigns
    /// it after initialization, so its value at callback time is what gets applied.
    /// </summary>
    public static int openWinState=0;

    /// <summary>
    /// Command ids whose packets InitCommand routes to OnRecvMessageUnion; the switch there only
    /// acts on the ones it has a case for.
    /// </summary>
    static int[] COMMANDS_Union = {
                                    10901, 10903, 10904, 10906, 10908, 10909, 10911, 10913, 10915, 10917,
                                    10919, 10922, 10923, 10925, 10927, 10931, 10929, 10709, 10935, 10937,
                                    10940, 10942, 10944, 10946, 10948, 10950, 10933, 10952, 10956, 10954,
                                    10958, 5004, 10920, 10968, 10970, 10972, 10978, 10982
                                };

    /// <summary>
    /// Command ids whose packets InitCommand routes to OnRecvMessageFight.
    /// </summary>
    static int[] COMMANDS_Fight = {
                                    5001, 5002, 5004, 5006, 5007, 5009, 5011, 5012, 5013, 10990,
                                    10992, 13013, 5015, 100058
                                  };

    // Use this for initialization
    void Start()
    {
        // Runs the BaseModel start-up before this model sets up its own state.
        base.Start();

        // The lists are created before InitCommand registers handlers, so a reply that arrives
        // right after registration never finds myunioninfos null.
        unioninfos = new System.Collections.Generic.List<PBMessage.GM_GangInfo>();
        myunioninfos = new System.Collections.Generic.List<PBMessage.GM_GangRole>();
        myganginfo = new PBMessage.GM_MyGang();

        // Handler registration has to happen before any request is sent, or the replies would not
        // reach this model.
        InitCommand();

        // Clicking the guild button calls OpenUnionWindow, which reads openedWindow at click time.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_GUILD, OpenUnionWindow);
    }

    // Update is called once per frame
    void Update()
    {
    }


    public override void OnPlayerLogin()
    {
        // Base login handling runs first, then the union state is refreshed for the logged-in
        // role.
        base.OnPlayerLogin();

        // The reply (all-union list or own-union info) is what sets openedWindow, so until it
        // arrives the button opens the apply list.
        SendRequestAllUnionInfo();
    }

    public void OpenUnionWindow()
    {
        // The scene comes from the character manager so the window opens in the scene the player
        // is in.
        FallenTitan.FTCharacterManager clientCharacterManager = FallenTitan.FTCharacterManager.GetManager();
        GTScene scene = clientCharacterManager.GetScene();

        //判断角色是否在联盟 如果在联盟则进入联盟主页，如果不在则进入联盟列表
        if (openedWindow == 1)
        {
            // Only openedWindow == 1 opens the member home window; the callback later sets its
            // state from openWinState.
            ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_union/ui",
                GTWindow.WindowLayer.SubWindow, typeof(FTWindowsMyUnion), OpenUnionWindowCallback);
        }
        else
        {
            // Both -1 and 0 fall through to the apply window, so a player whose status is still
            // unknown sees the apply list.
            ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_union/apply",
                GTWindow.WindowLayer.SubWindow, typeof(FTWindowsApply), OpenUnionWindowCallback);
        }
    }

    void OpenUnionWindowCallback(GTWindow ui)
    {
        // The close delegate and the secretary check run before the null test, so they are called
        // for every callback, even when ui is null.
        ZalveFen.GTWindowManager.SetCloseDelegate(ui);
        UI_SystemSec.IsCloseSmallSecretary();

        // State is applied only to the member window; the apply window, opened when openedWindow
        // is not 1, gets no state.
        if (ui == null || openedWindow != 1)
        {
            return;
        }

        // The Function_Button is looked up under the fixed path Camera/Panel/Body inside the
        // loaded window prefab.
        var function = ui.transform.Find("Camera/Panel/Body").GetComponent<Function_Button>();
        if (null == function)
        {
            return;
        }

        //如果态s 有描述则显示对应的态s界面
        function.ui_state = openWinState;
    }

    /// <summary>
    /// Answers from the cached static flag only, without a server round trip; it is true only while
    /// openedWindow is exactly 1.
    /// </summary>
    public bool getAmIInUnion()
    {
        if (UnionsModel.openedWindow == 1)
        {
            return true;
        }

        return false;
    }

    //注册联盟、联盟战相关处理函数
    void InitCommand()
    {
        // If the Logic client is missing at Start, no handlers are registered and nothing here
        // retries later, so union and fight replies would go unhandled.
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Union and fight commands go to separate handlers, each switching on packet.command.
            client.RegisterMessageHandler(COMMANDS_Union, OnRecvMessageUnion);
            client.RegisterMessageHandler(COMMANDS_Fight, OnRecvMessageFight);
        }
    }

    //联盟相关发送协议
    void SendRequestAllUnionInfo()
    {
        // Asks for union info for the local role; the reply decides whether the player is treated
        // as a member.
        PBMessage.GM_RoleIdRequest m_RoleID = new PBMessage.GM_RoleIdRequest();
        m_RoleID.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        // Like every sender in this class, the request is dropped silently when the Logic client
        // is unavailable: no queue and no error.
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10900, m_RoleID);
    }

    void SendCancleRequest(long gmid)
    {
        // Carries both the union gmid and the local role ID under command 10977; the reply is
        // handled as GM_CANCLE_GANG_RETURN.
        PBMessage.GM_GmidRequest request = new PBMessage.GM_GmidRequest();
        request.gmid = gmid;
        request.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_GmidRequest>(10977, request);
        }

    }

    //玩家对已经在加入列表的联盟重新发送申请
    void SendReuestJoininUnion(long unionid)
    {
        // Sends the local role ID and the target union's gmid under 10902.
        PBMessage.GM_GmidRequest m_unionId = new PBMessage.GM_GmidRequest();
        m_unionId.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        m_unionId.gmid = unionid;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GmidRequest>(10902, m_unionId);
    }

    //玩家发送申请获得联盟名字
    void SendRequestCreateUnion(string unionName)
    {
        // Sends the requested union name with the local role ID; the reply comes back as
        // GM_REQUEST_CREATE_GANG_RETURN and only its m_Result code reaches the view.
        PBMessage.GM_CreateGang m_CreateGang = new PBMessage.GM_CreateGang();
        m_CreateGang.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        m_CreateGang.name = unionName;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_CreateGang>(10905, m_CreateGang);
    }


    //玩家向联盟捐赠贡献值
    void SendDonationToUnion(int donatinMoney)
    {
        // The amount goes in value unchanged; no range check is made here, so zero or negative
        // values reach the server as given.
        PBMessage.GM_GangPresent present = new PBMessage.GM_GangPresent();
        present.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        present.value = donatinMoney;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangPresent>(10930, present);
    }

    //快速加入联盟
    void SendFastJoinUnion(int roleid)
    {
        // Uses the caller-supplied roleid rather than the local role ID that the other senders
        // read from FTPlayerLocal.
        PBMessage.GM_RoleIdRequest m_roleId = new PBMessage.GM_RoleIdRequest();
        m_roleId.roleId = roleid;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10926, m_roleId);
    }

    //将某玩家踢出联盟
    void SendTickoutUnion(int roleid)
    {
        // roleId is the acting player (local role) and operId is the member to remove.
        PBMessage.GM_GangRoleOperate gangoperate = new PBMessage.GM_GangRoleOperate();
        gangoperate.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        gangoperate.operId = roleid;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10907, gangoperate);
    }

    //同意某玩家加入联盟
    void SendCheckMemberJoininUnion(int roleid)
    {
        PBMessage.GM_GangRoleOperate gangoperate = new PBMessage.GM_GangRoleOperate();
        gangoperate.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        gangoperate.operId = roleid;
        // isAgree 0 means accept; the reject method sends the same command 10918 with isAgree 1,
        // so this flag alone tells the two apart.
        gangoperate.isAgree = 0;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10918, gangoperate);
    }

    //拒绝某玩家加入联盟
    void SendRejectMemberJoininUnion(int roleid)
    {
        PBMessage.GM_GangRoleOperate gangoperate = new PBMessage.GM_GangRoleOperate();
        gangoperate.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        gangoperate.operId = roleid;
        // 1 marks a rejection; see the matching accept sender, which uses 0.
        gangoperate.isAgree = 1;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10918, gangoperate);
    }

    //获取申请加入联盟的所有玩家列表
    void SendRequestAllApplyMemberInfo()
    {
        // Asks for the applicant list; the reply GM_GANG_APPLY_RETURN is passed to the view only
        // when it deserializes to a non-null message.
        PBMessage.GM_RoleIdRequest m_Roleid = new PBMessage.GM_RoleIdRequest();
        m_Roleid.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10916, m_Roleid);
    }

    //修改联盟公告
    void SendRequstModifyNotic(string strcontent)
    {
        // Sends the new notice text as given; no length or empty check is made here.
        PBMessage.GM_GangNoticeChange modifynotice = new PBMessage.GM_GangNoticeChange();
        modifynotice.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        modifynotice.notice = strcontent;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangNoticeChange>(10928, modifynotice);
    }

    //发送CLIENT_GM_ASK_GANG_ROLEOPERATE
    void SendJobChange(PBMessage.GM_GangRoleOperate joboperation)
    {
        // Sends the caller-built message unchanged, so the caller must fill roleId, operId and any
        // job fields itself.
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10912, joboperation);
    }

    //传位联盟
    void SendUnionLeaderChange(int targetid)
    {
        // operId is the member who is to become leader, roleId the current leader sending the
        // request.
        PBMessage.GM_GangRoleOperate changeop = new PBMessage.GM_GangRoleOperate();
        changeop.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        changeop.operId = targetid;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10914, changeop);
    }

    void SendExistUnion()
    {
        // Sends only the local role ID under 10924.
        PBMessage.GM_RoleIdRequest roleid = new PBMessage.GM_RoleIdRequest();
        roleid.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10924, roleid);
    }

    /// <summary>
    /// The member list reply is filtered in GM_GANG_MEMBER_RETURN by matching the returned roleId
    /// against the local role.
    /// </summary>
    void SendRequestUnionPlayerList()
    {
        PBMessage.GM_RoleIdRequest roleid = new PBMessage.GM_RoleIdRequest();
        roleid.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10910, roleid);
    }

    /// <summary>
    /// This sender and the two that follow share the same shape, a role ID request, and differ only
    /// in command id (10967, 10969, 10971).
    /// </summary>
    void SendRequestUnionActivityList()
    {
        PBMessage.GM_RoleIdRequest roleid = new PBMessage.GM_RoleIdRequest();
        roleid.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10967, roleid);
    }

    void SendRequestUnionActivityStart()
    {
        PBMessage.GM_RoleIdRequest roleid = new PBMessage.GM_RoleIdRequest();
        roleid.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10969, roleid);
    }

    void SendRequestUnionActivitySignIn()
    {
        PBMessage.GM_RoleIdRequest roleid = new PBMessage.GM_RoleIdRequest();
        roleid.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10971, roleid);
    }



    /// <summary>
    /// Asks for union skills; a non-null GM_GANG_SKILL_RETURN reply is forwarded as
    /// updateUnionSkill.
    /// </summary>
    void SendRequestUnionSkill()
    {
        PBMessage.GM_RoleIdRequest roleId = new PBMessage.GM_RoleIdRequest();
        roleId.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10932, roleId);
    }

    /// <summary>
    /// operId carries the skill id here instead of a role id.
    /// </summary>
    void SendRequestUpgradeUnionSill(int skillid)
    {
        PBMessage.GM_GangRoleOperate operate = new PBMessage.GM_GangRoleOperate();
        operate.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        operate.operId = skillid;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10934, operate);
    }

    /// <summary>
    /// Only the local role ID is sent; the reply's m_Result code is forwarded as
    /// resetUnionSkillPromotion.
    /// </summary>
    void SendRequestResetUnionSkill()
    {
        PBMessage.GM_RoleIdRequest roleId = new PBMessage.GM_RoleIdRequest();
        roleId.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10936, roleId);
    }

    /// <summary>
    /// operId is left at its default; only roleId is filled for the badge list request.
    /// </summary>
    void SendRequestAllBadgeInfo()
    {
        PBMessage.GM_GangRoleOperate operate = new PBMessage.GM_GangRoleOperate();
        operate.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10939, operate);
    }

    /// <summary>
    /// operId carries the badge id to buy.
    /// </summary>
    void SendRequestBuyBadge(int targetid)
    {
        PBMessage.GM_GangRoleOperate operate = new PBMessage.GM_GangRoleOperate();
        operate.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        operate.operId = targetid;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10941, operate);
    }

    /// <summary>
    /// operId carries the badge id to equip.
    /// </summary>
    void SendRequestEquitBadge(int targetid)
    {
        PBMessage.GM_GangRoleOperate operate = new PBMessage.GM_GangRoleOperate();
        operate.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        operate.operId = targetid;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10943, operate);
    }

    /// <summary>
    /// No badge id is sent for removal, only the acting role.
    /// </summary>
    void SendRequestDropBadge()
    {
        PBMessage.GM_GangRoleOperate operate = new PBMessage.GM_GangRoleOperate();
        operate.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_GangRoleOperate>(10945, operate);
    }

    void SendInviteUnion(PBMessage.GM_InviteData roleinfo)
    {
        // A fresh message is built and only operId and operName are copied from the argument, so
        // any other field set on roleinfo is not sent.
        PBMessage.GM_InviteData data = new PBMessage.GM_InviteData();
        data.operId = roleinfo.operId;
        data.operName = roleinfo.operName;

        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_InviteData>(10981, data);
        }
    }

    /// <summary>
    /// The reply is cached in unionShop before the view is updated.
    /// </summary>
    void SendRequestAllUnionShopInfo()
    {
        PBMessage.GM_RoleIdRequest roleid = new PBMessage.GM_RoleIdRequest();
        roleid.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10947, roleid);
    }

    /// <summary>
    /// Requests the union log; the reply is forwarded only when non-null.
    /// </summary>
    void SendRequestLog()
    {
        PBMessage.GM_RoleIdRequest roleid = new PBMessage.GM_RoleIdRequest();
        roleid.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10957, roleid);
    }

    /// <summary>
    /// Sends the empty command 5003, the same command and payload as requestFightApply.
    /// </summary>
    void SendApplyJoninUninRequest()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendMessageEmpty(5003);
    }

    /// <summary>
    /// Sends the empty command 5005, the same command and payload as requestGangRaceInfo.
    /// </summary>
    void SendUnionRaceInfoRequest()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        client.SendMessageEmpty(5005);
    }
    //获取联盟相关的推送协议
    private void OnRecvMessageUnion(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        // Allocated for every packet but only filled by the quick-join case.
        System.Collections.Generic.List<System.Int64> resultarray = new System.Collections.Generic.List<System.Int64>();

        // The packet's numeric command is cast to GameMessage; values without a case fall through
        // to default and are ignored.
        switch ((GameMessage)packet.command)
        {

            case GameMessage.GM_ALL_GANG_INFO_RETURN: //服务器返回场景中所有联盟的基本信息
                {
                    unioninfos.Clear();
                    PBMessage.GM_AllGangInfo allunioninfo = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_AllGangInfo>(packet);
                    // Receiving the full union list marks the player as not in a union (0), which
                    // sends the next button click to the apply window.
                    UnionsModel.openedWindow = 0;
                    updateView("returnAllGangInfo", allunioninfo);
                    // A second update with null data follows the list update, under the name
                    // getAllGangPlayerInfo.
                    updateView("getAllGangPlayerInfo", null);
                    break;
                }
            case GameMessage.GM_MY_GANG_INFO_RETURN: //返回位于联盟中的玩家的联盟信息
                {
                    PBMessage.GM_MyGang myUnionInfo = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_MyGang>(packet);
                    // Only a non-null reply marks membership; a null deserialization leaves
                    // openedWindow unchanged.
                    if (myUnionInfo != null)
                    {
                        // Setting 1 here is what makes OpenUnionWindow open the member home
                        // window.
                        UnionsModel.openedWindow = 1;
                        updateView("getMyganginfo", myUnionInfo);
                        updateView("getGangPlayerInfo", myUnionInfo);
                    }
                    break;
                }
            case GameMessage.GM_REQUEST_JOIN_GANG_RETURN://提交加入某个联盟请求的返回
                {
                    PBMessage.GM_Result joininUnionResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("JoininUnionReturn", joininUnionResult);
                    break;
                }
            case GameMessage.GM_REQUEST_CREATE_GANG_RETURN://服务器返回创建联盟档结果
                {
                    PBMessage.GM_Result result = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    // Only the m_Result code is forwarded, not the whole result message; the same
                    // pattern is used for dismiss, skill reset, badge and shop-buy replies.
                    updateView("CreateUnionReturn", result.m_Result);
                    break;
                }
            case GameMessage.GM_KICK_OUT_GANG_RETURN://管理员踢除某人的返回
                {
                    PBMessage.GM_Result kickResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("tickoutUnionPromotion", kickResult);
                    break;
                }
            case GameMessage.GM_NOTIFY_KICKED_OUT_GANG://被踢出联盟的通知
                {
                    // The warning text comes from the localization key union warn 11 and is shown
                    // as an OK-only dialog in the current scene.
                    string notice = Localization.Localize("union warn 11");
                    GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
                    ZalveFen.GTWindowManager.DialogBox(scene, notice, GTDialog.DialogStyle.OK, null);
                    // Re-requesting union info lets the reply reset openedWindow, so the next
                    // click no longer opens the member window.
                    SendRequestAllUnionInfo();
                    // Asks views to close after the membership refresh has been sent.
                    updateView("CloseWindow", null);
                    break;
                }
            case GameMessage.GM_GANG_MEMBER_RETURN://返回联盟中所有玩家的资料
                {
                    PBMessage.GM_AllGangRole allroleinfo = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_AllGangRole>(packet);
                    // The list is cleared before the check, so a null reply or one for another
                    // role leaves it empty and the views still receive the empty list.
                    myunioninfos.Clear();
                    // Roles are kept only when the reply's roleId matches the local role ID, e.g.
                    // a reply for role 42 is ignored while the local role is 7.
                    if (allroleinfo != null && allroleinfo.roleId == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
                    {
                        for (int i = 0; i < allroleinfo.roles.Count; i++)
                        {
                            var item = allroleinfo.roles[i];
                            myunioninfos.Add(item);
                        }
                    }
                    // The same list instance is sent under two view names, updateUnionPlayerList
                    // and getUnionPlayerList.
                    updateView("updateUnionPlayerList", myunioninfos);
                    updateView("getUnionPlayerList", myunioninfos);
                    break;
                }
            case GameMessage.GM_GANG_ROLE_JOB_CHANGE_RETURN://发送职位更改的返回
                {
                    PBMessage.GM_Result modifyJobResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("modifyUnionJobPromotion", modifyJobResult);
                    break;

                }
            case GameMessage.GM_CHANGE_LEADER_RETURN://召唤者转让联盟实例返回
                {
                    PBMessage.GM_Result transferresult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("unionLeaderTransferPromotion", transferresult);
                    break;
                }
            case GameMessage.GM_GANG_APPLY_RETURN://获取申请加入联盟的玩家列表的返回
                {
                    PBMessage.GM_AllGangRole applyplayerlistinfo = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_AllGangRole>(packet);
                    if (applyplayerlistinfo != null)
                    {
                        updateView("updateUI", applyplayerlistinfo);
                    }

                    break;
                }
            case GameMessage.GM_INVITE_JOIN_GANG_RETURN://玩家发起加入某个联盟口的结果
                {
                    PBMessage.GM_Result inviteresult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    // A non-zero result picks its text by appending the code to a key, e.g.
                    // m_Result 3 shows the localized text for union invite 3.
                    if (inviteresult.m_Result != 0)
                    {
                        //失败
                        PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, Localization.Localize("union invite " + inviteresult.m_Result));
                    }
                    else
                    {
                        // On success the invited name from userData is put before the localized
                        // union invite 0 text.
                        string strContent = inviteresult.userData + Localization.Localize("union invite 0");
                        PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, strContent);
                    }

                    break;
                }
            case GameMessage.GM_HANDLE_GANG_APPLY_RETURN: //当前玩家向某个新玩家发送处理申请请求的返回
                {
                    PBMessage.GM_Result handleResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("checkApplyReturn", handleResult);
                    break;
                }
            case GameMessage.GM_GANG_APPLY_HANDLE_NOTIFY: //有人申请加入联盟的处理结果的通知
                {
                    PBMessage.GM_Result handleResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    // Result 0 means the application was accepted: a dialog is shown, membership
                    // is set at once and union info is re-requested.
                    if (handleResult.m_Result == 0)
                    {
                        string strContent = handleResult.userData + Localization.Localize("union warn 9");
                        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
                        ZalveFen.GTWindowManager.DialogBox(scene, strContent, GTDialog.DialogStyle.OK, null);
                        // Set before the refresh reply arrives so the next button click opens the
                        // member window straight away.
                        UnionsModel.openedWindow = 1;

                        SendRequestAllUnionInfo();
                    }
                    else
                    {
                        // Any non-zero result shows a short prompt built from userData and union
                        // warn 17 instead of a dialog.
                        string strContent = handleResult.userData + Localization.Localize("union warn 17");
                        PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, strContent);
                    }
                    break;
                }
            case GameMessage.GM_DISMISS_GANG_RETURN://当前玩家解散未联盟请求的返回
                {
                    PBMessage.GM_Result dismissResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    // Only the status code is forwarded to the view.
                    updateView("dismissUninPromotion", dismissResult.m_Result);
                    break;
                }
            case GameMessage.GM_NOTIFY_DISMISS_GANG: //联盟解散的通知
                {
                    PBMessage.GM_Result dismissResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    // Here m_Result carries a role ID rather than a status code; the notice is
                    // acted on only when it equals the local role.
                    if (dismissResult.m_Result == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
                    {
                        // Resetting to -1 means OpenUnionWindow will open the apply list on the
                        // next click.
                        UnionsModel.openedWindow = -1;
                        string strContent = Localization.Localize("union warn 10");
                        // userData (the name inserted into the text) goes in at character index 9
                        // of the localized text, so that text must have at least 9 characters or
                        // String.Insert throws ArgumentOutOfRangeException.
                        strContent = strContent.Insert(9, dismissResult.userData);
                        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
                        ZalveFen.GTWindowManager.DialogBox(scene, strContent, GTDialog.DialogStyle.OK, null);
                    }
                    break;
                }
            case GameMessage.GM_QUIT_GANG_RETURN: //玩家退出联盟的返回
                {
                    PBMessage.GM_Result quitResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("quitUninPromotion", quitResult);
                    break;
                }
            case GameMessage.GM_QUICK_JOIN_RETURN: //快速加入某联盟的返回，服务器可能会过滤一些满足条件的联盟
                {
                    PBMessage.GM_GangQuickJoin quickjoinResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangQuickJoin>(packet);
                    // The list starts with the result code and then appends each returned gang id,
                    // e.g. result 0 with ids 101 and 205 gives [0, 101, 205].
                    resultarray.Add(quickjoinResult.result);
                    foreach (var item in quickjoinResult.gangGmid)
                    {
                        resultarray.Add(item);
                    }
                    updateView("FastJoininUnionReturn", resultarray);
                    break;
                }
            case GameMessage.GM_CHANGE_GANG_NOTICE_RETURN: //修改联盟公告的返回
                {
                    // The whole notice-change message is forwarded, not just a status code.
                    PBMessage.GM_GangNoticeChange noticeResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangNoticeChange>(packet);
                    updateView("noticeModifyUnionPromotion", noticeResult);
                    break;
                }
            case GameMessage.GM_GANG_PRESENT_RETURN://联盟捐献的返回
                {
                    PBMessage.GM_PresentResult presentResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_PresentResult>(packet);
                    updateView("returnNowPersent", presentResult);
                    break;
                }
            case GameMessage.GM_NOTIFY_GANG_RICHIES_CHANG://联盟头像/积分发生改变的的通知
                {
                    PBMessage.GM_UpdateGangRichies gangRichiesu = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_UpdateGangRichies>(packet);
                    // Negative values are ignored, so the cached m_gangrich keeps its old value;
                    // zero and above overwrite it.
                    if (gangRichiesu.richies >= 0)
                    {
                        FallenTitan.FTPlayerLocal.roleInfo.m_gangrich = gangRichiesu.richies;
                    }

                    break;
                }
            case GameMessage.GM_GANG_SKILL_RETURN://返回联盟技能
                {
                    PBMessage.GM_GangSkill gangSkill = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangSkill>(packet);
                    // Null skill replies are dropped without notifying the view.
                    if (gangSkill != null)
                    {
                        updateView("updateUnionSkill", gangSkill);
                    }

                    break;
                }
            case GameMessage.GM_GANG_SKILL_LVUP_RETURN://升级联盟技能的返回
                {
                    PBMessage.GM_Result upgradeSkillResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("upgradeUnionSkillPromotion", upgradeSkillResult);
                    break;
                }
            case GameMessage.GM_RESET_GANG_SKILL_RETURN://重置联盟技能返回
                {
                    PBMessage.GM_Result resetSkillResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("resetUnionSkillPromotion", resetSkillResult.m_Result);
                    break;
                }
            case GameMessage.GM_GANG_BADGE_RETURN://联盟徽章的返回
                {
                    PBMessage.GM_AllGangBadge badgeResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_AllGangBadge>(packet);
                    if (badgeResult != null)
                    {
                        updateView("updateUnionBadgePromotion", badgeResult);
                    }

                    break;
                }
            case GameMessage.GM_GANG_BUY_BADGE_RETURN://购买联盟徽章的返回
                {
                    PBMessage.GM_Result buyBadgeResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("buyUnionBadgePromotion", buyBadgeResult.m_Result);
                    break;
                }
            case GameMessage.GM_GANG_EQUIP_BADGE_RETURN://装备联盟徽章
                {
                    PBMessage.GM_Result equipBadgeResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("equipUnionBadgePromotion", equipBadgeResult.m_Result);
                    break;
                }
            case GameMessage.GM_GANG_UNEQUIP_BADGE_RETURN://去掉联盟徽章
                {
                    PBMessage.GM_Result dropBadgeResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("dropUnionBadgePromotion", dropBadgeResult.m_Result);
                    break;
                }
            case GameMessage.GM_GANG_SHOP_RETURN: //联盟特殊商店返回
                {
                    PBMessage.GM_GangShop shop = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangShop>(packet);
                    // Only a non-null shop replaces the cache, and the view receives the cached
                    // reference.
                    if (shop != null)
                    {
                        unionShop = shop;
                        updateView("updateUnionShop", unionShop);
                    }

                    break;
                }
            case GameMessage.GM_GANG_BUY_ITEM_RETURN: //购买联盟商店物品的返回
                {
                    PBMessage.GM_Result result = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("buyUnionShopItemPromotion", result.m_Result);
                    break;
                }
            case GameMessage.GM_GANG_ORE_RETURN: //联盟矿仓信息的返回
                {
                    PBMessage.GM_GangOreDepot oredeport = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangOreDepot>(packet);
                    // A null depot reply is dropped without notifying the view.
                    if (oredeport != null)
                    {
                        updateView("updateUnionDepot", oredeport);
                    }

                    break;
                }
            case GameMessage.GM_GANG_BUY_ORE_RETURN: //购买联盟矿仓的返回
                {
                    PBMessage.GM_Result result = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    // The buy and donate depot replies pass the whole result message rather than
                    // only m_Result.
                    updateView("buyUnionDepotPromotion", result);
                    break;
                }
            case GameMessage.GM_GANG_PRESENT_ORE_RETURN: //捐赠联盟矿仓的返回
                {
                    PBMessage.GM_Result result = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("donateUnionDepotPromotion", result);
                    break;
                }
            case GameMessage.GM_GANG_LOG_RETURN: //联盟记录返回
                {
                    PBMessage.GM_AllGangLog loglist = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_AllGangLog>(packet);
                    if (loglist != null)
                    {
                        updateView("updateUnionLog", loglist);
                    }
                    break;
                }
            case GameMessage.GM_RETURN_APPLY:
                {
                    // In this handler only the result field of the race result is forwarded, under
                    // updateFightResult.
                    PBMessage.GM_GangRaceResult applyresult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangRaceResult>(packet);
                    if (applyresult != null)
                    {
                        updateView("updateFightResult", applyresult.result);
                    }
                    break;
                }
            case GameMessage.GM_RETURN_GANG_RACEINFO:
                {
                    // The race data is forwarded only when non-null, under updateUnionRaceinfo.
                    PBMessage.GM_GangRaceData allraceinfo = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangRaceData>(packet);
                    if (allraceinfo != null)
                    {
                        updateView("updateUnionRaceinfo", allraceinfo);
                    }
                    break;
                }
            case GameMessage.GM_ACTIVE_PRIZES_RETURN: //获取联盟活动点返回
                {
                    // Forwarded without a null check, so the view may receive null if
                    // deserialization yields nothing.
                    PBMessage.GM_ActivePrizesReturn activityicon = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_ActivePrizesReturn>(packet);
                    updateView("setActivityIconShow", activityicon);
                    break;
                }
            case GameMessage.GM_LUCK_PRIZE_RETURN://获取幸运奖返回
                {
                    PBMessage.GM_GetPrize presentResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GetPrize>(packet);
                    updateView("setPrizeResult", presentResult);
                    break;
                }
            case GameMessage.GM_GANG_SIGN_RETURN:
                {
                    // The sign-in result message is passed whole to setSignInResult.
                    PBMessage.GM_SignResult sigResulte = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_SignResult>(packet);
                    updateView("setSignInResult", sigResulte);
                    break;
                }
            case GameMessage.GM_CANCLE_GANG_RETURN:
                {
                    // Reply to the cancel sent by SendCancleRequest, passed whole to
                    // returnCancleResult.
                    PBMessage.GM_Result cancleResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                    updateView("returnCancleResult", cancleResult);
                    break;
                }
            default:
                // Commands in COMMANDS_Union that have no case here are ignored.
                break;
        }
    }

    /// <summary>
    /// Sends the empty command 5000; this and the other fight request senders skip the send when
    /// the Logic client is missing.
    /// </summary>
    private void requestFightInfo()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);

        if (client != null)
        {
            client.SendMessageEmpty(5000);
        }
    }

    /// <summary>
    /// Sends the empty command 5003.
    /// </summary>
    private void requestFightApply()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);

        if (client != null)
        {
            client.SendMessageEmpty(5003);
        }
    }

    /// <summary>
    /// Sends the empty command 5005.
    /// </summary>
    private void requestGangRaceInfo()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);

        if (client != null)
        {
            client.SendMessageEmpty(5005);
        }
    }

    //联盟战，加入战斗准备
    private void requestJoinGangFight()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);

        if (client != null)
        {
            // Sends the empty command 5008.
            client.SendMessageEmpty(5008);
        }
    }

    //联盟战，退出战斗准备
    private void requestExitFightReady()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);

        if (client != null)
        {
            // Sends the empty command 5010.
            client.SendMessageEmpty(5010);
        }
    }

    //联盟战，获取介绍联盟信息
    private void requestUnionDetail(PBMessage.GM_GmidRequest m_gmId)
    {
        // The caller builds the GM_GmidRequest; it is sent unchanged under 10989.
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);

        if (client != null)
        {
            client.SendProtoBuf<PBMessage.GM_GmidRequest>(10989, m_gmId);
        }
    }

    //联盟战，请求联盟贡献榜
    private void requestPresentRank()
    {
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);

        if(client != null)
        {
            // The request is built only after the client check, so nothing is allocated when there
            // is no client.
            PBMessage.GM_RoleIdRequest m_roleId = new PBMessage.GM_RoleIdRequest();
            m_roleId.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
            client.SendProtoBuf<PBMessage.GM_RoleIdRequest>(10991, m_roleId);
        }
    }

    private void OnRecvMessageFight(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet)
    {
        // Fight packets are dispatched on the same cast of packet.command as the union handler.
        switch ((GameMessage)packet.command)
        {

            case GameMessage.GM_RETURN_GANGFIGHTAPPLY_INFO: //联盟战申请信息
                {
                    // The apply info is forwarded whole, with no null check.
                    PBMessage.GM_GangApplyInfo gangInfo = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangApplyInfo>(packet);
                    updateView("returnGangFightApplyInfo", gangInfo);
                    break;
                }
            case GameMessage.GM_RETURN_GANGFIGHTRACE_INFO:  //联盟战返回联盟列表信息(在第一个界面中取得联盟名字)
                {
                    PBMessage.GM_GangRaceData raceData = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangRaceData>(packet);
                    updateView("returnGangFightRaceInfo", raceData);
                    break;
                }
            case GameMessage.GM_RETURN_APPLY:
                {
                    PBMessage.GM_GangRaceResult applyResult = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangRaceResult>(packet);
                    // This handler forwards the whole race result message under returnApplyResult.
                    updateView("returnApplyResult", applyResult);
                    break;
                }
            case GameMessage.GM_RETURN_GANG_RACEINFO: //返回联盟战消息(程序只关系当前联盟)
                {
                    // Decoded as GM_GangRacePare and passed to the view as returnNowRacePare.
                    PBMessage.GM_GangRacePare racePare = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangRacePare>(packet);
                    updateView("returnNowRacePare", racePare);
                    break;
                }
            case GameMessage.GM_RETURN_GANGLEADER_INFO://返回所有人简略信息
                {
                    PBMessage.GM_GangRaceSimpleInfo simpleInfo = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangRaceSimpleInfo>(packet);
                    updateView("returnRaceSimpleInfo", simpleInfo);
                    break;
                }
            case GameMessage.GM_NOTIFY_FIGHT_RESULT:
                {
                    // The result is stored before the window opens, so the window can fetch it
                    // through requestGangFightResult.
                    PBMessage.GM_GangFightResult message = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangFightResult>(packet);
                    now_gangFight_result = null;
                    now_gangFight_result = message;

                    GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
                    // The result window opens on the Dialog layer with no callback; the result is
                    // not passed to it directly.
                    ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_union/fight_result", GTWindow.WindowLayer.Dialog, typeof(FTWindowsUnionFightResult));
                    break;
                }
            case GameMessage.GM_RETURN_JOIN_GANGFIGHT:
                {
                    PBMessage.GM_ReturnGangFightJoin mess = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_ReturnGangFightJoin>(packet);
                    // The join-fight reply is passed whole to returnAllJoinGangFight.
                    updateView("returnAllJoinGangFight", mess);
                    break;
                }
            case GameMessage.GM_NOTIFY_JOIN_GANGFIGHT:
                {
                    PBMessage.GM_NewReadyPlayer ReadyPlayer = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NewReadyPlayer>(packet);
                    // Each new ready player is forwarded as its own update under
                    // returnNewReadyPlayer.
                    updateView("returnNewReadyPlayer", ReadyPlayer);
                    break;
                }
            case GameMessage.GM_NOTIFY_LEAVE_GANGFIGHT:
                {
                    PBMessage.GM_PlayerQuitReady mess = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_PlayerQuitReady>(packet);
                    // A player leaving the ready state is forwarded under returnPlayerQuitReady.
                    updateView("returnPlayerQuitReady", mess);
                    break;
                }
            case GameMessage.GM_GANG_INTRODUCTION_RETURN: //联盟战返回某联盟介绍
                {
                    PBMessage.GM_GangIntroduction mess = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangIntroduction>(packet);
                    // The union introduction is the reply to requestUnionDetail.
                    updateView("returnGangIntroduction", mess);
                    break;
                }
            case GameMessage.GM_GANG_PRESENT_RANK_RETURN: //返回联盟贡献榜
                {
                    PBMessage.GM_AllPresent mess = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_AllPresent>(packet);
                    // The contribution ranking is the reply to requestPresentRank.
                    updateView("returnAllContribution", mess);
                    break;
                }
            case GameMessage.GM_CENTERBATTLE_START: //中立区战斗开始
                {
                    // No payload is decoded here; the view receives this model's GameObject
                    // instead.
                    updateView("returnCenterOpen", this.gameObject);
                    break;
                }
            case GameMessage.GM_NOTIFY_BATTLEENDTIME: //占领时间改变
                {
                    PBMessage.GM_NotifyBattleEndTime allContent = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyBattleEndTime>(packet);
                    // Only the timelast field is forwarded, not the whole notification.
                    updateView("returnFBEndTime", allContent.timelast);
                    break;
                }
            case GameMessage.GM_NOTIFY_PEOPLECOUNT: //人数改变
                {
                    PBMessage.GM_GangFightPeople peopleContent = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_GangFightPeople>(packet);
                    // The people-count message is passed whole to returnFightPeople.
                    updateView("returnFightPeople", peopleContent);
                    break;
                }
            case GameMessage.GM_NOTIFY_VIEWSTATE: //视野状态改变
                {
                    PBMessage.GM_NofifyViewState content = FallenTitan.FTGameClient.DeserializeProtoBuf<PBMessage.GM_NofifyViewState>(packet);
                    // The view-state message is passed whole to returnViewState.
                    updateView("returnViewState", content);
                    break;
                }
            default:
                // Fight commands without a case here are ignored.
                break;
        }
    }

    private void requestGangFightResult()
    {
        // Nothing is sent until a fight result has been received; the stored result is not cleared
        // after replay.
        if (null == now_gangFight_result)
        {
            return;
        }

        // Replays the stored result to views, so asking again returns the same result until a new
        // notification replaces it.
        updateView("returnGangFightResult", now_gangFight_result);
    }

}
