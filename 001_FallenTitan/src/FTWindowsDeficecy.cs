/*
 * Shows a countdown to the next full server hour, after which the window closes itself. Start
 * takes the remaining seconds from the server clock, and Update counts them down once per second
 * of accumulated frame time and rewrites the label. Buttons can close this window and open the
 * fatigue purchase window, the top-duel system or the 3V3 window, the last two only if unlocked.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;

public class FTWindowsDeficecy : GTWindow
{
	public static GTWindow mUI;
    private GTUIImageButton.Delegate imageButtonDelegate=new GTUIImageButton.Delegate();
    private UILabel time_label;
    private bool is_update;
    private int second;
    private float m_time;
    // this method will be called by the callback of image button;
    public void GTUIImageButtonOnClick(GameObject obj)
    {
        // Close window
        if(obj.name=="return")
        {
            PlayAudio(false);
            GTWindow window = this;
            ZalveFen.GTWindowManager.CloseWindow(ref window);
            return;
        }
    }


    // Use this for initialization
    void Start()
    {
        LoadUI();
        System.DateTime now_data = FallenTitan.FTServerTimer.Instance().getServerDataTime();
        // At server time 14:20:30 this gives 51630, and the next hour mark is 15 × 3600 = 54000,
        // so 2370 seconds remain.
        second = now_data.Hour * 3600 + now_data.Minute * 60 + now_data.Second;
        int hour = (now_data.Hour + 1) * 3600;
        second = hour - second;
        time_label = transform.Find("Camera/Panel/back/time").GetComponent<UILabel>();
        is_update = true;
    }

    void Update() {
        if(time_label != null && is_update) {
            m_time += Time.deltaTime;
            // Frame time builds up until it reaches one second, then a single second is taken off;
            // the extra time beyond the full second is dropped.
            if(m_time >= 1.0f) {
                second--;
                m_time = 0.0f;
            } 
           
            // The label is redrawn on every frame, even when the count has not changed.
            string now_day = StringDay(second);
            now_day += Localization.Localize("everytime add 10");
            time_label.text = now_day;
            // Once the count reaches zero, updates stop and the window closes.
            if(second <= 0) {
                is_update = false;
                GTWindow window = this;
                ZalveFen.GTWindowManager.CloseWindow(ref window);
            }
        }
    }

    // Load UI and register click event
    void LoadUI()
    {
        imageButtonDelegate.onClick=new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
        mUI=this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);
    }

    private void PlayAudio(bool isOpen) {
        if(isOpen) {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        } else {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
    // 点击按键打开界面
    void ClickOpenWin(GameObject btn_obj) {
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        string btn_name = btn_obj.name;
        // The digit is read from character index 4 of the button's name: for a name like "btn_2"
        // that is 2.
        int pos = int.Parse(btn_name.Substring(4,1));
        GTWindow window = this;
        // The window is closed before the switch, so a locked system or an unknown digit still
        // leaves it closed.
        ZalveFen.GTWindowManager.CloseWindow(ref window);
        switch(pos) {
            case 1: {
                    ZalveFen.GTWindowManager.OpenWindow(scene,"ui/scene_chooseFB/fatigue",GTWindow.WindowLayer.Dialog,typeof(FTWindowsFatigue));
                    break;
                }
            case 2: {
                    UnLockSystem unLock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_TOPDUEL);
                    if(!unLock.is_open) {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("system lock"));
                        return;
                    }
                    UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_TOPDUEL);
                    break;
                }
            case 3: {
                    UnLockSystem unLock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_3V3);
                    if(!unLock.is_open) {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("system lock"));
                        return;
                    }
                    ZalveFen.GTWindowManager.OpenWindow(scene,"ui/scene_3V3/ui",GTWindow.WindowLayer.Dialog,typeof(FTWindow3V3));
                    break;
                }
            default: {
                    return;
                }
        }
    }

    // 改变成字符串
    private string StringDay(int seconds) {
        string hour_str = Localization.Localize("buff 2");
        string min_str = Localization.Localize("buff 3");
        // Splits the count into whole multiples of 60 and the remainder, labelling them with the
        // two localized strings: 125 gives 2 and 5.
        int hour = (seconds - seconds % 60) / 60;
        string hour_ret = (hour >= 0) ? hour.ToString() + hour_str : string.Empty;
        seconds = hour > 0 ? seconds - hour * 60 : seconds;
        int minute = seconds;
        string min_ret = (minute >= 0) ? minute.ToString() + min_str : string.Empty;
        string day = hour_ret + min_ret;
        return day;
    }

}
