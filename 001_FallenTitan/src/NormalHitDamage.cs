/*
 * Configures and applies the damage of one hit. Settings come from an XML element, or from a table
 * row plus an optional impact table. onHit turns them into an AttackInfo, runs HurtCalculate and,
 * when the hit is not dodged, attaches the hit motion, knockback values and rolled buffs before
 * passing the result to the owner's hit. Impact rows can scale m_Persent and add buffs, but only
 * for passive skills held by the owner or, for a summoning, by its summoner. m_FlyAway and
 * m_HitFlyVelocity are set only by the XML loader; the table loader leaves them unchanged.
 */
using FallenTitan;
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class NormalHitDamage : HitDamage
{
    /// <summary>
    /// The numeric values matter because the table loader casts an integer column straight to this
    /// enum, while the XML loader parses the name. onHit treats every value other than DT_Magic as
    /// physical.
    /// </summary>
    private enum DamageType
    {
        DT_Physic = 1,
        DT_Magic = 2,
    }

    private DamageType m_DamageType = DamageType.DT_Physic;
    private float m_Persent = 0;
    private int m_Fixed     = 0;
    private float m_BackAway = 0;
    private float m_FlyAway = 0;

    private CharacterCommand m_BeHitMotion  = CharacterCommand.CC_BeAttack;

    private Vector3 m_HitInitVelocity = Helper.p_SpacailVector3;
    private Vector3 m_HitFlyVelocity = Vector3.zero;

    /// <summary>
    /// A buff that a hit may apply. persent is a chance out of 10000, compared in onHit with
    /// Random.Range(0, 10000), and it defaults to 10000. keepTime is handed to addBuff.
    /// </summary>
    class BuffTrigger
    {
        public BuffTrigger()
        {
            
        }

        public BuffTrigger(BuffTrigger source)
        {
            persent = source.persent;
            id      = source.id;
            keepTime = source.keepTime;
        }

        public int id;
        public float keepTime;
        public int persent = 10000;
    }

    private List<BuffTrigger> m_Buffs = new List<BuffTrigger>();

    public NormalHitDamage(Character owner, GameObject damager)
        : base(owner, damager)
    {
    }

    /// <summary>
    /// Copies the loaded settings into a new owner and damager.
    /// </summary>
    public NormalHitDamage(Character owner, GameObject damager, NormalHitDamage source)
        : base(owner, damager)
    {
        m_Persent = source.m_Persent;
        m_Fixed     = source.m_Fixed;
        m_DamageType = source.m_DamageType;
        m_BeHitMotion = source.m_BeHitMotion;
        m_HitInitVelocity = source.m_HitInitVelocity;
        m_BackAway = source.m_BackAway;
        m_FlyAway = source.m_FlyAway;
        m_HitFlyVelocity = source.m_HitFlyVelocity;

        foreach (BuffTrigger bf in source.m_Buffs)
        {
            m_Buffs.Add(new BuffTrigger(bf));
        }
    }

    public override bool loadData(XmlElement data)
    {
        if (!base.loadData(data))
        {
            return false;
        }
        if (data.HasAttribute("percent"))
        {
            m_Persent = Convert.ToSingle(data.GetAttribute("percent"));
        }
        if (data.HasAttribute("fixed"))
        {
            m_Fixed = Convert.ToInt32(data.GetAttribute("fixed"));
        }
        if (data.HasAttribute("type"))
        {
            // Enum.Parse accepts a member name or a number string. Unlike hitMotion there is no
            // catch here, so a bad value makes loadData throw.
            m_DamageType = (DamageType)Enum.Parse(typeof(DamageType), data.GetAttribute("type"));
        }
        if (data.HasAttribute("hitMotion"))
        {
            string hitMotion = data.GetAttribute("hitMotion");            
            try
            {
                // An unknown command is logged and replaced by CC_BeAttack rather than failing the
                // load.
                m_BeHitMotion = (CharacterCommand)Enum.Parse(typeof(CharacterCommand), hitMotion);            
            }
            catch
            {
                Helper.LogError("normal hit damage plug parse error,hit command is not exist:" + hitMotion);
                m_BeHitMotion = CharacterCommand.CC_BeAttack;
            }           
        }
        // Resets to Helper.p_SpacailVector3 first, so an instance loaded twice never keeps a speed
        // from an earlier element.
        m_HitInitVelocity = Helper.p_SpacailVector3;
        if (data.HasAttribute("motionSpeed"))
        {            
            m_HitInitVelocity = Helper.stringToVector3(data.GetAttribute("motionSpeed"));
        }
        else
        {
        }

        if (data.HasAttribute("backAway"))
        {
            m_BackAway = Convert.ToSingle(data.GetAttribute("backAway"));
        }

        if (data.HasAttribute("flyAway"))
        {
            m_FlyAway =Convert.ToSingle(data.GetAttribute("flyAway"));
        }

        if (data.HasAttribute("hitFlySpeed"))
        {
            m_HitFlyVelocity =Helper.stringToVector3(data.GetAttribute("hitFlySpeed"));
        }
        return true;
    }

    public override bool loadData(localItem data, localItem impactData)
    {
        if (!base.loadData(data, impactData))
        {
            return false;
        }
        m_Persent = data.getByColumnName("percent", 0);
        m_Fixed = data.getByColumnName("fixed", 0);
        // The integer is cast directly: 2 gives magic, and 1 or any other value is handled as
        // physical in onHit.
        m_DamageType = (DamageType)data.getByColumnName("damage_type", 0);

        // A missing column (through the default) and an empty cell both end up as CC_BeAttack.
        string hitMotion = data.getByColumnName("hit_motion", "CC_BeAttack");
        if (string.IsNullOrEmpty(hitMotion))
        {
            hitMotion = "CC_BeAttack";
        }
        try
        {
            m_BeHitMotion = (CharacterCommand)Enum.Parse(typeof(CharacterCommand), hitMotion);            
        }
        catch
        {
            Helper.LogError("normal hit damage plug parse error,hit command is not exist:" + hitMotion+",obj name="+m_Owner.obj.name);
            m_BeHitMotion = CharacterCommand.CC_BeAttack;
        }
        m_HitInitVelocity = Helper.p_SpacailVector3;
        string tmpHitSpeed = data.getByColumnName("tmp_init_velocity", string.Empty);
        // The string "0" is treated the same as no value.
        if (!string.IsNullOrEmpty(tmpHitSpeed) && tmpHitSpeed != "0")
        {
            m_HitInitVelocity = Helper.stringToVector3(tmpHitSpeed);
        }
        else
        {
            m_HitInitVelocity = Helper.p_SpacailVector3;
        }

        // Cleared so that reloading replaces the buff list instead of adding to it.
        m_Buffs.Clear();
        //获得数据中关于buff的值
        string buffId = data.getByColumnName("buff_id" , string.Empty);
        if ( !string.IsNullOrEmpty(buffId) ){
            string[] ids = buffId.Split( new string[]{","} , System.StringSplitOptions.None );
            //buff持续时间
            string keepTmp = data.getByColumnName("keep_time" , string.Empty );
            string[] keepTimes = keepTmp.Split(new string[]{","} , System.StringSplitOptions.None );
            string[] persents = data.getByColumnName("trigger_chance" , string.Empty).Split(new string[]{","} , System.StringSplitOptions.None );

            // The three comma lists are matched by index, and an id with no keep time or chance at
            // the same index is skipped. For example, ids "5,6,7" with keep_time "3,4" and
            // trigger_chance "5000,5000" yield buffs 5 and 6 only.
            for ( int i = 0 ; i  != ids.Length ; ++i )
            {
                if ( i >= keepTimes.Length ){
                    continue;
                }
                //触发概率
                if ( i >= persents.Length ){
                    continue;
                }
                BuffTrigger bt = new BuffTrigger();
                bt.id = Convert.ToInt32( ids[i] );
                //保存触发概率
                bt.persent = Convert.ToInt32( persents[i] );
                bt.keepTime = Convert.ToSingle( keepTimes[i] );
                m_Buffs.Add( bt );
            }
        }

        m_BackAway = data.getByColumnName("back_away", 0f);        
        
        if (impactData != null)
        {
            // Each impact row is looked at once. Rows with passiveskill_id 0 are skipped.
            while (impactData.read())
            {                
                int passiveId = impactData.getByColumnName("passiveskill_id", 0);
                
                if (passiveId == 0)
                {
                    continue;
                }
                // The row applies only if the owner has the passive skill. A summoning also
                // qualifies when its summoner has it.
                if (!m_Owner.hasSkill(passiveId))
                {
                    //召唤物影响这个伤害,使用召唤物主人的被动技能
                    if (m_Owner.type == CharacterType.CT_Summoning)
                    {
                        Character summoner = (m_Owner as Summoning).summoner;
                        if (summoner != null && summoner.hasSkill(passiveId))
                        {

                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }                
                // percent is a percentage increase that compounds over rows: a base of 100 with
                // rows of 20 and 10 gives 100 × 1.2 × 1.1 = 132.
                m_Persent *= impactData.getByColumnName("percent",0f)/100f+1f;
                int impactBuffId = impactData.getByColumnName("buff_id",0);
                if (impactBuffId != 0)
                {
                    BuffTrigger bt = new BuffTrigger();
                    bt.id = impactBuffId;
                    //读取触发概率
                    bt.persent = impactData.getByColumnName("trigger_chance",0);
                    bt.keepTime = impactData.getByColumnName("keep_time",0);
                    m_Buffs.Add(bt);
                }
            }

        }

        return true;
    }

    /// <summary>
    /// Base checks run first. Damage is only computed on the side where the owner is controlling;
    /// otherwise the method still returns true, but no damage is dealt.
    /// </summary>
    public override bool onHit(Character beHit,int skillId)
    {
        if (!base.onHit(beHit,skillId))
        {
            return false;
        }        
        if (!m_Owner.controling)
        {
            return true;
        }

        AttackInfo aki = new AttackInfo();
        if (beHit.dounterAbel())
        { 
			aki.isDounter=true;
		}
		else
		{
			aki.isDounter=false;
		}		
		if (m_DamageType == DamageType.DT_Magic)
		{
			aki.isphyattack=false;
		}
		else
		{
			aki.isphyattack=true;
		}	
		aki.skillpercent = m_Persent;
		aki.fixdamage = m_Fixed;
        aki.skillId = skillId;
        postAttack pa = new postAttack();
        // HurtCalculate fills pa through ref, including postDodge, which the rest of the method
        // branches on.
        HurtCalculate.hurtCaculate(m_Owner, beHit, aki,ref pa);

        //处理闪避
        if (pa.postDodge)
        { 
            // On a dodge there is no hit motion and no buff roll, but m_Owner.hit is still called
            // with pa.
            pa.hitMotion = CharacterCommand.CC_None;
        }
        else
        {
            
        
            pa.hitMotion = m_BeHitMotion;
            pa.tmpHitSpeed = m_HitInitVelocity;
            pa.temBackAway = m_BackAway;
            pa.temFlyAway = m_FlyAway;
            pa.temHitFlySpeed = m_HitFlyVelocity;
            //没有闪避再进行buff计算
           
        }
        if (!pa.postDodge)
        {
            foreach (BuffTrigger bf in m_Buffs)
            {
                //判断概率
                int randomTmp = UnityEngine.Random.Range( 0 , 10000 );
                //忘id得到触发几率
                int persent = Character.buffPercent( bf.id , bf.persent , beHit );
                if ( randomTmp <= persent ){
                    beHit.addBuff(  bf.id , bf.keepTime );
                }
            }
        }

        m_Owner.hit(beHit, pa, m_Damager);        
        return true;
    }
}
