/*
 * Runs the client side of a gold-instance battle on top of BattleBase. onLoadUI hides parts of the
 * city HUD and attaches a GoldBattleUI, and the wave, pickup, death and result callbacks forward
 * to it. Gold from pickups accumulates in gettedMoney. Every way of ending goes through
 * FB_BatOpenWindow: the server result, running away, or giving up at the death window. Its
 * bEndBattle flag lets only the first of these open the result screens, and the start of a new
 * wave clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;

public class GoldFBBattle : BattleBase
{
    /// <summary>
    /// The dictionary is static, so all GoldFBBattle instances share one; each constructor replaces
    /// it with a new empty one.
    /// </summary>
    public static Dictionary<int, simple_goods> getgoodslist
    {
        get { return m_goodslist; }
    }

    public int owenMoney
    {
        get { return gettedMoney; }
    }

    private static Dictionary<int, simple_goods> m_goodslist; 
    private GoldBattleUI battleUI;
    private int gettedMoney;
    private GTWindow deathUI;
    private bool m_result = false;
    private bool bEndBattle = false;
    /// <summary>
    /// Seconds before GoldBattleUI opens the gold result panel. Each FB_BatOpenWindow call that
    /// passes the bEndBattle check overwrites it.
    /// </summary>
    private float delayTimeBeforAway = 2f;
    public GoldFBBattle(int fBId) : base(fBId, BATTLETYPE.BATTLE_GOLDFB) 
    {
        Helper.Log("dev  gold  GoldFBBattle");
        m_goodslist = new Dictionary<int, simple_goods>(); 
    }
    protected override void destory()
    {
        base.destory();
    }
    public override void onLoadUI(GameObject obj)
    {
        Helper.Log("dev  gold  fb  on loadui");
        base.onLoadUI(obj);

        // Transform.Find returns null for a missing path, so these .gameObject reads throw if the
        // UI prefab lacks any of these three nodes.
        GameObject majorLeftObj = obj.transform.Find("Camera/Panel/majorCity/left").gameObject;
        majorLeftObj.SetActive(false);

        GameObject anchorLeftObj = obj.transform.Find("Camera/Panel/majorCity/leftAnchor").gameObject;
        anchorLeftObj.SetActive(false);

        GameObject majorTop = obj.transform.Find("Camera/Panel/majorCity/top").gameObject;
        majorTop.SetActive(false);
        // battleUI is only set here, and the callbacks below use it without null checks, so
        // onLoadUI must run before any pickup or wave notification.
        battleUI = obj.AddComponent<GoldBattleUI>();
        battleUI.UIInit(obj);
    }
    public override void onPickupItem(int id, int count)
    {
        base.onPickupItem(id, count);

        // Every picked-up item adds count regardless of its id; the UI receives the new total.
        gettedMoney += count;
        battleUI.PickUpGold(gettedMoney);
    }

    public override void notifyNewWaveStar(GM_NotifyWaveInfo waveInfo)
    {
        bEndBattle = false; 
        battleUI.StartWave();
    }
    public override void notifyNewWaveEnd(GM_NotifyWaveInfo waveInfo)
    {
        battleUI.EndWave();
    }
    /// <summary>
    /// 结束战局
    /// </summary>
    /// <param name="result"></param>
    public override void onRecieveBattleResult(GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
        m_result = result.battleResult;
        // Plays 4 seconds of slow motion, then opens the gold result panel after 10 seconds.
        FB_BatOpenWindow(m_result, 4f, 10f);
    }
    
    /// <summary>
    /// 主角死亡打开复活窗口
    /// </summary>
    /// <param name="ch"></param>
    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);

        if (ch == FTPlayerLocal.Instance())
        {
            if (bEndBattle)//如果战局已经结束，就不在进行死亡结算
            {
                return; 
            }
            FightSceneUI.singleton().setScreenGray(true);

            GTScene scene = FTCharacterManager.GetManager().GetScene();

            ZalveFen.GTWindowManager.OpenWindow(scene,
                "ui/scene_fb_battle/goldFB/GoldFB_dead",
                GTWindow.WindowLayer.Dialog,
                typeof(GoldFB_DeathWind),new ZalveFen.GTWindowManager.OpenWindowCallback(openDeadWinCallBack));
        }
    }
    private void openDeadWinCallBack(GTWindow win)
    {
        if (win == null)
        {
            return; 
        }
        // Kept so that FB_BatOpenWindow can close the death window when the battle ends.
        deathUI = win; 
    }
    /// <summary>
    /// 角色复活
    /// </summary>
    public override void onLocalPlayerRelive()
    {
        base.onLocalPlayerRelive();
        FightSceneUI.singleton().setScreenGray(false);
    }
    /// <summary>
    /// 逃跑
    /// </summary>
    public void EndBattleFromRunAway()
    {
        FB_BatOpenWindow(false, 4f, 4f);
    }
    /// <summary>
    /// 激活战斗结果窗口
    /// </summary>
    public void FB_BatOpenWindow(bool m_ret, float num,float numDelay)
    {
        // Closes a death window that is still attached to the hierarchy. This runs on every call,
        // even after the battle has ended.
        if (deathUI != null)
        {
            if (deathUI.transform.parent != null)
            {
                ZalveFen.GTWindowManager.CloseWindow(ref deathUI);
            }
        }
        if (!bEndBattle)
        {
            // Setting the flag first makes later end paths skip this block, and makes onRoleDie
            // skip the death window.
            bEndBattle = true;
            m_result = m_ret;
            delayTimeBeforAway = numDelay;
            FightSceneUI.singleton().slowPlay(num);//time slow down
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            ZalveFen.GTWindowManager.OpenWindow(scene, 
                "ui/scene_fb_battle/battle_result_ui",
                GTWindow.WindowLayer.SubWindow,typeof(FTWindowSmithy), new ZalveFen.GTWindowManager.OpenWindowCallback(BattleResult));
            battleUI.ShowBattleResult(gettedMoney, delayTimeBeforAway);
        }
    }

    private void BattleResult(GTWindow wind)
    {
        if (wind == null)
        {
            return; 
        }
        Battle_result br = wind.GetComponent<Battle_result>();
        if (br != null)
        {
            br.Show(m_result);
        }
    }

    /// <summary>
    /// 结束战局从复活窗口
    /// </summary>
    public void EndBattleFromDeathUI()
    {
        FB_BatOpenWindow(false, 4f, 3f);
    }
    /// <summary>
    /// 战局之后离开副本
    /// </summary>
    public void LeaveBattleAfterResult()
    {
        FTCharacterManager.GetManager().ReturnCity(false);
        ShowMaterialProperyDialog.getInstance().close();
    }
}
