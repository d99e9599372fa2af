/*
 * Drives the gold-instance battle HUD. UIInit builds three prefab panels under the scene's anchors
 * and caches their child widgets, and the wave and pickup methods then update those widgets. A
 * title banner is destroyed after 3 seconds, and a 3-2-1 countdown runs once on the wave/time
 * panel before hiding it. StartWave and EndWave reuse that panel as a timed banner, which
 * TimerEndForCountAndWave hides 3 seconds later. UIInit must run first; until then the null checks
 * leave the HUD unchanged.
 */
using UnityEngine;

public class GoldBattleUI : MonoBehaviour 
{
    private GameObject titleInfo;
    private GameObject rewardInfo;
    private GameObject waveTimeInfo;
    private Timer m_timer;
    /// <summary>
    /// Wave counter shown to the player. It starts at 1 and only EndWave advances it. MaxWave is a
    /// fixed display total and is not checked against curWave.
    /// </summary>
    private int curWave = 1;
    private int MaxWave = 5;
    private UISprite numImg;
    private UILabel LabelWaveMaxInfo;
    private GameObject WaveStart;
    private GameObject WaveEnd;
    private GameObject CountUI;
    private GameObject InfoUI;

    private UILabel LabelWave;
    private UILabel LabelGetted;
    private int gettedMoney;
    /// <summary>
    /// Countdown value, also used as numImg's sprite name: UIInit sets "3", then the ticks set "2",
    /// "1" and "0".
    /// </summary>
    private int curNum = 3;
    /// <summary>
    /// Localized format strings loaded in UIInit. strWave takes the wave and the max wave,
    /// strGetted takes the gold amount, and moneyUint is appended to shortened gold amounts.
    /// </summary>
    private string strWave = string.Empty;
    private string strGetted = string.Empty;
    private string moneyUint = string.Empty;

	// Use this for initialization
	void Start () 
    {
	}

    public void UIInit(GameObject obj)
    {
        Transform topObj = obj.transform.Find("Camera/Panel/Anchor Top");
        Transform topSecondObj = obj.transform.Find("Camera/Panel/Anchor TopRight");
        Transform bottomObj = obj.transform.Find("Camera/Panel/Anchor Bottom");

        GameObject prefab1 = Resources.Load("ui/scene_fb_battle/goldFB/GoldFB_TitleInfo") as GameObject;
        GameObject prefab2 = Resources.Load("ui/scene_fb_battle/goldFB/GoldFB_WarInfo") as GameObject;
        GameObject prefab3 = Resources.Load("ui/scene_fb_battle/goldFB/GoldFB_TimeAndWave") as GameObject;
        strWave = Localization.Localize("GoldFB Tip CurWave");
        strGetted = Localization.Localize("GoldFB Tip CurGettedMoney");
        moneyUint = Localization.Localize("GoldFB Tip MoneyUnit");
        if (topObj != null && prefab1 != null)
        {
            titleInfo = Instantiate(prefab1) as GameObject;
            titleInfo.transform.parent = topObj;
            titleInfo.transform.localScale = Vector3.one;
            titleInfo.transform.localPosition = new Vector3(-98f,-81f,0f);
            // Nothing else removes the title banner; this scheduled call destroys it after 3
            // seconds.
            Invoke("TimerFinishedTitle", 3f);
        }
        if (bottomObj != null && prefab3 != null)
        {
            waveTimeInfo = Instantiate(prefab3)as GameObject;
            waveTimeInfo.transform.parent = bottomObj;
            waveTimeInfo.transform.localScale = Vector3.one;
            waveTimeInfo.transform.localPosition = new Vector3(0f, 190f, 0f);

            CountUI = waveTimeInfo.transform.Find("Anchor/CountUI").gameObject;
            numImg = waveTimeInfo.transform.Find("Anchor/CountUI/img_Num").GetComponent<UISprite>();
            InfoUI = waveTimeInfo.transform.Find("Anchor/InfoUI").gameObject;
            WaveStart = waveTimeInfo.transform.Find("Anchor/InfoUI/WaveStart").gameObject;
            WaveEnd = waveTimeInfo.transform.Find("Anchor/InfoUI/WaveEnd").gameObject;
            LabelWaveMaxInfo = waveTimeInfo.transform.Find("Anchor/InfoUI/img_Wave").GetComponent<UILabel>();

            // The countdown starts visible with the info half hidden. The first tick comes 1
            // second after UIInit, so 3, 2 and 1 each show for one second.
            curNum = 3;
            numImg.spriteName = string.Empty + curNum ;
            CountUI.SetActive(true);
            InfoUI.SetActive(false);

            InvokeRepeating("TimerPerSecond",1f,1f);
        }
        if (topSecondObj != null && prefab2 != null)
        {
            rewardInfo = Instantiate(prefab2) as GameObject;
            rewardInfo.transform.parent = topSecondObj;
            rewardInfo.transform.localScale = Vector3.one;
            rewardInfo.transform.localPosition = new Vector3(-156f, -224f, 0f);

            LabelWave = rewardInfo.transform.Find("Anchor/Label_CurWave").GetComponent<UILabel>();
            LabelGetted = rewardInfo.transform.Find("Anchor/Label_GetMoney").GetComponent<UILabel>();
        }

        // This sits outside the prefab2 block, so the label, when found, starts with gettedMoney,
        // which is 0 unless PickUpGold ran first.
        if (LabelGetted != null)
        {
            LabelGetted.text = string.Format(strGetted, gettedMoney);
        }
    }
    private void TimerFinishedTitle()
    {
        if (titleInfo != null)
        {
            Destroy(titleInfo);
        }
    }
    private void TimerPerSecond()
    {
        curNum--;
        if (numImg != null)
        {
            numImg.spriteName = string.Empty + curNum;
            numImg.MakePixelPerfect();
        }
        // On the third tick curNum reaches 0. The whole wave/time panel is hidden and the
        // repeating call is stopped in the same call that set the sprite to "0".
        if (curNum <= 0)
        {
            waveTimeInfo.SetActive(false);
            CancelInvoke("TimerPerSecond");
        }
    }
    /// <summary>
    /// 开始波，倒计时
    /// </summary>
    public void StartWave()
    {
        if (curWave == 0)
        {
            curWave = 1;
        }
        if (LabelWave != null)
        {
            LabelWave.text = string.Format(strWave,curWave,MaxWave);
        }
        // For wave 1 only the label changes, so the opening countdown is left alone. From wave 2
        // on, the panel is shown again with CountUI off and the WaveStart banner on.
        if (curWave > 1)
        {
            if (waveTimeInfo != null)
            {
                waveTimeInfo.SetActive(true);
            }
            if (CountUI != null)
            {
                CountUI.SetActive(false);
            }
            if (InfoUI != null)
            {
                InfoUI.SetActive(true);
            }
            if (WaveEnd != null)
            {
                WaveEnd.SetActive(false);
            }
            if (WaveStart != null)
            {
                WaveStart.SetActive(true);
            }
            if (LabelWaveMaxInfo != null)
            {
                LabelWaveMaxInfo.text = curWave + "/" + MaxWave;
            }
            // Invokes are not cancelled, so each pending TimerEndForCountAndWave hides the panel
            // when it fires, whatever banner is showing at that moment.
            Invoke("TimerEndForCountAndWave",3f);
        }
    }
    /// <summary>
    /// 结束波，倒计时
    /// </summary>
    public void EndWave()
    {
        // The counter is incremented before display, so the end banner and the reward label
        // already show the next wave: after wave 1 ends they read 2/5.
        curWave++;
        if (waveTimeInfo != null)
        {
            waveTimeInfo.SetActive(true);
        }
        if (CountUI != null)
        {
            CountUI.SetActive(false);
        }
        if (InfoUI != null)
        {
            InfoUI.SetActive(true);
        }
        if (WaveEnd != null)
        {
            WaveEnd.SetActive(true);
        }
        if (WaveStart != null)
        {
            WaveStart.SetActive(false);
        }
        if (LabelWave != null)
        {
            LabelWave.text = string.Format(strWave,curWave,MaxWave);
        }
        if (LabelWaveMaxInfo != null)
        {
            LabelWaveMaxInfo.text = curWave + "/" + MaxWave;
        }
        Invoke("TimerEndForCountAndWave", 3f);
    }
    private void TimerEndForCountAndWave()
    {
        if (waveTimeInfo != null)
        {
            waveTimeInfo.SetActive(false);
        }
    }
    /// <summary>
    /// 单局拾取金币
    /// </summary>
    /// <param name="count"></param>
    public void PickUpGold(int count)
    {
        // count is the running total, not an increment; GoldFBBattle passes its accumulated
        // gettedMoney.
        gettedMoney = count;
        if (LabelGetted != null)
        {
            string strMoney = gettedMoney.ToString();
            // Totals with more than five digits are shown in units of 10000 using integer
            // division. For example, 123456 gives "12" followed by moneyUint, while 99999 is shown
            // in full.
            if (strMoney.Length > 5)
            {
                strMoney = (gettedMoney/10000) + moneyUint;
            }
            LabelGetted.text = string.Format(strGetted,strMoney);
        }
    }
    public void ShowBattleResult(int num, float delay)
    {
        // Schedules OpenResultPanel on this component after delay seconds; GoldFBBattle passes its
        // numDelay here.
        Invoke("OpenResultPanel",delay);
    }
    private void OpenResultPanel()
    {
        // Opens the gold result window as a SubWindow in the scene held by FTCharacterManager.
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();

        ZalveFen.GTWindowManager.OpenWindow(scene, 
            "ui/scene_fb_battle/goldFB/GoldFB_battleResult",
            GTWindow.WindowLayer.SubWindow,
            typeof(GoldFB_ResultWindow));
    }
}
