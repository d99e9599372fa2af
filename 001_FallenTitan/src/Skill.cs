//============================================================
// @brief   技能脚本。脚本件组成
//============================================================
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Per-skill component that owns its plug components and keeps the skill's elapsed time in m_Time.
/// It starts plugs either by time in Update or by named moments (start, end, hit checks,
/// collisions) through onMomentTrigger.
/// </summary>
public class Skill : MonoBehaviour 
{    
    /// <summary>
    /// Plugs that were created and initialized without error, in XML child order. Update, start,
    /// end and destory walk this list.
    /// </summary>
    private List<SkillPlug> m_Plugs = default(List<SkillPlug>);
    private float m_Time;               //技能经过时间   
    private Character m_Owner;
    private string m_Name;
    private RoleMotionType m_Motion;
    private float m_KeepTime;
    /// <summary>
    /// Callbacks that plugs register through registerSkillPlugData, keyed by moment.
    /// onMomentTrigger runs them before the moment plugs.
    /// </summary>
    Dictionary<FlyerMoment, List<delSkillPlugCallBack>> m_SkillPlugsData;
    /// <summary>
    /// Plugs whose triggerMoment attribute named this moment. SkillPlug.loadXml fills it while
    /// parseXml is running.
    /// </summary>
    Dictionary<FlyerMoment,List<SkillPlug>> m_SkillMonentData;

    /// <summary>
    /// Must run before any other member is used: it creates the three collections that parseXml and
    /// each plug's init fill. m_Owner is set first because parseXml reads owner for the skill
    /// checks.
    /// </summary>
    public void init(Character character,XmlElement xmlData)
	{
        m_Owner = character;
        m_Plugs = new List<SkillPlug>();
        m_SkillPlugsData = new Dictionary<FlyerMoment, List<delSkillPlugCallBack>>();
        m_SkillMonentData = new Dictionary<FlyerMoment, List<SkillPlug>>();
        parseXml(xmlData);

        // A skill whose motion stays at the enum's default value registers no animation events, so
        // something else must call its start and end. destory removes the same two events under
        // the same condition.
        if (m_Motion != default(RoleMotionType))
        {
            AnimControler acont = character.getAnim();
            acont.addAnimEvent(m_Motion, 0.0f, new MotionEventDelegate(this.start));
            acont.addAnimEvent(m_Motion, -1.0f, new MotionEventDelegate(this.end));
        }
	}

    /// <summary>
    /// Plug types kept only when the owner is the local player instance; for any other owner they
    /// are destroyed right after being added.
    /// </summary>
    private static Type[] s_LocalPlayerPlug = new Type[]{ typeof(NewVibrationPlug), typeof(VibrationPlug)};
    private void parseXml(XmlElement xmlData)
    {
        m_Name = xmlData.GetAttribute("name");
        if (xmlData.HasAttribute("motion"))
        {
            m_Motion = (RoleMotionType)Enum.Parse(typeof(RoleMotionType), xmlData.GetAttribute("motion"));
        }
        if (xmlData.HasAttribute("keepTime"))
        {
            m_KeepTime = Convert.ToSingle(xmlData.GetAttribute("keepTime"));
        }
        //解析具体plug
        foreach (XmlNode cmd in xmlData.ChildNodes)
        {
            XmlElement element = cmd as XmlElement;
            if (element == null)
            {
                continue;
            }
            // The name attribute is the component type name handed to AddComponent below.
            string function = element.GetAttribute("name");

            bool isNeedSkill = true;
            //根据配置，决定加载哪些技能
            if (element.HasAttribute("needSkill"))
            {
                string needSkill = element.GetAttribute("needSkill");
                // needSkill requires every listed id to be a skill the owner has; one miss skips
                // this plug. Example: "101,102" with the owner holding only 101 skips it. Each
                // piece goes through Convert.ToInt32, so an empty piece such as in "101,,102"
                // throws.
                string[] needSkillId = needSkill.Split(new string[] { "," }, StringSplitOptions.None);
                foreach (string id in needSkillId)
                {
                    if (!owner.hasSkill(Convert.ToInt32(id)))
                    {
                        isNeedSkill = false;
                        break;
                    }
                }

                if (!isNeedSkill)
                {
                    continue;
                }
            }

            if (element.HasAttribute("withoutSkill"))
            {
                // withoutSkill works the other way: if the owner has any listed id, the plug is
                // skipped.
                string withoutSkill = element.GetAttribute("withoutSkill");
                string[] withoutSkillId = withoutSkill.Split(new string[] { "," }, StringSplitOptions.None);
                foreach (string id in withoutSkillId)
                {
                    if (owner.hasSkill(Convert.ToInt32(id)))
                    {
                        isNeedSkill = false;
                        break;
                    }
                }

                if (!isNeedSkill)
                {
                    continue;
                }
            }
            
            // The as cast yields null when no SkillPlug comes back for this name.
            SkillPlug plug = this.gameObject.AddComponent(function) as SkillPlug;
            if(plug == null)
            {
                Helper.LogError("skill plug create errorplug name=" + function + ",skillName=" + m_Name + ",typeId=" +m_Owner.typeId);
                continue;
            }
            // Only plug types listed in s_LocalPlayerPlug are checked here; every other plug type
            // is kept whatever the owner.
            if (Array.Exists<Type>( s_LocalPlayerPlug, t=>plug.GetType()==t) && owner != FallenTitan.FTPlayerLocal.Instance())
            {
                UnityEngine.Object.Destroy(plug);
                continue;
            }

            // plug.init reads timing and parameters. On failure the plug is kept out of m_Plugs,
            // so Update, start and end never touch it.
            if (!plug.init(this,element))
            {
                Helper.LogError("skill plug init error,skillName=" + m_Name + ",plugType=" + plug.GetType());
                continue;
            }

            m_Plugs.Add(plug);
        }
    }

   
    public void judgeHit(Character toRole)
    {
        // judgeHit and hit only forward to onMomentTrigger. An FM_JudgeHit callback such as
        // StaticDamageCalculate.onJudgeHit may in turn call hit.
        onMomentTrigger(FlyerMoment.FM_JudgeHit, toRole);
    }

    public void hit(Character toRole)
    {
        onMomentTrigger(FlyerMoment.FM_Hit, toRole);
    }

    private void onMomentTrigger(FlyerMoment moment, Character ch)
    {
        // FM_None marks time-driven plugs that Update starts, so it never fires as a moment.
        if (moment == FlyerMoment.FM_None)
            return;
        List<delSkillPlugCallBack> callBackList = null;
        m_SkillPlugsData.TryGetValue(moment, out callBackList);
        if (callBackList != null)
        {
            for (int i = 0; i < callBackList.Count;i++ )
            {
                // Callbacks run on every trigger of the moment, whatever the plug state; the
                // callee decides whether to act.
                callBackList[i](ch);
            }
                
        }
        List<SkillPlug> plugList = null;
        m_SkillMonentData.TryGetValue(moment, out plugList);
        if (plugList != null)
        {
            for (int i = 0; i < plugList.Count;i++)
            {
                SkillPlug skill = plugList[i];
                // Only plugs still UnAction in this cast qualify, so each moment plug begins at
                // most once between start calls.
                if (skill.state != PlugState.SPS_UnAction || skill.triggerMoment != moment)
                {
                    continue;
                }

                // Window test against m_Time. A beginTime of 0 means any time; otherwise m_Time
                // must have reached beginTime and, when endTime isn't 0, not passed it. Example:
                // with beginTime 0.5 and endTime 1.2, a hit at m_Time 0.8 begins the plug; one at
                // 0.3 or 1.5 does not, and the plug stays UnAction.
                if (skill.beginTime == 0
                    || m_Time >= skill.beginTime && skill.endTime == 0
                    || m_Time >= skill.beginTime && m_Time <= skill.endTime)
                {
                    if (skill.beginAble())
                    {
                        skill.begin();
                    }
                    else
                    {
                        // A plug that fails beginAble is marked Actioned and isn't retried in this
                        // cast.
                        skill.state = PlugState.SPS_Actioned;
                    }
                }
            }  
        }
    }
    /// <summary>
    /// Unhooks the two animation events added in init, passing delegates for the same methods and
    /// times. It then lets every plug in m_Plugs clean up.
    /// </summary>
    public void destory(bool immediate)
    {
        if (m_Motion != default(RoleMotionType) && m_Owner.getAnim() != null)
        {
            m_Owner.getAnim().removeAnimEvent(m_Motion, 0.0f, new MotionEventDelegate(this.start));
            m_Owner.getAnim().removeAnimEvent(m_Motion, -1.0f, new MotionEventDelegate(this.end));
        }
        for (int i = 0; i < m_Plugs.Count; i++)
        {
            m_Plugs[i].onDestory(immediate);
        }

    }
    public void onPhysicCollide(Character toRole)
    {
        onMomentTrigger(FlyerMoment.FM_PhysicCollide, toRole);
    }

    public void start(RoleMotionType motion, float time)
    {
        // Both are set because isActive requires the component enabled and the GameObject active.
        this.gameObject.SetActive(true);
        this.enabled = true;
        m_Time = 0;
        // Plugs are reset to UnAction first, so moment plugs that ran in the last cast begin again.
        for (int i = 0; i < m_Plugs.Count; i++)
        {
            m_Plugs[i].onSkillStart();
        }
        // With m_Time at 0, only moment plugs whose beginTime is 0 or below pass the window test
        // for FT_SKillBegin.
        onMomentTrigger(FlyerMoment.FT_SKillBegin, null);
    }

    public void end(RoleMotionType motion, float time)
    {
        // Disabling first stops Update, so the keep-time check can't call end again.
        this.enabled = false;
        this.gameObject.SetActive(false);
        // m_Time is zeroed before FM_SkillEnd fires, so here too only plugs with beginTime 0 or
        // below pass the window test.
        m_Time = 0;
        onMomentTrigger(FlyerMoment.FM_SkillEnd, null);
        // Plugs end after the FM_SkillEnd moment, so a plug begun by that moment that is still
        // active is ended here at once.
        for (int i = 0; i < m_Plugs.Count; i++)
        {
            m_Plugs[i].onSkillEnd();
        }
    }

    public void Update()
    {
        //时间刷新并执行指令集
        if (!isActive)
        {
            return;
        }
        // Elapsed time is scaled by the owner's motionSpeed, the same scale SkillPlug.Update uses
        // for its keep time.
        m_Time += Time.deltaTime*owner.motionSpeed;
        for (int i = 0; i != m_Plugs.Count; i++)
        {
            // A time-driven plug begins when its trigger is FM_None, it hasn't run in this cast
            // and beginTime is reached. Example: beginTime 0.3 at motionSpeed 1 and 60 frames per
            // second begins about 18 frames after start. A negative beginTime never starts on this
            // path.
            SkillPlug ins = m_Plugs[i];
            //2.开始的指令到时间，先执行
            if (ins.beginTime >= 0
                &&   ins.state==PlugState.SPS_UnAction
                && ins.triggerMoment == FlyerMoment.FM_None
                && m_Time >=ins.beginTime )
            {
                if (ins.beginAble())
                {
                    ins.begin();
                }
                else
                {
                    ins.state = PlugState.SPS_Actioned;
                }                     
            }
        }
        // An m_KeepTime above 0 gives the skill its own length; on reaching it, end runs with the
        // same arguments as the animation hook. Example: with keepTime 2, end fires on the first
        // frame where m_Time is 2 or more.
        if (m_KeepTime>0 && m_Time >= m_KeepTime)
        {
            end(m_Motion, -1.0f);
        }
    }
    
    public RoleMotionType motion
    {
        get { return m_Motion; }
    }
    public string name
    {
        get{return m_Name;}
    }
    public bool isActive
    {
        get {return this.enabled && this.gameObject.activeSelf; }
    }

    /// <summary>
    /// Appends the callback to the moment's list, creating the list on first use; null callbacks
    /// are ignored. Callbacks run in registration order.
    /// </summary>
    public void registerSkillPlugData(FlyerMoment moment, delSkillPlugCallBack callBack)
    {
        List<delSkillPlugCallBack> callBackList = null;
        m_SkillPlugsData.TryGetValue(moment, out callBackList);
        if (callBack != null)
        {
            if (callBackList != null)
            {
                callBackList.Add(callBack);
                m_SkillPlugsData.Remove(moment);
                m_SkillPlugsData.Add(moment, callBackList);
            }
            else
            {
                callBackList = new List<delSkillPlugCallBack>();      
                callBackList.Add(callBack);          
                m_SkillPlugsData.Add(moment, callBackList);
            }
            
        }
    }
    /// <summary>
    /// Same scheme as registerSkillPlugData, but for moment plugs; a null plug is ignored.
    /// </summary>
    public void registerSkillMomentData(FlyerMoment moment, SkillPlug plug)
    {
        List<SkillPlug> plugsList = null;
        m_SkillMonentData.TryGetValue(moment, out plugsList);
        if (plug != null)
        {
            if (plugsList != null)
            {
                plugsList.Add(plug);
                m_SkillMonentData.Remove(moment);
                m_SkillMonentData.Add(moment, plugsList);
            }
            else
            {
                plugsList = new List<SkillPlug>();
                plugsList.Add(plug);
                m_SkillMonentData.Add(moment, plugsList);
            }
        }
    }

    public Character owner
    {
        get { return m_Owner; }
    }

    /// <summary>
    /// Signature for moment callbacks. The Character is the hit or collided role, or null for the
    /// begin and end moments.
    /// </summary>
    public delegate void delSkillPlugCallBack(Character ch);
};
