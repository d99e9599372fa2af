/*
 * Detects hits by shape. loadParam builds a ScopeParam from XML, shifts it and fills gaps from the
 * owner's height, and sets up a ScopeJudge using the shape class named by scopeName, attached to
 * the owner's object. begin, Update and end start, tick and stop the judge, and confirmed hits go
 * to the skill's judgeHit. owner must already be set when loadParam runs.
 */
using System;
using UnityEngine;
using System.Xml;
using FallenTitan;

public class ScopeHitJudge : SkillPlug
{
    private ScopeJudge m_HitJudge = null;

    public ScopeHitJudge()
    {        
        m_HitJudge = new ScopeJudge(hitCallBack);
    }

    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        if (xmlData.HasAttribute("hitSpace"))
        {
            float hitSpace = 0.12f;
            hitSpace = Convert.ToSingle(xmlData.GetAttribute("hitSpace"));
            m_HitJudge.setHitSpace(hitSpace);
        }
        if (xmlData.HasAttribute("hitCount"))
        {
            int hitCount = 1;
            hitCount = Convert.ToInt32(xmlData.GetAttribute("hitCount"));
            m_HitJudge.setHitCount(hitCount);
        }

        string scopeName = xmlData.GetAttribute("scopeName");
        ScopeParam scopeParam = new ScopeParam();
        scopeParam.loadXmlParam(xmlData);
        //增加角色高度，便于写技能配置
        scopeParam.m_Offset += new Vector3(0,owner.height/2,0);
        scopeParam.m_Offset.z +=scopeParam.m_Long/2;
        //只进行一次高度设置
        if (scopeParam.m_Height == 0)
        {
            scopeParam.m_Height = owner.height;
        }
        if (scopeParam.m_Radius==0)
        {
            scopeParam.m_Radius = owner.height/2;
        }
        m_HitJudge.setupScope(scopeName, scopeParam, owner.obj);

        return true;
    }

    private void hitCallBack(Character ch)
    {
        m_OwnerSkill.judgeHit(ch);
    }


    public override void Update()
    {
        base.Update();
        m_HitJudge.update();
    }

    public override void begin()
    {        
        base.begin();
        m_HitJudge.start();
    }

    protected override void end()
    {
        m_HitJudge.stop();
        base.end();
    }
}
