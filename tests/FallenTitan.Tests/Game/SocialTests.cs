/*
 * Drives the running game client through its social windows (friends, mail, inbox, other players'
 * profiles, trade, guild, guild war, chat and voice) with GameSession commands that click, type,
 * drag, press, release and wait. Replies are pushed from a scripted server. Most steps follow one
 * pattern: take GameSession.Mark, act on the screen, then check the client's outgoing request log
 * after that mark (through Sent, WaitFor or Since) and the returned screen dump. All classes in
 * the "City" collection share one session, so most tests end by closing their windows and some
 * also put back gold, level or position for the tests that follow. Open and Sent wrap the common
 * click-and-wait steps, and Unpack reaches the game's internal voice codec by reflection.
 */
using System;
using System.Text.RegularExpressions;
using FallenTitan;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // The social jobs (README "Social", rules/social.rules), each from the city by its opener.
    [Collection("City")]
    public class SocialTests
    {
        // Opens a system from the main screen's hall (right_menu_1, then hall_<system>).
        static string Open(SYSTEM_UNLOCK_LIST system)
        {
            // The hall button's name is "hall_" plus the enum member's numeric value, so each
            // member used here must equal its button's suffix. The waits give the menu and then
            // the window time to open, and the screen after the last step is returned.
            return GameSession.Do("click right_menu_1", "wait 0.5", "click hall_" + (int)system, "wait 1");
        }

        // The game's voice codec (Codec.AudioClipConvert, internal to the game), to unpack a recording that was sent.
        static readonly Type AudioClipConvert = typeof(ChatModel).Assembly.GetType("Codec.AudioClipConvert");

        /// <summary>
        /// Calls the static DeCompressAudioClip with a null target, passing the packed bytes, two
        /// fixed arguments and the microphone's sample rate. An exception thrown inside the codec
        /// comes back wrapped in a TargetInvocationException.
        /// </summary>
        static AudioClip Unpack(byte[] data)
        {
            return (AudioClip)AudioClipConvert.GetMethod("DeCompressAudioClip").Invoke(null, new object[] { data, 1, false, MicroPhoneInput.FREQUENCY });
        }

        // Runs frames until the server has printed the request with these fields, then half a second for the reply;
        // returns what is on screen.
        static string Sent(int mark, string request)
        {
            // The request is matched as a fragment, so callers can end it early to ignore trailing
            // fields. The mark is not moved, so a later call with the same mark also sees requests
            // sent before this one; a test needing a repeat of an identical request must take a
            // fresh mark first.
            Assert.Contains(request, GameSession.WaitFor(mark, request));
            // Lets the client take in the server's reply before the screen is read.
            return GameSession.Do("wait 0.5");
        }

        /// <summary>
        /// Runs through the friend window's tabs in order: list, search, add, delete, blacklist and
        /// removal from the blacklist. Each step depends on the list changes made before it.
        /// </summary>
        [Fact]
        public void FriendsListedAddedByNameDeletedAndBlacklisted()
        {
            // Friend rows are named item plus the role id, so the seeded friends 5101 and 5102 are
            // found by their ids.
            string screen = Open(SYSTEM_UNLOCK_LIST.NPG_FRIEND);
            Assert.Contains("item5101/name/value  \"Alice\"", screen);
            Assert.Contains("item5102/name/value  \"Bob\"", screen);

            // The search tab refuses an empty name with its own prompt and sends nothing.
            int mark = GameSession.Mark;
            // Searching with the input still empty shows the prompt only.
            screen = GameSession.Do("click searchfriend", "click button_search");
            Assert.Contains("prompt  \"please_input_playername\"", screen);
            // Since covers everything logged after the mark, so this proves the refused search
            // sent no lookup.
            Assert.DoesNotContain("GM_GET_PLAYER_ID_BY_NAME_REQUEST", GameSession.Since(mark));

            // Reuses the earlier mark; that is safe only because the empty search was shown to
            // send nothing.
            GameSession.Do("type panel_search/Input Carol", "click button_search");
            // The scripted server answers the name lookup with role 5103, and its row then appears
            // in the search results.
            screen = Sent(mark, "GM_GET_PLAYER_ID_BY_NAME_REQUEST (11442) player 0 server 0 GM_GetPlayerID {\"name\":\"Carol\"}");
            Assert.Contains("item5103/name/value  \"Carol\"", screen);
            // Selecting the found row and pressing add sends that row's id as the request.
            GameSession.Do("click item5103", "click button_add_friend");
            Sent(mark, "GM_ADD_FRIEND_REQUEST (11410) player 0 server 0 GM_Request {\"request\":5103}");
            screen = GameSession.Do("click myfriend");
            Assert.Contains("item5103/name/value  \"Carol\"", screen);
            // The two seeded friends plus the one just added make 3, shown against a cap of 99.
            Assert.Contains("MaxFriendTips/count  \"3/99\"", screen);

            // Deleting 5101 takes it off the list once the server has seen the request.
            GameSession.Do("click item5101", "click button_delete_friend");
            screen = Sent(mark, "GM_GS_GET_DELETE_FRIEND_REQUEST_FROM_CLIENT (11416) player 0 server 0 GM_Request {\"request\":5101}");
            Assert.DoesNotContain("item5101", screen);

            // Blacklisting friend 5102 moves it to the blacklist tab, which already holds 5105
            // from the seed data.
            GameSession.Do("click item5102", "click button_blacklist");
            Sent(mark, "GM_GS_GET_ADD_BLACKLIST_REQUEST_FROM_CLIENT (11418) player 0 server 0 GM_Request {\"request\":5102}");
            screen = GameSession.Do("click blacklist");
            Assert.Contains("item5102/name/value  \"Bob\"", screen);
            Assert.Contains("item5105/name/value  \"Eve\"", screen);

            // Removing 5105 from the blacklist takes its row off the screen.
            GameSession.Do("click item5105", "click button_delete_blacklist");
            screen = Sent(mark, "GM_GS_GET_DELETE_BLACKLIST_REQUEST_FROM_CLIENT (11421) player 0 server 0 GM_Request {\"request\":5105}");
            Assert.DoesNotContain("item5105", screen);

            // The window counts as closed once its root name is gone from the dump.
            screen = GameSession.Do("click button_exit");
            Assert.DoesNotContain("ui_scene_friend_ui", screen);
        }

        /// <summary>
        /// Works through the mail window: list, read, take attachments, delete with confirmation,
        /// then write with and without a receiver.
        /// </summary>
        [Fact]
        public void MailListedReadTakenDeletedAndWritten()
        {
            string screen = Open(SYSTEM_UNLOCK_LIST.NPG_EMAIL);
            Assert.Contains("UIGrid/item1/Label2  \"Hello\"", screen);
            Assert.Contains("UIGrid/item2/Label2  \"Welcome\"", screen);
            // Two seeded mails, shown against a mailbox cap of 99.
            Assert.Contains("Panel-L/bottom/Label  \"2/99\"", screen);

            // Reading the welcome mail: its text and its two attachments (the second one's type asked of the server).
            int mark = GameSession.Mark;
            // Mail rows are clicked by their mail id, and reading sends that id with itemGmid 0.
            GameSession.Do("click 6101");
            Sent(mark, "GM_READ_MAIL_REQUEST (10205) player 0 server 0 GM_MailOperate {\"roleId\":5001,\"gmid\":6101,\"itemGmid\":0}");
            // Reading also asks for the type of attachment 31902; the attachment counts are read
            // only after that reply.
            screen = Sent(mark, "GM_GET_DYNAMIC_TYPEOBJECT_REQUEST (5450) player 0 server 0 GM_DynamicObjectTypeId {\"type_id\":31902}");
            Assert.Contains("word/content/offset/Label  \"Gifts for a new hero.\"", screen);
            Assert.Contains("appdix/1/Label  \"5\"", screen);
            Assert.Contains("appdix/2/Label  \"2\"", screen);

            // Taking everything sends itemGmid -1 where reading sent 0. Afterwards the first
            // attachment's count is gone from the panel.
            GameSession.Do("click Button (getAll)");
            screen = Sent(mark, "GM_GET_ALL_ITEM_REQUEST (10212) player 0 server 0 GM_MailOperate {\"roleId\":5001,\"gmid\":6101,\"itemGmid\":-1}");
            Assert.Contains("\"email item error 0\"", screen);
            Assert.DoesNotContain("appdix/1/Label  \"5\"", screen);

            // Delete opens a confirmation; no request goes out until its ok is clicked.
            GameSession.Do("click 6102", "click Button (delete)");
            GameSession.Do("click Image Button ok");
            screen = Sent(mark, "GM_DELETE_MAIL_REQUEST (10202) player 0 server 0 GM_MailOperate {\"roleId\":5001,\"gmid\":6102,\"itemGmid\":0}");
            Assert.Contains("\"email delete success\"", screen);
            Assert.DoesNotContain("\"Hello\"", screen);
            // Deleting one of the two mails leaves 1, against the same cap of 99.
            Assert.Contains("Panel-L/bottom/Label  \"1/99\"", screen);

            // Writing: with no receiver the game refuses with its own prompt and sends nothing.
            mark = GameSession.Mark;
            // The topic and text are filled in but the receiver is not, which is refused with code
            // -9.
            screen = GameSession.Do("click btnSend", "type topicInput Party", "type contentInput Join us tonight.", "click Button (send)");
            Assert.Contains("\"email send error -9\"", screen);
            Assert.DoesNotContain("GM_SEND_MAIL_REQUEST", GameSession.Since(mark));

            // The receiver is chosen from the friends listed in the receiver window.
            screen = GameSession.Do("click Button (chooseReceiver)", "wait 0.5");
            // Takes the first friend row in the receiver grid: group 1 is the row's name, clicked
            // below, and group 2 the shown name, which must appear in the request as the receiver.
            Match friend = Regex.Match(screen, "friend/Panel/grid/(\\d+)/Label1  \"(\\w+)\"");
            // On failure the whole screen is the message, so the dump shows which rows existed.
            Assert.True(friend.Success, screen);
            GameSession.Do("click " + friend.Groups[1].Value, "click Button (sure)", "click Button (send)");
            // The expected request stops after the text, so fields later in the mail pack are not
            // checked.
            screen = Sent(mark, "GM_SEND_MAIL_REQUEST (10206) player 0 server 0 GM_PlayerMailPack {\"roleId\":5001,\"mails\":[{\"roleId\":5001,\"name\":\"" + friend.Groups[2].Value + "\",\"subject\":\"Party\",\"word\":\"Join us tonight.\"");
            Assert.Contains("\"email send error 0\"", screen);
            // The sent tab now lists the mail, with 2 sent against a cap of 20.
            Assert.Contains("send-email/UIGrid/item1/Label1  \"Carol\"", screen);
            Assert.Contains("Panel-Send/Panel-L/bottom/Label  \"2/20\"", screen);

            screen = GameSession.Do("click Button (close)");
            Assert.DoesNotContain("ui_scene_email_ui", screen);
        }

        /// <summary>
        /// Pushes notices and a trade request, then checks every inbox tab: friend requests,
        /// challenge (trade), guild invitation and system notices.
        /// </summary>
        [Fact]
        public void InboxListsRequestsAndAnswersThem()
        {
            // What the server pushes: two system notices and a trade request (the friend requests and the guild
            // invitation were answered at login).
            GameSession.Server.Send("GM_SEND_ALL_MESSAGE SM_MessageSourceAllRecord {\"record_count\":2,\"record\":[{\"id\":7401,\"content\":\"Server maintenance at noon.\",\"tag\":0,\"send_time\":\"2025-06-01 09:00\"},{\"id\":7402,\"content\":\"Double experience this weekend.\",\"tag\":0,\"send_time\":\"2025-06-02 09:00\"}]}");
            // The trade request comes from role 5104, so its row on the challenge tab is item5104.
            GameSession.Server.Send("GM_REQUEST_TRADE GM_RequestTrade {\"peerid\":5104,\"peername\":\"Dave\"}");
            // Runs half a second of frames so the client takes in both pushes before the inbox
            // opens.
            Frames.Run(0.5f);
            string screen = GameSession.Do("click Image Button (inform)", "wait 0.5");
            Assert.Contains("item5106/label_request/Label  \"[00FF00]Frank[-] information_source 0\"", screen);
            Assert.Contains("item5107/label_request/Label  \"[00FF00]Grace[-] information_source 0\"", screen);
            // One trade request on the challenge tab and the two pushed notices on the system tab.
            Assert.Contains("check_challenge/itemtips/num  \"1\"", screen);
            Assert.Contains("check_system/itemtips/num  \"2\"", screen);

            int mark = GameSession.Mark;
            // Accepting sends add_f_flag 1 with the asker as playerid and the local role 5001 as
            // friendid; the matched request ends before any later fields.
            GameSession.Do("click item5106/button_accept");
            screen = Sent(mark, "GM_ASK_ADD_FRIEND_REQUEST_ANSWER (11415) player 0 server 0 GM_ADDFriendPack {\"add_f_playerid\":5106,\"add_f_friendid\":5001,\"add_f_flag\":1");
            Assert.DoesNotContain("item5106", screen);
            GameSession.Do("click item5107/button_refuse");
            // Refusing sends the same answer with add_f_flag 0, and the row is removed.
            screen = Sent(mark, "GM_ASK_ADD_FRIEND_REQUEST_ANSWER (11415) player 0 server 0 GM_ADDFriendPack {\"add_f_playerid\":5107,\"add_f_friendid\":5001,\"add_f_flag\":0");
            Assert.DoesNotContain("item5107", screen);

            screen = GameSession.Do("click check_challenge");
            // Unlike the friend rows, the trade row's name carries no colour tags.
            Assert.Contains("item5104/label_request/Label  \"Daveinformation_source 3\"", screen);
            GameSession.Do("click item5104/button_refuse");
            // Refusing a trade sends result 1 with the peer's id; accepting, in the trade tests,
            // sends result 0.
            screen = Sent(mark, "GM_REQUEST_TRADE_RETURN (13101) player 0 server 0 GM_RequestTradeReturn {\"result\":1,\"peerid\":5104}");
            Assert.DoesNotContain("item5104", screen);

            screen = GameSession.Do("click check_union");
            Assert.Contains("item5001/label_request/Label  \"[9900FF]Knights[-] information_source 2\"", screen);
            GameSession.Do("click item5001/button_refuse");
            // Refusing the guild invitation names the guild 7301 with flag 1.
            Sent(mark, "GM_REFUSE_REQUEST (10985) player 0 server 0 GM_refuseRequest {\"roleId\":5001,\"gangGmid\":7301,\"flag\":1}");

            // Showing the system notices removes them on the server.
            screen = GameSession.Do("click check_system");
            Assert.Contains("item7401/label_request/Label  \"Server maintenance at noon.\"", screen);
            Assert.Contains("item7402/label_request/time  \"2025-06-02 09:00\"", screen);
            // Only the removal of notice 7401 is waited for; a removal of 7402 is not checked
            // here.
            Sent(mark, "GM_REMOVE_MESSAGE (13905) player 0 server 0 GM_RemoveMessage {\"id\":7401}");

            screen = GameSession.Do("click button_return");
            Assert.DoesNotContain("ui_scene_information_source_ui", screen);
        }

        /// <summary>
        /// Brings another player into sight, opens his profile from a tap, checks his equipment and
        /// details, uses the profile's buttons, then removes him and puts the local player back
        /// where he started.
        /// </summary>
        [Fact]
        public void ViewAnotherPlayerByTappingHim()
        {
            // The pushed entry puts role 5102 at server position 14, 22.
            GameSession.Server.Send("GM_NOTIFY_ROLE_SIGHT_APPEND GM_EnterScene {\"entryInfo\":[{\"id\":5102,\"type\":0,\"sceneID\":1,\"name\":\"Bob\",\"typeId\":0,\"posX\":14,\"posy\":22,\"moveSpeed\":5,\"standPoint\":0}]}");
            // In sight once his body stands on the ground (a character controller on the players' layer, still).
            Vector3 last = Vector3.one * float.MaxValue;
            Assert.True(TestSetup.RunUntil(() =>
            {
                GameObject bob = GameObject.Find("player 5102");
                if (bob == null || bob.GetComponent<CharacterController>() == null)
                {
                    return false;
                }
                // True only when two checks in a row find the same position; any movement between
                // checks resets the comparison.
                bool still = bob.transform.position == last;
                last = bob.transform.position;
                return still;
            }, 5), "Bob is not in sight");
            // The tap reaches the ground behind him too, and the player walks toward him: where he stood is noted.
            Vector2 stood = FTCharacterManager.GetManager().PosWorldToServer(FTPlayerLocal.Instance().pos);
            int mark = GameSession.Mark;
            // Tapping before the name tag exists is not relied on, so the test waits for it.
            Assert.True(TestSetup.RunUntil(() => GameObject.Find("TopUi_CT_Player_5102") != null, 5), "no name tag over Bob");
            // The tap command's reply starts with "tapped" when it hit the player.
            Assert.StartsWith("tapped", Commands.Run("tap player 5102"));
            // The button in the tap menu sends the profile query for the tapped role.
            GameSession.Do("click Button_Trade");
            string screen = Sent(mark, "GM_QUERY_OTHERPLAYER (13555) player 0 server 0 GM_QueryOtherPlayer {\"targetid\":5102}");
            // The scripted profile reply gives a score of 340.
            Assert.Contains("Panel outfit/Panel/Label score  \"340\"", screen);
            // His sword and armour in the equipment slots.
            Transform panel = GameObject.Find("ui_scene_view_profile_view_playerinfo_ui").transform.Find("Camera/Anchor/Panel outfit/Panel");
            // Reads the item type held by each slot's ItemGoodsInfo directly, not from the label
            // text.
            Assert.Equal(31903, panel.Find("Image Button 0").GetComponent<ItemGoodsInfo>().GetGoodsInfo().typeid);
            Assert.Equal(31904, panel.Find("Image Button 1").GetComponent<ItemGoodsInfo>().GetGoodsInfo().typeid);
            // The sword's details: its attribute (type_equip).
            screen = GameSession.Do("click Image Button 0", "wait 1");
            Assert.Contains("control/third/enPhyattack  \"phyattack +25\"", screen);
            GameSession.Do("click Panel out_details/Button close");

            screen = GameSession.Do("click Btn_attribute");
            Assert.Contains("Panel property/Panel/first/name  \"Bob\"", screen);
            Assert.Contains("Panel property/Panel/first/level  \"9\"", screen);
            // The guild name and the value after it share one label, split by a newline.
            Assert.Contains("Panel property/Panel/six/Label property  \"Knights\\n2\"", screen);

            // Its buttons lead to friends and trade.
            GameSession.Do("click Btn_addfriend");
            // The mark still dates from before the tap, and no earlier friend request was sent in
            // this test.
            Sent(mark, "GM_ADD_FRIEND_REQUEST (11410) player 0 server 0 GM_Request {\"request\":5102}");
            GameSession.Do("click Btn_trade");
            // From the profile the trade request goes out with an empty peername.
            Sent(mark, "GM_REQUEST_TRADE (13100) player 0 server 0 GM_RequestTrade {\"peerid\":5102,\"peername\":\"\"}");

            screen = GameSession.Do("click Btn_Exit");
            Assert.DoesNotContain("ui_scene_view_profile_view_playerinfo_ui", screen);
            // Bob walks out of sight.
            GameSession.Server.Send("GM_NOTIFY_ROLE_LEAVESIGHT GM_RoleLeave {\"leaveInfo\":[{\"roleID\":5102,\"playerType\":0}]}");
            // Leaving sight must remove his GameObject within five seconds.
            Assert.True(TestSetup.RunUntil(() => GameObject.Find("player 5102") == null, 5), "Bob is still in sight");
            // The server puts the player back where he stood (as its reset does), for the classes after this one.
            Vector2 back = new Vector2(Mathf.Round(stood.x), Mathf.Round(stood.y));
            // Waits for the walk toward him to end, so path finding cannot move the player after
            // the reset.
            Assert.True(TestSetup.RunUntil(() => !FTPlayerLocal.Instance().isAutoFinding, 5));
            GameSession.Server.Send("GM_SCENE_RESET_RETURN GM_ReturnResetPos {\"posx\":" + back.x + ",\"posy\":" + back.y + "}");
            // Passes once the player's server position is within 0.01 of the rounded place.
            Assert.True(TestSetup.RunUntil(() => (FTCharacterManager.GetManager().PosWorldToServer(FTPlayerLocal.Instance().pos) - back).magnitude < 0.01f, 5));
        }

        /// <summary>
        /// A profile whose only equipped item is a costume in grid 3; the rest of the reply must
        /// still fill the window.
        /// </summary>
        [Fact]
        public void ProfileWithACostumeInTheFourthSlotShowsTheRest()
        {
            int mark = GameSession.Mark;
            // Hall 32 opens the ranking window (closed at the end as ui_scene_rank_ui); its power
            // tab's first row sends the profile query for role 6001.
            GameSession.Do("click right_menu_1", "wait 0.5", "click hall_32", "wait 1", "click Checkbox_power", "click itemlist/item0/check");
            Sent(mark, "GM_QUERY_OTHERPLAYER (13555) player 0 server 0 GM_QueryOtherPlayer {\"targetid\":6001}");
            // The reply's only equipped item is in pack -2, grid 3, with type 250003.
            GameSession.Server.Send("GM_OTHERPLAYER_RETURN GM_OtherPlayerResult {\"targetid\":6001,\"roleinfo\":{\"id\":6001,\"name\":\"Aria\",\"level\":45,\"score\":360},\"equip\":[{\"packid\":-2,\"grid\":3,\"type\":250003,\"gmid\":8304}]}");
            // The costume's grade is read for the fourth slot (grid 3) too; the rest of the reply still shows.
            string screen = GameSession.Do("wait 0.5");
            Assert.Contains("Panel outfit/Panel/Label score  \"360\"", screen);
            // Leaves the profile, then closes the ranking window under it by its full path.
            screen = GameSession.Do("click Btn_Exit", "click ui_scene_rank_ui/Camera/Panel/Anchor/Button_close");
            Assert.DoesNotContain("ui_scene_view_profile", screen);
            Assert.DoesNotContain("ui_scene_rank_ui", screen);
        }

        /// <summary>
        /// Runs a trade from acceptance to commit, then a second trade that is cancelled. The first
        /// request, to 5104, shows that a pending request does not stop the peer 5102 from being
        /// accepted.
        /// </summary>
        [Fact]
        public void TradeAcceptedInTheInboxLockedAndCommitted()
        {
            // The player first asks Dave from his profile (the friends' nearby list): the trade model holds Dave
            // until Bob's request is accepted in the inbox.
            int asked = GameSession.Mark;
            Open(SYSTEM_UNLOCK_LIST.NPG_FRIEND);
            // Goes from the nearby tab to 5104's profile and its trade button.
            GameSession.Do("click nearfriend", "wait 0.5", "click item5104", "click button_check", "wait 1", "click Btn_attribute", "click Btn_trade");
            // Matched only up to the peer id, since the peername field is not checked here.
            Sent(asked, "GM_REQUEST_TRADE (13100) player 0 server 0 GM_RequestTrade {\"peerid\":5104");
            // Closes the profile and then the friend window, so the inbox opens from the main
            // screen.
            GameSession.Do("click Btn_Exit", "wait 0.5", "click button_exit");

            GameSession.Server.Send("GM_REQUEST_TRADE GM_RequestTrade {\"peerid\":5102,\"peername\":\"Bob\"}");
            Frames.Run(0.5f);
            int mark = GameSession.Mark;
            GameSession.Do("click Image Button (inform)", "wait 0.5", "click check_challenge", "click item5102/button_accept");
            // Accepting sends result 0, and the inbox closes by itself.
            string screen = Sent(mark, "GM_REQUEST_TRADE_RETURN (13101) player 0 server 0 GM_RequestTradeReturn {\"result\":0,\"peerid\":5102}");
            Assert.DoesNotContain("ui_scene_information_source_ui", screen);

            // Bob has accepted too: the trade begins, and the window asks for his role.
            GameSession.Server.Send("GM_NOTIFY_BEGIN_TRADE GM_TradeMessage {\"tradeid\":7501,\"peerid\":5102}");
            // Beginning trade 7501 makes the trade window ask for the peer's role details, which
            // fill his name and level.
            screen = Sent(mark, "GM_CHECK_ROLEINFO_REQUEST (520) player 0 server 0 GM_RoleIdRequest {\"ip\":\"\",\"userId\":0,\"roleId\":5102");
            Assert.Contains("Label/Label_Other_Name  \"Bob\"", screen);
            Assert.Contains("Label/Label_Other_LV  \"9\"", screen);
            // State 0 is the unlocked state; locking moves it to 1.
            Assert.Contains("Label/Label_My_State  \"trade state 0\"", screen);

            // A bag item put in by a drag from the bag beside the trade (the Iron Sword of grid 0).
            GameSession.Do("drag Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/dragobject 0 my_goods/Checkbox1/dragObj/icon");
            // Types 100 silver and presses lock.
            GameSession.Do("type Anchor/Group/Background/Input 100", "click Button_Click");
            // The lock carries the silver and the dragged item (pack 10, grid 0, count 1, gmid
            // 9001); fields after gmid are not checked.
            screen = Sent(mark, "GM_TRADE_LOCK (13103) player 0 server 0 GM_TradeContent {\"tradeid\":7501,\"silver\":100,\"item\":[{\"packid\":10,\"grid\":0,\"count\":1,\"gmid\":9001,");
            Assert.Contains("Label/Label_My_State  \"trade state 1\"", screen);
            Assert.Contains("Label/Label_Other_State  \"trade state 1\"", screen);
            // The other side's 50 silver and lock state come from the scripted server.
            Assert.Contains("Label/Label_Other_Gold  \"50\"", screen);
            // Locked: the silver can no longer be changed.
            screen = GameSession.Do("click Button_Pay");
            // While locked, the pay button shows this prompt instead of changing the silver.
            Assert.Contains("\"operate invalid because lock trade\"", screen);
            // The server unlocks both sides: the player can lock again.
            GameSession.Server.Send("GM_NOTIFY_TRADE_UNLOCK GM_TradeMessage {\"tradeid\":7501,\"peerid\":5001}");
            GameSession.Server.Send("GM_NOTIFY_TRADE_UNLOCK GM_TradeMessage {\"tradeid\":7501,\"peerid\":5102}");
            screen = GameSession.Do("wait 0.5");
            Assert.Contains("Label/Label_My_State  \"trade state 0\"", screen);
            Assert.Contains("Label/Label_Other_State  \"trade state 0\"", screen);
            // A fresh mark, because the first lock, which has the same opening, would otherwise
            // satisfy the wait.
            mark = GameSession.Mark;
            GameSession.Do("click Button_Click");
            // The silver typed earlier is kept through the unlock.
            screen = Sent(mark, "GM_TRADE_LOCK (13103) player 0 server 0 GM_TradeContent {\"tradeid\":7501,\"silver\":100,");
            Assert.Contains("Label/Label_My_State  \"trade state 1\"", screen);

            GameSession.Do("click Button_Trade");
            // Commit names the trade and the peer; the finish prompt shows and the trade window
            // closes.
            screen = Sent(mark, "GM_TRADE_COMMIT (13105) player 0 server 0 GM_TradeMessage {\"tradeid\":7501,\"peerid\":5102}");
            Assert.Contains("\"trade finished\"", screen);
            Assert.DoesNotContain("ui_scene_trade_ui", screen);

            // A second trade, cancelled.
            GameSession.Server.Send("GM_NOTIFY_BEGIN_TRADE GM_TradeMessage {\"tradeid\":7502,\"peerid\":5102}");
            GameSession.Do("wait 1", "click Button_Cancel");
            // Cancelling carries the local role 5001 as peerid, not the other side's id.
            screen = Sent(mark, "GM_TRADE_CANCEL (13102) player 0 server 0 GM_TradeMessage {\"tradeid\":7502,\"peerid\":5001}");
            Assert.DoesNotContain("ui_scene_trade_ui", screen);
            // The trade opened the bag beside it (the items area's window), which stays open: closed here.
            ZalveFen.GTWindowManager.closeWindow(GameObject.Find("ui_scene_role_info_BAG"));
        }

        /// <summary>
        /// Sets up a trade as above, then presses lock with no silver typed.
        /// </summary>
        [Fact]
        public void TradeLockWithNoSilverTypedSendsNothing()
        {
            GameSession.Server.Send("GM_REQUEST_TRADE GM_RequestTrade {\"peerid\":5102,\"peername\":\"Bob\"}");
            Frames.Run(0.5f);
            int mark = GameSession.Mark;
            GameSession.Do("click Image Button (inform)", "wait 0.5", "click check_challenge", "click item5102/button_accept");
            Sent(mark, "GM_REQUEST_TRADE_RETURN (13101) player 0 server 0 GM_RequestTradeReturn {\"result\":0,\"peerid\":5102}");
            GameSession.Server.Send("GM_NOTIFY_BEGIN_TRADE GM_TradeMessage {\"tradeid\":7503,\"peerid\":5102}");
            // The role details request shows the trade window has opened before lock is pressed.
            Sent(mark, "GM_CHECK_ROLEINFO_REQUEST (520) player 0 server 0 GM_RoleIdRequest {\"ip\":\"\",\"userId\":0,\"roleId\":5102");

            // The silver input left empty: the lock is not sent and the trade stays unlocked.
            mark = GameSession.Mark;
            // A full second of frames gives any lock request time to reach the log before Since is
            // checked.
            string screen = GameSession.Do("click Button_Click", "wait 1");
            Assert.DoesNotContain("GM_TRADE_LOCK", GameSession.Since(mark));
            // The own state stays at 0, unlocked.
            Assert.Contains("Label/Label_My_State  \"trade state 0\"", screen);

            GameSession.Do("click Button_Cancel");
            // The cancel is matched only up to the trade id 7503.
            screen = Sent(mark, "GM_TRADE_CANCEL (13102) player 0 server 0 GM_TradeMessage {\"tradeid\":7503");
            Assert.DoesNotContain("ui_scene_trade_ui", screen);
            // Closes the bag that the trade opened, as at the end of the committed trade.
            ZalveFen.GTWindowManager.closeWindow(GameObject.Find("ui_scene_role_info_BAG"));
        }

        /// <summary>
        /// Lists guilds, applies to one, tries creating a guild until gold lets it through, then
        /// uses the new guild's donate, skill, log and application screens, and finally resets
        /// gold.
        /// </summary>
        [Fact]
        public void GuildListedJoinedCreatedAndRun()
        {
            int mark = GameSession.Mark;
            string screen = Open(SYSTEM_UNLOCK_LIST.NPG_GUILD);
            // Guild rows are named by a zero-padded index, not by guild id.
            Assert.Contains("grid/0000000001/name  \"Knights\"", screen);
            Assert.Contains("grid/0000000002/name  \"Rangers\"", screen);
            // 9 members of 20 for the second guild.
            Assert.Contains("grid/0000000002/number  \"9/20\"", screen);

            GameSession.Do("click apply_7301");
            screen = Sent(mark, "GM_REQUEST_JOIN_GANG (10902) player 0 server 0 GM_GmidRequest {\"roleId\":5001,\"gmid\":7301}");
            // The reply to the application is shown as code 1.
            Assert.Contains("\"union apply error 1\"", screen);

            // Creating: an empty name is refused, and so is a player with less than 500 gold; nothing is sent.
            mark = GameSession.Mark;
            // Each refusal below is a local prompt, and Since afterwards checks that none of the
            // three attempts sent a create request.
            screen = GameSession.Do("click btn-create", "click btn-create-ok");
            Assert.Contains("\"union create error 8\"", screen);
            screen = GameSession.Do("type Dialog/Input Longname", "click btn-create-ok");
            Assert.Contains("\"union create error 7\"", screen);
            // The prompt is matched from the middle of its text, so only the code 3 ending is
            // pinned.
            screen = GameSession.Do("type Dialog/Input Heroes", "click btn-create-ok", "click Image Button ok");
            Assert.Contains("ion create error 3\"", screen);
            Assert.DoesNotContain("GM_REQUEST_CREATE_GANG", GameSession.Since(mark));
            // Sets property 16 to 1000; the end of the test sets it back to 0 as the role's gold.
            GameSession.Server.Send("GM_NOTIFY_CHANGE_LONG64 GM_CommonLONG64ChangeNotify {\"property\":16,\"value\":1000}");
            // The name typed earlier is kept, so the same create now sends a request for it.
            GameSession.Do("wait 0.5", "click btn-create-ok", "click Image Button ok");
            Sent(mark, "GM_REQUEST_CREATE_GANG (10905) player 0 server 0 GM_CreateGang {\"roleId\":5001,\"name\":\"Heroes\"}");

            // The guild window: the guild and its members.
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("name_table/name  \"Heroes\""), 5), Commands.Run("screen"));
            screen = Commands.Run("screen");
            // The create reply is shown as code 1, and the member table lists the scripted
            // members.
            Assert.Contains("\"union create error 1\"", screen);
            Assert.Contains("Table/5001/5001  \"Tester\"", screen);
            Assert.Contains("Table/5103/5103  \"Carol\"", screen);
            // Guild experience 100 of 1000 before donating.
            Assert.Contains("name_table/exp  \"100/1000\"", screen);

            // Donating: nothing typed is refused; 50 is sent, and the guild's experience and the player's share change.
            screen = GameSession.Do("click jianxian_btn", "click btn_ok");
            // Confirming with the amount empty gives prompt 4.
            Assert.Contains("\"union persent 4\"", screen);
            GameSession.Do("click jianxian_btn", "type InputPanel/Input 50", "click btn_ok");
            screen = Sent(mark, "GM_GANG_PRESENT_REQUEST (10930) player 0 server 0 GM_GangPresent {\"roleId\":5001,\"value\":50}");
            // 100 plus the 50 donated gives 150 of 1000; the share of 60 is the scripted reply's
            // value.
            Assert.Contains("name_table/exp  \"150/1000\"", screen);
            Assert.Contains("my_honor_label  \"60\"", screen);

            GameSession.Do("click skill_btn");
            // Only the request's name and code are matched, not its body.
            screen = Sent(mark, "GM_GANG_SKILL_REQUEST (10932)");
            Assert.Contains("0000000000/name  \"Might\"", screen);
            Assert.Contains("0000000001/detail  \"No bonus yet\"", screen);
            GameSession.Do("click 1_1", "click upgrade_btn");
            // Upgrading skill 1 sends its id as operId.
            screen = Sent(mark, "GM_GANG_SKILL_LVUP_REQUEST (10934) player 0 server 0 GM_GangRoleOperate {\"roleId\":5001,\"operId\":1");
            Assert.Contains("0000000000/lv  \"2\"", screen);
            Assert.Contains("Skill_panel/next_detail  \"Might: Attack +3%\"", screen);

            GameSession.Do("click log_btn");
            // The log button sends the applications request and then the log request; both are
            // found after the same mark.
            screen = Sent(mark, "GM_REQUEST_GANG_APPLY (10916)");
            screen = Sent(mark, "GM_GANG_LOG_REQUEST (10957)");
            Assert.Contains("0000000000/text  \"Carol joined the guild.\"", screen);
            Assert.Contains("Applay/Panel/Table/5104/name  \"Dave\"", screen);
            GameSession.Do("click 0_5104");
            // Clicking the 0_5104 button on the application sends operId 5104 with job 0 and
            // isAgree 0, and the reply shows code 5.
            screen = Sent(mark, "GM_HANDLE_GANG_APPLY (10918) player 0 server 0 GM_GangRoleOperate {\"roleId\":5001,\"operId\":5104,\"job\":0,\"isAgree\":0}");
            Assert.Contains("\"union check pass error 5\"", screen);
            // Dave is a member now.
            screen = GameSession.Do("click index_btn");
            Assert.Contains("Table/5104/5104  \"Dave\"", screen);

            // The return button is found by its full path under the guild window.
            screen = GameSession.Do("click ui_scene_union_ui/Camera/Panel/return");
            Assert.DoesNotContain("ui_scene_union_ui", screen);
            // The role has no gold again, as the other tests find it.
            GameSession.Server.Send("GM_NOTIFY_CHANGE_LONG64 GM_CommonLONG64ChangeNotify {\"property\":16,\"value\":0}");
            // Lets the client take in the reset before the next test.
            Frames.Run(0.5f);
        }

        /// <summary>
        /// A member who last logged in 14 days ago shows on the member table as whole weeks.
        /// </summary>
        [Fact]
        public void GuildMembersLastLoginInWholeWeeks()
        {
            // The guild record is left unclosed so it can be sent either alone, by adding a brace,
            // or with a members list added.
            const string gang = "GM_MY_GANG_INFO_RETURN GM_MyGang {\"roleId\":5001,\"baseInfo\":{\"gmid\":7303,\"rank\":3,\"name\":\"Heroes\",\"leaderName\":\"Tester\",\"lv\":1,\"memberNum\":2,\"maxMember\":20}";
            // Without members first, so the guild button opens this guild's window.
            GameSession.Server.Send(gang + "}");
            Frames.Run(0.5f);
            Open(SYSTEM_UNLOCK_LIST.NPG_GUILD);
            // Gone 14 days: two weeks, not today.
            GameSession.Server.Send(gang + ",\"roles\":[{\"roleId\":5108,\"name\":\"Ivy\",\"lastLogin\":14}]}");
            string screen = GameSession.Do("wait 0.5");
            // 14 days divided by 7 gives the 2 in the label.
            Assert.Contains("Table/5108/online  \"2week 1\"", screen);
            screen = GameSession.Do("click ui_scene_union_ui/Camera/Panel/return");
            Assert.DoesNotContain("ui_scene_union_ui", screen);
        }

        /// <summary>
        /// Signs the guild up for the war, joins the ready list, loads the war's battle, leaves it
        /// for the city and reads the result window.
        /// </summary>
        [Fact]
        public void GuildWarSignUpJoinBattleAndResult()
        {
            // The player is in a guild (the server says so), so the guild button opens the guild window.
            GameSession.Server.Send("GM_MY_GANG_INFO_RETURN GM_MyGang {\"roleId\":5001,\"baseInfo\":{\"gmid\":7303,\"rank\":3,\"name\":\"Heroes\",\"leaderName\":\"Tester\",\"lv\":1,\"memberNum\":2,\"maxMember\":20}}");
            Frames.Run(0.5f);
            int mark = GameSession.Mark;
            Open(SYSTEM_UNLOCK_LIST.NPG_GUILD);
            GameSession.Do("click fight_btn");
            // The fight button asks for war info; rank 3, power 1200 and the signed-up guilds come
            // from the reply.
            string screen = Sent(mark, "GM_REQUEST_GANGFIGHT_INFO (5000)");
            Assert.Contains("fight_apply/now_rank/value  \"3\"", screen);
            Assert.Contains("fight_apply/fight_value/value  \"1200\"", screen);
            Assert.Contains("all_apply_union/table/7301/Label  \"Knights\"", screen);
            Assert.Contains("all_apply_union/table/7302/Label  \"Rangers\"", screen);

            GameSession.Do("click apply_btn");
            screen = Sent(mark, "GM_REQUEST_APPLY (5003)");
            // The sign-up reply is shown as code 0.
            Assert.Contains("\"union fight error 0\"", screen);

            // The pairing (Heroes against Knights); its table button asks for the bracket, whose fight button joins the
            // ready list; the pairing then lists the players ready.
            GameSession.Server.Send("GM_RETURN_GANGFIGHTRACE_INFO GM_GangRaceData {\"race\":1,\"result\":0,\"marchinfo\":[{\"round\":1,\"weekstart\":3,\"starttime\":72000},{\"round\":2,\"weekstart\":4,\"starttime\":72000},{\"round\":3,\"weekstart\":5,\"starttime\":72000},{\"round\":4,\"weekstart\":6,\"starttime\":72000},{\"round\":5,\"weekstart\":6,\"starttime\":75600}],\"joinedpeople\":2,\"yourgangid\":7303,\"readyTime\":600,\"yourgangname\":\"Heroes\",\"othergangid\":7301,\"othergangname\":\"Knights\"}");
            screen = GameSession.Do("wait 0.5");
            Assert.Contains("vs_detail/enemy/num/name  \"Knights\"", screen);
            GameSession.Do("click vs_detail/table_btn");
            // This request and the join below carry no body, which the log shows as "(empty)".
            screen = Sent(mark, "GM_REQUEST_GANG_RACEINFO (5005) player 0 server 0 (empty)");
            Assert.Contains("ready_fight/fight_table/teams_1/7301/Label  \"Knights\"", screen);
            Assert.Contains("ready_fight/fight_table/teams_3/7304/Label  \"Dawn Guard\"", screen);
            GameSession.Do("click ready_fight/fight_btn");
            Sent(mark, "GM_REQUEST_JOIN_GANGFIGHT (5008) player 0 server 0 (empty)");
            screen = GameSession.Do("click ready_fight/vs_btn", "wait 0.5");
            Assert.Contains("ready_fight_table/readyPlay/table/5103  \"Carol\"", screen);
            // The ready table lists the players ready and their count.
            Assert.Contains("ready_fight_table/pepole  \"2\"", screen);

            // The ready time is up: the war's battle (ground 1905) loads with its bar, which counts each side's players.
            GameSession.Server.Send("GM_LOGINFB_RETURN GM_LoginFBServerResult {\"result\":0,\"fbtypeID\":1905,\"battletype\":102,\"fbserverid\":1,\"fbid\":7905,\"m_myself\":[{\"id\":5001,\"type\":0,\"sceneID\":1905,\"motionType\":0,\"motionState\":0,\"posX\":40,\"posY\":50,\"vecX\":0,\"vecY\":1,\"time\":0}]}");
            // Brings the local role (camp 0) and one opponent (camp 1) into sight with full stats,
            // as the battle needs both.
            GameSession.Server.Send("GM_NOTIFY_ROLE_SIGHT_APPEND GM_EnterScene {\"entryInfo\":[{\"id\":5001,\"type\":0,\"sceneID\":1905,\"name\":\"Tester\",\"typeId\":1000000,\"posX\":40,\"posy\":50,\"moveSpeed\":5,\"standPoint\":0,\"fullInfo\":[{\"roleId\":5001,\"fbTypeID\":1905,\"name\":\"Tester\",\"level\":1,\"maxHp\":100,\"hp\":100,\"maxMp\":100,\"mp\":100,\"phyattack\":20,\"hit\":500,\"camps\":0}]},{\"id\":6201,\"type\":0,\"sceneID\":1905,\"name\":\"Knight\",\"typeId\":0,\"posX\":42,\"posy\":52,\"moveSpeed\":5,\"standPoint\":1,\"fullInfo\":[{\"roleId\":6201,\"fbTypeID\":1905,\"name\":\"Knight\",\"level\":12,\"maxHp\":120,\"hp\":120,\"maxMp\":80,\"mp\":80,\"camps\":1}]}]}");
            // Loading a ground is slow, so this waits up to 30 seconds for the scene id, the gang
            // fight battle type and the bar's clock together.
            Assert.True(TestSetup.RunUntil(() => FTSceneManager.GetManager().getMainScene() != null && FTSceneManager.GetManager().getMainScene().id == 1905
                && BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT
                && Commands.Run("screen").Contains("GangFight/scoring/offset/hours"), 30), Commands.Run("screen"));
            GameSession.Server.Send("GM_NOTIFY_PEOPLECOUNT GM_GangFightPeople {\"peopledata\":[{\"camp\":0,\"people\":2},{\"camp\":1,\"people\":3}]}");
            screen = GameSession.Do("wait 0.5");
            // Camp 0 is counted as the own side (2) and camp 1 as the enemy (3).
            Assert.Contains("GangFight/scoring/offset/score/self/num  \"2\"", screen);
            Assert.Contains("GangFight/scoring/offset/score/enemy/num  \"3\"", screen);
            // The city is not loaded while the battle runs.
            Assert.DoesNotContain("majorCity", screen);

            // The bar's exit, its dialog's ok: back to the city.
            mark = GameSession.Mark;
            GameSession.Do("click GangFight/exit", "click Image Button ok");
            // Confirming the exit sends the abort for instance 7905, and only after that does the
            // city load.
            Assert.Contains("GM_ABORT_FB (3002) player 0 server 0 GM_NotifyQuit {\"fbid\":7905,\"roleID\":5001}", GameSession.WaitFor(mark, "GM_ABORT_FB"));
            GameSession.WaitCityLoaded();
            GameSession.Do("wait 1");

            // The war has been fought: its result opens in the city.
            GameSession.Server.Send("GM_NOTIFY_FIGHT_RESULT GM_GangFightResult {\"result\":0,\"usetime\":95,\"ourname\":\"Heroes\",\"ourpeople\":2,\"othername\":\"Knights\",\"otherpeople\":3,\"ourteam\":[{\"name\":\"Tester\",\"kill\":3,\"die\":1,\"honor\":40,\"persent\":20},{\"name\":\"Carol\",\"kill\":2,\"die\":2,\"honor\":30,\"persent\":15}]}");
            // The result window opens by itself in the city; the test waits for its time label.
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("ui_scene_union_fight_result/used_time/Label"), 5), Commands.Run("screen"));
            screen = Commands.Run("screen");
            Assert.Contains("combat_gains/table/0/name  \"Tester\"", screen);
            Assert.Contains("combat_gains/table/1/kill  \"2\"", screen);
            // The usetime of 95 seconds shows as 01:35, 1 minute and 35 seconds.
            Assert.Contains("used_time/Label  \"01:35\"", screen);

            screen = GameSession.Do("click ui_scene_union_fight_result/return");
            // Matches any union window, so neither the result window nor the guild window is left
            // open.
            Assert.DoesNotContain("ui_scene_union", screen);
        }

        [Fact]
        public void ChatSentAndReceived()
        {
            // Chat opens from the main screen and shows its input.
            string screen = GameSession.Do("click openChatPanel", "wait 0.5");
            Assert.Contains("ui_scene_chat_ui/Camera/Panel/Anchor Bottom/tool/chatInput", screen);

            // An empty message is refused by the game and not sent.
            int mark = GameSession.Mark;
            screen = GameSession.Do("click send_button");
            // Sending with nothing typed gives code 8.
            Assert.Contains("\"chat send error 8\"", screen);
            Assert.DoesNotContain("GM_SEND_CHAT_WORD", GameSession.Since(mark));

            GameSession.Do("type chatInput Hello all", "click send_button");
            // The player's own message goes out on channel 6 with a null name; fields after the
            // text are not checked.
            screen = Sent(mark, "GM_SEND_CHAT_WORD (1400) player 0 server 0 GM_GetChatInfo {\"roleId\":5001,\"channel\":6,\"name\":null,\"vip\":0,\"word\":\"Hello all\"");
            Assert.Contains("ChatChannel_0/chat_", screen);
            Assert.Contains("[FFFFFF]Tester:[-]Hello all\"", screen);
            // After sending, the message shows in the first channel's list and the input is
            // emptied.
            Assert.Contains("chatInput  \"\"", screen);
            // A second message within five seconds is refused.
            mark = GameSession.Mark;
            screen = GameSession.Do("type chatInput Again", "click send_button");
            Assert.Contains("\"chat send error 11\"", screen);
            Assert.DoesNotContain("GM_SEND_CHAT_WORD", GameSession.Since(mark));

            // Bob's message, and the server refusing one.
            GameSession.Server.Send("GM_GET_CHAT_RETURN GM_GetChatInfo {\"roleId\":5102,\"name\":\"Bob\",\"channel\":1,\"word\":\"Hi there\",\"kind\":0}");
            // The server's error result of -1 is shown as code 1.
            GameSession.Server.Send("GM_CHAT_ERROR GM_Result {\"m_Result\":-1}");
            screen = GameSession.Do("wait 0.5");
            // The pushed message on channel 1 is labelled comprehensive, and its text follows in
            // its own label.
            Assert.Contains("[ffffff]channel comprehensive[-][FFFFFF]Bob\"", screen);
            Assert.Contains("\":[-]Hi there\"", screen);
            Assert.Contains("\"chat send error 1\"", screen);

            screen = GameSession.Do("click close_button");
            // Close removes the chat window.
            Assert.DoesNotContain("ui_scene_chat_ui", screen);
        }

        [Fact]
        public void VoiceMessageRecordedEncodedSentAndFetched()
        {
            GameSession.Do("click openChatPanel", "wait 0.5");
            // Below level 10 the game refuses to record, and nothing is sent.
            int mark = GameSession.Mark;
            // Pressing at level 1 shows the level prompt at once.
            string screen = GameSession.Do("press microphone_button");
            Assert.Contains("\"chat send level\"", screen);
            // Releasing ends the press; no audio request may follow.
            GameSession.Do("release");
            Assert.DoesNotContain("GM_SEND_AUDIO_REQUEST", GameSession.Since(mark));

            // At level 10: two seconds held; the clip goes to the voice server that the logic server named.
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":2,\"value\":10}");
            GameSession.Do("wait 0.5", "press microphone_button", "wait 2", "release");
            // Reuses the mark from before the refused press, which is safe because that press sent
            // nothing.
            string seen = GameSession.WaitFor(mark, "GM_SEND_AUDIO_REQUEST (750)");
            // Captures the reported length in seconds and the base64 clip from the send request.
            Match sent = Regex.Match(seen, "GM_SEND_AUDIO_REQUEST \\(750\\) player 0 server 0 GM_SendAudio \\{\"roleId\":5001,.*\"audioSecond\":(\\d+),\"audioconnect\":\"([^\"]+)\"");
            Assert.True(sent.Success, seen);
            // Held about three seconds (each step above runs half a second of frames).
            int seconds = int.Parse(sent.Groups[1].Value);
            // Allows one second either way around the three seconds held.
            Assert.InRange(seconds, 2, 4);
            // The clip is the game's codec's packing of the recording: it unpacks to the time held.
            AudioClip clip = Unpack(Convert.FromBase64String(sent.Groups[2].Value));
            // The clip's sample count must fit its reported length to within a second: for 3
            // seconds, between 2 and 4 times MicroPhoneInput.FREQUENCY samples.
            Assert.InRange(clip.samples, (seconds - 1) * MicroPhoneInput.FREQUENCY, (seconds + 1) * MicroPhoneInput.FREQUENCY);
            screen = GameSession.Do("wait 0.5");
            // The own voice bubble shows its length in seconds.
            Assert.Contains("sprite  \"" + seconds + " ''\"", screen);
            // The server has it (its id 7601).
            GameSession.Server.Send("GM_SEND_AUDIO_RETURN GM_GetAudio {\"m_result\":0,\"channel\":6,\"sendname\":\"Tester\",\"sendid\":5001,\"audioGmid\":7601,\"audioSecond\":" + seconds + "}");

            // Bob's voice message: playing it asks the voice server for its clip.
            GameSession.Server.Send("GM_SEND_AUDIO_RETURN GM_GetAudio {\"m_result\":0,\"channel\":6,\"sendname\":\"Bob\",\"sendid\":5102,\"audioGmid\":7602,\"audioSecond\":4}");
            screen = GameSession.Do("wait 0.5");
            // Finds the other player's bubble by its "4 ''" label and captures its clickable path.
            Match bob = Regex.Match(screen, "button \\S+ Bottom/other/chat/Panel/ChatChannel_0/(chat_\\d+/chat_\\d+sprite)  \"4 ''\"");
            Assert.True(bob.Success, screen);
            GameSession.Do("click " + bob.Groups[1].Value);
            // Playing asks for audio 7602; fields after its id are not checked.
            Sent(mark, "GM_READ_AUDIO_REQUEST (752) player 0 server 0 GM_ReadAudio {\"aredId\":0,\"audioGmid\":7602");
            // Nothing left to send or play: the voice client leaves the voice server.
            Assert.Contains("disconnected", GameSession.WaitFor(mark, "disconnected"));
            // The role is back at level 1, as the other tests find it.
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":2,\"value\":1}");

            screen = GameSession.Do("click close_button");
            // Close removes the chat window.
            Assert.DoesNotContain("ui_scene_chat_ui", screen);
        }

        // A received mail's time left: whole days, a part day counted as a day; under a day, hours, a part hour counted
        // as an hour; no time or one that does not read shows nothing.
        [Fact]
        public void MailTimeLeftRoundsPartsUp()
        {
            // A bare GameObject carrying only this component, so GetReceiveMailLeftTime can be
            // called with no window open.
            EmailUIEvent mail = new GameObject("mail time").AddComponent<EmailUIEvent>();
            try
            {
                // This local function hides the static Sent inside this method. It turns an age
                // into a send time, written in the form the method reads.
                string Sent(TimeSpan ago) => (DateTime.Now - ago).ToString("yyyy-MM-dd HH:mm:ss");
                // Sent 12 hours ago with 3 days to keep: 2 days 12 hours are left, and the part
                // day counts as a whole one, giving 3 days.
                Assert.Equal("3aday", mail.GetReceiveMailLeftTime(Sent(TimeSpan.FromHours(12)), 3));
                // Sent 24 hours less 250 minutes ago with 1 day to keep: 250 minutes, or 4 hours
                // 10 minutes, are left, and the part hour rounds up to 5 hours.
                Assert.Equal("5anhour", mail.GetReceiveMailLeftTime(Sent(TimeSpan.FromHours(24) - TimeSpan.FromMinutes(250)), 1));
                // Both an empty time and one that does not parse give null, not a string.
                Assert.Null(mail.GetReceiveMailLeftTime("", 3));
                Assert.Null(mail.GetReceiveMailLeftTime("not a time", 3));
            }
            finally
            {
                // In finally, so the object is removed even when an assertion fails.
                UnityEngine.Object.DestroyImmediate(mail.gameObject);
            }
        }

        // Writing a mail, the game refuses before sending: to oneself, a receiver name over 14 bytes, no subject, no text.
        [Fact]
        public void MailWritingRefusals()
        {
            // Hall 29 opens the mail window (closed at the end as ui_scene_email_ui), and btnSend
            // opens writing.
            GameSession.Do("click right_menu_1", "wait 0.5", "click hall_29", "wait 1", "click btnSend");
            int mark = GameSession.Mark;
            // The receiver is the local role's own name, which is refused with -8.
            string screen = GameSession.Do("type receiverInput Tester", "type topicInput Hi", "type contentInput Text", "click Button (send)");
            Assert.Contains("\"email send error -8\"", screen);
            // The name has 17 letters, 17 bytes in ASCII, which is over the limit of 14.
            screen = GameSession.Do("type receiverInput Averyverylongname", "click Button (send)");
            Assert.Contains("\"receiver name length limit\"", screen);
            // A type command with no text empties the topic, which is refused with -10.
            screen = GameSession.Do("type receiverInput Bob", "type topicInput", "click Button (send)");
            Assert.Contains("\"email send error -10\"", screen);
            // With the topic back but the text emptied, the refusal is -11.
            screen = GameSession.Do("type topicInput Hi", "type contentInput", "click Button (send)");
            Assert.Contains("\"email send error -11\"", screen);
            // One mark covers all four attempts, so none of them may have sent a mail.
            Assert.DoesNotContain("GM_SEND_MAIL_REQUEST", GameSession.Since(mark));
            screen = GameSession.Do("click Button (close)");
            Assert.DoesNotContain("ui_scene_email_ui", screen);
        }
    }
}
