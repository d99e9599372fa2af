/*
 * Makes a trap machine patrol between points until an opposing character comes near, then hands it
 * to its AI for battle. The AI is disabled at construction. While the machine is controlled and
 * not in battle, update scans all characters every 2 seconds and otherwise waits at the current
 * point. It then sends the machine running to the next point with toPos, whose completion callback
 * starts the next wait. Nothing in this class clears the battle flag once it is set.
 */
using UnityEngine;
using System.Collections.Generic;

class MachineTeemo : MachineType
{
    float m_CurrentTime;
    int m_TargetPoint;
    bool m_Growth = true;
    PatrolPathType m_PathType;
    bool m_IsBattle;
    List<StayPoint> m_PatrolPoints = new List<StayPoint>();

    /// <summary>
    /// Negative while running to a point; 0 or more counts the wait there. loadParam sets it to 0,
    /// so the machine first waits at point 0.
    /// </summary>
    float m_StayTime = -1.0f;
    float m_ViewScope = 5.0f;

    public MachineTeemo (TrapMachine owner) : base(TrapMachineType.TMT_Teemo, owner)
    {
        if (owner.ai != null)
            owner.ai.setEnable(false);
    }

    void onRoleMove(EventId eveId, EventBase data)
    {
        if (!m_Owner.controling)
            return;
        if (m_IsBattle)
            return;

    }
    public override void controlChange(bool b)
    {
        // Outside battle the AI stays off whatever the control state, unlike the base behaviour.
        if (m_IsBattle)
            if (m_Owner.ai != null)
                m_Owner.ai.setEnable(b);
    }

    public override void destroy() 
    {
        base.destroy();
    }

    protected override void loadParam(List<string> param)
    {
        base.loadParam(param);
        m_PatrolPoints.Clear();

        int pathType = System.Convert.ToInt32(param[1]);
        m_PathType = (PatrolPathType)(pathType);
        m_ViewScope = System.Convert.ToSingle(param[2]);

        // param[0] is not read here. Pairs start at index 3, so seven entries give (7 - 2) / 2 = 2
        // points, taken from entries 3-4 and 5-6.
        for (int i = 0; i != (param.Count - 2) / 2; ++i)
        {
            string tempPos = param[i * 2 + 3];
            string temp = param[i * 2 + 4];
            StayPoint sp = new StayPoint();
            sp.pos = Helper.stringToVector3(tempPos);
            sp.stayTime = System.Convert.ToSingle(temp);
            m_PatrolPoints.Add(sp);
        }
        m_StayTime = 0;
    }

    class StayPoint
    {
        public Vector3 pos = Vector3.zero;
        public float stayTime;
    }
    void isTriggerBattle(Character ch, object data)
    {
        if (m_IsBattle)
            return;
        if (ch.standPoint == m_Owner.standPoint)
            return;
        // Once the flag is set, the rest of the scan returns at once, so only the first character
        // in range triggers battle.
        if ((ch.pos - m_Owner.pos).magnitude <= m_ViewScope)
        {
            if (m_Owner.ai != null)
                if (m_Owner.controling)
                    m_Owner.ai.setEnable(true);
            m_IsBattle = true;
        }
    }
    public override void update()
    {
        base.update();
        if (!m_Owner.controling)
            return;
        if (m_IsBattle)
            return;
        //没战斗每2秒判断一次是否有人，有人就触发战斗
        m_CurrentTime += Time.deltaTime;
        // The timer counts only controlled, non-battle frames, so the first scan comes 2 seconds
        // in.
        if (m_CurrentTime >=2.0f)
        {
            FTCharacterManager.GetManager().foreachCharacter(isTriggerBattle, null);
            m_CurrentTime = 0.0f;
        }

       

        if (m_PatrolPoints.Count == 0)
            return;
        StayPoint targetPoint = m_PatrolPoints[m_TargetPoint];

        if (m_StayTime >= 0)
        {
            m_StayTime += Time.deltaTime;
            if (targetPoint.stayTime <= m_StayTime)
            {
                gotoNextTarget();
                m_StayTime = -1.0f;

                StayPoint nextTargetPoint = m_PatrolPoints[m_TargetPoint];
                m_Owner.toPos(nextTargetPoint.pos, RoleMotionType.RMT_Run, FindCompleteDelegate); ;
            }
        }
    }

    void FindCompleteDelegate()
    {
        m_Owner.toIdle();
        // Restarting the wait here lets update count the stay at the point just reached.
        m_StayTime = 0.0f;
    }
    void gotoNextTarget()
    {
        if (m_TargetPoint + 1 == m_PatrolPoints.Count)//到头,如果是来回就改成false,队列就转成0
        {
            if (m_PathType == PatrolPathType.PPT_Queue || m_PatrolPoints.Count == 1)
                m_TargetPoint = 0;
            else
            {
                m_TargetPoint--;
                m_Growth = false;
            }
        }
        else if (m_TargetPoint == 0)//到底,改成true
        {
            m_TargetPoint++;
            m_Growth = true;
        }
        else
        {
            if (m_Growth)
                m_TargetPoint++;
            else
                m_TargetPoint--;
        }
    }
}
