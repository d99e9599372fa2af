/*
 * Builds AI states from AiStateType values and provides their shared base class. The factory maps
 * any type in the inclusive skill range to AiSkill and other listed types to their state classes,
 * with Alert reusing AiIdle; any other type gives null. AiStateBase keeps the owner and the
 * default XML, reads the cd, and records the begin time that AiStateMachine compares against cd.
 */
using System;
using FallenTitan;
using UnityEngine;
using System.Xml;

/// <summary>
/// AI状态机建造工厂
/// </summary>
public class AiStateFactory
{
    public AiStateFactory()
    {

    }

    public static AiStateBase createAiState(AiStateType type) 
    {
        // Checked before the switch, so a value in the skill range never reaches the cases below.
        if (type <= AiStateType.AST_SkillEnd && type >= AiStateType.AST_SkillBegin)
        {
            return new AiSkill(type);
        }

        switch (type)
        {
            case AiStateType.AST_NoAction:
                {
                    return new AiNoAction(type);
                }
            case AiStateType.AST_Idle:
                {
                    return new AiIdle(type);
                }
            case AiStateType.AST_Attack:
                {
                    return new AiAttack(type);
                }
            case AiStateType.AST_Track:
                {
                    return new AiTrackTarget(type);
                }
            case AiStateType.AST_WalkTrack:
                {
                    return new AiTrackTargetWalk(type);
                }
            case AiStateType.AST_Escape:
                {
                    return new AiEscape(type);
                }
            case AiStateType.AST_Alert:
                {
                    return new AiIdle(type);
                }
            case AiStateType.AST_ComboAttack:
                {
                    return new AiComboAttack(type);
                }
            case AiStateType.AST_WalkBack:
                {
                    return new AiWalkBack(type);
                }
            case AiStateType.AST_RunRandom:
                {
                    return new AiRandomRun(type);
                }
            case AiStateType.AST_WalkRandom:
                {
                    return new AiRandomWalk(type);
                }
        }

        return null;
    }
}

/// <summary>
/// AI活动状态基类
/// </summary>
public class AiStateBase : State
{
    protected Character m_Owner;
    /// <summary>
    /// The state's own XML element; subclasses fall back to it when refreshAttribute is given no
    /// override element.
    /// </summary>
    protected XmlElement m_DefualtAttri;

    /// <summary>
    ///  该状态执行cd
    /// </summary>
    float m_Cd = 0;

    /// <summary>
    ///  状态开始时间
    /// </summary>
    float m_LastBeginTime = 0;

    /// <summary>
    ///  构造函数
    /// </summary>
    /// <param name="type">状态类型</param>
    public AiStateBase(AiStateType type)
        : base((int)type)
    {

    }

    /// <summary>
    /// 进行初始化
    /// </summary>
    /// <param name="owner">状态的拥有者</param>
    /// <param name="data">初始化状态xml数据</param>
    public void init(Character owner, XmlElement data)
    {
        m_Owner = owner;

        // With no data there are no defaults and no cd, and refreshAttribute is not called, so
        // subclass fields keep their initial values.
        if (data == null)
        {
            return;
        }

        m_DefualtAttri = data;

        // Runs the subclass override with no override element, so the XML defaults are applied
        // once at setup.
        refreshAttribute(null);

        //取执行cd数值
        if(data.HasAttribute("cd")) {
            m_Cd= Convert.ToSingle(data.GetAttribute("cd"));
        }

    }

    /// <summary>
    /// 刷新属性
    /// </summary>
    /// <param name="tempData"></param>
    public virtual void refreshAttribute(XmlElement tempData)
    {
        if (m_DefualtAttri == null && tempData == null)
        {
            return;
        }

    }

    public override void update()
    {
    }

    public override void end()
    {
    }

    public override void begin()
    {
        // Subclasses that override begin need to call this, since gotoState measures cd from this
        // time.
        m_LastBeginTime = Time.time;
    }

    public float cd
    {
        get { return m_Cd; }
        set { m_Cd = value; }
    }

    public float lastBeginTime
    {
        get { return m_LastBeginTime; }
    }
}
