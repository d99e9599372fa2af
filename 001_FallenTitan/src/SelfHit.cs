/*
 * Drives a SelfHitJudge bound to the owner and forwards its hits to the skill's judgeHit. The plug
 * starts only when the owner is controlling, and Update ticks the judge only while active.
 */
using System;
using UnityEngine;
using System.Xml;

class SelfHit : SkillPlug 
{
    private SelfHitJudge m_HitJudge = null;

    public SelfHit()
    {
    }

    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }
        //设置打中目标的回调
        if (m_HitJudge == null)
        {
            // Built here only if loadParam has not already made one, so spacing and count set in
            // loadParam are kept.
            m_HitJudge = new SelfHitJudge(hitCallBack, owner);
        }        
        return true;
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        // Each load creates a fresh judge, replacing any earlier one together with its settings.
        m_HitJudge = new SelfHitJudge(hitCallBack, owner);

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

        return true;
    }

    private void hitCallBack(Character ch)
    {
        m_OwnerSkill.judgeHit(ch);
    }

    
    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    public override void Update()
    {
        base.Update();
        if (!isActive())
        {
            return;
        }
        m_HitJudge.update();
    }

    public override void begin()
    {
        // When the owner isn't controlling, both base.begin and the judge's start are skipped.
        if (!owner.controling)
        {
            return;
        }  
        base.begin();
        m_HitJudge.start();
    }

    protected override void end()
    {
        m_HitJudge.stop();

        base.end();
    }
}
