/*
 * Lazily created singleton that holds pending notifications in five collections: friend requests,
 * team invites keyed by player id, trade requests, union invites and system messages. The network
 * model feeds it through the Store methods. Each store that adds an entry calls
 * NotifyMainUIChangeIcon, which sends "UpdateMainViewInform" with true to the role base info
 * model. The friend, trade and team getters return null when their collection is empty, while the
 * union and system getters return the live list even when it is empty. ClearAllInformation empties
 * everything when the player logs out.
 */
using UnityEngine;
using System.Collections.Generic;

using FallenTitan;
using PBMessage;
using ZalveFen;

/// <summary>
/// Friend request copied from a GM_ADDFriendPack; add_flag carries the packet's add_f_flag value
/// unchanged.
/// </summary>
public class RequestFriendData
{
    public int playerid;
    public string player_name;
    public int player_level;
    public int friendid;
    public int add_flag;
}

/// <summary>
/// Union invite copied from a GM_InviteData, with the role and operator ids cast down to int.
/// StoreUnionInviteData does not set refuseflag, so it stays 0 unless a caller assigns it.
/// </summary>
public class RequestUnionData 
{
    public int playerid;
    public string playername;
    public long gangGmid;
    public string gangName;
    public int otherid;
    public string othername;
    public int refuseflag;
}

/// <summary>
/// Team invite entry; m_team_info uses its playerid as the key.
/// </summary>
public class RequestTeamData 
{
    public int playerid;
    public string name;
    public int level;
    public int team_id;
}

public class RequestTradeData
{
    public int playerid;
    public string playername;
}

/// <summary>
/// System message; time keeps the sender's send_time string as received.
/// </summary>
public class RequestSystemData
{
    public long infoid;
    public string content;
    public int tag;
    public string time;
}

public class Information_Source_Manager
{
    static Information_Source_Manager m_infosource_instance;
    /// <summary>
    /// Handle to the information-source window. It is set only when the open callback runs, and
    /// CloseInfoSourceWindow uses it.
    /// </summary>
    private GTWindow m_window;
    //好友
    private List<RequestFriendData> m_friend_info;
    /// <summary>
    /// Keyed by the inviting player's id, so a player can have at most one team invite stored.
    /// </summary>
    private Dictionary<int, RequestTeamData> m_team_info;
    private List<RequestTradeData> tradeplayer;
    private List<RequestUnionData> m_Union_info;
    private List<RequestSystemData> m_System_info;

    /// <summary>
    /// Set to true whenever system messages are stored, and no shown code sets it back to false.
    /// IsExistInfomation counts system messages only while it is true.
    /// </summary>
    private bool system_info_isshow;

    public bool show_systeminfo
    {
        set
        {
            this.system_info_isshow = value;
        }
        get
        {
            return this.system_info_isshow;
        }
    }

    private Information_Source_Manager()
    {
        m_friend_info = new List<RequestFriendData>();
        m_team_info = new Dictionary<int, RequestTeamData>();
        tradeplayer = new List<RequestTradeData>();
        m_Union_info = new List<RequestUnionData>();
        m_System_info = new List<RequestSystemData>();
    }

    public static Information_Source_Manager GetInstance()
    {
        if (m_infosource_instance == null)
        {
            m_infosource_instance = new Information_Source_Manager();
        }

        return m_infosource_instance;
    }

    public void StoreSystemAllData(List<PBMessage.SM_MessageSourceRecord> pdata)
    {
        // Clearing first makes the incoming list replace the old one. A null or empty list still
        // clears, but it neither sets the show flag nor notifies the icon.
        m_System_info.Clear();
        if (pdata != null && pdata.Count > 0)
        {
            for (int i = 0; i < pdata.Count; i++)
            {
                RequestSystemData data = new RequestSystemData();
                data.infoid = pdata[i].id;
                data.content = pdata[i].content;
                data.tag = pdata[i].tag;
                data.time = pdata[i].send_time;
                m_System_info.Add(data);
            }
            this.show_systeminfo = true;
            NotifyMainUIChangeIcon(true);
        }
    }

    /// <summary>
    /// Appends without checking infoid, so a repeated message id is stored twice.
    /// </summary>
    public void StoreSystemNewdata(PBMessage.GM_NewMessage pdata)
    {
        if (pdata != null)
        {
            RequestSystemData data = new RequestSystemData();
            data.infoid = pdata.id;
            data.content = pdata.content;
            data.tag = pdata.tag;
            data.time = pdata.send_time;
            m_System_info.Add(data);
            NotifyMainUIChangeIcon(true);
            this.show_systeminfo = true;
        }

    }

    /// <summary>
    /// Returns the live list, so changes made by callers affect the stored messages.
    /// </summary>
    public List<RequestSystemData> GetSystemData()
    {
        return m_System_info;
    }

    //好友
    public List<RequestFriendData> GetFriendData()
    {
        // Callers must handle null, because an empty list is reported as null.
        if (m_friend_info.Count > 0)
            return m_friend_info;

        return null;
    }

    public void StoreFriendData(PBMessage.GM_ADDFriendPack pdata)
    {
        RequestFriendData data = new RequestFriendData();
        data.playerid = pdata.add_f_playerid;
        data.player_name = pdata.add_f_name;
        data.player_level = pdata.add_f_level;
        data.friendid = pdata.add_f_friendid;
        data.add_flag = pdata.add_f_flag;

        // Deduplicates by player id: a later request from the same player is dropped silently and
        // the first stored request is kept.
        for (int i = 0; i < m_friend_info.Count; i++)
        {
            if (m_friend_info[i].playerid == data.playerid)
            {
                return;
            }
        }
        m_friend_info.Add(data);
        NotifyMainUIChangeIcon(true);
    }

    public void StoreTradeplayerData(PBMessage.GM_RequestTrade pdata)
    {
        bool isExist = false;
        RequestTradeData data = new RequestTradeData();
        data.playerid = pdata.peerid;
        data.playername = pdata.peername;
        
        // Same rule as friend requests: only the first trade request per peer id is stored, and
        // only a new one notifies the icon.
        for(int i = 0; i < tradeplayer.Count;i++)
        {
            if (tradeplayer[i].playerid == data.playerid)
            {
                isExist = true;
                break;
            }
        }
        
        if (!isExist)
        {
            tradeplayer.Add(data);
            NotifyMainUIChangeIcon(true);
        }
    }

    public List<RequestTradeData> GetTradeData()
    {
        if (tradeplayer.Count > 0)
            return tradeplayer;

        return null;
    }

    public Dictionary<int, RequestTeamData> GetTeamData()
    {
        if (m_team_info.Count > 0)
            return m_team_info;

        return null;
    }

    public void StoreTeamData(RequestTeamData pdata)
    {
        if (!m_team_info.ContainsKey(pdata.playerid))
        {
            // Copies the fields into a fresh object, so later changes to the caller's instance do
            // not reach the stored entry.
            RequestTeamData data = new RequestTeamData();
            data.playerid = pdata.playerid;
            data.name = pdata.name;
            data.level = pdata.level;
            data.team_id = pdata.team_id;
            if (!m_team_info.ContainsKey(pdata.playerid))
            {
                m_team_info.Add(pdata.playerid, data);
            }
            NotifyMainUIChangeIcon(true);
        }
    }

    //一个人消除信息
    public void DeleteSingleTeamData(int player_id)
    {
        if (m_team_info.ContainsKey(player_id))
        {
            m_team_info.Remove(player_id);
        }
    }

    public void StoreUnionInviteData(PBMessage.GM_AllInviteData pdata)
    {
        // The guard reads the packet's count field, not invites.Count. The icon is notified after
        // the loop even if every invite was a duplicate.
        if (pdata.count != 0)
        {
            for (int i = 0; i < pdata.invites.Count; i++)
            {
                PBMessage.GM_InviteData unioninvitedata = pdata.invites[i];
                if (unioninvitedata != null)
                {
                    RequestUnionData data = new RequestUnionData();
                    data.playerid = (int)unioninvitedata.roleId;
                    data.gangGmid = unioninvitedata.gangGmid;
                    data.gangName = unioninvitedata.gangName;
                    data.otherid = (int)unioninvitedata.operId;
                    data.othername = unioninvitedata.operName;
                    data.playername = unioninvitedata.roleName;

                    // Each invite is checked against entries already stored, including ones added
                    // earlier from the same packet. So two invites with the same roleId in one
                    // packet store only the first.
                    if (m_Union_info.Count != 0)
                    {
                        bool isshow = false;
                        for (int j = 0; j < m_Union_info.Count; j++)
                        {
                            if (unioninvitedata.roleId == m_Union_info[j].playerid)
                            {
                                isshow = true;
                            }
                        }
                        if (!isshow)
                        {
                            m_Union_info.Add(data);
                        }
                    }
                    else
                    {
                        m_Union_info.Add(data);
                    }
                }
            }
            NotifyMainUIChangeIcon(true);
        }
    }

    /// <summary>
    /// If several entries share the id, the last match is returned; with no match the result is
    /// null.
    /// </summary>
    public RequestUnionData GetUnionDataById(int id)
    {
        RequestUnionData requestdata = null;
        if (m_Union_info == null || m_Union_info.Count == 0)
            return requestdata;
        for (int i = 0; i < m_Union_info.Count; i++)
        {
            if (m_Union_info[i].playerid == id)
            {
                requestdata = m_Union_info[i];
            }
        }
        return requestdata;
    }

    public void RemoveUnionInviteItem(int playerid)
    {
        // Scans forward and removes the entry at the current index whenever its playerid matches.
        for(int i = 0; i < m_Union_info.Count; i++)
        {
            RequestUnionData item = m_Union_info[i];
            if(item != null){
                if(item.playerid == playerid){
                    m_Union_info.Remove(m_Union_info[i]);
                }
            }
            
        }
    }

    public List<RequestUnionData> GetUnionInfo()
    {
        return m_Union_info;
    }

    /// <summary>
    /// If the role base info model is not registered, nothing is sent. Every caller here passes
    /// true, and the flag is forwarded as the notification's argument.
    /// </summary>
    public void NotifyMainUIChangeIcon(bool flag)
    {
        BaseModel localmodel = null;
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        if (localmodel != null)
        {
            localmodel.notifyfunction("UpdateMainViewInform", flag);
        }
    }

    public void OpenInfoSourceWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // The window opens asynchronously, so m_window stays unset until OpenInfoSourceUiCallback
        // runs.
        GTWindowManager.OpenWindow(scene, "ui/scene_information_source/ui",
                GTWindow.WindowLayer.SubWindow,
                typeof(FTWindowViewProfile), new GTWindowManager.OpenWindowCallback(OpenInfoSourceUiCallback));
    }

    private void OpenInfoSourceUiCallback(GTWindow win)
    {
        if (win != null)
        {
            m_window = win;
        }
    }

    public void CloseInfoSourceWindow()
    {
        if (m_window != null)
        {
            // The field itself is passed by ref, so whatever the window manager does to the
            // reference happens to m_window directly.
            GTWindowManager.CloseWindow(ref m_window);
        }
    }
    //清空所有信息
    public void ClearAllInformation()
    {
        if (tradeplayer.Count != 0 || tradeplayer != null)
        {
            tradeplayer.Clear();
        }
        if (m_friend_info.Count != 0 || m_friend_info != null)
        {
            m_friend_info.Clear();
        }
        if (m_System_info.Count != 0 || m_System_info != null)
        {
            m_System_info.Clear();
        }
        if (m_team_info.Count != 0 || m_team_info != null)
        {
            m_team_info.Clear();
        }
        if (m_Union_info.Count != 0 || m_Union_info != null)
        {
            m_Union_info.Clear();
        }
    }
    //判断是否有信息
    public void IsExistInfomation()
    {
        // The checks run in the order trade, friend, system (only while show_systeminfo is true),
        // team, union, and stop at the first non-empty one. The method can only turn the icon on;
        // when nothing is pending it sends nothing.
        bool hasinfomation = false;
        if (tradeplayer.Count != 0)
        {
            hasinfomation = true;
        }
        else if (m_friend_info.Count != 0)
        {
            hasinfomation = true;
        }
        else if (m_System_info.Count != 0 && this.show_systeminfo)
        {
            hasinfomation = true;
        }
        else if (m_team_info.Count != 0)
        {
            hasinfomation = true;
        }
        else if (m_Union_info.Count != 0)
        {
            hasinfomation = true;
        }
        if (hasinfomation)
        {
            NotifyMainUIChangeIcon(true);
        }
    }
}
