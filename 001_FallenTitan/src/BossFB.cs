/*
 * Boss-fight battle type that links battle events to the boss-instance model. The constructor
 * fetches that model and, unless in preview mode, opens the local game database. onLoadUI hides
 * the world map and moves two HUD nodes. Role death and battle result each open the compute window
 * with a type code: 0 when the local player dies, 1 for victory and 2 for defeat.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;

public class BossFB : BattleBase
{

    //BOSSModel类
    private BOSS_FB_Model BossFBModel;

    public BossFB(int fBId) : base(fBId, BATTLETYPE.BATTLE_BOSSFIGHT)
    {
        BossFBModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
        if (null == BossFBModel)
        {
            Helper.Log("BossFBModel load error");
        }
        //预览模式直接返回
        if (FTSceneManager.GetManager().isRoleSee())
        {
            // Preview mode skips only the database open; the model lookup above has already run.
            return; 
        }
        LoadDataFromDB();
    }

    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);
        BossFBModel.OpenBattleUI();
        //界面的地面消除
        Transform UltraScapeTop = obj.transform.Find("Camera/Panel/majorCity/top/offset");
        Transform UltraScapeTopRight = obj.transform.Find("Camera/Panel/fight/topRight/offset/exit_fb");
        //隐藏世界地图
        Transform WorldMap = obj.transform.Find("Camera/Panel/Anchor TopRight/map");
        WorldMap.gameObject.SetActive(false);
        
        // Only x is replaced and z is set to 0; y keeps the value from the loaded layout.
        UltraScapeTop.localPosition = new Vector3(-310.6f, UltraScapeTop.localPosition.y, 0.0f);
        UltraScapeTopRight.localPosition = new Vector3(0, UltraScapeTopRight.localPosition.y, 0.0f);
    }


    //读取本地数据
    bool LoadDataFromDB()
    {
        bool exsit = LocalConifg.getInstance().open("game.db");
        if (!exsit)
        {
            Helper.Log("open database failed");
        }
        return exsit;

    }

    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
        if (ch == FTPlayerLocal.Instance())
        {
            BossFBModel.OpenBossCompute(0);
        }
    }

    public override void onRecieveBattleResult(GM_BattleResult result)
    {
        base.onRecieveBattleResult(result);
        if (result.battleResult)
        {
            BossFBModel.OpenBossCompute(1);
        }
        else
        {
            BossFBModel.OpenBossCompute(2);
        }

    }

}
