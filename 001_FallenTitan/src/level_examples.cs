/*
 * Two scripted battle controllers. FirstFeelBattle runs a local fight: once the scene loads, it
 * places and configures the local player and spawns monsters from scene stronghold markers one
 * coroutine at a time. It then sorts the created characters into teammates and monsters and gives
 * each side AI targets from the other; deaths drive target reassignment and open the result window
 * with a win or loss flag. GuideBattle drives a guide dialogue through GuideManage, advancing its
 * step as jump points are triggered in sequence, at one particular wave, and when the server
 * reports the result.
 */
using System.Collections;
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;


internal class FirstFeelBattle : BattleBase
{
    /// <summary>
    /// Always uses fbId 0; its type makes isLocalBattle return true.
    /// </summary>
    public FirstFeelBattle()
		: base(0, BATTLETYPE.BATTLE_FIRST_FEEL)
    {
    }

    protected override void destory()
    {
        base.destory(); 
    }


    public static void gotoFirstFeelBattle()
    {
        // Looks up and logs the scene id for intent id 19999, then replaces whatever controller is
        // active with a new FirstFeelBattle.
        FTSceneMain.Intent intent = new FTSceneMain.Intent();
        intent.id = 19999;
        intent.sceneId = FTWorldInformation.Instance().getSceneIdById(intent.id);
        Helper.Log("get sceneid=" + intent.sceneId);
        BattleBase.create(0, BATTLETYPE.BATTLE_FIRST_FEEL);
    }

    
    public override void onSceneStartLoad(int fbSceneId)
    {
        base.onSceneStartLoad(fbSceneId);
    }

	public override void onSceneLoadEnd()
	{
		base.onSceneLoadEnd();

		// Requires an FTStartPoint under the scene manager; the local player is moved there before
		// any roles are spawned.
		FTStartPoint startPoint = FTSceneManager.GetManager().GetComponentInChildren<FTStartPoint>();
        FTPlayerLocal.Instance().setPos(startPoint.transform.position);
        PBMessage.GM_BattleRoleInfo data = null;
        // Local details come from the profession and the value 90. roleId is then set to 1314,
        // which onRoleDie uses to recognize the local player's death.
        Character.getLocalPlayerDetails((int)FTPlayerLocal.Instance().profession, 90, out data);
        FTPlayerLocal.Instance().details = data;
        FTPlayerLocal.Instance().details.roleId = 1314;

        FTSceneManager.GetManager().roleName = string.Empty;
        // Listeners receive the generated details through the FirstBattleCrateRole event before
        // the name change is applied.
        ClientEvent.singleton().sendEvent(EventId.FirstBattleCrateRole, new FirstBattleCreateRole(data));

        PBMessage.GM_RoleNameChange nameChange = new PBMessage.GM_RoleNameChange();
        nameChange.name = "迪特玛";
        FTPlayerLocal.Instance().nameChange(nameChange);

        // Spawning runs as a coroutine, so this method returns before the monsters exist.
        FTSceneManager.GetManager().StartCoroutine(createAllRole());
        FTSceneMain main = FTSceneManager.GetManager().getMainScene();
        if (main != null)
        {
            Transform transMainCamera = main.getUICamera().transform;

            m_JoyLead = transMainCamera.Find("Panel/JoyLead");
			if(m_JoyLead != null)
			{
			}

            Transform moveLead = transMainCamera.Find("Panel/direction/joystick base");
            Vector3 moveInfo = moveLead.localPosition;
            // The joystick hint is placed 275 units to the right of the joystick base, in the same
            // local space.
            moveInfo.x += 275;
            m_JoyLead.localPosition = moveInfo;

            m_SkillLead = transMainCamera.Find("Panel/Anchor BottomRight/JoyLead");
        }
	}

    /// <summary>
    /// Runs only while the joystick hint is visible, so the swap from joystick hint to skill hint
    /// happens once. The skill hint goes 130 units above the first skill button, with z set to -12.
    /// </summary>
    public void showSkillLead()
    {
        if (m_JoyLead.gameObject.activeSelf)
        {
            m_JoyLead.gameObject.SetActive(false);
            m_SkillLead.gameObject.SetActive(true);

            FTSceneMain main = FTSceneManager.GetManager().getMainScene();
            Transform transMainCamera = main.getUICamera().transform;
            Transform skillOne = transMainCamera.Find("Panel/Anchor BottomRight/skills/skill_1");
            Vector3 skillInfo = skillOne.localPosition;
            skillInfo.y += 130;
            skillInfo.z = -12;
            m_SkillLead.localPosition = skillInfo;
        }
    }

    /// <summary>
    /// Only hides the skill hint; the joystick hint is not shown again.
    /// </summary>
    public void hideSKillLead()
    {
        if (m_SkillLead.gameObject.activeSelf)
        {
            m_SkillLead.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Registers teammate entries under CharacterKey(0, 1), (0, 2) and (0, 3), converting each
    /// fixed world point to server coordinates. It also moves the local player to its own converted
    /// point.
    /// </summary>
    private void setupRolePack()
    {
        int id = 0;
        PBMessage.GM_RoleEntryInfo entry = new PBMessage.GM_RoleEntryInfo();
        entry.sceneID = FTSceneManager.GetManager().getMainScene().id;
        entry.id = ++id;
        entry.name = "雷奥妮";
        Vector2 sp = FTCharacterManager.GetManager().PosWorldToServer(new Vector3(-21.3f, 4.4f, 1.8f));
        entry.posX = sp.x;
        entry.posy = sp.y;
        entry.standPoint = FTPlayerLocal.Instance().standPoint;
        entry.type = 0;
        entry.typeId = 1;
        entry.fashionInfo.Add(1204940002);
        entry.fashionInfo.Add(1205340002);
        entry.fashionInfo.Add(1205440002);
        entry.fashionInfo.Add(0);
        entry.equipId = 1000330016;

        FTCharacterManager.GetManager().m_NewRolePackBuff.Add(new CharacterKey(0, entry.id), entry);

        sp = FTCharacterManager.GetManager().PosWorldToServer(new Vector3(-25.9f, 4.4f, 4.4f));
        FTPlayerLocal.Instance().initWithServerPos(sp.x, sp.y);

        entry.name = "摩黛丝提";
        sp = FTCharacterManager.GetManager().PosWorldToServer(new Vector3(-25.9f, 4.4f, 8.1f));
        entry.posX = sp.x;
        entry.posy = sp.y;

        entry.id = ++id;
        entry.fashionInfo.Add(1204930004);
        entry.fashionInfo.Add(1205330004);
        entry.fashionInfo.Add(1205430004);
        entry.fashionInfo.Add(0);
        entry.equipId = 1000540007;
        entry.typeId = 2;
        FTCharacterManager.GetManager().m_NewRolePackBuff.Add(new CharacterKey(0, entry.id), entry);

        entry.name = "诺亚";
        sp = FTCharacterManager.GetManager().PosWorldToServer(new Vector3(-21.3f, 4.4f, 10.3f));
        entry.posX = sp.x;
        entry.posy = sp.y;
        entry.id = ++id;
        entry.fashionInfo.Add(1204930005);
        entry.fashionInfo.Add(1205330005);
        entry.fashionInfo.Add(1205430005);
        entry.fashionInfo.Add(0);
        entry.equipId = 1000730035;
        entry.typeId = 3;
        FTCharacterManager.GetManager().m_NewRolePackBuff.Add(new CharacterKey(0, entry.id), entry);
    }

    private IEnumerator createAllRole()
    {
        // Each stronghold contributes one monster per id string in boxMonsterIds, placed at the
        // stronghold's position on the stand point one above the local player's. typeId comes from
        // Convert.ToInt32, which throws on a non-numeric id.
        FTNPCStronghold[] monsterInfo = FTSceneManager.GetManager().getMainScene().GetComponentsInChildren<FTNPCStronghold>();
        foreach (FTNPCStronghold holder in monsterInfo)
        {
            foreach (string monsterId in holder.attribute.boxMonsterIds)
            {
                PBMessage.GM_RoleEntryInfo monsterPack = new PBMessage.GM_RoleEntryInfo();
                monsterPack.id = 100;
                monsterPack.name = "路人甲";
                Vector2 sp = FTCharacterManager.GetManager().PosWorldToServer(FTComponent.StringToVector3(holder.attribute.position));
                monsterPack.posX = sp.x;
                monsterPack.posy = sp.y;
                monsterPack.standPoint = FTPlayerLocal.Instance().standPoint + 1;
                monsterPack.type = 1;
                monsterPack.typeId = System.Convert.ToInt32(monsterId);
                // Waiting on each addCharacter makes the spawns run one after another, so all
                // monsters exist before the character sweep below.
                yield return FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().addCharacter(monsterPack));
            }
        }
        // Sorts every existing character into m_Teamate and m_Monster through onCharacterCreate.
        FTCharacterManager.GetManager().foreachCharacter(onCharacterCreate, null);

        // With no monsters, neither teammates nor monsters get details or AI.
        if (m_Monster.Count == 0)
        {
            yield break;
        }

        Character boss = null;
        if (m_Monster.Count != 0)
        {
            // The first monster in the list is the facing target for the local player and every
            // teammate.
            boss = m_Monster[0];
            FTPlayerLocal.Instance().dir = boss.pos - FTPlayerLocal.Instance().pos;
        }

        foreach (Player p in m_Teamate)
        {
            PBMessage.GM_BattleRoleInfo data = null;
            Character.getLocalPlayerDetails((int)p.profession, 90, out data);
            p.details = data;
            p.details.camps = FTPlayerLocal.Instance().standPoint;
            // Random.Range with int arguments excludes the upper bound, so with 3 monsters it
            // picks index 0, 1 or 2.
            int rndI = UnityEngine.Random.Range(0, m_Monster.Count);
            p.controling = true;
            p.ai.target = m_Monster[rndI];
            p.ai.setEnable(true);
            // Teammates take the local player's camp and run with AI on and the action sender and
            // receiver off.
            p.actionSender.setEnable(false);
            p.actionReciever.setEnable(false);
            if (boss != null)
            {
                p.dir = boss.pos - p.pos;
            }
        }

        foreach (Monster m in m_Monster)
        {
            PBMessage.GM_BattleRoleInfo data = null;
            Character.getLocalMonsterDetails(m.typeId, out data);
            // Monsters take the camp one above the local player's stand point, and their AI is
            // pointed at the local player.
            data.camps = FTPlayerLocal.Instance().standPoint + 1;
            m.details = data;

            m.controling = true;
            m.addAI(FTPlayerLocal.Instance());
            m.actionSender.setEnable(false);
            m.actionReciever.setEnable(false);
        }
    }

    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
        if (ch.type == CharacterType.CT_Monster)
        {
            // Monsters not tracked in m_Monster are ignored, so a repeated death notice for one
            // already removed does nothing.
            if (!m_Monster.Contains(ch as Monster))
            {
                return;
            }
            m_Monster.Remove(ch as Monster);
            if (m_Monster.Count == 0)
            {
                // is_fight is the flag later passed to Battle_result.Show: true when the last
                // monster dies here, false when the local player dies below.
                is_fight = true;
                FightSceneUI.singleton().slowPlay(3);
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                foreach (Player p in m_Teamate)
                {
                    p.controling = false;
                }
                Helper.LogError("fb fight end...");
                GTWindowManager.OpenWindow(scene,
                    "ui/scene_fb_battle/battle_result_ui",
                    GTWindow.WindowLayer.GrandsonWindow,
                    typeof(FTWindowSmithy),
                    BattleResult);
            }
            else
            {
                // Only teammates whose target just died are retargeted; with 2 monsters left, each
                // picks index 0 or 1.
                foreach (Player p in m_Teamate)
                {
                    if (p.ai.target != ch)
                    {
                        continue;
                    }
                    int rndI = Random.Range(0, m_Monster.Count);
                    p.ai.target = m_Monster[rndI];
                }
            }
        }
        else
        {
            if (ch.details != null)
            {
                // 1314 is the roleId assigned to the local player in onSceneLoadEnd, so this
                // branch handles the local player's death.
                if ((uint)ch.details.roleId == 1314)
                {
                    Helper.LogError("role is die.............");
                    FightSceneUI.singleton().slowPlay(3);
                    is_fight = false;
                    GTScene scene = FTCharacterManager.GetManager().GetScene();
                    GTWindowManager.OpenWindow(scene,
                        "ui/scene_fb_battle/battle_result_ui",
                        GTWindow.WindowLayer.GrandsonWindow,
                        typeof(FTWindowSmithy),
                        BattleResult);
                }
            }
        }
    }

    /// <summary>
    /// Callback for OpenWindow; a null window, or one without Battle_result, is ignored.
    /// </summary>
    private  void BattleResult(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }
        Battle_result br = wind.GetComponent<Battle_result>(); 
        if (br != null)
        {
            br.Show(is_fight);
        }
    }

    void onCharacterCreate(Character ch, object data)
    {
        // The local player is excluded, so it never joins the teammate list or gets teammate AI.
        if (ch == FTPlayerLocal.Instance())
        {
            return;
        }
        if (ch.type == CharacterType.CT_Player)
        {
            m_Teamate.Add(ch as Player);
        }
        else if (ch.type == CharacterType.CT_Monster)
        {
            m_Monster.Add(ch as Monster);
            // Each monster is turned to face the local player as it is sorted.
            ch.dir = FTPlayerLocal.Instance().pos - ch.pos;
        }
    }

    private Transform m_JoyLead;
    private Transform m_SkillLead;

    private bool is_fight = false;
    private List<Player> m_Teamate = new List<Player>();
    private List<Monster> m_Monster = new List<Monster>();

}

internal class GuideBattle : BattleBase
{
    /// <summary>
    /// Cached GuideManage instance whose state, time and dialog_step are set before each
    /// notification.
    /// </summary>
    private GuideManage m_Guide;

    private bool m_result;

    public GuideBattle(int fbId) : 
        base(fbId, BATTLETYPE.BATTLE_NEWPEOPLE)
    {
        m_Guide = GuideManage.GetInterface();
    }

    /// <summary>
    /// 触发到跳转点
    /// </summary>
    /// <param name="pointId"></param>
    /// <param name="ch"></param>
    public override void onTriggerJumpPoint(int pointId, Character ch)
    {
        // Disabling the triggered point and enabling pointId + 1 makes the points fire strictly in
        // order, starting from point 0, which onSceneLoadEnd enables.
        base.onTriggerJumpPoint(pointId, ch);
        FTJumpPoint.setJumpPointEnable(pointId, false);
        FTJumpPoint.setJumpPointEnable(pointId + 1, true);

        m_Guide.state = DisPlayType.Temporary;
        m_Guide.time = 3;
        m_Guide.dialog_step++;
        
        // The first point shows its guide step with a time of 1 instead of 3.
        if (pointId == 0)
        {
            m_Guide.state = DisPlayType.Temporary;
            m_Guide.time = 1;
        }
        
        m_Guide.notifyNowEvent(m_Guide.dialog_step);
    }

    /// <summary>
    /// 开始新的一个怪物波
    /// </summary>
    /// <param name="waveInfo"></param>
    public override void notifyNewWaveStar(PBMessage.GM_NotifyWaveInfo waveInfo)
    {
        base.notifyNewWaveStar(waveInfo);
        // Only big wave 2, small wave 3 advances the guide, with a time of 2; unlike the jump
        // points, this path does not call notifyNowEvent.
        if (waveInfo.bigwaveid == 2 && waveInfo.smallwaveid == 3)
        {
            m_Guide.state = DisPlayType.Temporary;
            m_Guide.time = 2;
            m_Guide.dialog_step++;
        }
    }

    /// <summary>
    /// 怪物波次结束
    /// </summary>
    /// <param name="waveInfo"></param>
    public override void notifyNewWaveEnd(PBMessage.GM_NotifyWaveInfo waveInfo)
    {
        base.notifyNewWaveEnd(waveInfo);
        if (waveInfo.bigwaveid == 2 && waveInfo.smallwaveid == 2)
        {
        }
    }


    /// <summary>
    /// 服务器返回战斗结果
    /// </summary>
    /// <param name="result"></param>
    public override void onRecieveBattleResult(PBMessage.GM_BattleResult result)
    {
        // Does not call the base method, so there is no win music, revive or win pose. The result
        // is stored for BattleResult, and the result window opens whether the fight was won or
        // lost.
        m_Guide.state = DisPlayType.Temporary;
        m_Guide.time = 1;
        m_Guide.dialog_step++;
        m_result = result.battleResult;

        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene,
            "ui/scene_fb_battle/battle_result_ui",
            GTWindow.WindowLayer.GrandsonWindow,
            typeof(FTWindowSmithy),
            BattleResult);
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
    /// 角色死亡
    /// </summary>
    /// <param name="ch"></param>
    public override void onRoleDie(Character ch)
    {
        base.onRoleDie(ch);
    }

    public override void onPickupItem(int id, int count)
    {
        base.onPickupItem(id, count);
    }

    public override void onObstacleDestory(Obstacles obstacles)
    {
        base.onObstacleDestory(obstacles);
    }

    public override void onSceneStartLoad(int fbSceneId)
    {
        base.onSceneStartLoad(fbSceneId);
        // Marks the guide as running in a guide dungeon before the scene finishes loading.
        m_Guide.is_GuideFb = true;
    }

    public override void onSceneLoadEnd()
    {
        base.onSceneLoadEnd();

        FTJumpPoint.setJumpPointEnable(0, true);
    }
}
