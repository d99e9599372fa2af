/*
 * Runs a defend-the-tower battle in which a TrapMachine with type ID 1700055 to 1700058 becomes
 * the tower. Monsters created after it get hatred toward it, and its HP changes go to one
 * registered listener. Small wave ends call another listener, local death opens a dead dialog, and
 * the battle result stops every other character before opening the result window. Teardown resets
 * the global monster visibility range that tower creation raised.
 */
using System;
using UnityEngine;
using PBMessage;
using FallenTitan;
using ZalveFen;

internal class Larfull_battle : BattleBase 
{
	public delegate void OnEnemyChange(uint hp, uint hpmax);
	public delegate void OnNotifyEnd();

	private bool m_result;
	/// <summary>
	/// Static, so the tower and both listeners are shared by all instances; registering a listener
	/// replaces the previous one.
	/// </summary>
	public static Character m_tower = null;
	public static OnEnemyChange enemy_change;

	private bool m_start;
	public static OnNotifyEnd notifywaveend;

	public Larfull_battle(int fBId) : base(fBId, BATTLETYPE.BATTLE_LOVEKEEPER)
	{
		ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange);
		m_start = false;
	}
	
	/// <summary>
	/// Both bounds are exclusive, so exactly 1700055 to 1700058 match.
	/// </summary>
	public static bool isLarfull(int typeId)
	{
		if (typeId > 1700054 && typeId < 1700059) {
			return true;
		}
		return false;
	}

	public static void ReigisterEnemyChange(OnEnemyChange del) {
		enemy_change = del;
	}

	public Character gettower {
		get {
			return m_tower;
		}
	}

	public static void RegisterNotifyEnd(OnNotifyEnd del) {
		notifywaveend = del;
	}
	
	public override void onLoadUI(GameObject obj)
	{
		base.onLoadUI(obj);

		GTScene tempScene = FTCharacterManager.GetManager().GetScene();
		// 打开战斗UI
		// The battle screen lets touches through to the scene (tapping the statue opens its buy panel), as the
		// treasure-box dungeon's screen does.
		GTWindowManager.OpenWindow ( tempScene, "ui/scene_guard_lover/TestGuard", GTWindow.WindowLayer.SubWindow, typeof(openLarful), null, true, false);
	}
	
	public override void onBigWaveEnd(int big_wave_num){
		base.onBigWaveEnd(big_wave_num);
	}

	public override void onSmallWaveEnd(int small_wave_num) {
		base.onSmallWaveEnd(small_wave_num);
		if(notifywaveend != null) {
			notifywaveend();
		}
	}

	/// <summary>
	/// A tower HP change sends current and max HP to the listener. Any HP change of a monster while
	/// a tower exists makes that monster target the local player.
	/// </summary>
	void onHpChange(EventId eveid, EventBase data)
	{
		Character ch = data.ch;
		if (ch.GetType() == typeof(TrapMachine))
		{
			if (ch.details != null)
			{
				if (isLarfull(ch.typeId))
				{
					if (enemy_change != null) {
						enemy_change(ch.details.hp, ch.details.maxHp);
					}
				}
			}
		}
		else {
			if(ch.GetType() == typeof(Monster)) {
				if(m_tower != null) {
					ch.ai.target = FTPlayerLocal.Instance();
				}
			}
		}
	}
	
	public override void onRecieveBattleResult(GM_BattleResult result)
	{
		base.onRecieveBattleResult(result);
		Helper.Log("onRecieveBattleResult     larful_battle");
		// Every character except the local player and the tower stops being controlled.
		FTCharacterManager.GetManager().foreachCharacter(SetMonsterNotHitTower, null);
		// Stored before the window opens because the BattleResult callback reads it.
		m_result = result.battleResult;

		FightSceneUI.singleton().slowPlay(5);
		//检查物品
		GTScene tempScene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow (tempScene, "ui/scene_fb_battle/battle_result_ui", GTWindow.WindowLayer.Dialog, typeof(foropengoodswindow),BattleResult);

	}

	public override void onLocalPlayerDie() {
		base.onLocalPlayerDie();

		var obj = UiEvent_guardlover_ui.getinstance ();
		if (obj == null) {
			return;		
		}
		
		// Nothing happens beyond the base handling when the guard UI is missing or reports
		// getIfStart.
		if (obj.getIfStart) {
			return;		
		}

		obj.CloseBuyForLarful ();

		FightSceneUI.singleton().setScreenGray(true);
		
		GTScene tempScene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow (tempScene, "ui/scene_team_info/dead_ui", GTWindow.WindowLayer.Dialog, typeof(FTWindowSmithy),ForDeadCallback);
	}

	public override void onLocalPlayerRelive() {
		base.onLocalPlayerRelive();

		FightSceneUI.singleton().setScreenGray(false);
	}

	public override void onRoleCreate(Character ch)
	{
		base.onRoleCreate(ch);

		if(ch != null) {
			if (ch.GetType() == typeof(TrapMachine))
			{
				if(ch.details != null) {
					// The tower sets m_start. Only monsters created afterwards get hatred 1 toward
					// it with automatic growth, and the global visible scope becomes 500.
					if(ch.typeId > 1700054 && ch.typeId < 1700059) {
						m_start = true;
						m_tower = ch;

						LarfulTowerInfo.getinstnce().setMaxhpValue(ch.details.maxHp);
						
						if (enemy_change != null) {
							// The listener starts at full HP, passing max HP as both values.
							enemy_change(ch.details.maxHp, ch.details.maxHp);
						}
					}
				}
			}

			if(m_start == true){
				if(ch.GetType() == typeof(Monster)) {
					ch.ai.addHatred(m_tower, 1);
					ch.ai.registerHatredAutoGrowth(m_tower, 1);
					Monster.p_VisibleScope = 500;
				}
			}
		}
	}
	private void SetMonsterTarget(Character ch, System.Object data)
	{
		if(ch == FTPlayerLocal.Instance())
			return;
		if(ch == m_tower)
			return;
		ch.ai.target = m_tower;
	}

	private void SetMonsterNotHitTower(Character ch, System.Object data)
	{
		if(ch == FTPlayerLocal.Instance())
			return;
		if(ch == m_tower)
			return;
		ch.controling = false;
	}

	void ForDeadCallback(GTWindow wind) {
		if(wind != null) {
			UI_event_dead ui_dead = wind.GetComponent<UI_event_dead>();
			if(ui_dead != null) {
				// Marks the dead dialog with which_type 2.
				ui_dead.which_type = 2;
			}
		}
	}

	void BattleResult(GTWindow wind){
		if(wind == null)
			return;

		var obj = UI_event_dead.getinstance ();
		if (obj != null) {
			obj.closewindow ();
		}

		Battle_result script = wind.GetComponent<Battle_result>();
		if(script != null) {
			script.Show(m_result);
		}
	}

	protected override void destory() {
		base.destory();
		// Restores the monster visible scope to 15 after onRoleCreate raised it.
		Monster.p_VisibleScope = 15;
	}

	/// <summary>
	/// Example: a scale of 0.4 gives a fill of 0.4, and 1.2 gives an empty fill of 0.
	/// </summary>
	void UpdateSprite(UISprite sprite, float scale) {
		if(sprite == null)
			return;
		if(scale > 1.0f) {
			sprite.fillAmount = 0f;
			return;
		}
		sprite.fillAmount = scale;
	}
}
