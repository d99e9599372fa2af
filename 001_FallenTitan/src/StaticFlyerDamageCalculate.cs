/*
 * Applies damage on the flyer's FM_JudgeHit moment. While the plug is active, onHitJudge asks a
 * HiteCalculater built from the param element, and when it accepts the hit, tells the flyer to hit
 * that character.
 */
using UnityEngine;
using FallenTitan;

public class StaticFlyerDamageCalculate : FlyerPlug
{
    HiteCalculater m_Damage;
    public StaticFlyerDamageCalculate()
    {
    }

    public override bool init(Flyer flyer, System.Xml.XmlElement xmlData)
    {
        if (!base.init(flyer, xmlData))
            return false;

        registerFlyer();

        return true;
    }

    public override bool onlySelfControl { get { return true; } }
    public override void registerFlyer()
    {
        m_OwnerFlyer.registerFlyerPlugData(FlyerMoment.FM_JudgeHit, this.onHitJudge);

    }
    protected override bool loadParam(System.Xml.XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        // Needs owner and flyerObj, so it relies on init having stored the flyer before loadXml.
        m_Damage = new HiteCalculater(owner, flyerObj,xmlData);

        return true;
    }

    public void onHitJudge(Character beHit)
    {
        if (!isActive())
            return;
        if (m_Damage.onHit(beHit))
        {
            m_OwnerFlyer.hit(beHit);
        }
    }
    

    public override void clone(FlyerPlug source)
    {
        base.clone(source);

        StaticFlyerDamageCalculate t = source as StaticFlyerDamageCalculate;
        // base.clone runs first, so owner and flyerObj come from this plug's own Flyer.
        m_Damage = new  HiteCalculater(owner,flyerObj, t.m_Damage);

    }
}
