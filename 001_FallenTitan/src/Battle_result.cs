/*
 * Drives the battle result window. A win in a normal, devils or elite fight slows play for 5
 * seconds, then WaitManAction shows a countdown and raises the shared is_nextTime flag. Update
 * counts 10 seconds down, then sets is_endFb and calls wait, which opens the account window and
 * closes this one. Other outcomes hide the countdown, and after 0.8 seconds ForShowResult shows
 * the win or lose node. For top-fight and tower battles it then starts a 3.5-second coroutine that
 * opens a follow-up window. The manager flags read here are singleton state shared with other
 * code.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;

public class Battle_result : MonoBehaviour
{
    private bool m_result;
    private bool finally_result;
    private float time ;
    private Transform sixSecond;
    private UILabel time_txt;




    /// <summary>
    /// Closes the nearest GTWindow found on this object or its parents. Nothing happens if there is
    /// none.
    /// </summary>
    void closewindow()
    {
        GTWindow findwin = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (findwin != null)
        {
            GTWindowManager.CloseWindow(ref findwin);
        }
    }


    void Update()
    {
       


        // time_txt is assigned only in WaitManAction, so the countdown needs that method to have
        // raised the flag first.
        if(ChannelManage.GetInterface().is_nextTime)
        {
            time += Time.deltaTime;
            // Worked example: at time 0.3, last is 9.7 and the label shows 10. At time 9.5, last
            // is 0.5 and it shows 1. The int cast truncates, and the +1 keeps the label from
            // showing 0 before the end.
            var last =  10.0f - time;
            time_txt.text = "[ff0000]"+((int)last +1).ToString() + Localization.Localize("sixsecond");
            if (last <= 0)
            {
                // Resets the timer and flags before calling wait, so the countdown does not fire
                // again in the next frame.
                time = 0;
                ChannelManage.GetInterface().is_nextTime = false;
                ChannelManage.GetInterface().is_endFb = true;
                sixSecond.gameObject.SetActive(false);
                wait();
            }
        }
        
    }
 


    /// <summary>
    /// Show must run before Update or the coroutines, because it records the result and looks up
    /// sixSecond.
    /// </summary>
    public void Show(bool result)
    {
        m_result = result;
        sixSecond = transform.Find("Camera/Anchor/Panel/SixSecond");
       
        if(m_result && BattleBase.singleton() != null
            && (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_NORNAL
                || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_DEVILS
                || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_ELITE_FIGHT))
        {
            // The callback is passed only on this path. Hence the countdown appears only for a win
            // in these three battle types.
            FightSceneUI.singleton().slowPlay(5.0f,WaitManAction);
        }
        else
        {
            FightSceneUI.singleton().slowPlay(5.0f);
            sixSecond.gameObject.SetActive(false);
            StartCoroutine(ForShowResult(result));
        }
    }

    void WaitManAction()
    {
        sixSecond.gameObject.SetActive(true);
        time_txt = sixSecond.Find("Label").GetComponent<UILabel>();
        ChannelManage.GetInterface().is_nextTime = true;
    }
    IEnumerator ForShowResult(bool result)
    {
        yield return new WaitForSeconds(0.8f);
        // Clears the shared flag, which also halts any countdown running in Update.
        ChannelManage.GetInterface().is_nextTime = false;
        Transform find_success1 = this.gameObject.transform.Find("Camera/Anchor/Panel/success/success 1");
        Transform find_failed = this.gameObject.transform.Find("Camera/Anchor/Panel/lose");

        if (result)
        {
          
            find_success1.gameObject.SetActive(true);
            find_failed.gameObject.SetActive(false);
        }
        else
        {
            find_success1.gameObject.SetActive(false);
            find_failed.gameObject.SetActive(true);
        }



        // Each flag is cleared right after its coroutine starts, so the follow-up window opens
        // once per battle. Only the first matching flag is handled.
        if (TopFightManage.GetInterface().is_Topright_Fb)
        {
            StartCoroutine(TopFightWait());
            TopFightManage.GetInterface().is_Topright_Fb = false;
        }
        else if (GameGo_manage.GetInstance().is_tower_fb)
        {
            Helper.Log("TowerWait effEnd Show LeavePanel");
            StartCoroutine(TowerWait());
            GameGo_manage.GetInstance().is_tower_fb = false;
        }
     
    }

   

    /// <summary>
    /// Routes by battle type after a win. A guide battle returns to the city and skips the rest.
    /// Lovekeeper shows its own result and closes this window. The normal, elite and devils types
    /// go through wait. First-feel clears firstOpen, saves the config, loads the login scene and
    /// logs out. No action is defined for BATTLE_QUNPI.
    /// </summary>
    void OpenForWinWindow()
    {
        if (GuideManage.GetInterface().is_GuideFb)
        {
            GuideManage.GetInterface().is_GuideFb = false;
            FTCharacterManager.GetManager().ReturnCity(false);
            return;
        }
        if (BattleBase.singleton() != null)
        {
            if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_LOVEKEEPER)
            {
                UiEvent_guardlover_ui loveui = UiEvent_guardlover_ui.getinstance();
                loveui.ForShowResult();
                closewindow();
            }
            else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_QUNPI)
            {
            }
            else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_NORNAL
                || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_ELITE_FIGHT
                || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_DEVILS)
            {
                wait();
            }
            else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
            {
                LocalConfig.singleton().GetConfig().firstOpen = false;
                LocalConfig.singleton().writeFile();
                StartCoroutine(GTSceneManager.GetManager().LoadAndGoSceneWithLoading(typeof(FTSceneNewLogin), FTSceneManager.GetManager().currentScene()));
                FTPlayerLocal.Instance().logout();
            }
        }
        else
        {
            return;
        }
        return;
    }
    /// <summary>
    /// The loss counterpart. Most battle types return to the city, first-feel resets to login the
    /// same way as on a win, and a gold battle only closes this window.
    /// </summary>
    void OpenForLoseWindow()
    {
        if (GuideManage.GetInterface().is_GuideFb)
        {
            GuideManage.GetInterface().is_GuideFb = false;
            FTCharacterManager.GetManager().ReturnCity(false);
            return;
        }

        if (BattleBase.singleton() != null)
        {
            if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_LOVEKEEPER)
            {
                FTCharacterManager.GetManager().ReturnCity(false);
            }
            else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_QUNPI)
            {
                FTCharacterManager.GetManager().ReturnCity(false);
            }
            else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_NORNAL
                || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_ELITE_FIGHT
                || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_DEVILS)
            {
                FTCharacterManager.GetManager().ReturnCity(false);
            }
            else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
            {
                LocalConfig.singleton().GetConfig().firstOpen = false;
                LocalConfig.singleton().writeFile();
                StartCoroutine(GTSceneManager.GetManager().LoadAndGoSceneWithLoading(typeof(FTSceneNewLogin), FTSceneManager.GetManager().currentScene()));
                FTPlayerLocal.Instance().logout();
            }
            else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GOLDFB)
            {
                closewindow();
            }
        }
        else
        {
            return;
        }
    }
    private void wait()
    {
        // If the account manager is not initialised, the window closes without opening the account
        // screen.
        if (!AccountManager.getintance()._init)
        {
            closewindow();
            return;
        }
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(
            scene,
            "ui/scene_team_info/fbaccount_ui",
            GTWindow.WindowLayer.SubWindow,
            typeof(FTWinodwsFBaccount)
            );
        closewindow();
    }
    IEnumerator TopFightWait()
    {
        yield return new WaitForSeconds(3.5f);
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(
            scene,
            "ui/scene_kessen/dialog_ui",
            GTWindow.WindowLayer.SubWindow,
            typeof(FTwindowforopen)
        );

        closewindow();
    }

    IEnumerator TowerWait()
    {
        yield return new WaitForSeconds(3.5f);
        if (BattleBase.singleton() != null && BattleBase.singleton() is TowerBattle)
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            // Saved before the window opens so BattleResult can read it. Both branches open the
            // same prefab, and the loss branch passes two extra arguments.
            finally_result = m_result;
            if (m_result)
            {
                ZalveFen.GTWindowManager.OpenWindow(
                    scene,
                    "ui/scene_tower/death/siwang/ui",
                    GTWindow.WindowLayer.SubWindow,
                    typeof(FTwindowforopen),
                    BattleResult
                );
            }
            else
            {
                ZalveFen.GTWindowManager.OpenWindow(
                    scene,
                    "ui/scene_tower/death/siwang/ui",
                    GTWindow.WindowLayer.SubWindow,
                    typeof(FTwindowforopen),
                    BattleResult,true,false
                );
            }

            closewindow();
        }
    }

    void BattleResult(GTWindow win)
    {
        if (win == null)
            return;
        WinOrClose open = win.GetComponent<WinOrClose>();
        if (open != null)
        {
            // When reached from TowerWait, finally_result equals m_result, so the else branch
            // calls Show_Scene with both values false.
            if (finally_result)
            {
                open.showSettleWinAllWindow();
            }
            else
            {
                open.Show_Scene(m_result, finally_result);
            }
        }


    }
}
