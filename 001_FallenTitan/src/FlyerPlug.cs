/*
 * Base for flyer plugs. init stores the owning flyer and reads the timing, an optional trigger
 * moment and the first param child, which subclasses parse in loadParam. begin marks the plug
 * active and enables the component; Update then adds frame time and calls end once the keep time
 * is reached. end disables the plug and leaves it in the actioned state. clone copies timing and
 * state from another plug but takes the owning Flyer from its own GameObject.
 */
using UnityEngine;
using System.Xml;
using FallenTitan;

//Flyer的Plug
//Plug是个组件。
//每个类都表示Plug的一种功能，如飞行、特效 ，以及计算等
//主 要功能
//1、对象Active时开始
public class FlyerPlug : MonoBehaviour
{

    protected float m_BeginTime;
    protected float m_CurrentTime;
    /// <summary>
    /// Duration from begin to end; 0 means Update never ends the plug on time.
    /// </summary>
    protected float m_KeepTime;
    protected Flyer m_OwnerFlyer;
    public PlugState m_State;
    FlyerMoment m_TriggerMoment;
    
    protected FlyerPlug()
    {
    }

    virtual public void unprepare() { }
    virtual public bool init(Flyer flyer,XmlElement xmlData)
    {
        m_OwnerFlyer = flyer;
        return loadXml(xmlData);
    }

    protected bool loadXml(XmlElement xmlData)
    {
        if (xmlData.HasAttribute("beginTime"))
        {
            m_BeginTime = System.Convert.ToSingle(xmlData.GetAttribute("beginTime"));
        }
        if (xmlData.HasAttribute("endTime"))
        {
            float endTime = System.Convert.ToSingle(xmlData.GetAttribute("endTime"));
            // beginTime is read first, so keepTime is relative to it: beginTime 0.5 and endTime
            // 2.0 give 1.5, and an endTime equal to beginTime gives no time limit.
            m_KeepTime = endTime - m_BeginTime;
        }
        if (xmlData.HasAttribute("triggerMoment"))
        {
            m_TriggerMoment = (FlyerMoment)System.Enum.Parse(typeof(FlyerMoment),xmlData.GetAttribute("triggerMoment"));
            m_OwnerFlyer.registerFlyerMomentData(m_TriggerMoment, this);
        }
     
        foreach (XmlNode node in xmlData.ChildNodes)
        {
            if (node.Name == "param")
            {
                // Only the first param child is handed to loadParam, and its result becomes the
                // result of the whole load.
                return loadParam(node as XmlElement);
            }
        }
        return true;
    }
    virtual public bool onlySelfControl { get { return false; } }
    public bool beginAble()
    {
        // Self-controlled plugs may begin only while their owner is controlling; with no owner
        // they may always begin.
        if (onlySelfControl)
        {
            if (owner != null)
            {
                if (!owner.controling)
                    return false;
            }
        }
        return true;
    }

    virtual protected bool loadParam(XmlElement xmlData)
    {
        return true;
    }
    virtual public void begin()
    {

        m_State = PlugState.SPS_Active;
        m_CurrentTime = 0.0f;
        this.enabled = true;
    }
    virtual protected void end()
    {
        this.enabled = false;
        m_State = PlugState.SPS_Actioned;
    }

    
    virtual public void Update()
    {
        if (state != PlugState.SPS_Active)
            return;
        
        m_CurrentTime += Time.deltaTime;
        if (m_KeepTime != 0)
            if (m_CurrentTime >= m_KeepTime)
                end();
    }

    virtual public void registerFlyer() { }
    virtual public void OnDestroy(){ }
    public float beginTime { get { return m_BeginTime; }  }
    public float endTime { get { if (m_KeepTime != 0) return m_BeginTime+m_KeepTime; return 0; } }
    public PlugState state
    {
        get { return m_State; }
        set { m_State = value; }
    }

    protected Character owner
    {
        get { return m_OwnerFlyer.owner; }
    }

    protected GameObject flyerObj
    {
        get { return m_OwnerFlyer.obj; }
    }

    public  bool isActive() { return (m_State == PlugState.SPS_Active); }

    public FlyerMoment  triggerMoment
    {
         get { return m_TriggerMoment; }
    }


    public virtual void clone(FlyerPlug source)
    {
        m_BeginTime = source.m_BeginTime;
        m_CurrentTime= source.m_CurrentTime;
        m_KeepTime = source.m_KeepTime ;
        // Requires a Flyer component on this GameObject; the source's flyer is not reused.
        m_OwnerFlyer = gameObject.GetComponent<Flyer>();
        m_State = source.m_State;
        m_TriggerMoment = source.m_TriggerMoment;
 
    }
}
