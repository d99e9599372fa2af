/*
 * Tracks durability warnings for equipment keyed by gmid and derives the list of worn slot
 * positions that need a warning. InitData replaces the whole set from a GM_SecondDurabilityReturn,
 * and ChangeData merges another message into it. DeleteData drops gmids. Each of these ends in
 * SaveWarningPlace, which rebuilds m_warningplace by looking every gmid up in PlayerBagManager.
 * clear_local_data empties both collections directly.
 */
using System.Collections.Generic;
using PBMessage;
using UnityEngine;

/// <summary>
/// One warning record: gmid, the type id cast from the message's equipId, and the durability value
/// received.
/// </summary>
public class Equip_warning
{
    public long m_gmid;
    public uint m_typeid;
    public int m_durablity;
    public Equip_warning()
    {

    }
}
/// <summary>
/// 装备耐久提示
/// </summary>
public class Equip_Warn_Durablity
{
    //讨伐装备耐久提示集合
    Dictionary<long, Equip_warning> m_Equip_warning;
    // 需要耐久提示的已穿戴装备位置
    List<int> m_warningplace;

    private static Equip_Warn_Durablity m_instance;

    private Equip_Warn_Durablity()
    {
        m_Equip_warning = new Dictionary<long, Equip_warning>();
        m_warningplace = new List<int>();
        m_instance = this;
    }

    /// <summary>
    /// Returns the live dictionary itself, so changes made through it skip SaveWarningPlace and
    /// leave the place list stale.
    /// </summary>
    public Dictionary<long, Equip_warning> GetLocalEquipWarning
    {
        get { return m_Equip_warning; }
    }
    public static Equip_Warn_Durablity getinstance()
    {
        if (m_instance == null)
        {
            m_instance = new Equip_Warn_Durablity();
        }
        return m_instance;
    }

    /// <summary>
    /// 位置index
    /// </summary>
    public List<int> GetWarningPlace
    {
        get { return m_warningplace; }
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="durabilityreturn"></param>
    public void InitData(GM_SecondDurabilityReturn durabilityreturn)
    {
        m_Equip_warning.Clear();
        for (int i = 0; i < durabilityreturn.durability.Count; i++)
        {
            Equip_warning mtemp = new Equip_warning();
            mtemp.m_gmid = durabilityreturn.durability[i].equipGmid;
            mtemp.m_typeid = (uint)durabilityreturn.durability[i].equipId;
            mtemp.m_durablity = durabilityreturn.durability[i].Durability;
            // Add throws if the message carries the same gmid twice.
            m_Equip_warning.Add(mtemp.m_gmid, mtemp);
        }
        SaveWarningPlace();
    }

    /// <summary>
    /// 更新耐久数据
    /// </summary>
    public void ChangeData(GM_SecondDurabilityReturn singlereture)
    {
        for (int i = 0; i < singlereture.durability.Count; i++)
        {
            Equip_warning mtemp = new Equip_warning();
            // With an empty map every entry is added as new; the else branch does the same for
            // gmids it has not seen.
            if (m_Equip_warning.Count == 0)
            {
                mtemp.m_typeid = (uint)singlereture.durability[i].equipId;
                mtemp.m_durablity = singlereture.durability[i].Durability;
                mtemp.m_gmid = singlereture.durability[i].equipGmid;
                m_Equip_warning.Add(mtemp.m_gmid, mtemp);
            }
            else
            {
                if (m_Equip_warning.ContainsKey(singlereture.durability[i].equipGmid))
                {
                    if (m_Equip_warning.TryGetValue(singlereture.durability[i].equipGmid, out mtemp))
                    {
                        // A known gmid keeps its stored type id; only its durability is
                        // overwritten.
                        mtemp.m_durablity = singlereture.durability[i].Durability;
                    }
                 
                }
                else
                {
                    mtemp = new Equip_warning();
                    mtemp.m_typeid = (uint)singlereture.durability[i].equipId;
                    mtemp.m_durablity = singlereture.durability[i].Durability;
                    mtemp.m_gmid = singlereture.durability[i].equipGmid;
                    m_Equip_warning.Add(mtemp.m_gmid, mtemp);
                }          
            }
        }
        SaveWarningPlace();
    }
    public void DeleteData(List<long> gmid_list)
    {
        for (int i = 0; i < gmid_list.Count; i++)
        {
            // Removing a gmid that is not present is a no-op for Dictionary.Remove.
            m_Equip_warning.Remove(gmid_list[i]);
        }
        SaveWarningPlace();
    }

    public void clear_local_data()
    {
        m_Equip_warning.Clear();
        m_warningplace.Clear();
    }
    public void SaveWarningPlace()
    {
        // The list is rebuilt from scratch, so it reflects only the current map contents.
        m_warningplace.Clear();
        if (m_Equip_warning.Count == 0)
        {
            return;
        }
        foreach (KeyValuePair<long, Equip_warning> pair in m_Equip_warning)
        {
            BagObject Equip = PlayerBagManager.getInstance().GetObjectByGmid(pair.Value.m_gmid);
            if (Equip == null)
            {
                // The first gmid missing from the bag ends the rebuild. Only places collected
                // before it, in dictionary iteration order, are kept.
                Helper.LogError("Error!");
                return;
            }
            // Only items in the worn bag (BT_Dress) add their equip place; warned items elsewhere
            // in the bag are skipped.
            if (Equip.CurBagType == BagType.BT_Dress)
            {
                m_warningplace.Add(Equip.GetEquipPlace);
            }
        }
    }
}
