using System;
using FallenTitan;
using PlayerHost;
using UnityEngine;
using Xunit;
using ZalveFen;

namespace FallenTitan.Tests.Game
{
    // Quests, the bounty board, the normal dungeons with their stamina, combat, the score and reward cards and the
    // dungeon team (jobs 8, 9, 21, 23, 24, 25), from the README's way into the city, against rules/pve.rules. Each test
    // ends in the city with no window of its own open.
    [Collection("City")]
    public class DungeonTests
    {
        // The stage map: the player walks into the city's OPT_NORMALFB portal (JumpPoint) at the ground point (-49, -14).
        static string OpenStageMap()
        {
            // The portal opens nothing while a window is open in the scene (JumpPoint): one that closes by itself may be up.
            Assert.True(TestSetup.RunUntil(() => !GTSceneManager.GetManager().GetCurrentScene().IsWindowOpened(), 10),
                "a window is open in the city:\n" + Commands.Run("screen"));
            // Jump points act only a moment after the city has loaded (another class's test may have just come back).
            Assert.True(TestSetup.RunUntil(() => GTListenerFactory.GetInstance().m_current_listener.Is_Load_End
                && !GTSceneManager.GetManager().loadMoment, 10), "the city is loading");
            // The portal opens on entering it: a player left standing in it (another test's walk) walks out first.
            Vector3 portal = new Vector3(-49f, 0f, -14f);
            if (Vector3.Distance(FTPlayerLocal.Instance().pos, portal) < 8f)
            {
                Commands.Run("tap -40 -32");
                TestSetup.RunUntil(() => Vector3.Distance(FTPlayerLocal.Instance().pos, portal) >= 8f, 10);
            }
            string tapped = Commands.Run("tap -49 -14");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("MapList/1011/btn") != null, 15),
                tapped + ", the player at " + FTPlayerLocal.Instance().pos + ", loaded " + GTListenerFactory.GetInstance().m_current_listener.Is_Load_End
                + ", load moment " + GTSceneManager.GetManager().loadMoment + ", window open " + GTSceneManager.GetManager().GetCurrentScene().IsWindowOpened()
                + "\n" + Commands.Run("screen"));
            return Commands.Run("screen");
        }

        static bool InDungeon
        {
            get
            {
                FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
                return scene != null && scene.id == 1011 && scene.IsLoaded && FTCharacterManager.GetManager().getCharacter(1200001) != null;
            }
        }

        // The exit button's dialog, ok: GM_ABORT_FB, and the city again.
        static void LeaveDungeon()
        {
            int mark = GameSession.Mark;
            GameSession.Do("click fight/topRight/offset/exit_fb", "click Image Button ok");
            Assert.Contains("GM_ABORT_FB (", GameSession.WaitFor(mark, "GM_ABORT_FB ("));
            GameSession.WaitCityLoaded();
        }

        // Into dungeon 1011 by the portal, the stage map and the start button.
        static void EnterDungeon()
        {
            OpenStageMap();
            GameSession.Do("click MapList/1011/btn", "click BtnGroup/StartBtn");
            Assert.True(TestSetup.RunUntil(() => InDungeon, 20), "not in the dungeon:\n" + Commands.Run("screen"));
            GameSession.Do("wait 1");
        }

        // The server tells the player's stamina (property 9) and the day's purchases with the next price.
        static void ServerSetsStamina(int stamina, int bought)
        {
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":9,\"value\":" + stamina + "}");
            GameSession.Server.Send("GM_TIRED_VALUE_BUY_DATA_RETURN GM_BuyTiredResult {\"m_result\":0,\"hasbuy_times\":" + bought + ",\"nextneedgold\":20}");
            GameSession.Do("wait 0.5");
        }

        // Job 8: the main screen's tracker lists the quests from the start-up list; a quest not accepted is refused there.
        // The hall's quest button opens the quest window: a quest's row shows it, its accept button takes it; the
        // server's progress and finish reach the tracker; the tracker walks the player to the quest's NPC, and the window
        // hands the finished quest in.
        // The quests that the server tells (a send line of rules/pve.rules; the login's list, in city.rules, is empty).
        const string StartupQuests = "GM_REQUEST_PLAYERTASK_RETURN GMTaskCollect {\"m_Count\":2,\"m_Tasks\":[{\"m_PlayerID\":5001,\"m_TaskID\":100001,\"m_GMID\":9001,\"m_State\":1,\"m_Name\":\"Goblin hunt\",\"m_Describle\":\"\",\"m_Describle2\":\"Goblins raid the camp by the city.\",\"m_TaskGoal\":\"Beat three goblins in the goblin camp.\",\"m_TaskSceneID\":1011,\"m_Kind\":1,\"m_Category\":0,\"m_LVNeed\":1,\"m_Money\":100,\"m_EXP\":50,\"m_Condition\":[{\"m_ID\":1200001,\"m_Type\":0,\"m_FinishNum\":1,\"m_NeedNum\":3}],\"m_AcceptNPC\":1105001,\"m_CommitNPC\":1105001,\"m_guideid\":1105001,\"m_guidetype\":0,\"m_FinishObject\":[{\"m_ObjectTypeID\":2001001,\"m_ObjectRepeat\":1}]},{\"m_PlayerID\":5001,\"m_TaskID\":100002,\"m_GMID\":9002,\"m_State\":0,\"m_Name\":\"Proof of the hunt\",\"m_Describle2\":\"The guide wants proof that the goblins are beaten.\",\"m_TaskGoal\":\"Bring the guide a goblin ear.\",\"m_TaskSceneID\":1011,\"m_Kind\":1,\"m_Category\":0,\"m_LVNeed\":5,\"m_Money\":80,\"m_EXP\":40,\"m_Condition\":[{\"m_ID\":2001001,\"m_Type\":1,\"m_FinishNum\":0,\"m_NeedNum\":1}],\"m_AcceptNPC\":1105001,\"m_CommitNPC\":1105001,\"m_guideid\":1105001,\"m_guidetype\":0}]}";

        [Fact]
        public void QuestsAreTrackedAcceptedAndHandedIn()
        {
            const string Tracker = "taskPanel/allTask/";
            GameSession.Server.Send(StartupQuests);
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains(Tracker + "2/name"), 5), Commands.Run("screen"));
            string shown = Commands.Run("screen");
            Assert.Contains(Tracker + "1/name  \"[FFDF72]Goblin hunt\"", shown);
            Assert.Contains(Tracker + "1/detail  \"[FFFFFF]Goblin  1/3\"", shown);
            Assert.Contains(Tracker + "2/name  \"[FF0000]Proof of the hunt\"", shown);
            // A quest not accepted is refused by the tracker: a prompt, no walk.
            int mark = GameSession.Mark;
            shown = GameSession.Do("click " + Tracker + "2");
            Assert.Contains("prompt  \"level not enough 1\"", shown);
            Assert.DoesNotContain("GM_ROLE_ACTION", GameSession.Since(mark));

            // Level 5, the level the second quest needs.
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":2,\"value\":5}");
            const string Quests = "ui_scene_task_ui/Camera/Panel Left/Anchor/Options/Page/";
            shown = GameSession.Do("click right_menu_1", "wait 1", "click hall_30", "wait 1");
            Assert.Contains(Quests + "Panel Red/Panel Clip/Grid/Goblin camp/Tween/lv01task_9001  \"Goblin hunt\"", shown);
            Assert.Contains(Quests + "Panel Yellow/Panel Clip/Grid/task txt 0/Tween/lv01task_9001", shown);
            Assert.Contains(Quests + "Panel Blue/Panel Clip/Grid/task txt 0/Tween/lv05task_9002", shown);
            Assert.Contains("Group/1Title/Label_Name  \"Goblin hunt\"", shown);

            shown = GameSession.Do("click Panel Red/Panel Clip/Grid/Goblin camp/Tween/lv05task_9002");
            Assert.Contains("Group/1Title/Label_Name  \"Proof of the hunt\"", shown);
            Assert.Contains("Descripe2/LabelConditon  \"[ff0000]Goblin ear  0/1\"", shown);
            Assert.Contains("Bottom/Label_Gold  \"80\"", shown);
            Assert.Contains("NPC/LabelNpc0  \"Guide\"", shown);
            mark = GameSession.Mark;
            shown = GameSession.Do("click Btn_0/Button_accept", "wait 0.5");
            Assert.Contains("GM_AcceptTask {\"m_gmid\":9002}", GameSession.Since(mark));
            Assert.Contains("prompt  \"task resoult 0\"", shown);
            Assert.Contains(Tracker + "2/name  \"[FFDF72]Proof of the hunt\"", shown);

            GameSession.Server.Send("GM_TASK_PROGRESS_CHANGE GMUpdateTaskCondition {\"m_GMID\":9001,\"m_condition\":[{\"m_ID\":1200001,\"m_Type\":0,\"m_FinishNum\":3,\"m_NeedNum\":3}]}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains(Tracker + "1/detail  \"[1EFF00]Goblin  3/3\""), 5), Commands.Run("screen"));
            // The window's lists are built again: the second quest is now among the accepted quests.
            Assert.Contains(Quests + "Panel Yellow/Panel Clip/Grid/task txt 0/Tween/lv05task_9002", Commands.Run("screen"));
            GameSession.Server.Send("GM_ROLE_FINSH_TASK GM_Task_Finsh {\"m_TaskID\":9001,\"m_FinshState\":0,\"m_TaskDescribe\":\"\"}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains(Tracker + "1/name  \"[1EFF00]Goblin hunt\""), 5), Commands.Run("screen"));

            // The tracker walks the player to the Guide, whose dialog shows the quest.
            GameSession.Do("click Camera/Button_Return", "wait 1");
            mark = GameSession.Mark;
            GameSession.Do("click " + Tracker + "1");
            Assert.Contains("GM_TalkEvent {\"NPCID\":1105001}", GameSession.WaitFor(mark, "GM_TALK_EVENT (", 15));
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("npc-task/HeaderPanel/lb-task-name  \"Goblin hunt\""), 5), Commands.Run("screen"));
            shown = GameSession.Do("click AnchorBottom/Panel/btn-close", "wait 1");
            Assert.DoesNotContain("ui_scene_npc_interaction_ui", shown);

            // The window opens on the first quest, now finished: its hand-in button.
            shown = GameSession.Do("click right_menu_1", "wait 1", "click hall_30", "wait 1");
            Assert.Contains("Group/1Title/Label_Name  \"Goblin hunt\"", shown);
            Assert.Contains("Award/00/Item_award/Label  \"[FFFFFF]Gobl...[-]\"", shown);
            mark = GameSession.Mark;
            shown = GameSession.Do("click Btn_2/Button_complete", "wait 0.5");
            Assert.Contains("GM_CommitTask {\"m_gmid\":9001,\"m_object\":2001001}", GameSession.Since(mark));
            Assert.Contains(Tracker + "1/name  \"[FFDF72]Proof of the hunt\"", shown);
            Assert.DoesNotContain("Goblin hunt", shown);

            shown = GameSession.Do("wait 1", "click Camera/Button_Return", "wait 0.5");
            Assert.DoesNotContain("ui_scene_task_ui", shown);
            // The quests as the login left them.
            GameSession.Server.Send("GM_REQUEST_PLAYERTASK_RETURN GMTaskCollect {\"m_Count\":0,\"m_Tasks\":[]}");
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":2,\"value\":1}");
            GameSession.Do("wait 0.5");
        }

        // The quest window opens on the first quest: its accept button takes it without a click on its row, and the
        // window hides its right side as after a row's accept.
        [Fact]
        public void QuestShownFirstIsAcceptedWithoutClickingItsRow()
        {
            const string Tracker = "taskPanel/allTask/";
            GameSession.Server.Send("GM_REQUEST_PLAYERTASK_RETURN GMTaskCollect {\"m_Count\":1,\"m_Tasks\":[{\"m_PlayerID\":5001,\"m_TaskID\":100002,\"m_GMID\":9002,\"m_State\":0,\"m_Name\":\"Proof of the hunt\",\"m_Describle2\":\"The guide wants proof that the goblins are beaten.\",\"m_TaskGoal\":\"Bring the guide a goblin ear.\",\"m_TaskSceneID\":1011,\"m_Kind\":1,\"m_Category\":0,\"m_LVNeed\":1,\"m_Money\":80,\"m_EXP\":40,\"m_Condition\":[{\"m_ID\":2001001,\"m_Type\":1,\"m_FinishNum\":0,\"m_NeedNum\":1}],\"m_AcceptNPC\":1105001,\"m_CommitNPC\":1105001,\"m_guideid\":1105001,\"m_guidetype\":0}]}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains(Tracker + "1/name  \"[FF0000]Proof of the hunt\""), 5), Commands.Run("screen"));
            string shown = GameSession.Do("click right_menu_1", "wait 1", "click hall_30", "wait 1");
            Assert.Contains("Group/1Title/Label_Name  \"Proof of the hunt\"", shown);
            int mark = GameSession.Mark;
            shown = GameSession.Do("click Btn_0/Button_accept", "wait 0.5");
            Assert.Contains("GM_AcceptTask {\"m_gmid\":9002}", GameSession.Since(mark));
            Assert.Contains("prompt  \"task resoult 0\"", shown);
            Assert.DoesNotContain("Btn_0/Button_accept", shown);

            shown = GameSession.Do("click Camera/Button_Return", "wait 0.5");
            Assert.DoesNotContain("ui_scene_task_ui", shown);
            // The quests as the login left them.
            GameSession.Server.Send("GM_REQUEST_PLAYERTASK_RETURN GMTaskCollect {\"m_Count\":0,\"m_Tasks\":[]}");
            GameSession.Do("wait 0.5");
        }

        // Job 9: the bounty board (no caller in the first commit: the model's public call opens it) lists the server's
        // bounties; take and drop send the chosen bounty, a cooling bounty's speed-up sends it too; a refusal shows its reason.
        [Fact]
        public void BountyBoardTakesDropsAndSpeedsUp()
        {
            const string Board = "ui_scene_noticeboard_ui/Camera/Anchor/Panel/";
            int mark = GameSession.Mark;
            ((NoticeBoardModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Noticeboard)).OpenRewardTaskWindow();
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("right/product/money  \"500\""), 10), Commands.Run("screen"));
            Assert.Contains("GM_OPEN_REWARDTASK_BOARD_REQUEST", GameSession.Since(mark));
            string shown = Commands.Run("screen");
            Assert.Contains(Board + "left/panel_task/table/item0/task/money  \"500\"", shown);
            Assert.NotNull(Commands.Find("table/item0/task/sp3"));
            Assert.Null(Commands.Find("table/item0/task/sp4"));
            Assert.Contains("panel_material/table/item2001001/number  \"2/5\"", shown);
            Assert.Contains(Board + "left/panel_task/table/item1/clock/time", shown);

            mark = GameSession.Mark;
            GameSession.Do("click right/product/button_get");
            Assert.Contains("GM_TaskOperation {\"taskid\":501,\"position\":0}", GameSession.WaitFor(mark, "GM_OPEN_REWARDTASK_BOARD_REQUEST"));
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("notice_board_tip 1500"), 5), Commands.Run("screen"));
            mark = GameSession.Mark;
            GameSession.Do("click right/product/button_delete");
            Assert.Contains("GM_DELETE_REWARDTASK_REQUEST", GameSession.WaitFor(mark, "GM_OPEN_REWARDTASK_BOARD_REQUEST"));
            Assert.Contains("GM_TaskOperation {\"taskid\":501,\"position\":0}", GameSession.Since(mark));

            shown = GameSession.Do("click left/panel_task/table/item1/clock", "wait 1.2");
            Assert.Matches("right/panel_clock/time  \"00:01:[23]\\d\"", shown);
            mark = GameSession.Mark;
            GameSession.Do("click right/panel_clock/button_accelerate");
            Assert.Contains("GM_TaskOperation {\"taskid\":502,\"position\":1}", GameSession.WaitFor(mark, "GM_OPEN_REWARDTASK_BOARD_REQUEST"));

            // A refusal names its reason.
            GameSession.Server.Send("GM_GET_TASK_REWARD_RETURN GM_TaskOperationResult {\"result\":2}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("notice_board_error 2"), 5), Commands.Run("screen"));

            shown = GameSession.Do("click ui_scene_noticeboard_ui/Camera/Anchor/button_return", "wait 0.5");
            Assert.DoesNotContain("ui_scene_noticeboard_ui", shown);
        }

        // Job 9: the board as the server refreshes it: without the selected bounty at position 0 (taken), the remaining
        // cooling one is selected and its clock shown; an empty board leaves no rows.
        [Fact]
        public void BountyBoardFollowsTheServersRefreshes()
        {
            const string Board = "ui_scene_noticeboard_ui/Camera/Anchor/Panel/";
            ((NoticeBoardModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Noticeboard)).OpenRewardTaskWindow();
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("right/product/money  \"500\""), 10), Commands.Run("screen"));

            GameSession.Server.Send("GM_OPEN_REWARDTASK_BOARD_RETURN GM_RewardTaskAllPack {\"roleid\":5001,\"count\":1,\"tasks\":[{\"position\":1,\"taskid\":502,\"star\":1,\"reward\":200,\"flag\":0,\"time\":90,\"objects\":[{\"objectid\":2001001,\"num\":1,\"getnum\":1}]}]}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("right/panel_clock/time  \"00:01:"), 5), Commands.Run("screen"));
            string shown = Commands.Run("screen");
            Assert.Contains(Board + "left/panel_task/table/item1/clock/time", shown);
            Assert.DoesNotContain(Board + "left/panel_task/table/item0/", shown);

            GameSession.Server.Send("GM_OPEN_REWARDTASK_BOARD_RETURN GM_RewardTaskAllPack {\"roleid\":5001,\"count\":0,\"tasks\":[]}");
            Assert.True(TestSetup.RunUntil(() => !Commands.Run("screen").Contains(Board + "left/panel_task/table/item1/"), 5), Commands.Run("screen"));

            shown = GameSession.Do("click ui_scene_noticeboard_ui/Camera/Anchor/button_return", "wait 0.5");
            Assert.DoesNotContain("ui_scene_noticeboard_ui", shown);
        }

        // Job 23: the portal opens the stage map with the chapter's unlocked stages; a stage shows its stamina, more is
        // bought, the start button enters the dungeon, a drop is picked up, and the exit button leads back.
        [Fact]
        public void StageMapEntersTheChosenStage()
        {
            ServerSetsStamina(0, 0);
            int mark = GameSession.Mark;
            string shown = OpenStageMap();
            Assert.Contains("GM_REQUEST_FBUNLOCKINFO (11105) player 0 server 0 GM_RequestFBUnlock {\"chapterid\":1}", GameSession.Since(mark));
            Assert.Contains("MapList/1012/btn", shown);

            shown = GameSession.Do("click MapList/1011/btn");
            Assert.Contains("Bottom/Middle/Value  \"0/100\"", shown);
            Assert.Contains("Bottom/Middle/NeedNum  \"10\"", shown);

            shown = GameSession.Do("click Middle/BuyBtn");
            Assert.Contains("Body/value/value_label  \"0/100\"", shown);
            Assert.Contains("Body/goods/price  \"20\"", shown);
            mark = GameSession.Mark;
            shown = GameSession.Do("click Body/buy", "wait 0.5");
            Assert.Contains("GM_REQUEST_BUY_TIREDVALUE (", GameSession.Since(mark));
            Assert.Contains("Bottom/Middle/Value  \"60/100\"", shown);
            Assert.DoesNotContain("Body/buy", shown);

            // Too little stamina: the server's result 4 opens the deficiency window instead of a dungeon.
            GameSession.Server.Send("GM_FBSERVERINFO_RETURN GM_BattleFBServerInfo {\"FBID\":0,\"FBServerID\":0,\"result\":4}");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("ui_scene_chooseFB_deficiency/Camera/Panel/back/time") != null, 5), Commands.Run("screen"));
            shown = GameSession.Do("click ui_scene_chooseFB_deficiency/Camera/Panel/return");
            Assert.DoesNotContain("deficiency", shown);
            Assert.False(InDungeon);

            mark = GameSession.Mark;
            GameSession.Do("click BtnGroup/StartBtn");
            Assert.True(TestSetup.RunUntil(() => InDungeon, 20), "not in the dungeon:\n" + Commands.Run("screen"));
            Assert.Contains("GM_BattlePVE_Request {\"PVESceneID\":1011,\"hardlevel\":1,\"roleid\":5001,\"chapterid\":1}", GameSession.Since(mark));
            Assert.Contains("GM_SEND_READY (", GameSession.Since(mark));

            mark = GameSession.Mark;
            GameSession.Server.Send("GM_OBJ_DROP_MSG GM_ObjDrop {\"DropID\":31,\"objID\":2001001,\"objposx\":44,\"objposy\":50}");
            // It lands a few units from the player; a tap on it picks it up.
            GameSession.Do("wait 1.5", "tap drop item");
            Assert.Contains("GM_OBJ_PICKUP (100025) player 0 server 0 GM_PickUp {\"DropID\":31,\"fbid\":7001}", GameSession.WaitFor(mark, "GM_OBJ_PICKUP (100025) player"));

            LeaveDungeon();
        }

        // Job 21: in the dungeon the attack button hits the goblin (the damage the game works out goes to the server),
        // skill 1 is used and cools down; the goblin's blow and the server's HP reach the hero panel; a buff shows and
        // ends; death opens the death window, whose relive stands the player up again.
        [Fact]
        public void CombatInTheDungeon()
        {
            EnterDungeon();
            int mark = GameSession.Mark;
            GameSession.Do("click Anchor BottomRight/attack/action");
            Assert.Contains("GM_Damage {\"damagerId\":9001,\"damagerType\":1,\"attackerId\":5001,\"attackerType\":0,\"damageInfo\":[{\"damage\":-19,",
                GameSession.WaitFor(mark, "GM_ATTACK ("));

            // After the attack's motion (it takes no other command); skill 1's button is on screen.
            Assert.Contains("Anchor BottomRight/skills/skill_1/texture_btn", GameSession.Do("wait 0.5"));
            mark = GameSession.Mark;
            string shown = GameSession.Do("click skills/skill_1/texture_btn");
            Assert.Contains("GM_UseSkill {\"skillid\":100101,", GameSession.Since(mark));
            Assert.Contains("\"fbid\":7001,\"roleid\":5001}", GameSession.Since(mark));
            Assert.Contains("\"damage\":-29,", GameSession.WaitFor(mark, "GM_ATTACK ("));
            // Refused while it cools down: the button is gone, the seconds left show.
            Assert.DoesNotContain("skill_1/texture_btn", shown);
            Assert.Contains("skill_1/cooling_text  \"5\"", shown);

            GameSession.Server.Send("GM_ATTACK_RETURN GM_Damage {\"damagerId\":5001,\"damagerType\":0,\"attackerId\":9001,\"attackerType\":1,\"damageInfo\":[{\"damage\":-30,\"damageMotion\":51,\"vecX\":0,\"vecZ\":1}]}");
            GameSession.Server.Send("GM_BROADCAST_HPMPNOW_CHANGE GM_NotifyHPMPChange {\"type\":2,\"value\":70,\"roleid\":5001,\"CharacterType\":0}");
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":4,\"value\":70}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("hero/Label (blood)  \"70/100\""), 5), Commands.Run("screen"));
            Assert.Equal(70u, FTPlayerLocal.Instance().details.hp);
            Assert.Equal(0, FTPlayerLocal.roleInfo.m_profession);

            GameSession.Server.Send("GM_ADD_BUFF_NOTIFY GM_Buff {\"buffId\":6001,\"existTime\":30,\"roleID\":5001,\"roleType\":0}");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("buff/Table/buff_1") != null, 5), Commands.Run("screen"));
            Assert.Contains("buff/prompt/name  \"Poison\"", GameSession.Do("click buff/Table/buff_1"));
            GameSession.Server.Send("GM_REMOVE_BUFF_NOTIFY GM_Buff {\"buffId\":6001,\"roleID\":5001,\"roleType\":0}");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("buff/Table/buff_1") == null, 5), Commands.Run("screen"));

            GameSession.Server.Send("GM_NOTIFY_CHANGE_LONG64 GM_CommonLONG64ChangeNotify {\"property\":15,\"value\":100}");
            GameSession.Server.Send("GM_NOTIFY_DIE GM_NotifyDie {\"playerType\":0,\"roleID\":5001}");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("NormalFb/Button_relive") != null, 5), Commands.Run("screen"));
            Assert.True(FTPlayerLocal.Instance().hasBodyState(BodyState.BS_Die));
            mark = GameSession.Mark;
            shown = GameSession.Do("click NormalFb/Button_relive", "wait 1");
            Assert.Contains("GM_REQUEST_RELIVE (", GameSession.Since(mark));
            Assert.DoesNotContain("Button_relive", shown);
            Assert.False(FTPlayerLocal.Instance().hasBodyState(BodyState.BS_Die));
            // Skill 1's 5 s (type_skill cdtime 5000) end: its button is back.
            Assert.True(TestSetup.RunUntil(() => Commands.Find("skill_1/texture_btn") != null, 5), Commands.Run("screen"));

            LeaveDungeon();
        }

        // A skill's plug bound to the skill's begin (triggerMoment FT_SKillBegin) begins at each cast, the second too.
        [Fact]
        public void SkillBeginPlugBeginsAtEveryCast()
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml("<skill name=\"begin test\"><plug name=\"SkillPlug\" triggerMoment=\"FT_SKillBegin\" /></skill>");
            Skill skill = new GameObject("begin test").AddComponent<Skill>();
            try
            {
                skill.init(FTPlayerLocal.Instance(), doc.DocumentElement);
                SkillPlug plug = skill.GetComponent<SkillPlug>();
                skill.start(RoleMotionType.RMT_None, 0.0f);
                Assert.Equal(PlugState.SPS_Active, plug.state);
                skill.end(RoleMotionType.RMT_None, -1.0f);
                Assert.Equal(PlugState.SPS_Actioned, plug.state);
                skill.start(RoleMotionType.RMT_None, 0.0f);
                Assert.Equal(PlugState.SPS_Active, plug.state);
                skill.end(RoleMotionType.RMT_None, -1.0f);
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(skill.gameObject);
            }
        }

        // The stage panel's buy button is refused by the game itself at the stamina cap of the player's VIP level (100,
        // type_vipaccess) and once the day's purchases reach its limit (2): a prompt, no fatigue window, nothing sent.
        [Fact]
        public void StaminaPurchaseIsRefusedAtTheCapAndTheDailyLimit()
        {
            OpenStageMap();
            GameSession.Do("click MapList/1011/btn");
            int mark = GameSession.Mark;
            ServerSetsStamina(100, 0);
            string shown = GameSession.Do("click Middle/BuyBtn");
            Assert.Contains("prompt  \"dungeon drug 4\"", shown);
            Assert.DoesNotContain("Body/buy", shown);

            ServerSetsStamina(99, 2);
            shown = GameSession.Do("click Middle/BuyBtn");
            Assert.Contains("prompt  \"dungeon drug 5\"", shown);
            Assert.DoesNotContain("Body/buy", shown);

            ServerSetsStamina(99, 1);
            shown = GameSession.Do("click Middle/BuyBtn");
            Assert.Contains("Body/value/value_label  \"99/100\"", shown);
            Assert.Contains("Body/num  \"dungeon drug 61/2\"", shown);
            shown = GameSession.Do("click ui_scene_chooseFB_fatigue/return");
            Assert.DoesNotContain("ui_scene_chooseFB_fatigue", shown);
            Assert.DoesNotContain("GM_REQUEST_BUY_TIREDVALUE", GameSession.Since(mark));

            shown = GameSession.Do("wait 1", "click ui_scene_chooseFB_ui/Camera/Anchor/return");
            Assert.DoesNotContain("ui_scene_chooseFB", shown);
        }

        // Job 24: the server ends the run; the client reports it, the result window leads to the score (the result's
        // figures counted up), then to the cards: the one clicked is asked for and turned over with the server's
        // reward; the chest shows the rewards and the player goes back to the city (GM_BACKTOCITY).
        [Fact]
        public void RunEndsWithScoreCardsAndChest()
        {
            EnterDungeon();
            int mark = GameSession.Mark;
            GameSession.Server.Send("GM_NOTIFY_RESULT GM_PostResult {\"totalrank\":3,\"timerank\":95,\"beattackrank\":2,\"comborank\":12,\"hurtrank\":420,\"goldgot\":150,\"expgot\":300,\"teamexp\":0,\"scoreexp\":40,\"mvpname\":\"Tester\",\"mvphurt\":420,\"mvproleID\":5001,\"mvpprofessionid\":0,\"mvplevel\":1,\"mvpexpadd\":20,\"ranklevel\":5}");
            GameSession.Server.Send("GM_FB_NOTIFYSTARTSWITCHCARD GM_SwitchCardInfo {\"cardprise\":[10,20,30,40]}");
            GameSession.Server.Send("GM_REQUEST_PVEBATTLE_RETURN GM_BattleResult {\"battleResult\":true}");
            Assert.Contains("GM_FBFinishResult {\"fbid\":7001,", GameSession.WaitFor(mark, "GM_FINISHFB_INFO ("));

            // 5 s of slow motion and a 10 s count, then the score.
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("Top/Mvp/HurtNum  \"420\""), 25), Commands.Run("screen"));
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("BeHurt/BeHurtValue  \"420\""), 3), Commands.Run("screen"));
            string shown = Commands.Run("screen");
            Assert.Contains("Role/Label_RoleName  \"Tester\"", shown);
            Assert.Contains("ExtraExp/Label_7", shown);
            Assert.Contains("Score_S/Label_Time", shown);

            Assert.True(TestSetup.RunUntil(() => Commands.Find("Panel 2/obj_button/Image Button 2") != null, 10), Commands.Run("screen"));
            Assert.Contains("Image Button 10/hide/Label gold  \"20\"", Commands.Run("screen"));
            // The cards' window asks the server to start them once.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(GameSession.Since(mark), "GM_FB_REQUEST_START_SWITCHCARD \\("));
            mark = GameSession.Mark;
            GameSession.Do("click Panel 2/obj_button/Image Button 2");
            Assert.Contains("GM_RequestSwitchCard {\"fbid\":7001,\"whichcard\":2}", GameSession.WaitFor(mark, "GM_FB_REQUEST_SWITCHCARD ("));
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("Image Button 2/show/Label name  \"Tester\""), 5), Commands.Run("screen"));
            Assert.Contains("Image Button 2/show/gold/Label money  \"+150\"", Commands.Run("screen"));

            mark = GameSession.Mark;
            Assert.True(TestSetup.RunUntil(() => Commands.Find("top/offset/goods_0") != null, 15), Commands.Run("screen"));
            Assert.Contains("GM_REQUEST_OPEN_BOX (", GameSession.Since(mark));
            Assert.Contains("Goblin earX2", Commands.Run("screen"));
            Assert.Contains("GM_FinishFB {\"fbid\":7001}", GameSession.WaitFor(mark, "GM_BACKTOCITY (", 10));
            GameSession.WaitCityLoaded();
        }

        // Job 25: from level 7 the stage panel's team button opens the team window: it joins the stage's room and, with no
        // team of its stage in the room's list, creates one; on the stage's list it joins the team on the same stage and
        // difficulty; a member who is not the captain cannot start; the team's button leaves it, the create button makes
        // a team, a newcomer shows, and the captain's start is sent. (The team requests are answered in special.rules.)
        [Fact]
        public void DungeonTeamListsJoinsLeavesCreatesAndStarts()
        {
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":2,\"value\":10}");
            OpenStageMap();
            int mark = GameSession.Mark;
            GameSession.Do("click MapList/1011/btn", "click BtnGroup/TeamBtn");
            Assert.Contains("GM_CreateTeam {\"fbtypeid\":1011,\"hardlevel\":1,\"chapterid\":1}", GameSession.WaitFor(mark, "GM_CreateTeam {\"fbtypeid\":1011"));
            Assert.Contains("GM_JoinRoom {\"chapterid\":1,\"fbid\":1011,\"hardlevel\":1}", GameSession.Since(mark));
            Assert.Contains("GM_TEAMLIST_REQUEST (", GameSession.Since(mark));

            const string Teams = "Panel_Quick_Team/TeamList/Panel_TeamList/Grid/";
            mark = GameSession.Mark;
            GameSession.Server.Send("GM_TEAMLIST_RETURN GM_TeamList {\"count\":2,\"teaminfo\":[{\"teamID\":301,\"fbtypeID\":1011,\"hardlevel\":1,\"players\":[{\"roleID\":6001,\"level\":12,\"professionid\":0,\"name\":\"Knight\",\"tiredvalue\":50}]},{\"teamID\":302,\"fbtypeID\":1012,\"hardlevel\":0,\"players\":[{\"roleID\":6002,\"level\":9,\"professionid\":2,\"name\":\"Archer\",\"tiredvalue\":30}]}]}");
            Assert.Contains("GM_JoinTeam {\"teamID\":301}", GameSession.WaitFor(mark, "GM_JOINTEAM_REQUEST ("));
            const string Tester301 = "GM_BROADCAST_TEAMACTION GM_BroadCast {\"roleID\":5001,\"action\":0,\"teamid\":301,\"fbid\":1011,\"hardlevel\":1,\"newplayerinfo\":[{\"roleID\":5001,\"level\":10,\"professionid\":0,\"name\":\"Tester\",\"tiredvalue\":60}]}";
            GameSession.Server.Send(Tester301);
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("teamName_301/Players/player_1/Label_name  \"Tester\""), 5), Commands.Run("screen"));
            string shown = Commands.Run("screen");
            Assert.Contains("teamName_301/Players/player_0/Label_name  \"Knight\"", shown);
            Assert.Contains("teamName_301/Title/Label_Name  \"Goblin camp\"", shown);
            Assert.Contains("teamName_302/Players/player_0/Label_name  \"Archer\"", shown);

            // Only the captain starts: a prompt, nothing sent.
            mark = GameSession.Mark;
            shown = GameSession.Do("click Panel_Quick_Team/ImgBtn_Start");
            Assert.Contains("prompt  \"team result 9\"", shown);
            Assert.DoesNotContain("GM_TEAMBATTLE_REQUEST", GameSession.Since(mark));

            GameSession.Do("wait 1", "click " + Teams + "teamName_301/301");
            GameSession.WaitFor(mark, "GM_LEAVETEAM_REQUEST (");
            GameSession.Server.Send(Tester301);
            Assert.True(TestSetup.RunUntil(() => !Commands.Run("screen").Contains("teamName_301/Players/player_1/Label_name"), 5), Commands.Run("screen"));

            mark = GameSession.Mark;
            GameSession.Do("click Panel_Quick_Team/ImgBtn_Start create");
            Assert.Contains("GM_CreateTeam {\"fbtypeid\":1011,\"hardlevel\":1,\"chapterid\":1}", GameSession.WaitFor(mark, "GM_CREATETEAM_RETURN ("));
            GameSession.Server.Send("GM_BROADCAST_TEAMACTION GM_BroadCast {\"roleID\":5001,\"action\":0,\"teamid\":303,\"fbid\":1011,\"hardlevel\":1,\"newplayerinfo\":[{\"roleID\":5001,\"level\":10,\"professionid\":0,\"name\":\"Tester\",\"tiredvalue\":60}]}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("teamName_303/Players/player_0/Label_name  \"Tester\""), 5), Commands.Run("screen"));
            GameSession.Server.Send("GM_BROADCAST_TEAMACTION GM_BroadCast {\"roleID\":6003,\"action\":0,\"teamid\":303,\"fbid\":1011,\"hardlevel\":1,\"newplayerinfo\":[{\"roleID\":6003,\"level\":11,\"professionid\":1,\"name\":\"Rogue\",\"tiredvalue\":40}]}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("teamName_303/Players/player_1/Label_name  \"Rogue\""), 5), Commands.Run("screen"));

            // The captain's start: granted, the client leaves the room, and the battle that the server names loads (in the
            // joint rules, the statue's battle of special.rules, dungeon 1201).
            mark = GameSession.Mark;
            GameSession.Do("wait 1", "click Panel_Quick_Team/ImgBtn_Start");
            Assert.Contains("GM_REQUEST_LEAVEROOM (", GameSession.WaitFor(mark, "GM_REQUEST_LEAVEROOM ("));
            Assert.Contains("GM_TEAMBATTLE_REQUEST (", GameSession.Since(mark));
            Assert.True(TestSetup.RunUntil(() =>
            {
                FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
                return scene != null && scene.id == 1201 && scene.IsLoaded && FTCharacterManager.GetManager().getCharacter(1200001) != null;
            }, 20), "not in the battle:\n" + Commands.Run("screen"));
            GameSession.Do("wait 1");
            LeaveDungeon();
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":2,\"value\":1}");
            GameSession.Do("wait 0.5");
        }
    }
}
