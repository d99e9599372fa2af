/*
 * Runs a one-on-one arena fight between the local player and one NPC opponent, and starts it only
 * when three things are true: the local player exists, an opponent exists, and the main scene is
 * loaded. onRoleCreate and onSceneLoadEnd can arrive in either order, so both call
 * checkAndStartBattle, which sets each side's AI on the other. While the fight runs, the
 * opponent's details go through the static enemy_change delegate when it is created and on every
 * NPC HP or MP change. On a battle result, all AI is switched off and the result is passed to the
 * arena model. ChallengerInfo is a lazily created holder for the challenged role's stats.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using ZalveFen;


class Arena_battle : BattleBase
{
	/// <summary>
	/// Receives the opponent's role info whenever it is created or its HP or MP changes.
	/// </summary>
	public delegate void OnEnemyChange(PBMessage.GM_BattleRoleInfo roleinfo);
	/// <summary>
	/// Holds a single static handler, so it is shared by every Arena_battle instance and outlives
	/// any one battle.
	/// </summary>
	public static OnEnemyChange enemy_change;
	
	/// <summary>
	/// The arena model, fetched once in the constructor and used by TestForResult to send the
	/// challenge result.
	/// </summary>
	private Arena_info_model JJC_Model;
	
	public Arena_battle(int fBId)
		: base(0, BATTLETYPE.BATTLE_JJC)
    {
         // The cast uses 'as', so the field is null if the registered model is not an
         // Arena_info_model.
         JJC_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
		
		// The HP and MP handlers are registered here and removed in destory.
		ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange);
		ClientEvent.singleton().registerEvent(EventId.MpChange, onMpChange);
    }
	
	/// <summary>
	/// Plain assignment, so a new registration replaces the previous handler rather than adding to
	/// it, and passing null clears it.
	/// </summary>
	public static void ReigisterEnemyChange(OnEnemyChange del)
	{
		enemy_change = del;
	}
	
	
	/// <summary>
	/// Unregisters the same method groups registered in the constructor, so the global event source
	/// stops calling into this battle once it is torn down.
	/// </summary>
	protected override void destory()
    {
        base.destory();
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
        ClientEvent.singleton().unregisterEvent(EventId.MpChange, onMpChange);
    }
	
	
	public override IEnumerator onLoadScene()
    {
        // Yielding the nested coroutine holds the scene load until every append pack has finished
        // loading.
        yield return FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().loadAllAppendPack());
    }
	
	/// <summary>
	/// One of the two entry points to checkAndStartBattle; it covers the case where both roles were
	/// created before the scene finished loading.
	/// </summary>
	public override void onSceneLoadEnd()
    {
        base.onSceneLoadEnd();
		checkAndStartBattle();
    }
	
	private void onHpChange(EventId eve, EventBase eveData)
    {
		// Only NPCs other than the local player are forwarded, so the player's own HP and MP
		// changes never reach enemy_change.
		if (eveData.ch.type == CharacterType.CT_Npc)
		{
			if (eveData.ch != FTPlayerLocal.Instance())
			{
				PBMessage.GM_BattleRoleInfo battleroleinfo = eveData.ch.details;
				if (enemy_change != null)
					enemy_change(battleroleinfo);
			}
			
		}
    }
	
	/// <summary>
	/// Uses the same filter as onHpChange and sends the same whole details record, so a listener
	/// cannot tell whether HP or MP changed.
	/// </summary>
	private void onMpChange(EventId eve, EventBase eveData)
    {
		if (eveData.ch.type == CharacterType.CT_Npc)
		{
			if (eveData.ch != FTPlayerLocal.Instance())
			{
				PBMessage.GM_BattleRoleInfo battleroleinfo = eveData.ch.details;
				if (enemy_change != null)
					enemy_change(battleroleinfo);
			}
			
		}
    }

    /// <summary>
    /// Adjusts the shared battle UI for the arena: the bottom anchor is shown, and the city, task,
    /// direction and top-left fight panels and the exit button are hidden. Each path must exist,
    /// because Transform.Find returns null for a missing child and the following .gameObject would
    /// then throw.
    /// </summary>
    public override void onLoadUI(GameObject obj)
    {
        base.onLoadUI(obj);

        GameObject AnchorBottom = obj.transform.Find("Camera/Anchor Bottom").gameObject;
        AnchorBottom.gameObject.SetActive(true);

        GameObject AnchorBottomRight = obj.transform.Find("Camera/Panel/Anchor BottomRight").gameObject;
        AnchorBottomRight.SetActive(false);

        GameObject AnchorTopRightTask = obj.transform.Find("Camera/Panel/Anchor TopRight").gameObject;
        AnchorTopRightTask.SetActive(false);

        GameObject majorCity = obj.transform.Find("Camera/Panel/majorCity").gameObject;
        majorCity.SetActive(false);

        GameObject direction = obj.transform.Find("Camera/Panel/direction").gameObject;
        direction.SetActive(false);

        GameObject topleft_UI = obj.transform.Find("Camera/Panel/fight/topLeft").gameObject;//战斗界面左侧提示
        topleft_UI.SetActive(false);
        GameObject exit_btj = obj.transform.Find("Camera/Panel/fight/topRight/offset/exit_fb").gameObject;//退出战斗
        exit_btj.gameObject.SetActive(false);
		
        GTScene _curscene = FTCharacterManager.GetManager().GetScene();
        // The arena result window is opened on the current scene as a sub-window while the battle
        // UI loads, as the arena's own window type: a scene opens one window of a type, so it must
        // not hold a type that other windows of the fight use (the hero's outfit window).
        GTWindowManager.OpenWindow(_curscene, "ui/scene_fb_battle/jjc_result", GTWindow.WindowLayer.SubWindow, typeof(FTWindowArena)); 
    }

    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
    }


    #region  ------------------初始化角色信息
    /// <summary>
    /// Set once the local player is created, and never cleared in this class.
    /// </summary>
    private bool mLocalPlayerLoad = false;
    /// <summary>
    /// The opponent. Until the local player is also loaded, each newly created NPC overwrites it,
    /// so the last NPC created before that point becomes the opponent.
    /// </summary>
    private Character temp_character;
    public override void onRoleCreate(Character ch)
    {
        // Once both sides are known, later role creations are ignored, so extra spawns cannot
        // replace the opponent.
        if (loadCom)
        {
            return;
        }
        if (ch == FTPlayerLocal.Instance())
        {
            mLocalPlayerLoad = true;
        }
        else if (ch.type == CharacterType.CT_Npc)
        {
            temp_character = ch;
			
			// Sends the opponent's details to the registered handler as soon as the opponent
			// appears, before any HP or MP change.
			enemy_change(temp_character.details);
        }
        checkAndStartBattle();
    }
	
	 /// <summary>
	 /// True only when both the local player and an opponent have been recorded.
	 /// </summary>
	 private bool loadCom
    {
        get
        {	
            if (!mLocalPlayerLoad)
                return false;
            if (temp_character == null)
                return false;
            return true;
        }
    }
    private void checkAndStartBattle()
    {
        if (!loadCom)
        {
            return;
        }
        // Without a loaded main scene, this returns and does not try again by itself.
        // onSceneLoadEnd and onRoleCreate call it here.
        FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
        if (scene == null)
        {
           
            return;
        }

        if (!scene.IsLoaded)
        {
            return;
        }
		// Both sides get the same setup: the target is the other side, AI is enabled, control is
		// set, and 10000 hatred is added toward the other side.
		Character player = FTPlayerLocal.Instance();
		player.ai.target = temp_character;
		player.ai.setEnable(true);
		player.controling = true;
		player.ai.addHatred(temp_character, 10000);

		temp_character.ai.target = player;
		temp_character.ai.setEnable(true);
		temp_character.controling = true;
		temp_character.ai.addHatred(player, 10000);
    }
    
	#endregion
	
	/// <summary>
	/// Waits 5 seconds, then reports a loss (result = false) against the role id held by
	/// ChallengerInfo through the arena model's SendChallengeResultMsg.
	/// </summary>
	private IEnumerator TestForResult()
	{
		yield return new WaitForSeconds(5.0f);
		challengeresult chall_result = new challengeresult ();
		ChallengerInfo info = ChallengerInfo.getinstance();
		
		chall_result.targetRoleid = (uint)info.m_roleId;
		chall_result.result = false;
		JJC_Model.notifyfunction("SendChallengeResultMsg",chall_result);
	}
	
	private void OpenJJCResultCallback(GTWindow wind)
    {
			
    }
	
	
	/// <summary>
	/// Stops every character's AI before handing the result to the model, so fighting does not go
	/// on behind the result window.
	/// </summary>
	public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
	{
		base.onRecieveBattleResult(result);
		
		FTCharacterManager.GetManager().foreachCharacter(EnableCharacterAi, null);
		
		// This local variable shadows the field and fetches the model again.
		Arena_info_model JJC_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
		JJC_Model.notifyfunction("SaveBattleresult",result.battleResult);
	}
	
	/// <summary>
	/// Despite its name, this turns AI off. Characters with no AI are skipped.
	/// </summary>
	private void EnableCharacterAi(Character ch, object data)
    {
        if (ch.ai != null)
        {
            ch.ai.setEnable(false);
        }
    }
	
}

/// <summary>
/// Payload sent with SendChallengeResultMsg: the challenged role's id and whether the challenge was
/// won.
/// </summary>
class challengeresult
{
	public uint targetRoleid;
	public bool result;
}


class arena_result
{
	public int prestige;
	public bool success;
}

/// <summary>
/// Lazily created shared holder for the challenged role's stats. m_instance is public, so other
/// code can replace or clear it.
/// </summary>
class ChallengerInfo
{
	public static ChallengerInfo m_instance = null;
	
	private ChallengerInfo()
	{
	}
	
	/// <summary>
	/// Creates the instance on the first call and returns the same object afterwards.
	/// </summary>
	public static ChallengerInfo getinstance()
	{
		if(m_instance == null)
			m_instance = new ChallengerInfo();
		return m_instance;
	}
    public int m_roleId = 0;

    public long typeID = 0;

    public string name;

    public uint m_professionID = 0;	// 职业ID

    public uint m_level = 0;			// 等级

    public uint m_maxHp = 0;			// 最大HP

    public uint m_hp = 0;       		// hp

    public uint m_maxMp = 0;			// MaxMP

    public uint m_mp = 0;      		// mp

    public uint m_upgradeExp = 0;		// 升级所需经验

    public uint m_exp = 0;			// 经验

    public int m_strength = 0;		// 力量

    public int m_intellect = 0;		// 智力

    public int m_stamina = 0;			// 耐力

    public int m_spirit = 0;			// 精神

    public int m_phyattack = 0;		// 物理攻击

    public int m_magattack = 0;		// 魔法攻击

    public int m_indattack = 0;		// 远程攻击

    public int m_phydefense = 0;		// 物理防御力

    public int m_magdefense = 0;		// 魔法防御力

    public int m_phycritical = 0;		// 物理暴击力

    public int m_magcritical = 0;		// 魔法爆击力

    public int m_hit = 0;				// 命中值

    public int m_dodge = 0;			// 闪避值

    public int m_blocking = 0;		// 格挡值

    public int m_attspeed = 0;		// 攻击速度

    public int m_castspeed = 0;		// 施法速度

    public int m_copymovespeed = 0;	// 副本奔跑速度

    public int m_townmovespeed = 0;	// 城镇奔跑速度

    public int m_magresistance = 0;	// 魔抗

    public int m_hprecover = 0;		// HP回复速度

    public int m_mprecover = 0;		// MP回复速度

    public int m_spasticity = 0;		// 僵直

    public int m_rigidity = 0;		// 强直

    public int m_icereinforce = 0;	// 冰强化

    public int m_iceresistance = 0;	// 冰抗

    public int m_firereinforce = 0;	// 火强化

    public int m_fireresistance = 0;  // 火抗

    public int m_lightreinforce = 0;	// 光强化

    public int m_lightresistance = 0; // 光抗

    public int m_darkreinforce = 0;	// 暗强化

    public int m_darkresistance = 0; 	// 暗抗

    public int m_carryweight = 0;		// 携带重量

    public int m_superrigidity = 0;	// 超强直

    public int m_bleedresistance = 0;	// 流血抗性

    public int m_intoxresistance = 0;	// 中毒抗性

    public int m_elecresistance = 0;	// 触电抗性

    public int m_scorchresistance = 0;// 灼烧抗性

    public int m_frozenresistance = 0;// 冰冻抗性

    public int m_vertigoresistance = 0;// 眩晕抗性

    public int m_tieresistance = 0;	// 束缚抗性

    public int m_sleepresistance = 0; // 沉睡抗性

    public int m_petriresistance = 0; // 石化抗性

    public int m_sensresistance = 0;	// 封技抗性

    public int m_slowresistance = 0;	// 缓速抗性

    public int m_chaosresistance = 0; // 混乱抗

    public int m_curseresistance = 0; // 诅咒抗

    public int m_disarmresistance = 0;// 缴械抗

    public int m_sunderresistance = 0;// 消散抗

    public int m_silentresistance = 0;// 沉默抗

    public int m_dreadresistance = 0; // 怖慌抗

    public int m_ignorephyattack = 0; // 无视物攻防

    public int m_ignoremagattack = 0; // 无视法攻防

    public int m_standPoint = 0;//站位信息

    public int m_typeId = 0;    //类型ID

    public float m_posX = 0;     //X坐标

    public float m_posy = 0;     //Y坐标

    public int m_rideId = 0;     //坐骑ID

    public int m_equipId = 0;    //装备ID

    public int m_sceneID = 0;//场景ID


    /// <summary>
    /// Copies the check-role message into the fields. m_upgradeExp, typeID, the position, ride,
    /// equipment and scene fields are not touched, so on the shared instance they keep whatever
    /// values they already had. m_standPoint and m_typeId are always set to 1.
    /// </summary>
    public void InitData(PBMessage.GM_CheckRoleInfo challengeinfo)
    {
        m_roleId = challengeinfo.id;
		name = challengeinfo.name;
        m_professionID = (uint)challengeinfo.profession;
        m_level = (uint)challengeinfo.level;
        m_maxHp = (uint)challengeinfo.hpfull;
		m_hp = (uint)challengeinfo.hp;
        m_maxMp = (uint)challengeinfo.mpfull;
		m_mp = (uint)challengeinfo.mp;
        m_exp = (uint)challengeinfo.exp;
        m_strength = challengeinfo.strength;
        m_intellect = challengeinfo.intellect;
        m_stamina = challengeinfo.stamina;
        m_spirit = challengeinfo.spirit;
        m_phyattack = challengeinfo.phyattack;
        m_magattack = challengeinfo.magattack;
        m_indattack = challengeinfo.indattack;
        m_phydefense = challengeinfo.phydefense;
        m_magdefense = challengeinfo.magdefense;
        m_phycritical = challengeinfo.phycritical;
        m_magcritical = challengeinfo.magcritical;
        m_hit = challengeinfo.hit;
        m_dodge = challengeinfo.dodge;
        m_blocking = challengeinfo.blocking;
        m_attspeed = challengeinfo.attspeed;
        m_castspeed = challengeinfo.castspeed;
        m_copymovespeed = challengeinfo.copymovespeed;
        m_townmovespeed = challengeinfo.townmovespeed;
        m_magresistance = challengeinfo.magresistance;
        m_hprecover = (int)challengeinfo.hprecover;
        m_mprecover = (int)challengeinfo.mprecover;
        m_spasticity = challengeinfo.spasticity;
        m_rigidity = challengeinfo.rigidity;
        m_icereinforce = challengeinfo.icereinforce;
        m_iceresistance = challengeinfo.iceresistance;
        m_firereinforce = challengeinfo.firereinforce;
        m_fireresistance = challengeinfo.fireresistance;
        m_lightreinforce = challengeinfo.lightreinforce;
        m_lightresistance = challengeinfo.lightresistance;
        m_darkreinforce = challengeinfo.darkreinforce;
        m_darkresistance = challengeinfo.darkresistance;
        m_carryweight = challengeinfo.carryweight;
        m_superrigidity = challengeinfo.superrigidity;
        m_bleedresistance = challengeinfo.bleedresistance;
        m_intoxresistance = challengeinfo.intoxresistance;
        m_elecresistance = challengeinfo.elecresistance;
        m_scorchresistance = challengeinfo.scorchresistance;
        m_frozenresistance = challengeinfo.frozenresistance;
        m_vertigoresistance = challengeinfo.vertigoresistance;
        m_tieresistance = challengeinfo.tieresistance;
        m_sleepresistance = challengeinfo.sleepresistance;
        m_petriresistance = challengeinfo.petriresistance;
        m_sensresistance = challengeinfo.sensresistance;
        m_slowresistance = challengeinfo.slowresistance;
        m_chaosresistance = challengeinfo.chaosresistance;
        m_curseresistance = challengeinfo.curseresistance;
        m_disarmresistance = challengeinfo.disarmresistance;
        m_sunderresistance = challengeinfo.sunderresistance;
        m_silentresistance = challengeinfo.silentresistance;
        m_dreadresistance = challengeinfo.dreadresistance;
        m_ignorephyattack = challengeinfo.ignorephyattack;
        m_ignoremagattack = challengeinfo.ignoremagattack;
        m_standPoint = 1;
        m_typeId = 1;
    }
}
