/*
 * Turns characters inside a configured scope around the flyer into hits. A ScopeJudge is created
 * before base.init, so loadParam can configure its hitSpace, hitCount and named scope shape
 * against the flyer object. begin starts the judge, each Update ticks it, and end stops it.
 * Accepted hits go through hitCallBack to the owning flyer.
 */
using UnityEngine;
using FallenTitan;

public class FlyerScopeHitJudge : FlyerPlug
{
    ScopeJudge m_HitJudge;
    public FlyerScopeHitJudge()
    {
    }

   
    public override bool init(Flyer flyer, System.Xml.XmlElement xmlData)
    {
        m_HitJudge = new ScopeJudge(hitCallBack);
        return base.init(flyer, xmlData);
    }

    protected override bool loadParam(System.Xml.XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        if (xmlData.HasAttribute("hitSpace"))
        {
            float timeSpace = 0.12f;
            timeSpace = System.Convert.ToSingle(xmlData.GetAttribute("hitSpace"));
            m_HitJudge.setHitSpace(timeSpace);
        }

        if (xmlData.HasAttribute("hitCount"))
        {
            int hitCount = 1;
            hitCount = System.Convert.ToInt32(xmlData.GetAttribute("hitCount"));
            m_HitJudge.setHitCount(hitCount);
        }

        string name = xmlData.GetAttribute("scopeName");
        ScopeParam param = new ScopeParam();
        param.loadXmlParam(xmlData);
        m_HitJudge.setupScope(name, param, flyerObj);
        return true;
    }

    public override bool onlySelfControl { get { return true; } }

    void hitCallBack(Character ch)
    {
        m_OwnerFlyer.hitJudge(ch);
    }
    
    public override void Update()
    {
        base.Update();

        // Ticked on every frame without an isActive check, unlike the physics hit judge.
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

    public override void clone(FlyerPlug source)
    {
        base.clone(source);

        FlyerScopeHitJudge t = source as FlyerScopeHitJudge;
        // base.clone runs first, so flyerObj names this plug's own Flyer object for the new judge.
        m_HitJudge = new ScopeJudge(hitCallBack, flyerObj, t.m_HitJudge);
    }
}
