/*
 * Runs the elite instance battle in the same way as DevilFb. It keeps the local player's highest
 * combo, and when the battle result arrives it reports that combo with the instance id. It then
 * opens the result window and closes the task window through a static delegate. Unlike DevilFb,
 * the window callback also hands the elite model an EliteId built from the main scene's intent, so
 * the model records which elite instance was fought last and whether it was won.
 */
using UnityEngine;
using System;
using FallenTitan;
using ZalveFen;

class EliteFb : BattleBase
{
    private AccountManager accountmanager;
    private int M_Max_combo;
    private bool m_result;
    /// <summary>
    /// Static and separate from DevilFb.m_close; each OnCloseWindow call replaces the previous
    /// delegate.
    /// </summary>
    public static CloseWindow m_close;
    /// <summary>
    /// Fetched with an as cast, so it is null when the Model_Elitefb model is another type, and it
    /// is never set when the constructor returns early.
    /// </summary>
    Elitefb_info_model elitemodel;
    private int TimeCount;
    private Transform m_JoyLead;

    public EliteFb(int fBId)
        : base(fBId, BATTLETYPE.BATTLE_ELITE_FIGHT)
    {
        // Returns early when isRoleSee is true, before accountmanager, elitemodel and the database
        // are set up.
        if (FTSceneManager.GetManager().isRoleSee())
        {
            return;
        }

        accountmanager = AccountManager.getintance();
        accountmanager.SetExpValue(Convert.ToUInt32(FTPlayerLocal.roleInfo.m_exp));
        elitemodel =(ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Elitefb)) as Elitefb_info_model;

        LoadDataFromDB();
    }
    public static void OnCloseWindow(CloseWindow close)
    {
        m_close = close;
    }
    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
        ClientEvent.singleton().registerEvent(EventId.LocalPlayerCombo, new ClientEvent.EventDelegate(UpdateCombo));
    }

    /// <summary>
    /// Keeps the largest combo seen for the local role only; a run of 4, 9 and 2 leaves 9.
    /// </summary>
    private void UpdateCombo(EventId eve, EventBase eveData)
    {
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

    private void Forcallback(GTWindow window)
    {

    }
    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);

        m_result = result.battleResult;
        NewGuidanceManage.GetInterface().notifyHiddenExit(false);
        NewGuidanceManage.GetInterface().displayConsumable(false);
        // The combo report goes through the normal instance model, not elitemodel, under the same
        // message name that DevilFb uses.
        NormalFb_info_model model_info = (NormalFb_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NormalFb);
        PBMessage.GM_FBFinishResult send_fb_over = new PBMessage.GM_FBFinishResult();
        Helper.Log(M_Max_combo + "maxcombo");
             send_fb_over.comborank = (uint)M_Max_combo;
        send_fb_over.fbid = (uint)BattleBase.singleton().fbId;
        model_info.notifyfunction(@"SendLimitedDutyInfoMsg", send_fb_over);
            
        
        
        GTScene scene = FTCharacterManager.GetManager().GetScene();

        // A won elite battle opens the result window on the Base layer with the extra true
        // argument; a loss, or another battle type, uses the GrandsonWindow layer.
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_ELITE_FIGHT && m_result)
        {
            GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.Base, typeof(FTWindowSmithy), BattleResult, true);
            
        }
        else
        {
             GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowSmithy), BattleResult);
        }

        // Runs after the result window has been requested; nothing happens when no delegate is
        // set.
        CloseTaskWindow();
    }

    private void CloseTaskWindow()
    {
        
       if (m_close != null)
        {
            m_close();
        }
        else return;
    } 

    private bool LoadDataFromDB()
    {

        bool ret = LocalConifg.getInstance().open("game.db");
        if (ret == false)
        {

            Helper.LogError("open database failed");
        }
        return ret;
    }
    public override void onPickupItem(int id, int count)
    {
        base.onPickupItem(id, count);
    }
    void sloyDelegate()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowSmithy), BattleResult); 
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
        FTTRiggerGroup.GetInstance().AddWindow(wind);
        EliteId elite = new EliteId();
        // The main scene's intent is cast to FTSceneMain.Intent, and its id identifies the elite
        // instance recorded as fought last.
        FTSceneMain.Intent info =(FTSceneMain.Intent) FTSceneManager.GetManager().getMainScene().getIntent();
        elite.m_fbtypeid = info.id;
        elite.if_open = m_result;
        // The message name matches Elitefb_info_model.SendIfOpen, which stores this id and flag
        // for GetLastId and GetIfOpen.
        elitemodel.notifyfunction(@"SendIfOpen", elite);
        
        Battle_result result = wind.GetComponent<Battle_result>();
        if (result != null) 
        {
            result.Show(m_result);
        }

    }
    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
    }

    public delegate void CloseWindow();
}
/// <summary>
/// Carries the instance type id and the win flag from a finished elite battle to the elite model.
/// </summary>
class EliteId
{
    public int m_fbtypeid;
    public bool if_open;
}
/// <summary>
/// Pairs a Special_FB record with an instance type id.
/// </summary>
class Special_Fbinfo
{
    public Special_FB m_Fbinfo;
    public int m_fbtypeid;
}
