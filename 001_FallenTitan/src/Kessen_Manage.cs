/*
 * Lazily created single instance that holds top-fight data in three dictionaries: results keyed by
 * gothoner, buffs keyed by buff id, and the local role's win and loss record keyed by its role id.
 * Server handlers fill them. SeverRoleInfo and ServerIdRoleInfo clear their dictionary before
 * adding, so each holds at most one entry, while SeverRoleBuff replaces entries by id. Both
 * GetAllRoleInfo getters return null instead of an empty dictionary, so callers such as
 * Kessen_DialogUI receive null until a result has arrived.
 */
using ZalveFen;
using FallenTitan;

public class Kessen_Manage
{
    private static Kessen_Manage m_kessen_instance;
    /// <summary>
    /// Fight results keyed by the gothoner id from the server message.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, RightInfo> m_info_list;
    /// <summary>
    /// Buffs keyed by buff id.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, RightBuff> m_info_buff;
    /// <summary>
    /// Win and loss record keyed by the local role id.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, Roleinfo> m_info_role;

    private Kessen_Manage()
    {
        m_info_list = new System.Collections.Generic.Dictionary<int, RightInfo>();
        m_info_buff = new System.Collections.Generic.Dictionary<int, RightBuff>();
        m_info_role = new System.Collections.Generic.Dictionary<int, Roleinfo>();
    }

    /// <summary>
    /// Creates the instance on the first call; every later call returns that same object.
    /// </summary>
    public static Kessen_Manage GetInstance()
    {
        if (m_kessen_instance == null)
        {
            m_kessen_instance = new Kessen_Manage();
        }
        return m_kessen_instance;
    }

	//获取结束时的人物信息
	public System.Collections.Generic.Dictionary<int, RightInfo> GetAllRoleInfo()
	{
		if(m_info_list.Count > 0)
		{
			return m_info_list;
		}
		return null;
	}

    //获取结束时的人物信息
    public System.Collections.Generic.Dictionary<int, Roleinfo> GetAllRoleInfo_Server()
    {
        if (m_info_role.Count > 0)
        {
            return m_info_role;
        }
        return null;
    }

	/// <summary>
	/// When any stored buff has this id it returns the whole buff dictionary, not the single entry;
	/// otherwise it returns null. SeverRoleBuff keys each buff by its own id, so this matches a key
	/// lookup.
	/// </summary>
	public System.Collections.Generic.Dictionary<int, RightBuff> GetBuffRoleId(int id)
	{
		foreach(var kv in m_info_buff)
		{
			if(kv.Value.buff_id == id)
			{
				return m_info_buff;
			}
		}

		return null;
	}

	//Pvp结束时的人物信息
	public void SeverRoleInfo(PBMessage.GM_TopFightResult pdata)
	{
		//添加人物前确保字典为空
		ClearAllStoreData();

		// The dictionary is keyed by the gothoner id that the message carries.
		if(!m_info_list.ContainsKey(pdata.gothoner))
		{
			RightInfo info = new RightInfo();
			info.m_result = pdata.result;
			info.m_beattcktime = pdata.beattacktime;
			info.m_hurtvalue = pdata.hurtvalue;
			info.m_combotime = pdata.combotime;
			info.m_gothoner = pdata.gothoner;
			info.m_winrate = pdata.winrate;
			info.m_beattletime = pdata.battletime;
            info.m_object1id = pdata.object1id;
            info.m_object2id = pdata.object2id;
            info.m_isfirstwin = pdata.isfirstwin;
			m_info_list.Add(pdata.gothoner,info);
		}
	}

    public void SeverRoleBuff(int buffid, float buf_time)
    {
        RightBuff info = new RightBuff();
        info.buff_id = buffid;
        info.buff_time = buf_time;

        // A buff id that is already stored is replaced; nothing here clears the buffs.
        m_info_buff[buffid] = info;
    }

    //Pvp结束时的人物信息
    public void ServerIdRoleInfo(PBMessage.GM_TopFightInfo pdata)
    {
        //添加人物前确保字典为空
        ClearAllRoleinfo();

        Roleinfo info = new Roleinfo();
        info.lose = pdata.topfightloss;
        info.will = pdata.topfightwin;
        info.serverid = pdata.serverID;
        info.topfighttimes = pdata.topfighttimes;
        Helper.Log("pvpInfo .topfightwin , pvpInfo .topfightloss :" + info.will + ":" + info.lose);        
        // The entry is keyed by the local role id, not by the server id, so FTPlayerLocal.roleInfo
        // must already be set.
        m_info_role.Add(FTPlayerLocal.roleInfo.m_RoleID, info);
    }


    void ClearAllStoreData()
	{
		m_info_list.Clear();
	}

	void ClearAllBuffData()
	{
		m_info_buff.Clear();
	}

	void ClearAllRoleinfo()
	{
		m_info_role.Clear();
	}

}

public class RightInfo
{
    public bool   m_result;          //是否胜利
    public int    m_gothoner;        //抢夺的人
    public int    m_hurtvalue;       //总伤害
    public int    m_winrate;         //胜率
    public int    m_beattcktime;		//攻击次数
    public int    m_combotime;		//连击次数
    public int    m_beattletime;		//战斗时间
    public bool   m_isfirstwin;       //是否第一次胜利
    public int    m_object1id;        //物品1ID
    public int    m_object2id;        //物品2ID

    public RightInfo()
    {

    }
}

/// <summary>
/// One buff entry: its id and its time as sent by the server.
/// </summary>
public class RightBuff
{
    public int roleid;
    public int buff_id;
    public float buff_time;

    public RightBuff()
    {

    }
}

public class Roleinfo 
{
    public int will;//赢数
    public int lose;//输数
    public uint serverid;
    public int topfighttimes;//争霸剩余场次

    public Roleinfo()
    {

    }
}
