/*
 * Two waiting states: on entry they stop the owner, then update counts frame time and moves the AI
 * to its next state once the duration has passed.
 */
using UnityEngine;
using System;
using System.Xml;

/// <summary>
///  静止状态
/// </summary>
class AiIdle : AiStateBase
{
    float m_CurrentTime;

    /// <summary>
    /// 状态持续时间
    /// </summary>
    float m_StateChangeTime = 0.5f;

    public AiIdle(AiStateType type) : base(type)
    {
    }

    public override void begin()
    {
        base.begin();

        m_Owner.stop();

        m_CurrentTime = 0;

        //取随机值处理
        if(m_StateChangeTime == 0) {
            // The random value is stored in the field, so later entries reuse it until
            // refreshAttribute sets it back to 0.
            m_StateChangeTime = UnityEngine.Random.Range(0f,0.7f);
        }
    }
    public override void refreshAttribute(XmlElement tempData)
    {
        base.refreshAttribute(tempData);

        // Reset first: if neither the override element nor the defaults has a time attribute, the
        // value stays 0 and begin replaces it with a random duration from 0 to 0.7 seconds.
        m_StateChangeTime = 0;

        if (tempData != null)
        {
            if (tempData.HasAttribute("time"))
            {
                m_StateChangeTime =Convert.ToSingle( tempData.GetAttribute("time"));
            }
            else
            {
                if (m_DefualtAttri != null && m_DefualtAttri.HasAttribute("time"))
                {
                    m_StateChangeTime = Convert.ToSingle( m_DefualtAttri.GetAttribute("time"));
                }
            }
        }
        else
        {
            if (m_DefualtAttri != null && m_DefualtAttri.HasAttribute("time"))
            {
                m_StateChangeTime = Convert.ToSingle(m_DefualtAttri.GetAttribute("time"));
            }
        }

    }

    //更新
    public override void update()
    {
        base.update();

        m_CurrentTime += Time.deltaTime;

        if (m_CurrentTime >= m_StateChangeTime)
        {
            m_Owner.ai.gotoNextState();
            m_CurrentTime = 0;
        }
    }
}

/// <summary>
/// Has no refreshAttribute override, so its duration stays 0.5 seconds whatever the XML says.
/// </summary>
class AiNoAction : AiStateBase
{
    float m_CurrentTime;

    /// <summary>
    /// 状态持续时间
    /// </summary>
    float m_StateChangeTime = 0.5f;

    public AiNoAction(AiStateType type)
        : base(type)
    {
    }

    public override void begin()
    {
        base.begin();

        m_Owner.stop();

        m_CurrentTime = 0;

        //取随机值处理
        if (m_StateChangeTime == 0)
        {
            m_StateChangeTime = UnityEngine.Random.Range(0f,0.7f);
        }
    }


    //更新
    public override void update()
    {
        base.update();

        m_CurrentTime += Time.deltaTime;

        if (m_CurrentTime >= m_StateChangeTime)
        {
            m_Owner.ai.gotoNextState();
            m_CurrentTime = 0;
        }
    }
}
