/*
 * Drives the guard-lover battle screen: a per-wave countdown and wave banner, the statue's health
 * bars, a buy panel for repair, invincibility and level-up, and the end-of-battle result list with
 * a timed return to the city. Awake wires two Larfull_battle callbacks: NotifyWaveEnd rearms the
 * countdown and DisplayTowerInfoChange caches statue health. Start registers the component as a
 * view object with the Larful model and hooks the main scene's buy and return-cancel events.
 * Update runs two one-second tick chains, the wave countdown that ends in NoticeNexMonster and,
 * after showresult, the 60-tick return countdown. Buy actions send SendBuyLarful to the model, and
 * ShowBuyResult reports the server's reply.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class UiEvent_guardlover_ui : MonoBehaviour
{
    /// <summary>
    /// Tick length in seconds for both countdowns in Update; m_current_time is a single accumulator
    /// that both of them add to.
    /// </summary>
    private float m_change_time = 1f;
    private float m_current_time = 0;
    /// <summary>
    /// count advances once per tick until it equals maxcount; Awake sets maxcount to 4, replacing
    /// any inspector value, and ThisMonsterOver sets 11 with count 0 for a later wave.
    /// </summary>
    private int count = 0;

    public int maxcount;
    /// <summary>
    /// total_monster is fixed at 15 in Awake; which_monster is the wave number NoticeNexMonster
    /// last displayed, starting from 0.
    /// </summary>
    private int total_monster;
    private int which_monster;

    //whether this monster is start attacking
    private bool now_start;

    private BaseModel larfulmodel;
    /// <summary>
    /// Return countdown: once showresult sets m_start, timecount rises by one per tick until it
    /// reaches timeMaxCount, which Start sets to 60.
    /// </summary>
    private uint timeMaxCount;
    private bool m_start;
    private uint timecount;

    /// <summary>
    /// Statue health cached from DisplayTowerInfoChange and ShownowmaxhpToMaxmaxhp so the bars can
    /// be redrawn when the buy panel opens.
    /// </summary>
    private uint m_maxhp;
    private uint m_curhp;

    /// <summary>
    /// maxSecond is the invincibility length and is also formatted into the invincible label; the
    /// two prices are only written into button labels here.
    /// </summary>
    private readonly int maxSecond = 30;
    private readonly int repairPrice = 20;
    private readonly int invinctoryPrice = 20;
    /// <summary>
    /// Seconds of invincibility left on the buy panel's bar; ShowInvincibleTime counts it down.
    /// </summary>
    private int now_second = 0;

    /// <summary>
    /// Set when showresult displays the result list and never cleared here; other code reads it
    /// through getIfStart.
    /// </summary>
    private bool _start_account = false;
    public bool getIfStart
    {
        get
        {
            return _start_account;
        }
    }
    #region 公有方法
    private Transform buyTrans;
    private Transform invinctory;
    private string secondStr;
    private string sendStr;
    /// <summary>
    /// open gates the window-open sound, so repeated OpenBuyForLarful calls play it only once until
    /// CloseBuyForLarful clears the flag.
    /// </summary>
    private bool open;
    /// <summary>
    /// The result pack ForShowResult displays; Start stores an empty pack here and SHowLarfulResult
    /// replaces it.
    /// </summary>
    private PBMessage.GM_LoverResultPack m_resultpack;
    private static UiEvent_guardlover_ui m_instance;
    /// <summary>
    /// 获取Instance
    /// </summary>
    public static UiEvent_guardlover_ui getinstance()
    {
        return m_instance;
    }
    /// <summary>
    /// Keyframe (0,0) leaves with slope 3 and (1,1) arrives flat, so fades move quickly at first
    /// and ease into their end value.
    /// </summary>
    static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f) });
    /// <summary>
    /// Used as onFinished for fade-out tweens: the faded panel is deactivated and its TweenAlpha
    /// removed, so a later fade-in starts from a fresh tween.
    /// </summary>
    static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
        TweenAlpha ta = t.GetComponent<TweenAlpha>();
        Destroy(ta);
    }
    /// <summary>
    /// 显示守护魔女信息界面
    /// </summary>
    void Awake()
    {
        now_start = false;
        count = 0;
        maxcount = 4;
        which_monster = 0;
        total_monster = 15;
        // Init must come after the assignments above because it reads total_monster.
        Init();
        // The battle calls NotifyWaveEnd when a wave ends and DisplayTowerInfoChange with the
        // statue's new health.
        Larfull_battle.RegisterNotifyEnd(new Larfull_battle.OnNotifyEnd(NotifyWaveEnd));
        Larfull_battle.ReigisterEnemyChange(new Larfull_battle.OnEnemyChange(DisplayTowerInfoChange));
    }

    void Start()
    {
        // Stored in Start rather than Awake; see getinstance.
        m_instance = this;
        timeMaxCount = 60;
        now_second = 0;

        m_start = false;
        timecount = 0;
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Camera/Panel/Anchor top/tower/Label1", Localization.Localize("monster"));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "Camera/Panel/Anchor top/tower/Label2", Localization.Localize("wave"));
        secondStr = Localization.Localize("aseconds");
        string repairtxt = Localization.Localize("recover statue hp on time");

        string invincibletxt = Localization.Localize("statue invincible on time");
        // maxSecond fills the text's format placeholder, so the label states 30.
        invincibletxt = string.Format(invincibletxt, maxSecond.ToString());

        // buyTrans must be found before ShowInvincibleTime below and before any TowerHpChange,
        // because both read objects under it.
        buyTrans = transform.Find("Camera/Anchor/Panel buy");
        FallenTitan.FTFunctionClass.ChangeLabeText(buyTrans, "fix/Label", repairtxt);
        FallenTitan.FTFunctionClass.ChangeLabeText(buyTrans, "fix/Image Button/Label", repairPrice.ToString());
        FallenTitan.FTFunctionClass.ChangeLabeText(buyTrans, "invinctory/Label", invincibletxt);
        FallenTitan.FTFunctionClass.ChangeLabeText(buyTrans, "invinctory/Image Button/Label", invinctoryPrice.ToString());
        // now_second is 0 here, so this draws 0 seconds with an empty bar and schedules nothing.
        ShowInvincibleTime();
        m_resultpack = new GM_LoverResultPack();
        larfulmodel = ModelManager.GetModelManager().GetModelByName(global::Model_Type.Model_Larful);
        // These names match this component's methods SHowLarfulResult, ShownowmaxhpToMaxmaxhp and
        // ShowBuyResult.
        larfulmodel.RegisterViewObject("SHowLarfulResult", gameObject);
        larfulmodel.RegisterViewObject("ShownowmaxhpToMaxmaxhp", gameObject);
        larfulmodel.RegisterViewObject("ShowBuyResult", gameObject);
        LarfulTowerInfo.getinstnce();
        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
        if (null != mainScene )
        {
            // The main scene calls OpenBuyForLarful to show the buy panel.
            mainScene.registerLarful(OpenBuyForLarful);
            Transform uiTrans = mainScene.transform.Find("ui");
            if (null != uiTrans)
            {
                Main_Listen l = uiTrans.GetComponent<Main_Listen>();
                if (null != l)
                {
                    l.cancleReturnMainCity = CancleReturnMainCity;
                }
            }
        }
        // The package button is rebound so that clicking it hides the result list; without that
        // button Start ends here.
        GameObject btnBag = Main_Listen.GetMainViewIcon(mainScene,(int)global::Main_Listen.BTN_INDEX.PACKAGE);
        if (null == btnBag)
            return;
        UIEventListener.Get(btnBag).onClick = ClickBag;
    }
    private void CancleReturnMainCity(GameObject go)
    {
        RestoreUIEvent();
    }
    private void ClickBag(GameObject go)
    {
        CloseLarfulResult();
    }
    private void OpenBuyForLarful()
    {
        if (!open)
        {
            open = true;
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3", 1f));
        }
        // The two-argument PanelOutIn resolves the path under Camera and fades over 0.5 seconds;
        // the bars are then redrawn from the cached health.
        PanelOutIn("Anchor/Panel buy",true);
        
        TowerHpChange();
    }
    /// <summary>
    /// change the statue's hp info;
    /// </summary>
    private void TowerHpChange()
    {
        string hpValue;
        // The text never shows current above max: hp 150 of 100 reads "100/100".
        if ( m_curhp > m_maxhp )
        {
            hpValue = string.Join("/", new string[] { m_maxhp.ToString(), m_maxhp.ToString() });
        }
        else
        {
            hpValue = string.Join("/", new string[] { m_curhp.ToString(), m_maxhp.ToString() });
        }
        // The fill ratio is capped at 1, so the same example fills the bar fully; 40 of 100 gives
        // 0.4.
        float rate = (float)m_curhp * 1.0f / (float)m_maxhp;
        if ( rate > 1f)
        {
            rate =  1f ;
        }
        TowerHpChange(hpValue, rate);
    }
    private void TowerHpChange( string hpValue, float rate )
    {
        Transform towerTrans = transform.Find("Camera/Panel/Anchor top/tower");
        if (null != towerTrans)
        {
            towerTrans.gameObject.SetActive(true);
        }
        // The same text and ratio go to three bars: the top tower bar, the buy panel's fix bar and
        // its level_up bar.
        FallenTitan.FTFunctionClass.ChangeLabeText(towerTrans, "Label hp", hpValue);
        Transform spritehp = towerTrans.Find("Sprite hp");
        UpdateSprite(spritehp, rate);
        //change buy info
        Transform bloodTrans = buyTrans.Find("fix/blood");
        FallenTitan.FTFunctionClass.ChangeLabeText(bloodTrans, "Label", hpValue);
        spritehp = bloodTrans.Find("Sprite 1");
        UpdateSprite(spritehp, rate);

        bloodTrans = buyTrans.Find("level_up/blood");
        FallenTitan.FTFunctionClass.ChangeLabeText(bloodTrans, "Label", hpValue);
        spritehp = bloodTrans.Find("Sprite 1");
        UpdateSprite(spritehp, rate);
    }
    public void CloseBuyForLarful()
    {
        if (open)
        {
            open = false;
        }
        PanelOutIn("Anchor/Panel buy", false);
    }

    /// <summary>
    /// Copies the cached health into the window's Ui_Event_BuyforLarful; that component's Start
    /// draws these values, so they must be set before its Start to appear in its first draw.
    /// </summary>
    void CallBackForLarful(GTWindow wind)
    {
        GameObject go = wind.gameObject;
        Ui_Event_BuyforLarful  ul = go.GetComponent<Ui_Event_BuyforLarful >();
        if (null != ul)
        {
            ul.getcurhp = m_curhp;
            ul.getmaxhp = m_maxhp;
        }
    }
    #endregion
    #region Unity 内置方法
    void Update()
    {
        // Wave countdown: every full second count rises and BackTimeCount shows the next digit;
        // when count reaches maxcount NoticeNexMonster runs once, since the next frame fails count
        // < maxcount.
        if (now_start && count < maxcount)
        {
            m_current_time += Time.deltaTime;
            if (m_current_time >= m_change_time)
            {
                m_current_time = 0;
                count++;
                BackTimeCount();
            }
            if (count == maxcount)
            {
                NoticeNexMonster();
            }
        }
        // Return countdown started by showresult; after 60 ticks ReturnCity(false) is called on
        // every frame while m_start stays set.
        if (m_start)
        {
            if (timecount < timeMaxCount)
            {
                m_current_time += Time.deltaTime;
                if (m_current_time >= m_change_time)
                {
                    m_current_time = 0;
                    timecount++;
                    LittleBackTimeCount();
                }
            }
            else
            {
                FTCharacterManager.GetManager().ReturnCity(false);
            }
        }
    }
    void LittleBackTimeCount()//when the monster over the larful statue,the account time back at the same time and when the time is over the client must request the server a message.Soon to switch map.
    {
        if ((timeMaxCount - timecount) >= 0)
        {
            // The label joins sendStr, "00" and MathOperation.CalculateTime of the seconds left
            // with " : "; the localized sendStr is fetched once and then cached.
            Transform account = transform.Find("Camera/Anchor/rank/bk");
            if (string.IsNullOrEmpty(sendStr))
            {
                sendStr = Localization.Localize("soon send");
            }
            string RealLabel = MathOperation.CalculateTime((int)(timeMaxCount - timecount)).ToString();
            RealLabel = string.Join(" : ", new string[] {sendStr, "00", RealLabel });
            FTFunctionClass.ChangeLabeText(account, "chuansong", RealLabel);
        }
        else
        {
            FTCharacterManager.GetManager().ReturnCity(false);
        }


    }
    #endregion
    #region 私有方法
    void Init()
    {
        // 1.menu
        Transform menu = transform.Find("Camera/Panel/Anchor top/tower");

        // 2. change text
        FTFunctionClass.ChangeLabeText(menu, "Label number", total_monster.ToString().Insert(0, "0/"));
        Transform spritehp = menu.Find("Sprite hp");
        UpdateSprite(spritehp, 1f);
    }

    void BackTimeCount()
    {
        Transform middle = transform.Find("Camera/Panel/middle");
        middle.gameObject.SetActive(true);

        // Fades in the middle Panel over 2 seconds and hides the title, so only the digit shows.
        StartCoroutine(PanelOutIn("Panel", true, 2f, 0f));
        Transform title = middle.Find("title/Panel");
        if (null != title)
        {
            title.gameObject.SetActive(false);
        }
        Transform sprite = middle.Find("Sprite count");
        // The digit sprite is "big" plus maxcount-1-count: with maxcount 4, ticks 1 to 3 show
        // big2, big1 and big0; on tick 4 the name becomes big-1, but NoticeNexMonster hides the
        // sprite in the same frame. With maxcount 11 the sprites run from big9 to big0.
        UpdateSprite(sprite, (maxcount - 1 - count).ToString().Insert(0, "big"));
        sprite.gameObject.SetActive(true);

    }//倒计时


    void NoticeNexMonster()
    {
        // which_monster advances only while it is below total_monster + 1; once it reaches
        // total_monster, the title shows the "last" sprite and shifts the two title pictures.
        if (which_monster < total_monster + 1)
        {
            which_monster++;

            Transform middle = transform.Find("Camera/Panel/middle");
            middle.gameObject.SetActive(true);

            Transform countPan = middle.Find("Panel");
            countPan.gameObject.SetActive(true);
            // 2 sprite
            Transform sprite = middle.Find("Sprite count");
            sprite.gameObject.SetActive(false);

            //3 title
            string titlepan = "title/Panel";
            Transform title = middle.Find(titlepan);
            if (which_monster >= total_monster)
            {
                Transform pic = title.Find("Sprite (next)");
                UpdateSprite(pic, "last");
                pic.localPosition = new Vector3(-100, pic.localPosition.y, pic.localPosition.z);
                pic = title.Find("Sprite (1_0022_--------------)");
                if (null != pic)
                {
                    pic.localPosition = new Vector3(20, pic.localPosition.y, pic.localPosition.z);
                }
            }
            StartCoroutine(PanelOutIn(titlepan, true, 2f, 0f));

            //3.2 setTotalMonster
            Transform total = title.Find("total");
            // A total of 15 splits into tens 1 and units 5, giving the sprites small1 and small5.
            int bits = total_monster / 10;
            int unit = total_monster % 10;
            Transform bitSprite = total.Find("first");
            UpdateSprite(bitSprite, "small" + bits.ToString());
            Transform unitSprite = total.Find("last");
            UpdateSprite(unitSprite, "small" + unit.ToString());


            //3.3 setNowMonsterNumber

            Transform now = title.Find("now");
            Transform first_number = now.Find("first");
            Transform last_number = now.Find("last");
            // Wave 7 hides the tens digit and shows small7; wave 12 shows small1 and small2.
            int tmpbit = which_monster / 10;
            if ( tmpbit == 0)
            {
                first_number.gameObject.SetActive(false);
                UpdateSprite(last_number, "small" + which_monster.ToString());
            }
            else
            {
                first_number.gameObject.SetActive(true);
                UpdateSprite(first_number, "small" + tmpbit.ToString());
                UpdateSprite(last_number, "small" + ( which_monster % 10 ).ToString());
            }
            // Title and Panel both fade in now and fade out 2.5 seconds later over 2 seconds.
            StartCoroutine(PanelOutIn("Panel", false, 2f, 2.5F));
            StartCoroutine(PanelOutIn(titlepan, false, 2f, 2.5F));
            //4.big menu
            string str = string.Join("/", new string[] { which_monster.ToString(), total_monster.ToString() });
            Transform menu = transform.Find("Camera/Panel/Anchor top/tower");
            FTFunctionClass.ChangeLabeText(menu, "Label number", str);
        }
    }

    private void callwhentitleout()
    {
        // After a one-second delay, wait hides the name panel, shows middle and sets now_start,
        // which lets Update begin the wave countdown.
        Invoke("wait", 1.0f);
    }

    private void wait()
    {
        Transform name = transform.Find("Camera/Panel/name");
        name.gameObject.SetActive(false);
        Transform middle = transform.Find("Camera/Panel/middle");
        middle.gameObject.SetActive(true);
        now_start = true;
    }

    private void NotifyWaveEnd()
    {
        StartCoroutine(ThisMonsterOver());
    }

    /// <summary>
    /// Shows the end sprite for one second, then rearms the countdown with maxcount 11 and count 0,
    /// so Update runs eleven more ticks before the next wave banner while now_start is set.
    /// </summary>
    private IEnumerator ThisMonsterOver()
    {
        PanelOutIn("Panel", true,3,0f);
        Transform find_middle = transform.Find("Camera/Panel/middle");
        find_middle.gameObject.SetActive(true);
        StartCoroutine(PanelOutIn("Panel", true, 2f,0f));
        Transform find_end = find_middle.Find("Sprite end");
        find_end.gameObject.SetActive(true);
        Transform find_hide = find_middle.Find("Sprite count");
        find_hide.gameObject.SetActive(false);

        yield return new WaitForSeconds(1f);
        find_end.gameObject.SetActive(false);

        maxcount = 11; count = 0;
    }

    public void ForShowResult()
    {
        showresult(m_resultpack);
    }

    private void showresult(GM_LoverResultPack result)
    {
        // An open bag window is closed first so it does not cover the result list.
        GTWindow win = GTWindowManager.GetOpenWin("ui_scene_role_info_BAG");
        if (null != win)
        {
            GTWindowManager.CloseWindow(ref win);
        }

        _start_account = true;
        Transform find_danger = transform.Find("Camera/Anchor/Panel buy");
        if (null != find_danger)
        {
            find_danger.gameObject.SetActive(false);
        }
        // Starts the 60-tick return countdown in Update.
        m_start = true;
        Transform find = transform.Find("Camera/Anchor/rank");
        if (null != find)
        {
            find.gameObject.SetActive(true);
        }
        Transform find_result = find.Find("result");
        if (null != find_result)
        {
            find_result.gameObject.SetActive(true);
        }
        // If an "offset" holder exists it is destroyed, and a new holder is always created for
        // the rows.
        Transform offset = find_result.Find("offset");
        // Rows from an earlier call sit under offset, so destroying it and adding a fresh child
        // clears them.
        if (null != offset)
        {
            Destroy(offset.gameObject);
        }
        offset = NGUITools.AddChild(find_result.gameObject).transform;
        offset.gameObject.layer = find_result.gameObject.layer;
        offset.localPosition = Vector3.zero;
        // This runs before the null check, so a null pack still leaves the panels shown and UI
        // input restored.
        RestoreUIEvent();
        if (null == result)
            return;
        //change result reward
        Type_Object to = Local_Type_Object.getInstance().GetObj((uint)result.objectid);
        string iconName = null;
        if ( to != null )
            iconName = to.m_name;
        string rewardTxt = Localization.Localize("wait 2") + iconName;
        Transform rewardBk = find.Find("bk/Panel");
        FTFunctionClass.ChangeLabeText(rewardBk, "Label", rewardTxt);
        Transform rewardTxture = rewardBk.Find("contain/show");
        if (null != rewardTxture)
        {
            UITexture tx = rewardTxture.GetComponent<UITexture>();
            UI_Smithy_Common.SetTexture( ( uint ) result.objectid, tx );
        }

        List<PBMessage.GM_LoverResult> results = result.result;
        if ( null == results || results.Count == 0)
            return ;
        Transform obj_origin = find_result.Find("rank");
        
        for (int i = 0; i < results.Count;i++ )
        {
            // Each row clones the rank template under offset and moves down 40 units per index, so
            // the third row sits 80 below the first; a new ShowLarfulRank fills it.
            Transform temp = MathOperation.Clone(obj_origin, offset).transform;
            temp.localPosition -= new Vector3(0, i * 40, 0);
            ShowLarfulRank srl = temp.gameObject.AddComponent<ShowLarfulRank>();
            srl.SingleResult(results[i]);
        }
    }
    private void RestoreUIEvent()
    {
        Transform cameraTrans = transform.Find("Camera");
        if (null != cameraTrans)
        {
            UICamera uiCamera = cameraTrans.GetComponent<UICamera>();
            if (null != uiCamera)
            {
                // Restores UI-layer input on the camera; CancleReturnMainCity calls this too.
                uiCamera.eventReceiverMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI);
            }
        }
    }
    private void CloseLarfulResult()
    {
        Transform larfulResult = transform.Find("Camera/Anchor/rank");
        if( null != larfulResult )
        {
             larfulResult.gameObject.SetActive( false );
        }
    }
    public void SHowLarfulResult(GM_LoverResultPack result)
    {
        // Only stores the pack; it is displayed when ForShowResult runs.
        m_resultpack = result;
    }
    public  void DisplayTowerInfoChange( uint hp, uint maxHp )
    {
        m_curhp = hp;
        m_maxhp = maxHp;

        TowerHpChange();
    }
    #endregion

    #region 魔女买东西的交互
    private void Return()
    {
        FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
    }
    private void BuyForFix()
    {
        // The buy type codes sent here are 0 for repair, 2 for level up and 1 for invincibility,
        // matching the cases ShowBuyResult handles.
        int t = 0;
        larfulmodel.notifyfunction("SendBuyLarful", t);
    }
    private void BuyForLevelUp()
    {
        int t = 2;
        larfulmodel.notifyfunction("SendBuyLarful", t);
    }
    private void BuyForInvictory()
    {
        int t = 1;
        larfulmodel.notifyfunction("SendBuyLarful", t);
    }
    private void ShowBuyResult(GM_ReturnLover_Buy result)
    {
        if (result.result != 0)
        {
            // A non-zero result code selects the message key: code 3 looks up "buyforlarful result
            // 3".
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("buyforlarful result " + result.result));
        }
        else
        {
            switch (result.type)
            {
                case 0:
                    string repairSuccess = Localization.Localize("repair larful success");
                    PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, repairSuccess);
                    break;
                case 1:
                    // Cancelling the pending Invoke first keeps a single one-second chain running
                    // when invincibility is bought again.
                    now_second = maxSecond;
                    if ( IsInvoking("ShowInvincibleTime"))
                        CancelInvoke("ShowInvincibleTime");
                    ShowInvincibleTime();
                    string invincbileSuccess = Localization.Localize("larful in the invinvible");
                    PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, string.Format(invincbileSuccess, maxSecond) );
                    break;
                case 2:
                    string levelupTxt;
                    // The level-up message needs two data values for its format; with fewer than
                    // two, the server exception text is shown instead.
                    if ( null == result.data || result.data.Count < 2 )
                    {
                        levelupTxt = Localization.Localize("server exception");
                    }
                    else
                    {
                        levelupTxt = Localization.Localize("up level larful success");
                        levelupTxt = string.Format(levelupTxt, result.data[0], result.data[1]);
                    }
                    PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, levelupTxt);
                    break;
            }
        }
    }
    private void ShownowmaxhpToMaxmaxhp( int cur_maxhp)
    {
        // Only the maximum changes; current health keeps its last value.
        m_maxhp = (uint)cur_maxhp;

        TowerHpChange();
    }
    private void ShowInvincibleTime()
    {
        if ( null == invinctory)
        {
            // Found on first use under buyTrans, which Start sets before the first call.
            invinctory = buyTrans.Find("invinctory/blood");
        }
        string txt = secondStr.Insert(0,now_second.ToString());
        FTFunctionClass.ChangeLabeText(invinctory, "Label", txt);
        Transform spr = invinctory.Find("Sprite 1");
        // Trace from 30: the call shows 30 with a full bar, drops to 29 and schedules itself; the
        // call that shows 0 empties the bar, goes to -1, resets to 0 and stops.
        UpdateSprite(spr, now_second * 1.0f / maxSecond);

        now_second--;
        if (now_second < 0)
        {
            now_second = 0;
            return;
        }
        Invoke("ShowInvincibleTime", 1f);
    }
    private void UpdateSprite(Transform spTrans, string spriteName)
    {
        if (null == spTrans)
        {
            return;
        }
        UISprite sp = spTrans.GetComponent<UISprite>();
        if (null == sp)
        {
            return;
        }
        sp.spriteName = spriteName;
        // MakePixelPerfect resizes the sprite to the new image's native size.
        sp.MakePixelPerfect();
    }
    private void UpdateSprite(Transform spTrans, float scale)
    {
        if (null == spTrans)
        {
            return;
        }
        UISprite sp = spTrans.GetComponent<UISprite>();
        if (null == sp)
        {
            return;
        }
        if (scale > 1f)
            scale = 1f;
        sp.fillAmount = scale;
    }
    /// <summary>
    /// Coroutine variant: it waits wait_time seconds, then resolves the path under
    /// Camera/Panel/middle. An active panel can only fade out and an inactive one only fade in;
    /// other requests do nothing.
    /// </summary>
    private IEnumerator PanelOutIn(string panelName, bool isIn, float duration, float wait_time)
    {
        if (wait_time != 0f)
        {
            yield return new WaitForSeconds(wait_time);
        }
        GameObject panel = transform.Find("Camera/Panel/middle/" + panelName).gameObject;
        if (panel.activeSelf)
        {
            if (!isIn)
            {
                UIPanel[] childPanels = panel.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in childPanels)
                {
                    TweenAlpha tw = p.gameObject.GetComponent<TweenAlpha>();
                    if (null != tw)
                    {
                        Destroy(tw);
                    }
                    // Any old tween is destroyed and a new one added so the fade starts from its
                    // own from value; OnPanelOutFinished then deactivates each faded child panel.
                    tw = p.gameObject.AddComponent<TweenAlpha>();
                    tw.from = 1f;
                    tw.to = 0f;
                    tw.duration = duration;
                    tw.animationCurve = mTweenCurve;
                    tw.onFinished = OnPanelOutFinished;

                    p.alpha = tw.from;

                }
            }
        }
        else
        {
            if (isIn)
            {
                UIPanel[] childPanels = panel.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in childPanels)
                {
                    // Child panels are activated before fading in, and no finish callback is set
                    // for fade-in.
                    p.gameObject.SetActive(true);
                    TweenAlpha tw = p.gameObject.GetComponent<TweenAlpha>();
                    if (null != tw)
                    {
                        Destroy(tw);
                    }
                    tw = p.gameObject.AddComponent<TweenAlpha>();
                    tw.from = 0f;
                    tw.to = 1f;
                    tw.duration = duration;
                    tw.animationCurve = mTweenCurve;
                    p.alpha = tw.from;
                }
            }
        }
    }
    /// <summary>
    /// The same fade as the coroutine, but immediate and 0.5 seconds long, with the path resolved
    /// under Camera.
    /// </summary>
    private void PanelOutIn(string panelName, bool isIn)
    {
        GameObject panel = transform.Find("Camera/" + panelName).gameObject;
        if (panel.activeSelf)
        {
            if (!isIn)
            {
                UIPanel[] childPanels = panel.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in childPanels)
                {
                    TweenAlpha tw = p.gameObject.GetComponent<TweenAlpha>();
                    if (null != tw)
                    {
                        Destroy(tw);
                    }
                    tw = p.gameObject.AddComponent<TweenAlpha>();
                    tw.from = 1f;
                    tw.to = 0f;
                    tw.duration = 0.5f;
                    tw.animationCurve = mTweenCurve;
                    tw.onFinished = OnPanelOutFinished;

                    p.alpha = tw.from;

                }
            }
        }
        else
        {
            if (isIn)
            {
                UIPanel[] childPanels = panel.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in childPanels)
                {
                    p.gameObject.SetActive(true);
                    TweenAlpha tw = p.gameObject.GetComponent<TweenAlpha>();
                    if (null != tw)
                    {
                        Destroy(tw);
                    }
                    tw = p.gameObject.AddComponent<TweenAlpha>();
                    tw.from = 0f;
                    tw.to = 1f;
                    tw.duration = 0.5f;
                    tw.animationCurve = mTweenCurve;
                    p.alpha = tw.from;
                }
            }
        }
    }
    #endregion

}
