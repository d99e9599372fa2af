/*
 * Keeps one global list of live strongholds and the set of big-wave numbers they use, so the
 * stronghold of the highest wave can be picked as the boss. Strongholds add themselves from
 * SetAttribute and remove themselves in OnDestroy; destroyed entries are also pruned on each add
 * and each boss lookup. The Find predicates take their search value from static fields set just
 * before each call.
 */
using UnityEngine;
using System.Collections.Generic;

public class FTNPCStrongholdGroup
{
    // 全局单例.
    private static FTNPCStrongholdGroup m_Instance = null;

    private List<FTNPCStronghold> m_all_stronghold = null;

    public List<FTNPCStronghold> AllStrongHold
    {
        get
        {
            return m_all_stronghold;
        }
    }

    public FTNPCStrongholdGroup()
    {
        m_all_stronghold = new List<FTNPCStronghold>();
        m_all_big_wave_num = new List<int>();
    }

    static FTNPCStronghold m_find_hold = null;
    static bool FindStrongHold(FTNPCStronghold hold)
    {
        if (hold == m_find_hold)
        {
            return true;
        }

        return false;
    }

    private List<int> m_all_big_wave_num = null;

    static int m_find_big_wave_num = -1;
    static bool FindBigWaveNum(int big_wave_num)
    {
        if ( big_wave_num == m_find_big_wave_num)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A plain ascending comparison used by the in-place sort in GetMaxBigWaveNum.
    /// </summary>
    static int SortBigWaveNum(int first, int second)
    {
        if (first == second)
        {
            return 0;
        }
        else if (first < second)
        {
            return -1;
        }
        return 1;
    }

    private int m_max_big_wave_num = 0;
    /// <summary>
    /// Sorts ascending and returns the last entry; an empty list returns -1.
    /// </summary>
    public int GetMaxBigWaveNum
    {
        get
        {
            if (m_all_big_wave_num != null && m_all_big_wave_num.Count > 0)
            {
                m_all_big_wave_num.Sort(SortBigWaveNum);
                m_max_big_wave_num = m_all_big_wave_num[m_all_big_wave_num.Count - 1];
                return m_max_big_wave_num;
            }

            return -1;
        }
    }


    /// <summary>
    /// 全局单例
    /// </summary>
    /// <returns></returns>
    public static FTNPCStrongholdGroup GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new FTNPCStrongholdGroup();
        }

        return m_Instance;
    }

    // 增加据点
    public bool AddStronghold(FTNPCStronghold stronghold)
    {
        DeleteNullObj();

        if (m_all_stronghold == null || stronghold == null)
        {
            return false;
        }

        // When the stronghold is already listed, only the local variable is reassigned, so the
        // list stays as it was; every path through this method returns false.
        m_find_hold = stronghold;
        FTNPCStronghold hold = m_all_stronghold.Find(FindStrongHold);
        if (hold != null)
        {
            hold = stronghold;
        }
        else
        {
            m_all_stronghold.Add(stronghold);
        }

        // 增加大波数索引
        AddBigWaveNum(stronghold.attribute.boxWaveBig);

        return false;
    }

    // 增加大波数
    private void AddBigWaveNum(int big_wave_num)
    {
        if (m_all_big_wave_num == null)
        {
            return;
        }

        m_find_big_wave_num = big_wave_num;

        // List<int>.Find returns 0 when nothing matches and the matching value otherwise. So [3]
        // plus 3 finds 3 and skips, [3] plus 5 finds 0 and adds, and a wave number of 0 is
        // appended again on every call.
        int foundWave = m_all_big_wave_num.Find(FindBigWaveNum);
        if (foundWave == 0)
        {
            m_all_big_wave_num.Add(big_wave_num);
        }
    }

    // 删除据点
    public void DeleteStronghold(FTNPCStronghold stronghold)
    {
        if (m_all_stronghold == null || stronghold == null)
        {
            return;
        }

        m_find_hold = stronghold;
        FTNPCStronghold hold = m_all_stronghold.Find(FindStrongHold);
        if (hold != null)
        {
            // Removes only the first occurrence of this stronghold.
            m_all_stronghold.Remove(stronghold);
        }
    }

    public void DeleteNullObj()
    {
        if (m_all_stronghold == null)
        {
            return;
        }


        // Indices are collected first and then removed from the highest down, so earlier indices
        // still point at the right entries; for [a, null, b, null], index 3 goes before index 1.
        // The == null test also catches Unity objects that were destroyed.
        List<int> delete_index = new List<int>();
        for (int i = 0; i < m_all_stronghold.Count; i++)   
        {
            if (m_all_stronghold[i] == null)
            {
                delete_index.Add(i);
            }            
        }

        for (int i = delete_index.Count - 1; i >= 0; i--)
        {
            int delete_num = delete_index[i];
            if (delete_num < m_all_stronghold.Count && delete_num >= 0)
            {
                m_all_stronghold.RemoveAt(delete_num);
            }            
        }
    }

    public FTNPCStronghold FindBoss()
    {
        DeleteNullObj();

        if (m_all_stronghold == null || m_all_big_wave_num == null)
        {
            return null;
        }

        // Each call sorts the wave list in place; if waves 0, 3 and 5 were added, the boss is the
        // first listed stronghold with boxWaveBig 5.
        int big_wave = GetMaxBigWaveNum;
        if (big_wave != -1)
        {
            // The boss is the stronghold whose big-wave number is the highest one.
            for (int i = 0; i < m_all_stronghold.Count; i++)
            {
                if (m_all_stronghold[i].attribute.boxWaveBig == big_wave)
                {
                    return m_all_stronghold[i];
                }
            }
        }

        return null;
    }
}
