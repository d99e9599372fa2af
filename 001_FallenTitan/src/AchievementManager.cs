/*
 * Keeps the client's achievement list in one lazily created singleton.
 * ReadDatabaseStoreSuccessData fills m_achievement_all_data from the local type_achievement table,
 * keyed by id. Server packets then set progress, completion and reward flags through
 * UpdateAchievementALlInfo, AddNewAchievement and UpdateAchievementInfoAfterReward. Each of these
 * ends by pushing the count of completed but unclaimed achievements to the guidance badge. The
 * table must be loaded before server data arrives, because updates only touch ids that are already
 * present. Query methods filter by type, order by state or look up by id, and ClearAllData empties
 * the list so it can be reloaded.
 */
using UnityEngine;
using ZalveFen;
using System.Collections.Generic;
using FallenTitan;
using ProtoBuf;

public class AchievementManager {
    private static AchievementManager m_instance;
    private int achieveID;
    private AchievementManager() { 
        m_achievement_all_data = new Dictionary<int, Achievement_Detail>();
    }
    /// <summary>
    /// Keyed by achievement id, and every Achievement_Detail stored here has an id equal to its
    /// key, so the linear scans below and TryGetValue find the same entry.
    /// </summary>
    public Dictionary<int, Achievement_Detail> m_achievement_all_data;

    /// <summary>
    /// The instance is created on the first call and never replaced. Later calls return the same
    /// object and therefore the same list.
    /// </summary>
    public static AchievementManager GetInstance() {
        if (m_instance == null) {
            m_instance = new AchievementManager();
        }
        return m_instance;
    }
    public int AchievementID
    {
        get { return achieveID; }
        set { achieveID = value; }
    }
    /// <summary>
    /// Stores ID in achieveID, readable through AchievementID, before opening the achievement
    /// window on the current scene.
    /// </summary>
    public void OpenAchievementUI(int ID)
    {
        achieveID = ID;
        string uiPath = "ui/scene_achievement/ui";
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
	 	GTWindowManager.OpenWindow(scene, uiPath, GTWindow.WindowLayer.SubWindow, typeof(FTWindowAchievement));
    }
    /// <summary>
    /// Loads at most once per filled list: a non-empty dictionary returns at once, so only after
    /// ClearAllData does the next call read the table again.
    /// </summary>
    public void ReadDatabaseStoreSuccessData() {
        if (m_achievement_all_data.Count != 0
            && m_achievement_all_data != null)
            return;

        localItem tempLocalItem = null;
        string buffer = "select * from " + "type_achievement" + " ;";
        bool grsult = LocalConifg.getInstance().getLocalItem(buffer, out tempLocalItem);
        // Reads rows until read() returns false. A failed query or a null item skips the loop and
        // leaves the list empty.
        while (grsult && tempLocalItem != null && tempLocalItem.read())
        {
            int id = tempLocalItem.getByColumnName("id", 0);
            string name = tempLocalItem.getByColumnName("name", string.Empty);
            string recievepath = tempLocalItem.getByColumnName("approach", string.Empty);
            int total_point = tempLocalItem.getByColumnName("oper_num", 0);
            string icon_path = tempLocalItem.getByColumnName("icon", string.Empty);
            // -1 is the fallback type, the same value GetAchieveTypeByID returns for an unknown
            // id.
            int type = tempLocalItem.getByColumnName("achive_type", -1);
            int objectid = tempLocalItem.getByColumnName("objectid", 0);
            int objectnum = tempLocalItem.getByColumnName("objectnum", 0);

            // The icon column holds a relative name, so for example "a01" is stored as "icon/a01".
            string path = "icon/" + icon_path;
             

            Achievement_Detail single_achievement = new Achievement_Detail();
            single_achievement.id = id;
            single_achievement.name = name;
            single_achievement.recievepath = recievepath;
            single_achievement.total_point = total_point;
            single_achievement.icon_path = path;
            single_achievement.type = type;
            single_achievement.objectid = objectid;
            single_achievement.objectnum = objectnum;

            // Every entry starts incomplete and unclaimed, and server data sets the real state
            // later.
            single_achievement.flag_complete = false;
            single_achievement.flag_reward = false;

            // When an id repeats, the first row read is kept and later rows with that id are
            // dropped.
            if (!m_achievement_all_data.ContainsKey(single_achievement.id))
            {
                m_achievement_all_data.Add(single_achievement.id, single_achievement);
            }
        }
    }

    /// <summary>
    /// Applies a full status pack. Each server entry is matched by id and its degree is copied into
    /// current_point. Ids that are not in the loaded table are ignored.
    /// </summary>
    public void UpdateAchievementALlInfo(PBMessage.GM_SuccessInfoPack pdata)
    {
        if (m_achievement_all_data == null)
            return;
        int recvCount = pdata.sucInfo.Count;
        for (int i = 0; i < recvCount; i++) {
            PBMessage.GM_SuccessInfo pinfo = pdata.sucInfo[i];

            foreach (KeyValuePair<int, Achievement_Detail> info in m_achievement_all_data)
            {
                if (info.Value.id == pinfo.successId)
                {
                    info.Value.current_point = pinfo.degree;

                    // A nonzero successTime marks the entry complete. Zero leaves flag_complete
                    // unchanged, so this update never clears a completion.
                    if (pinfo.successTime != 0)
                    {
                        info.Value.flag_complete = true;
                    }
                    // A getReward of 0 maps to flag_reward true and any other value to false. For
                    // example, successTime 5 with getReward 1 gives a completed, unclaimed entry
                    // that counts toward the badge.
                    if (pinfo.getReward == 0)
                    {
                        info.Value.flag_reward = true;
                    }
                    else
                    {
                        info.Value.flag_reward = false;
                    }

                    break;
                }
            }
        }

        NotifyUpdateMainUiIconNum();
    }

    /// <summary>
    /// Handles a completion notice: marks the entry complete but not yet claimed and fills its
    /// progress to total_point. An unknown id only refreshes the badge.
    /// </summary>
    public void AddNewAchievement(int successid)
    {
        foreach (KeyValuePair<int, Achievement_Detail> info in m_achievement_all_data)
        {
            if (info.Value.id == successid)
            {
                info.Value.flag_complete = true;
                info.Value.flag_reward = false;
                info.Value.current_point = info.Value.total_point;
                break;
            }
        }

        NotifyUpdateMainUiIconNum();
    }

    /// <summary>
    /// GetFinishAchieveCount never returns a negative, so the count is always sent, including 0,
    /// which clears the badge.
    /// </summary>
    public void NotifyUpdateMainUiIconNum()
    {
        int number = GetInstance().GetFinishAchieveCount();
        if (number >= 0)
        {
            NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT, number);
        }
    }

    /// <summary>
    /// Called after a successful reward reply, so this entry stops counting toward the badge.
    /// </summary>
    public void UpdateAchievementInfoAfterReward(int success_id)
    {
        if (m_achievement_all_data == null) 
            return;
        foreach (KeyValuePair<int, Achievement_Detail> info in m_achievement_all_data)
        {
            if (info.Value.id == success_id)
            {
                info.Value.flag_reward = true;
                break;
            }
        }

        NotifyUpdateMainUiIconNum();
    }

    
    public Dictionary<int,Achievement_Detail> GetAchievementAllInfo() {
       
        if (m_achievement_all_data != null)
            return m_achievement_all_data;
        return  null;
    }

    /// <summary>
    /// Returns a new dictionary holding only entries of that type, ordered by MakeOrderByfinished.
    /// The Achievement_Detail objects are shared with the main list, not copied.
    /// </summary>
    public Dictionary<int, Achievement_Detail> GetAchievementByType(int type)
    {
        if (m_achievement_all_data != null)
        {
            Dictionary<int, Achievement_Detail> info = new Dictionary<int, Achievement_Detail>();

            foreach (KeyValuePair<int, Achievement_Detail> con in m_achievement_all_data)
            {
                if (con.Value.type == type && !info.ContainsKey(con.Key))
                {
                    info.Add(con.Key, con.Value);
                }
            }
            return MakeOrderByfinished(info);
        }
        return null;
    }
    //////////////////////////////获取完成状态的成就//////////////////////////////////////////////
    private Dictionary<int, Achievement_Detail> MakeOrderByfinished(Dictionary<int, Achievement_Detail> data)
    {
        // Fills the result in three insertion passes: complete and unclaimed, then complete and
        // claimed, then incomplete. For example, ids 1 (incomplete), 2 (claimed) and 3 (unclaimed)
        // are inserted as 3, 2, 1. The passes select disjoint states, so Add never meets a
        // duplicate key.
        Dictionary<int, Achievement_Detail> temp = new Dictionary<int, Achievement_Detail>();
        foreach (KeyValuePair<int, Achievement_Detail> info in data)
        {
            if (info.Value.flag_complete == true && info.Value.flag_reward == false)
            {
                temp.Add(info.Key, info.Value);
            }
        }
        foreach (KeyValuePair<int, Achievement_Detail> info in data)
        {
            if (info.Value.flag_complete == true && info.Value.flag_reward == true)
            {
                temp.Add(info.Key, info.Value);
            }
        }
        foreach (KeyValuePair<int, Achievement_Detail> info in data)
        {
            if (info.Value.flag_complete == false)
            {
                temp.Add(info.Key, info.Value);
            }
        }
        return temp;
    }
    /// <summary>
    /// Counts entries that are complete and unclaimed, which is the badge number. For example, one
    /// unclaimed, one claimed and one incomplete entry give 1.
    /// </summary>
    public int GetFinishAchieveCount() {
        int number = 0;
        if (m_achievement_all_data != null)
        {
            foreach (KeyValuePair<int, Achievement_Detail> info in m_achievement_all_data)
            {
                if (info.Value.flag_complete && !info.Value.flag_reward)
                {
                    number++;
                }
            }
        }
        return number; 
    }
    /// <summary>
    /// Gives the same count as GetFinishAchieveCount, restricted to one achievement type.
    /// </summary>
    public int GetFinishAchieveByType(int type) {
        int number = 0;
        foreach (KeyValuePair<int, Achievement_Detail> info in m_achievement_all_data)
        {
            if (info.Value.type == type)
            {
                if (!info.Value.flag_reward && info.Value.flag_complete)
                {
                    number++;
                }
            }
        }
        return number;
    }

    /// <summary>
    /// Looks the entry up directly by key and returns null when the id is absent or the list is
    /// null.
    /// </summary>
    public Achievement_Detail GetAchievementByID(int ID)
    {
        Achievement_Detail msg = null;
        if (null != m_achievement_all_data)
        {
            
            bool result = m_achievement_all_data.TryGetValue(ID, out msg);
            if (result)
            {
                return msg; 
            }
            
            return null;
        }
        return null;
    }

    /// <summary>
    /// Scans for the id and returns its type, or -1 when the id is absent.
    /// </summary>
    public int GetAchieveTypeByID(int id)
    {
        if (m_achievement_all_data == null)
            return -1;

        foreach (KeyValuePair<int, Achievement_Detail> data in m_achievement_all_data)
        {
            if (data.Value.id == id)
            {
                Achievement_Detail temp = data.Value;
                return temp.type;
            }
        }
        return -1;
    }

    /// <summary>
    /// Keeps the dictionary object itself, so ReadDatabaseStoreSuccessData then sees Count 0 and
    /// reloads the table.
    /// </summary>
    public void ClearAllData() {
        if(m_achievement_all_data!=null)
            m_achievement_all_data.Clear();
    }
}
