/*
 * Keeps one shared map from an equipment gmid to an Equip_Info record holding its grade, filled
 * from a GM_EquipGradeReturn message and read back by GetScoreByGmid. InitData skips entries whose
 * gmid is zero or which PlayerBagManager does not return as equipment. It passes the rest through
 * ChangeData, which overwrites the grade of a known gmid or creates a record through AddData. No
 * code in this class removes entries.
 */
using System;
using System.Collections.Generic;
using PBMessage;
using UnityEngine;

/// <summary>
/// 装备的评分等信息
/// </summary>
public class Equip_Extra_Info
{
    // 装备附加信息
    public Dictionary<long, Equip_Info> m_equip_extra;
    private static Equip_Extra_Info m_instance;
    private Equip_Extra_Info()
    {
        m_equip_extra = new Dictionary<long, Equip_Info>();
        m_instance = this;
    }

    /// <summary>
    /// Creates the instance on first call, so every later caller shares the same map.
    /// </summary>
    public static Equip_Extra_Info getinstance()
    {
        if (m_instance == null)
        {
            m_instance = new Equip_Extra_Info();
        }
        return m_instance;
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="equipgrade"></param>
    public void InitData(GM_EquipGradeReturn equipgrade)
    {
        // 遍历proto-buff数据，加入到dictionary中
        for (int i = 0; i < equipgrade.items.Count; i++)
        {
            if (equipgrade.items[i].gmid != 0)
            {
                BagObject Object = PlayerBagManager.getInstance().GetEquipByGmid(equipgrade.items[i].gmid);
                if (Object != null)
                {
                    ChangeData(equipgrade.items[i].gmid, equipgrade.items[i].grade);
                }
            }
        }
    }

    /// <summary>
    /// 添加数据
    /// </summary>
    private void AddData(long gmid,int grade)
    {
        Equip_Info mEquipExtra = new Equip_Info();
        mEquipExtra.gmid = gmid;
        mEquipExtra.grade = grade;
        // Dictionary.Add throws on a duplicate key, so only ChangeData's not-found branch calls
        // this.
        m_equip_extra.Add(mEquipExtra.gmid, mEquipExtra);
    }

    /// <summary>
    /// 改变数据
    /// </summary>
    public void ChangeData(long gmid,int grade)
    {
        Equip_Info oldextra = null;
        m_equip_extra.TryGetValue(gmid, out oldextra);
        if (oldextra != null)
        {
            oldextra.grade = grade;
        }
        else
        {
            AddData(gmid, grade);
        }
    }

    /// <summary>
    /// 获得装备评分
    /// </summary>
    public int GetScoreByGmid(long gmid)
    {
        // An empty map and an unknown gmid both give 0, so a caller cannot tell a missing record
        // from a grade of 0.
        if (m_equip_extra == null || m_equip_extra.Count == 0)
        {
            return 0;
        }
        Equip_Info value = null;
        m_equip_extra.TryGetValue(gmid, out value);
        if (value == null)
        {
            return 0;
        }
        else
        {
        return value.grade;
        }
    }
}
