/*
 * Moves a trap machine along a list of patrol points without AI. The constructor removes the
 * owner's AI, and loadParam reads the speed, the path type and position/stay-time pairs. update
 * either walks toward the current point or waits there. gotoNextTarget picks the next index,
 * cycling for a queue and otherwise sweeping back and forth.
 */
using UnityEngine;
using System.Collections.Generic;

internal class MachineFog : MachineType
{
    int m_TargetPoint;
    float m_Speed;
    bool m_Growth = true;
    PatrolPathType m_PathType;
    List<StayPoint> m_PatrolPoints = new List<StayPoint>();

    /// <summary>
    /// -1 means the machine is moving toward the target; 0 or more counts the seconds spent waiting
    /// at it.
    /// </summary>
    float m_StayTime = -1.0f;
    public MachineFog(TrapMachine owner)
        : base(TrapMachineType.TMT_Fog, owner) 
    {
        if (m_Owner.ai != null)
            GameObject.Destroy(m_Owner.ai);
    }

    protected override void loadParam(List<string> param)
    {
        base.loadParam(param);
        m_PatrolPoints.Clear();

        m_Speed = System.Convert.ToSingle(param[0]);
        int pathType = System.Convert.ToInt32(param[1]);
        m_PathType = (PatrolPathType)(pathType);

        // Pairs start at index 2: six entries give (6 - 1) / 2 = 2 points, taken from entries 2-3
        // and 4-5.
        for (int i = 0; i != (param.Count - 1) / 2; ++i)
        {
            string tempPos = param[i * 2 + 2];
            string temp = param[i * 2 + 3];
            StayPoint sp = new StayPoint();
            sp.pos = Helper.stringToVector3(tempPos);
            sp.stayTime = System.Convert.ToSingle(temp);
            m_PatrolPoints.Add(sp);
        }
    }

    class StayPoint
    {
        public Vector3 pos = Vector3.zero;
        public float stayTime;
    }

    public override void update()
    {
        base.update();

        if (m_PatrolPoints.Count == 0)
            return;
        StayPoint targetPoint = m_PatrolPoints[m_TargetPoint];
        
        if (m_StayTime == -1.0f)
        {
            //先移动到每一个点
            Vector2 toTarget = new Vector2(targetPoint.pos.x - m_Owner.pos.x, targetPoint.pos.z - m_Owner.pos.z);
            // Arrival ignores height and allows 0.5 units of slack; a stay time of 0 moves on in
            // the same frame.
            if (toTarget.magnitude <= 0.5f)
            {
                //已经移动到位置
                if (targetPoint.stayTime == 0)
                    gotoNextTarget();
                else
                    m_StayTime = 0;
                
            }
            else
                m_Owner.translate(new Vector3(toTarget.normalized.x, 0, toTarget.normalized.y) * m_Speed * Time.deltaTime);
        }
        else
        {
            m_StayTime += Time.deltaTime;
            if (targetPoint.stayTime <= m_StayTime)
            {
                gotoNextTarget();
                m_StayTime = -1.0f;
            }
        }
    }

    /// <summary>
    /// With four points, back-and-forth visits 0, 1, 2, 3, 2, 1, 0, 1 and so on, while a queue
    /// visits 0, 1, 2, 3, 0.
    /// </summary>
    void gotoNextTarget()
    {
        // A queue wraps from the last point back to 0, and any other path type turns back. A list
        // with a single point stays at index 0.
        if (m_TargetPoint+1 ==m_PatrolPoints.Count)//到头,如果是来回就改成false,队列就转成0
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
