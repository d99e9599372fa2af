/*
 * Runs the devil instance battle on top of BattleBase. It tracks the local player's highest combo
 * from combo events. When the server's battle result arrives, it reports that combo and the
 * instance id through the normal instance model, opens the result window and closes the task
 * window. The window callback BattleResult shows a win or a loss from the stored flag. The task
 * window is closed through a static delegate that other code sets with OnCloseWindow.
 */
using UnityEngine;
using System;
using FallenTitan;
using ZalveFen;

public class DevilFb : BattleBase
{
    /// <summary>
    /// Win flag from the last GM_BattleResult; it is set before the result window is opened so the
    /// BattleResult callback sees it.
    /// </summary>
    private bool m_result;
    /// <summary>
    /// for 怨灵副本中的各种数据统计
    /// </summary>
    /// 
    private int M_Max_combo;
    /// <summary>
    /// Static, so every DevilFb shares it and it survives between battles; EliteFb keeps a separate
    /// field of its own.
    /// </summary>
    public static CloseWindow m_close;
    private AccountManager accountmanager;

    public DevilFb(int fBId)
        : base(fBId, BATTLETYPE.BATTLE_DEVILS)
    {
        // When isRoleSee is true the constructor stops here, so accountmanager stays unset and the
        // database is not opened.
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return;
        }
        accountmanager = AccountManager.getintance();
        accountmanager.SetExpValue(Convert.ToUInt32(FTPlayerLocal.roleInfo.m_exp));
        LoadDataFromDB();
    }

    void Start()
    {
    }
    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
        // The combo handler is registered only when the UI loads, so combos before onLoadUI are
        // not counted.
        ClientEvent.singleton().registerEvent(EventId.LocalPlayerCombo, new ClientEvent.EventDelegate(UpdateCombo));
    }

    private bool LoadDataFromDB()
    {

        // Returns false and logs an error when game.db cannot be opened; the constructor does not
        // use the returned value.
        bool ret = LocalConifg.getInstance().open("game.db");
        if (ret == false)
        {
          
            Helper.LogError("open database failed");
        }
        return ret;
    }
    public static void OnCloseWindow(CloseWindow close)
    {
        m_close = close;
    }
    public  override void onLocalPlayerDie()
    {
          base.onLocalPlayerDie();
          FightSceneUI.singleton().setScreenGray(true);
          GTScene scene = FTCharacterManager.GetManager().GetScene();
          GTWindowManager.OpenWindow(scene, "ui/scene_team_info/dead_ui", GTWindow.WindowLayer.Dialog, typeof(openLarful), ForDeadCallback);
    }
    private void ForDeadCallback(GTWindow wind)
    {
        if (wind != null)
        {
            UI_event_dead view_dead = wind.GetComponent<UI_event_dead>();
            if (view_dead != null)
            {
                 // Sets which_type to 0 on the dialog's UI_event_dead component, when the window
                 // has one.
                 view_dead.which_type = 0;
            }
        }
    }
    void BattleResult(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }
        // The window is added to the trigger group before its result panel is shown.
        FTTRiggerGroup.GetInstance().AddWindow(wind);
        Battle_result result = wind.GetComponent<Battle_result>();
        if (result != null)
        {
            result.Show(m_result);
        }

    }
    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
        m_result = result.battleResult;
        NewGuidanceManage.GetInterface().notifyHiddenExit(false);
        NewGuidanceManage.GetInterface().displayConsumable(false);
        PBMessage.GM_FBFinishResult send_fb_over = new PBMessage.GM_FBFinishResult();
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // Expects the registered Model_NormalFb model to be a NormalFb_info_model, because a
        // direct cast throws for any other type.
        NormalFb_info_model fb_data = (NormalFb_info_model)(ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NormalFb));

       
     
        // The peak combo goes out as comborank; this class never resets it, so a value of 12 stays
        // until a higher combo arrives.
        send_fb_over.comborank = (uint)(M_Max_combo);
        send_fb_over.fbid = (uint)BattleBase.singleton().fbId;
        fb_data.notifyfunction(@"SendLimitedDutyInfoMsg", send_fb_over);
        
        // A won devils battle opens the result window on the Base layer with the extra true
        // argument; a loss, or any other battle type, opens it on the GrandsonWindow layer.
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_DEVILS && m_result)
        {
             GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.Base, typeof(FTWindowSmithy), BattleResult,true);
        }
        else
        {
             GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowSmithy), BattleResult);
        }
        CloseTaskWindow();
        
    }

    private void UpdateCombo(EventId eve,EventBase eveData)
    {
        // Only events for the local role count, and the cast assumes combo events are
        // CharacterIntEvent; combos of 3, 7 and 5 leave M_Max_combo at 7.
        if (eveData.ch.id == FTPlayerLocal.roleInfo.m_RoleID)
        {
            CharacterIntEvent charinfo = (CharacterIntEvent)eveData;
            int combo = charinfo.i;
            if (combo > M_Max_combo)
            {
                M_Max_combo = combo;
            }
        }
    }
    void sloyDelegate()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // Opens the same result window as the loss path in onRecieveBattleResult.
        GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowSmithy), BattleResult); 
    }
    public override void onPickupItem(int id, int count)
    {
        base.onPickupItem(id, count);
    }

    private void CloseTaskWindow()
    {

        if (m_close != null)
        {
            m_close();
        }
        else return;
    } 
    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
    }

    public delegate void CloseWindow();
}
