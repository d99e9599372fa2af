/*
 * Turns physics collisions between a flyer and characters into hits. The flyer's FM_PhysicCollide
 * moment feeds onPhysicCollide, which passes the character to a PhysicJudge only while the plug is
 * active. The judge is paced by hitSpace and hitCount, is ticked in Update, and reports accepted
 * hits through hitCallBack to the owning flyer. begin switches the flyer's physic collision on and
 * seeds the judge with characters already touching an enabled weapon collider. end turns collision
 * off again.
 */
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;

public class FlyerPhysicHitJudge : FlyerPlug
{
    PhysicJudge m_HitJudge;

    /// <summary>
    /// Filled afresh by getInitHitRole on each begin that finds enabled weapon colliders; a
    /// character matched by two colliders is added twice.
    /// </summary>
    List<Character> m_InitHitRole;

    public FlyerPhysicHitJudge()
    {
    }

    public override bool init(Flyer flyer, System.Xml.XmlElement xmlData)
    {
        // Must exist before base.init, which calls loadXml and so loadParam, where hitSpace and
        // hitCount are written into this judge.
        m_HitJudge = new PhysicJudge(hitCallBack);
        if (!base.init(flyer, xmlData))
            return false;

        registerFlyer();
        return true;
    }

    public override bool onlySelfControl { get { return true; } }
    public override void registerFlyer()
    {
        m_OwnerFlyer.registerFlyerPlugData(FlyerMoment.FM_PhysicCollide, this.onPhysicCollide);
    }

    protected override bool loadParam(System.Xml.XmlElement xmlData)
    {
        if (xmlData.HasAttribute("hitSpace"))
        {
            float timeSpace = 0.0f;
            timeSpace = System.Convert.ToSingle(xmlData.GetAttribute("hitSpace"));
            m_HitJudge.setHitSpace(timeSpace);
        }

        if (xmlData.HasAttribute("hitCount"))
        {
            int hitCount = 1;
            hitCount = System.Convert.ToInt32(xmlData.GetAttribute("hitCount"));
            m_HitJudge.setHitCount(hitCount);
        }

        return true;
    }

    void hitCallBack(Character ch)
    {
        m_OwnerFlyer.hitJudge(ch);
    }
    public void onPhysicCollide(Character toRole)
    {
        if (!isActive())
            return;
        m_HitJudge.onPhysicCollide(toRole);
    }
    
    public override void Update()
    {
        base.Update();
        // base.Update may have just called end because keepTime ran out, so the state is checked
        // again before the judge is ticked.
        if (!isActive())
            return;

        m_HitJudge.update();
    }

    public override void begin()
    {
        base.begin();
        m_OwnerFlyer.enablePhysicCollision(true);
        m_HitJudge.start();

        //Weapon 起始判断
        List<BoxCollider> coliders;
        m_OwnerFlyer.getEnableWeaponCollider(out coliders);
        if (coliders.Count != 0)
        {
            m_InitHitRole = new List<Character>();
            FTCharacterManager.GetManager().foreachCharacter(getInitHitRole, coliders);
            foreach (Character ch in m_InitHitRole)
                m_HitJudge.onPhysicCollide(ch);
        }
    }
    void getInitHitRole(Character ch, object data)
    {
        if (ch.obj == null)
            return;
        Collider coll = ch.getcharactercontorller;
        if (coll == null)
            return;

        List<BoxCollider> coliders = data as List<BoxCollider>;
        foreach (BoxCollider boxCol in coliders)
        {
            // The ray runs from the weapon box toward the character's center. A hit on the
            // character's controller within 3 units counts if the hit point lies inside the box or
            // less than 0.5 from its bounds: a point 0.3 outside the box is taken, and one 0.6
            // outside is not.
            Ray r = new Ray(boxCol.transform.position, ch.center - boxCol.transform.position);
            if(r.direction==Vector3.zero)
                continue;
            RaycastHit hitinfo;
            if (coll.Raycast(r, out hitinfo, 3f))
            {
                if (boxCol.bounds.Contains(hitinfo.point))
                    m_InitHitRole.Add(ch);
                else
                {
                    float dis = (hitinfo.point - boxCol.ClosestPointOnBounds(hitinfo.point)).magnitude;
                    if (dis < 0.5f)
                        m_InitHitRole.Add(ch);
                }
            }
        }
    }

    protected override void end()
    {
        m_HitJudge.stop();
        m_OwnerFlyer.enablePhysicCollision(false);
        base.end();
    }

    public override void clone(FlyerPlug source)
    {
        base.clone(source);
        FlyerPhysicHitJudge t = source as FlyerPhysicHitJudge;
        // Rebuilt from the source's judge but bound to this instance's hitCallBack, so hits go to
        // the Flyer that base.clone found on this GameObject.
        m_HitJudge = new PhysicJudge(hitCallBack, t.m_HitJudge);
    }
}
