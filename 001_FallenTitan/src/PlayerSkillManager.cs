/*
 * Loads the skill definitions for the local player's profession from the local game.db table
 * type_skill, then tracks which of them the player has learned. Rows with skilltype 0 go into a
 * map keyed by skill id. Rows with skilltype 1 go into a two-level map, grouped first by their
 * parentid and then by skill id. Both Read methods must run before UpdateAllSkillInfo, which
 * refuses to work while either map is empty. Learned ids are collected in m_AllSkillID and sent
 * with a SkillChange event, gated by the Ischange flag. The single instance comes from GetManager.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using PBMessage;
using System;
using FallenTitan;

public class PlayerSkillManager
{
    /// <summary>
    /// One flag per main-skill slot, 0 to 3. SetSkillposByID sets them, and nothing in this class
    /// clears them.
    /// </summary>
    bool[] m_newskill = new bool[4];
    Dictionary<int, SkillInfo> m_mainskill;
    /// <summary>
    /// The outer key is a row's parentid; GetPassiveSkill looks it up with a main skill id. The
    /// inner key is the skill id.
    /// </summary>
    Dictionary<int, Dictionary<int, SkillInfo>> m_extraskill;
    int m_skillpoint;  
    int m_couldUpcount;
    /// <summary>
    /// Learned skill ids without duplicates, in the order they arrived; this list is the payload of
    /// the SkillChange event.
    /// </summary>
    List<int> m_AllSkillID;
	/// <summary>
	/// While true, the next UpdateAllSkillInfo sends the SkillChange event itself and then sets
	/// this to false.
	/// </summary>
	bool IsFirst = true;
	/// <summary>
	/// Set by both update methods and cleared once NotifyAllIsLearnSkillID has sent the event.
	/// </summary>
	bool Ischange;
    /// <summary>
    /// The constructor is private, so GetManager is the only place that creates an instance.
    /// </summary>
    PlayerSkillManager()
    {
        m_mainskill = new Dictionary<int, SkillInfo>();
        m_extraskill = new Dictionary<int, Dictionary<int, SkillInfo>>();
        m_AllSkillID = new List<int>();
    }
    
    public int GetSkillPoint
    {
        get { return m_skillpoint; }
        set { m_skillpoint = value; }
    }
    public bool[] Newskillpos
    {
        get { return m_newskill; }
        set { m_newskill = value; }
    }
	public bool IsFirstUpdateAllSkillID
	{
		get { return IsFirst; }
		set{ IsFirst = value;}
	}
    public static PlayerSkillManager GetManager()
        {
            // The instance is created lazily with no locking.
            if (m_instance == null)
                m_instance = new PlayerSkillManager();
            return m_instance;
        }
    public int GetCouldUpdateSkillCount
    {
        get { return m_couldUpcount; }
        set { m_couldUpcount = value; }
    }
    public void NotifyMainSkillIconCount()
    {
        // A negative count is never pushed to the guidance badge.
        if (m_couldUpcount >= 0)
        {            
            NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_SKILL, m_couldUpcount);
        }
    }

    public Dictionary<int, SkillInfo> GetMainSkillInfo()
    {
        return m_mainskill;
    }

    public Dictionary<int, Dictionary<int, SkillInfo>> GetExtraSkillInfo()
    {
        return m_extraskill;
    }

    //读取人物的主动技能信息
    public void ReadPlayerMainSkill()
    {
        // The profession id filters the table, so calling this after a role change loads a
        // different skill set.
        int proid = FTPlayerLocal.roleInfo.m_profession;
        LocalConifg ins = LocalConifg.getInstance();
        if (!ins.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        localItem local;
        // The query is built by concatenating the integer profession id.
        string sql = "select * from type_skill where profession = " + proid.ToString() + " and skilltype = 0";
        bool ok = ins.getLocalItem(sql, out local);
        if(!ok)
        {
            Helper.LogError("Read game.db error!");return;
        }
        while (local.read())
        {
            SkillInfo skillinfo = new SkillInfo();
            skillinfo.skillid = local.getByColumnName("id", 0);
            skillinfo.skilldescrib = local.getByColumnName("description", string.Empty);
            skillinfo.skillname = local.getByColumnName("skillname", string.Empty);
            skillinfo.need_level = local.getByColumnName("upgradelevel", 0);
            skillinfo.isactive = false;
            skillinfo.spend_point = local.getByColumnName("skillcostcount", 0);
            // A missing skillpos gives -3, which lies outside 0..3, so SetSkillposByID never marks
            // a slot for that skill.
            skillinfo.skillpos = local.getByColumnName("skillpos", -3);
            // If the same id appears twice, the first row is kept.
            if (!m_mainskill.ContainsKey(skillinfo.skillid))
            {                
                m_mainskill.Add(skillinfo.skillid, skillinfo);
            }
        }
        local.close();
    }


    public localItem ReadItemFromLocalTable(string sql)
    {
        // Unlike the Read methods, this only opens the database and returns the reader unread. The
        // caller must call read and close. It returns null if opening or querying fails.
        LocalConifg ins = LocalConifg.getInstance();
        if (!ins.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return null;
        }
        localItem local;
        if (ins.getLocalItem(sql, out local))
            return local;
        return null;
    }

    //读取人物的被动技能信息
    public void ReadPlayerExtraSkill()
    {
        // The steps mirror ReadPlayerMainSkill, but rows are filtered by skilltype 1 and grouped
        // under parentid.
        int proid = FTPlayerLocal.roleInfo.m_profession;
        LocalConifg ins = LocalConifg.getInstance();
        if (!ins.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return;
        }
        localItem local;
        string sql = "select * from type_skill where profession = " + proid.ToString() + " and skilltype = 1";
        bool ok = ins.getLocalItem(sql, out local);
        if (!ok)
        {
            Helper.LogError("Read game.db error!");return;
        }
        while (local.read())
        {
            SkillInfo skillinfo = new SkillInfo();
            skillinfo.skillid = local.getByColumnName("id", 0);
            skillinfo.skilldescrib = local.getByColumnName("description", string.Empty);
            skillinfo.skillname = local.getByColumnName("skillname", string.Empty);
            skillinfo.need_level = local.getByColumnName("upgradelevel", 0);
            skillinfo.isactive = false;
            skillinfo.spend_point = local.getByColumnName("skillcostcount", 0);
            int parentid = local.getByColumnName("parentid",-1);
            // A row without a parentid (default -1) is dropped and is never reachable through any
            // lookup.
            if (parentid == -1)
                continue;
            // The first row for a parent creates its group. Later rows join that group, and
            // duplicate ids keep the first row.
            if (!m_extraskill.ContainsKey(parentid))
            {
                Dictionary<int, SkillInfo> dick = new Dictionary<int, SkillInfo>();
                m_extraskill.Add(parentid, dick);
                dick.Add(skillinfo.skillid, skillinfo);
            }
            else
            {
                Dictionary<int, SkillInfo> skillItem;
                bool finded = m_extraskill.TryGetValue(parentid, out skillItem);
                if (finded && !skillItem.ContainsKey(skillinfo.skillid))
                {
                    skillItem.Add(skillinfo.skillid, skillinfo);
                }
            }
        }
        local.close();
    }

    //人物学习的所有技能信息
    public void UpdateAllSkillInfo(List<GM_Skill> skilllist)
    {
        // Every isactive flag and the id list are reset before the new list is applied. A null
        // list therefore leaves the player with no learned skills.
        ClearAllSkillInfo();
		m_AllSkillID.Clear();
        if (skilllist == null)
        {
            return;
        }
        // An empty map means a Read method was not called or found no rows. The flags stay cleared
        // and no event is sent.
        if (m_mainskill.Count == 0 || m_extraskill.Count == 0)
        {
            Helper.LogError("skill read error!"); return;
        }
		for (int i = 0; i < skilllist.Count;i++ )	
		{
            int skillid = (int)skilllist[i].skillid;
			if(!m_AllSkillID.Contains(skillid))
			{
				m_AllSkillID.Add(skillid);
			}
            SkillInfo mSkillinfo;            
            // A main-skill hit skips the passive search. Otherwise every group is searched, and
            // all matches are marked.
            bool mainfind = m_mainskill.TryGetValue(skillid, out mSkillinfo);
            if(mainfind)
            {              
                mSkillinfo.isactive = true;               
                continue;
            }
            foreach (KeyValuePair<int, Dictionary<int, SkillInfo>> pair in m_extraskill)
            {                
                SkillInfo skillinfo;
                bool find = pair.Value.TryGetValue(skillid, out skillinfo);
                if (find)
                {
                    skillinfo.isactive = true;
                }
            }
		}
		Ischange = true;
		// Only the first call announces the result at once. Later calls just set Ischange, and the
		// caller must then call NotifyAllIsLearnSkillID.
		if(IsFirst)
		{
			NotifyAllIsLearnSkillID();
			IsFirst = false;
		}
    }
    //单个学习到技能信息
    public void UpdateSomeoneSkillInfo(int skillid)
	{
		// Adds one learned skill without clearing the others. It scans every entry in both maps by
		// value.
		if(!m_AllSkillID.Contains(skillid))
		{
			m_AllSkillID.Add(skillid);
		}
        foreach (KeyValuePair<int, SkillInfo> mpair in m_mainskill)
        {
            SkillInfo skillinfo = mpair.Value;
            if (skillinfo.skillid == skillid)
            {                
                skillinfo.isactive = true;
            }
        }
        foreach (KeyValuePair<int, Dictionary<int, SkillInfo>> pair in m_extraskill)
        {
            foreach (KeyValuePair<int, SkillInfo> npair in pair.Value)
            {
                SkillInfo skillinfo = npair.Value;
                if (skillinfo.skillid == skillid)
                {
                    skillinfo.isactive = true;
                }
            }
        }
		// No event is sent here; it waits for NotifyAllIsLearnSkillID.
		Ischange = true;
    }
	public void NotifyAllIsLearnSkillID()
	{
		// Calling this twice in a row sends only once, because the flag is cleared after sending.
		if(Ischange)
		{
			ClientEvent.singleton().sendEvent(EventId.SkillChange,new AllSkillID(m_AllSkillID));
			Ischange = false;
		}
	}
    public void SetSkillposByID(int skillid)
    {
       SkillInfo info;
        if (m_mainskill != null)
        {
            bool find = m_mainskill.TryGetValue(skillid, out info);
            if (find)
            {
                // For example, a main skill with skillpos 2 sets Newskillpos[2]. Passive skills
                // are never looked up here.
                int pos = info.skillpos;
                if (pos >= 0&&pos < 4)
                {
                    Newskillpos[pos] = true;		        		
                }
            }
        }
    }

    public SkillInfo GetSkillInfoByID(int skillid)
    {
        SkillInfo info;
        if (m_mainskill != null)
        {
            // Main skills are checked first, then each passive group in enumeration order. The
            // method returns null if the id is in neither map.
            bool find = m_mainskill.TryGetValue(skillid, out info);
            if (find)
            {
                return info;
            }
        }
        if (m_extraskill != null)
        {
            foreach (KeyValuePair<int,Dictionary<int,SkillInfo>> pair in m_extraskill)
            {
                bool find = pair.Value.TryGetValue(skillid, out info);
                if (find)
                {
                    return info;
                }
            }
        }
        return null;
    }
    public int GetSkillIDBypos(int pos)
    {
        if (m_mainskill != null)
        {
            foreach(KeyValuePair<int,SkillInfo> pair in m_mainskill)
            {
                SkillInfo info = pair.Value;
                // Returns the first main skill whose skillpos equals pos. It returns 0 when none
                // matches, so callers cannot tell that case from a skill whose id is 0.
                if (info.skillpos == pos)
                {
                    return info.skillid;
                }
            }
        }
        return 0;
    }
    //获取被动技能次序
    public int GetPassiveSkill(int mainskill,int pos)
    {
        // pos counts from 1 through the dictionary enumeration of the group under mainskill. For
        // example, pos 2 returns the second entry. A pos of 0 or below, a pos beyond the group
        // size, or an unknown mainskill all return 0.
        int skillid = 0;
        if (m_extraskill != null)
        {
            Dictionary<int, SkillInfo> skillinfo;
            bool find = m_extraskill.TryGetValue(mainskill, out skillinfo);
            if (find)
            {
                int tmpsb = 1;
                foreach (KeyValuePair<int, SkillInfo> pair in skillinfo)
                {
                    if (pos == tmpsb)
                    {
                        skillid = pair.Value.skillid;
                        break;
                    }
                    tmpsb += 1;
                }
            }

        }
        return skillid;
    }

    /************************************************
         * @brief IsMainSkill  是否是主动技能
         * @param skillid
        ************************************************************/
    public bool IsMainSkill(int skillid)
    {
        // Only the main-skill map is consulted, so an id that appears in neither map also returns
        // false.
        if (m_mainskill == null)
        {
            return false;
        }
        if (m_mainskill.ContainsKey(skillid))
        {
            return true;
        }
        return false;
    }

    public void ClearAllSkillInfo()
    {
        // Only the learned flags are reset. The definitions stay loaded, so UpdateAllSkillInfo can
        // reapply them.
        foreach (KeyValuePair<int, SkillInfo> item in m_mainskill)
        {
            if (item.Value.isactive)
            {
                item.Value.isactive = false;
            }

        }
        foreach (KeyValuePair<int, Dictionary<int, SkillInfo>> pair in m_extraskill)
        {                        
            foreach(KeyValuePair<int,SkillInfo> npair in pair.Value)
            {
                SkillInfo skillinfo  = npair.Value;
                if (skillinfo.isactive)
                {
                    skillinfo.isactive = false;
                }
            }
        }
    }
    public void ClearAllSkillStore()
    {        
        // This removes the definitions themselves, so both Read methods must run again before
        // UpdateAllSkillInfo. m_AllSkillID and the slot flags are not touched.
        m_extraskill.Clear();        
        m_mainskill.Clear();
    }
    private static PlayerSkillManager m_instance = null;
}
/// <summary>
/// A plain holder for a role position, rotation, move speed and play time. Nothing in this class
/// uses it.
/// </summary>
public class SkillAnimationPlay
{
    public Vector3 rolepos;
    public Vector3 rolerotation;
    public float movespeed;
    public float playtime;
}
