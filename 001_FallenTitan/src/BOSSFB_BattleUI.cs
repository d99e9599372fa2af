/*
 * Shows the boss-instance battle countdown. Start registers this object with the boss-instance
 * model under the keys FightEndTime and StopTime, which match handler names here, then finds the
 * time label. FightEndTime keeps the received message, shows the label and starts a one-second
 * repeating Timer that decrements the stored remaining seconds and redraws the label; StopTime
 * cancels that repeat.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

//结束倒计时
public class BOSSFB_BattleUI : MonoBehaviour
{

    private BOSS_FB_Model _BOSS_FB_Model;
    
    private GM_NotifyBattleEndTime SaveTimeInfo;

    private Transform TimeLabel;

    // Use this for initialization
    void Start()
    {
        _BOSS_FB_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;

        if (null != _BOSS_FB_Model)
        {
            //注册消息
            _BOSS_FB_Model.RegisterViewObject("FightEndTime", this.gameObject);
            _BOSS_FB_Model.RegisterViewObject("StopTime", this.gameObject);
        }

        TimeLabel = this.transform.Find("Camera/Anchor/Panel/TimeLabel");
        if (null == TimeLabel)
        {
            Helper.Log("BossFB_BattleUI TimeLabel Load Error");
        }
    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnDestroy()
    {
        _BOSS_FB_Model.UngisterViewObject("FightEndTime", this.gameObject);
        CancelInvoke("Timer");
    }



    //处理结束时间
    void FightEndTime(GM_NotifyBattleEndTime ReturnInfo)
    {
        TimeLabel.gameObject.SetActive(true);
        // The message object itself is kept, so Timer decrements its timelast field in place; the
        // label is drawn once now, and the first tick comes one second later.
        SaveTimeInfo = ReturnInfo;        
        InvokeRepeating("Timer", 1.0f, 1.0f);

        setTimeLabel(SaveTimeInfo.timelast);
    }

    void Timer()
    {
        SaveTimeInfo.timelast--;
        setTimeLabel(SaveTimeInfo.timelast);
        // Counts down through zero: with timelast 1 the ticks draw 0, then -1, and only the tick
        // that reaches -1 cancels the repeat.
        if (SaveTimeInfo.timelast < 0)
        {
            CancelInvoke("Timer");
        }
    }

    void setTimeLabel(int count)
    {
        if (TimeLabel != null)
        {
            string str = string.Empty;
            // At 59 seconds or less the time text uses the red tag, otherwise the green one; the
            // leading yellow label tag is the same in both cases.
            if (count <= 59)
            {
                str = "[EFEF21]剩余时间  [FF0000]" + MathOperation.SecondToTime(count);
            }
            else
            {
                str = "[EFEF21]剩余时间  [00FF00]" + MathOperation.SecondToTime(count);
            }
            TimeLabel.GetComponent<UILabel>().text = str;
        }
    }


    void StopTime()
    {
        CancelInvoke("Timer");
    }
}
