/*
 * Decides hit outcomes for a flyer. init registers onHitJudge for the FM_JudgeHit moment, and
 * loadParam builds a HiteCalculater from the skill id, part id and level flag. Each judged
 * character that the calculator accepts is passed on to the flyer's hit.
 */
using System;
using System.Xml;
using UnityEngine;
using FallenTitan;

public class FlyerDamageCalculate : FlyerPlug
{
    HiteCalculater m_Damage = null;

    public FlyerDamageCalculate()
    { }
    public override bool init(Flyer flyer, XmlElement xmlData)
    {
        if (!base.init(flyer, xmlData))
        {
            return false;
        }
        registerFlyer();
        return true;
    }

    public override void registerFlyer()
    {
        m_OwnerFlyer.registerFlyerPlugData(FlyerMoment.FM_JudgeHit, onHitJudge);
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        // skillId is required: a missing attribute reads as an empty string, which Convert.ToInt32
        // rejects.
        int skillId = Convert.ToInt32(xmlData.GetAttribute("skillId"));
        int skillPartId = 0;
        if (xmlData.HasAttribute("partId"))
        {
            skillPartId = Convert.ToInt32(xmlData.GetAttribute("partId"));
        }
        bool useLv = false;
        if (xmlData.HasAttribute("useLv"))
        {
            useLv = Convert.ToBoolean(xmlData.GetAttribute("useLv"));
        }
        m_Damage = new HiteCalculater(owner, flyerObj, skillId, skillPartId, useLv);
        return true;
    }

    public void onHitJudge(Character beHit)
    {
        if(!isActive())
        {
            return;
        }
        if (m_Damage.onHit(beHit))
        {
            m_OwnerFlyer.hit(beHit);
        }
    }
    public override bool onlySelfControl
    {
        get { return true; }
    }

    public override void clone(FlyerPlug source)
    {
        base.clone(source);
        FlyerDamageCalculate obj = source as FlyerDamageCalculate;
        // The clone gets its own calculator, built from the source's but bound to this plug's
        // owner and flyer object.
        m_Damage = new HiteCalculater(owner, flyerObj, obj.m_Damage);
    }
}
