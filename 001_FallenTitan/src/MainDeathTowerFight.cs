/*
 * Drives the main UI while a tower floor is being fought. On entry it attaches a TowerTimeGo
 * component to the main UI object, hides the top-right anchor and disables the player button's
 * collider, then fires the static monster-creation callback. Other code registers that callback
 * and an exit callback through the static TowerDeath and OnExitfb setters, so both outlive any one
 * instance. Floor numbers, item results and game-over go to that TowerTimeGo, so EnterScene must
 * run before them. Ending a battle slows playback, opens the result window and then calls the exit
 * callback.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class MainDeathTowerFight : IMainState
{

    private Transform panel;
    private Transform majorcity;
    private Transform map;
    private BoxCollider Player_box;
    private bool m_result;
	
	public static MonsterCreate m_monster;
	
	private MainManage m_main;
	
	private TowerTimeGo m_tower;
	
	public delegate void MonsterCreate();
	public static void TowerDeath(MonsterCreate monstercreate)
	{
		m_monster = monstercreate;
	}
	
	public static ExitFbConcel m_exit;
	public delegate void ExitFbConcel();
	public static void OnExitfb(ExitFbConcel exit)
	{
		m_exit = exit;
	}
	
	public void EnterScene (MainManage main)
	{
		m_main = main;
		main.MainUiObj.gameObject.AddComponent<TowerTimeGo>();
		m_tower = m_main.MainUiObj.gameObject.GetComponent<TowerTimeGo>();
		LodingUI(main);
		if(m_monster != null)
		{
			m_monster();
		}
	}
	
	private void LodingUI (MainManage main )
	{
		Transform aa=main.MainUiObj.transform.Find("Camera/Panel");
		if(aa!=null)
		{
			panel=aa;
		}
		if (panel != null) 
		{
			aa=panel.transform.Find("Anchor TopRight");
			if(aa!=null)
			{
				map=aa;
				map.gameObject.SetActive(false);
			}
			
			aa=panel.transform.Find("Anchor TopLeft/hero/Image Button (player)");
            if (aa != null)
            {
                Player_box = aa.GetComponent<BoxCollider>();
                Player_box.enabled = false;
            }
        }
    }
    
    public void FB_BatOpenWindow(bool m_ret,float num)
    {
        // Stored because BattleResult runs later, once the window has opened, and shows this flag.
        m_result = m_ret;
		FightSceneUI.singleton().slowPlay(num);
        GTScene scene = FTCharacterManager.GetManager().GetScene() as GTScene;
        GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowtower), BattleResult);
		
		if(m_exit!=null)
		{
			m_exit();
		}
    }
	
    private void BattleResult(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }
        Battle_result battle_result = wind.GetComponent<Battle_result>();
        if (battle_result != null)
        {
            battle_result.Show(m_result);
        }
    }
	
	public void TowerWaitOpen(TowerBattle battle)
	{
		m_tower.floorNumber(battle.FloorNum);
		
		// A floor number above the component's highest level counts as clearing the tower, so a
		// win result opens with a slowPlay value of 3.
		if(battle.FloorNum > m_tower.MaxLevel)
		{
			FB_BatOpenWindow(true,3f);
		}
	}
	
	public void Deth_FloorNum(GTWindow win)
	{
		if (win == null)
        {
            return;
        }
        
        WinOrClose win_olose = win.GetComponent<WinOrClose>();
        win_olose.Show_Scene(true,false);
	}
	
	public void TowerUI(bool result)
	{
        m_tower.additemresult(result);
	}
	
	public void TowerGameOver(bool m_result)
	{
		m_tower.GameOver(m_result);
	}
    
    public void ShowTowerBattleEndResult(bool result, float num)
    {
        this.FB_BatOpenWindow(result,num);
        TowerManager.GetInstance().setIsOpenSettleWindow(true);
        if (result)
        {
            TowerManager.GetInstance().setIsAtTopTower(true);
        }
    }
}
