/*
 * Builds the damage entries of a skill and decides whether a character is hit. DamageCalculate is
 * a skill plug that registers onJudgeHit for the judge-hit moment; when the target passes its
 * damage check, it tells the owning skill about the hit. HiteCalculater holds a list of
 * NormalHitDamage entries, loaded from skill attribute rows, from XML children, or copied from
 * another calculator. It reports a hit when any entry accepts the target. HitDamage holds the base
 * acceptance rules for these entries.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class HitDamage
{
    protected Character m_Owner;
    protected GameObject m_Damager;

    public HitDamage(Character owner, GameObject damager)
    {
        m_Owner = owner;
        m_Damager = damager;
    }

    /// <summary>
    /// Rejects targets that have BS_Unmatched and targets on the owner's side. Also rejects every
    /// target when the scene manager's isRoleSee is false and the scene is not in battle. skillId
    /// is not used here.
    /// </summary>
    public virtual bool onHit(Character beHit, int skillId)
    {
        if (beHit.hasBodyState(BodyState.BS_Unmatched))
        {
            return false;
        }
        if (FTSceneManager.GetManager().isRoleSee() == false &&
                FTCharacterManager.GetManager().GetScene().isBattle() == false)
        {
            return false;
        }
        if (beHit.standPoint == m_Owner.standPoint)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The base loaders accept any input and read nothing.
    /// </summary>
    public virtual bool loadData(XmlElement data)
    {
        return true;
    }

    public virtual bool loadData(localItem data, localItem impactData)
    {
        return true;
    }
}

public class DamageCalculate : SkillPlug
{
    private HiteCalculater m_Damage;

    public DamageCalculate()
        : base()
    {
    }

    public override bool init(Skill skill, XmlElement xmlData)
    {
        if (!base.init(skill, xmlData))
        {
            return false;
        }
        // Registers onJudgeHit only after base.init succeeds, so a failed init leaves no callback
        // behind.
        m_OwnerSkill.registerSkillPlugData(FlyerMoment.FM_JudgeHit, onJudgeHit);
        return true;
    }

    override public bool onlySelfControl
    {
        get
        {
            return true;
        }
    }

    override protected bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        int skillId;
        // skillId is required: an absent attribute yields an empty string, which Convert.ToInt32
        // rejects with a FormatException.
        skillId = Convert.ToInt32(xmlData.GetAttribute("skillId"));
        int partId = 0;
        if (xmlData.HasAttribute("partId"))
        {
            partId = Convert.ToInt32(xmlData.GetAttribute("partId"));
        }
        // The scene manager's damageLoadXml flag picks the source. When it is false, entries come
        // from skill attribute data by id, part and optionally level. When it is true, they come
        // from this element's child elements.
        if (!FTSceneManager.GetManager().damageLoadXml)
        {
            bool useLv = false;
            if (xmlData.HasAttribute("useLv"))
            {
                useLv = Convert.ToBoolean(xmlData.GetAttribute("useLv"));
            }

            m_Damage = new HiteCalculater(owner, owner.obj, skillId, partId, useLv);
        }
        else
            m_Damage = new HiteCalculater(owner, owner.obj, xmlData);

        return true;
    }

    public void onJudgeHit(Character beHit)
    {
        if (!isActive())
        {
            return;
        }
        // The skill is told about the hit only when at least one damage entry accepted the target.
        if (m_Damage.onHit(beHit))
        {
            m_OwnerSkill.hit(beHit);
        }
    }
}

public class HiteCalculater
{
    int m_SkillId;
    List<HitDamage> m_DamageInfo = new List<HitDamage>();

    /// <summary>
    /// Loads entries for a skill, part and level. The level is the local player's level only when
    /// the owner is the local player and useLv is set; otherwise it is 1.
    /// </summary>
    public HiteCalculater(Character damageOwner, GameObject damager, int skillId, int partId, bool useLv)
    {
        List<XmlElement> xmlDatas = null;
        m_SkillId = skillId;
        int skillLv = 1;
        if (damageOwner == FTPlayerLocal.Instance() && useLv)
        {
            skillLv = FTPlayerLocal.roleInfo.m_Level;
        }
        localItem damageData = null;
        // When the attribute lookup fails to give a row set, the same lookup is repeated for XML
        // elements and each element becomes an entry. Otherwise each row becomes an entry, paired
        // with rows from type_skillpassive_damage for the same skill and part.
        if (!SkillAttribute.singleton().getSkillAttribute(m_SkillId, skillLv, partId, out damageData))
        {
            SkillAttribute.singleton().getSkillAttribute(m_SkillId, skillLv, partId, out xmlDatas);
            foreach (XmlElement xmlData in xmlDatas)
            {
                HitDamage hitDamage = new NormalHitDamage(damageOwner, damager);
                if (!hitDamage.loadData(xmlData))
                {
                    Helper.LogError("HiteCalculater xmldata load data error!");
                }
                else
                {
                    m_DamageInfo.Add(hitDamage);
                }
            }
        }
        else
        {
            localItem impactData = null;
            string sql = "select * from type_skillpassive_damage where skill_id=" + m_SkillId + " and part_id=" + partId;
            LocalConifg.getInstance().getLocalItem(sql, out impactData);
            // Rows with an empty type are logged and skipped; rows whose type is the literal text
            // "null" are skipped silently.
            while (damageData.read())
            {
                string typeName = damageData.getByColumnName("type", string.Empty);
                if (string.IsNullOrEmpty(typeName))
                {
                    Helper.LogError("HiteCalculater sql data error,damage type is null:skill_id=" + m_SkillId + ",skilllv=" + skillLv + ",partId=" + partId);
                    continue;
                }
                if (typeName == "null")
                {
                    continue;
                }
                HitDamage hitDamage = new NormalHitDamage(damageOwner, damager);
                if (!hitDamage.loadData(damageData, impactData))
                {
                    Helper.LogError("HiteCalculater sql data load data error!");
                }
                else
                {
                    m_DamageInfo.Add(hitDamage);
                }
            }
            if (impactData != null)
            {
                impactData.close();
            }
        }
        // damageData is closed after either path whenever the lookup produced it.
        if (damageData != null)
        {
            damageData.close();
        }
    }

    public HiteCalculater(Character damageOwner, GameObject damager, XmlElement data)
    {
        foreach (XmlNode node in data.ChildNodes)
        {
            XmlElement element = node as XmlElement;
            HitDamage hitDamage = new NormalHitDamage(damageOwner, damager);
            if (!hitDamage.loadData(element))
            {
                Helper.LogError("HiteCalculater xmldata load data error!");
            }
            else
            {
                m_DamageInfo.Add(hitDamage);
            }
        }
    }

    /// <summary>
    /// Rebinds every entry of source to a new owner and damager. Each entry of source must be a
    /// NormalHitDamage, or the cast throws.
    /// </summary>
    public HiteCalculater(Character damageOwner, GameObject damager, HiteCalculater source)
    {
        m_SkillId = source.m_SkillId;
        foreach (HitDamage hitDamage in source.m_DamageInfo)
        {
            m_DamageInfo.Add(new NormalHitDamage(damageOwner, damager, (NormalHitDamage)hitDamage));
        }
    }

    public bool onHit(Character beHit)
    {
        bool hit = false;
        // Every entry runs even after one accepts, so all entries see the target. The result is
        // true if any entry accepted it, and false for an empty list.
        foreach (HitDamage hitDamage in m_DamageInfo)
        {
            if (hitDamage.onHit(beHit, m_SkillId))
            {
                hit = true;
            }
        }
        return hit;
    }
}
