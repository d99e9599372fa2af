/*
 * Plug that, on begin, works out an amount from a target's maxHp percent plus a fixed value and
 * passes it to Character.beAttack, with the owner as source. Percent and fixed come from the local
 * type_skill_attribute table when the param has skillId, or straight from the percent and fixed
 * attributes otherwise. A type_skillpassive_damage row adds percent and fixed bonuses only if the
 * owner has the passive skill it names. A scope of 0 targets just the owner; a positive scope
 * targets every character on the owner's standPoint within that distance, owner included.
 */
using System;
using System.Text;
using System.Xml;
using FallenTitan;
using UnityEngine;

class SkillAddHp : SkillPlug
{
    /// <summary>
    /// Passive-skill bonuses, sent as percentAddation and finalAddation; they stay 0 unless the
    /// passive row applies.
    /// </summary>
    private int m_ExpectFixed = 0;
    private int m_ExpectPercent = 0;

    private float m_Percent = 0;
    private int m_Fixed = 0;
    private float m_Scope;

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        if (xmlData.HasAttribute("skillId"))
        {
            int skillId = Convert.ToInt32(xmlData.GetAttribute("skillId"));
            // partId has no default: with skillId present but partId missing, GetAttribute gives
            // an empty string and Convert.ToInt32 throws.
            int partId = Convert.ToInt32(xmlData.GetAttribute("partId"));

            // Level 1 is used unless useLv is true and owner.details exists.
            int skillLv = 1;
            if (xmlData.HasAttribute("useLv"))
            {
                bool useLv = Convert.ToBoolean(xmlData.GetAttribute("useLv"));
                if(useLv && owner.details != null)
                {
                    skillLv = (int)owner.details.level;
                }
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("select * from type_skill_attribute where skill_id={0} and part_id={1} and skill_lv={2}",skillId,partId,skillLv);
            string sql = sb.ToString();
            localItem item;

            LocalConifg.getInstance().getLocalItem(sql, out item);
            if (item != null && item.read())
            {
                m_Percent = item.getByColumnName("percent");
                m_Fixed = item.getByColumnName("fixed");
            }

            //加载被动技能加成
            StringBuilder passiveQuery = new StringBuilder();
            passiveQuery.AppendFormat("select * from type_skillpassive_damage where skill_id={0} and part_id={1}",skillId, partId);
            sql = passiveQuery.ToString();
            localItem passiveItem;
            if (LocalConifg.getInstance().getLocalItem(sql, out passiveItem) && passiveItem != null && passiveItem.read())
            {
                int passiveId = passiveItem.getByColumnName("passiveskill_id");
                // A passiveskill_id of 0 means the row names no passive skill.
                if (passiveId != 0)
                {
                    if (owner.hasSkill(passiveId))
                    {
                        m_ExpectPercent = passiveItem.getByColumnName("percent");
                        m_ExpectFixed = passiveItem.getByColumnName("fixed");
                    }

                }
            }

        }
        else
        {
            if (xmlData.HasAttribute("percent"))
            {
                m_Percent = Convert.ToSingle(xmlData.GetAttribute("percent"));
            }
            if (xmlData.HasAttribute("fixed"))
            {
                m_Fixed = Convert.ToInt32(xmlData.GetAttribute("fixed"));
            }
        }
        if (xmlData.HasAttribute("scope"))
        {
            m_Scope = Convert.ToSingle(xmlData.GetAttribute("scope"));
        }

        return true;
    }

    public override void begin()
    {
        base.begin();

        // Nothing is sent when both amounts are 0. begin doesn't call end, so the plug stays
        // active until its keep time runs out or the skill ends.
        if (m_Percent == 0 && m_Fixed == 0)
        {
            return;
        }

        if (m_Scope == 0)
        {
            exeAddHp(owner);
        }
        else
        {
            FTCharacterManager.GetManager().foreachCharacter(judageAddAble,null);
        }        
    }

    public override bool onlySelfControl
    {
        get{return true;}
    }

    private void judageAddAble(Character ch,object data)
    {
        if (ch.standPoint != owner.standPoint)
        {
            return;
        }
        if ((ch.pos - owner.pos).magnitude<=m_Scope)
        {
            exeAddHp(ch);
        }
    }

    private void exeAddHp(Character ch)
    {
        if (ch.details == null)
        {
            return;
        }

        // Example: maxHp 2000, percent 5 and fixed 30 give 2000*5/100+30 = 130; the cast to int
        // drops any fraction.
        int addOff = (int)((float)ch.details.maxHp * m_Percent / 100 + m_Fixed);
        postAttack param = new postAttack();
        param.hitMotion = CharacterCommand.CC_None;
        param.baseDamage = addOff;
        param.percentAddation = m_ExpectPercent;
        param.finalAddation = m_ExpectFixed;
        ch.beAttack(owner, param, owner.obj);
    }
}
