/*
 * Detects hits through weapon collisions. begin enables the owner's named weapon collider at the
 * configured scale and starts a PhysicJudge. Collisions the skill reports under FM_PhysicCollide
 * are forwarded to that judge while the plug is active, and Update ticks the judge each frame. end
 * stops the judge and then disables the collider. Hits that the judge confirms come back through
 * hitCallBack to the skill's judgeHit.
 */
using FallenTitan;
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class PhysicHitJudge : SkillPlug
{
    private Vector3 m_WeaponScale = Vector3.one;
    private string m_WeaponColliderName = string.Empty;
    private PhysicJudge m_HitJudge = null;
    private List<Character> m_InitHitRole = null;
        

    public PhysicHitJudge()
    {
        
        // The judge is created in the constructor so it already exists when loadParam sets its
        // spacing and count.
        m_HitJudge  = new PhysicJudge(  hitCallBack );

    }

    public override bool init(Skill skill, System.Xml.XmlElement xmlData)
    {

        if (!base.init(skill, xmlData))
        {
            return false;
        }
        //注册打中目标的回调
        m_OwnerSkill.registerSkillPlugData( FlyerMoment.FM_PhysicCollide , onPhysicCollide );

        return true;
    }

    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }
    
    protected override bool loadParam(System.Xml.XmlElement xmlData)
    {
        if (xmlData.HasAttribute("scale"))
        {
            m_WeaponScale = Helper.stringToVector3(xmlData.GetAttribute("scale"));            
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
        if (xmlData.HasAttribute("name"))
        {
            m_WeaponColliderName = xmlData.GetAttribute("name");
        }
        return true;
    }

    private void hitCallBack(Character ch)
    {
        m_OwnerSkill.judgeHit(ch);
    }

    public void onPhysicCollide( Character toRole)
    {
        if (!isActive())
        {
            return;
        }

        m_HitJudge.onPhysicCollide( toRole );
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
        base.begin();
        owner.EnableWeaponCollision(m_WeaponColliderName, true,m_WeaponScale);
        m_HitJudge.start();
    }

    /// <summary>
    /// Expects data to be a List&lt;BoxCollider&gt;. For each box it casts a ray from the box
    /// centre toward ch.center against the character's controller collider, up to 3 units. The
    /// character is added when the hit point lies inside the box or within 0.5 of its bounds. With
    /// several boxes, the same character can be added more than once.
    /// </summary>
    private void getInitHitRole(Character ch,object data)
    {
        if (ch.obj == null)
        {
            return;
        }
        Collider ctrller = ch.getcharactercontorller;
        if (ctrller == null)
        {
            return;
        }
        List<BoxCollider> weaponColliders = data as List<BoxCollider>;
        foreach (BoxCollider bc in weaponColliders)
        {
            Ray r = new Ray( bc.transform.position , ( ch.center - bc.transform.position) );
            RaycastHit hit;
            if (ctrller.Raycast(r, out hit, 3.0f))
            {
                if (bc.bounds.Contains(hit.point))
                {
                    m_InitHitRole.Add(ch);
                }
                else
                {
                    float dist = (hit.point - bc.ClosestPointOnBounds(hit.point)).magnitude;
                    if (dist<0.5f)
                    {
                        m_InitHitRole.Add(ch);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The judge is stopped before the collider is disabled.
    /// </summary>
    protected override void end()
    {
        m_HitJudge.stop();
        owner.EnableWeaponCollision(m_WeaponColliderName, false,m_WeaponScale);
        base.end();
    }
}
