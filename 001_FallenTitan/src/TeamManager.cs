/*
 * Keeps the client's list of teams as a dictionary keyed by team ID. ReceiveTeamList rebuilds it
 * from a full list, and ReceiveMessage patches one team per broadcast through updateOneTeam. A
 * player in a broadcast who is already on the team is treated as leaving, and any other player as
 * joining. FindMyTeam finds the team that holds the local role and caches it in myteaminfo, which
 * the myteam property exposes. ClearTeamlist runs FindMyTeam before emptying the dictionary, so
 * myteam still holds the local team after the list is cleared.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;

public class TeamManager
{
    /// <summary>
    /// This field is public and ReceiveTeamList replaces it with a new dictionary, so a caller that
    /// holds the old reference will not see later updates.
    /// </summary>
    public Dictionary<uint, PBMessage.GM_TeamInfo> teamlist;
    /// <summary>
    /// Holds the team that updateOneTeam picks for its deferred add or remove, carried from the
    /// branch that chooses it to the block that applies it.
    /// </summary>
    PBMessage.GM_TeamInfo TempTeaminfo;

    PBMessage.GM_TeamInfo myteaminfo;
    public TeamManager()
    {
        teamlist = new Dictionary<uint, PBMessage.GM_TeamInfo>();
        // Every new TeamManager overwrites the static instance, so getInstance returns the most
        // recently constructed one, or null if none has been built yet.
        m_Instaince = this;
    }
    public PBMessage.GM_TeamInfo myteam
    {
        get { return myteaminfo; }
    }
    static TeamManager m_Instaince = null;
    public static TeamManager getInstance()
    {
        
        return m_Instaince;
    }

    void Start()
    { 
    
    }

    void Update()
    { 
    
    }

    //接受请求 组队列表
    public void ReceiveTeamList( List<PBMessage.GM_TeamInfo> teams)
    {
        // Dictionary.Add throws ArgumentException if two teams in the list share a teamID.
        teamlist = new Dictionary<uint, PBMessage.GM_TeamInfo>();
        foreach (PBMessage.GM_TeamInfo item in teams)
        {
            teamlist.Add(item.teamID, item);
        }
    }
    //广播
   public void ReceiveMessage(PBMessage.GM_BroadCast broadcast)
    {
        updateOneTeam(broadcast.teamid, broadcast.hardlevel, broadcast.fbid, broadcast.action, broadcast.newplayerinfo);
        
    }

    /// <summary>
    /// 广播之后刷新列表
    /// </summary>
    /// <param name="teamid"></param>
    /// <param name="level"></param>
    /// <param name="fbid"></param>
    /// <param name="action"></param>
    /// <param name="playersinfo"></param>
    public void updateOneTeam(uint teamid, uint level, uint fbid, uint action, List<PBMessage.GM_TeamPlayerInfo> playersinfo)
    {
        string oper = string.Empty;
        
        //删除队伍
        if (action == 3)
        {
            teamlist.Remove(teamid);
        }
        //如果是第一支新队伍
        else if (teamlist.Count == 0)
        {
            PBMessage.GM_TeamInfo team = new PBMessage.GM_TeamInfo();
            team.teamID = teamid;
            team.hardlevel = level;
            team.fbtypeID = fbid;
            foreach (PBMessage.GM_TeamPlayerInfo item in playersinfo)
            {
                team.players.Add(item);
            }
            teamlist.Add(teamid, team);
        }
        //队伍已经存在
        else if (teamlist.ContainsKey(teamid))
        {
            // Looping over the whole dictionary finds the same entry that teamlist[teamid] would
            // return.
            foreach (KeyValuePair<uint, PBMessage.GM_TeamInfo> item in teamlist)
            {
                if (item.Value.teamID == teamid)
                {
                    foreach (PBMessage.GM_TeamPlayerInfo newinfo in playersinfo)
                    {
                        //如果包含此玩家就是玩家离开
                        if (IsSomeoneTeam(item.Value,newinfo) != null)
                        {
                            PBMessage.GM_TeamPlayerInfo tempPlayer = IsSomeoneTeam(item.Value, newinfo);
                            item.Value.players.Remove(tempPlayer);
                        }
                        //否则是新加入玩家
                        else
                        {
                            
                            item.Value.players.Add(newinfo);
                        }
                    }
                    //如果该队伍中玩家人数为0，说明队伍不存在
                    if (item.Value.players.Count == 0)
                    {
                        // The removal is only recorded here and applied after the loop, because
                        // removing from teamlist while enumerating it would throw
                        // InvalidOperationException.
                        TempTeaminfo = item.Value;
                        oper = "remove";
                        break;
                    }
                }
                
            }
        }
        else
        {
            PBMessage.GM_TeamInfo team = new PBMessage.GM_TeamInfo();
            team.teamID = teamid;
            team.hardlevel = level;
            team.fbtypeID = fbid;
            foreach (PBMessage.GM_TeamPlayerInfo item in playersinfo)
            {
                team.players.Add(item);
            }
            // The new team is added after the if-chain through the shared oper block instead of
            // directly, as the first-team branch does.
            TempTeaminfo = team;
            
            oper = "add";
        }

        if (oper == "add")
        {
            teamlist.Add(TempTeaminfo.teamID, TempTeaminfo);
        }
        else if (oper == "remove")
        {
            teamlist.Remove(TempTeaminfo.teamID);
        }
        else
        {
            // This line also runs after an action-3 removal, after the first-team add, and after a
            // toggle that leaves players on the team, because none of those paths set oper.
            Helper.LogError("nothing change");
        }

    }

    public static bool IsMyTeam(PBMessage.GM_TeamInfo team)
    {
        foreach (PBMessage.GM_TeamPlayerInfo item in team.players)
        {
            // A team is "mine" if any player's roleID equals the local role's m_RoleID.
            if (item.roleID == FTPlayerLocal.roleInfo.m_RoleID)
            {
                return true;
            }
        }
        return false;
    }

    public PBMessage.GM_TeamInfo FindMyTeam()
    {
        
        foreach (KeyValuePair<uint, PBMessage.GM_TeamInfo> item in teamlist)
        {
            bool isMyTeam = IsMyTeam(item.Value);
            if (isMyTeam)
            {
                // myteaminfo changes only on a match, so when no team matches it keeps whatever
                // team was found earlier.
                myteaminfo = item.Value;
                return item.Value;
            }
        }
        return null;
    }

    //判断是否某人在该队伍中
    public PBMessage.GM_TeamPlayerInfo IsSomeoneTeam(PBMessage.GM_TeamInfo team,PBMessage.GM_TeamPlayerInfo play)
    {
        foreach (PBMessage.GM_TeamPlayerInfo item in team.players)
        {
            if (item.roleID == play.roleID)
            {
                return item;
            }
        }
        return null;
    }

    //多次进入副本


    /// <summary>
    /// make every time in to the fb ,teamlist is clear
    /// </summary>
    public void ClearTeamlist()
    {
        FindMyTeam();
        // Because FindMyTeam never resets myteaminfo, this error is logged only if no team holding
        // the local role has ever been found.
        if (myteaminfo == null)
        {
            Helper.LogError("teaminfo error!");
        }
        else
        {
            Helper.Log("myteaminfo ");
        }
        teamlist.Clear();
    }
}
