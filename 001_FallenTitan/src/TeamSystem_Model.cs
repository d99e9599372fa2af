/*
 * Keeps the client side of team dungeon matchmaking in step with the logic server.
 * TeamSystem_Model registers one handler for a fixed set of server replies on the logic client and
 * routes each one by its command. Each handler decodes its packet, updates the shared
 * TeamSystem_TeamList singleton or its own fields, and tells the view through updateView with a
 * string key. The Send methods build the matching requests from the chapter, dungeon, difficulty
 * and team ids that other code stores on the model. TeamSystem_TeamListItem draws one team row
 * from a GM_TeamInfo, and its join or leave button goes back to the model through notifyfunction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using PBMessage;
using ZalveFen;

using FallenTitan;


/// <summary>
/// Model for team dungeons. Start must run before any reply arrives, because the handlers read
/// mTeamManager, which Start assigns.
/// </summary>
public class TeamSystem_Model : BaseModel
{
    #region constructor
    public TeamSystem_Model(Model_Type modeltype) : base(modeltype)
    {
    }
    #endregion

    #region private member

    #region Network Message Codes
    /// <summary>
    /// Commands that initNetwork registers and OnPlayerLogout unregisters with one list. A command
    /// listed here but with no case in OnRecvMessage is logged and then ignored.
    /// </summary>
    static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_RETURN_JOINROOM,
        (int)GameMessage.GM_RETURN_LEAVEROOM,
        (int)GameMessage.GM_NOTIFYINVIDE_JOIN,
        (int)GameMessage.GM_INVITEJOINTEAM_RETURN,
        (int)GameMessage.GM_BROADCAST_TEAMACTION,
        (int)GameMessage.GM_TEAMBATTLE_RETURN,
        (int)GameMessage.GM_TEAMLIST_RETURN,
        (int)GameMessage.GM_NOTIFY_DISSOLVE_TEAM,
        (int)GameMessage.GM_DISSOVE_TEAM_RETURN,
        (int)GameMessage.GM_NOTIFY_KICKOUT,
        (int)GameMessage.GM_KICKOUT_PLAYER_RETURN,
        (int)GameMessage.GM_LEAVETEAM_RETURN,
        (int)GameMessage.GM_JOINTEAM_RETURN,
        (int)GameMessage.GM_CREATETEAM_RETURN,
        (int)GameMessage.GM_RETURN_FBUNLOCKINFO,
        (int)GameMessage.GM_RETURN_TIREDVALUE_INFO,
        (int)GameMessage.GM_REFUSE_JOINTEAM
    };
    #endregion

    #region instance member variables

    /// <summary>
    /// Selection that the Send requests and ProcessTeamList's auto-match read. mTeamId is the team
    /// to join when the player was invited.
    /// </summary>
    int mChapterId, mFbId, mHardLevel, mTeamId;//set by other model;
    /// <summary>
    /// 副本解锁信息
    /// </summary>
    Dictionary<uint, GM_UnlockState> m_fb_unlock_info;

    /// <summary>
    /// Logic client cached by initNetwork. Most Send methods fetch the client again into a local
    /// variable of the same name, which leaves this field unchanged.
    /// </summary>
    FTGameClient m_Client;

    /// <summary>
    /// Shared team list. It is the same instance that TeamSystem_TeamListItem gets from
    /// GetInstance.
    /// </summary>
    TeamSystem_TeamList mTeamManager;
    /// <summary>
    /// When true, ProcessTeamList skips auto-matching and joins mTeamId instead.
    /// </summary>
    bool mIsInvite;

    /// <summary>
    /// 体力值信息
    /// </summary>
    public GM_TiredValueInfo m_tired_value_info;

    #endregion

    #endregion

    public bool IsInvite
    {
        get
        {
            return mIsInvite;
        }
        set
        {
            mIsInvite = value;
        }
    }

    /// <summary>
    /// Unlock state per dungeon type id. It is null until the first GM_RETURN_FBUNLOCKINFO reply,
    /// and each later reply replaces the whole dictionary.
    /// </summary>
    public Dictionary<uint, GM_UnlockState> FbUnlockInfo
    {
        get
        {
            return m_fb_unlock_info;
        }
    }

    /// <summary>
    /// Team to join when IsInvite is true. ProcessTeamList casts it to uint.
    /// </summary>
    public int TeamId
    {
        get
        {
            return mTeamId;
        }
        set
        {
            mTeamId = value;
        }
    }

    /// <summary>
    /// Sent as chapterid by SendJoinRoom, SendTeamListRequest and SendCreateTeamRequest.
    /// </summary>
    public int ChapterId
    {
        get
        {
            return mChapterId;
        }
        set
        {
            mChapterId = value;
        }
    }

    /// <summary>
    /// Sent as fbid when joining a room and as fbtypeid when creating a team. ProcessTeamList
    /// compares it with each team's fbtypeID.
    /// </summary>
    public int FbId
    {
        get
        {
            return mFbId;
        }
        set
        {
            mFbId = value;
        }
    }

    /// <summary>
    /// Difficulty sent with room and team requests. ProcessTeamList also matches teams on it.
    /// </summary>
    public int HardLevel
    {
        get
        {
            return mHardLevel;
        }
        set
        {
            mHardLevel = value;
        }
    }

   
    #region VirtualFunc

    /// <summary>
    /// Order matters here: the handler is registered first, then the singleton team list and an
    /// empty tired-value record are set up.
    /// </summary>
    public override void Start()
    {
        base.Start();

        #region InitNetwork
        initNetwork();
        #endregion

        mTeamManager = TeamSystem_TeamList.GetInstance();

        m_tired_value_info = new GM_TiredValueInfo();
    }

    /// <summary>
    /// Removes the same handler with the same COMMANDS array, so no team reply reaches this model
    /// after logout.
    /// </summary>
    public override void OnPlayerLogout()
    {
        if (m_Client != null)
        {
            m_Client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Requests tired-value data at each login. The reply comes back through OnRecvMessage into
    /// SendTriedInfo.
    /// </summary>
    public override void OnPlayerLogin()
    {
        base.OnPlayerLogin();

        // 体力值数据接口
        SendRequestTiredInfoMsg();
    }

    /// <summary>
    /// If the logic client does not exist yet, nothing is registered and m_Client stays null.
    /// SendFbUnlockInfoMsg later fetches the client again in that case.
    /// </summary>
    public override void initNetwork()
    {
        m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        if (m_Client != null)
        {
            m_Client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }

        if (m_Client == null) return;
    }

    #endregion

    /// <summary>
    /// Single entry point for every registered command. It logs the command and passes the packet
    /// to one handler. GM_RETURN_LEAVEROOM and commands without a case do nothing more.
    /// </summary>
    public void OnRecvMessage(FTGameClient client, GTNetPacket pack)
    {
        GameMessage command = (GameMessage)pack.command;
        Helper.Log(command);
        switch (command)
        {

            case GameMessage.GM_RETURN_TIREDVALUE_INFO:
                SendTriedInfo(pack);
                break;

            case GameMessage.GM_RETURN_JOINROOM:
                ProcessJoinRoom(pack);
                break;
            case GameMessage.GM_TEAMLIST_RETURN:
                ProcessTeamList(pack);
                break;
            case GameMessage.GM_CREATETEAM_RETURN:
                processCreateTeam(pack);
                break;
            case GameMessage.GM_JOINTEAM_RETURN:
                processJoinTeam(pack);
                break;
            case GameMessage.GM_BROADCAST_TEAMACTION:
                processBroadCast(pack);
                break;
            case GameMessage.GM_TEAMBATTLE_RETURN:
                ProcessStartBattle(pack);
                break;

            case GameMessage.GM_RETURN_LEAVEROOM:
                break;
            case GameMessage.GM_LEAVETEAM_RETURN:
                ProcessLeaveTeam(pack);
                break;
            case GameMessage.GM_NOTIFY_KICKOUT:
                #region TeamList_KickOut
                processByKickOut(pack);
                #endregion
                break;
            case GameMessage.GM_INVITEJOINTEAM_RETURN:
                #region TeamList_InviteFriend
                ProcessInviteFriend(pack);
                #endregion
                break;

            case GameMessage.GM_RETURN_FBUNLOCKINFO:         
                GM_FBUnlockReturn reply_unlock_info_msg = FTGameClient.DeserializeProtoBuf<GM_FBUnlockReturn>(pack);
                
                // The dictionary is rebuilt from scratch on each reply. If one reply lists the
                // same fbtypeid twice, the later entry wins. For example, [5:a, 5:b] leaves 5
                // mapped to b.
                m_fb_unlock_info = new Dictionary<uint, GM_UnlockState>();
                foreach (GM_UnlockState unlock_state in reply_unlock_info_msg.unlockstate)
                {
                    //本章节副本的解锁信息,应该是不会随便改变的,
                    //就算改变,也不是主线情况下的改变,就该在连接副本服的时候解决
                    if (!m_fb_unlock_info.ContainsKey(unlock_state.fbtypeid))
                    {
                        m_fb_unlock_info.Add(unlock_state.fbtypeid, unlock_state);
                    }
                    else
                    {
                        m_fb_unlock_info[unlock_state.fbtypeid] = unlock_state;
                    }
                }
                // Tells the view only after the dictionary is complete, so a view that reads
                // FbUnlockInfo on "ReceiveFbUnlockInfo" sees the whole chapter.
                SendFbUnlockInfo();
                break;
		  // The server's answer that an invite was refused. It goes to the view as
		  // "NotifyRefused".
		  case GameMessage.GM_REFUSE_JOINTEAM:
				ProcessRefuseJoinTeam(pack);
				break;
						
        }
    }

    #region public message
    /// <summary>
    /// Sends an empty-body request. The reply fills m_tired_value_info.
    /// </summary>
    private void SendRequestTiredInfoMsg()
    {
        FTGameClient FTClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
 
        FTClient.SendMessageEmpty((int)GameMessage.GM_REQUEST_TIREDVALUE_INFO);
    }

    #region FbTeam
    /// <summary>
    /// Asks to enter the room for the current chapter, difficulty and dungeon. It uses the cached
    /// m_Client, so initNetwork must have found the client first.
    /// </summary>
    public void SendJoinRoom()
    {
        GM_JoinRoom sendmsg = new GM_JoinRoom();

        sendmsg.chapterid = (uint)ChapterId;
        sendmsg.hardlevel = (uint)HardLevel;
        sendmsg.fbid = (uint)FbId;
        m_Client.SendProtoBuf<GM_JoinRoom>((int)GameMessage.GM_REQUEST_JOINROOM, sendmsg);
    }

    /// <summary>
    /// The chapter id comes from the caller, not from ChapterId. The client is fetched lazily here
    /// when initNetwork found none.
    /// </summary>
    public void SendFbUnlockInfoMsg(uint chapterID)
    {
        GM_RequestFBUnlock req = new GM_RequestFBUnlock();
        req.chapterid = chapterID;
        if (m_Client == null)
        {
            m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        }
        m_Client.SendProtoBuf<GM_RequestFBUnlock>((int)GameMessage.GM_REQUEST_FBUNLOCKINFO, req);
    }

    /// <summary>
    /// Asks for every team in ChapterId. The reply goes to ProcessTeamList, which may go on to
    /// auto-join or auto-create a team.
    /// </summary>
    public void SendTeamListRequest()
    {
        GM_TeamRequest sendmsg = new GM_TeamRequest();

        sendmsg.chapterid = (uint)ChapterId;
        FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_Client.SendProtoBuf<GM_TeamRequest>((int)GameMessage.GM_TEAMLIST_REQUEST, sendmsg);
    }

    /// <summary>
    /// Used for auto-join, invite join, and the list row's "add" button. The result comes back to
    /// processJoinTeam.
    /// </summary>
    public void SendJoinTeamRequest(uint teamid)
    {
        GM_JoinTeam sendmsg = new GM_JoinTeam();

        sendmsg.teamID = teamid;
        FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_Client.SendProtoBuf<GM_JoinTeam>((int)GameMessage.GM_JOINTEAM_REQUEST, sendmsg);
    }

    /// <summary>
    /// The new team takes the model's chapter, difficulty and dungeon type. processCreateTeam
    /// reports the result.
    /// </summary>
    public void SendCreateTeamRequest()
    {
        Helper.Log("SendCreateTeamRequest");
        GM_CreateTeam sendmsg = new GM_CreateTeam();

        sendmsg.chapterid = (uint)ChapterId;
        sendmsg.hardlevel = (uint)HardLevel;
        sendmsg.fbtypeid = (uint)FbId;
        FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_Client.SendProtoBuf<GM_CreateTeam>((int)GameMessage.GM_CREATETEAM_REQUEST, sendmsg);
    }

    /// <summary>
    /// Empty request. On result 0, ProcessStartBattle goes on to leave the room.
    /// </summary>
    public void SendStartBattleRequest()
    {
        FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_Client.SendMessageEmpty((int)GameMessage.GM_TEAMBATTLE_REQUEST);
    }

    /// <summary>
    /// 发送离开房间请求
    /// </summary>
    #region SendLeaveRoom
    public void SendLeaveRoomRequest()
    {
        // Called by ProcessStartBattle after a successful start, and by processBroadCast when the
        // local player's team is dissolved.
        FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_Client.SendMessageEmpty((int)GameMessage.GM_REQUEST_LEAVEROOM);
    }
    #endregion

    /// <summary>
    /// The only Send method that checks the client for null. A missing client sends nothing.
    /// </summary>
    private void SendLeaveTeamRequest()
    {
        FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (m_Client != null)
        {
            m_Client.SendMessageEmpty((int)GameMessage.GM_LEAVETEAM_REQUEST);
        }
    }

    #region TeamList_Refuse
    /// <summary>
    /// Refuses the invite sent by the given role.
    /// </summary>
    private void SendRefuseTeamInviteRequest(uint roleid)
    {
        GM_RefuseJoinTeam sendmsg = new GM_RefuseJoinTeam();
        sendmsg.roleID = roleid;
        FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_Client.SendProtoBuf<GM_RefuseJoinTeam>((int)GameMessage.GM_REFUSE_JOINTEAM, sendmsg);
    }
    #endregion

    #region TeamList_InviteFriend
    /// <summary>
    /// Skips duplicate ids before sending, so [5, 7, 5] goes out as [5, 7]. Each int is cast to
    /// uint.
    /// </summary>
    private void SendInviteFriendJoinRequest(List<int> roleid_list)
    {
        GM_InvidePlayerJoin sendmsg = new GM_InvidePlayerJoin();

        foreach (int roleid in roleid_list)
        {
            if (!sendmsg.roleID.Contains((uint)roleid))
            {
                sendmsg.roleID.Add((uint)roleid);
            }
        }
       
        FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_Client.SendProtoBuf<GM_InvidePlayerJoin>((int)GameMessage.GM_INVITEJOINTEAM, sendmsg);
    }
    #endregion

    /// <summary>
    /// 发送队伍踢人请求
    /// </summary>
    #region TeamList_KickOut
    private void SendKickOutRequest(uint roleid)
    {
        // Asks the server to remove the given role from the team.
        GM_KickOutPlayer sendmsg = new GM_KickOutPlayer();
        sendmsg.kickOutRoleID = roleid;
        FTGameClient m_Client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        m_Client.SendProtoBuf<GM_KickOutPlayer>((int)GameMessage.GM_KICKOUT_PLAYER_REQUEST, sendmsg);

    }
    #endregion
    #endregion
    #endregion

    #region recv message

    /// <summary>
    /// Result 0 tells the view "NotifyJoinRoomResult". Result 10 means the player is already in the
    /// room and is only logged. Any other value is logged as an error.
    /// </summary>
    public void ProcessJoinRoom(GTNetPacket packet)
    {
        GM_TeamResult reply = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(packet);

        if (reply.result == 0)
        {
            Helper.Log("join room success");
            updateView("NotifyJoinRoomResult", null);
        }
        else if (reply.result == 10)
        {
            Helper.Log("you are already in the room");
        }
        else
        {
            Helper.LogError("TeamSystem joinRomm error");
        }
    }

    /// <summary>
    /// Replaces the whole team list, then decides what happens next. With no team of its own and no
    /// invite, the player joins a matching team or creates one. With an invite, the player joins
    /// mTeamId. Otherwise the view shows the list.
    /// </summary>
    public void ProcessTeamList(GTNetPacket pack)
    {
        GM_TeamList reply = FTGameClient.DeserializeProtoBuf<GM_TeamList>(pack);

        // An empty list is only logged. The code goes on, so with no teams the auto-match below
        // falls through to creating a team.
        if (reply.count <= 0)
        {
            Helper.Log("no team in the room !");
        }

        if (mTeamManager == null)
        {
            Helper.LogError("no teammanager!");
            return;
        }

        // Must run before FindMyTeam, which searches the list that was just replaced.
        mTeamManager.RecvTeamInfoList(reply.teaminfo);
        if(mTeamManager.FindMyTeam() == null  && IsInvite == false)
        { 
            GM_TeamInfo sameTeam = null;
            foreach (KeyValuePair<uint, GM_TeamInfo> team in mTeamManager.TeamList)
            {
                // A team matches when difficulty and dungeon type equal the model's and it has
                // fewer than 4 players. For example, with HardLevel 2 and FbId 5, a full team
                // {2,5,4 players} is skipped and {2,5,3 players} is joined. The first match in
                // dictionary order wins.
                if (team.Value.hardlevel == HardLevel && team.Value.fbtypeID == FbId && team.Value.players.Count < 4)
                {
                    sameTeam = team.Value;
                    break;
                }
            }

            if (sameTeam != null)
            {
                Helper.Log("auto add targetTeam");
                SendJoinTeamRequest(sameTeam.teamID);
            }
            else
            {
                Helper.Log("auto create team!");
                SendCreateTeamRequest();
            }
        }
        //this is invited
        if (IsInvite == true)
        {
            // The invite branch does not update the view here. The join reply later reaches
            // processJoinTeam.
            SendJoinTeamRequest((uint)mTeamId);
        }
        else
        {
            updateView("ShowTeamList", null);
        }
    }

    /// <summary>
    /// Every result code, success or not, goes to "ShowTeamSystemResult", and then the list view is
    /// refreshed.
    /// </summary>
    private void processCreateTeam(GTNetPacket pack)
    {
        GM_CreateTeamResult reply = FTGameClient.DeserializeProtoBuf<GM_CreateTeamResult>(pack);

        if (pack == null)
        {
            return;
        }

        if (reply.result == 0)
        {
            Helper.Log("create team success");
        }
        updateView("ShowTeamSystemResult", reply.result);

        //refresh
        updateView("ShowTeamList", null);
    }

    /// <summary>
    /// Passes the join result code to the view. Only result 0 is logged as a success.
    /// </summary>
    private void processJoinTeam(GTNetPacket pack)
    {
        GM_TeamResult reply = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(pack);
        if (reply.result == 0)
        {
            Helper.Log("join team success");
        }
			

        updateView("ShowTeamSystemResult", reply.result);
    }

    /// <summary>
    /// Action 1 reports a teammate action to the view as an ActionInfo. Action 3 means a team is
    /// gone. Every broadcast is then applied to the team list and the list view is refreshed.
    /// </summary>
    private void processBroadCast(GTNetPacket pack)
    {
        GM_BroadCast bc = FTGameClient.DeserializeProtoBuf<GM_BroadCast>(pack);

        if (bc == null)
        {
            return;
        }
        if (bc.action == 1)
        {
            ActionInfo ai = new ActionInfo();
            ai.roleid = bc.roleID;
            ai.teamid = bc.teamid;
            updateView("BroadTeammateAction", ai);
        }
        else if (bc.action == 3)
        {
            // This check must come before RecvOneTeamInfo, because for action 3 that call removes
            // the team from the list. After that, IsMyTeam could no longer be checked.
            GM_TeamInfo info;
            if (mTeamManager.TeamList.ContainsKey(bc.teamid) && mTeamManager.TeamList.TryGetValue(bc.teamid, out info)
                && mTeamManager.IsMyTeam(info) == true)
            {
                #region SendLeaveRoomWithTeam
                SendLeaveRoomRequest();
                #endregion
            }
        }




        mTeamManager.RecvOneTeamInfo(bc);


        updateView("ShowTeamList", null);

    }

    /// <summary>
    /// Only a successful start (result 0) sends the leave-room request. The view gets the result
    /// code either way.
    /// </summary>
    private void ProcessStartBattle(GTNetPacket pack)
    {
        GM_TeamResult reply = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(pack);
        if (reply == null)
        {
            return;
        }

        if (reply.result == 0)
        {
            #region SendLeaveRoom
            SendLeaveRoomRequest();
            #endregion
        }
        updateView("ShowTeamSystemResult", reply.result);
    }

    #region TeamLaveRoom
    /// <summary>
    /// Decodes the leave reply and takes no further action. The team list changes through the
    /// broadcast handler instead.
    /// </summary>
    private void ProcessLeaveTeam(GTNetPacket pack)
    {
        GM_TeamResult reply = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(pack);
        if (reply == null)
        {
            return;
        }
    }
    #endregion

    #region TeamList_KickOut
    /// <summary>
    /// The notice only opens an OK dialog with the localized "kickout 3" text on the active scene.
    /// It does not change the team list here.
    /// </summary>
    private void processByKickOut(GTNetPacket pack)
    {
        GM_Notify_KickOut info = FTGameClient.DeserializeProtoBuf<GM_Notify_KickOut>(pack);

        if (info == null)
        {
            return;
        }

        GTScene activescene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.DialogBox(activescene, Localization.Localize("kickout 3"), GTDialog.DialogStyle.OK, null);
        
    }
    #endregion
    #region TeamList_InviteFriend
    /// <summary>
    /// A success shows a floating prompt at Vector3.zero. A failure is only logged.
    /// </summary>
    private void ProcessInviteFriend(GTNetPacket pack)
    {
        GM_TeamResult info = FTGameClient.DeserializeProtoBuf<GM_TeamResult>(pack);
        if (info == null)
        {
            return;
        }

        if (info.result == 0)
        {
            Helper.Log("Invited success");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("invite team result 1"));
        }
        else
        { 
            Helper.Log("Something wrong");
        }
    }
    #endregion

    /// <summary>
    /// Only tells the view that fresh unlock data is ready. The data itself is in FbUnlockInfo.
    /// </summary>
    private void SendFbUnlockInfo()
    {
        updateView("ReceiveFbUnlockInfo", null);
    }

    /// <summary>
    /// True only when at least one unlock entry has been received. A null or empty dictionary gives
    /// false.
    /// </summary>
    private bool JudgeIsFbChapterUnlock()
    {
        if (m_fb_unlock_info != null && m_fb_unlock_info.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Replaces the tired-value record with the decoded reply, so earlier values are dropped and
    /// not merged.
    /// </summary>
    private void SendTriedInfo(GTNetPacket packet)
    {
        if (packet == null)
        {
            return;
        }
        GM_TiredValueInfo info = FTGameClient.DeserializeProtoBuf<GM_TiredValueInfo>(packet);
        m_tired_value_info = info;
    }

	#region TeamList_Refus
	/// <summary>
	/// Passes the decoded refusal to the view as it is.
	/// </summary>
	private void ProcessRefuseJoinTeam(GTNetPacket packaet)
	{
		GM_RefuseJoinReturn returnPacket = FTGameClient.DeserializeProtoBuf<GM_RefuseJoinReturn>(packaet);

		if (returnPacket == null)
		{
			return;
		}
		updateView("NotifyRefused", returnPacket);
	}
	#endregion

    #endregion
}

/// <summary>
/// Payload for the "BroadTeammateAction" view update, built from a broadcast with action 1.
/// </summary>
class ActionInfo
{
    public uint roleid;
    public uint teamid;
}

/// <summary>
/// Client copy of the team list, keyed by team id, shared through GetInstance. The team list is
/// replaced in full by RecvTeamInfoList and changed step by step by RecvOneTeamInfo.
/// </summary>
public class TeamSystem_TeamList
{
    #region constructor

    /// <summary>
    /// Created on the first GetInstance call and kept for the rest of the run.
    /// </summary>
    private static TeamSystem_TeamList m_Instance;

    public TeamSystem_TeamList() { mTeamInfoList = new Dictionary<uint, GM_TeamInfo>(); }
    #endregion

    #region private member
    Dictionary<uint, GM_TeamInfo> mTeamInfoList;
    #endregion


    /// <summary>
    /// Live dictionary, not a copy. ProcessTeamList and processBroadCast enumerate it directly.
    /// </summary>
    public Dictionary<uint, GM_TeamInfo> TeamList { get { return mTeamInfoList; } }

    /// <summary>
    /// Set by RecvOneTeamInfo when a team that is being removed contains the local player. It stays
    /// set after that team leaves the list.
    /// </summary>
    public GM_TeamInfo MyTeamInfo
    {
        get { return mMyTeamInfo; }
        set { mMyTeamInfo = value; }
    }

    public static TeamSystem_TeamList GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new TeamSystem_TeamList();
        }

        return m_Instance;
    }

    /// <summary>
    /// 重新加载队伍信息
    /// </summary>
    /// <param name="gmti"></param>
    #region TeamList
    public void RecvTeamInfoList(List<GM_TeamInfo> gmti)
    {
        // Clears the old teams, so teams missing from the new reply disappear. A team id that
        // repeats in the reply keeps its last entry.
        if(mTeamInfoList != null)
        {
            mTeamInfoList.Clear();
        }
        foreach (GM_TeamInfo tf in gmti)
        {
            if (mTeamInfoList.ContainsKey(tf.teamID))
            {
                mTeamInfoList[tf.teamID] = tf;
            }else
            {
                mTeamInfoList.Add(tf.teamID, tf);
            }
        }
    }
    #endregion

    /// <summary>
    /// 重新加载一个队伍
    /// </summary>
    /// <param name="bc"></param>
    #region TeamList
    public void RecvOneTeamInfo(GM_BroadCast bc)
    {
        // Handles three cases. Action 3 removes the team. A known team has its players toggled. An
        // unknown team is created from the broadcast fields.
        uint action = bc.action;
        uint teamindex = bc.teamid;
        uint hardlevel = bc.hardlevel;
        uint fbtypeid = bc.fbid;
        List<GM_TeamPlayerInfo> players = bc.newplayerinfo;

        // Before the team is removed, the removal branch remembers it when it is the local
        // player's team. It then rebuilds the friend info from mMyTeamInfo.
        if (action == 3)
        {

            if (mTeamInfoList.ContainsKey(teamindex))
            {
                GM_TeamInfo teaminfo;
                if (mTeamInfoList.TryGetValue(teamindex, out teaminfo))
                {
                    #region SetMyTeamInfo
                    if (IsMyTeam(teaminfo) == true)
                    {
                        mMyTeamInfo = teaminfo;
                    }
                    #endregion

                }

                // The team is removed whether or not it was the local player's team.
                mTeamInfoList.Remove(teamindex);

                //当退出队伍的时候，需要添加对战队友到我的亲密度
                if(AnInstancePublic.Manager() != null)
                {
                    // Clears the friend info first, then adds one entry per teammate in
                    // mMyTeamInfo. That is the last removed team that held the local player, which
                    // may be an earlier team than this one.
                    AnInstancePublic.Manager().ClearFriendInfo();
                    if(mMyTeamInfo != null)
                    {
                        for(int j = 0; j < mMyTeamInfo.players.Count; ++j)
                        {
                            GM_TeamPlayerInfo teammate = mMyTeamInfo.players[j];
                            // A teammate is skipped when either the role id or the name equals the
                            // local player's, so only entries that differ in both are added.
                            if((long)teammate.roleID != FTPlayerLocal.roleInfo.m_RoleID && teammate.name != FTPlayerLocal.roleInfo.m_Name)
                            {
                                AnInstancePublic.Manager().AddFriendInfo(teammate.professionid, teammate.name, teammate.level.ToString(), (int)teammate.roleID, 0);
                            }
                        }
                    }
                }
            }
        }
        //TeamInfo的队伍,已经存在
        else if (mTeamInfoList.ContainsKey(teamindex))
        {


            // Toggles each listed player. A player already in the team by roleID leaves, and
            // anyone else joins. For example, team 7 {A,B} with [B] becomes {A}, and then with [C]
            // it becomes {A,C}.
            foreach (KeyValuePair<uint, GM_TeamInfo> team in mTeamInfoList)
            {
                if (team.Value.teamID == teamindex)
                {
                    foreach (GM_TeamPlayerInfo player in players)
                    {

                        GM_TeamPlayerInfo temp = IsPlayerInTeam(team.Value, player);
                        if (temp != null)
                        {
                            team.Value.players.Remove(temp);
                        }
                        else
                        {
                            team.Value.players.Add(player);
                        }

                        
                    }

                    // A team left with no players is dropped. The return comes right after the
                    // Remove, which ends the enumeration of the dictionary just changed.
                    if (team.Value.players.Count == 0)
                    {
                        mTeamInfoList.Remove(teamindex);
                        return;
                    }
                }
            }
        }
        else
        {
            // Unknown team: a new entry is built from the broadcast's id, difficulty, dungeon id
            // and player list.
            GM_TeamInfo temaInfo = new GM_TeamInfo();
            temaInfo.teamID = teamindex;
            temaInfo.hardlevel = hardlevel;
            temaInfo.fbtypeID = fbtypeid;
            foreach (GM_TeamPlayerInfo player in players)
            {

                temaInfo.players.Add(player);
            }
            mTeamInfoList.Add(teamindex, temaInfo);
        }

    }
    #endregion
    // return null :no the same player
    private GM_TeamPlayerInfo IsPlayerInTeam(GM_TeamInfo team, GM_TeamPlayerInfo player)
    {
        // Matches on roleID only and returns the player object held in the team, so the caller can
        // remove that exact instance.
        foreach (GM_TeamPlayerInfo playerInTeam in team.players)
        {
            if (player.roleID == playerInTeam.roleID)
            {
                return playerInTeam;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first team in dictionary order that contains the local role id, or null.
    /// </summary>
    public GM_TeamInfo FindMyTeam()
    {
        foreach (KeyValuePair<uint, GM_TeamInfo> teamValue in mTeamInfoList)
        {
            bool bIsMyTeam = IsMyTeam(teamValue.Value);

            if (bIsMyTeam)
            {
                return teamValue.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// True when any player's roleID, cast to int, equals the local role id.
    /// </summary>
    public bool IsMyTeam(GM_TeamInfo team)
    {
        foreach (GM_TeamPlayerInfo playerinfo in team.players)
        {
            if ((int)(playerinfo.roleID) == FTPlayerLocal.roleInfo.m_RoleID)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The captain is taken to be players[0] of the local player's team.
    /// </summary>
    public bool AmICaption()
    {
        GM_TeamInfo team = FindMyTeam();
        if (team != null && team.players != null && team.players[0].roleID == FTPlayerLocal.roleInfo.m_RoleID)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same captain test as AmICaption, but for a given team rather than the one FindMyTeam finds.
    /// </summary>
    public bool IsCaption(GM_TeamInfo teaminfo)
    {
        if (teaminfo != null && teaminfo.players != null && teaminfo.players[0].roleID == FTPlayerLocal.roleInfo.m_RoleID)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// False when the local player has no team. Otherwise it checks whether the role id is in that
    /// team.
    /// </summary>
    public bool IsInMyTeam(uint roleId)
    {
        GM_TeamInfo team = FindMyTeam();

        if (team != null)
        {
            foreach (GM_TeamPlayerInfo playerinfo in team.players)
            {
                if (roleId == playerinfo.roleID)
                {
                    return true;
                }
            }
        }



        return false;

    }

    /// <summary>
    /// Empties the list but leaves MyTeamInfo as it was.
    /// </summary>
    public void ClearTeamList()
    {
        mTeamInfoList.Clear();
    }


    GM_TeamInfo mMyTeamInfo;
}

/// <summary>
/// One row in the team list UI. It shows the dungeon title, difficulty, up to four player slots,
/// and a join or leave button.
/// </summary>
public class TeamSystem_TeamListItem : MonoBehaviour
{
    /// <summary>
    /// Both references are set in Start. ShowTeamListPlayerInfo fetches the manager again if it
    /// runs before Start.
    /// </summary>
    TeamSystem_TeamList mTeamManager;
    TeamSystem_Model mTeamModel;
    // Use this for initialization
    void Start()
    {
        // The model is looked up by its Model_FbTeam type and cast. Click_Join_Leave_Team depends
        // on this cast not giving null.
        mTeamManager = TeamSystem_TeamList.GetInstance();
        mTeamModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Every player checkbox sends onSelect to the TeamSystem_Listen found in a parent object. The
    /// row gives up at once if there is no such parent.
    /// </summary>
    public void ShowTeamListPlayerInfo(GM_TeamInfo teaminfo)
    {
        #region TeamList Refuse
        TeamSystem_Listen listenObj = NGUITools.FindInParents<TeamSystem_Listen>(gameObject);
        if (listenObj == null)
        {
            Helper.LogError("find TeamSystem_Listen failed");
            return;
        }
        //Image_Players
        UICheckbox[] playerschecks = gameObject.transform.Find("Players").gameObject.GetComponentsInChildren<UICheckbox>();
        // The listener is reassigned, not added to, so calling this again for the same row does
        // not stack handlers.
        foreach (UICheckbox playerCheck in playerschecks)
        {
            UIEventListener.Get(playerCheck.gameObject).onSelect = listenObj.clickPlayer;
        }
        #endregion
        if (mTeamManager == null)
        {
            mTeamManager = TeamSystem_TeamList.GetInstance();
        }
        // Decides further down whether the button shows "return" (leave) or "add" (join).
        bool bIsMyTeam = mTeamManager.IsMyTeam(teaminfo);

        uint battlename = teaminfo.fbtypeID;
        uint level = teaminfo.hardlevel;
        List<GM_TeamPlayerInfo> teaminfoList = teaminfo.players;

        GameObject goLabelName = gameObject.transform.Find("Title/Label_Name").gameObject;
        if (goLabelName == null)
        {
            Helper.LogError("find labelname error");
            return;
        }
        UILabel uiLabName = goLabelName.GetComponent<UILabel>();
        if (uiLabName == null)
        {
            Helper.LogError("find uiLabl component error");
            return;
        }

        GameObject goLabelHard = gameObject.transform.Find("Title/Label_Hard").gameObject;
        if (goLabelHard == null)
        {
            Helper.LogError("find go_labelHard error");
            return;
        }
        UILabel uiLabelHard = goLabelHard.GetComponent<UILabel>();
        if (uiLabelHard == null)
        {
            Helper.LogError("find uiLabel component error");
            return;
        }

        string typeCopy = string.Empty;
		
		localItem Localitem0;
		// Looks up the dungeon name in the "type_copy" table by fbtypeID and reads column "name"
		// with default "0". If several rows are read, the last one sets the title.
		LocalConifg.getInstance().getLocalItem("type_copy", battlename, out Localitem0);
		while(Localitem0 != null && Localitem0.read())
		{
			typeCopy = Localitem0.getByColumnName("name", "0");
		}
		Localitem0.close();
			
        uiLabName.text = typeCopy.ToString();
        // Difficulty is localized by key, so level 2 uses key "hard 2" and shows as "( <text> )".
        uiLabelHard.text = "( " + Localization.Localize("hard " + level).ToString() + " )";

        GameObject goButton = gameObject.transform.Find("ImgBtn_Join").gameObject;
        if (goButton == null)
        {
            Helper.LogError("find go_ImgBtn error");
            return;
        }
        UIImageButton uiButton = goButton.GetComponent<UIImageButton>();
        if (uiButton == null)
        {
            Helper.LogError("find UIImageButton component error");
            return;
        }
        // The team id is stored as the button's name. Click_Join_Leave_Team parses it back to
        // choose the team to join.
        uiButton.name = teaminfo.teamID.ToString();

        // The sprite name doubles as the button's mode. Click_Join_Leave_Team compares it with
        // "return" and "add", so these strings must stay in step.
        if (bIsMyTeam == true)
        {
            uiButton.normalSprite = "return";
            uiButton.hoverSprite = "return";
            uiButton.pressedSprite = "return";
            // this is the reassign 
            uiButton.target.spriteName = "return";
            uiButton.target.MakePixelPerfect();

        }
        else
        {
            uiButton.normalSprite = "add";
            uiButton.hoverSprite = "add";
            uiButton.pressedSprite = "add";
            uiButton.target.spriteName = "add";
            uiButton.target.MakePixelPerfect();
        }


        // The row has four slots. A team with more players is logged and the slots stay as they
        // were.
        int playercount = teaminfoList.Count; //max is 4

        if (playercount > 4)
        {
            Helper.LogError("player count cont bigger than 4");
            return;
        }
        if (playercount > 0)
        {
            for (int playerindex = 0; playerindex < playercount; playerindex++)
            {
                SetPlayerInfo(teaminfoList[playerindex], playerindex);
            }
        }

        //all description are invisible
        for (int i = playercount; i < 4; i++)
        {
            // Hides every slot after the last player. For example, with 3 players, slots 0 to 2
            // are filled and slot 3 is hidden.
            DisplayRoleInfo(i);
        }

    }

    /// <summary>
    /// Fills slot index under "Players/player_&lt;index&gt;/" with the player's role id, frame,
    /// class icon, name and level.
    /// </summary>
    void SetPlayerInfo(GM_TeamPlayerInfo pi, int index)
    {
        uint rolepro = pi.professionid;
        uint rolelevel = pi.level;
        uint rolename = pi.roleID;
        string tempname = pi.name;

        GameObject goLabelRoleID = gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_RoleId").gameObject;
        if (goLabelRoleID == null)
        {
            Helper.LogError("Find go_RoleId error");
            return;
        }
        // The role id label is written but kept hidden.
        goLabelRoleID.SetActive(false);
        UILabel uiLabelRoleID = goLabelRoleID.GetComponent<UILabel>();
        if (uiLabelRoleID == null)
        {
            Helper.LogError("find label_RoleId component error");
            return;
        }
        uiLabelRoleID.text = rolename.ToString();

        GameObject goBackground = gameObject.transform.Find("Players/player_" + index.ToString() + "/Background").gameObject;
        if (goBackground != null)
        {
            // The local player's slot gets frame "kuang_1" and everyone else "kuang_2".
            if((long)rolename == FTPlayerLocal.roleInfo.m_RoleID)
            {
                FTFunctionClass.ChangeSprite(goBackground.gameObject, "kuang_1");
            }
            else
            {
                FTFunctionClass.ChangeSprite(goBackground.gameObject, "kuang_2");
            }
        }
        
        GameObject goRoleIcon = gameObject.transform.Find("Players/player_" + index.ToString() + "/RoleIcon").gameObject;
        if (goRoleIcon == null)
        {
            Helper.LogError("Find RoleIcon error");
            return;
        }
        goRoleIcon.SetActive(true);
        UISprite uiRoleIcon = goRoleIcon.GetComponent<UISprite>();
        if (uiRoleIcon == null)
        {
            Helper.LogError("find roleicon component error");
            return;
        }
        // Profession ids start at 0 and icon names at 1, so profession 0 shows "head_1".
        FTFunctionClass.ChangeSprite(goRoleIcon, "head_" + (rolepro + 1).ToString());

        GameObject goLabelName = gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_name").gameObject;
        if (goLabelName == null)
        {
            Helper.LogError("Find go_RoleName error");
            return;
        }
        goLabelName.SetActive(true);
        UILabel uiLabelName = goLabelName.GetComponent<UILabel>();
        if (uiLabelName == null)
        {
            Helper.LogError("find roleName component error");
            return;
        }
        uiLabelName.text = tempname;

        GameObject goLabelLevel = gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_lv").gameObject;
        if (goLabelLevel == null)
        {
            Helper.LogError("Find go_RoleLevel error");
            return;
        }
        goLabelLevel.SetActive(true);
        UILabel uiLabelLevel = goLabelLevel.GetComponent<UILabel>();
        if (uiLabelLevel == null)
        {
            Helper.LogError("find roleLevel component error");
            return;
        }
        // Level 12 shows as "LV12".
        uiLabelLevel.text = "LV" + rolelevel.ToString();
    }

    /// <summary>
    /// Empties a slot by hiding its icon, name and level. The frame and the hidden role id label
    /// are not touched.
    /// </summary>
    private void DisplayRoleInfo(int index)
    {
        GameObject goRoleIcon = gameObject.transform.Find("Players/player_" + index.ToString() + "/RoleIcon").gameObject;
        if (goRoleIcon == null)
        {
            Helper.LogError("Find RoleIcon error");
            return;
        }
        goRoleIcon.SetActive(false);

        GameObject goLabelName = gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_name").gameObject;
        if (goLabelName == null)
        {
            Helper.LogError("Find go_RoleName error");
            return;
        }
        goLabelName.SetActive(false);

        GameObject goLabelLevel = gameObject.transform.Find("Players/player_" + index.ToString() + "/Label_lv").gameObject;
        if (goLabelLevel == null)
        {
            Helper.LogError("Find go_RoleLevel error");
            return;
        }
        goLabelLevel.SetActive(false);
    }

    /// <summary>
    /// Plays the open-window sound, then asks the model to leave or join based on the button's
    /// current sprite.
    /// </summary>
    public void Click_Join_Leave_Team(GameObject imgBtn)
    {
        //play music
        String sounnd = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(sounnd));

        // Reads the Background child's sprite name. That name is what sets the mode below.
        UISprite uiButtonSprite = imgBtn.transform.Find("Background").gameObject.GetComponent<UISprite>();
        if (uiButtonSprite == null)
        {
            Helper.LogError("find button spriter error!");
            return;
        }
        // "return" means the row is the player's own team, so the click asks to leave it with no
        // argument.
        if (uiButtonSprite.spriteName == "return")
        {
            mTeamModel.notifyfunction("SendLeaveTeamRequest", null);

        }
        else if (uiButtonSprite.spriteName == "add")
        {
            // The name set to the team id in ShowTeamListPlayerInfo becomes the join argument. A
            // name that is not a number makes Convert.ToUInt32 throw. Any other sprite name does
            // nothing.
            string teamIndex = imgBtn.gameObject.name;
            uint teamindex = Convert.ToUInt32(teamIndex);
            mTeamModel.notifyfunction("SendJoinTeamRequest", teamindex);

        }


    }
}
