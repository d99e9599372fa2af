/*
 * Drives the running game client through its command layer and a scripted server connection to
 * check the player-versus-player windows: the limited-activity hub, the ladder, the duel with its
 * separate battle server, the colosseum and three-against-three. Most steps take a Mark in the
 * session's message log, then click or push a server line, then assert either on the screen dump
 * returned by the command or on the requests logged since the mark. Helpers wait for an arena or
 * the city to finish loading, and Send pushes one line and returns the dump after a half-second
 * wait. Tests in the shared City collection run one after another on the same client.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using FallenTitan;
using GameServer;
using PlayerHost;
using UnityEngine;
using Xunit;
using ZalveFen;

namespace FallenTitan.Tests.Game
{
    // Player against player (jobs 31-35) from the README's way into the city, against rules/pvp.rules (and, for the
    // ranked duel's battle, a second stand-in with rules/cross/pvp.rules): each window opened by its opener, the
    // server's data in its labels, an act with its request and reply, a refusal; then the rules these windows compute.
    // Each test ends in the city with no window of its own open.
    [Collection("City")]
    public class PvpTests
    {
        /// <summary>
        /// Roots of the hub, ladder and duel windows; child names are appended to them to build
        /// full paths, both for click commands and for the lines searched in the screen dump.
        /// </summary>
        const string Hub = "ui_scene_limited_activity_ui/Camera/Anchor/";
        const string Ladder = "ui_scene_fb_battle_jjc_battle/Camera/Anchor/";
        const string Duel = "ui_scene_kessen_ui/Camera/Anchor/Center Panel/TopfightControl/";

        /// <summary>
        /// True only when the object exists and it and all its parents are active, which is what
        /// activeInHierarchy reports; a null from Commands.Find counts as inactive instead of
        /// throwing.
        /// </summary>
        static bool Active(string path)
        {
            GameObject go = Commands.Find(path);
            return go != null && go.activeInHierarchy;
        }

        // A battle of the given arena (text/scene xml/otherScene.xml) has loaded, its loading screen gone.
        static bool InArena(int id, BATTLETYPE type)
        {
            // The && chain short-circuits, so getMainScene's null and a null battle singleton are
            // both checked before their members are read; all five conditions must hold at the
            // same moment: scene id, loaded flag, battle type and the current listener's load-end
            // flag.
            FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
            return scene != null && scene.id == id && scene.IsLoaded && BattleBase.singleton() != null && BattleBase.singleton().NowType == type
                && GTListenerFactory.GetInstance().m_current_listener.Is_Load_End;
        }

        static void WaitForArena(int id, BATTLETYPE type)
        {
            // Polls InArena with a limit of 30; on failure the message carries the current screen
            // dump, so the state the client was stuck in is visible. The extra "wait 1" lets the
            // arena's windows settle before a test reads the screen.
            Assert.True(TestSetup.RunUntil(() => InArena(id, type), 30), "not in arena " + id + ":\n" + Commands.Run("screen"));
            GameSession.Do("wait 1");
        }

        static void WaitForCity()
        {
            // The same pattern for the city: WaitCityLoaded, then one more wait before the next
            // screen read.
            GameSession.WaitCityLoaded();
            GameSession.Do("wait 1");
        }

        static string Send(string line)
        {
            // The line is a message name, a payload type and its JSON, delivered to the client as
            // if from the server. The returned text is the output of the half-second wait, which
            // callers search for labels and prompts after the client has handled the message.
            GameSession.Server.Send(line);
            return GameSession.Do("wait 0.5");
        }

        // The activity's join button, answered by the server with the activity that it joins.
        static string JoinActivity(int id)
        {
            // Mark is a position in the session's log; WaitFor(mark, name) returns the log text
            // after it once the named message shows up, so traffic from earlier steps cannot
            // satisfy the assertion.
            int mark = GameSession.Mark;
            // Opens the hub, selects the row named by the activity id, then presses join; the
            // logged request must carry that same id.
            GameSession.Do("click active_btn", "click table/" + id, "click " + Hub + "panel_detail/button_join");
            Assert.Contains("GM_LIMIT_ACTIVITY_REQUEST (14000) player 0 server 0 GM_Request {\"request\":" + id + "}",
                GameSession.WaitFor(mark, "GM_LIMIT_ACTIVITY_REQUEST"));
            // Result 0 with the id in userData is the accepted case; the client opens the activity
            // that userData names. Job31 shows result 3 giving a prompt instead.
            return Send("GM_LIMIT_ACTIVITY_RETURN GM_Result {\"m_Result\":0,\"userData\":\"" + id + "\"}");
        }

        [Fact]
        public void Job31_ActivitiesListWithTheirTimesAndTheJoinOpensTheActivityTheServerNames()
        {
            // Rows are named by activity id; the list shown comes from the reply the rules file
            // gives on opening the hub.
            string shown = GameSession.Do("click active_btn");
            Assert.Contains("table/500/name  \"activityopenwholeday\"", shown);
            Assert.Contains("table/900/name  \"activityopenwholeday\"", shown);
            Assert.Contains("table/1200/name  \"activityopenwholeday\"", shown);
            // The day count before the key is matched as any run of digits, so the exact count is
            // not pinned; only row 501 has the colour tag in front of it.
            Assert.Matches("table/501/name  \"\\[00FF00\\][0-9]+daylateractivity_close\"", shown);
            Assert.Matches("table/1000/name  \"[0-9]+daylateractivity_open\"", shown);
            // The server's list again, the window open: the all-day row keeps its text.
            string list = Array.Find(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ServerFiles", "rules", "pvp.rules")),
                l => l.StartsWith("on GM_GET_LIMIT_ACTIVITY_LIST_REQUEST "));
            // The reply is everything after " reply " in the rules line, 7 characters on from its
            // start; if no line started with the request name, Array.Find would give null and the
            // Substring would throw.
            shown = Send(list.Substring(list.IndexOf(" reply ") + 7));
            Assert.Contains("table/900/name  \"activityopenwholeday\"", shown);

            // Selecting row 1000 fills the detail label: section keys alternate with their text,
            // the newlines appearing escaped in the dump.
            shown = GameSession.Do("click table/1000");
            Assert.Contains("label_detail  \"limited_activity 7\\nEvery day 20:00-21:00\\n\\nlimited_activity 4\\nThree against three, take the houses."
                + "\\n\\nlimited_activity 5\\nTeams of three.\"", shown);

            // Refused by the server: its prompt, the hub stays.
            int mark = GameSession.Mark;
            // The mark comes before the click, so only this join's request is searched.
            shown = GameSession.Do("click " + Hub + "panel_detail/button_join");
            Assert.Contains("GM_Request {\"request\":1000}", GameSession.WaitFor(mark, "GM_LIMIT_ACTIVITY_REQUEST"));
            // Result 3 gives a prompt whose key ends in that same number, and the join button is
            // still on screen.
            shown = Send("GM_LIMIT_ACTIVITY_RETURN GM_Result {\"m_Result\":3,\"userData\":\"\"}");
            Assert.Contains("prompt  \"get_free_tired 3\"", shown);
            Assert.Contains(Hub + "panel_detail/button_join", shown);

            // Joined: the hub closes and the 3v3 window opens (its ranking asked for).
            mark = GameSession.Mark;
            // No new join is sent: this second reply, result 0 naming 1000, is enough for the
            // client to close the hub and open the 3v3 window.
            shown = Send("GM_LIMIT_ACTIVITY_RETURN GM_Result {\"m_Result\":0,\"userData\":\"1000\"}");
            // Opening the 3v3 window logs its rank request; waiting for the self-info reply means
            // the rules answered before the dump is read.
            Assert.Contains("GM_REQUEST_3V3RANK_DATA", GameSession.WaitFor(mark, "GM_RETURN_3V3SELFINFO"));
            shown = GameSession.Do("wait 0.5");
            Assert.DoesNotContain("ui_scene_limited_activity_ui", shown);
            Assert.Contains("ui_scene_3V3_ui/Camera/Anchor/Panel/RLabel/MyName  \"Tester\"", shown);
            // Closing the 3v3 window here leaves the test back in the city.
            shown = GameSession.Do("click ui_scene_3V3_ui/Camera/Anchor/Panel/CloseButton");
            Assert.DoesNotContain("ui_scene_3V3_ui", shown);
        }

        // The list puts the all-day activities first, then the running ones, then those still to open (92 apart); the
        // first is shown; joins left are the day's joins less those done, none shown without a limit. The statue
        // (500) wants level 12: below it the join is refused with its prompt and no window opens.
        [Fact]
        public void ActivitiesAreOrderedAllDayRunningThenClosedAndTheStatueWantsLevel12()
        {
            string shown = GameSession.Do("click active_btn");
            // Row positions are read straight from the transforms; the dump does not show them.
            Transform table = Commands.Find(Hub + "panel_activity/panel/table").transform;
            int[] order = { 500, 900, 1200, 501, 1000 };
            for (int i = 0; i < order.Length; i++)
            {
                // Row i sits at y = -92·i: 500 at 0, 900 at -92, 1200 at -184, 501 at -276 and
                // 1000 at -368; each is an integer multiple, so the exact float comparison holds.
                Assert.Equal(-92f * i, table.Find(order[i].ToString()).localPosition.y);
            }
            // Nothing is clicked yet, so the detail is row 500's; the assertion stops at the start
            // of the statue text, so the rest of it is not pinned.
            Assert.Contains("label_detail  \"limited_activity 7\\nAll day\\n\\nlimited_activity 4\\nGuard the statue", shown);
            // Rows 500, 501 and 900 each show 2 joins left.
            Assert.Contains("panel_detail/label_join_time  \"2\"", shown);
            shown = GameSession.Do("click table/501");
            Assert.Contains("panel_detail/label_join_time  \"2\"", shown);
            shown = GameSession.Do("click table/900");
            Assert.Contains("panel_detail/label_join_time  \"2\"", shown);
            shown = GameSession.Do("click table/1000");
            // For 1000 the join label is absent from the dump entirely, not shown empty.
            Assert.DoesNotContain("panel_detail/label_join_time", shown);

            // The server accepts with result 0, yet the client shows the wait prompt and opens no
            // guard window, so the level check runs on the reply, after the request was sent.
            GameSession.Do("click table/500", "click " + Hub + "panel_detail/button_join");
            shown = Send("GM_LIMIT_ACTIVITY_RETURN GM_Result {\"m_Result\":0,\"userData\":\"500\"}");
            Assert.Contains("prompt  \"wait 5\"", shown);
            Assert.DoesNotContain("ui_scene_guard_lover_Larful_team", shown);
            // Btn_exit closes the hub, back to the city.
            shown = GameSession.Do("click " + Hub + "Btn_exit");
            Assert.DoesNotContain("ui_scene_limited_activity_ui", shown);
        }

        [Fact]
        public void Job32_LadderListsRivalsAndTopListChallengesOneAndShowsThePrestigeWon()
        {
            int mark = GameSession.Mark;
            // FromHall enters through hall_59; the ladder is filled when GM_RETURN_LADDER arrives,
            // hence the wait before reading it.
            string shown = GameSession.FromHall("hall_59");
            Assert.Contains("GM_RETURN_LADDER", GameSession.WaitFor(mark, "GM_RETURN_LADDER"));
            shown = GameSession.Do("wait 0.5");
            // The rivals from the list's end: Rival B in the first slot; the player's own entry in "aboutme".
            Assert.Contains("enemy/wait 0/Label name  \"Rival B\"", shown);
            // Rank labels are the client's concatenation of keys and numbers; the test pins the
            // whole string as formatted.
            Assert.Contains("enemy/wait 0/Label rank  \"arena pk 911arena pk 10\"", shown);
            Assert.Contains("enemy/wait 1/Label name  \"Rival A\"", shown);
            Assert.Contains("mydetail/Label rank  \"arena pk 912arena pk 10\"", shown);
            Assert.Contains("mydetail/Label last  \"3/20\"", shown);
            Assert.Contains("GetReward/Label silver  \"500\"", shown);
            Assert.Contains("wait/Label time  \"2arena pk 12\"", shown);

            // The rank button opens the top list; its rows come from the rules file's reply.
            shown = GameSession.Do("click " + Ladder + "Panel/Button rank");
            Assert.Contains("Panel rank/Panel/report 0/name  \"Champion\"", shown);
            Assert.Contains("Panel rank/Panel/report 2/name  \"Third\"", shown);
            // Closes the rank panel so that later clicks reach the ladder itself.
            GameSession.Do("click Panel rank/Button close");

            // The reward, and the server's refusal of a challenge with no tries left.
            mark = GameSession.Mark;
            // Taking the reward logs its request, and the prompt is already in the dump of the
            // click.
            shown = GameSession.Do("click GetReward/Image Button");
            Assert.Contains("GM_REQUEST_GETLADDERREWARD", GameSession.Since(mark));
            Assert.Contains("prompt  \"arena sure 4\"", shown);
            // A challenge answered with result 3 prompts with that number's key; no fight starts.
            shown = Send("GM_RETURN_CHALLENGE ChallengeResult {\"result\":3}");
            Assert.Contains("prompt  \"arena result 3\"", shown);

            // A challenge's result: 0 asks the report and the ladder again, another result prompts; the cooldown refused.
            mark = GameSession.Mark;
            // Sent without Send's wait because the log is waited on instead: result 0 makes the
            // client ask for the report and then the ladder, and WaitFor returns once the ladder
            // reply is logged, with the report request before it.
            GameSession.Server.Send("GM_RETURN_CHALLENGE_RESULT ChallengeResult {\"result\":0}");
            Assert.Contains("GM_REQUEST_REPORT", GameSession.WaitFor(mark, "GM_RETURN_LADDER"));
            // Nonzero results of the challenge result and of the cooldown reply each prompt with
            // their own number.
            shown = Send("GM_RETURN_CHALLENGE_RESULT ChallengeResult {\"result\":1}");
            Assert.Contains("prompt  \"arena result 1\"", shown);
            shown = Send("GM_REQUEST_KILLCD_RETURN ChallengeResult {\"result\":2}");
            Assert.Contains("prompt  \"arena result 2\"", shown);

            // A rival's Challenge: the fight in arena 1901, its result and the prestige won.
            mark = GameSession.Mark;
            // The first rival slot holds Rival B, whose role id 6002 is the logged challenge
            // target.
            GameSession.Do("click enemy/wait 0", "click Dialog/dialog/Challenge");
            Assert.Contains("GM_REQUEST_CHALLENGE (16504) player 0 server 0 SendtakeChallenge {\"targetRoleID\":6002}", GameSession.WaitFor(mark, "GM_REQUEST_CHALLENGE"));
            // Arena 1901 with BATTLE_JJC must finish loading before any battle window is used.
            WaitForArena(1901, BATTLETYPE.BATTLE_JJC);
            // The hero's button opens the bag and the outfit window in the fight too (the result window holds no type of theirs).
            shown = GameSession.Do("click Image Button (player)", "wait 1");
            Assert.Contains("ui_scene_role_info_outfit_cloth_ui", shown);
            // Both windows that the hero button opened are closed, outfit first, before the battle
            // ends.
            GameSession.Do("click Panel outfit/Button close", "click Panel bag_goods/Button close");
            // The battle result comes without a wait; the prestige notice after it supplies the
            // +20 shown on the result window, and battleResult true makes success active and lose
            // inactive.
            GameSession.Server.Send("GM_REQUEST_PVEBATTLE_RETURN GM_BattleResult {\"battleResult\":true}");
            shown = Send("GM_NOTIFY_REWARD_PRESTIGE LadderSendPrestige {\"value\":20}");
            Assert.Contains("ui_scene_fb_battle_jjc_result/Camera/Anchor/Panel/Label prestige  \"+20\"", shown);
            Assert.True(Active("ui_scene_fb_battle_jjc_result/Camera/Anchor/Panel/success"));
            Assert.False(Active("ui_scene_fb_battle_jjc_result/Camera/Anchor/Panel/lose"));

            // Back in the city after a win the ladder opens again with the rank-up effect; its close button closes it.
            mark = GameSession.Mark;
            // Return logs GM_BACKTOCITY; once in the city the rank-up mark on the reopened ladder
            // is polled with a limit of 10.
            GameSession.Do("click ui_scene_fb_battle_jjc_result/Camera/Anchor/Panel/Button_return");
            Assert.Contains("GM_BACKTOCITY", GameSession.WaitFor(mark, "GM_BACKTOCITY"));
            WaitForCity();
            Assert.True(TestSetup.RunUntil(() => Active(Ladder + "paiming_up"), 10), Commands.Run("screen"));
            shown = GameSession.Do("click " + Ladder + "Button_close");
            Assert.DoesNotContain("ui_scene_fb_battle_jjc_battle", shown);
        }

        // A taken reward grays its button, the collider off: it is not offered again and nothing more is sent.
        [Fact]
        public void LadderRewardOnceTakenIsNotOfferedAgain()
        {
            int mark = GameSession.Mark;
            GameSession.FromHall("hall_59");
            GameSession.WaitFor(mark, "GM_RETURN_LADDER");
            GameSession.Do("wait 0.5");
            // The first click takes the reward and prompts; the rules answer it.
            Assert.Contains("prompt  \"arena sure 4\"", GameSession.Do("click GetReward/Image Button"));
            mark = GameSession.Mark;
            // A second click through Commands.Run returns text starting with "refused"; after a
            // half-second wait, no reward request is logged after the mark.
            Assert.StartsWith("refused", Commands.Run("click GetReward/Image Button"));
            GameSession.Do("wait 0.5");
            Assert.DoesNotContain("GM_REQUEST_GETLADDERREWARD", GameSession.Since(mark));
            Assert.DoesNotContain("ui_scene_fb_battle_jjc_battle", GameSession.Do("click " + Ladder + "Button_close"));
        }

        // The day's tries are 10 and 10 more a bought try; a try costs 10 and 5 more a try bought; after the third the
        // buy is refused with its prompt and nothing is sent.
        [Fact]
        public void LadderTriesGrowByTenATryWhosePriceRisesUpToThreeBought()
        {
            int mark = GameSession.Mark;
            GameSession.FromHall("hall_59");
            GameSession.WaitFor(mark, "GM_RETURN_LADDER");
            string shown = GameSession.Do("wait 0.5");
            // The buy button's label shows the price of the next try, 15 at the start.
            Assert.Contains("illustrate/Image Button/Label  \"15\"", shown);

            mark = GameSession.Mark;
            shown = GameSession.Do("click illustrate/Image Button");
            // The confirm text puts the price in red between two keys, followed by the bound-gold
            // note.
            Assert.Contains("Label text  \"[FFFFFF]arena sure 2[-][FF0000]15[-][FFFFFF]arena sure 3[00FF30]notice bindgold\"", shown);
            shown = GameSession.Do("click Image Button ok");
            Assert.Contains("GM_REQUEST_ADDCHALLENGENUM", GameSession.Since(mark));
            // One buy: the count goes from 3/20 to 13/30 and the price from 15 to 20, each part of
            // the count rising by 10.
            Assert.Contains("mydetail/Label last  \"13/30\"", shown);
            Assert.Contains("illustrate/Image Button/Label  \"20\"", shown);

            shown = GameSession.Do("click illustrate/Image Button", "click Image Button ok");
            // The second buy: 13/30 becomes 23/40, and no price label remains.
            Assert.Contains("mydetail/Label last  \"23/40\"", shown);
            Assert.DoesNotContain("illustrate/Image Button/Label", shown);

            // At the cap the button's collider is off: the finger does not reach it, and nothing is sent.
            mark = GameSession.Mark;
            // With the collider off, Commands.Run answers "refused"; no confirm dialog appears and
            // no buy request is logged.
            Assert.StartsWith("refused", Commands.Run("click illustrate/Image Button"));
            shown = GameSession.Do("wait 0.5");
            Assert.DoesNotContain("ui_dialog_dialog", shown);
            Assert.DoesNotContain("GM_REQUEST_ADDCHALLENGENUM", GameSession.Since(mark));
            shown = GameSession.Do("click " + Ladder + "Button_close");
            Assert.DoesNotContain("ui_scene_fb_battle_jjc_battle", shown);
        }

        [Fact]
        public void Job33_DuelShowsTheRecordMatchesARivalFightsOnTheBattleServerAndShowsTheSummary()
        {
            int mark = GameSession.Mark;
            // hall_34 opens the duel; its data arrive with GM_RETURN_PVPINFO.
            string shown = GameSession.FromHall("hall_34");
            Assert.Contains("GM_RETURN_PVPINFO", GameSession.WaitFor(mark, "GM_RETURN_PVPINFO"));
            shown = GameSession.Do("wait 0.5");
            // 7 won and 2 lost: 9 fights, a win rate of 78 %.
            Assert.Contains("Left_info/Person_info/tabel/Win_rate/Label_value  \"topfight re78sult 13%\"", shown);
            // The fight count is part of the label's text, so the assertion pins the exact string,
            // 9 included.
            Assert.Contains("Left_info/Person_info/tabel/Military/Label_value  \"topfight res9ult 14\"", shown);
            Assert.Contains("Left_info/Person_info/Top/Label_2  \"1 topfight result 15 Loopback\"", shown);
            Assert.Contains("Label_Obj/Label_1/label  \"topfigh5t result 10\"", shown);
            // Before a match the rival side shows "???" as its name.
            Assert.Contains("Right_info/Person_info/tabel/Role_info/Label_name  \"???\"", shown);

            shown = GameSession.Do("click " + Duel + "rankbtn");
            Assert.Contains("rankList/list1/L_roleName  \"Warlord\"", shown);
            Assert.Contains("rankList/list2/L_server  \"Loopback\"", shown);
            // The player's own rank line pins 57, 12% and 900 as formatted into the keys.
            Assert.Contains("myrank/label  \"topfight result 19: 57(12%)topfight result 17 , 900topfight result 18\"", shown);
            GameSession.Do("click rankList/Panel/Anchor/close");

            mark = GameSession.Mark;
            // Start logs the match request and, within the same half second, a cancel; the rival
            // side is then filled with Rival D's data.
            shown = GameSession.Do("click " + Duel + "Button_military/Button/Start_Button", "wait 0.5");
            Assert.Contains("GM_REQUEST_PVPMATCH (5102)", GameSession.Since(mark));
            Assert.Contains("GM_REQUEST_CANEL_PVPMATCH", GameSession.Since(mark));
            Assert.Contains("Right_info/Person_info/tabel/Role_info/Label_name  \"Rival D\"", shown);
            Assert.Contains("Right_info/Person_info/tabel/Win_rate/Label_value  \"topfight re50sult 13%\"", shown);
            Assert.Contains("Right_info/Person_info/Top/Label_2  \"2 topfight result 15 Faraway\"", shown);

            // The cross-server battle server: the logic server names it, the client logs in to the duel there.
            StringWriter crossLog = new StringWriter();
            // The second server's log is a StringWriter; crossText reads it while holding a lock
            // on cross.Log, the same writer object.
            StandInServer cross = new StandInServer { Log = crossLog };
            Func<string> crossText = () => { lock (cross.Log) { return crossLog.ToString(); } };
            // Port 0 is passed to Start; the port to use is read back from cross.LoginPort for the
            // join notice.
            cross.Start(Rules.ReadText(Path.Combine(AppContext.BaseDirectory, "ServerFiles", "rules", "cross")), 0);
            // The finally block stops the second server even when an assertion inside fails.
            try
            {
                // The notice names the battle id, the second server's address and a new role id;
                // the two checks after it find the client's login there, carrying that role and
                // battle id.
                GameSession.Server.Send("GM_NOTIFY_JOINBATTLE GM_TopFightNotifyStart {\"fbid\":7904,\"fbserverip\":\"127.0.0.1:" + cross.LoginPort + "\",\"newroleID\":95001}");
                Assert.True(TestSetup.RunUntil(() => crossText().Contains("GM_LOGINFB_REQUEST"), 15), crossText());
                Assert.Contains("GM_LoginFBServer {\"roleID\":95001,\"FBID\":7904}", crossText());
                // Arena 1904 with BATTLE_TOPFIGHT must load before the results are sent.
                WaitForArena(1904, BATTLETYPE.BATTLE_TOPFIGHT);

                // The duel's result from the logic server, the battle's end from the battle server: the banner, then
                // the summary.
                GameSession.Server.Send("GM_SEND_PVP_RESULT GM_TopFightResult {\"result\":true,\"winrate\":78,\"gothoner\":95001,\"combotime\":12,"
                    + "\"beattacktime\":34,\"hurtvalue\":560,\"battletime\":95,\"isfirstwin\":true,\"object1id\":5300001,\"object2id\":0}");
                // The battle's end is sent on the second server, not on the main connection.
                cross.Send("GM_REQUEST_PVEBATTLE_RETURN GM_BattleResult {\"battleResult\":true}");
                const string Summary = "ui_scene_kessen_dialog_ui/Camera/Panel/Anchor/center_Panel/";
                // battletime 95 is shown as 01:35 (95 = 60 + 35); the summary is polled for that
                // label with a limit of 20.
                Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("militer_time/Label_value  \"01:35\""), 20), Commands.Run("screen"));
                shown = Commands.Run("screen");
                // hurtvalue 560 shows one digit a label: 5, 6 and 0; the hit row's second label
                // shows 4, the second digit of beattacktime 34.
                Assert.Contains("hurt_total/tabel_label/Labe0_1  \"5\"", shown);
                Assert.Contains("hurt_total/tabel_label/Labe0_2  \"6\"", shown);
                Assert.Contains("hurt_total/tabel_label/Labe0_3  \"0\"", shown);
                Assert.Contains("hit_num/tabel_label/Labe0_2  \"4\"", shown);
                Assert.Contains(Summary + "Left_info/Role/Label_name  \"Tester\"", shown);
                // result true: Win is active and Close is not.
                Assert.True(Active(Summary + "Win"));
                Assert.False(Active(Summary + "Close"));

                // Return logs GM_BACKTOCITY on the second server's log, not the main one.
                GameSession.Do("click " + Summary + "Button_return");
                Assert.True(TestSetup.RunUntil(() => crossText().Contains("GM_BACKTOCITY"), 10), crossText());
                WaitForCity();
                // Once the city has loaded, no battle singleton remains.
                Assert.Null(BattleBase.singleton());
            }
            finally
            {
                cross.Stop();
            }
            // Checked after the second server has stopped: no duel window is left.
            Assert.DoesNotContain("ui_scene_kessen", Commands.Run("screen"));
        }

        // A top list that comes again with fewer players leaves none of the earlier rows behind.
        [Fact]
        public void DuelTopListComingAgainShorterDropsTheEarlierRows()
        {
            int mark = GameSession.Mark;
            GameSession.FromHall("hall_34");
            GameSession.WaitFor(mark, "GM_RETURN_PVPINFO");
            string shown = GameSession.Do("click " + Duel + "rankbtn");
            // The first list has at least two rows, Sage in the second.
            Assert.Contains("rankList/list2/L_roleName  \"Sage\"", shown);

            // The same list sent again with a single entry: Sage moves to the first row and
            // nothing of list2 is left in the dump.
            shown = Send("GM_TOPFIGHT_RANKLIST_RETURN GM_TopFightRank {\"rankdata\":[{\"serverID\":1,\"roleID\":7102,\"name\":\"Sage\","
                + "\"servername\":\"Loopback\",\"score\":2500,\"proffession\":1}],\"myrank\":56,\"myrankpercent\":11,\"myrankscore\":900}");
            Assert.Contains("rankList/list1/L_roleName  \"Sage\"", shown);
            Assert.DoesNotContain("rankList/list2", shown);

            GameSession.Do("click rankList/Panel/Anchor/close");
            // Close ends the duel window, back to the city.
            shown = GameSession.Do("click " + Duel + "Close");
            Assert.DoesNotContain("ui_scene_kessen_ui", shown);
        }

        // With no tries left the match button gives way to the buy panel; a bought try brings it back with 10 tries. The
        // win rate rounds (1 of 3: 33 %).
        [Fact]
        public void DuelWithNoTriesLeftOffersToBuyThemInsteadOfMatching()
        {
            int mark = GameSession.Mark;
            GameSession.FromHall("hall_34");
            GameSession.WaitFor(mark, "GM_RETURN_PVPINFO");
            // topfighttimes 0 with 1 win and 2 losses: no tries left, and 1 of 3 fights is 33.3 %,
            // shown as 33; nextfirstWinTime 0 leaves no countdown.
            string shown = Send("GM_RETURN_PVPINFO GM_TopFightInfo {\"topfightlevel\":3,\"topfighttimes\":0,\"topfightwin\":1,\"topfightloss\":2,"
                + "\"serverID\":1,\"profession\":0,\"serverName\":\"Loopback\",\"nextfirstWinTime\":0}");
            Assert.DoesNotContain("Start_Button", shown);
            Assert.Contains("Label1_down/Titel_1  \"topfight result 5\"", shown);
            Assert.Contains("Left_info/Person_info/tabel/Win_rate/Label_value  \"topfight re33sult 13%\"", shown);
            // No first-win countdown left: the reward is there to take.
            Assert.True(Active(Duel + "dayAward/dayawardGet"));
            Assert.False(Active(Duel + "dayAward/dayawardtime"));

            mark = GameSession.Mark;
            // The buy logs its request; the assertions all read the dump of this click.
            shown = GameSession.Do("click Label1_down/Button_Buy");
            Assert.Contains("GM_REQUEST_BUY_TOPFIGHT_TIME", GameSession.Since(mark));
            Assert.Contains("prompt  \"topfight result 4\"", shown);
            Assert.Contains("Label_Obj/Label_1/label  \"topfigh10t result 10\"", shown);
            Assert.Contains(Duel + "Button_military/Button/Start_Button", shown);
            Assert.DoesNotContain("Label1_down", shown);

            mark = GameSession.Mark;
            // Closing the window logs a match cancel although no match was started in this test.
            shown = GameSession.Do("click " + Duel + "Close");
            Assert.Contains("GM_REQUEST_CANEL_PVPMATCH", GameSession.Since(mark));
            Assert.DoesNotContain("ui_scene_kessen_ui", shown);
        }

        [Fact]
        public void Job34_ColosseumJoinsFightsWithTheLiveReportRelivesAndShowsTheRanking()
        {
            // NPG_COLOSSEUM keeps its last handler, Juedou_model.GoToJuedou: the join is empty (not gotoTempPvp's 10000).
            int mark = GameSession.Mark;
            // hall_45 enters the colosseum.
            GameSession.FromHall("hall_45");
            // The whole logged line is pinned, message number 13200 and fbID 0 included.
            Assert.Contains("GM_REQUEST_JOIN_QUNPI (13200) player 0 server 0 GM_RequestPVP {\"fbID\":0}", GameSession.WaitFor(mark, "GM_REQUEST_JOIN_QUNPI"));
            WaitForArena(1902, BATTLETYPE.BATTLE_QUNPI);
            const string Screen = "ui_scene_fb_battle_juedou_ui/Camera/";
            // The live report is awaited from the same mark, which lies before the join.
            Assert.Contains("GM_NOTIFY_QUNPIREALTIME_REPORT", GameSession.WaitFor(mark, "GM_NOTIFY_QUNPIREALTIME_REPORT"));
            string shown = GameSession.Do("wait 0.5");
            // The time is two digits from 80 to 99 followed by a key, so the countdown may have
            // moved a little.
            Assert.Matches("Anchor topright/topright/Label time  \"[89][0-9]aseconds\"", shown);
            // By kills: Brawler 2, Tester 1, Duelist 0.
            Assert.Contains("grid/items/1/Label name  \"Brawler\"", shown);
            Assert.Contains("grid/items/2/Label name  \"Tester\"", shown);
            Assert.Contains("grid/items/3/Label count  \"0\"", shown);

            // A new report reorders the rows by kills: Duelist 5, Brawler 4, Tester 3; the count
            // column follows the new kills.
            shown = Send("GM_NOTIFY_QUNPIREALTIME_REPORT GM_QunPiBattleReport {\"report\":[{\"roleID\":6102,\"roleName\":\"Duelist\",\"killed\":5,\"died\":0},"
                + "{\"roleID\":5001,\"roleName\":\"Tester\",\"killed\":3,\"died\":1},{\"roleID\":6101,\"roleName\":\"Brawler\",\"killed\":4,\"died\":2}]}");
            Assert.Contains("grid/items/1/Label name  \"Duelist\"", shown);
            Assert.Contains("grid/items/2/Label name  \"Brawler\"", shown);
            Assert.Contains("grid/items/3/Label name  \"Tester\"", shown);
            Assert.Contains("grid/items/3/Label count  \"3\"", shown);

            // Dead: the death window's colosseum panel; its relive is refused once, then taken.
            shown = Send("GM_NOTIFY_DIE GM_NotifyDie {\"playerType\":0,\"roleID\":5001}");
            Assert.Contains("ui_scene_team_info_dead_ui/Camera/Anchor/Panel/Panel/juedou/Button_relive", shown);
            Assert.False(Active("ui_scene_team_info_dead_ui/Camera/Anchor/Panel/Panel/NormalFb"));
            // Relive result 1 prompts with its number; the click then logs the relive request, and
            // the death window is gone by the end of the wait.
            shown = Send("GM_RETURN_QUNPI_RELIVE GM_QunPiRelive {\"result\":1}");
            Assert.Contains("prompt  \"juedou relieve 1\"", shown);
            mark = GameSession.Mark;
            shown = GameSession.Do("click juedou/Button_relive", "wait 0.5");
            Assert.Contains("GM_REQUEST_QUNPI_RELIVE", GameSession.Since(mark));
            Assert.DoesNotContain("ui_scene_team_info_dead_ui", shown);

            // The final ranking in the server's order, the player's banners, the way back.
            shown = Send("GM_NOTIFY_QUNPIBATTLE_RESULT GM_QunpiResult {\"result\":[{\"roleID\":6101,\"roleName\":\"Brawler\",\"killed\":5,\"died\":1,"
                + "\"proffessionID\":0,\"level\":10,\"objid\":5300001,\"objcount\":4},{\"roleID\":5001,\"roleName\":\"Tester\",\"killed\":2,\"died\":2,"
                + "\"proffessionID\":0,\"level\":1,\"objid\":5300001,\"objcount\":3}]}");
            Assert.Contains("rank/result/rank 1/name  \"Brawler\"", shown);
            Assert.Contains("rank/result/rank 1/kill  \"5/1\"", shown);
            Assert.Contains("rank/result/rank 2/name  \"Tester\"", shown);
            Assert.Contains("rank/result/rank 2/guard  \"3\"", shown);
            Assert.Contains("rank/bk/Panel/Label victory  \"3\"", shown);
            // The live report's left panel is hidden once the result is up.
            Assert.False(Active(Screen + "Anchor left/left/Panel"));
            mark = GameSession.Mark;
            // Return logs GM_BACKTOCITY and the city loads without the colosseum window.
            GameSession.Do("click " + Screen + "Anchor middle/rank/Button_return");
            Assert.Contains("GM_BACKTOCITY", GameSession.WaitFor(mark, "GM_BACKTOCITY"));
            WaitForCity();
            Assert.DoesNotContain("ui_scene_fb_battle_juedou_ui", Commands.Run("screen"));
        }

        // A join answered 0 or 4 goes on without a prompt; another result shows its own.
        [Fact]
        public void ColosseumJoinPromptsForResultsOtherThanZeroAndFour()
        {
            // Sent in the city without entering the colosseum: result 4 with lasttime 30 shows no
            // join prompt, and result 2 prompts with its own number.
            string shown = Send("GM_RETURN_JOIN_QUNPI GM_JoinQunpi_Return {\"result\":4,\"lasttime\":30}");
            Assert.DoesNotContain("juedou join", shown);
            shown = Send("GM_RETURN_JOIN_QUNPI GM_JoinQunpi_Return {\"result\":2,\"lasttime\":0}");
            Assert.Contains("prompt  \"juedou join 2\"", shown);
        }

        // Counts the colosseum screen's enemy updates (ArenasBattle is internal: its listener is reached by reflection).
        public class EnemyCounter
        {
            /// <summary>
            /// Incremented by each call; stays 0 when the field's delegate is never invoked.
            /// </summary>
            public int Calls;

            /// <summary>
            /// The parameter type must match the field's delegate type, or Delegate.CreateDelegate
            /// throws.
            /// </summary>
            public void On(PBMessage.GM_BattleRoleInfo info)
            {
                Calls++;
            }
        }

        // A colosseum left early hears no more: back in the city, another player's HP reaches no battle of it.
        [Fact]
        public void ColosseumLeftForTheCityNoLongerHearsAnotherPlayersHp()
        {
            int mark = GameSession.Mark;
            GameSession.FromHall("hall_45");
            GameSession.WaitFor(mark, "GM_REQUEST_JOIN_QUNPI");
            WaitForArena(1902, BATTLETYPE.BATTLE_QUNPI);
            // Inside the arena, an HP change for role 6101 reaches the enemy display: its red
            // label reads 60/120.
            string shown = Send("GM_BROADCAST_HPMPNOW_CHANGE GM_NotifyHPMPChange {\"type\":2,\"value\":60,\"roleid\":6101,\"CharacterType\":0}");
            Assert.Contains("topright/role/red/Label hp  \"60/120\"", shown);

            mark = GameSession.Mark;
            // exit_fb and its confirm log GM_ABORT_FB, leaving the arena early.
            GameSession.Do("click exit_fb", "click Image Button ok");
            Assert.Contains("GM_ABORT_FB", GameSession.WaitFor(mark, "GM_ABORT_FB"));
            WaitForCity();
            // enemy_change is a static field of ArenasBattle, found through UIMain's assembly;
            // GetValue and SetValue take null because the field is static.
            FieldInfo listener = typeof(UIMain).Assembly.GetType("ArenasBattle").GetField("enemy_change");
            // The current value is kept and put back in finally, so later tests find the field as
            // it was.
            object screen = listener.GetValue(null);
            EnemyCounter counter = new EnemyCounter();
            // From here any invocation of enemy_change goes to counter.On.
            listener.SetValue(null, Delegate.CreateDelegate(listener.FieldType, counter, "On"));
            try
            {
                // A second player enters sight in the city; after a wait its HP changes, and the
                // count still being 0 shows no update reached the field.
                Send("GM_NOTIFY_ROLE_SIGHT_APPEND GM_EnterScene {\"entryInfo\":[{\"id\":5002,\"type\":0,\"sceneID\":1,\"name\":\"Second\",\"typeId\":1,\"posX\":8,"
                    + "\"posy\":24,\"moveSpeed\":10000,\"standPoint\":0,\"fullInfo\":[{\"roleId\":5002,\"name\":\"Second\",\"level\":10,\"maxHp\":120,\"hp\":120}]}]}");
                GameSession.Do("wait 1.5");
                Send("GM_BROADCAST_HPMPNOW_CHANGE GM_NotifyHPMPChange {\"type\":2,\"value\":60,\"roleid\":5002,\"CharacterType\":0}");
                Assert.Equal(0, counter.Calls);
            }
            finally
            {
                // Restores the saved delegate, then removes player 5002 from sight so the city
                // holds no extra player.
                listener.SetValue(null, screen);
                Send("GM_NOTIFY_ROLE_LEAVESIGHT GM_RoleLeave {\"leaveInfo\":[{\"roleID\":5002,\"playerType\":0}]}");
            }
        }

        [Fact]
        public void Job35_ThreeVsThreeRanksTakesAHouseStartsFightsRelivesAndShowsTheResult()
        {
            int mark = GameSession.Mark;
            // Joins activity 1000 through the hub, which opens the 3v3 window.
            string shown = JoinActivity(1000);
            // The rank request asks from position 0 for 9 rows.
            Assert.Contains("GM_Request3v3Rank {\"rankliststart\":0,\"ranklistcount\":9}", GameSession.WaitFor(mark, "GM_RETURN_3V3SELFINFO"));
            shown = GameSession.Do("wait 0.5");
            const string Ui = "ui_scene_3V3_ui/Camera/Anchor/Panel/";
            Assert.Contains("Drag Panel/Item01/NameLabel  \"[FFFFFF]Ace\"", shown);
            // Rank rows carry a white colour tag; 30/20 is pinned in that form.
            Assert.Contains("Drag Panel/Item21/ShaLabel  \"[FFFFFF]30/20\"", shown);
            Assert.Contains(Ui + "RLabel/MyAllShaOrSi  \"9/7\"", shown);

            // The lobby's join takes a house: its players by team, its number's last four digits.
            GameSession.Do("click " + Ui + "StartButton");
            mark = GameSession.Mark;
            shown = GameSession.Do("click Matching/AddButton", "wait 0.5");
            Assert.Contains("GM_RequestStart3V3 {\"type\":0,\"newhouse\":false}", GameSession.Since(mark));
            Assert.DoesNotContain("ui_scene_3V3_ui", shown);
            Assert.DoesNotContain("ui_scene_3V3_PKSubUI", shown);
            const string House = "ui_scene_3V3_PK3V3House/Camera/Anchor/Panel/";
            // HouseKey shows 345: roomid 120345's last four digits, 0345, without the leading
            // zero.
            Assert.Contains(House + "Function/RightLabel/HouseKey  \"345\"", shown);
            Assert.Contains(House + "Function/RightLabel/TimeInfo  \"00:10:00\"", shown);
            Assert.Contains("Function/item0_0/name  \"Tester\"", shown);
            Assert.Contains("Function/item1_0/name  \"Blade\"", shown);
            // The master mark is on the player's own slot, item0_0.
            Assert.True(Active(House + "Function/item0_0/master"));
            // A joining player takes team 0's next slot, item0_1; leaving by role id removes that
            // slot.
            shown = Send("GM_NOTIFY_3V3PLAYERJOIN GM_3V3PlayerJoin {\"GM_SinglePlayer\":{\"teamtype\":0,\"name\":\"Crow\",\"profession\":2,\"level\":18,\"kill\":0,\"ismaster\":false,\"roleID\":6203}}");
            Assert.Contains("Function/item0_1/name  \"Crow\"", shown);
            shown = Send("GM_NOTIFY_3V3PLAYERLEAVE GM_3V3PlayerLeave {\"roleID\":6203}");
            Assert.DoesNotContain("Function/item0_1", shown);

            // The master's start, pressed twice before the answer, is sent once; the countdown follows.
            mark = GameSession.Mark;
            // Two clicks with no wait in between; the regex counts lines starting with "<- " and
            // the request name after the mark and must find exactly one.
            Commands.Run("click " + House + "PublicButton/StartButton");
            Commands.Run("click " + House + "PublicButton/StartButton");
            shown = GameSession.Do("wait 0.5");
            Assert.Contains("GM_3v3Start {\"roomid\":120345}", GameSession.Since(mark));
            Assert.Single(Regex.Matches(GameSession.Since(mark), "<- GM_REQUEST_START_3V3BATTLE "));
            // The countdown may read 4 or 5 when the dump is taken.
            Assert.Matches("RightLabel/StartTime  \"[45]秒后开始游戏\"", shown);

            // The battle: the house's players in arena 1903, its start, the scores (own team red) and the time.
            GameSession.Server.Send("GM_LOGINFB_RETURN GM_LoginFBServerResult {\"result\":0,\"fbtypeID\":1903,\"battletype\":105,\"fbserverid\":1,\"fbid\":7903,"
                + "\"m_myself\":[{\"id\":5001,\"type\":0,\"sceneID\":1903,\"motionType\":0,\"motionState\":0,\"posX\":40,\"posY\":50,\"vecX\":0,\"vecY\":1,\"time\":0}]}");
            GameSession.Server.Send("GM_NOTIFY_ROLE_SIGHT_APPEND GM_EnterScene {\"entryInfo\":[{\"id\":5001,\"type\":0,\"sceneID\":1903,\"name\":\"Tester\",\"typeId\":1000000,"
                + "\"posX\":40,\"posy\":50,\"moveSpeed\":5,\"standPoint\":0,\"fullInfo\":[{\"roleId\":5001,\"fbTypeID\":1903,\"name\":\"Tester\",\"level\":1,\"maxHp\":100,"
                + "\"hp\":100,\"maxMp\":100,\"mp\":100,\"phyattack\":20,\"hit\":500,\"camps\":0}]},{\"id\":6202,\"type\":0,\"sceneID\":1903,\"name\":\"Blade\",\"typeId\":0,"
                + "\"posX\":42,\"posy\":52,\"moveSpeed\":5,\"standPoint\":1,\"fullInfo\":[{\"roleId\":6202,\"fbTypeID\":1903,\"name\":\"Blade\",\"level\":20,\"maxHp\":150,"
                + "\"hp\":150,\"maxMp\":90,\"mp\":90,\"camps\":1}]}]}");
            WaitForArena(1903, BATTLETYPE.BATTLE_3V3);
            // battlestate true with lastsec 300 starts the clock; the TimeLabel check allows
            // 00:04:xx or 00:05:xx.
            GameSession.Server.Send("GM_NOTIFY_3V3BATTLE_STATUECHANGE GM_FightStatueChange {\"battlestate\":true,\"lastsec\":300}");
            // Team 0, the player's, shows its 30 in RedLabel and team 1's 10 in BlueLabel.
            shown = Send("GM_NOTIFY_GROUPSCORE_CHANGE GM_GroupScoreChange {\"teamscore\":[{\"teamtype\":0,\"score\":30},{\"teamtype\":1,\"score\":10}]}");
            const string Top = "Camera/Panel/Anchor Top/PK3V3 Top/";
            Assert.Contains(Top + "Function/Label/RedLabel  \"30\"", shown);
            Assert.Contains(Top + "Function/Label/BlueLabel  \"10\"", shown);
            Assert.Matches("Function/Label/TimeLabel  \"00:0[45]:[0-9][0-9]\"", shown);
            Assert.DoesNotContain("ui_scene_3V3_PK3V3House", shown);

            // Dead: the death window with the server's relive price; its button relives.
            GameSession.Server.Send("GM_NOTIFY_3V3_RELIVEFEE GM_Notify3v3ReliveCost {\"cost\":8}");
            shown = Send("GM_NOTIFY_DIE GM_NotifyDie {\"playerType\":0,\"roleID\":5001}");
            const string Dead = "ui_scene_tower_death_siwang_tower_dead/Camera/Anchor/Panel/dead/";
            Assert.Contains(Dead + "Label  \"PK3V3_Relive\"", shown);
            Assert.Contains(Dead + "Image Button/cost_num  \"8\"", shown);
            Assert.DoesNotContain(Dead + "ButtonLeave", shown);
            mark = GameSession.Mark;
            // The relive button logs GM_REQUEST_3V3RELIVE and the death window closes.
            shown = GameSession.Do("click " + Dead + "Image Button", "wait 0.5");
            Assert.Contains("GM_REQUEST_3V3RELIVE", GameSession.Since(mark));
            Assert.DoesNotContain("ui_scene_tower_death_siwang_tower_dead", shown);

            // The result: every player's record, the winning team's banner.
            shown = Send("GM_NOTIFY_3V3BATTLE_RESULT GM_3v3BattleResult {\"winteamtype\":0,\"resultsingle\":[{\"teamtype\":0,\"name\":\"Tester\",\"level\":1,"
                + "\"profession\":0,\"kill\":3,\"die\":1,\"assist\":2,\"score\":60,\"roleID\":5001,\"extrascore\":15},{\"teamtype\":1,\"name\":\"Blade\",\"level\":20,"
                + "\"profession\":1,\"kill\":1,\"die\":3,\"assist\":0,\"score\":20,\"roleID\":6202,\"extrascore\":0}]}");
            const string Result = "ui_scene_3V3_PK3V3Compute/Camera/Anchor/Panel/";
            Assert.Contains(Result + "Function/Item0/Count  \"60[29ff49](+15)\"", shown);
            Assert.Contains(Result + "Function/Item1/Count  \"20\"", shown);
            // winteamtype 0 matches the player's team: Win is active, the own row has PK_zijidi
            // and the rival's row Blue.
            Assert.True(Active(Result + "Win"));
            Assert.True(Active(Result + "Function/Item0/PK_zijidi"));
            Assert.True(Active(Result + "Function/Item1/Blue"));
            mark = GameSession.Mark;
            // Closing the result logs a house info request.
            shown = GameSession.Do("click " + Result + "CloseButton");
            Assert.Contains("GM_REQUEST_3V3HOUSEINFO", GameSession.Since(mark));

            // Leaving the battle: its dialog's ok, and the city.
            shown = GameSession.Do("click PK3V3 TopRight/Black");
            Assert.Contains("Label text  \"PK3V3_BlackTip\"", shown);
            mark = GameSession.Mark;
            GameSession.Do("click Image Button ok");
            Assert.Contains("GM_ABORT_FB", GameSession.WaitFor(mark, "GM_ABORT_FB"));
            WaitForCity();
            Assert.DoesNotContain("ui_scene_3V3", Commands.Run("screen"));
        }

        // A house made in the lobby's Create view asks for the battle kind chosen there (life: type 1).
        [Fact]
        public void ThreeVsThreeHouseMadeAsksForTheChosenBattleKind()
        {
            JoinActivity(1000);
            // In the Create view Button2 selects the battle kind that is sent as type 1.
            GameSession.Do("wait 0.5", "click ui_scene_3V3_ui/Camera/Anchor/Panel/StartButton", "click Matching/CreateButton", "click Create/Function/Button2");
            int mark = GameSession.Mark;
            // GenButton logs the start request with newhouse true.
            GameSession.Do("click Create/GenButton", "wait 0.5");
            Assert.Contains("GM_RequestStart3V3 {\"type\":1,\"newhouse\":true}", GameSession.Since(mark));
            // Closes the house, then the 3v3 window, back to the city.
            GameSession.Do("click ui_scene_3V3_PK3V3House/Camera/Anchor/Panel/CloseButton", "wait 0.5");
            string shown = GameSession.Do("click ui_scene_3V3_ui/Camera/Anchor/Panel/CloseButton");
            Assert.DoesNotContain("ui_scene_3V3", shown);
        }
    }
}
