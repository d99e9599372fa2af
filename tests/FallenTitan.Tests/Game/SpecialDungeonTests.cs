/*
 * Drives the client's special-dungeon windows through text commands and checks what they show and
 * send. Each test opens a window by a portal tap, a hall button or a pushed activity join. It then
 * reads the rendered screen as text and checks the requests logged since a mark taken just before
 * the action. All helpers share the one GameSession and its scripted server, so Push stands in for
 * unasked server messages. Level and gold persist between tests, so tests that raise them set them
 * back in finally blocks. xUnit's Collection attribute keeps these tests from running in parallel
 * with others in the "City" collection.
 */
using System;
using FallenTitan;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // The special dungeons (jobs 26-30, 58) from the README's way into the city, against rules/special.rules: each job's
    // window by its opener, the server's data in it, its request, its dungeon (entered as the rules enter it) and the
    // way back. Each test ends in the city with no window of its own open and the player out of the portals.
    [Collection("City")]
    public class SpecialDungeonTests
    {
        /// <summary>
        /// Team broadcast for role 5001 joining team 40 on fbid 1201. It is pushed only after the
        /// team window lists team 31, so the window can then show the player's own team 40 under
        /// myteam.
        /// </summary>
        const string TeamBroadcast = "GM_BROADCAST_TEAMACTION GM_BroadCast {\"roleID\":5001,\"action\":0,\"teamid\":40,\"fbid\":1201,\"hardlevel\":0,\"newplayerinfo\":[{\"roleID\":5001,\"level\":12,\"professionid\":0,\"name\":\"Tester\",\"tiredvalue\":100}]}";

        /// <summary>
        /// Runs the "screen" command anew on every read, so each access is a fresh frame. Tests
        /// copy it into a local `shown` when several asserts must check the same frame.
        /// </summary>
        static string Shown
        {
            get { return Commands.Run("screen"); }
        }

        /// <summary>
        /// Polls Shown through TestSetup.RunUntil until it contains the text or the seconds run
        /// out, 10 by default. On timeout the failure message carries the whole screen. Matching is
        /// a plain substring, so a partial label such as one ending in "00:5" matches any value
        /// that starts with it.
        /// </summary>
        static void WaitShows(string text, double seconds = 10)
        {
            Assert.True(TestSetup.RunUntil(() => Shown.Contains(text), seconds), text + " is not on screen:\n" + Shown);
        }

        /// <summary>
        /// Passes as soon as the text is absent, so text that never appeared passes at once.
        /// Callers use it only after the window is known to be on screen.
        /// </summary>
        static void WaitGone(string text, double seconds = 10)
        {
            Assert.True(TestSetup.RunUntil(() => !Shown.Contains(text), seconds), text + " is still on screen:\n" + Shown);
        }

        // A message that the server sends unasked (a "# send" line of the rules).
        static void Push(string line)
        {
            // Sends through the session's server as if unasked, then waits 0.3 s so the client has
            // handled the message before the caller checks its effect. Some callers assert right
            // after Push with no wait of their own.
            GameSession.Server.Send(line);
            GameSession.Do("wait 0.3");
        }

        static void SetLevel(int level)
        {
            // Pushes an int32 change notify with property 2 and the level as its value. Tests that
            // raise the level reset it to 1 afterwards, because the next test expects it.
            Push("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":2,\"value\":" + level + "}");
        }

        // The join button of a limited activity (job 31's window) is answered with the activity that it joins.
        static void JoinActivity(int activity)
        {
            // A success result (m_Result 0) whose userData is the activity number as a string. The
            // tests use 1200, 900 and 500 to open the devil, boss and statue windows.
            Push("GM_LIMIT_ACTIVITY_RETURN GM_Result {\"m_Result\":0,\"userData\":\"" + activity + "\"}");
        }

        static void OpenFromHall(string button)
        {
            // Opens the right menu and clicks the hall button. If the hall view is still on screen
            // afterwards, right_menu_1 is clicked once more so only the opened window remains over
            // the city.
            GameSession.Do("click right_menu_1", "wait 0.5", "click " + button, "wait 0.5");
            if (Shown.Contains("hall_view"))
            {
                GameSession.Do("click right_menu_1", "wait 0.5");
            }
        }

        static bool InDungeon(int id)
        {
            // True only once all hold: the main scene has the given id and is loaded, a battle
            // singleton exists, and the character manager holds character 1200001. Checking only
            // the scene id could pass before the battle is set up.
            FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
            return scene != null && scene.id == id && scene.IsLoaded && BattleBase.singleton() != null
                && FTCharacterManager.GetManager().getCharacter(1200001) != null;
        }

        static void WaitInDungeon(int id, BATTLETYPE type)
        {
            // Waits up to 20 s, then checks the battle's type. The closing 1 s wait lets the
            // dungeon settle before the caller pushes battle messages.
            Assert.True(TestSetup.RunUntil(() => InDungeon(id), 20), "not in dungeon " + id + ":\n" + Shown);
            Assert.Equal(type, BattleBase.singleton().NowType);
            GameSession.Do("wait 1");
        }

        static void WaitBackInCity(int mark)
        {
            // Expects the client to have sent GM_BACKTOCITY (logged with 3003) since the mark,
            // then waits up to 20 s for GameSession.InCity.
            Assert.Contains("GM_BACKTOCITY (3003)", GameSession.WaitFor(mark, "GM_BACKTOCITY"));
            Assert.True(TestSetup.RunUntil(() => GameSession.InCity, 20), "not back in the city:\n" + Shown);
            GameSession.Do("wait 1");
        }

        // Out of the portal that a test walked into, back where the player enters the city.
        static void WalkAway()
        {
            // Taps the world point (-40, -32) and waits 3 s while the player walks there.
            GameSession.Do("tap -40 -32", "wait 3");
        }

        static void Die()
        {
            // Pushes a death notice for role 5001, the role the test requests use. Each death
            // window tested is picked by the battle type current when this is pushed.
            Push("GM_NOTIFY_DIE GM_NotifyDie {\"roleID\":5001,\"playerType\":0}");
        }

        [Fact]
        public void Job26_EliteWindowListsTheServersDungeonsAndEntersTheChosenOne()
        {
            // The portal tap alone makes the client request the elite data. The first card's boss
            // name is the sign that the server's reply has been drawn, hence the longer 15 s wait.
            int mark = GameSession.Mark;
            GameSession.Do("tap portal EliteFb");
            WaitShows("fblist 0/bossname  \"Goblin chief\"", 15);
            Assert.Contains("GM_ELITE_FB_DATA_REQUEST (15502)", GameSession.Since(mark));
            string shown = Shown;
            // Card labels are asserted exactly as rendered, markup and text keys included.
            Assert.Contains("fblist 0/Label record  \"00:02:05\"", shown);
            Assert.Contains("fblist 0/Label count  \"[FF0000]no record 73no record 8\"", shown);
            Assert.Contains("fblist 1/bossname  \"Orc warlord\"", shown);
            Assert.Contains("buttom_right/Image Button 1/Label  \"Gold coins\"", shown);
            // The chosen dungeon's best record.
            GameSession.Do("click Panel fblist/fblist 0");
            // Selecting card 0 fills the left panel with that dungeon's best time and its holder.
            Assert.Contains("Elite/buttom_left/Label record  \"00:01:35\\nHero\"", Shown);

            // A new mark here means the later Since(mark) also spans the whole run, from the start
            // click to the result.
            mark = GameSession.Mark;
            GameSession.Do("click Elite/buttom_right/Image Button");
            // The join request carries the selected card's scene 1301 and chapter 3. WaitFor
            // searches the log only from the mark, so an earlier request cannot satisfy it.
            Assert.Contains("GM_JOININ_ELITEBOSS_REQUEST (15504) player 0 server 0 GM_BattlePVE_Request {\"PVESceneID\":1301,\"hardlevel\":0,\"roleid\":5001,\"chapterid\":3}",
                GameSession.WaitFor(mark, "GM_JOININ_ELITEBOSS_REQUEST"));
            WaitInDungeon(1301, BATTLETYPE.BATTLE_ELITE_FIGHT);

            // Lost: the run is reported, and the result's "lose" goes back to the city.
            Push("GM_REQUEST_PVEBATTLE_RETURN GM_BattleResult {\"battleResult\":false}");
            WaitShows("battle_result_ui/Camera/Anchor/Panel/lose", 15);
            // The finish report (fbid 7301) must have been sent at some point after the start
            // click, so it is checked with Since rather than waited for.
            Assert.Contains("GM_FINISHFB_INFO (13018) player 0 server 0 GM_FBFinishResult {\"fbid\":7301", GameSession.Since(mark));
            mark = GameSession.Mark;
            GameSession.Do("click Panel/lose");
            WaitBackInCity(mark);
        }

        [Fact]
        public void Job26_DevilActivityOpensTheDevilTabWhoseTeamNeedsLevel80()
        {
            int mark = GameSession.Mark;
            // Activity 1200 opens the elite window on its devil tab. The client asks for the same
            // elite data as the portal does.
            JoinActivity(1200);
            WaitShows("Devils/my record  \"00:05:00\"", 15);
            Assert.Contains("GM_ELITE_FB_DATA_REQUEST (15502)", GameSession.Since(mark));
            string shown = Shown;
            Assert.Contains("Devils/hightest_record  \"00:04:00\\nHero\"", shown);
            Assert.Contains("Devils/killed  \"[FF0000]no record 72no record 8\"", shown);
            Assert.Contains("Devils/buttom_right/Image Button 1/Label  \"Death tower sheet\"", shown);

            // Under level 80 the team is refused by the window itself.
            mark = GameSession.Mark;
            GameSession.Do("click Devils/buttom_right/Image Button");
            // The refusal is a client-side prompt, and the following assert checks that no room
            // request went out.
            WaitShows("prompt  \"create team result 12\"");
            Assert.DoesNotContain("GM_REQUEST_JOINROOM", GameSession.Since(mark));

            // At 80 the devil's team window joins the room's devil team.
            SetLevel(80);
            // The level is reset in finally so a failed assert cannot leave level 80 for later
            // tests.
            try
            {
                mark = GameSession.Mark;
                GameSession.Do("click Devils/buttom_right/Image Button");
                Assert.Contains("GM_REQUEST_JOINROOM (2020) player 0 server 0 GM_JoinRoom {\"chapterid\":3,\"fbid\":1401,\"hardlevel\":0}",
                    GameSession.WaitFor(mark, "GM_REQUEST_JOINROOM"));
                // After the room join the client joins team 31 from the room's listing. WaitFor
                // from the same mark accepts either order of the two requests in the log.
                Assert.Contains("GM_JOINTEAM_REQUEST (2005) player 0 server 0 GM_JoinTeam {\"teamID\":31}", GameSession.WaitFor(mark, "GM_JOINTEAM_REQUEST"));
                WaitShows("teamlist/team/Label ID  \"31\"");
                // The elite window must be gone once the team window is up, so the test's final
                // close leaves no window of its own.
                Assert.DoesNotContain("ui_scene_fb_battle_Elitefb_Ui", Shown);
                GameSession.Do("click ui_scene_guard_lover_Larful_team/Camera/Anchor/Panel/Button_close");
                WaitGone("ui_scene_guard_lover_Larful_team");
            }
            finally
            {
                SetLevel(1);
            }
        }

        [Fact]
        public void EliteCardsGrayALockedDungeonRefuseOneNotYetOpenAndAnOpenedOneIsAnnounced()
        {
            // Card 2 ("Troll king") is the last card this test needs, so its appearance means the
            // whole list is drawn.
            GameSession.Do("tap portal EliteFb");
            WaitShows("fblist 2/bossname  \"Troll king\"", 15);
            try
            {
                // 1302 is listed locked: its card and the start button are gray.
                GameSession.Do("click Panel fblist/fblist 1");
                // A locked card swaps the start button for an object named with " gray". Looking
                // up the plain name then returns null, which is how the disabled state is
                // detected.
                Assert.NotNull(Commands.Find("fblist 1/Sprite lock"));
                Assert.Null(Commands.Find("Elite/buttom_right/Image Button"));
                Assert.NotNull(Commands.Find("Elite/buttom_right/Image Button gray"));

                // 1303 is not listed: the card names the dungeon to clear first (type_copy's parent), and selects nothing.
                int mark = GameSession.Mark;
                GameSession.Do("click Panel fblist/fblist 2");
                // Rich-text markup around the boss name is part of the prompt, so the assert keeps
                // the colour codes.
                WaitShows("prompt  \"no record 5[FF0000]Orc warlord[FFFFFF]no record 6\"");
                Assert.Null(Commands.Find("Elite/buttom_right/Image Button"));
                // The unlisted card must not start a run either: no join request since the mark.
                Assert.DoesNotContain("GM_JOININ_ELITEBOSS_REQUEST", GameSession.Since(mark));

                // The server opens 1302: its banner names it and closes by itself.
                Push("GM_NOTIFY_FB_UNLOCK GM_FBUnlock {\"fbtypeid\":1302,\"hardlevel\":0}");
                WaitShows("UnlockElite/Camera/Anchor/Panel/Elite/Label name  \"Orc warlord\"");
                // The unlock banner closes itself within 5 s, with no click.
                WaitGone("ui_scene_fb_battle_UnlockElite", 5);

                GameSession.Do("click ui_scene_fb_battle_Elitefb_Ui/Camera/Anchor/Panel/Button_close");
                WaitGone("ui_scene_fb_battle_Elitefb_Ui");
            }
            finally
            {
                // Runs even on failure, since the portal tap leaves the player standing in the
                // portal.
                WalkAway();
            }
        }

        [Fact]
        public void Job27_BossWindowShowsTheRankingAndHardLevelsTakesTheFightAndRevivesForGold()
        {
            int mark = GameSession.Mark;
            // Activity 900 opens the boss window, and the client asks for ranking level 0,
            // starting at 0, 9 rows. The fourth difficulty's count is waited on as the last field
            // filled.
            JoinActivity(900);
            WaitShows("RFunction/DiffButton4/NumLabel  \"(0/1)\"", 15);
            Assert.Contains("GM_REQUEST_BOSSFIGHT_DATA (15100) player 0 server 0 GM_GetBossFightInfoRequest {\"ranklevel\":0,\"rankliststart\":0,\"ranklistcount\":9}", GameSession.Since(mark));
            string shown = Shown;
            // The client's non-English labels are matched byte for byte as the screen renders
            // them.
            Assert.Contains("LLabel/MyInfoLabel  \"我的排名：3名，1200分\"", shown);
            Assert.Contains("RLabel/RemainKeyCount  \"×2\"", shown);
            Assert.Contains("RFunction/DiffButton1/NumLabel  \"(1/3)\"", shown);
            Assert.Contains("Drag Panel/Item01/NameLabel  \"[FFFFFF]Hero\"", shown);
            // The player's own row is told apart by its markup colour, FFCE02, where other rows
            // use FFFFFF.
            Assert.Contains("Drag Panel/Item21/NameLabel  \"[FFCE02]Tester\"", shown);
            Assert.Contains("Drag Panel/Item31/RankLabel  \"[FFFFFF]4\"", shown);

            // The second hard level (from 0: 1).
            mark = GameSession.Mark;
            // Both clicks go in one Do, so the difficulty is selected before the start button
            // reads it.
            GameSession.Do("click DiffButton2", "click StartButton");
            Assert.Contains("GM_REQUEST_TAKEBOSSFIGHT (15104) player 0 server 0 GM_BossFightRequest {\"level\":1}", GameSession.WaitFor(mark, "GM_REQUEST_TAKEBOSSFIGHT"));
            WaitInDungeon(1801, BATTLETYPE.BATTLE_BOSSFIGHT);
            Push("GM_NOTIFY_BATTLEENDTIME GM_NotifyBattleEndTime {\"timelast\":300}");
            // An end time of 300 s renders as 00:05:00 inside green markup.
            WaitShows("Anchor Top/BossFB_Time/TimeLabel  \"[00FF00]00:05:00\"");

            // Dead: the result window's FailBG, with the fighters and the revive's fee.
            Push("GM_NOTIFY_BOSSFIGHT_RELIVEFEE GM_NotifyBossReliveCost {\"cost\":20}");
            Die();
            WaitShows("FailBG/ResetButton/ResetLabel  \"20\"");
            WaitShows("MyBG/DragPanel/Item11/Name  \"Hero\"");
            // With no gold the revive is refused by the window itself.
            mark = GameSession.Mark;
            // With gold at 0 the click is refused in the client: nothing logged since the mark.
            GameSession.Do("click FailBG/ResetButton");
            Assert.DoesNotContain("GM_REQUEST_BOSSFIGHT_RELIVE", GameSession.Since(mark));
            try
            {
                // Setting the property 15 value to 50 covers the fee of 20. The same mark is
                // reused for WaitFor, and the refused click logged nothing, so the request found
                // comes from the second click.
                Push("GM_NOTIFY_CHANGE_LONG64 GM_CommonLONG64ChangeNotify {\"property\":15,\"value\":50}");
                GameSession.Do("click FailBG/ResetButton");
                Assert.Contains("GM_REQUEST_BOSSFIGHT_RELIVE (15106)", GameSession.WaitFor(mark, "GM_REQUEST_BOSSFIGHT_RELIVE"));
                WaitGone("FailBG");
            }
            finally
            {
                // Gold is set back to 0 whether or not the revive worked, so later tests see none.
                Push("GM_NOTIFY_CHANGE_LONG64 GM_CommonLONG64ChangeNotify {\"property\":15,\"value\":0}");
            }

            // Won: the player's place among the fighters, and back to the city.
            Push("GM_REQUEST_PVEBATTLE_RETURN GM_BattleResult {\"battleResult\":true}");
            // The win panel's rank label, in the client's own language, waits up to 15 s for the
            // win banner to pass.
            WaitShows("WinBG/RandLabel  \"您的排名为第1位\"", 15);
            mark = GameSession.Mark;
            GameSession.Do("click WinBG/ContinueButton");
            WaitBackInCity(mark);
        }

        // Another hard level names itself and asks for its own ranking, whose rows replace the first level's.
        [Fact]
        public void Job27_AnotherHardLevelShowsItsNameAndAsksForItsRanking()
        {
            JoinActivity(900);
            WaitShows("RFunction/DiffButton4/NumLabel  \"(0/1)\"", 15);
            try
            {
                int mark = GameSession.Mark;
                GameSession.Do("click DiffButton3");
                // DiffButton3 asks for ranking level 2 with the same start and count. The window
                // then renames its difficulty and level-band labels.
                Assert.Contains("GM_GetBossFightInfoRequest {\"ranklevel\":2,\"rankliststart\":0,\"ranklistcount\":9}", GameSession.WaitFor(mark, "GM_REQUEST_BOSSFIGHT_DATA"));
                WaitShows("LLabel/DiffLabel  \"难度：王者\"");
                WaitShows("LLabel/DiffLevelLabel  \"(Lv.71~Lv.80)\"");
                WaitShows("Drag Panel/Item31/RankLabel  \"[FFFFFF]4\"");
                // Item41 must be absent: the new level's rows replace the old ones rather than
                // being added after them.
                Assert.DoesNotContain("Drag Panel/Item41", Shown);
            }
            finally
            {
                GameSession.Do("click ui_scene_BOSS_FB_ui/Camera/Anchor/Panel/CloseButton");
                WaitGone("ui_scene_BOSS_FB_ui");
            }
        }

        [Fact]
        public void Job28_GoldDungeonShowsItsRewardChallengesRevivesAndSharesTheGold()
        {
            int mark = GameSession.Mark;
            // Entering the gold portal makes the server answer with the run count (1 of 3) and the
            // tired-value cost. That answer is checked in the log after the Gold coins label
            // shows.
            GameSession.Do("tap portal SpecialFb");
            WaitShows("buttom_right/Image Button 4/Label  \"Gold coins\"", 15);
            Assert.Contains("GM_INTO_GOLDFB_RETURN (16701) GM_IntoGoldFBReturn {\"time\":1,\"maxTime\":3,\"needTiredValue\":10,\"objectID\":1308030013}", GameSession.Since(mark));

            // The server refuses a run (code 2, no runs left): its prompt, no dungeon.
            Push("GM_CHALLENGE_GOLDFB_RETURN GM_Request {\"request\":2}");
            WaitShows("prompt  \"GoldFB Tip Count Limit\"");
            GameSession.Do("wait 1");
            Assert.True(GameSession.InCity);

            mark = GameSession.Mark;
            // The challenge button sends its request and the dungeon loads as the gold battle
            // type.
            GameSession.Do("click Button_challenge");
            Assert.Contains("GM_CHALLENGE_GOLDFB_REQUEST (16702)", GameSession.WaitFor(mark, "GM_CHALLENGE_GOLDFB_REQUEST"));
            WaitInDungeon(1601, BATTLETYPE.BATTLE_GOLDFB);

            // Gold dropped by the player; it lands up to 1.5 away in x and z, so the player taps it once it lies there.
            mark = GameSession.Mark;
            Push("GM_GOLDDROP_MSG GM_GoldDrop {\"DropID\":1,\"goldCount\":100,\"goldposx\":40,\"goldposy\":50}");
            // The drop is recognised by its FTDropItem component lying on the drop-item layer, so
            // tapping waits until that layer is set on it.
            Assert.True(TestSetup.RunUntil(() => Array.Exists(FTCharacterManager.GetManager().GetScene().GetComponentsInChildren<FTDropItem>(),
                drop => drop.gameObject.layer == ZalveFen.GTSceneManager.GetLayer(ZalveFen.GTSceneManager.LAYER.DROP_ITEM))));
            GameSession.Do("tap drop item");
            // The pickup request names the drop id 1 from the pushed drop and fbid 7601.
            Assert.Contains("GM_GOLDPICKUP (100023) player 0 server 0 GM_PickUp {\"DropID\":1,\"fbid\":7601}", GameSession.WaitFor(mark, "GM_GOLDPICKUP"));
            Push("GM_OBJ_PICKUP GM_PickUp {\"DropID\":1,\"fbid\":7601}");
            // The client credits the money only on the server's own pickup message, so owenMoney
            // is polled until it reaches the dropped 100.
            Assert.True(TestSetup.RunUntil(() => ((GoldFBBattle)BattleBase.singleton()).owenMoney == 100));

            // Dead: the death window; its revive closes it.
            Die();
            // The gold death window opens with its revive cost already filled in.
            WaitShows("GoldFB_dead/Camera/Anchor/Panel/dead/Image Button/cost_num  \"9\"");
            mark = GameSession.Mark;
            GameSession.Do("click dead/Image Button");
            Assert.Contains("GM_RELIVE_GOLDFB_REQUEST (16704)", GameSession.WaitFor(mark, "GM_RELIVE_GOLDFB_REQUEST"));
            WaitGone("GoldFB_dead");

            // Won: after the banner, the gold in four shares.
            Push("GM_REQUEST_PVEBATTLE_RETURN GM_BattleResult {\"battleResult\":true}");
            // Up to 30 s, because the win banner plays before the result window.
            WaitShows("GoldFB_battleResult/Camera/Anchor/Returncity", 30);
            string shown = Shown;
            // The four shares, 40 + 20 + 30 + 10, add up to the 100 picked up. Each share must
            // appear as a label of a cloned goods sample.
            foreach (string share in new[] { "40", "20", "30", "10" })
            {
                Assert.Contains("goods_list/sample(Clone)/Image Button/Label  \"" + share + "\"", shown);
            }
            mark = GameSession.Mark;
            GameSession.Do("click ui_scene_fb_battle_goldFB_GoldFB_battleResult/Camera/Anchor/Returncity");
            WaitBackInCity(mark);
        }

        [Fact]
        public void Job29_DeathTowerShowsItsChallengesClimbsAFloorAndSumsTheClimb()
        {
            int mark = GameSession.Mark;
            // hall_46 opens the death tower. Its record list is drawn from the server's reply to
            // the type 2 tower request.
            OpenFromHall("hall_46");
            WaitShows("down_panel/Label  \"05-02 20:30\\ntowetower 3NO.4r 5\\n05-01 20:00\\ntowetower 3NO.3r 4\\n\"", 15);
            Assert.Contains("GM_REQUEST_PLAYERTOWER (10450) player 0 server 0 GM_requestTowerinfo {\"type\":2}", GameSession.Since(mark));

            mark = GameSession.Mark;
            GameSession.Do("click bottomRight/Button");
            // The challenge asks for tower type 2 without paying money.
            Assert.Contains("GM_REQUEST_CHALLENGE_TOWER (10452) player 0 server 0 GM_requestTowerChallenge {\"type\":2,\"usemoney\":false}",
                GameSession.WaitFor(mark, "GM_REQUEST_CHALLENGE_TOWER"));
            WaitInDungeon(1701, BATTLETYPE.BATTLE_SIWANG_TOWER);

            // The floor's time counts down after 3, 2, 1.
            Push("GM_NOTIFY_BATTLEENDTIME GM_NotifyBattleEndTime {\"timelast\":60}");
            // Only the "00:5" prefix is matched, so the seconds that tick after the 3, 2, 1 count
            // do not matter.
            WaitShows("TimeOrFlooNum/Time_label/Label  \"left time  [00FF00]00:5", 10);

            // Dead: the tower's fee on the death window; revived.
            Push("GM_NOTIFY_TOWER_RELIVE GM_NotifyReliveFee {\"cost\":5}");
            Die();
            WaitShows("tower_dead/Camera/Anchor/Panel/dead/Image Button/cost_num  \"5\"");
            mark = GameSession.Mark;
            GameSession.Do("click dead/Image Button");
            Assert.Contains("GM_REQUEST_TOWER_RELIVE (10458)", GameSession.WaitFor(mark, "GM_REQUEST_TOWER_RELIVE"));
            WaitGone("tower_dead");

            // Floor 1 cleared with its reward; the next floor.
            Push("GM_NOTIFY_NEWWAVE_END GM_NotifyWaveInfo {\"bigwaveid\":1,\"smallwaveid\":2,\"isbigwavestartorend\":false}");
            Push("GM_NOTIFY_FLOOR_REWARD GM_TowerFloorReward {\"balltypeid\":0,\"ballnum\":0,\"buffobjtypeid\":0,\"expget\":50,\"goldget\":30}");
            WaitShows("GameWin/Item0/Labelgold  \"30death result 5\"");
            Assert.Contains("GameWin/Item1/Labelcoin  \"50death result 4\"", Shown);
            mark = GameSession.Mark;
            // Next_Level asks for the next floor. The wait needs both FloorNum 2 and dungeon 1701
            // loaded again before pushing the new floor's timer.
            GameSession.Do("click GameWin/Next_Level");
            Assert.Contains("SM_REQUEST_TOWER_FLOOR (1006)", GameSession.WaitFor(mark, "SM_REQUEST_TOWER_FLOOR"));
            Assert.True(TestSetup.RunUntil(() => ((TowerBattle)BattleBase.singleton()).FloorNum == 2 && InDungeon(1701), 20));
            GameSession.Do("wait 1");
            // A fresh end time for floor 2, so the loss below happens on a running floor.
            Push("GM_NOTIFY_BATTLEENDTIME GM_NotifyBattleEndTime {\"timelast\":60}");

            // Lost on floor 2: the climb's awards summed, and back to the city.
            Push("GM_REQUEST_PVEBATTLE_RETURN GM_BattleResult {\"battleResult\":false}");
            // The summary counts one cleared floor, and its items repeat floor 1's 50 and 30 as
            // totals.
            WaitShows("TowWin/Bg/Label_num  \"1\"", 20);
            string shown = Shown;
            Assert.Contains("Page/Item01/Label  \"death result 4x50\"", shown);
            Assert.Contains("Page/Item02/Label  \"death result 5x30\"", shown);
            mark = GameSession.Mark;
            GameSession.Do("click TowWin/ReturnToCity");
            WaitBackInCity(mark);
        }

        [Fact]
        public void TowerWindowsShowTheirOwnTowerAndRefuseWithNoChallengesLeft()
        {
            // The tower model is fetched from the model manager by type. Its open calls show the
            // confuse and despair windows, which have no button in these tests.
            Tower_Model towers = (Tower_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Tower);
            // The confuse tower (only Tower_Model's call opens it) shows its own record of the three the server sends.
            towers.OpenConfuseWindow();
            // Only the one record shown belongs to the confuse tower, so the other towers' records
            // must not appear in its list.
            WaitShows("down_panel/Label  \"05-03 21:00\\ntowetower 2NO.6r 4\\n\"", 15);
            GameSession.Do("click Anchor_body/Button_close");
            WaitGone("ui_scene_tower_ui");

            // The despair tower has no challenges left: refused by the window itself.
            towers.OpenDespairWindow();
            // Label1 is waited on, and the extra second lets the window take the server's counts
            // before the click.
            WaitShows("ui_scene_tower_ui/ui/Camera/Panel/Anchor_body/bottomRight/Label1", 15);
            GameSession.Do("wait 1");
            int mark = GameSession.Mark;
            GameSession.Do("click bottomRight/Button");
            // The refusal is a client prompt, and no challenge request is logged.
            WaitShows("prompt  \"tower 6\"");
            Assert.DoesNotContain("GM_REQUEST_CHALLENGE_TOWER", GameSession.Since(mark));
            GameSession.Do("click Anchor_body/Button_close");
            WaitGone("ui_scene_tower_ui");
        }

        [Fact]
        public void Job30_StatueTeamBattleBuysRevivesAndShowsTheFighters()
        {
            // Under level 12 the activity's join is refused: its prompt, and no room is asked for.
            int mark = GameSession.Mark;
            // Starts at the level of 1 the other tests leave behind.
            JoinActivity(500);
            WaitShows("prompt  \"wait 5\"");
            Assert.DoesNotContain("GM_REQUEST_JOINROOM", GameSession.Since(mark));

            // At 45 the window takes chapter 2's dungeon of the 40-59 band (world.txt: 1202).
            SetLevel(45);
            try
            {
                mark = GameSession.Mark;
                JoinActivity(500);
                Assert.Contains("GM_REQUEST_JOINROOM (2020) player 0 server 0 GM_JoinRoom {\"chapterid\":2,\"fbid\":1202,\"hardlevel\":0}", GameSession.WaitFor(mark, "GM_REQUEST_JOINROOM"));
                // WaitFor is keyed on the create-team body with fbid 1202, so it cannot match the
                // later 1201 request.
                Assert.Contains("GM_CreateTeam {\"fbtypeid\":1202,\"hardlevel\":0,\"chapterid\":2}", GameSession.WaitFor(mark, "GM_CreateTeam {\"fbtypeid\":1202"));
                // The team window's scene level reads 2 for this band. It is closed before the
                // level changes.
                WaitShows("Panel/scenelevel  \"2\"");
                GameSession.Do("click ui_scene_guard_lover_Larful_team/Camera/Anchor/Panel/Button_close");
                WaitGone("ui_scene_guard_lover_Larful_team");

                // At level 12 the same join now takes fbid 1201 in chapter 2, the lowest band.
                SetLevel(12);
                mark = GameSession.Mark;
                JoinActivity(500);
                Assert.Contains("GM_REQUEST_JOINROOM (2020) player 0 server 0 GM_JoinRoom {\"chapterid\":2,\"fbid\":1201,\"hardlevel\":0}", GameSession.WaitFor(mark, "GM_REQUEST_JOINROOM"));
                Assert.Contains("GM_CREATETEAM_REQUEST (2007) player 0 server 0 GM_CreateTeam {\"fbtypeid\":1201,\"hardlevel\":0,\"chapterid\":2}",
                    GameSession.WaitFor(mark, "GM_CreateTeam {\"fbtypeid\":1201"));
                WaitShows("teamlist/team/Label ID  \"31\"");
                // The pushed broadcast moves the player's own team, 40, into myteam.
                Push(TeamBroadcast);
                WaitShows("teamlist/myteam/Label ID  \"40\"");
                string shown = Shown;
                Assert.Contains("myteam/person 0/Label name  \"Tester\"", shown);
                Assert.Contains("Panel/person_count  \"2\"", shown);
                Assert.Contains("Panel/scenelevel  \"1\"", shown);

                mark = GameSession.Mark;
                GameSession.Do("click Image Button start");
                // Start sends the team battle request, and the statue dungeon loads as the
                // lovekeeper battle.
                Assert.Contains("GM_TEAMBATTLE_REQUEST (2014)", GameSession.WaitFor(mark, "GM_TEAMBATTLE_REQUEST"));
                WaitInDungeon(1201, BATTLETYPE.BATTLE_LOVEKEEPER);
                // The statue's health bar must show 5000/5000 before the buy panel is tried.
                WaitShows("Anchor top/tower/Label hp  \"5000/5000\"");

                // The statue (world (-6, 0)) opens its buy panel; invincible.
                GameSession.Do("tap -6 0");
                WaitShows("Panel buy/invinctory/Image Button");
                mark = GameSession.Mark;
                GameSession.Do("click invinctory/Image Button");
                Assert.Contains("GM_REQUEST_LOVER_BUY (13953) player 0 server 0 GM_RequestLover_Buy {\"type\":1}", GameSession.WaitFor(mark, "GM_REQUEST_LOVER_BUY"));
                WaitShows("prompt  \"larful in the invinvible\"");
                // Only the blood label's first digit is matched.
                WaitShows("invinctory/blood/Label  \"2");

                // Dead: the death window's statue panel revives here.
                Die();
                // The statue dungeon's death window offers a revive at the statue, and Button_here
                // asks for revive type 0.
                WaitShows("dead_ui/Camera/Anchor/Panel/Panel/Larfull/Button_here");
                mark = GameSession.Mark;
                GameSession.Do("click Larfull/Button_here");
                Assert.Contains("GM_REQUEST_LOVER_RELIVE (13950) player 0 server 0 GM_LoverRelive_Request {\"type\":0}", GameSession.WaitFor(mark, "GM_REQUEST_LOVER_RELIVE"));
                WaitGone("ui_scene_team_info_dead_ui");

                // The fighters and the reward, then the result: the rank panel, and back to the city.
                Push("GM_POST_LOVER_RESULT GM_LoverResultPack {\"count\":2,\"result\":[{\"level\":12,\"name\":\"Tester\",\"proffesion\":0,\"gang\":\"\",\"killed\":7,\"died\":1,\"id\":5001},{\"level\":40,\"name\":\"Hero\",\"proffesion\":0,\"gang\":\"\",\"killed\":12,\"died\":0,\"id\":5100}],\"objectid\":1308030013,\"objectcount\":500}");
                Push("GM_REQUEST_PVEBATTLE_RETURN GM_BattleResult {\"battleResult\":true}");
                // The success banner's "success 1" object is clicked to reach the rank panel.
                WaitShows("battle_result_ui/Camera/Anchor/Panel/success/success 1", 15);
                GameSession.Do("click success/success 1");
                WaitShows("rank/result/New Game Object/rank/kill1  \"12\"");
                shown = Shown;
                Assert.Contains("rank/bk/Panel/Label  \"wait 2Gold coins\"", shown);
                Assert.Contains("rank/result/New Game Object/rank/name  \"Tester\"", shown);
                mark = GameSession.Mark;
                GameSession.Do("click rank/Return");
                WaitBackInCity(mark);
            }
            finally
            {
                // The level goes back to 1 even when an assert fails.
                SetLevel(1);
            }
        }

        [Fact]
        public void Job58_ActivenessShowsTheDaysTasksAndEntersTheTreasureBoxDungeon()
        {
            int mark = GameSession.Mark;
            // hall_54 opens the activeness window, and the client asks the server with
            // GM_Activeness_Open.
            OpenFromHall("hall_54");
            WaitShows("Panel/number/number  \"2/4\"");
            Assert.Contains("GM_Activeness_Open (16000)", GameSession.Since(mark));
            string shown = Shown;
            Assert.Contains("table/2/name  \"Elite dungeon\"", shown);
            Assert.Contains("table/4/degree  \"+10\"", shown);
            // Each chest's threshold is drawn as its own label.
            Assert.Contains("progress/number/40  \"40\"", shown);
            // Done: tasks 1 and 2, 10 + 20 of the day's 60 points, shown as digit sprites.
            Assert.NotNull(Commands.Find("table/2/complete"));
            Assert.Null(Commands.Find("table/3/complete"));
            // The five digit sprites are compared by name, in index order.
            Assert.Equal("degree_003 degree_000 degree_100 degree_006 degree_000", DegreeSprites(5));

            mark = GameSession.Mark;
            // The chest button enters the treasure dungeon, scene 1501 in chapter 6.
            GameSession.Do("click boxfb");
            Assert.Contains("GM_Activeness_BoxOpen (16002) player 0 server 0 GM_BattlePVE_Request {\"PVESceneID\":1501,\"hardlevel\":0,\"roleid\":5001,\"chapterid\":6}",
                GameSession.WaitFor(mark, "GM_Activeness_BoxOpen"));
            WaitInDungeon(1501, BATTLETYPE.BATTLE_TREASURE);
            // The treasure dungeon's own return button takes the player back, with no battle
            // result.
            WaitShows("Boxfb_battle/Camera/Anchor/Returncity");
            mark = GameSession.Mark;
            GameSession.Do("click ui_scene_fb_battle_Boxfb_battle/Camera/Anchor/Returncity");
            WaitBackInCity(mark);
        }

        static string DegreeSprites(int count)
        {
            // Reads the sprite name of cur_degree/number/0 to count-1 and joins them with spaces.
            // A missing digit object makes Find return null, so the test fails by an exception
            // rather than an assertion.
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = Commands.Find("cur_degree/number/" + i).GetComponent<UISprite>().spriteName;
            }
            return string.Join(" ", names);
        }

        static bool BoxButtonBlack
        {
            // Looks up the chest button's detail and asks ActivenessTools whether it is drawn
            // black. It is read anew on each use, so it reflects the last push.
            get { return ActivenessTools.IsBlack(Commands.Find("Panel/boxfb/detail").transform); }
        }

        static string Activeness(string doneCounts, int openBoxCount)
        {
            // The comma list needs at least four counts: done[3] is read, and fewer values throw.
            // For example, "1,2,0,1" sets tasks 1 to 4 to 1, 2, 0, 1 against needs of 1, 2, 1, 3.
            string[] done = doneCounts.Split(',');
            // The server's activeness return, with four tasks and needCounts 1, 2, 1, 3 fixed.
            // Only the current counts and openBoxCount vary between pushes.
            return "GM_Activeness_Return GM_Activeness_Request {\"item\":[{\"index\":1,\"curCount\":" + done[0] + ",\"needCount\":1},{\"index\":2,\"curCount\":" + done[1]
                + ",\"needCount\":2},{\"index\":3,\"curCount\":" + done[2] + ",\"needCount\":1},{\"index\":4,\"curCount\":" + done[3] + ",\"needCount\":3}],\"openBoxCount\":" + openBoxCount + "}";
        }

        [Fact]
        public void TreasureBoxButtonLightsOnlyWhileAReachedChestIsUnopened()
        {
            OpenFromHall("hall_54");
            WaitShows("Panel/number/number  \"2/4\"");
            // 30 points reach the chest at 20, none is opened.
            Assert.False(BoxButtonBlack);

            // The server says one is opened: the button is black, and a click only tells the count entered.
            Push(Activeness("1,2,0,1", 1));
            Assert.True(BoxButtonBlack);
            int mark = GameSession.Mark;
            GameSession.Do("click boxfb");
            // A dark chest button only prompts with the count already entered, and no box-open
            // request is logged.
            WaitShows("prompt  \"Activeness_BoxCopyEnterSize11Activeness_BoxCopyEnterSize2\"");
            Assert.DoesNotContain("GM_Activeness_BoxOpen", GameSession.Since(mark));

            // Task 3 done too: 50 points reach the chest at 40 as well, one more than opened.
            Push(Activeness("1,2,1,1", 1));
            // The second push keeps openBoxCount at 1 but adds task 3, so the button lights again.
            Assert.False(BoxButtonBlack);

            // The window's return button closes it, leaving the city as the test found it.
            GameSession.Do("click ui_scene_activeness_activeness/Camera/Anchor/Panel/return");
            WaitGone("ui_scene_activeness_activeness");
        }
    }
}
