/*
 * Moves a flyer's object along a path strategy chosen by class name. FlyerMove keeps the path name
 * and its XML element from loadParam. On each begin it destroys any previous path, creates a new
 * MovePath through Helper.createObjectByString and initialises it with the flyer object, that XML
 * and the owner flyer's parent. While the plug is active each Update calls the path's update, and
 * end, OnDestroy and the next begin call destory. StraightLine and GoBackToSender move the object
 * directly. RoundLine and FollowSelf insert a pivot GameObject between the object and its parent
 * and move the pivot instead.
 */
using System;
using System.Xml;
using UnityEngine;
using FallenTitan;

class MovePath
{
    /// <summary>
    /// m_Object is what the path moves; m_Parent is the reference object it moves relative to.
    /// </summary>
    protected GameObject m_Object;
    protected GameObject m_Parent;
    public MovePath()
    { }

    public virtual void update()
    { }

    public virtual bool init(GameObject obj, XmlElement xmlData, GameObject parent)
    {
        m_Parent = parent;
        m_Object = obj;
        return true;
    }

    public virtual void destory()
    { }
}

/// <summary>
/// 直线 移动
/// </summary>
class StraightLine : MovePath
{
    Vector3 m_Speed;
    Vector3 m_Acceleration = Vector3.zero;
    bool m_Forward;
    float m_Time;
    public StraightLine()
    { }


    public override void update()
    {
        base.update();

        m_Time += Time.deltaTime;
        Vector3 speed = Vector3.zero;
        if (m_Acceleration == Vector3.zero)
        {
            speed = m_Speed;
        }
        else
        {
            // Velocity is v0 + a*t, with t including this frame. Example: speed (0,0,10),
            // acceleration (0,0,2) and 1 second elapsed give 12 units per second, or 0.24 units
            // over a 0.02-second frame.
            speed = m_Speed + m_Time * m_Acceleration;
        }

        Vector3 newPos = speed * Time.deltaTime;
        m_Object.transform.position += newPos;
        if (m_Forward)
        {
            m_Object.transform.forward = speed.normalized;
        }
    }

    public override bool init(GameObject obj, XmlElement xmlData, GameObject parent)
    {
        if (!base.init(obj, xmlData, parent))
        {
            return false;
        }
        m_Time = 0.0f;

        m_Speed = Helper.stringToVector3(xmlData.GetAttribute("speed"));
        // TransformDirection uses only the object's rotation at init. Speed is given in local axes
        // but stays fixed in world space afterwards.
        m_Speed = m_Object.transform.TransformDirection(m_Speed);
        if (xmlData.HasAttribute("acceleration"))
        {
            m_Acceleration = Helper.stringToVector3(xmlData.GetAttribute("acceleration"));
            m_Acceleration = m_Object.transform.TransformDirection(m_Acceleration);
        }
        if (xmlData.HasAttribute("forward"))
        {
            m_Forward = Convert.ToBoolean(xmlData.GetAttribute("forward"));
        }
        return true;
    }
}

/// <summary>
/// 飞回发送者
/// </summary>
class GoBackToSender : MovePath
{
    float m_Speed;
    float m_Acceleration; 
    float m_Time;
    public GoBackToSender()
    { }


    public override bool init(GameObject obj, XmlElement xmlData, GameObject parent)
    {
        if(!base.init(obj,xmlData,parent))
        {
            return false;
        }
        m_Speed = Convert.ToSingle(xmlData.GetAttribute("speed"));
        if (xmlData.HasAttribute("acceleration"))
        {
            m_Acceleration = Convert.ToSingle(xmlData.GetAttribute("acceleration"));
        }
        return true;
    }

    public override void update()
    {
        base.update();
        if (m_Object == null)
        {
            return;
        }
        if (m_Parent == null)
        {
            return;
        }

        // The vector points from the parent to the object, so the object faces away from the
        // parent. Translate by negative z in its own space therefore moves it back toward the
        // parent.
        var distance = m_Object.transform.position - m_Parent.transform.position;
        m_Object.transform.forward = distance.normalized;
        // Within 0.1 units the object stops, and the acceleration clock pauses too.
        if (distance.magnitude <= 0.1f)
        {
            return;
        }
        m_Time += Time.deltaTime;
        float currentSpeed = 0.0f;
        if (m_Acceleration == 0.0f)
        {
            currentSpeed = m_Speed;
        }
        else
        {
            currentSpeed = m_Speed + m_Time * m_Acceleration;
        }

        m_Object.transform.Translate(new Vector3(0, 0, -currentSpeed * Time.deltaTime));
    }
}

/// <summary>
/// 曲线
/// </summary>
class RoundLine : MovePath
{
    float m_Speed;
    GameObject m_CenterObj;
    /// <summary>
    /// A center equal to this sentinel keeps the pivot on the parent's current position every
    /// frame.
    /// </summary>
    readonly Vector3 selfCenter = new Vector3(-10000, -10000, -10000);
    /// <summary>
    /// Zero means the parent's position. Any other value is a world point computed once in init.
    /// </summary>
    Vector3 m_Center = Vector3.zero;


    public RoundLine()
    {
    }

    public override void update()
    {
        base.update();
        if (m_CenterObj == null)
        {
            return;
        }
        if (m_Parent == null)
        {
            return;
        }
        if (m_Center == selfCenter)
        {
            m_CenterObj.transform.position = m_Parent.transform.position;
        }
        else if (m_Center == Vector3.zero)
        {
            m_CenterObj.transform.position = getCenter();
        }
        // Rotating the pivot about its local y axis carries the child round the center. Example:
        // speed 90 gives a quarter turn per second.
        m_CenterObj.transform.Rotate(new Vector3(0.0f, m_Speed * Time.deltaTime, 0.0f));
    }

    public override bool init(GameObject obj, XmlElement xmlData, GameObject parent)
    {
        if(!base.init(obj, xmlData, parent))
        {
            return false;
        }
        m_Speed = Convert.ToSingle(xmlData.GetAttribute("speed"));
        if (xmlData.HasAttribute("center"))
        {
            m_Center = Helper.stringToVector3(xmlData.GetAttribute("center"));
            if (m_Center != selfCenter)
            {
                // The center attribute is in the parent's local space and is converted to world
                // space once, so later parent motion does not move it.
                m_Center = m_Parent.transform.TransformPoint(m_Center);
            }
        }
        m_CenterObj = new GameObject(obj.name + "CenterObj");
        m_CenterObj.transform.parent = obj.transform.parent;
        if (m_Center == selfCenter)
        {
            m_CenterObj.transform.position = m_Parent.transform.position;
        }
        else
        {
            m_CenterObj.transform.position = getCenter();
        }
        m_CenterObj.transform.localRotation = Quaternion.identity;
        // Reparenting keeps the object's world position, so its orbit radius is its distance from
        // the pivot at this moment.
        obj.transform.parent = m_CenterObj.transform;
        return true;
    }

    Vector3 getCenter()
    {
        if (m_Center == Vector3.zero)
        {
            return m_Parent.transform.position;
        }
        return m_Center;
    }

    public override void destory()
    {
        if (m_CenterObj != null)
        {
            // The object is moved back to the pivot's parent first, because destroying a
            // GameObject also destroys its children.
            m_Object.transform.parent = m_CenterObj.transform.parent;
            GameObject.Destroy(m_CenterObj);
        }
        base.destory();
    }

}

/// <summary>
/// 跟随父物体
/// </summary>
class FollowSelf : MovePath
{
    GameObject m_CenterObj;

    public FollowSelf()
    {
    }

    public override void update()
    {
        base.update();
        if (m_CenterObj == null)
        {
            Helper.LogError("FollowSelf error! center obj is null!");
            return;
        }

        if (m_Parent == null)
        {
            Helper.LogError("FollowSelf error! parent obj is null!");
            return;
        }
        // Copying position and forward each frame keeps the object at its init-time offset from
        // the parent, turning with the parent's facing.
        m_CenterObj.transform.position = m_Parent.transform.position;
        m_CenterObj.transform.forward = m_Parent.transform.forward;
    }

    public override bool init(GameObject obj, XmlElement xmlData, GameObject parent)
    {
        if (!base.init(obj, xmlData, parent))
        {
            return false;
        }
        m_CenterObj = new GameObject(obj.name + "CenterObj");
        m_CenterObj.transform.parent = obj.transform.parent;
        m_CenterObj.transform.position = m_Parent.transform.position;
        m_CenterObj.transform.forward = m_Parent.transform.forward;

        obj.transform.parent = m_CenterObj.transform;
        return true;
    }

    public override void destory()
    {
        if (m_CenterObj != null)
        {
            m_Object.transform.parent = m_CenterObj.transform.parent;
            GameObject.Destroy(m_CenterObj);
        }
        base.destory();
    }
}

class FlyerMove : FlyerPlug
{
    MovePath m_Path;

    string m_PathName;

    /// <summary>
    /// 数据存储
    /// </summary>
    XmlElement m_XmlData;
    public FlyerMove()
    {}

    public override bool init(Flyer flyer, XmlElement xmlData)
    {
        if (!base.init(flyer, xmlData))
        {
            return false;
        }
        return true;
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }


        m_PathName = xmlData.GetAttribute("pathName");
        // The element is kept because the path is created and initialised on every begin, not at
        // load time.
        m_XmlData = xmlData;
        return true;
    }


    public override void Update()
    {
        base.Update();
        if (!isActive())
        {
            return;
        }
        if (m_Path != null)
        {
            m_Path.update();
        }
    }

    public override void begin()
    {
        base.begin();
        if (m_Path != null)
        {
            m_Path.destory();
            m_Path = null;
        }

        m_Path = Helper.createObjectByString(m_PathName) as MovePath;
        // A null result, or an object that is not a MovePath, leaves m_Path null and the flyer
        // does not move.
        if (m_Path == null)
        {
            Helper.LogError("flyer path create error,path name not exists=" + m_PathName);
            return;
        }
        m_Path.init(flyerObj, m_XmlData, m_OwnerFlyer.parent);
    }

    protected override void end()
    {
        if (m_Path != null)
        {
            m_Path.destory();
            m_Path = null;
        }
        base.end();
    }

    public override void OnDestroy()
    {
        if (m_Path != null)
        {
            m_Path.destory();
            m_Path = null;
        }
        base.OnDestroy();
    }

    public override void clone(FlyerPlug source)
    {
        base.clone(source);
        FlyerMove obj = source as FlyerMove;
        // m_Path is shared by reference with the source until this plug's begin replaces it.
        m_Path = obj.m_Path;
        m_PathName = obj.m_PathName;
        m_XmlData = obj.m_XmlData;
    }

}
