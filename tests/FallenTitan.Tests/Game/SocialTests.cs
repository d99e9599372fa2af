using System;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // The social jobs (README "Social", rules/social.rules), each from the city by its opener.
    [Collection("City")]
    public class SocialTests
    {
        static string Open(SYSTEM_UNLOCK_LIST button)
        {
            UIMain.getInstance().notifyButtonClick(button);
            Frames.Run(1f);
            return Commands.Run("screen");
        }

        // Runs frames until the server has printed the request with these fields, and returns what it printed.
        static string Sent(int mark, string request)
        {
            string seen = GameSession.WaitFor(mark, request);
            Assert.Contains(request, seen);
            return seen;
        }

        [Fact]
        public void FriendsListedAddedByNameDeletedAndBlacklisted()
        {
            string screen = Open(SYSTEM_UNLOCK_LIST.NPG_FRIEND);
            Assert.Contains("item5101/name/value  \"Alice\"", screen);
            Assert.Contains("item5102/name/value  \"Bob\"", screen);
            Assert.Contains("MaxFriendTips/count  \"2/99\"", screen);

            // The search tab refuses an empty name with its own prompt and sends nothing.
            int mark = GameSession.Mark;
            screen = GameSession.Do("click searchfriend", "click button_search");
            Assert.Contains("prompt  \"please_input_playername\"", screen);
            Assert.DoesNotContain("GM_GET_PLAYER_ID_BY_NAME_REQUEST", GameSession.Since(mark));

            GameSession.Do("type panel_search/Input Carol", "click button_search");
            Sent(mark, "GM_GET_PLAYER_ID_BY_NAME_REQUEST (11442) player 0 server 0 GM_GetPlayerID {\"name\":\"Carol\"}");
            screen = GameSession.Do("click item5103", "click button_add_friend", "click myfriend");
            Sent(mark, "GM_ADD_FRIEND_REQUEST (11410) player 0 server 0 GM_Request {\"request\":5103}");
            Assert.Contains("item5103/name/value  \"Carol\"", screen);
            Assert.Contains("MaxFriendTips/count  \"3/99\"", screen);

            screen = GameSession.Do("click item5101", "click button_delete_friend");
            Sent(mark, "GM_GS_GET_DELETE_FRIEND_REQUEST_FROM_CLIENT (11416) player 0 server 0 GM_Request {\"request\":5101}");
            Assert.DoesNotContain("Alice", screen);

            screen = GameSession.Do("click item5102", "click button_blacklist", "click blacklist");
            Sent(mark, "GM_GS_GET_ADD_BLACKLIST_REQUEST_FROM_CLIENT (11418) player 0 server 0 GM_Request {\"request\":5102}");
            Assert.Contains("item5102/name/value  \"Bob\"", screen);
            Assert.Contains("item5105/name/value  \"Eve\"", screen);

            screen = GameSession.Do("click item5105", "click button_delete_blacklist");
            Sent(mark, "GM_GS_GET_DELETE_BLACKLIST_REQUEST_FROM_CLIENT (11421) player 0 server 0 GM_Request {\"request\":5105}");
            Assert.DoesNotContain("Eve", screen);

            screen = GameSession.Do("click button_exit");
            Assert.DoesNotContain("ui_scene_friend_ui", screen);
        }
    }
}
