/*
 * Resolves one hit between two characters. AttackInfo carries the attack's kind and skill numbers
 * in. hurtCaculate uses the two characters' details to roll dodge, hit reaction, block and
 * critical, then writes flags and a negative baseDamage into the caller's postAttack. A dodge
 * stops early with zero damage. Both paths pass the result to the attacker's damageAdditional, and
 * postAttack.finalDamage later folds in the percentage and flat additions.
 */
using System;
using UnityEngine;

namespace FallenTitan
{
    /// <summary>
    /// Input to hurtCaculate. A new instance describes a physical attack with skillpercent 1, no
    /// flat damage and isDounter off, so callers set only what differs.
    /// </summary>
    public class AttackInfo
    {
        public AttackInfo()
        {
            this.skillpercent = 1f;
            this.fixdamage = 0;
            this.isDounter = false;
            this.isphyattack = true;
            this.skillId = 0;
        }

        public bool isDounter;
        public bool isphyattack;
        public float skillpercent;
        public int fixdamage;
        public int skillId;
    }

    /// <summary>
    /// Result record that hurtCaculate and damageAdditional fill in. hitMotion starts as
    /// CC_BeAttack and postPhysic as true until a calculation overwrites them.
    /// </summary>
    public class postAttack
    {
        public postAttack()
        {

        }

        public bool postDodge;
        public bool postBlock;
        public bool postCritical;
        public bool postDounter;
        public bool postPhysic = true;
        public int skillId;
        public int baseDamage;        
        public int percentAddation;   
        public int finalAddation;
        public CharacterCommand hitMotion = CharacterCommand.CC_BeAttack;
        public Vector3 tmpHitSpeed = Helper.p_SpacailVector3;
        public Vector3 tmpHitAcceleration = Helper.p_SpacailVector3;
        public Vector3 temHitFlySpeed = Vector3.zero;
        public float temBackAway;
        public float temFlyAway;

        /// <summary>
        /// Applies percentAddation as a percent of baseDamage, adds finalAddation, then truncates
        /// toward zero. With baseDamage -100, percentAddation 20 and finalAddation 0, the result is
        /// -120.
        /// </summary>
        public int finalDamage
        {
            get
            { return (int)(baseDamage * ((float) percentAddation / 100f + 1) + finalAddation); }
        }
    }
    
    public class HurtCalculate
    {
        /// <summary>
        /// Returns true when a uniform roll in 0..1 is at or below rate. A rate of 0.3 succeeds
        /// about 30% of the time, and any rate of 1 or more always succeeds.
        /// </summary>
        static bool randPercent(float rate)
        {
            float randValue=UnityEngine.Random.Range(0,1f);
            if (randValue <= rate)
                return true;
            else
                return false;
        }
        
        //ref postAttack返回attacker对underAttacker造成的伤害
        public static void hurtCaculate(Character attacker, Character underAttacker, AttackInfo attackInfoPush, ref postAttack attackPop)
        {
            // The attack's kind and skill are copied first, so they are present on both the dodge
            // return and the normal return.
            attackPop.postPhysic = attackInfoPush.isphyattack;
            attackPop.postDounter = attackInfoPush.isDounter;
            attackPop.skillId = attackInfoPush.skillId;

            //初始化伤害
            int damage = 0;

            //计算命中概率
            float hitProb = attacker.details.hit / (134.45f * (float)attacker.details.level + 336.13f);
            //计算闪避概率
            float doggeProb = (0.93f * underAttacker.details.dodge) / (underAttacker.details.dodge + 125.41f * (float)underAttacker.details.level + 313.51f);

            //计算暴击概率
            float critProb = 0;
            if (attackInfoPush.isphyattack)
                critProb = attacker.details.phycritical / (67.23f * (float)attacker.details.level + 168.07f);
            else
                critProb = attacker.details.magcritical / (67.23f * (float)attacker.details.level + 168.07f);                

            //计算招架概率
            float blockProb = (1.6f* underAttacker.details.blocking) / (underAttacker.details.blocking + 145f * (float)underAttacker.details.level + 362.5f);
            blockProb = Math.Min(blockProb, 0.8f);

            //计算最终躲闪概率  (1-hitProb)与doggeProb之和,上限0.8,并随机与其进行对比
            float doggeFinalProb = Math.Min(Math.Max(0f, (1 - hitProb)) + doggeProb, 0.8f);
            // Example: hit 500 at level 10 gives hitProb 500/1680.63 ≈ 0.30. A level-10 target
            // with dodge 200 gives doggeProb 186/1767.61 ≈ 0.11. Since 0.70 + 0.11 exceeds the
            // cap, the dodge chance is 0.8.
            if (randPercent(doggeFinalProb))//Dodge happened
            {
                attackPop.postDodge = true;
                // damage is still 0 here, so a dodge reports a baseDamage of zero with postDodge
                // set.
                attackPop.baseDamage = -damage;

                attacker.damageAdditional(underAttacker, ref attackPop);
                // hitMotion is assigned after damageAdditional, so the caller receives CC_None on
                // a dodge whatever that call stored.
                attackPop.hitMotion = CharacterCommand.CC_None;
                return;
            }

            //Rigidity calculate
            float Rigidity = attacker.details.spasticity - underAttacker.details.rigidity;
            // The stat gap is clamped to 0..500 and scaled to a 0..1 chance of a hit reaction.
            // Spasticity 300 against rigidity 50 gives 250/500, a 50% chance. A gap of 500 or more
            // always triggers it.
            Rigidity=Math.Min(Rigidity, 500);
            Rigidity= Math.Max(Rigidity, 0);
            Rigidity /= 500;
            if (randPercent(Rigidity))
                attackPop.hitMotion = CharacterCommand.CC_BeAttack;
            else
                attackPop.hitMotion = CharacterCommand.CC_None;
       
            //Normal attack calculate
            float hurt = 0;
            float phyDefRate = 0;
            if (attackInfoPush.isphyattack)
            {
                // Defense becomes a reduction rate that grows with more defense and is capped at
                // 0.8. Phydefense 1000 at level 10 gives 1000/2300 ≈ 0.43, so about 57% of the raw
                // hit remains.
                phyDefRate = (underAttacker.details.phydefense / ((float)underAttacker.details.level * 104f + 260f + underAttacker.details.phydefense));
                phyDefRate= Math.Min(phyDefRate, 0.8f);

                // Raw hurt has two parts: the attack stat plus five times strength, scaled by
                // skillpercent read as a percent (150 means 150%), and fixdamage times indattack
                // divided by the attacker's level. The sum is then reduced by the defense rate.
                hurt = ((attacker.details.phyattack + attacker.details.strength * 5f) * attackInfoPush.skillpercent / 100f
                    + attackInfoPush.fixdamage * attacker.details.indattack / (long)attacker.details.level) * (1 - phyDefRate);
            }
            else
            {
                // The magic branch mirrors the physical one, using magdefense, magattack and
                // intellect. Its rate is still stored in phyDefRate.
                phyDefRate = (underAttacker.details.magdefense / ((float)underAttacker.details.level * 104f + 260f + underAttacker.details.magdefense));
                phyDefRate = Math.Min(phyDefRate, 0.8f);

                hurt = ((attacker.details.magattack + attacker.details.intellect * 5f) * attackInfoPush.skillpercent / 100f 
                    + attackInfoPush.fixdamage * attacker.details.indattack / (long)attacker.details.level) * (1 - phyDefRate);
            }
            if (attackInfoPush.isDounter)
            {
                // Attacks flagged isDounter deal 25% more, applied before block and critical are
                // rolled.
                hurt *= 1.25f;
            }                       

            // Block and critical are rolled independently, so one hit can be both halved and
            // multiplied.
            if (randPercent(blockProb))//Block happened
            {
                hurt *= 0.5f;
                attackPop.postBlock = true;
            }
            
            float realCritProb = Math.Min(critProb, 1);
            if (randPercent(realCritProb))
            {
                //critical damage add 50%, plus the attacker's magresistance as a percentage
                attackPop.postCritical = true;
                // With magresistance 20, the critical multiplier is 1.5 + 0.2 = 1.7.
                hurt *= 1.5f + attacker.details.magresistance / 100f;
            }

            // The float is truncated toward zero and stored negated, so damage reaches
            // damageAdditional as a negative baseDamage.
            damage = (int)hurt;
            attackPop.baseDamage = -damage;
            attacker.damageAdditional(underAttacker, ref attackPop);

            // When the local player is the attacker and the scene manager's hitBlood flag is off,
            // baseDamage is overwritten with -1 after damageAdditional has run.
            if (attacker == FTPlayerLocal.Instance() && !FTSceneManager.GetManager().hitBlood)
            {
                attackPop.baseDamage = -1;
            }
        }
    }    
}
