using System;
using System.Collections.Generic;
using FallenTitan;
using PlayerHost;
using UnityEngine;
using Xunit;
using ZalveFen;

namespace FallenTitan.Tests.Game
{
    // The world's jobs (README "Jobs in the city", rows 4-7 and 61) against rules/world.rules: moving, talking to NPCs,
    // changing city, reconnecting and mining. Each test leaves the player in city 1 where it entered, with no window
    // of its own open.
    public partial class CityTests
    {
        // Where the login puts the player (server 10, 20 in City01's room of 100 x 100 around the origin).
        static readonly Vector3 Start = new Vector3(-40f, 0f, -30f);

        static Vector3 PlayerPos
        {
            get { return FTPlayerLocal.Instance().pos; }
        }

        static float Flat(Vector3 a, Vector3 b)
        {
            return new Vector2(a.x - b.x, a.z - b.z).magnitude;
        }

        // Taps the ground toward the point and waits until the player stands there (a path ends within a unit of its
        // end), in steps of 3 units, so that each is in the view of the camera behind the player.
        static void WalkTo(Vector3 point)
        {
            while (Flat(PlayerPos, point) > 1.2f)
            {
                Vector3 from = PlayerPos;
                Vector3 step = Flat(from, point) <= 3f ? point : from + (new Vector3(point.x - from.x, 0f, point.z - from.z)).normalized * 3f;
                Assert.StartsWith("tapped", Commands.Run(FormattableString.Invariant($"tap {step.x} {step.z}")));
                Assert.True(TestSetup.RunUntil(() => Flat(PlayerPos, step) <= 1.2f && !FTPlayerLocal.Instance().isAutoFinding, 5),
                    "the player did not walk to " + step + ", stands at " + PlayerPos + "; windows: " + OpenWindows());
            }
        }

        // The scene's windows (an open one above the main screen keeps taps from the scene).
        static string OpenWindows()
        {
            List<string> names = new List<string>();
            foreach (GTWindow window in FTSceneManager.GetManager().getMainScene().GetComponentsInChildren<GTWindow>())
            {
                names.Add(window.name + " (" + window.winLayer + ")");
            }
            return string.Join(", ", names);
        }

        static bool InScene(int id)
        {
            FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
            return scene != null && scene.id == id && scene.IsLoaded;
        }

        static GTWindow OpenWindow(string name)
        {
            return GTWindowManager.GetOpenWin(name);
        }

        // Closes the NPC dialog by its button; the camera takes 2 s to come back from the NPC to the player.
        static void CloseNpcDialog()
        {
            GameSession.Do("click ui_scene_npc_interaction_ui/Camera/AnchorBottom/Panel/btn-close", "wait 2");
            Assert.Null(OpenWindow("ui_scene_npc_interaction_ui"));
        }

        [Fact]
        public void Job6_TappingTheGroundWalksThePlayerThereAndTellsTheServer()
        {
            WalkTo(Start);
            int mark = GameSession.Mark;
            Vector3 target = Start + new Vector3(0f, 0f, 8f);
            Assert.StartsWith("tapped the ground", Commands.Run(FormattableString.Invariant($"tap {target.x} {target.z}")));
            // The player runs there: further on each frame.
            List<float> steps = new List<float>();
            for (int i = 0; i < 5; i++)
            {
                Frames.Step();
                steps.Add(PlayerPos.z);
            }
            for (int i = 1; i < steps.Count; i++)
            {
                Assert.True(steps[i] > steps[i - 1], "not moving forward: " + string.Join(", ", steps));
            }
            Assert.True(TestSetup.RunUntil(() => !FTPlayerLocal.Instance().isAutoFinding, 5));
            Assert.True(Flat(PlayerPos, target) <= 1.2f, "stopped at " + PlayerPos);
            // The run's start and end reach the server with the position (server coordinates: world + 50).
            string log = GameSession.WaitFor(mark, "\"motionType\":50,\"motionState\":0");
            Assert.Contains("GM_ROLE_ACTION (200002) player 0 server 0 GM_NetRoleAction {", log);
            Assert.Contains("\"id\":5001,\"motionType\":6,\"motionState\":0,\"posX\":10,\"posY\":20", log);
            WalkTo(Start);
        }

        [Fact]
        public void Job6_AnotherPlayerThatTheServerSendsAppearsAndLeaves()
        {
            CharacterKey key = new CharacterKey(5002, (int)CharacterType.CT_Player);
            GameSession.Server.Send("GM_NOTIFY_ROLE_SIGHT_APPEND GM_EnterScene {\"entryInfo\":[{\"id\":5002,\"type\":0,\"sceneID\":1,"
                + "\"name\":\"Second\",\"typeId\":1,\"posX\":8,\"posy\":24,\"moveSpeed\":10000,\"standPoint\":0}]}");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("player 5002") != null, 5), "the second player did not appear");
            Character second = FTCharacterManager.GetManager().getCharacter(key);
            Assert.Equal("Second", second.name);
            Assert.IsType<RemotePlayer>(second);
            Assert.True(Flat(second.pos, new Vector3(-42f, 0f, -26f)) < 0.1f, "at " + second.pos);
            // A mage (profession 1, text/roleCfg/mage.xml) whose tap shows its buttons, once its name tag shows (TopShowManager.update).
            Assert.True(TestSetup.RunUntil(() => GameObject.Find("TopUi_CT_Player_5002") != null, 5), "no name tag");
            Assert.StartsWith("tapped", Commands.Run("tap player 5002"));
            Assert.Contains("TopUi_CT_Player_5002/Button_Trade", GameSession.Do("wait 0.5"));

            GameSession.Server.Send("GM_NOTIFY_ROLE_LEAVESIGHT GM_RoleLeave {\"leaveInfo\":[{\"roleID\":5002,\"playerType\":0}]}");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("player 5002") == null, 5), "the second player did not leave");
            Assert.Null(FTCharacterManager.GetManager().getCharacter(key));
            // Its name tag goes with it (TopShowManager.onRoleDestory), and its button too.
            Assert.DoesNotContain("TopUi_CT_Player_5002", GameSession.Do("wait 0.5"));
            Assert.True(TestSetup.RunUntil(() => !FTPlayerLocal.Instance().isAutoFinding, 5));
            WalkTo(Start);
        }

        [Fact]
        public void Job6_TheMinimapOpensTheMapWindowAndItsReturnButtonClosesIt()
        {
            string screen = GameSession.Do("click map/box", "wait 0.5");
            Assert.True(OpenWindow("ui_scene_map_ui") != null, screen);
            Assert.Contains("ui_scene_map_ui/Camera/Anchor TopRight/button_return", screen);
            GameSession.Do("click button_return", "wait 0.5");
            Assert.Null(OpenWindow("ui_scene_map_ui"));
        }

        [Fact]
        public void Job6_AQuestOfTheTrackerWalksThePlayerToItsNpcAndOpensTheDialog()
        {
            WalkTo(Start);
            // A quest that guides to the guide (m_guidetype 0 = find an NPC), as the server hands it out.
            GameSession.Server.Send("GM_ROLE_ALLOC_TASK_RETURN GMTask {\"m_PlayerID\":5001,\"m_TaskID\":101,\"m_GMID\":9001,\"m_State\":1,"
                + "\"m_Name\":\"Meet the guide\",\"m_Kind\":1,\"m_Category\":1,\"m_Show\":1,\"m_AcceptNPC\":1105001,\"m_CommitNPC\":1105001,"
                + "\"m_guideid\":1105001,\"m_guidetype\":0}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("Meet the guide"), 5), Commands.Run("screen"));
            int mark = GameSession.Mark;
            GameSession.Do("click allTask/1");
            Assert.True(TestSetup.RunUntil(() => OpenWindow("ui_scene_npc_interaction_ui") != null, 10), "no dialog; the player is at " + PlayerPos);
            Assert.True(Flat(PlayerPos, new Vector3(-36f, 0f, -22f)) <= 1.2f, "the player stopped at " + PlayerPos);
            Assert.Contains("GM_TalkEvent {\"NPCID\":1105001}", GameSession.WaitFor(mark, "GM_TALK_EVENT"));
            Assert.Contains("\"Guide\"", GameSession.Do("wait 0.5"));
            CloseNpcDialog();
            // The quest list as the login left it.
            GameSession.Server.Send("GM_REQUEST_PLAYERTASK_RETURN GMTaskCollect {\"m_Count\":0,\"m_Tasks\":[]}");
            Assert.True(TestSetup.RunUntil(() => !Commands.Run("screen").Contains("Meet the guide"), 5));
            WalkTo(Start);
        }

        [Fact]
        public void Job7_TappingAnNpcOpensItsDialogWithItsTextAndTellsTheServer()
        {
            WalkTo(Start);
            int mark = GameSession.Mark;
            Assert.StartsWith("tapped ", Commands.Run("tap 1105001"));
            Assert.True(TestSetup.RunUntil(() => OpenWindow("ui_scene_npc_interaction_ui") != null, 5), "no dialog");
            string screen = GameSession.Do("wait 0.5");
            Assert.Contains("npc-chart/header/header-name  \"Guide\"", screen);
            Assert.Contains("npc-chart/header/lb-content  \"Welcome to the city. The keeper minds your goods, the grocer sells potions.\"", screen);
            // A chat NPC (npc_type 0) shows no store buttons.
            Assert.DoesNotContain("Panel-Store-btn", screen);
            Assert.Contains("GM_TALK_EVENT (10010) player 0 server 0 GM_TalkEvent {\"NPCID\":1105001}", GameSession.WaitFor(mark, "GM_TALK_EVENT"));
            CloseNpcDialog();
        }

        [Fact]
        public void Job7_AStoreNpcsButtonsOpenWhatItsIdNames()
        {
            WalkTo(Start);
            // The keeper: storage on the first button, the default shop on the second.
            Commands.Run("tap 1105018");
            Assert.True(TestSetup.RunUntil(() => OpenWindow("ui_scene_npc_interaction_ui") != null, 5), "no dialog");
            string screen = GameSession.Do("wait 0.5");
            Assert.Contains("npc-store/header/header-name  \"Keeper\"", screen);
            Assert.Equal("ClickStorage", Commands.Find("btn-weapon").GetComponent<UIButtonMessage>().functionName);
            Assert.Equal("ClickOpenDefenseStore", Commands.Find("btn-defense").GetComponent<UIButtonMessage>().functionName);
            GameSession.Do("click btn-weapon", "wait 1");
            Assert.Null(OpenWindow("ui_scene_npc_interaction_ui"));
            GTWindow bag = OpenWindow("ui_scene_role_info_BAG");
            GTWindow storage = OpenWindow("ui_scene_role_info_Storage");
            Assert.NotNull(bag);
            Assert.NotNull(storage);
            GTWindowManager.CloseWindow(ref storage);
            GTWindowManager.CloseWindow(ref bag);
            GameSession.Do("wait 0.5");

            // The grocer: only the consumables shop.
            Commands.Run("tap 1105012");
            Assert.True(TestSetup.RunUntil(() => OpenWindow("ui_scene_npc_interaction_ui") != null, 5), "no dialog");
            screen = GameSession.Do("wait 0.5");
            Assert.Contains("npc-store/header/header-name  \"Grocer\"", screen);
            Assert.Equal("ClickConsumeStore", Commands.Find("btn-weapon").GetComponent<UIButtonMessage>().functionName);
            Assert.DoesNotContain("btn-defense", screen);
            CloseNpcDialog();

            // The vending machine opens its own window, not the dialog.
            Commands.Run("tap 1105017");
            Assert.True(TestSetup.RunUntil(() => OpenWindow("ui_scene_vip_machine_ui") != null, 5), "no vending machine");
            Assert.Null(OpenWindow("ui_scene_npc_interaction_ui"));
            GTWindow machine = OpenWindow("ui_scene_vip_machine_ui");
            GTWindowManager.CloseWindow(ref machine);
            GameSession.Do("wait 0.5");
        }

        // Leaves for the login window by the click, logs in there again (the role entered last enters at once) and
        // waits for the full main screen, which the classes after this one use.
        static void LogInAgain(string leave)
        {
            GameSession.Do(leave);
            Assert.True(TestSetup.RunUntil(() => Commands.Find("Button (Login)") != null, 15), "no login window:\n" + Commands.Run("screen"));
            int mark = GameSession.Mark;
            GameSession.Do("click Button (Login)", "wait 1", "click Btn_Start");
            GameSession.WaitFor(mark, "GM_ROLE_LOGIN_RETURN");
            GameSession.WaitCityLoaded();
            for (int i = 1; i <= 5; i++)
            {
                Assert.True(TestSetup.RunUntil(() => Commands.Find("right_menu_" + i) != null, 10), Commands.Run("screen"));
            }
            Frames.Run(2f);
        }

        [Fact]
        public void Job4_TheLoginQueueCountsDownAndItsCancelGoesBackToTheLogin()
        {
            GameSession.Do("click right_menu_5", "click Button_switch", "click Image Button ok");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("Row_0/Label_Name  \"Tester\\nLV1\""), 10), Commands.Run("screen"));
            GameSession.Server.Send("GM_NOTIFY_QUEEN_INFO GM_LoginQueen_Info {\"queenlen\":5,\"yourplace\":3,\"waitsec\":90}");
            string shown = GameSession.Do("wait 1");
            Assert.Contains("ui_queue/Camera/Panel/AnchorCenter/Background/Label1  \"login queen txt03\"", shown);
            Assert.Contains("Background/Label3  \"01:2", shown);

            // Cancel drops the logic connection and goes back to the login, where a second login enters the city.
            int mark = GameSession.Mark;
            LogInAgain("click Button Cancel");
            Assert.Contains("] disconnected", GameSession.Since(mark));

            // The new login's listener alone answers a reconnect message: one _OK, one ask for the bag.
            mark = GameSession.Mark;
            GameSession.Server.Send("GM_RESTORE_CONNECT_FROM_OFFLINEHANG_OK -");
            GameSession.WaitFor(mark, "<- GM_PACK_REQUEST");
            GameSession.Do("wait 1");
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(GameSession.Since(mark), "<- GM_PACK_REQUEST "));
        }

        [Fact]
        public void Job5_APortalTakesThePlayerToTheSecondCityThroughTheLoadingScreenAndBack()
        {
            WalkTo(Start);
            int mark = GameSession.Mark;
            Commands.Run("tap portal City02");
            Assert.Contains("GM_GotoNextScene {\"sceneID\":2}", GameSession.WaitFor(mark, "GM_GOTO_SCENE"));
            Assert.True(TestSetup.RunUntil(() => Commands.Find("Loading_UI") != null, 5), "no loading screen");
            // The loading screen closes once the city is loaded.
            Assert.True(TestSetup.RunUntil(() => InScene(2) && Commands.Find("Loading_UI") == null, 15), "city 2 did not load");
            Assert.Null(Commands.Find("1105001"));
            Assert.True(Flat(PlayerPos, Vector3.zero) < 0.5f, "at " + PlayerPos);

            // Its portal asks for city 1 (portals wake a second after a scene loads); the server sends the player back.
            GameSession.Do("wait 1");
            mark = GameSession.Mark;
            Commands.Run("tap portal City01");
            Assert.Contains("GM_GotoNextScene {\"sceneID\":1}", GameSession.WaitFor(mark, "GM_GOTO_SCENE"));
            GameSession.Server.Send("GM_LOGIN_SCENE_RETURN GM_LoginSceneReturn {\"sceneID\":1,\"posx\":10,\"posy\":20}");
            GameSession.Server.Send("GM_NOTIFY_ROLE_SIGHT_APPEND GM_EnterScene {\"entryInfo\":[{\"id\":5001,\"type\":0,\"sceneID\":1,"
                + "\"name\":\"Tester\",\"typeId\":1000000,\"posX\":10,\"posy\":20,\"moveSpeed\":10000,\"standPoint\":0}]}");
            Assert.True(TestSetup.RunUntil(() => GameSession.InCity && Commands.Find("Loading_UI") == null && Commands.Find("1105017") != null, 15),
                "city 1 did not load");
            GameSession.Do("wait 1");
            Assert.Equal(4, FTCharacterManager.GetManager().getNpcs().Count);
            Assert.True(Flat(PlayerPos, Start) < 0.5f, "at " + PlayerPos);
        }

        [Fact]
        public void Job5_ALostLogicConnectionIsMadeAgainAndRestored()
        {
            FTGameClient logic = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            int mark = GameSession.Mark;
            // The connection drops, as FTServerTimer drops one that hears nothing from the server.
            logic.needClose = true;
            string log = GameSession.WaitFor(mark, "GM_RESTORE_CONNECT_FROM_OFFLINEHANG_OK");
            Assert.Contains("<- GM_RESTORE_CONNECT_FROM_OFFLINEHANG ", log);
            // Restored: the models ask for their data again, on the new connection.
            Assert.Contains("<- GM_PACK_REQUEST", GameSession.WaitFor(mark, "<- GM_PACK_REQUEST"));
            Assert.True(logic.IsConnected());
            GameSession.Do("wait 1");
            Assert.True(GameSession.InCity);
            Assert.Equal(4, FTCharacterManager.GetManager().getNpcs().Count);

            // Refused: the dialog's ok goes back to the login, and logging in again enters the full city.
            GameSession.Server.Send("GM_RESTORE_CONNECT_FROM_OFFLINEHANG_FAILED -");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("Label text  \"timeoutactive\""), 5), Commands.Run("screen"));
            LogInAgain("click Image Button ok");
        }

        [Fact]
        public void Job61_TappingAMineNodeWalksThereMinesAndAsksTheServerForIt()
        {
            WalkTo(Start);
            GameSession.Server.Send("GM_MINE_ADD_NOTIFY GM_AddMine {\"mines\":[{\"mineId\":7001,\"isSelf\":1,\"posX\":12,\"posY\":26}]}");
            // The node takes touches once its model is loaded (Mine.loadMine puts it on the mine layer).
            Assert.True(TestSetup.RunUntil(() => Commands.Find("mine7001") != null && Commands.Find("mine7001").layer == 26, 5), "no mine node");
            int mark = GameSession.Mark;
            Assert.StartsWith("tapped ", Commands.Run("tap mine7001"));
            // The player walks there and mines: the mining bar shows for 3 s, then the request goes out.
            Assert.True(TestSetup.RunUntil(() => Commands.Find("Panel/mining") != null, 5), "the mining did not start at " + PlayerPos);
            Assert.Equal(RoleMotionType.RMT_Mining, FTPlayerLocal.Instance().currentMotion());
            Assert.Contains("GM_RequestMining {\"mineId\":7001}", GameSession.WaitFor(mark, "GM_MINING_REQUEAST", 6));
            Assert.True(TestSetup.RunUntil(() => Commands.Find("mine7001") == null, 5), "the mine node is still there");
            Assert.Null(Commands.Find("Panel/mining"));
            Assert.Equal(RoleMotionType.RMT_Idle, FTPlayerLocal.Instance().currentMotion());
            WalkTo(Start);
        }

        [Fact]
        public void Job61_AnotherPlayersMineCannotBeTapped()
        {
            WalkTo(Start);
            // Only the player's own mine takes a touch (Mine.Start gives no collider to the others'): the tap reaches
            // the ground behind it, the player walks there and asks for nothing.
            GameSession.Server.Send("GM_MINE_ADD_NOTIFY GM_AddMine {\"mines\":[{\"mineId\":7002,\"isSelf\":0,\"posX\":8,\"posY\":26}]}");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("mine7002") != null && Commands.Find("mine7002").layer == 26, 5), "no mine node");
            int mark = GameSession.Mark;
            Commands.Run("tap mine7002");
            Assert.True(TestSetup.RunUntil(() => !FTPlayerLocal.Instance().isAutoFinding, 5));
            GameSession.Do("wait 3.5");
            Assert.DoesNotContain("GM_MINING_REQUEAST", GameSession.Since(mark));
            Assert.Null(Commands.Find("Panel/mining"));
            GameSession.Server.Send("GM_MINE_DISAPEAR_NOTIFY GM_MineDisapear {\"mineId\":7002}");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("mine7002") == null, 5));
            WalkTo(Start);
        }
    }
}
