/*
 * Drives the running client through GameSession.Do and Commands.Run, which click UI objects by
 * path and return a text dump of the screen, and checks that dump together with the client's and
 * server's messages logged since GameSession.Mark. MainButtons and HallSystems pair each button
 * with the SYSTEM_UNLOCK_LIST value it must carry, and AssertOpens checks that value and that
 * UIMain can open it. OpenHall and CloseHall toggle the hall through the same button. Server
 * messages are pushed with GameSession.Server.Send and awaited with TestSetup.RunUntil or
 * GameSession.WaitFor. The tests belong to the xUnit "City" collection, so they do not run in
 * parallel and share one city session; that is why each must leave the screen as it found it.
 */
using System;
using System.Reflection;
using FallenTitan;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // The city's main screen, guidance (job 59) and system menu (job 60), from the README's way into the city, against
    // rules/city.rules. Each test leaves the city with no window of its own open.
    [Collection("City")]
    public partial class CityTests
    {
        // The main screen's buttons after the unlock list, with the system each opens (the hall's after right_menu_1).
        static readonly (string name, SYSTEM_UNLOCK_LIST system)[] MainButtons =
        {
            ("right_menu_1", SYSTEM_UNLOCK_LIST.NPG_HALL), ("right_menu_2", SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY),
            ("right_menu_3", SYSTEM_UNLOCK_LIST.NPG_MARKET), ("right_menu_4", SYSTEM_UNLOCK_LIST.NPG_BACKPACK),
            ("right_menu_5", SYSTEM_UNLOCK_LIST.NPG_SYSTEM), ("active_btn", SYSTEM_UNLOCK_LIST.NPG_ACTIVITY),
            ("welfare_btn", SYSTEM_UNLOCK_LIST.NPG_LINGBAG), ("yuebao_btn", SYSTEM_UNLOCK_LIST.NPG_YuXBao),
            ("zfirst_charge_btn", SYSTEM_UNLOCK_LIST.NPG_FRISTBAG), ("hero/Image Button (player)", SYSTEM_UNLOCK_LIST.NPG_EQUIP),
            ("map/box", SYSTEM_UNLOCK_LIST.NPG_MAP), ("chat_com/openChatPanel", SYSTEM_UNLOCK_LIST.NPG_CHAT),
        };

        /// <summary>
        /// The systems listed in the hall, each expected under an object named "hall_" followed by
        /// the enum's integer value, so NPG_FRIEND is looked for as hall_38 when its value is 38.
        /// </summary>
        static readonly SYSTEM_UNLOCK_LIST[] HallSystems =
        {
            SYSTEM_UNLOCK_LIST.NPG_DAYCARD, SYSTEM_UNLOCK_LIST.NPG_SKILL, SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, SYSTEM_UNLOCK_LIST.NPG_ACHIEVEMENT,
            SYSTEM_UNLOCK_LIST.NPG_EMAIL, SYSTEM_UNLOCK_LIST.NPG_TASK, SYSTEM_UNLOCK_LIST.NPG_AUCTION, SYSTEM_UNLOCK_LIST.NPG_LEADERBROAD,
            SYSTEM_UNLOCK_LIST.NPG_TOPDUEL, SYSTEM_UNLOCK_LIST.NPG_STORY, SYSTEM_UNLOCK_LIST.NPG_GUILD, SYSTEM_UNLOCK_LIST.NPG_FRIEND,
            SYSTEM_UNLOCK_LIST.NPG_SECRETARY, SYSTEM_UNLOCK_LIST.NPG_TITLE, SYSTEM_UNLOCK_LIST.NPG_COLOSSEUM, SYSTEM_UNLOCK_LIST.NPG_DOOMTOWER,
            SYSTEM_UNLOCK_LIST.NPG_ACTIVE, SYSTEM_UNLOCK_LIST.NPG_GEM, SYSTEM_UNLOCK_LIST.NPG_VOW, SYSTEM_UNLOCK_LIST.NPG_PET,
            SYSTEM_UNLOCK_LIST.NPG_WISH, SYSTEM_UNLOCK_LIST.NPG_LADDER, SYSTEM_UNLOCK_LIST.NPG_EQUIPCOMPOSE,
        };

        // The hall fades in and out on right_menu_1.
        static string OpenHall()
        {
            // The half-second wait lets the fade-in finish, so the returned dump already holds the
            // hall's entries that callers look for.
            return GameSession.Do("click right_menu_1", "wait 0.5");
        }

        /// <summary>
        /// The hall closes through the same button that opened it, so OpenHall and CloseHall must
        /// be called in pairs.
        /// </summary>
        static void CloseHall()
        {
            GameSession.Do("click right_menu_1", "wait 0.5");
            // Confirms that the toggle really closed the hall, so the next step or test does not
            // start with the hall still on screen.
            Assert.DoesNotContain("hall_view", Commands.Run("screen"));
        }

        /// <summary>
        /// Fails with the object's name when the button is missing, rather than with a null
        /// reference inside GetComponent.
        /// </summary>
        static void AssertOpens(string name, SYSTEM_UNLOCK_LIST system)
        {
            GameObject button = Commands.Find(name);
            Assert.True(button != null, name + " is not on screen");
            // The button's UIMainButtonClick must carry exactly the system paired with its name.
            Assert.Equal(system, button.GetComponent<UIMainButtonClick>().m_ButtonType);
            // A button whose system has no delegate on UIMain would have nothing to call when
            // clicked.
            Assert.True(UIMain.getInstance().HasDelegate(system), system + " has no model to open it");
        }

        [Fact]
        public void MainScreenListsItsButtonsAfterTheUnlockList()
        {
            // The server's unlock-list reply must already be in the log, because the buttons below
            // are expected only after it.
            Assert.Contains("GM_UNLOCKSYSTEMLIST_RETURN", GameSession.ServerText);
            foreach (var (name, system) in MainButtons)
            {
                AssertOpens(name, system);
            }
            // The player's health label shows full health, 100 of 100.
            Assert.Contains("hero/Label (blood)  \"100/100\"", Commands.Run("screen"));

            OpenHall();
            foreach (SYSTEM_UNLOCK_LIST system in HallSystems)
            {
                // Each hall entry is found by its system's integer value, for example "hall_" +
                // (int)NPG_SKILL.
                AssertOpens("hall_" + (int)system, system);
            }
            CloseHall();

            // A click calls the model's open method: the system button opens the system menu.
            string shown = GameSession.Do("click right_menu_5");
            // The system menu is recognised by its settings button and by the program label in its
            // detail panel.
            Assert.Contains("ui_scene_system_ui_system/Camera/Panel/center/Button_set", shown);
            Assert.Contains("detail/program  \"program 0.6.0\"", shown);
            // Closing the system menu must remove every object under its scene root, not only hide
            // the panel.
            shown = GameSession.Do("click ui_scene_system_ui_system/Camera/Panel/Button_close");
            Assert.DoesNotContain("ui_scene_system_ui_system", shown);
        }

        // Listener for ClientEvent, which the game keeps internal (reached by reflection).
        public class Listener
        {
            /// <summary>
            /// The action to run, given at construction; it replaces any use of the event's
            /// arguments.
            /// </summary>
            readonly Action m_action;

            public Listener(Action action)
            {
                m_action = action;
            }

            /// <summary>
            /// Has the parameters of ClientEvent's nested EventDelegate, so Delegate.CreateDelegate
            /// can bind it by the name "On"; it ignores both arguments and only runs the action.
            /// </summary>
            public void On(EventId eve, EventBase data)
            {
                m_action();
            }
        }

        [Fact]
        public void ClientEventListenerRegisteredThisFrameMaySendWhileCalled()
        {
            // ClientEvent is looked up by name in the assembly that holds UIMain, since the test
            // cannot name the type directly.
            Type hub = typeof(UIMain).Assembly.GetType("ClientEvent");
            // singleton is static, so it is invoked with a null target and no arguments.
            object events = hub.GetMethod("singleton").Invoke(null, null);
            Type del = hub.GetNestedType("EventDelegate");
            // registerEvent and unregisterEvent are selected by their exact parameter types:
            // EventId and the nested delegate type.
            MethodInfo register = hub.GetMethod("registerEvent", new[] { typeof(EventId), del });
            MethodInfo unregister = hub.GetMethod("unregisterEvent", new[] { typeof(EventId), del });
            // The settings model is needed so that the first listener can raise SystemSetChange
            // from inside a TaskFinished dispatch.
            SystemSet_Model settings = (SystemSet_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet);
            int outer = 0;
            int inner = 0;
            // Both still wait in the register queue: the first, while called, sends the settings model's event.
            Delegate first = Delegate.CreateDelegate(del, new Listener(() => { outer++; settings.SendEvent(SystemSetType.SET_TEAM_YUYI, true); }), "On");
            Delegate second = Delegate.CreateDelegate(del, new Listener(() => inner++), "On");
            register.Invoke(events, new object[] { EventId.TaskFinished, first });
            // Both listeners are registered in the same frame and no frame runs before the send.
            register.Invoke(events, new object[] { EventId.SystemSetChange, second });
            try
            {
                // A single TaskFinished send: outer must be 1, and inner must also be 1, which
                // proves that the nested SystemSetChange reached the second listener during the
                // first listener's call.
                hub.GetMethod("sendEvent").Invoke(events, new object[] { EventId.TaskFinished, new EventBase(null) });
                Assert.Equal(1, outer);
                Assert.Equal(1, inner);
            }
            finally
            {
                // Unregistering in finally keeps a failed assertion from leaving listeners that
                // would fire in later tests.
                unregister.Invoke(events, new object[] { EventId.TaskFinished, first });
                unregister.Invoke(events, new object[] { EventId.SystemSetChange, second });
                // Runs frames for a tenth of a second so that the queued registration changes are
                // processed before the next test.
                Frames.Run(0.1f);
            }
        }

        [Fact]
        public void Job59_ASystemClosesOpensWithItsBannerAndAGuideStepLightsAndFinishes()
        {
            int mark = GameSession.Mark;
            // Locks system 38 on the server's word; the test expects this to be NPG_FRIEND, the
            // system it then waits on.
            GameSession.Server.Send("GM_SYSTEM_LOCK_STATE_NOTIFY GM_SyetemState {\"systemid\":38,\"state\":0}");
            Assert.True(TestSetup.RunUntil(() => !Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_FRIEND, false)));
            // While the system is locked, the hall must not list its entry.
            Assert.DoesNotContain("hall_38", OpenHall());
            CloseHall();

            // An unlock with isSpecialEffect 1 is expected to show the new-function banner, named
            // after NPG_FRIEND.
            GameSession.Server.Send("GM_UNLOCKSYSTEM GM_UnlockSystem {\"enumID\":38,\"isSpecialEffect\":1}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("newFunction/assembly/name  \"guideFuNPG_FRIENDnc 0\"")),
                Commands.Run("screen"));
            // The banner goes after three seconds and the icon flies to the hall button, which then holds the system again.
            Assert.True(TestSetup.RunUntil(() => !Commands.Run("screen").Contains("newFunction/assembly"), 8));
            // Lets the flying icon reach the hall button before the hall is opened again.
            Frames.Run(2.5f);
            // The unlocked system's entry is back, on the hall's second page.
            Assert.Contains("page_2/table/hall_38", OpenHall());
            CloseHall();

            // Guide step 29 for system 28; the step is expected to light the aperture both on
            // hall_28 and on the hall button itself.
            GameSession.Server.Send("GM_NEWGUIDE_INDEX_NOTIFY GM_Guide {\"guideindex\":29,\"systemindex\":28}");
            Assert.True(TestSetup.RunUntil(() => Guide_Model.GetHasGuide(NewGuidelines.NG_Success)));
            OpenHall();
            Assert.True(Commands.Find("hall_28").transform.Find("aperture").gameObject.activeSelf);
            CloseHall();
            // Checked after the hall is closed, on the main screen's hall button.
            Assert.True(Commands.Find("right_menu_1").transform.Find("aperture").gameObject.activeSelf);

            // The step is finished in its window: claiming achievement 10001 reports it; claimed again, it is not.
            void Claim()
            {
                // A fresh mark for each claim, so its waits match only this claim's replies.
                int at = GameSession.Mark;
                GameSession.FromHall("hall_28");
                GameSession.WaitFor(at, "GM_SUCCESS_RETURN");
                GameSession.Do("wait 0.5", "click item10001/info/button_reward");
                GameSession.WaitFor(at, "GM_REWARD_RETURN");
                // Closes the achievement window so that the next claim, or the next test, starts
                // from the city.
                GameSession.Do("wait 0.5", "click ui_scene_achievement_ui/Camera/Panel/Anchor/Button_close");
            }
            mark = GameSession.Mark;
            Claim();
            // The first claim reports guide step 29 to the server, using the guideindex the server
            // sent.
            Assert.Contains("GM_FINISH_NEWPLAYERGUIDE_REQUEST (11152) player 0 server 0 GM_Request {\"request\":29}", GameSession.WaitFor(mark, "GM_FINISH_NEWPLAYERGUIDE_REQUEST"));
            int again = GameSession.Mark;
            Claim();
            // A second of frames gives a late finish request time to appear before its absence is
            // checked.
            Frames.Run(1f);
            Assert.DoesNotContain("GM_FINISH_NEWPLAYERGUIDE_REQUEST", GameSession.Since(again));
        }

        [Fact]
        public void Job60_SettingsAreSavedWhenTheWindowCloses()
        {
            // The system menu's detail shows the name of the current server.
            Assert.Contains("center/detail/server  \"current server Loopback\"", GameSession.Do("click right_menu_5"));
            string shown = GameSession.Do("click Button_set");
            // The settings window replaces the system menu instead of opening over it.
            Assert.Contains("ui_scene_system_set/Camera/Panel/center/player/Label  \"10\"", shown);
            Assert.DoesNotContain("ui_scene_system_ui_system", shown);
            // Pet display starts switched on, so the click below switches it off.
            Assert.True(SystemSetting.GetInstance().GetOneSet(SystemSetType.SET_SHOWPET));

            int mark = GameSession.Mark;
            shown = GameSession.Do("click SET_SHOWPET/Button", "click ui_scene_system_set/Camera/Panel/Button_close");
            // The save request (option 5, state 1) is expected in the log by the time its reply
            // arrives, after the toggle and the close.
            Assert.Contains("GM_SET_SYSTEM_REQUEST (13504) player 0 server 0 GM_SetSystem {\"setOption\":5,\"setState\":1}", GameSession.WaitFor(mark, "GM_SET_SYSTEM_RETURN"));
            Assert.DoesNotContain("ui_scene_system_set", shown);
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("prompt  \"setting success\"")));
            // The local setting changes only after the server's reply, checked after the success
            // prompt.
            Assert.False(SystemSetting.GetInstance().GetOneSet(SystemSetType.SET_SHOWPET));
        }

        [Fact]
        public void Job60_StoryShowsItsPagesAndBookmarksThePageShownOnce()
        {
            int mark = GameSession.Mark;
            GameSession.Do("click right_menu_5", "click Button_plot");
            // Opening the story first asks the server for role 5001's bookmarks.
            Assert.Contains("GM_BOOKMARK_REQUEST (13802) player 0 server 0 GM_BookmarkRequest {\"roleId\":5001}", GameSession.WaitFor(mark, "GM_BOOKMARK_RETURN"));
            // The story's text arrives later than the click, so the test waits for the first
            // page's title.
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("content/Label1  \"The Fallen City\"")), Commands.Run("screen"));
            string shown = Commands.Run("screen");
            // The catalog and bookmark lists show shortened previews that end in "...".
            Assert.Contains("catalog/Panel/offset/2/charpter/Label2  \"The Road ...\"", shown);
            Assert.Contains("mark/Panel/offset/2/page/Label2  \"Beyond...\"", shown);

            mark = GameSession.Mark;
            shown = GameSession.Do("click Button_mark");
            // Bookmarks the page shown, page 1.
            Assert.Contains("GM_ADD_BOOKMARK_REQUEST (13804) player 0 server 0 GM_BookmarkAdd {\"pagenum\":1}", GameSession.WaitFor(mark, "GM_ADD_BOOKMARK_RETURN"));
            shown = GameSession.Do("wait 0.5");
            Assert.Contains("mark/Panel/offset/1/page/Label1  \"w1hich page\"", shown);
            // The preview keeps the page's first letter: page 1 reads "The city stood ...".
            Assert.Contains("mark/Panel/offset/1/page/Label2  \"The cit...\"", shown);
            Assert.Contains("prompt  \"add book mark success\"", shown);

            // The page turns; page 2 is bookmarked already, so the mark is refused and nothing is sent.
            mark = GameSession.Mark;
            // Turns to page 2 and marks it; because that page is already bookmarked, the client
            // refuses without sending anything.
            shown = GameSession.Do("click Anchor/right", "click Button_mark");
            Assert.Contains("content/Label1  \"The Road North\"", shown);
            Assert.Contains("prompt  \"exist bookmark\"", shown);
            // Nothing was sent since the mark, neither for the page turn nor for the refused
            // bookmark.
            Assert.DoesNotContain("GM_ADD_BOOKMARK_REQUEST", GameSession.Since(mark));

            shown = GameSession.Do("click ui_scene_system_plot/Camera/Panel/Button_close");
            Assert.DoesNotContain("ui_scene_system_plot", shown);
        }

        [Fact]
        public void Job60_SecretaryListsItsEntriesAndSendsToTheirSystem()
        {
            OpenHall();
            // hall_39 opens the secretary on its first category.
            string shown = GameSession.Do("click hall_39");
            Assert.Contains("right/Label  \"Getting started\"", shown);
            Assert.Contains("right/Panel/grid/1/Label1  \"System menu\"", shown);
            Assert.Contains("right/Panel/grid/2/Label1  \"Skills\"", shown);

            // The entry's button (UI_GuideBtn) opens its system: the system menu, the secretary waiting behind it.
            shown = GameSession.Do("click right/Panel/grid/1/Button");
            Assert.Contains("ui_scene_system_ui_system/Camera/Panel/center/Button_set", shown);
            GameSession.Do("click ui_scene_system_ui_system/Camera/Panel/Button_close");

            // Choosing the second category replaces the right-hand list.
            shown = GameSession.Do("click left/Panel/grid/2");
            Assert.Contains("right/Label  \"Every day\"", shown);
            Assert.Contains("right/Panel/grid/1/Label1  \"Friends\"", shown);
            Assert.Contains("right/Panel/grid/2/Label2  \"Read mail and take its attachments.\"", shown);

            shown = GameSession.Do("click ui_scene_system_sec/Camera/Anchor/Panel/Button_close");
            Assert.DoesNotContain("ui_scene_system_sec", shown);
        }

        [Fact]
        public void Job60_NoticeShowsTheNoticeServersText()
        {
            int mark = GameSession.Mark;
            GameSession.Do("click right_menu_5", "click Button_notice");
            // The notice is fetched over HTTP with GET, with appid 5 in the query.
            Assert.Contains("[http] GET /ttnotice/noticeapi.php?appid=5", GameSession.WaitFor(mark, "/ttnotice/noticeapi.php"));
            // The text arrives after the request, so the test waits for it and shows the screen if
            // it never comes.
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("noticeContent  \"Welcome to the loopback server.")), Commands.Run("screen"));

            // Both the notice and the system menu are closed, so no object under ui_scene_system_
            // may remain.
            string shown = GameSession.Do("click ui_scene_system_notice/Camera/Panel/Button_close", "click ui_scene_system_ui_system/Camera/Panel/Button_close");
            Assert.DoesNotContain("ui_scene_system_", shown);
        }

        [Fact]
        public void Job60_UnstuckPutsThePlayerWhereTheServerSaysAndSwitchRoleGoesBackToTheRoles()
        {
            int mark = GameSession.Mark;
            GameSession.Do("click right_menu_5", "click Button_restart");
            // The reset request names scene 1, the city.
            Assert.Contains("GM_SCENE_RESET_REQUEST (200004) player 0 server 0 GM_RequestResetPos {\"sceneID\":1}", GameSession.WaitFor(mark, "GM_SCENE_RESET_RETURN"));
            // Converts the local player's world position to server coordinates, so it can be
            // compared with the server's reply.
            Func<Vector2> at = () => FTCharacterManager.GetManager().PosWorldToServer(FTPlayerLocal.Instance().pos);
            // The player must end within 0.01 of (30, 40); on failure the message shows where the
            // player actually stands.
            Assert.True(TestSetup.RunUntil(() => (at() - new Vector2(30, 40)).magnitude < 0.01f), at().ToString());

            // Cancelling the question sends nothing; OK goes back to the select-role window.
            mark = GameSession.Mark;
            // Switching role first asks the player to confirm.
            string shown = GameSession.Do("click right_menu_5", "click Button_switch");
            Assert.Contains("Label text  \"sure switch role\"", shown);
            GameSession.Do("click Image Button cancel", "wait 0.5");
            // Cancelling sends no logout request.
            Assert.DoesNotContain("GM_LOGOUT_TO_ROLE_LIST_REQUEST", GameSession.Since(mark));
            GameSession.Do("click Button_switch", "click Image Button ok");
            // The same mark still covers the cancelled attempt, so WaitFor finds the logout sent
            // after OK.
            Assert.Contains("GM_LOGOUT_TO_ROLE_LIST_REQUEST (13600)", GameSession.WaitFor(mark, "GM_LOGOUT_TO_ROLE_LIST_RETURN"));
            // The role list shows the test role by name and level.
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("Row_0/Label_Name  \"Tester\\nLV1\"")), Commands.Run("screen"));

            // Entering again: the city and its main screen, as for the classes after this one.
            GameSession.Do("click Button_enter");
            // Entering again, with longer limits for loading the city and its main screen, leaves
            // the session where the other classes expect it.
            Assert.True(TestSetup.RunUntil(() => GameSession.InCity, 20), Commands.Run("screen"));
            Assert.True(TestSetup.RunUntil(() => Commands.Find("right_menu_5") != null, 10), Commands.Run("screen"));
            // Two more seconds let the main screen settle before the next test.
            Frames.Run(2f);
        }
    }
}
