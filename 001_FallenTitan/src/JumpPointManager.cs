/*
 * Lazily created singleton holding the JumpPoint list for the scene. Registering a point already
 * present, or removing one that is absent, returns false, so each point appears at most once.
 * jumpPoints returns the stored list itself, not a copy.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

public class JumpPointManager
{

    //存放场景所有传送点的链表
    private List<JumpPoint> m_JumpPoints = new List<JumpPoint>();

    //外部接口
    static JumpPointManager p_Singleton = null;
    public static JumpPointManager singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new JumpPointManager();
        }
        return p_Singleton;
    }

    // 增加跳转点
    public bool registerJumpPoint(JumpPoint po)
    {
        if (m_JumpPoints.Contains(po))
        {
            return false;
        }
        m_JumpPoints.Add(po);
        return true;
    }

    // 删除跳转点
    public bool unregisterJumpPoint(JumpPoint po)
    {
        if (!m_JumpPoints.Contains(po))
        {
            return false;
        }
        m_JumpPoints.Remove(po);
        return true;
    }

    public List<JumpPoint> jumpPoints
    {
        get { return m_JumpPoints; }
    }
};
