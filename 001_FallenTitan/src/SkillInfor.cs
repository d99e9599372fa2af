/*
 * Drives one skill button. A press scales the button with a tween, and a release without a drag
 * calls click, which runs a basic attack or uses the main or temporary skill. When a skill with a
 * non-zero tmpSkillId is used successfully, the button switches to temporary mode: the icon
 * changes and the cooldown is cleared. Temporary mode ends after clickCount successful uses or
 * tmpTime seconds counted in Update, and the icon and cooldown are then restored. Clicks also feed
 * guide steps and clear the new-skill marker for the slot.
 */
using UnityEngine;
using FallenTitan;

[AddComponentMenu("FallenTitan NGUI/SkillInfor")]
public class SkillInfor : MonoBehaviour
{
    /// <summary>
    /// When false, presses are ignored completely: no scaling and no click.
    /// </summary>
    public bool is_click = true;
    public CSkillHotKey skillInfo
    {
		get{ return m_SkillInfo; }
		set{ m_SkillInfo = value; }
	}
    /// <summary>
    /// Starts at (0,0) with an out-tangent of 3 and ends flat at (1,1), so the scale jumps quickly
    /// and then eases into 1.1.
    /// </summary>
    static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0, 0, 0, 3), new Keyframe(1, 1, 0, 0));
    CSkillHotKey m_SkillInfo;
	/// <summary>
	/// Set by OnDrag and cleared after every press event, so a drag between press and release
	/// suppresses the click.
	/// </summary>
	public bool is_drag = false;
	
	private bool m_IsTmpCommand = false;
	private int m_TmpClickCount = 0;
	private float m_TmpTime = 0.0f;

    /// <summary>
    /// 悬空事件
    /// </summary>
    /// <param name="pressed"></param>
    void OnPress(bool pressed)
    {
        if (!is_click)
        {
            return;
        }
        // Plays the scale forward on press and backward on release.
        ButtonScale(pressed);
        if (!pressed && !is_drag)
        {
            click();
        }
        is_drag = false;
    }
	
	void OnDrag()
	{
		is_drag = true;
	}
	
	
	void Update()
	{
		// Time counts only in temporary mode; reaching tmpTime restores the main skill.
		if (m_IsTmpCommand)
		{
			m_TmpTime += Time.deltaTime;
			if (m_TmpTime >= m_SkillInfo.tmpTime)
			{
				goBackSkill();			
			}
		}		
	}
	
	
	
	
	void gotoTmpSkill()
	{
		// Re-entry is ignored while already in temporary mode.
		if(m_IsTmpCommand) return ;
		
		Transform father = this.gameObject.transform.parent;
		if (father == null)
		{
			return ;		
		}
		
		Transform iconTransform = father.Find("icon");
		if(iconTransform != null)
		{
			UITexture icon = iconTransform.GetComponent<UITexture>();
			if(icon != null)
			{
				// Icon path example: tmpSkillId 1203 gives "icon/1203.png".
				string resPath =  "icon/" + m_SkillInfo.tmpSkillId + ".png";
				FTSceneManager.GetManager().StartCoroutine(Skill_Listen.setTexture(resPath,icon));
			}
		}
		
		//如果技能转换 则将公共冷却时间设为0		
		CoolingSkill coolingSkill = father.GetComponent<CoolingSkill>();
		if (coolingSkill != null)
		{			
			coolingSkill.CoolingStar(0);
		}
		
		
		// The counters restart, so both the click limit and the timer apply from this moment.
		m_IsTmpCommand = true;
		m_TmpClickCount = 0;
		m_TmpTime = 0;		
	}
	
	void goBackSkill()
	{
		// Does nothing unless temporary mode is active.
		if(m_IsTmpCommand == false) return ;
		
		Transform father = this.gameObject.transform.parent;
		if (father == null)
		{
			return ;		
		}	
		
		Transform iconTransform = father.Find("icon");
		if(iconTransform != null)
		{
			UITexture icon = iconTransform.GetComponent<UITexture>();
			if(icon != null)
			{
				string resPath =  "icon/" + m_SkillInfo.skillid + ".png";
				FTSceneManager.GetManager().StartCoroutine(Skill_Listen.setTexture(resPath,icon));
			}
		}
		//如果技能转换回来 则将公共冷却时间设为当前主角技能cd中	
		CoolingSkill coolingSkill = father.GetComponent<CoolingSkill>();
		if (coolingSkill != null)
		{			
			// The cooldown restarts from the player's current cooldown for the main skill.
			coolingSkill.CoolingStar(FTPlayerLocal.Instance().getSkillCdById(m_SkillInfo.skillid));
		}
		
		m_IsTmpCommand = false;
		m_TmpClickCount = 0;
		m_TmpTime = 0;		
	}
	
    /// <summary>
    /// 点击事件
    /// </summary>
    public void click()
    {
        // Ignored while the component is disabled or its object is inactive.
        if (enabled == false || gameObject.activeSelf == false)
        {
            return;
        }
        //技能预览
        if (is_drag == true)
        {
            return;
        }


        // In the first-feel battle, pressing slot skill_1 hides the skill hint; the cast assumes
        // that battle type.
        if (transform.parent.name == "skill_1" && BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
        {
            (BattleBase.singleton() as FirstFeelBattle).hideSKillLead();
        }

        if (m_SkillInfo != null)
        {
			bool ret = false;
			CharacterCommand motion = CharacterCommand.CC_None;
			int skillId = 0;
			
			// Temporary mode selects the temporary motion and id; otherwise the main ones are
			// used.
			if (m_IsTmpCommand)
			{
				//如果是武器技能临时技能
				motion = m_SkillInfo.tmpMotion;
				skillId = m_SkillInfo.tmpSkillId;
			} else
			{
				//不是武器技能临时技能
				motion = m_SkillInfo.motion;
				skillId = m_SkillInfo.skillid;
			}
			
			if (motion != CharacterCommand.CC_None)
			{
				if (motion == CharacterCommand.CC_Attack)
				{
					// A basic attack leaves ret false, so it never starts a cooldown or temporary
					// mode.
					FTPlayerLocal.Instance().exeCommand(CharacterCommand.CC_Attack);
				}	else
				{
					//执行主角技能
					ret = FTPlayerLocal.Instance().useSkill(skillId, motion);
				}
			}

            // Guide hidden event 5 fires for an attack at step 2, or for any click at step 5 or
            // later.
            if (GuideManage.GetInterface().is_GuideFb)
            {
                if (motion == CharacterCommand.CC_Attack && GuideManage.GetInterface().step == 2)
                {
                    GuideManage.GetInterface().nofityHiddenEvent(5);
                }
                else if (GuideManage.GetInterface().step >= 5)
                {
                    GuideManage.GetInterface().nofityHiddenEvent(5);
                }
            }
			
			if (ret == true)
			{
				if (m_IsTmpCommand == false)
				{
					// A tmpSkillId of 0 means no temporary skill, so the cooldown starts on the
					// nearest parent CoolingSkill; otherwise temporary mode begins and the
					// cooldown stays cleared.
					if (m_SkillInfo.tmpSkillId == 0)
					{
						CoolingSkill setObj = NGUITools.FindInParents<CoolingSkill>(this.gameObject);
						setObj.CoolingStar(FTPlayerLocal.Instance().getSkillCdById(skillId));
					} else 
					{
						gotoTmpSkill();
					}
				} else 
				{
					m_TmpClickCount++;
					// Only successful uses count; for example, with clickCount 3 the third
					// successful use restores the main skill.
					if(m_TmpClickCount >= m_SkillInfo.clickCount)
					{
						goBackSkill();
					}
				}
			}										
        }
        // The slot's new-skill marker clears on any click, whether or not the skill was used.
        if (m_SkillInfo != null && PlayerSkillManager.GetManager().Newskillpos[m_SkillInfo.postion])
        {
			PlayerSkillManager.GetManager().Newskillpos[m_SkillInfo.postion] = false;
            MainEffectManage.GetInstantiation().notifyDisplayMainEffect("skill_6", false);
        }
    }



    /// <summary>
    /// 缩放事件触发
    /// </summary>
    /// <param name="pressed"></param>
    void ButtonScale(bool pressed)
    {
        Transform trans = null;
        // The attack button scales itself, while other buttons scale their parent; m_SkillInfo
        // must already be set.
        if (m_SkillInfo.motion == CharacterCommand.CC_Attack)
        {
            trans = transform;
        }
        else
        {
            trans = transform.parent;
        }
        if (trans == null)
        {
            return;
        }
        TweenScale tween = trans.GetComponent<TweenScale>();

        // The tween is added on first use: scale 1 to 1.1 over 0.15 s, in group 100, and is reused
        // after that.
        if (tween == null)
        {
            tween = trans.gameObject.AddComponent<TweenScale>();
            tween.from = Vector3.one;
            tween.to = Vector3.one * 1.1f;
            tween.duration = 0.15f;
            tween.animationCurve = mTweenCurve;
            tween.tweenGroup = 100;
        }
        tween.Play(pressed);
    }
}
