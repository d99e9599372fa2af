/*
 * Runs the buy window for the lover statue: it mirrors the statue's health on the fix bar, sends
 * buy requests to the Larful model, and after a successful reply of a type other than fix or
 * invinctory counts down ten seconds on the invinctory bar. The opener sets getcurhp and getmaxhp
 * before Start so the first draw has values. Later health arrives through the Larfull_battle
 * enemy-change callback registered in Awake and Start, and Update drives the countdown at one tick
 * per second while now_start holds.
 */
using UnityEngine;
using PBMessage;

public class Ui_Event_BuyforLarful : MonoBehaviour
{
    #region ui 控件
    /// <summary>
    /// Set to -1 in Start and then by each Buy method; ShowBuyResult reads it to decide whether to
    /// start the countdown.
    /// </summary>
    private int m_buytype;//0:fix;1:invinctory;2:levelup
    private BaseModel localmodel;
    private uint maxhp;
    public uint getmaxhp
    {
        get
        {
            return maxhp;
        }
        set
        {
            maxhp = value;
        }
    }
    private uint curhp;
    public uint getcurhp
    {
        get
        {
            return curhp;
        }
        set
        {
            curhp = value;
        }
    }
    #endregion

    void Start()
    {
        // This registers DisplayLoverHp again after Awake already did. The register replaces the
        // battle's one handler, so each health change still calls it once.
        Larfull_battle.ReigisterEnemyChange(new Larfull_battle.OnEnemyChange(DisplayLoverHp));
        localmodel = ModelManager.GetModelManager().GetModelByName(global::Model_Type.Model_Larful);
        m_buytype = -1;

        DisplayLoverHp(curhp, maxhp);

    }
    private void closewindow()
    {
        // Closes the GTWindow found on this object or one of its parents; nothing happens if there
        // is none.
        GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
        if (null != win)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref win);
        }
    }

    private float m_change_time = 1f;
    private float m_current_time = 0;
    private bool now_start;
    private int count;

    void Awake()
    {
        Larfull_battle.ReigisterEnemyChange(new Larfull_battle.OnEnemyChange(DisplayLoverHp));
        now_start = false;
        // count starts at 1 so that the countdown in Update runs ten ticks.
        count = 1;
    }
    void OnDestroy()
    {
        // The battle holds one health handler and would keep calling this closed window's, so it
        // is cleared here while it is still this window's.
        if (Larfull_battle.enemy_change == new Larfull_battle.OnEnemyChange(DisplayLoverHp))
        {
            Larfull_battle.ReigisterEnemyChange(null);
        }
    }
    void Update()
    {

        // Each second count rises from 1 toward 11 and BackCountForLarfulBuf redraws, so the bar
        // shows 9 down to 0 over ten ticks; reaching 11 stops it.
        if (now_start && count < 11)
        {
            m_current_time += Time.deltaTime;
            if (m_current_time >= m_change_time)
            {
                m_current_time = 0;
                count++;
                BackCountForLarfulBuf();
            }
        }

    }

    #region 购买结果显示
    private void DisplayLoverHp(uint hp, uint maxHp)
    {
        Transform blood = gameObject.transform.Find("Camera/Anchor/Panel/fix/blood");
        Transform spr1 = blood.Find("Sprite 1");
        Transform spr2 = blood.Find("Sprite 2");
        UISprite sp1 = spr1.GetComponent<UISprite>();
        UISprite sp2 = spr2.GetComponent<UISprite>();
        string str = hp.ToString() + "/" + maxHp.ToString();
        SetInfo(str, "fix/blood/Label");
        // hp 0 forces an empty bar, which also avoids 0/0 when max is 0; hp 40 of 100 gives 0.4 on
        // both sprites.
        UpdateSprite(sp1, hp == 0 ? 0 : (float)hp / (float)maxHp);
        UpdateSprite(sp2, hp == 0 ? 0 : (float)hp / (float)maxHp);
    }
    #endregion
    #region 维修和无敌倒记时的实现
    private void BackCountForLarfulBuf()
    {
        Transform invinciTrans = transform.Find("Camera/Anchor/Panel/invinctory/blood");
        UISprite spr1 = invinciTrans.Find("Sprite 1").GetComponent<UISprite>();
        UISprite spr2 = invinciTrans.Find("Sprite 2").GetComponent<UISprite>();
        // After the tick that makes count 2, the label reads 9 followed by the localized "buff 3"
        // text, and both sprites fill to 9/11, about 0.82.
        SetInfo((11 - count).ToString() + Localization.Localize("buff 3"), "invinctory/blood/Label");
        UpdateSprite(spr1, (11 - count) / 11f);
        UpdateSprite(spr2, (11 - count) / 11f);
    }
    #endregion
    #region 与控件交互
    private void SetInfo(string txt, string labelname)
    {
        // Looks the label up under Camera/Anchor/Panel and does nothing if the object or its
        // UILabel is missing.
        Transform Invincible_Label = base.gameObject.transform.Find("Camera/Anchor/Panel/" + labelname);
        if (null == Invincible_Label)
            return;
        GameObject Invincible_Label_Text = Invincible_Label.gameObject;
        if (null == Invincible_Label_Text)
            return;
        UILabel Invincible_Label_UI = Invincible_Label_Text.GetComponent<UILabel>();
        if (null == Invincible_Label_UI)
            return;
        Invincible_Label_UI.text = txt;
    }
    private void UpdateSprite(UISprite sprite, float scale)
    {
        if (null == sprite)
            return;
        // A ratio above 1 empties the bar instead of clamping it: hp 120 of 100 shows a fill of 0.
        if (scale > 1f)
        {
            sprite.fillAmount = 0f;
            return;
        }
        sprite.fillAmount = scale;
    }
    #endregion

    #region 向服务器发送消息
    /// <summary>
    /// 购买修复魔女像
    /// </summary>
    private void BuyForFix()
    {
        int buytype = (int)LoverBuyType.FIX;
        m_buytype = buytype;
        // Each Buy method records its type before sending, so ShowBuyResult can tell which request
        // the reply belongs to.
        localmodel.notifyfunction("SendBuyLarful", buytype);
    }
    /// <summary>
    ///  购买降级
    /// </summary>
    private void BuyForLevelUp()
    {
        int buytype = (int)LoverBuyType.LV_UP;
        m_buytype = buytype;
        localmodel.notifyfunction("SendBuyLarful", buytype);
    }
    /// <summary>
    /// 购买无敌
    /// </summary>
    private void BuyForInvictory()
    {
        int buytype = (int)LoverBuyType.INVICTORY;
        m_buytype = buytype;
        localmodel.notifyfunction("SendBuyLarful", buytype);
    }
    private void ShowBuyResult(GM_ReturnLover_Buy result)
    {
        if (result.result != 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("buyforlarful result " + result.result));
        }
        else
        {
            // Successful fix and invinctory replies end here; any other type, including -1 when no
            // buy went out from this window, restarts the countdown from count 1.
            if ((int)m_buytype == (int)LoverBuyType.FIX)
            {
                return;
            }
            else if ((int)m_buytype == (int)LoverBuyType.INVICTORY)
            {
                return;
            }
            else
            {
                count = 1;
                m_current_time = 0;
                now_start = true;
            }
        }

    }
    #endregion 
}
