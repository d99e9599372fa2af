/*
 * Keeps one global list of obstacles and looks them up by big_wave_num, so the obstacles of a wave
 * can be shown, hidden or dropped together. FindObstacle reads its target wave from the static
 * FindBigWaveNum, which each lookup sets right before filtering.
 */
using System.Collections.Generic;
using UnityEngine;

public class FTObstacleGroup
{
    private static FTObstacleGroup m_instance = null;

    private List<FTObstacle> m_all_obstacle = null;

    public FTObstacleGroup()
    {
        m_all_obstacle = new List<FTObstacle>();
    }

    public static FTObstacleGroup GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new FTObstacleGroup();
        }

        return m_instance;
    }

    public void AddObstacle(FTObstacle obstacle)
    {
        if (obstacle == null || m_all_obstacle == null)
        {
            return;
        }

        m_all_obstacle.Add(obstacle);
    }

    public bool DeleteObstacle(FTObstacle obstacle)
    {
        if (obstacle == null || m_all_obstacle == null)
        {
            return false;
        }

        // Returns true whenever the inputs are non-null, whether or not the obstacle was in the
        // list.
        m_all_obstacle.Remove(obstacle);
        return true;
    }

    static int FindBigWaveNum = -1;
    public bool DeleteObstacle(int wave_num)
    {
        if (m_all_obstacle == null)
        {
            return false;
        }

        FindBigWaveNum = wave_num;
        // Drops every obstacle of this wave and returns true even when none matched.
        m_all_obstacle.RemoveAll(FindObstacle);
        return true;
    }

    public List<FTObstacle> FindObstacleByWave(int wave_num)
    {
        if (m_all_obstacle == null)
        {
            return null;
        }

        FindBigWaveNum = wave_num;
        List<FTObstacle> obstacle = m_all_obstacle.FindAll(FindObstacle);

        return obstacle;
    }

    private bool FindObstacle(FTObstacle obstacle)
    {
        if (m_all_obstacle == null)
        {
            return false;
        }

        if (obstacle.attribute.big_wave_num == FindBigWaveNum)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 设置障碍可视行（副本结束消失，副本开始会显示）
    /// </summary>
    /// <param name="is_enable"></param>
    public void SetObstacleEnable(int big_wave_num, bool is_enable)
    {
        // Destroyed entries are pruned first because FindObstacle reads attribute from each entry.
        RemoveNullObstacle();

        FindBigWaveNum = big_wave_num;
        List<FTObstacle> delete_obstacle = FindObstacleByWave(big_wave_num);
        if (delete_obstacle != null && delete_obstacle.Count > 0)
        {
            for (int i = 0; i < delete_obstacle.Count; i++)
            {
                FTObstacle obstacle = delete_obstacle[i];
                if (obstacle != null)
                {
                    // Hiding deactivates the obstacle's GameObject but keeps it in the list, so a
                    // later call can show it again.
                    obstacle.gameObject.SetActive(is_enable);
                }
            }
        }
    }

    /// <summary>
    /// 删除空障碍
    /// </summary>
    public void RemoveNullObstacle()
    {
        if (m_all_obstacle == null)
        {
            return;
        }

        for (int i = 0; i < m_all_obstacle.Count; i++)
        {
            FTObstacle temp = m_all_obstacle[i] ;
            if (temp == null)
            {
                // Stepping i back after RemoveAt makes the loop re-check the element that moved
                // into slot i; for [a, null, null, b], both nulls are removed.
                m_all_obstacle.RemoveAt(i);
                i--;
            }
        }
    }
}
