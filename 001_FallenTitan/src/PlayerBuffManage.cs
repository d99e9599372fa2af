using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the buffs that are on the local player, in the order they came, and reads buff rows
/// from type_buff.
/// </summary>
public class PlayerBuffManage
{
    private static PlayerBuffManage s_Instance;
    private List<PlayerBuff> m_buffs = new List<PlayerBuff>();

    public static PlayerBuffManage GetInterface()
    {
        if (s_Instance == null)
        {
            s_Instance = new PlayerBuffManage();
        }
        return s_Instance;
    }

    public List<PlayerBuff> GetPlayerAllBuff()
    {
        return m_buffs;
    }

    public PlayerBuff GetPlayerBuff(int buffId)
    {
        for (int i = 0; i < m_buffs.Count; i++)
        {
            if (m_buffs[i].m_buffId == buffId)
            {
                return m_buffs[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The first buff on the player whose type_buff type is buffType, or null.
    /// </summary>
    public BuffObject GetTypeBuff(int buffType)
    {
        for (int i = 0; i < m_buffs.Count; i++)
        {
            if (m_buffs[i].m_buffType == buffType)
            {
                return m_buffs[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Adds a buff with existTime seconds left, or renews the time of one already there. Returns
    /// the buff and whether it is new.
    /// </summary>
    public PlayerBuff AddPlayerBuff(int buffId, int existTime, out bool isNew)
    {
        PlayerBuff buff = GetPlayerBuff(buffId);
        isNew = buff == null;
        if (buff == null)
        {
            buff = GetDatabaseBuff(buffId);
            if (buff == null)
            {
                return null;
            }
            m_buffs.Add(buff);
        }
        buff.m_existTime = existTime;
        buff.time = Time.time;
        return buff;
    }

    public void RemovePlayerBuff(int buffId)
    {
        PlayerBuff buff = GetPlayerBuff(buffId);
        if (buff != null)
        {
            m_buffs.Remove(buff);
        }
    }

    public void ClearPlayerBuff()
    {
        m_buffs.Clear();
    }

    /// <summary>
    /// A buff built from its type_buff row (name, describe, icon, type, keep_time); null when the
    /// table has no such id.
    /// </summary>
    public PlayerBuff GetDatabaseBuff(int buffId)
    {
        localItem item;
        LocalConifg.getInstance().getLocalItem("select * from type_buff where id=" + buffId, out item);
        if (item == null)
        {
            return null;
        }
        PlayerBuff buff = null;
        if (item.read())
        {
            buff = new PlayerBuff();
            buff.m_buffId = buffId;
            buff.m_buffType = item.getByColumnName("type", 0);
            buff.m_buffName = item.getByColumnName("name", string.Empty);
            buff.m_describe = item.getByColumnName("describe", string.Empty);
            buff.icon = item.getByColumnName("icon", string.Empty);
            buff.m_existTime = item.getByColumnName("keep_time", 0);
            buff.time = Time.time;
        }
        item.close();
        return buff;
    }
}
