/*
 * Drives the hero HUD: it looks up the HP, MP and experience bars and the money, gold, level, HP
 * and MP labels under fixed child paths, then keeps them in step with the local role data. Start
 * wires the lookups, event handlers and model views and draws the first state; later updates
 * arrive through RoleBaseInfoChange and the experience event. The experience handler only works
 * out targets (start fill, end fill, pending level-ups), and Update animates the bar toward them
 * each frame, so the two share those fields. HP and MP text and bar fills are set together through
 * GetBlood and GetMagic.
 */
using UnityEngine;

public class PlayerDetail : MonoBehaviour 
{
    private UISprite spriteBlood;
    private UISprite spriteMagic;
    private UISprite spriteExp;

    private UILabel moneyLabel;
	private UILabel goldLabel;
	private UILabel hpLabel;
	private UILabel mpLabel;
    private UILabel levelLabel;

    /// <summary>
    /// True while the experience bar animation in BleedHpEffect is running; EventExpChange sets it
    /// and BleedHpEffect clears it once the bar settles.
    /// </summary>
    private bool is_Bleed;

    /// <summary>
    /// Progress of the current bar sweep, from 0 to 1; it grows by twice the frame time, so one
    /// sweep lasts half a second.
    /// </summary>
    private float exp_time;

    /// <summary>
    /// Fill the bar should end on after the last pending level-up, computed by EventExpChange.
    /// </summary>
    private float end_fill;
    /// <summary>
    /// Fill the current sweep starts from; BleedHpEffect resets it to 0 after each level-up sweep.
    /// </summary>
    private float star_fill;
    /// <summary>
    /// Number of full-bar sweeps still to play, one per level the experience passed; EventExpChange
    /// adds to it without resetting it.
    /// </summary>
    private int up_Level;
    /// <summary>
    /// Role level seen at the last experience update, used as the scan start when the event's
    /// m_typeId is 2.
    /// </summary>
    private int up_level;

    private void Start()
    {
        this.spriteBlood = transform.Find("Camera/Panel/Anchor TopLeft/hero/blood").GetComponent<UISprite>();
        this.spriteMagic = transform.Find("Camera/Panel/Anchor TopLeft/hero/magic").GetComponent<UISprite>();
        this.spriteExp = transform.Find("Camera/Panel/Anchor Bottom/exp/SlicedSprite (exp center)").GetComponent<UISprite>();

        // The labels are looked up only while goldLabel is unset; all five hang under the hero
        // node.
        if (this.goldLabel == null)
        {
            Transform trans = transform.Find("Camera/Panel/Anchor TopLeft/hero").transform;
            this.goldLabel = trans.Find("gold/Label").GetComponent<UILabel>();
            this.moneyLabel = trans.Find("titanGold/Label").GetComponent<UILabel>();
            hpLabel = trans.Find("Label (blood)").GetComponent<UILabel>();
            mpLabel = trans.Find("Label (magic)").GetComponent<UILabel>();
            levelLabel = trans.Find("level/Label").GetComponent<UILabel>();
        }
        ClientEvent.singleton().registerEvent(EventId.AddExpEvent, EventExpChange);
        // In the BATTLE_FIRST_FEEL battle the HP and MP come later from FirstBattleCreateRole;
        // otherwise both are drawn full from the role data right away.
        if (null != BattleBase.singleton() && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
        {
            ClientEvent.singleton().registerEvent(EventId.FirstBattleCrateRole, FirstBattleCreateRole);
        }
        else
        {
            setHeroHp(FallenTitan.FTPlayerLocal.roleInfo.m_hpfull, FallenTitan.FTPlayerLocal.roleInfo.m_hpfull);
            mpLabel.text = GetMagic(FallenTitan.FTPlayerLocal.roleInfo.m_mpfull, FallenTitan.FTPlayerLocal.roleInfo.m_mpfull);
        }

        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        // Without the role model the view registration, initial draw and experience setup below
        // are skipped, and so is the VIP registration.
        if (null == model) return;
        model.RegisterViewObject("RoleBaseInfoChange", this.gameObject);
        RoleBaseInfoChange(FallenTitan.FTPlayerLocal.roleInfo);
        // up_level must be set before the experience call so a type 2 update would start its scan
        // at the current level.
        up_level = FallenTitan.FTPlayerLocal.roleInfo.m_Level;
        // Feeds the experience handler a CharacterExpType built with 3, so the starting bar goes
        // through the same path as later updates.
        EventExpChange(EventId.AddExpEvent, new CharacterExpType(3));
        
        BaseModel vipModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_VIP);
        if (null == vipModel) return;
        vipModel.RegisterViewObject("RetrunVip", this.gameObject);
    }

    private void OnDestroy()
    {
        // Both handlers are removed even when the first-battle one was never added.
        ClientEvent.singleton().unregisterEvent(EventId.AddExpEvent, EventExpChange);
        ClientEvent.singleton().unregisterEvent(EventId.FirstBattleCrateRole, FirstBattleCreateRole);
    }

    /// <summary>
    /// 步骤组建拿到的数据，显示在界面当中
    /// </summary>
    private void FirstBattleCreateRole(EventId eve, EventBase eveData)
    {
        // Reads HP, MP and level from the instance's details; MP is passed as both current and
        // maximum, so that bar shows full, and money and gold are shown as 0.
        if (EventId.FirstBattleCrateRole != eve)
            return;
        if (null == FallenTitan.FTPlayerLocal.Instance().details)
            return;
        setHeroHp((int)FallenTitan.FTPlayerLocal.Instance().details.hp, (int)FallenTitan.FTPlayerLocal.Instance().details.maxHp);
        mpLabel.text = GetMagic((int)FallenTitan.FTPlayerLocal.Instance().details.mp, (int)FallenTitan.FTPlayerLocal.Instance().details.mp);
        levelLabel.text = FallenTitan.FTPlayerLocal.Instance().details.level.ToString();

        this.moneyLabel.text = "0";
        this.goldLabel.text = "0";
    }

    void Update()
    {
        BleedHpEffect();
    }

    /// <summary>
    /// 玩家基本信息初始化和变化
    /// </summary>
    public void RoleBaseInfoChange(FallenTitan.Role_BaseInfo roleInfo)
    {
        // Money and gold go through getMoney, so values from 10000 up are shown in units of ten
        // thousand.
        this.moneyLabel.text = getMoney(roleInfo.m_money);
        this.goldLabel.text = getMoney(roleInfo.m_gold);
        // The bracketed hex prefix is an NGUI colour tag for the level text.
        levelLabel.text = "[CFB53B]" + roleInfo.m_Level;

        // Outside a battle HP and MP are shown full; in a battle the current values are used, with
        // MP above its maximum shown as the maximum.
        if (null == BattleBase.singleton())
        {
            setHeroHp(FallenTitan.FTPlayerLocal.roleInfo.m_hpfull, FallenTitan.FTPlayerLocal.roleInfo.m_hpfull);
            mpLabel.text = GetMagic(FallenTitan.FTPlayerLocal.roleInfo.m_mpfull, FallenTitan.FTPlayerLocal.roleInfo.m_mpfull);
        }
        else
        {
            setHeroHp(FallenTitan.FTPlayerLocal.roleInfo.m_hpnow, FallenTitan.FTPlayerLocal.roleInfo.m_hpfull);
            if (FallenTitan.FTPlayerLocal.roleInfo.m_mpnow > FallenTitan.FTPlayerLocal.roleInfo.m_mpfull)
                mpLabel.text = GetMagic(FallenTitan.FTPlayerLocal.roleInfo.m_mpfull, FallenTitan.FTPlayerLocal.roleInfo.m_mpfull);
            else
                mpLabel.text = GetMagic(FallenTitan.FTPlayerLocal.roleInfo.m_mpnow, FallenTitan.FTPlayerLocal.roleInfo.m_mpfull);
        }
    }

    /// <summary>
    /// Turns the local role's experience into animation targets for BleedHpEffect; events for other
    /// characters are ignored.
    /// </summary>
    void EventExpChange(EventId eve, EventBase eveData)
    {
        if (EventId.AddExpEvent != eve)
            return;

        if (eveData.ch != FallenTitan.FTPlayerLocal.Instance())
        {
            return;
        }
                
        CharacterExpType ackData = (CharacterExpType)eveData;

        if (null == ackData)
        {
            return;
        }

        LocalExpInfo info = LocalExpInfo.getinstance();

        long _exp = 0;
        long _exp_up = 0;
        long exp = FallenTitan.FTPlayerLocal.roleInfo.m_exp;
        int LV = FallenTitan.FTPlayerLocal.roleInfo.m_Level;

        playerlocalexp playernow_exp;
        playerlocalexp playerlast_exp;
        // For m_typeId 2 the scan starts at the level of the previous update, so levels gained
        // since then count as sweeps.
        if (ackData.m_typeId == 2)
        {
            LV = up_level;
        }
        // Walks the level table from LV up to 79: each level whose total_exp the experience has
        // reached adds a pending sweep, and the first level not reached sets end_fill and stops
        // the scan. Example: exp 800, this level's total_exp 1000, the previous level's total_exp
        // 600 and nex_value 400 give _exp 200 and end_fill 0.5.
        for (int i = LV; i < 80; i++)
        {
            playerlocalexp exp_total;
            info.m_exp.TryGetValue((uint)i, out exp_total);

            // Levels missing from the table are skipped.
            if (exp_total == null)
            {
                continue;
            }
            if (exp >= exp_total.total_exp)
            {
                up_Level++;
            }
            else
            {
                if (exp < exp_total.total_exp)
                {
                    if (!info.m_exp.ContainsKey((uint)i))
                        continue;

                    if(info.m_exp.TryGetValue((uint)i, out playernow_exp))
                        _exp_up = playernow_exp.nex_value;
                    // At level 1 the whole experience counts; if the previous level cannot be
                    // read, _exp stays 0.
                    if (i > 1)
                    {
                       if(info.m_exp.ContainsKey((uint)(i - 1))&&info.m_exp.TryGetValue((uint)(i - 1), out playerlast_exp))
                        _exp = exp - playerlast_exp.total_exp;
                    }
                    else
                    {
                        _exp = exp;
                    }

                    end_fill = (float)_exp / (float)_exp_up;
                    break;
                }
            }
        }
        // The animation starts from whatever the bar shows now, so a new event mid-animation
        // continues from the current fill.
        star_fill = spriteExp.fillAmount;
        is_Bleed = true;
        up_level = FallenTitan.FTPlayerLocal.roleInfo.m_Level;
    }

    /// <summary>
    /// Redraws HP only for HpChange events about the local role.
    /// </summary>
    void EventHpChange(EventId eve, EventBase eveData)
    {
        if (EventId.HpChange != eve)
            return;

        if (eveData.ch != FallenTitan.FTPlayerLocal.Instance())
        {
            return;
        }

        setHeroHp(FallenTitan.FTPlayerLocal.roleInfo.m_hpnow, FallenTitan.FTPlayerLocal.roleInfo.m_hpfull);
    }

    void EventMpChange(EventId eve, EventBase eveData)
    {
        if (EventId.MpChange != eve)
            return;

        if (eveData.ch != FallenTitan.FTPlayerLocal.Instance())
        {
            return;
        }

        if (FallenTitan.FTPlayerLocal.roleInfo.m_mpnow > FallenTitan.FTPlayerLocal.roleInfo.m_mpfull)
            mpLabel.text = GetMagic(FallenTitan.FTPlayerLocal.roleInfo.m_mpfull, FallenTitan.FTPlayerLocal.roleInfo.m_mpfull);
        else
            mpLabel.text = GetMagic(FallenTitan.FTPlayerLocal.roleInfo.m_mpnow, FallenTitan.FTPlayerLocal.roleInfo.m_mpfull);
    }

    /// <summary>
    /// Unlike the HP and MP change handlers, the two max handlers check neither event id nor
    /// character, and the max MP one does not cap MP at its maximum.
    /// </summary>
    void EventMaxHpChange(EventId eve, EventBase eveData)
    {
        setHeroHp(FallenTitan.FTPlayerLocal.roleInfo.m_hpnow, FallenTitan.FTPlayerLocal.roleInfo.m_hpfull);
    }

    void EventMaxMpChange(EventId eve, EventBase eveData)
    {
        mpLabel.text = GetMagic(FallenTitan.FTPlayerLocal.roleInfo.m_mpnow, FallenTitan.FTPlayerLocal.roleInfo.m_mpfull);
    }

    /// <summary>
    /// 玩家血瓶 显示
    /// </summary>
    private void setHeroHp(int hp, int maxHp)
    {
        // HP at or above the maximum, or any HP inside a city scene, is shown full; elsewhere the
        // real value is shown.
        if (hp >= maxHp)
        {
            hpLabel.text = GetBlood(maxHp, maxHp);
        }
        else
        {
            if (FTSceneManager.GetManager() != null && FTSceneManager.GetManager().getMainScene() != null)
            {
				FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene ();
                if (mainScene.type == SceneType.ST_City)
                    hpLabel.text = GetBlood(maxHp, maxHp);
                else
                    hpLabel.text = GetBlood(hp, maxHp);
            }
            else
                hpLabel.text = GetBlood(hp, maxHp);
        }
    }

	/// <summary>
	/// Sets the HP bar to hpNow/hp and returns the label text; for 30 and 120 the fill is 0.25 and
	/// the text 30/120. A maximum of 0 gives an empty bar instead of dividing by zero.
	/// </summary>
	public string GetBlood (int hpNow, int hp)
	{
		this.UpdateSprite(this.spriteBlood, hp == 0 ? 0 : hpNow / (float)hp);
		return hpNow + "/" + hp;
	}

	/// <summary>
	/// Same as GetBlood, for the MP bar.
	/// </summary>
	public string GetMagic (int mpNow, int mp)
	{
		this.UpdateSprite(this.spriteMagic, mp == 0 ? 0 : mpNow / (float)mp);
		return mpNow + "/" + mp;
	}

    /// <summary>
    /// 玩家经验条
    /// </summary>
    public void SetExp(long exp, long expUp)
    {
        float rate;
        // A zero expUp empties the bar.
        if (expUp == 0)
            rate = 0;
        else
            rate = exp / (float)expUp;
        this.UpdateSprite(this.spriteExp, rate);
    }

    #region 血条数字和 魔法数字

    private void UpdateSprite(UISprite sprite, float scale)
    {
        if (null == sprite)
        {
            return;
        }
        // A ratio above 1 empties the bar rather than filling it; values at or below 1 are used as
        // given.
        if(scale>1f)
        {
            sprite.fillAmount = 0f;
            return;
        }
        sprite.fillAmount = scale;
    }

    #endregion

    /// <summary>
    /// 解析玩家的金币数，如果过万就 **万
    /// </summary>
    private string getMoney(long num)
    {
        // Amounts under 10000 are shown as they are; larger ones are cut to whole ten-thousands
        // with a localized suffix, so 123456 becomes 12 plus the suffix.
        if(num  < 10000 )
            return num.ToString();

        num  = (num - num % 10000) / 10000;
        return num.ToString() + Localization.Localize("billion 0");
    }

    /// 经验条流血效果
    private void BleedHpEffect()
    {
        // Each sweep blends linearly from star_fill to 1 while level-ups are pending, else from
        // star_fill to end_fill.
        if (is_Bleed)
        {
            exp_time += Time.deltaTime * 2;
            if (exp_time >= 1)
                exp_time = 1;

            float _fill_amount = 0;
            if (up_Level > 0)
            {
                _fill_amount = (1 - exp_time) * star_fill + exp_time * 1;
            }
            else
            {
                _fill_amount = (1 - exp_time) * star_fill + exp_time * end_fill;
            }

            if(_fill_amount>1)
            {
                _fill_amount = 1;
            }
            spriteExp.fillAmount = _fill_amount;


            // At the end of a sweep a pending level-up is used up and the next sweep starts from
            // empty; the animation stops once none remain and the bar is within 0.01 of end_fill.
            // Example: star_fill 0.8, one level-up and end_fill 0.3 play 0.8 to 1, then 0 to 0.3,
            // about one second in all.
            if (exp_time >= 1)
            {           
                exp_time = 0;
                if (up_Level > 0)
                {
                    up_Level--;
                    star_fill = 0;
                }

                float abs = Mathf.Abs(_fill_amount - end_fill);

                if (up_Level == 0 && abs <= 0.01f)
                    is_Bleed = false;
            }
        }
    }
}
