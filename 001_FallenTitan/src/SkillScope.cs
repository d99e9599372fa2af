/*
 * Hit shapes for scope judging. ScopeParam holds the size and offset loaded from XML, and
 * SkillScope keeps the attach object and offset and converts a target into the attacker's local
 * space. BoxScope, BallScope and CylindricalScope each test that local vector against their own
 * size. The base isInScope returns false, so only subclasses match. Each clone casts source to its
 * own type, so source must be of the same type.
 */
using System;
using UnityEngine;
using System.Xml;

//技能作用域参数
public class ScopeParam
{
    /// <summary>
    /// Attributes missing from the XML leave their field at its prior value, which is zero for a
    /// new instance.
    /// </summary>
    public Vector3 m_Offset = Vector3.zero;
    public float m_Long;
    public float m_Width;
    public float m_Height;
    public float m_Radius;

    public ScopeParam()
    {
        
    }
    public void loadXmlParam(XmlElement xmlData)
    {
        if (xmlData.HasAttribute("offset"))
        {
           m_Offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));            
        }
        if (xmlData.HasAttribute("long"))
        {
            m_Long = Convert.ToSingle(xmlData.GetAttribute("long"));
        }
        if (xmlData.HasAttribute("width"))
        {
            m_Width = Convert.ToSingle(xmlData.GetAttribute("width"));
        }
        if (xmlData.HasAttribute("height"))
        {
            m_Height = Convert.ToSingle(xmlData.GetAttribute("height"));
        }
        if (xmlData.HasAttribute("radius"))
        {
            m_Radius = Convert.ToSingle(xmlData.GetAttribute("radius"));
        }
    }
}

public class SkillScope
{
    //作用域的偏移是相对于attachObj的，也就是作用域相对于，这个gameobject的局部世界
    protected GameObject m_AttachObj;
    protected Vector3 m_Offset = Vector3.zero;


    public SkillScope()
    { 
    }

    public virtual bool isInScope(Character ch)
    {
        return false;
    }

    public virtual bool loadParam(ScopeParam param,GameObject obj)
    {
        m_AttachObj = obj;
        m_Offset = param.m_Offset;
        return true;
    }


    /// <summary>
    /// Moves the target's center into the attach object's local space and subtracts the scope
    /// origin. It then shortens the vector by the target's radius. For example, a target 5 ahead on
    /// z with radius 1 gives (0,0,4). If the target is closer than its radius, the length turns
    /// negative and the vector flips direction.
    /// </summary>
    protected Vector3 getJudgeVector(Vector3 offsetOrigin,Character toCh)
    {
        //求出目标的对象的世界位置相对于攻击方的局部矩阵的局部坐标
        Vector3 po = m_AttachObj.transform.InverseTransformPoint(toCh.center);

        Vector3 vd = po - offsetOrigin;
        //得到从作用域原点到对象边界的一个向量，此向量要求肯定在目标对象的边界内，
        //将其转换到攻击方的局部矩阵
        po = vd.normalized * (vd.magnitude - toCh.radius);
        return po;
    }

    public virtual void stop()
    {

    }

    public virtual void clone(GameObject attachObj, SkillScope source)
    {
        m_AttachObj = attachObj;
        m_Offset    = source.m_Offset;
    }
}

public class BoxScope : SkillScope
{
    //测试，创建一个box显示
    private BoxCollider m_ScopeShow = null;
    private Vector3 m_Size;

    public BoxScope()
            : base()
    { 
    }

    public override bool isInScope(Character ch)
    {
        
        Vector3 p = Vector3.zero;            
        //添加一个偏移量
        p += m_Offset;
        Vector3 po = getJudgeVector(p, ch);

        // Local x, y and z are matched against width, height and long. The box is centred on
        // m_Offset.
        if (Math.Abs(po.x) <= m_Size.x / 2
            && Math.Abs(po.y) <= m_Size.y / 2
            && Math.Abs(po.z) <= m_Size.z / 2
            )
        {
            return true;
        }
        return false;
    }
    
    //停止作用
    public override void stop()
    {
        base.stop();
    }

    public override bool loadParam(ScopeParam param,GameObject obj)
    {
        if (!base.loadParam(param,obj))
        {
            return false;
        }
        float lon = param.m_Long;
        float wid = param.m_Width;
        float hei = param.m_Height;
        m_Size = new Vector3(wid, hei, lon);
        // The box centre moves forward half its length so that it extends along +z from the
        // offset. clone copies the already shifted offset, so it does not shift again.
        m_Offset.z += m_Size.z / 2;
        return true;
    }

    public override void clone(GameObject attachObj, SkillScope source)
    {
        base.clone(attachObj,source);
        BoxScope bSource = source as BoxScope;
        m_Size = bSource.m_Size;
    }
}

public class BallScope : SkillScope
{
    private float m_Radius = 0;
    public BallScope()
        : base()
    { 
    }

    public override bool isInScope(Character ch)
    {
        //作用范围测试原点
        Vector3 p = Vector3.zero;
        p += m_Offset;
        Vector3 po = getJudgeVector(p, ch);
        // The target counts when its shortened vector fits within the radius, that is, when its
        // sphere reaches into the ball.
        if (po.magnitude <= m_Radius)
        {
            return true;
        }
        return false;
    }

    public override bool loadParam(ScopeParam param,GameObject obj)
    {
        if (!base.loadParam(param,obj))
        {
            return false;
        }
        m_Radius = param.m_Radius;
        return true;
    }

    public override void clone(GameObject attachObj, SkillScope source)
    {
        base.clone(attachObj, source);
        BallScope bSource = source as BallScope;
        m_Radius = bSource.m_Radius;
    }
}

//圆柱形skope
public class CylindricalScope : SkillScope
{
    private float m_Radius = 0;
    private float m_Height = 0;
    
    public CylindricalScope()
        : base()
    { 
    }

    public override bool isInScope(Character ch)
    {
        Vector3 p = Vector3.zero;

        p += m_Offset;
        Vector3 po = getJudgeVector(p, ch);
        //圆柱形的判定有些特殊
        if ( Math.Abs(po.y)> m_Height/2)        
        {
            return false;
        }
        Vector2 vp = new Vector2(po.x,po.z);
        if (vp.magnitude > m_Radius)
        {
            return false;
        }
        return true;
    }

    public override bool loadParam(ScopeParam param,GameObject obj)
    {
        if (!base.loadParam(param,obj))
        {
            return false;
        }

        m_Radius = param.m_Radius;
        m_Height = param.m_Height;        
        return true;
    }

    public override void clone(GameObject attachObj, SkillScope source)
    {
        base.clone(attachObj, source);
        CylindricalScope cSource = source as CylindricalScope;
        m_Radius = cSource.m_Radius;
        m_Height = cSource.m_Height;
    }
}
