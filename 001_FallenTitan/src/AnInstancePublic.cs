/*
 * Shared state kept in a lazily created singleton reached through Manager(): a list of players met
 * in PVP who could be offered as new friends, and a flag asking for the boss instance screen to
 * reopen. Callers clear the list, add entries one by one, then read it back.
 * PublicFunc.LoadPvpFriend consumes the list and PublicFunc.LoadBossFB consumes the flag.
 * AnFriendInfo is a plain data record for one list entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnInstancePublic
{
    List<AnFriendInfo> m_FriendInfo;
    /// <summary>
    /// Read by PublicFunc.LoadBossFB, which resets it to false before opening the boss instance UI,
    /// so each time it is set triggers one opening.
    /// </summary>
    public bool IsBossFBExit = false;
    private static AnInstancePublic m_Instance = null;
    public static AnInstancePublic Manager()
    {
        if (m_Instance == null)
        {
            m_Instance = new AnInstancePublic();
        }
        return m_Instance;
    }

    #region  增加PVP中的好友信息
    /// <summary>
    /// 增加要清楚的数据
    /// </summary>
    /// <param name="PID"></param>
    /// <param name="na"></param>
    /// <param name="le"></param>
    /// <param name="ID"></param>
    public void AddFriendInfo(uint PID, string na, string le, int ID,int k)
    {
		// Filtering uses only the int ID argument, and duplicates are not checked, so the same
		// non-friend added twice yields two entries.
		if(FriendManager.GetInstance().JudgeIsMyFriendByPlayerId(ID))
		{
			//判断如果已经是好友的时候不用添加进去了
			return;
		} 
        if (m_FriendInfo == null)
        {
            m_FriendInfo = new List<AnFriendInfo>();
        }
        AnFriendInfo temp = new AnFriendInfo();
        temp.Profession = PID;
        temp.Name = na;
        temp.Level = le;
        temp.RoleId = ID;
        temp.Kind = k;
        m_FriendInfo.Add(temp);
    }

    /// <summary>
    /// 每次在获取数据之前先清除数据
    /// </summary>
    public void ClearFriendInfo()
    {
        if (m_FriendInfo != null)
        {
            m_FriendInfo.Clear();
        }
    }

    /// <summary>
    /// 获取数据
    /// </summary>
    /// <returns></returns>
    public List<AnFriendInfo> GetFriendInfo()
    {
        // Returns the live list rather than a copy, and null until the first AddFriendInfo call
        // creates it; after ClearFriendInfo it is an empty list, not null.
        if (m_FriendInfo != null)
        {
            return m_FriendInfo;
        }
        return null;
    }
    #endregion
}

public class AnFriendInfo
{
    private uint m_Profession;
    private string m_Name;
    private string m_Level;
    private int m_RoleId;

    /// <summary>
    /// 好友的种类
    /// </summary>
	private int m_Kind;

    public uint Profession
    {
        get { return m_Profession; }
        set { m_Profession = value; }
    }
    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }
    public string Level
    {
        get { return m_Level; }
        set { m_Level = value; }
    }
    public int RoleId
    {
        get { return m_RoleId; }
        set { m_RoleId = value; }
    }
    public int Kind
    {
        get { return m_Kind; }
        set { m_Kind = value; }
    }
}
