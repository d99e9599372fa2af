/*
 * Scene logic for the BATTLE_QUNPI fight. The constructor subscribes lasttime to the duel model,
 * which stores the remaining time in m_surtime, and subscribes to HpChange events; destory removes
 * the HpChange subscription. onHpChange forwards the details of any player other than the local
 * one to the static enemy_change delegate, which is set through ReigisterEnemyChange. Local death
 * greys the screen and opens the dead dialog, and relive clears the grey. onLoadUI adjusts the HUD
 * and opens the juedou window.
 */
using System;

using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;



class ArenasBattle : BattleBase
{
    private BaseModel juedoumodel;
    private UInt32 m_surtime;
   
    /// <summary>
    /// Static, so all instances share a single subscriber. ReigisterEnemyChange replaces the
    /// previous delegate rather than adding to it.
    /// </summary>
    public static OnEnemyChange enemy_change;
    public delegate void OnEnemyChange(GM_BattleRoleInfo roleinfo);
    public ArenasBattle(int fBId)
        : base(fBId, BATTLETYPE.BATTLE_QUNPI)
    {
        
        // If the duel model is not found, no time is delivered and m_surtime stays 0.
        juedoumodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JueDou);
        if (juedoumodel != null)
        {
            (juedoumodel as Juedou_model).registerLastTimeDelegate(lasttime);
        }
        m_surtime = 0;
        // Must be balanced by the unregister in destory, or the handler stays attached after the
        // battle ends.
        ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange);
    }
    
    public static void ReigisterEnemyChange(OnEnemyChange del)
    {
        enemy_change = del;
       
    }

    protected override void destory()
    {
        base.destory();
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
    }
    public override void onLocalPlayerDie()
    {
        base.onLocalPlayerDie();
        FightSceneUI.singleton().setScreenGray(true);
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(
            scene,
            "ui/scene_team_info/dead_ui",
            GTWindow.WindowLayer.Dialog,
            typeof(FTWindowNPCShop),
            DeadUiCallback
            );
    }
    void onHpChange(EventId eve,EventBase eveData)
    {
        if (eveData.ch.type == CharacterType.CT_Player)
        {
            if (eveData.ch != FallenTitan.FTPlayerLocal.Instance())
            {
                // Only another player's HP change is forwarded. Monsters and the local player are
                // skipped.
                GM_BattleRoleInfo infor = eveData.ch.details;
                if (enemy_change != null )
                    enemy_change(infor);
            }
        }

    }
   
    public override void onLocalPlayerRelive()
    {
        base.onLocalPlayerRelive();
        FightSceneUI.singleton().setScreenGray(false);
    }

    void SureReactive(GTWindow wind)
    {


    }

    void lasttime(uint sur_time)
    {
        m_surtime = sur_time;
    }

    void DeadUiCallback(GTWindow wind)
    {
        if(wind != null)
        {
            UI_event_dead eve = wind.GetComponent<UI_event_dead>();
            if (eve != null)
                eve.which_type = 1;
        }
    }

    public override void onLoadUI(UnityEngine.GameObject obj)
    {
        base.onLoadUI(obj);
        // Each path must exist in the loaded UI. Transform.Find returns null for a missing path,
        // and reading .gameObject from null then throws.
        UnityEngine.GameObject left = obj.transform.Find("Camera/Anchor Bottom").gameObject;
        left.gameObject.SetActive(true);
        UnityEngine.GameObject effectbar = obj.transform.Find("Camera/Panel/fight/topRight/offset/exit_fb").gameObject;
        UnityEngine.GameObject vipjinzhan = obj.transform.Find("Camera/Panel/majorCity/top/offset/table/right_menu_4").gameObject;
        effectbar.gameObject.SetActive(true);
        vipjinzhan.gameObject.SetActive(true);
        UnityEngine.GameObject directione = obj.transform.Find("Camera/Panel/direction").gameObject;
        directione.SetActive(true);
        UnityEngine.GameObject effectTopright = obj.transform.Find("Camera/Panel/Anchor TopRight").gameObject;
        effectTopright.SetActive(false);
        UnityEngine.GameObject effecttopleft = obj.transform.Find("Camera/Panel/majorCity").gameObject;
        effecttopleft.SetActive(false);
        UnityEngine.GameObject effectbottomRight = obj.transform.Find("Camera/Panel/Anchor BottomRight").gameObject;
        effectbottomRight.SetActive(true);
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(
          scene,
          "ui/scene_fb_battle/juedou_ui",
          GTWindow.WindowLayer.Base,
          typeof(FTwindowforopen),null,true,false
          );
    }


    /// <summary>
    /// Copies m_surtime into the window's maxcount. It expects the window to carry UiEvenT_Juedou.
    /// </summary>
    void Callbackforjuedou(GTWindow wind)
    {
        if (wind != null)
        {
            UiEvenT_Juedou juedou = wind.GetComponent<UiEvenT_Juedou>();
            juedou.maxcount = m_surtime;
        }
    }
}
