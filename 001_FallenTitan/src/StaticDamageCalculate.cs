/*
 * Plug that takes part in hit checks. Once the base init succeeds, init registers onJudgeHit for
 * FM_JudgeHit, and loadParam builds a HiteCalculater from the param element. While the plug is
 * active, a true result from onHit goes on to Skill.hit, which fires FM_Hit.
 */
using System.Xml;
/*
 * 此文件用于计算伤害
 * 技能Skill-Plug里已经配置好技能伤害
 * 当技能特效开始计算伤害抛出一个计算伤害的事件
 * 具体伤害计算在BeAttack函数里
 * **/
public class StaticDamageCalculate : SkillPlug
{
    private HiteCalculater m_Damage;
    public override bool onlySelfControl
    {
        get
        {
            return true;
        }
    }
    public override bool init(Skill skill, XmlElement xmlData)
    {
        if(!base.init(skill,xmlData))
        {
            return false;
        }
        m_OwnerSkill.registerSkillPlugData(FlyerMoment.FM_JudgeHit, onJudgeHit);
        return true;
    }

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_Damage = new HiteCalculater(owner, owner.obj, xmlData);
        return true;
    }


    public void onJudgeHit(Character beHit)
    {
        // Judge-hit moments outside the plug's active window are ignored.
        if (!isActive())
        {
            return;
        }

        if (m_Damage.onHit(beHit))
        {
            m_OwnerSkill.hit(beHit);
        }
        
    }
};
