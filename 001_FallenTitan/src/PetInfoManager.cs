/*
 * Keeps a single shared store of the player's pets, keyed by gmid, in two dictionaries: the list
 * the server sent and a merged list built from the pet bag. UpdateRecievePetInfo replaces the
 * server list, and UpdateAllPetInfo then walks the bag and attaches each bag item's type to the
 * matching server entry. Bag items with no server entry get a default record. When a server entry
 * is used, the same PetInfo object sits in both dictionaries, so later edits show in each. Fight
 * state, rename and level changes and lookups all work on the merged dictionary, which
 * ClearAllPetInfo empties.
 */
using System.Collections.Generic;
using UnityEngine;
using PBMessage;

/// <summary>
/// One pet record; typeid is 0 for server-only entries until the bag merge sets it, and isfight
/// marks the pet chosen to fight.
/// </summary>
public class PetInfo
{
	public long gmid;
	public string name;
	public int typeid;
	public int level;
    public bool isfight;
}

public class PetInfoManager
{
	//唯一实例
	private static PetInfoManager m_istance;
    /// <summary>
    /// Merged list built from the pet bag; entries are added, never removed, until ClearAllPetInfo.
    /// </summary>
    private Dictionary<long, PetInfo> m_allpetinfo;
    /// <summary>
    /// Latest server list; emptied and refilled on each UpdateRecievePetInfo call.
    /// </summary>
    private Dictionary<long, PetInfo> m_recivepetinfo;

    private PetInfoManager ()
	{
        m_allpetinfo = new Dictionary<long, PetInfo>();
        m_recivepetinfo = new Dictionary<long, PetInfo>();
	}


	//获取唯一实例
	public static PetInfoManager GetInstance ()
	{
		// Created on first call and reused afterwards.
		if(m_istance == null) {
            m_istance = new PetInfoManager();
        }
		return m_istance;
	}

    //更新收到的宠物id与名字
    public void UpdateRecievePetInfo(List<GM_NPetInfo> pdata)
    {
        if (null == pdata)
            return;

        // Emptied first so pets missing from the new list drop out; a null list returns above and
        // leaves the previous contents in place.
        m_recivepetinfo.Clear();
        for(int i=0; i<pdata.Count; ++i)
        {
            PetInfo info = new PetInfo();
            info.gmid = pdata[i].gmid;
            info.level = pdata[i].level;
            info.name = pdata[i].name;
            info.isfight = false;
            // Left at 0 here; UpdateAllPetInfo fills it from the matching bag object.
            info.typeid = 0;

            // If the list repeats a gmid, the first record stays in the dictionary.
            if (!m_recivepetinfo.ContainsKey(info.gmid))
            {
                m_recivepetinfo.Add(info.gmid, info);
            }
            else
            {
                PetInfo temp = new PetInfo();
                var found = m_recivepetinfo.TryGetValue(info.gmid, out temp);
                if (found)
                    temp = info;
            }
        }
    }

    //通过id获取收到的宠物信息
    private PetInfo GetRecievePetInfo(long gmid)
    {
        PetInfo info = null;
        // Returns null when the server list has no such gmid, which makes UpdateAllPetInfo build a
        // default record.
        if (null != m_recivepetinfo)
        {
            m_recivepetinfo.TryGetValue(gmid, out info);
        }
        return info;
    }

    //更新我的背包宠物列表
    public void UpdateAllPetInfo()
    {
        // If the pet bag is missing, neither dictionary changes.
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Pet);

        if (null != bag)
        {
            for(int i=0; i<bag.BagObjects.Count; ++i)
            {
                BagObject bagobj = bag.BagObjects[i];
                if (null == bagobj)
                    continue;

                PetInfo info = GetRecievePetInfo(bagobj.GMID);
                if (null != info)
                {
                    // This object is the one stored in the server list, so the type becomes
                    // visible there too.
                    info.typeid = (int)bagobj.ObjetType;
                }
                else
                {
                    // Bag item the server did not describe: level 1, name from the type table
                    // (left null if the type is unknown), not fighting.
                    info = new PetInfo();
                    info.gmid = bagobj.GMID;
                    info.level = 1;
                    info.typeid = (int)bagobj.ObjetType;
                    Type_Object type_obj = Local_Type_Object.getInstance().GetObj(bagobj.ObjetType);
                    if (null != type_obj)
                    {
                        info.name = type_obj.m_name;
                    }
                    info.isfight = false;
                }

                // If the gmid is already present, the entry stored earlier stays in the
                // dictionary.
                if (!m_allpetinfo.ContainsKey(info.gmid))
                {
                    m_allpetinfo.Add(info.gmid, info);
                }
                else
                {
                    PetInfo temp;
                    var found = m_allpetinfo.TryGetValue(info.gmid, out temp);
                    if (found)
                        temp = info;
                }
            }
        }
    }

    //根据宠物id更新全部宠物战斗状态
    public bool UpdatePetFightState(long gmid)
    {
        bool bResult = false;
        if (null == m_allpetinfo)
            return false;
        // A gmid of 0 means no pet fights, so every flag is cleared in the else branch.
        if (0 != gmid)
        {
            //设置新的战斗状态
            foreach (KeyValuePair<long, PetInfo> kp in m_allpetinfo)
            {
                // Searches by each value's gmid; the loop stops at the first match.
                if (kp.Value.gmid == gmid)
                {
                    kp.Value.isfight = true;
                    bResult = true;
                    break;
                }
            }
            //清除或取消另一个之前的战斗状态
            if (bResult)
            {
                // Runs only if the chosen pet was found, and clears only the first other pet still
                // flagged; for example, with A fighting and B chosen, B becomes true and A false.
                foreach (KeyValuePair<long, PetInfo> kp1 in m_allpetinfo)
                {
                    if (kp1.Value.gmid != gmid && kp1.Value.isfight)
                    {
                        kp1.Value.isfight = false;
                        break;
                    }
                }
            }
        }
        else
        {
            //清除所有宠物的战斗状态
            foreach (KeyValuePair<long, PetInfo> kp in m_allpetinfo)
            {
                // The result is true only if at least one pet was actually fighting.
                if (kp.Value.isfight)
                {
                    kp.Value.isfight = false;
                    bResult = true;
                }
            }
        }

        return bResult;
    }

    //更新宠物信息
    public bool UpdatePetInfo(GM_NPetInfo petinfo)
    {
        bool bResult = false;
        if (null == petinfo)
            return false;
        if (null == m_allpetinfo)
            return false;

        // Only level and name are copied, and an unknown gmid changes nothing.
        foreach (KeyValuePair<long, PetInfo> kp in m_allpetinfo)
        {
            if (kp.Value.gmid == petinfo.gmid)
            {
                kp.Value.level = petinfo.level;
                kp.Value.name = petinfo.name;
                break;
            }
        }

        return bResult;
    }

    //获取宠物信息
    public PetInfo GetPetInfoByGmid(long gmid)
    {
         if (null == m_allpetinfo)
             return null;

         // Linear scan over values; returns null when no entry has that gmid.
         foreach (KeyValuePair<long, PetInfo> kp in m_allpetinfo)
         {
             if (kp.Value.gmid == gmid)
             {
                return kp.Value;
             }
         }
        return null;
    }

    //获取所有宠物信息
    public Dictionary<long, PetInfo> GetAllPetInfo()
    {
        // Returns the stored dictionary itself, so changes made by callers affect this manager.
        return m_allpetinfo;
    }

    //清除所有
    public void ClearAllPetInfo()
    {
        // Only the merged list is cleared; the server list stays until the next
        // UpdateRecievePetInfo.
        if (null != m_allpetinfo)
            m_allpetinfo.Clear();
    }
    
}
