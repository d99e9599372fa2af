/*
 * Base component for skill plugs. Skill.parseXml calls init, which stores the owning skill, reads
 * shared timing, buff conditions and an optional trigger moment, then hands the first param child
 * to the subclass's loadParam. In each cast, Skill.start calls onSkillStart to reset the state to
 * UnAction. Skill then begins the plug by time or by moment after checking beginAble, Update
 * counts scaled time until the keep time ends it, and Skill.end calls onSkillEnd to end plugs
 * still active. The component stays disabled except between begin and end, so Unity runs its
 * Update only then.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class SkillPlug:MonoBehaviour
{
    protected float m_BeginTime;			    //开始时间
    protected float m_CurrentTime;
    protected float m_KeepTime;                 //持续时间
    protected Skill m_OwnerSkill;               //拥有它的技能
    public PlugState m_State;
    private FlyerMoment m_TriggerMoment;        //触发时刻
    private List<int> m_NeedBuff = new List<int>(); //需要条件

    public virtual bool init(Skill skill,XmlElement xmlData)
    {
        m_OwnerSkill = skill;
        this.enabled = false;
        // m_OwnerSkill is set before loadXml because a triggerMoment registers the plug with it.
        return loadXml(xmlData);
    }

    /// <summary>
    /// Plugs with onlySelfControl begin only while the owner is controling; a null owner skips that
    /// check. Every id in needBuff must be a buff the owner has, and an empty list always passes.
    /// </summary>
    public bool beginAble()
    {
        //对特定的控制进程进行控制
        if (onlySelfControl && owner != null && !owner.controling)
        {
            return false;
        }

        if (m_NeedBuff.Count==0)
        {
            return true;
        }
        foreach (int buff in m_NeedBuff)
        {
            if (!owner.hasBuff(buff))
            {
                return false;
            }
        }
        return true;
    }

    protected bool loadXml(XmlElement xmlData)
    {
        if (xmlData.HasAttribute("beginTime"))
        {
            // Times are divided by the global animation speed-up. Example: beginTime 0.6 with
            // p_AnimSpeedUp 2 becomes 0.3.
            m_BeginTime = System.Convert.ToSingle(xmlData.GetAttribute("beginTime")) * (1.0f / ZalveFen.GTResourceManager.p_AnimSpeedUp);
        }
        if (xmlData.HasAttribute("endTime"))
        {
            // beginTime must already be parsed, since the keep time is endTime minus beginTime.
            // Example: 0.3 and 1.0 give 0.7. Equal times give 0, which means no end limit.
            float endTime = System.Convert.ToSingle(xmlData.GetAttribute("endTime")) * (1.0f / ZalveFen.GTResourceManager.p_AnimSpeedUp);
            m_KeepTime = endTime - m_BeginTime;
        }
        if (xmlData.HasAttribute("needBuff"))
        {
            string needBuff = xmlData.GetAttribute("needBuff");
            string[] needBuffId = needBuff.Split(new string[] { "," }, StringSplitOptions.None);
            foreach (string id in needBuffId)
            {
                m_NeedBuff.Add(Convert.ToInt32(id));
            }
        }
        if (xmlData.HasAttribute("triggerMoment"))
        {
            m_TriggerMoment = (FlyerMoment)Enum.Parse(typeof(FlyerMoment), xmlData.GetAttribute("triggerMoment"));
            m_OwnerSkill.registerSkillMomentData(m_TriggerMoment,this);
        }

        // Only the first param child goes to loadParam, and its result decides init. Without one,
        // loadParam is never called and subclass fields keep their initial values.
        foreach (XmlNode data in xmlData.ChildNodes)
        {
            if (data.Name == "param")
            {
                return loadParam(data as XmlElement);
            }
        }
        return true;
    }

    protected virtual bool loadParam(XmlElement xmlData)
    {
        return true;
    }

    public virtual void begin()
    {
        this.enabled = true;
        m_State = PlugState.SPS_Active;
        m_CurrentTime = 0;
    }

    protected virtual void end()
    {
        m_State = PlugState.SPS_Actioned;
        this.enabled = false;
    }

    public virtual void Update()
    {
        if (state != PlugState.SPS_Active)
        {
            return;
        }
        // Uses the same motionSpeed scaling as Skill.Update. A keep time of 0 leaves the plug
        // active until a subclass or onSkillEnd ends it.
        m_CurrentTime += Time.deltaTime * owner.motionSpeed;
        if (m_KeepTime != 0 && m_CurrentTime >= m_KeepTime)
        {
            end();
        }
    }

    public virtual void onSkillStart()
    {
        m_State = PlugState.SPS_UnAction;
    }

    public virtual void onSkillEnd()
    {
        if (isActive())
        {
            end();
        }
    }

    public virtual void onDestory(bool immediate)
    {
       
    }

    public float beginTime
    {
        get { return m_BeginTime; }
    }

    public float endTime
    {
        // 0 stands for no end, and Skill's window test reads it that way.
        get
        {
            if (m_KeepTime != 0)
            {
                return m_BeginTime + m_KeepTime;
            }
            return 0; 
        }
    }

    public FlyerMoment triggerMoment
    {
        get { return m_TriggerMoment; }
    }

    public PlugState state
    {
        get { return m_State; }
        // The public setter lets Skill mark a plug Actioned when beginAble fails.
        set { m_State = value; }
    }
    protected Character owner
    {
        get { return m_OwnerSkill.owner; }
    }

    public  bool isActive()
    {
        return m_State == PlugState.SPS_Active;
    }

    public virtual bool onlySelfControl
    {
        get { return false; }
    }
};
