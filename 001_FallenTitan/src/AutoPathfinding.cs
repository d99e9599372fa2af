/*
 * Walks a character to a target, either along an A* path computed by a `Seeker` or in a straight
 * line when the scene has no A* data. `toPos` stores the completion callback and motion, then
 * either requests a path asynchronously, with `onPathComputComplete` starting the walk, or starts
 * walking at once. `update` must be called every frame: it steers and moves the owner toward the
 * next point and advances through `vectorPath` until `arrive` ends the walk. The `GameObject`
 * constructor serves only `findPath`, which stores a path and updates a UI arrow without moving
 * anything.
 */
#region player_freetime
using UnityEngine;
using Pathfinding;
using FallenTitan;

public class AutoPathfinding
{
    public delegate void FindCompleteDelegate();

    /// <summary>
    /// Gate for `update`; it is set only once a walk has actually started, not when a path is
    /// requested.
    /// </summary>
    private bool m_IsFinding = false;
    private Vector3 m_NextPoint = Helper.p_SpacailVector3;
    private Vector3 m_current_point = Helper.p_SpacailVector3;
    private Path m_Path = null;
    /// <summary>
    /// Index in `m_Path.vectorPath` of the point currently being approached.
    /// </summary>
    private int m_WaiPoint = 0;
    private Character m_Owner = null;
    private RoleMotionType m_Motion = RoleMotionType.RMT_Run;
    private FindCompleteDelegate m_FindCompleteDel = null;

    private GameObject m_Object = null;

    public AutoPathfinding(Character owner)
    {
        m_Owner = owner;
        // Adds the `Seeker` up front so that `toPos` can find it later.
        if (m_Owner.obj != null &&  m_Owner.obj.GetComponent<Seeker>() == null)
        {
            m_Owner.obj.AddComponent<Seeker>();
        }
    }

    public AutoPathfinding(GameObject obj)
    {
        m_Object = obj;
        if (m_Object != null && m_Object.GetComponent<Seeker>() == null)
        {
            m_Object.AddComponent<Seeker>();
        }
    }

    public void update()
    {
        if (!m_IsFinding)
        {
            return;
        }

        // Only the horizontal distance counts. Example: owner at (0,5,0) and next point
        // (0.6,0,0.8) give an xz distance of 1.0, so the point counts as reached despite the
        // height difference.
        Vector3 dir = m_NextPoint - m_Owner.pos;
        if (new Vector2(dir.x, dir.z).magnitude <= 1.0f)
        {
            if (m_Path != null)
            {
                // At the last index the walk ends; otherwise the reached point becomes `current`
                // and the following waypoint becomes `next`.
                if (m_WaiPoint >= m_Path.vectorPath.Count - 1)
                {
                    //complete
                    arrive();
                }
                else
                {
                    m_WaiPoint++;
                    m_current_point = m_NextPoint;
                    m_NextPoint = m_Path.vectorPath[m_WaiPoint];
                }
            }
            else
            {
                // A straight-line walk has a single target, so the first arrival ends it.
                arrive();
            }
        }
        else
        {
            m_Owner.setDirection(dir.normalized);
            m_Owner.move();
        }
    }

    // The delegate is cleared first, so the callback fires at most once per walk; the owner stops
    // after it unless it started another walk.
    void arrive()
    {
        FindCompleteDelegate del = m_FindCompleteDel;
        clearPath();
        m_IsFinding = false;
        // The callback runs only when it has a target whose `ToString` is not `"null"`, so static
        // methods never run here.
        if (del != null && del.Target != null && del.Target.ToString() != "null")
        {
            del();
        }
        if (!m_IsFinding)
        {
            m_Owner.stop();
        }
    }

    /// <summary>
    /// Returns false only when the owner, its object or its `Seeker` is missing. Within 0.8 units
    /// (full 3D distance) the callback fires immediately. The no-A* branch still returns true when
    /// the motion switch is refused, and in that case no walk starts.
    /// </summary>
    public bool toPos(Vector3 pos, RoleMotionType motion, FindCompleteDelegate del)
    {
        if (m_Owner == null)
        {
            return false;
        }

        if (m_Owner.obj == null)
        {
            Helper.LogError("start find path error!role obj is null!role name=" + m_Owner.name + ",id=" + m_Owner.id);
            return false;
        }

        if ((m_Owner.pos - pos).magnitude <= 0.8f)
        {
            if (del != null && del.Target != null && del.Target.ToString() != "null")
            {
                del();
            }
            return true;
        }
        m_FindCompleteDel = del;
        m_Motion = motion;

        if (FTSceneManager.GetManager().getMainScene().hasAstarInfo())
        {
            Seeker seeker = m_Owner.obj.GetComponent<Seeker>();
            if (seeker == null)
            {
                Helper.LogWarning("start find path error!seeker is null!role name=" + m_Owner.name + ",id=" + m_Owner.id);
                return false;
            }

            // The target's height is adjusted by `ComputeCharacterPosY`. The result arrives later
            // in `onPathComputComplete`, so `isFinding` stays false until then.
            seeker.StartPath(m_Owner.pos, FallenTitan.FTCharacterManager.GetManager().ComputeCharacterPosY(pos), onPathComputComplete);
        }
        else
        {
            // Walking starts only if the owner is already in the requested motion or the switch to
            // it succeeds.
            if (m_Owner.currentMotion() == m_Motion || m_Owner.getAnim().gotoMotion(m_Motion))
            {
                m_Path = null;
                m_NextPoint = pos;
                m_current_point = pos;
                m_Owner.dir = (m_NextPoint - m_Owner.pos).normalized;
                m_IsFinding = true;
            }
        }

        return true;
    }

    public bool toPos(Vector3 pos)
    {
        return toPos(pos, RoleMotionType.RMT_Run, null);
    }

    public bool toPos(Vector3 pos, RoleMotionType motion)
    {
        return toPos(pos, motion, null);
    }

    /// <summary>
    /// Reads the `Seeker` from `m_Object`, so it needs the `GameObject` constructor.
    /// </summary>
    public void findPath(Vector3 startPos, Vector3 endPos)
    {
        Seeker seeker = m_Object.GetComponent<Seeker>();
        if (seeker == null)
        {
            Debug.LogWarning("start find path error!seeker is null!role name=" + m_Owner.name + ",id=" + m_Owner.id);
            return;
        }

        seeker.StartPath(startPos, FallenTitan.FTCharacterManager.GetManager().ComputeCharacterPosY(endPos), onFindPathComplete);
    }

    /// <summary>
    /// Returns false when no walk is active. Otherwise the path and the pending callback are
    /// dropped without calling it, and the owner stops.
    /// </summary>
    public bool stopFindPath()
    {
        if (!m_IsFinding)
        {
            return false;
        }

        clearPath();

        m_Owner.stop();
        m_IsFinding = false;
        return true;
    }

    /// <summary>
    /// On success, a path with more than one point starts at index 1 and a single-point path at
    /// index 0. The owner's position becomes `current`.
    /// </summary>
    void onPathComputComplete(Path p)
    {
        if (!p.error)
        {
            if (m_Owner == null || m_Owner.getAnim() == null)
            {
                return;
            }

            if (m_Owner.currentMotion() == m_Motion || m_Owner.getAnim().gotoMotion(m_Motion))
            {
                m_Path = p;
                if (m_Path.vectorPath.Count > 1)
                {
                    m_WaiPoint = 1;
                }
                else
                {
                    m_WaiPoint = 0;
                }

                m_NextPoint = m_Path.vectorPath[m_WaiPoint];
                m_current_point = m_Owner.pos;
                m_Owner.dir = (m_NextPoint - m_Owner.pos).normalized;

                m_IsFinding = true;
            }
            else
            {
                Helper.Log("has not goto find path,current motion is not always move, name=" + m_Owner.obj.name);
            }
        }
        else
        {
            Helper.LogError("PathComput Error!Error log:" + p.errorLog);
        }
    }

    /// <summary>
    /// Only stores the path; `m_IsFinding` is not set, so `update` does not move anything.
    /// </summary>
    void onFindPathComplete(Path p)
    {
        m_Path = p;
     
        if (FightSceneUI.singleton().getFightGoArrow() != null)
        {
            FightSceneUI.singleton().getFightGoArrow().arrowMove();
            FightSceneUI.singleton().getFightGoArrow().setEndPos();
        }
    }

    /// <summary>
    /// Resets to idle values, including the motion back to `RMT_Run`. It leaves `m_IsFinding` to
    /// the caller.
    /// </summary>
    void clearPath()
    {
        m_NextPoint = Helper.p_SpacailVector3;
        m_current_point = Helper.p_SpacailVector3;
        m_WaiPoint = 0;
        m_Path = null;
        m_FindCompleteDel = null;
        m_Motion = RoleMotionType.RMT_Run;
    }

    public bool isFinding
    {
        get
        {
            return m_IsFinding;
        }
    }

    public Path getPath()
    {
        return m_Path;
    }

    /// <summary>
    /// `next` and `current` hold `Helper.p_SpacailVector3` while no walk is active.
    /// </summary>
    public Vector3 next
    {
        get
        {
            return m_NextPoint;
        }
    }

    public Vector3 current
    {
        get
        {
            return m_current_point;
        }
    }
}

#endregion
