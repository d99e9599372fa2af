/*
 * Client-side model for the team lobby. It sends lobby, team, battle, unlock and fatigue requests
 * through the logic client, and one handler, OnRecvMessage, routes every reply by command. A
 * TeamManager created in Start holds the team list. Team-list replies drive auto-join: the player
 * joins the first matching team or creates a new one, and autoJoin is cleared after leaving a team
 * or being kicked. Results reach the UI through updateView under string keys, while unlock and
 * fatigue replies update fields that views read back.
 */
using System.Collections.Generic;
using FallenTitan;
using PBMessage;
using UnityEngine;

/// <summary>
/// Pairs a role id with a dungeon id; SendOutFB copies both into a GM_NotifyQuit request.
/// </summary>
class fbinfor
{
    public uint roleid;
    public uint fbid;
}

/// <summary>
/// A chapter, difficulty and scene triple; copy() moves these three values into the fb_* fields
/// that SendStartBattle sends.
/// </summary>
class fbcharpter
{
    public uint charpter;
    public uint fblevel;
    // 副本场景id
    public uint m_PVESceneID;
}

/// <summary>
/// 组队信息 model
/// 组队大厅协议不细分，所有操作走一套协议
/// </summary>
public class team_info_model : BaseModel {
	/// <summary>
	/// Null until the first unlock reply arrives. After that it is replaced by a new dictionary,
	/// keyed by fbtypeid, on every reply, so a reference taken earlier keeps the older data.
	/// </summary>
	private Dictionary<uint, GM_UnlockState> m_fb_unlock_info;
	/// <summary>
	/// Recomputed from m_fb_unlock_info each time an unlock reply is handled; false before the
	/// first one.
	/// </summary>
	private bool m_is_chapter_unlock;

    //疲劳值 数据
    public GM_TiredValueInfo m_tired_value_info;

    //副本信息
    public uint fb_level;
    /// <summary>
    /// fb_level, fb_charapterid and fb_PVESceneid are set only through copy() and are read only by
    /// SendStartBattle.
    /// </summary>
    public uint fb_charapterid;
    public uint fb_PVESceneid;
    // 副本场景id
    public uint m_charpterid;
    /// <summary>
    /// m_charpterid, m_hardlevel and m_fbtypeid must be set before the join-room and create-team
    /// requests are sent. Auto-join compares a team against m_hardlevel and m_fbtypeid only.
    /// </summary>
    public uint m_hardlevel;
    public uint m_fbtypeid;
    /// <summary>
    /// Start sets this to true. A leave-team reply or a kick notice sets it to false, and after
    /// that team-list replies only refresh the view.
    /// </summary>
    public bool autoJoin;

    /// <summary>
    /// Created in Start; processRepondTeamList returns early while it is still null.
    /// </summary>
    private TeamManager teammanager;

    public team_info_model( Model_Type modeltype )
        : base( modeltype ) {
    }

    /// <summary>
    /// Auto-join skips any team that already has this many players, so a team with 4 players is
    /// never chosen.
    /// </summary>
    public static readonly int TEAM_MEMBER_COUNT_MAX = 4;

    /// <summary>
    /// Replies missing from this list never reach OnRecvMessage; the same array is used to
    /// unregister in OnDestroy.
    /// </summary>
    private static int[] COMMANDS = new int[]{
        (int)GameMessage.GM_RETURN_JOINROOM,
        (int)GameMessage.GM_TEAMLIST_RETURN,
        (int)GameMessage.GM_CREATETEAM_RETURN,
        (int)GameMessage.GM_JOINTEAM_RETURN,
        (int)GameMessage.GM_LEAVETEAM_RETURN,
        (int)GameMessage.GM_BROADCAST_TEAMACTION,
        (int)GameMessage.GM_KICKOUT_PLAYER_RETURN,
        (int)GameMessage.GM_NOTIFY_KICKOUT,
        (int)GameMessage.GM_NOTIFY_DISSOLVE_TEAM,
        (int)GameMessage.GM_TEAMBATTLE_RETURN,
        (int)GameMessage.GM_INVITEJOINTEAM_RETURN,
        (int)GameMessage.GM_NOTIFYINVIDE_JOIN,
		(int)GameMessage.GM_RETURN_LEAVEROOM,
        (int)GameMessage.GM_RETURN_FBUNLOCKINFO,
        (int)GameMessage.GM_RETURN_TIREDVALUE_INFO,
	};



    /// <summary>
    /// Maps charpter to fb_charapterid, fblevel to fb_level and m_PVESceneID to fb_PVESceneid.
    /// </summary>
    private void copy( fbcharpter info ) {
        fb_level = info.fblevel;
        fb_charapterid = info.charpter;
	    fb_PVESceneid = info.m_PVESceneID;
    }


    /// <summary>
    /// Reflects only the most recent unlock reply.
    /// </summary>
    public bool ChapterIsUnlock {
        get { return m_is_chapter_unlock; }
    }
    /// <summary>
    /// Returns null until an unlock reply has been received, so callers must check for null.
    /// </summary>
    public Dictionary<uint, GM_UnlockState> FbUnlockInfo {
        get { return m_fb_unlock_info; }
    }
    /// <summary>
    /// The handler is registered before teammanager exists, which is why processRepondTeamList
    /// checks it for null.
    /// </summary>
    void Start() {
        base.Start();
        InitNetWorkCommand();
        autoJoin = true;
        teammanager = new TeamManager();
        m_tired_value_info = new GM_TiredValueInfo();
    }

    /// <summary>
    /// Asks for the fatigue data right after login; the reply is stored by SendTriedInfo.
    /// </summary>
    public override void OnPlayerLogin() {
        base.OnPlayerLogin();
        //玩家登陆成功，请求一次玩家当前的疲劳值信息
        SendRequestTiredInfoMsg();

    }

    private void OnDestroy() {
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        if ( client != null )
            client.UnRegisterMessageHandler( COMMANDS, OnRecvMessage );
    }

    /// <summary>
    /// Expects the logic client to exist when Start runs; OnDestroy, by contrast, checks it for
    /// null.
    /// </summary>
    void InitNetWorkCommand() {
        FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic ).RegisterMessageHandler( COMMANDS, OnRecvMessage );
    }

    /// <summary>
    /// 通知服务器进入副本
    /// </summary>
    void SendJoinRoom() {
        GM_JoinRoom cmd = new GM_JoinRoom();
        cmd.chapterid = m_charpterid;
        cmd.hardlevel = m_hardlevel;
        cmd.fbid = m_fbtypeid;
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendProtoBuf<GM_JoinRoom>( (int)GameMessage.GM_REQUEST_JOINROOM, cmd );
    }

    void SendCreatTeamMsg() {
        GM_CreateTeam cmd = new GM_CreateTeam();
        cmd.chapterid = m_charpterid;
        cmd.hardlevel = m_hardlevel;
        cmd.fbtypeid = m_fbtypeid;

        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendProtoBuf<GM_CreateTeam>( (int)GameMessage.GM_CREATETEAM_REQUEST, cmd );
    }

    void SendTeamListMsg() {
        // Only the chapter is sent; matching on difficulty and dungeon type happens on the client
        // in processRepondTeamList.
        GM_TeamRequest cmd = new GM_TeamRequest();
        cmd.chapterid = m_charpterid;
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendProtoBuf<GM_TeamRequest>( (int)GameMessage.GM_TEAMLIST_REQUEST, cmd );
    }

    /// <summary>
    /// The team id normally comes from the team list, as in auto-join.
    /// </summary>
    void SendJoinTeamMsg( uint teamid ) {
        GM_JoinTeam cmd = new GM_JoinTeam();
        cmd.teamID = teamid;
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendProtoBuf<GM_JoinTeam>( (int)GameMessage.GM_JOINTEAM_REQUEST, cmd );
    }

    /// <summary>
    /// The reply, GM_LEAVETEAM_RETURN, clears autoJoin in OnRecvMessage.
    /// </summary>
    void SendLeaveMsg() {
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendMessageEmpty( (int)GameMessage.GM_LEAVETEAM_REQUEST );
    }
    void SendKickOutMsg( uint roleid ) {
        GM_KickOutPlayer cmd = new GM_KickOutPlayer();
        cmd.kickOutRoleID = roleid;
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendProtoBuf<GM_KickOutPlayer>( (int)GameMessage.GM_KICKOUT_PLAYER_REQUEST, cmd );
    }
    void SendDissolveTeamMsg( uint teamid ) {
        GM_DissolveTeam cmd = new GM_DissolveTeam();
        cmd.teamID = teamid;
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendProtoBuf<GM_DissolveTeam>( (int)GameMessage.GM_DISSOVE_TEAM_REQUEST, cmd );
    }

    /// <summary>
    /// The reply goes to ProcessStartBattle, which leaves the lobby room when the result is 0.
    /// </summary>
    void SendStartBattleMsg() {
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendMessageEmpty( (int)GameMessage.GM_TEAMBATTLE_REQUEST );
    }

    /// <summary>
    /// 通知服务器进入副本
    /// </summary>
    void SendStartBattle() {
	    // Uses the fb_* values filled by copy(), not the m_* fields used by the lobby requests,
	    // and casts them to int for this message.
	    GM_BattlePVE_Request cmd = new GM_BattlePVE_Request();
	    cmd.chapterid = (int)fb_charapterid;
	    cmd.hardlevel = (int)fb_level;
	    cmd.PVESceneID = (int)fb_PVESceneid;
	    cmd.roleid = (uint)FTPlayerLocal.roleInfo.m_RoleID;
	    FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
	    client.SendProtoBuf<GM_BattlePVE_Request>( (int)GameMessage.GM_REQUEST_PVEBATTLE, cmd );
    }
    void SendInviteFriendJoinMsg( List<uint> roleid_list ) {
        GM_InvidePlayerJoin cmd = new GM_InvidePlayerJoin();
        // Skips repeated ids, so the list [5, 7, 5] is sent as [5, 7].
        foreach ( uint id in roleid_list ) {
            if ( !cmd.roleID.Contains( id ) ) {
                cmd.roleID.Add( id );
            }
        }
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendProtoBuf<GM_InvidePlayerJoin>( (int)GameMessage.GM_INVITEJOINTEAM, cmd );

    }

	 /// <summary>
    /// 请求当前副本解锁状态(当前章节副本的状态 )
    /// </summary>
    public void SendFbUnlockInfoMsg(uint chapterID)
    {
        // Public entry point for unlock data; the reply rebuilds m_fb_unlock_info and notifies the
        // view.
        GM_RequestFBUnlock cmd = new GM_RequestFBUnlock();
		cmd.chapterid = chapterID;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendProtoBuf<GM_RequestFBUnlock>((int)GameMessage.GM_REQUEST_FBUNLOCKINFO, cmd);
		Helper.Log("SendFbUnlockInfoMsg" + chapterID);
    }

    void SendOutFB( fbinfor info ) {
        GM_NotifyQuit cmd = new GM_NotifyQuit();
        cmd.fbid = info.fbid;
        cmd.roleID = info.roleid;
        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        client.SendProtoBuf<GM_NotifyQuit>( (int)GameMessage.GM_ABORT_FB, cmd );
    }

    //发送离开组队大厅
    void SendLeaveRoom() {
        // Also sent by ProcessStartBattle when a battle starts successfully; the reply clears the
        // team list.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((int)GameMessage.GM_REQUEST_LEAVEROOM);
    }

    //请求玩家疲劳值消息
    void SendRequestTiredInfoMsg() {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty( (int)GameMessage.GM_REQUEST_TIREDVALUE_INFO );
    }

    /// <summary>
    /// 处理服务器返回协议
    /// </summary>
    /// <param name="command"></param>
    /// <param name="packet"></param>
    void OnRecvMessage( FTGameClient client, ZalveFen.GTNetPacket packet ) {
        if ( this == null ) {
            return;
        }
        // Commands that have no case below fall through the switch and are ignored.
        GameMessage command = (GameMessage)packet.command;
        switch ( command ) {
            case GameMessage.GM_RETURN_JOINROOM:
                //订阅频道返回
                processJoinRoom( packet );
                break;
            case GameMessage.GM_TEAMLIST_RETURN:
                //刷新列表返回
                processRepondTeamList( packet );
                break;
            case GameMessage.GM_CREATETEAM_RETURN:
                processCreateTeam( packet );
                break;
            case GameMessage.GM_JOINTEAM_RETURN:
                processJoinTeam( packet );
                break;
            case GameMessage.GM_LEAVETEAM_RETURN:
                // A null result stops handling. Any non-null reply clears autoJoin, whatever its
                // result value is.
                GM_TeamResult leaveResult = FTGameClient.DeserializeProtoBuf<GM_TeamResult>( packet );
                if ( leaveResult == null ) {
                    return;
                }

                autoJoin = false;
                break;
            case GameMessage.GM_BROADCAST_TEAMACTION:
                processBroadCast( packet );

                break;
            case GameMessage.GM_KICKOUT_PLAYER_RETURN:
                processKickPlayer( packet );
                break;
            case GameMessage.GM_NOTIFY_KICKOUT:
                processByKickOut( packet );
                break;
            case GameMessage.GM_NOTIFY_DISSOLVE_TEAM:
                ProcessDissolveTeam( packet );
                break;
            case GameMessage.GM_TEAMBATTLE_RETURN:
                ProcessStartBattle( packet, client );
                break;
            case GameMessage.GM_INVITEJOINTEAM_RETURN:
                ProcessInviteFriend( packet );
                break;
            case GameMessage.GM_NOTIFYINVIDE_JOIN:
                ProcessInvitedJoin( packet );
                break;
			case GameMessage.GM_RETURN_LEAVEROOM:
                // Leaving the lobby room drops the cached team list.
                teammanager.ClearTeamlist();
				break;
			case GameMessage.GM_RETURN_FBUNLOCKINFO:
				GM_FBUnlockReturn unlockmsg = FTGameClient.DeserializeProtoBuf<GM_FBUnlockReturn>(packet);
			    // A fresh dictionary means that dungeon types missing from this reply lose their
			    // old state. If one fbtypeid appears twice, the later entry overwrites the earlier
			    // one.
			    m_fb_unlock_info = new Dictionary<uint, GM_UnlockState>();
				foreach ( var v in unlockmsg.unlockstate ) {
					if (m_fb_unlock_info.ContainsKey(v.fbtypeid) == false)
						m_fb_unlock_info.Add(v.fbtypeid, v);
					else
						m_fb_unlock_info[v.fbtypeid] = v;
				}
				// Despite its name, this call handles the received state: it recomputes the
				// chapter flag and notifies the view.
				SendFbUnlockInfo();
				break;

            case GameMessage.GM_RETURN_TIREDVALUE_INFO:
                SendTriedInfo(packet);
                break;
        }
    }

    void processJoinRoom( ZalveFen.GTNetPacket packet ) {
        GM_TeamResult cmd = FTGameClient.DeserializeProtoBuf<GM_TeamResult>( packet );
        // Result 0 means success and needs no action here; 10 means the player is already in the
        // room; any other value is logged as an error.
        if ( cmd.result == 0 ) {
        } else if ( cmd.result == 10 ) {
            Helper.LogError( "you are already in the room" );
        } else {
            Helper.LogError( "something wrong" );
        }
    }

    void processRepondTeamList( ZalveFen.GTNetPacket packet ) {
        GM_TeamList cmd = FTGameClient.DeserializeProtoBuf<GM_TeamList>( packet );
        if ( cmd == null ) {
            return;
        }

        if ( teammanager == null ) {
            return;
        }
        // The new list is stored first, so FindMyTeam and the search below both see the fresh
        // data.
        teammanager.ReceiveTeamList( cmd.teaminfo );

        // When auto-join is on and the player has no team, it joins the first listed team with the
        // same difficulty and type and a free slot, or creates a new one; otherwise it only
        // refreshes the view.
        if ( autoJoin && teammanager.FindMyTeam() == null ) {
            GM_TeamInfo team = null;
            // Takes the first match in the dictionary's enumeration order. For example, with
            // m_hardlevel 2 and m_fbtypeid 5, a team (2, 5) with 4 players is skipped and a team
            // (2, 5) with 3 players is chosen.
            foreach ( var v in teammanager.teamlist ) {
                if ( v.Value.hardlevel == m_hardlevel && v.Value.fbtypeID == m_fbtypeid && v.Value.players.Count < TEAM_MEMBER_COUNT_MAX ) {
                    team = v.Value;
                    break;
                }
            }

            if ( team != null ) {
                SendJoinTeamMsg( team.teamID );//加入队伍
            } else {
                SendCreatTeamMsg();// 建立组队队伍
            }
        } else {
            updateView( "ShowTeamList", teammanager.teamlist );
        }
    }

    void processCreateTeam( ZalveFen.GTNetPacket packet ) {
        GM_CreateTeamResult cmd = FTGameClient.DeserializeProtoBuf<GM_CreateTeamResult>( packet );
        if ( cmd == null ) {
            return;
        }
        // The raw result code goes to the "StartTeamDialogbox" view key, the same key used by the
        // join, kick and start-battle replies.
        updateView( "StartTeamDialogbox", cmd.result );

    }

    void processJoinTeam( ZalveFen.GTNetPacket packet ) {
        GM_TeamResult cmd = FTGameClient.DeserializeProtoBuf<GM_TeamResult>( packet );
        updateView( "StartTeamDialogbox", cmd.result );
    }

    void processBroadCast( ZalveFen.GTNetPacket packet ) {
        GM_BroadCast cmd = FTGameClient.DeserializeProtoBuf<GM_BroadCast>( packet );
        if ( cmd == null ) {
            return;
        }

        // TeamManager applies the broadcast change first, so the view is refreshed with the
        // updated list.
        teammanager.ReceiveMessage( cmd );

        updateView( "ShowTeamList", teammanager.teamlist );
    }

    void processKickPlayer( ZalveFen.GTNetPacket packet ) {
        GM_TeamResult cmd = FTGameClient.DeserializeProtoBuf<GM_TeamResult>( packet );
        if ( cmd != null )
            updateView( "StartTeamDialogbox", cmd.result );
    }

    void processByKickOut( ZalveFen.GTNetPacket packet ) {
        GM_Notify_KickOut cmd = FTGameClient.DeserializeProtoBuf<GM_Notify_KickOut>( packet );
        if ( cmd == null ) {
            return;
        }

        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // Shows a localized OK dialog in the current scene.
        ZalveFen.GTWindowManager.DialogBox( scene, Localization.Localize( "kickout 3" ), GTDialog.DialogStyle.OK, null );

        // Clearing autoJoin keeps the next team-list reply from putting the player straight back
        // into a team.
        autoJoin = false;
    }

    void processNotifyDissolveTeam( ZalveFen.GTNetPacket packet ) {
        GM_DissolveTeam cmd = FTGameClient.DeserializeProtoBuf<GM_DissolveTeam>( packet );
        if ( cmd == null ) {
            return;
        }
    }

    void ProcessDissolveTeam( ZalveFen.GTNetPacket packet ) {
        GM_TeamResult cmd = FTGameClient.DeserializeProtoBuf<GM_TeamResult>( packet );
        if ( cmd == null ) {
            return;
        }

    }

    void ProcessStartBattle( ZalveFen.GTNetPacket packet, FTGameClient client ) {
        GM_TeamResult cmd = FTGameClient.DeserializeProtoBuf<GM_TeamResult>( packet );
        if ( cmd == null ) {
            return;
        }
        // On success the player leaves the lobby room before the view is updated; the leave reply
        // then clears the team list.
        if ( cmd.result == 0 ) {
            SendLeaveRoom();
        }
        updateView( "StartTeamDialogbox", cmd.result );
    }

    void ProcessInviteFriend( ZalveFen.GTNetPacket packet ) {
        GM_TeamResult cmd = FTGameClient.DeserializeProtoBuf<GM_TeamResult>( packet );
        if ( cmd == null ) {
            return;
        }

        // A failed invite is only logged; no view is notified.
        if ( cmd.result != 0 ) {
            Helper.LogError( "Something wrong" );
        }
    }

    //收到被邀请的消息
    void ProcessInvitedJoin( ZalveFen.GTNetPacket packet ) {
        GM_NotifyPlayerJoin cmd = FTGameClient.DeserializeProtoBuf<GM_NotifyPlayerJoin>( packet );
        if ( cmd == null ) {
            return;
        }
        // An invitation is only logged; no dialog is shown and no join is sent.
        Helper.Log( "the player whose role = " + cmd.roleID + "invited your to join the team." + "the teamid is " + cmd.teamID );

    }

     /// <summary>
     /// 收到副本开启状态,通知界面
     /// </summary>
	private void SendFbUnlockInfo() 
	{
		// The flag is set before the view is notified, so a view that reads ChapterIsUnlock gets
		// the new value. The view receives null and has to read the properties itself.
		m_is_chapter_unlock = JudgeIsFbChapterUnlock();
        updateView( "ReceiveFbUnlockInfo", null );
		Helper.Log("ReceiveFbUnlockInfo");
	}

	/// <summary>
	/// 判断章节是否开启
	/// </summary>
	bool JudgeIsFbChapterUnlock() 
	{
		// Only counts entries and does not look at each state: a reply with one entry gives true,
		// and an empty reply gives false.
		if (m_fb_unlock_info != null && m_fb_unlock_info.Count > 0) {
			return true;
		}
		return false;
	}


    /// <summary>
    /// 处理当前 疲劳值信息
    /// </summary>
    void SendTriedInfo(ZalveFen.GTNetPacket packet)
    {
        // A null packet is ignored and the previous fatigue data is kept.
        if (packet == null)
        {
            return;
        }

        GM_TiredValueInfo cmd = FTGameClient.DeserializeProtoBuf<GM_TiredValueInfo>(packet);
        // Replaces the object created in Start with the deserialized reply.
        m_tired_value_info = cmd;

    }
}
