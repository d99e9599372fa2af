/*
 * Drives the running game client through its command layer and a scripted server, one reward or
 * record window per test. Each act follows the same pattern: take GameSession.Mark, act through
 * Do, FromHall or Server.Send, then read only the traffic after the mark with Since or WaitFor and
 * the screen dump that the act returned. The tests share one live city, so each leaves every
 * window closed by its own button, and the level test puts the role's level back. Part,
 * SendFromRules and SetLevel are small helpers for component lookup, replaying a reply from the
 * rules file, and changing the role's level.
 */
using FallenTitan;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // Rewards and records (jobs 50-52, 54-57) from the README's way into the city, against rules/rewards.rules: each
    // window opened by its main-screen button, the server's data in its labels, an act with its request and reply, the
    // game's own refusal; then the rules these windows compute. Each test closes its windows by their own buttons.
    [Collection("City")]
    public class RewardTests
    {
        /// <summary>
        /// Anchor path of the blessing window; the two drag commands join it to both ends, the bag
        /// item being dragged and the worn slot or item it lands on.
        /// </summary>
        const string Bag = "ui_ShengHen_ui/Camera/PanelLaoYing/Anchor/";

        /// <summary>
        /// Resolves the path through the command layer's own lookup and returns the component of
        /// type T. Nothing checks the lookup, so the path must name an object that exists while the
        /// window is open.
        /// </summary>
        static T Part<T>(string path) where T : Component
        {
            return Commands.Find(path).GetComponent<T>();
        }

        // Sends the commented `send` line of rewards.rules for the message, as a tester types it into the server.
        static void SendFromRules(string message)
        {
            // The rules file is read fresh from the test output folder (ServerFiles/rules) on
            // every call, so each send uses the line as it stands in that file.
            string rules = System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "ServerFiles", "rules", "rewards.rules"));
            // Finds the first commented send line for this message; the trailing space stops a
            // name from matching a longer message name that begins with it. With no such line,
            // Array.Find gives null and the Substring below throws, failing the test.
            string line = System.Array.Find(rules.Split('\n'), l => l.StartsWith("#   send " + message + " "));
            // Dropping the comment prefix leaves "MESSAGE Type {json}", the same form the other
            // sends use; the test requires Send to report 1 for it.
            Assert.Equal(1, GameSession.Server.Send(line.Substring("#   send ".Length)));
        }

        static void SetLevel(int level)
        {
            // Pushes a common int32 change notification carrying the level as its value; the wait
            // below shows that the client applies it to the role's level.
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":2,\"value\":" + level + "}");
            // Polls until the client's role level matches, within the limit of 5 given to
            // RunUntil, so that clicks made afterwards see the new level.
            Assert.True(TestSetup.RunUntil(() => FTPlayerLocal.roleInfo.m_Level == level, 5));
        }

        /// <summary>
        /// One bag (pack 17) holding three blessings, one each, in grids 0 to 2: gmids 7001, 7002
        /// and 7003 of types 5100001, 5100002 and 5100003, plus an empty pack -4. The blessing
        /// tests refer to these gmids and types.
        /// </summary>
        const string BlessBags = "GM_PACK_REQUEST_RETURN GMPackObjectList {\"m_Packages\":[{\"m_PackID\":17,\"m_Count\":20,\"m_Object\":["
            + "{\"m_GMID\":7001,\"m_TypeID\":5100001,\"m_PackID\":17,\"m_Grid\":0,\"m_Count\":1},{\"m_GMID\":7002,\"m_TypeID\":5100002,\"m_PackID\":17,\"m_Grid\":1,\"m_Count\":1},"
            + "{\"m_GMID\":7003,\"m_TypeID\":5100003,\"m_PackID\":17,\"m_Grid\":2,\"m_Count\":1}]},{\"m_PackID\":-4,\"m_Count\":2,\"m_Object\":[]}]}";
        /// <summary>
        /// Levels for the same three gmids: all at level 0, which the window shows as lv1, with exp
        /// 30, 15 and 0. The merge test sums these exp values.
        /// </summary>
        const string BlessLevels = "GM_BLESS_RETURN GM_AllBlessInfo {\"count\":3,\"blesses\":[{\"gmid\":7001,\"blesstype\":5100001,\"level\":0,\"exp\":30},"
            + "{\"gmid\":7002,\"blesstype\":5100002,\"level\":0,\"exp\":15},{\"gmid\":7003,\"blesstype\":5100003,\"level\":0,\"exp\":0}]}";

        /// <summary>
        /// Opens the well, makes one wish with the single wish left, then checks that a second wish
        /// is refused by the client itself, and closes.
        /// </summary>
        [Fact]
        public void Job50_WishingWellShowsTheCountsWishesAndRefusesWithNoneLeft()
        {
            // The mark is taken before opening, so WaitFor also sees the open request that the
            // button sends.
            int mark = GameSession.Mark;
            string shown = GameSession.FromHall("hall_56");
            // The open request must come before the result, so the labels shown come from the
            // server's reply and not from anything the client already held.
            Assert.Contains("GM_WISHWELL_OPEN_REQUEST", GameSession.WaitFor(mark, "GM_WISHWELL_OPEN_RESULT"));
            Assert.Contains("Panel/Label (remain)  \"1times\"", shown);
            Assert.Contains("gain/cost/Label1  \"10\"", shown);
            Assert.Contains("gain/Label2  \"wish well inform 35000\"", shown);

            mark = GameSession.Mark;
            // The wish button sends a request; the result both prompts the silver gain and drops
            // the remaining count from 1 to 0.
            shown = GameSession.Do("click ui_scene_wishwell_ui/Camera/Anchor/Panel/Button");
            Assert.Contains("GM_WISHWELL_RESULT", GameSession.Since(mark));
            Assert.Contains("prompt  \"[00FF00]gain silver\"", shown);
            Assert.Contains("Panel/Label (remain)  \"0times\"", shown);

            mark = GameSession.Mark;
            // With 0 left, the client answers with its own prompt (WishWellResult 2), and the
            // check below proves that no wish request left for the server.
            shown = GameSession.Do("click ui_scene_wishwell_ui/Camera/Anchor/Panel/Button");
            Assert.Contains("prompt  \"WishWellResult 2\"", shown);
            Assert.DoesNotContain("GM_WISHWELL_REQUEST", GameSession.Since(mark));

            shown = GameSession.Do("click ui_scene_wishwell_ui/Camera/Anchor/Button (close)");
            Assert.DoesNotContain("ui_scene_wishwell_ui", shown);
        }

        // The cost of the next wish comes from type_vowgold by its number (none: free), the silver from
        // type_vowsilver by the role's level; with no wishes left below VIP 10 the VIP button shows.
        [Fact]
        public void WishingWellPricesTheNextWishByItsNumberAndOffersVipWhenNoneAreLeft()
        {
            // The well is opened normally first, so the pushed results below land in an open
            // window.
            int mark = GameSession.Mark;
            GameSession.FromHall("hall_56");
            GameSession.WaitFor(mark, "GM_WISHWELL_OPEN_RESULT");
            // wishCount 0 means the next wish is the first one, which has no price: only the free
            // panel shows, and the cost label is absent.
            GameSession.Server.Send("GM_WISHWELL_OPEN_RESULT GM_WishWell_OpenResult {\"wishCount\":0,\"restCount\":3}");
            string shown = GameSession.Do("wait 0.5");
            Assert.Contains("gain (free)/Label  \"wish well inform 2wish well inform 35000\"", shown);
            Assert.DoesNotContain("gain/cost/Label1", shown);

            // wishCount 2 prices the next wish at 20, and with 3 still left there is no VIP
            // button.
            GameSession.Server.Send("GM_WISHWELL_OPEN_RESULT GM_WishWell_OpenResult {\"wishCount\":2,\"restCount\":3}");
            shown = GameSession.Do("wait 0.5");
            Assert.Contains("gain/cost/Label1  \"20\"", shown);
            Assert.DoesNotContain("Panel/Button (vip)", shown);

            // restCount 0 is enough on its own to bring up the VIP button.
            GameSession.Server.Send("GM_WISHWELL_OPEN_RESULT GM_WishWell_OpenResult {\"wishCount\":4,\"restCount\":0}");
            shown = GameSession.Do("wait 0.5");
            Assert.Contains("Panel/Button (vip)", shown);
            GameSession.Do("click ui_scene_wishwell_ui/Camera/Anchor/Button (close)");
        }

        /// <summary>
        /// Opens the savings fund, buys the 3000 tier, then tries two rebate days: the client
        /// refuses the wrong day, and today's day is taken.
        /// </summary>
        [Fact]
        public void Job51_SavingsFundBuysATierAndTakesTodaysRebateOnly()
        {
            // Each tier row shows its price and its total return: 1000 returns 1050, and 3000
            // returns 3500.
            string shown = GameSession.Do("click yuebao_btn");
            Assert.Contains("Checkbox1/buy  \"1000\"", shown);
            Assert.Contains("Checkbox1/recieve  \"1050\"", shown);
            Assert.Contains("Checkbox2/buy  \"3000\"", shown);
            Assert.Contains("Checkbox2/recieve  \"3500\"", shown);
            // The rebate list reaches at least a seventh row, one row per day.
            Assert.Contains("ItemList/7/count", shown);

            int mark = GameSession.Mark;
            // Check the second tier, press buy, and confirm in the dialog. The request carries the
            // tier's price (3000), not the checkbox's place.
            shown = GameSession.Do("click Checkbox2", "click BuyState/Btn_buy", "click Image Button ok");
            Assert.Contains("GM_YuXBao_BuyFoundRequest {\"foundType\":3000}", GameSession.WaitFor(mark, "GM_YUXBAO_BUYFOUND_RESPONSE"));
            Assert.Contains("prompt  \"buy_YuXBao_Success\"", shown);
            // Seven days of 500 still to take.
            Assert.Contains("Tipsdown/tips2  \"3500  yuxbao_tips 4\"", shown);
            // Once a tier is bought, the buy button is gone.
            Assert.DoesNotContain("BuyState/Btn_buy", shown);

            mark = GameSession.Mark;
            // Day 2 is not yet due: the client prompts Yuxbao_GetEnable and sends no rebate
            // request.
            shown = GameSession.Do("click ItemList/2/Btn_reward");
            Assert.Contains("prompt  \"Yuxbao_GetEnable\"", shown);
            Assert.DoesNotContain("GM_YUXBAO_GETREBATE_REQUEST", GameSession.Since(mark));

            // Day 1 is today's: the reply pays 500, which lowers the amount still to take from
            // 3500 to 3000 and removes that day's button.
            shown = GameSession.Do("click ItemList/1/Btn_reward");
            Assert.Contains("GM_YUXBAO_GETREBATE_RESPONSE", GameSession.Since(mark));
            Assert.Contains("prompt  \"Yu[FFF000] 500xbao_GetSuccess\"", shown);
            Assert.Contains("Tipsdown/tips2  \"3000  yuxbao_tips 4\"", shown);
            Assert.DoesNotContain("ItemList/1/Btn_reward", shown);

            shown = GameSession.Do("click ui_scene_yuchabao_ui/Btn_exit");
            Assert.DoesNotContain("ui_scene_yuchabao_ui", shown);
        }

        /// <summary>
        /// Opens the angels, blesses at the checked angel, picks the first drawn blessing, then
        /// walks the no-money dialog's two ways out.
        /// </summary>
        [Fact]
        public void Job52_AngelsBlessAtTheCheckedAngelAndADrawnBlessingIsPicked()
        {
            int mark = GameSession.Mark;
            string shown = GameSession.FromHall("hall_58");
            Assert.Contains("GM_REQUEST_ANGEL_RETURN", GameSession.WaitFor(mark, "GM_REQUEST_ANGEL_RETURN"));
            // The labels come from the rules' angel reply: the fifth angel's number, the 120 under
            // the background, and the two blessings already drawn.
            Assert.Contains("CheckBoxList/Role_4/LabelNum  \"16000\"", shown);
            Assert.Contains("Background/Label  \"120\"", shown);
            Assert.Contains("Table/Item_0/Label  \"bless color 2Life Blessing\"", shown);
            Assert.Contains("Table/Item_1/Label  \"bless color 3Attack Blessing\"", shown);
            // The first angel is checked when the window opens, so blessing at once needs no
            // choice.
            Assert.True(Part<UICheckbox>("CheckBoxList/Role_0").isChecked);

            mark = GameSession.Mark;
            // Clicking the checked angel blesses there; the request carries the role's id, 5001,
            // the same id the other requests use. The reply adds a third drawn blessing and moves
            // the check on to the second angel.
            shown = GameSession.Do("click CheckBoxList/Role_0");
            Assert.Contains("GM_AngelBless {\"roleid\":5001}", GameSession.WaitFor(mark, "GM_ANGEL_BLESS_RETURN"));
            Assert.Contains("Table/Item_2/Label  \"bless color 1Guard Blessing\"", shown);
            Assert.True(Part<UICheckbox>("CheckBoxList/Role_1").isChecked);

            mark = GameSession.Mark;
            // Picking position 0 removes that blessing from the drawn list, so the list moves up
            // by one: Item_0 now shows what was Item_1, and Item_2 is gone.
            shown = GameSession.Do("click Table/Item_0");
            Assert.Contains("GM_PickBless {\"pos\":0}", GameSession.WaitFor(mark, "GM_ANGEL_PICKBLESS_RETURN"));
            Assert.Contains("Table/Item_0/Label  \"bless color 3Attack Blessing\"", shown);
            Assert.DoesNotContain("Table/Item_2/Label", shown);

            // Summoning with no score or money: the no-money dialog. Charging is switched off (its prompt); earning leads
            // to the achievements and closes the dialog.
            shown = GameSession.Do("click ButtonZhaoHuan", "click kind_1/Btn_Go");
            Assert.Contains("prompt  \"no recharge\"", shown);
            // The wait lets the achievements window finish opening before the dump is read.
            shown = GameSession.Do("click kind_2/Btn_Go", "wait 1");
            Assert.Contains("ui_scene_achievement_ui/Camera/Panel/Anchor/Button_close", shown);
            Assert.DoesNotContain("Dialog_NoMoney", shown);
            // Closes the achievements window opened from the dialog, leaving only the angels
            // window for the close below.
            GameSession.Do("click ui_scene_achievement_ui/Camera/Panel/Anchor/Button_close");

            shown = GameSession.Do("click ui_ShengHen_ui/Camera/PanelBackground/ButtonClose");
            Assert.DoesNotContain("ui_ShengHen_ui", shown);
        }

        /// <summary>
        /// Builds the bag from BlessBags and BlessLevels, equips by button, merges by dragging onto
        /// a worn blessing, and equips by dragging onto an empty worn slot.
        /// </summary>
        [Fact]
        public void Job52_BlessingsArePutOnAndEatenFromTheBagByButtonAndByDrag()
        {
            // Both pushes go before the window opens, so the bag page is built from these three
            // blessings.
            GameSession.Server.Send(BlessBags);
            GameSession.Server.Send(BlessLevels);
            GameSession.FromHall("hall_58");
            string shown = GameSession.Do("click ButtonQiFu");
            Assert.Contains("Right/Row_0/ItemList/Item_0/Label  \"bless color 2Life Blessing\"", shown);
            // Blessings stored at level 0 show as lv1.
            Assert.Contains("Right/Row_0/ItemList/Item_2/LabelLv  \"bless color 1lv1\"", shown);

            // The click goes to the blessing's effect object, which opens the details panel for
            // 7001: LV1 with +120.
            shown = GameSession.Do("click " + Bag + "Right/Row_0/ItemList/Item_0/Effect/Life_blue(Clone)");
            Assert.Contains("Panel out_details/first/Label name  \"bless color 2Life Blessing  LV1\"", shown);
            Assert.Contains("Panel out_details/Panel drag/third/Label details  \"enFightAttribute 1  +120\"", shown);

            int mark = GameSession.Mark;
            // Equip from the details panel puts 7001 into worn position 0, and it leaves the bag
            // list.
            shown = GameSession.Do("click Image Button equip");
            Assert.Contains("GM_BlessUse {\"gmid\":7001,\"pos\":0}", GameSession.WaitFor(mark, "GM_BLESS_USED_RETURN"));
            Assert.Contains("Left/Item_0/Label  \"bless color 2Life Blessing\"", shown);
            Assert.DoesNotContain("Right/Row_0/ItemList/Item_0/Label", shown);

            // A bag blessing dropped on a worn one is eaten by it.
            mark = GameSession.Mark;
            // Item_1 (gmid 7002) is dragged onto the worn 7001: 7001 is the eater and 7002 the
            // food. The worn one then shows lv2, and 7002 leaves the bag.
            shown = GameSession.Do("drag " + Bag + "Right/Row_0/ItemList/Item_1/Effect/Physicalattack_purple(Clone) " + Bag + "Left/Item_0/Effect/Life_blue(Clone)");
            Assert.Contains("GM_BlessEat {\"eatgmid\":7001,\"foodgmid\":7002}", GameSession.WaitFor(mark, "GM_BLESS_EAT_RETURN"));
            Assert.Contains("Left/Item_0/LabelLv  \"bless color 2lv2\"", shown);
            Assert.DoesNotContain("Right/Row_0/ItemList/Item_1/Label", shown);

            // Dropped on a free worn slot (ShengDragDrop) it is put on there.
            mark = GameSession.Mark;
            // The target here is the empty slot's frame sprite rather than an effect object, so
            // the drop equips 7003 at position 1 instead of merging.
            GameSession.Do("drag " + Bag + "Right/Row_0/ItemList/Item_2/Effect/Defense_green(Clone) " + Bag + "Left/Item_1/Sprite (shenghun-kuangkuang)");
            Assert.Contains("GM_BlessUse {\"gmid\":7003,\"pos\":1}", GameSession.WaitFor(mark, "GM_BLESS_USED_RETURN"));

            shown = GameSession.Do("click ui_ShengHen_ui/Camera/PanelBackground/ButtonClose");
            Assert.DoesNotContain("ui_ShengHen_ui", shown);
        }

        /// <summary>
        /// At level 1 the client refuses the fragment shop without asking the server; at level 60
        /// the shop opens, and an exchange with no blessing chosen is refused before one with a
        /// choice goes through.
        /// </summary>
        [Fact]
        public void Job52_FragmentShopOpensFromLevel60AndExchangesTheChosenBlessing()
        {
            GameSession.FromHall("hall_58");
            GameSession.Do("click ButtonQiFu");
            int mark = GameSession.Mark;
            // The refusal comes from the client (prompt angel bless equip lock 0), and the shop
            // window does not open.
            string shown = GameSession.Do("click ButtonDuiHuan");
            Assert.Contains("prompt  \"angel bless equip lock 0\"", shown);
            Assert.DoesNotContain("ShengHenShop", shown);
            Assert.DoesNotContain("GM_REQUEST_DEBRISEXCHAGELIST", GameSession.Since(mark));

            // The role is raised to 60 for this part only; the finally block puts it back to 1
            // even when an assert fails, so later tests still meet a level-1 role.
            SetLevel(60);
            try
            {
                // The mark from before the refused click still holds, and WaitFor finds the list
                // reply that this click brings.
                shown = GameSession.Do("click ButtonDuiHuan");
                Assert.Contains("GM_DEBRISEXCHANGE_LIST", GameSession.WaitFor(mark, "GM_DEBRISEXCHANGE_LIST"));
                // Each exchangeable blessing has a checkbox named by its type id, showing its
                // attribute and its coloured name.
                Assert.Contains("Table/Checkbox_5100002/LabelNum  \"enFightAttribute 7 +30\"", shown);
                Assert.Contains("Table/Checkbox_5100003/LabelName  \"bless color 1Guard Blessing\"", shown);
                Assert.Contains("Background/Label  \"120\"", shown);

                mark = GameSession.Mark;
                shown = GameSession.Do("click Background/ButtonExchange");
                // With no checkbox chosen, the exchange is refused on the client, and no exchange
                // request is sent.
                Assert.Contains("prompt  \"angel exchange error 0\"", shown);
                Assert.DoesNotContain("GM_EXCHANGE_BLESS", GameSession.Since(mark));

                // Choosing 5100003 sends its type. After the reply, the label under the background
                // falls from 120 to 40.
                shown = GameSession.Do("click Table/Checkbox_5100003", "click Background/ButtonExchange");
                Assert.Contains("GM_ExchangeBless {\"blesstype\":5100003}", GameSession.WaitFor(mark, "GM_EXCHANGE_BLESS_RETURN"));
                Assert.Contains("AnchorCenter/Background/Label  \"40\"", shown);

                // The shop closes first, then the blessing window under it; after that no ShengHen
                // window is left.
                GameSession.Do("click ui_shenghen_shop/Camera/PanelTop/AnchorCenter/Background/ButtonClose");
                shown = GameSession.Do("click ui_ShengHen_ui/Camera/PanelBackground/ButtonClose");
                Assert.DoesNotContain("ShengHen", shown);
            }
            finally
            {
                // Runs whatever happened in the try block, through the same notify-and-wait as the
                // raise to 60.
                SetLevel(1);
            }
        }

        // The one-key merge keeps the first unlocked blessing of the highest colour and offers the experience of all
        // the others (their own, what they carry and what their level is worth) before anything is sent.
        [Fact]
        public void BlessMergeKeepsTheHighestColourAndSumsTheOthersExperience()
        {
            GameSession.Server.Send(BlessBags);
            GameSession.Server.Send(BlessLevels);
            GameSession.FromHall("hall_58");
            GameSession.Do("click ButtonQiFu");
            int mark = GameSession.Mark;
            // One-key merge opens a confirm dialog built only from client data; nothing has been
            // sent yet.
            string shown = GameSession.Do("click ButtonAutoHeCheng");
            // 5100001: 20 + 30, 5100003: 10 + 0; 5100002 (colour 3) is kept.
            Assert.Contains("Label text  \"[-]bless color 3【Attack Blessing】[-]angel eat 360angel eat 2\"", shown);
            // Cancelling the dialog must leave the one-key eat request unsent, which shows the
            // dialog comes before the request.
            GameSession.Do("click Image Button cancel");
            Assert.DoesNotContain("GM_BLESS_ONKEY_EAT", GameSession.Since(mark));
            GameSession.Do("click ui_ShengHen_ui/Camera/PanelBackground/ButtonClose");
        }

        /// <summary>
        /// Opens the achievements, checks done and undone progress, refuses the undone one's
        /// reward, takes the done one's, then lets a pushed completion update a tab and its badge.
        /// </summary>
        [Fact]
        public void Job54_AchievementsShowTheirProgressAndOnlyADoneOneIsRewarded()
        {
            int mark = GameSession.Mark;
            string shown = GameSession.FromHall("hall_28");
            Assert.Contains("GM_SUCCESS_RETURN", GameSession.WaitFor(mark, "GM_SUCCESS_RETURN"));
            // From the rules' reply: 10001 is done (10/10) with two Silver Pouches as its reward,
            // while 10002 stands at 3/20.
            Assert.Contains("item10001/info/name  \"Reach level 10\"", shown);
            Assert.Contains("item10001/info/progress_bar/proportion  \"10/10\"", shown);
            Assert.Contains("item10001/info/goodsinfo  \"[FFFF00]Silver Pouch:2\"", shown);
            Assert.Contains("item10002/info/progress_bar/proportion  \"3/20\"", shown);

            mark = GameSession.Mark;
            // The reward button of the undone 10002 gives the client's prompt Achievement 3, and
            // no reward request goes out.
            shown = GameSession.Do("click item10002/info/button_reward");
            Assert.Contains("prompt  \"Achievement 3\"", shown);
            Assert.DoesNotContain("GM_REWARD_REQUEST", GameSession.Since(mark));

            // The request names the role and the achievement. After the reply, 10001's reward
            // button is gone.
            shown = GameSession.Do("click item10001/info/button_reward");
            Assert.Contains("GM_RewardRequest {\"roleId\":5001,\"successId\":10001}", GameSession.WaitFor(mark, "GM_REWARD_RETURN"));
            Assert.DoesNotContain("item10001/info/button_reward", shown);

            // With nothing left to take on the level tab, its badge is not shown at all.
            Assert.DoesNotContain("Achieve_Level/showcount", shown);

            // Done now (pushed): full progress, and the level tab counts it.
            GameSession.Server.Send("GM_SUCCESS_COMPLETE GM_NotifySuccessComplete {\"successId\":10002}");
            // Switching away and back rebuilds the level tab, which now shows 10002 at its goal
            // and counts it in the badge.
            shown = GameSession.Do("click Achieve_normal", "click Achieve_Level");
            Assert.Contains("item10002/info/progress_bar/proportion  \"20/20\"", shown);
            Assert.Contains("Achieve_Level/showcount/count  \"1\"", shown);

            shown = GameSession.Do("click ui_scene_achievement_ui/Camera/Panel/Anchor/Button_close");
            Assert.DoesNotContain("ui_scene_achievement_ui", shown);
        }

        // A tab lists the achievements to take first, then the taken ones, then the rest, and its badge counts the
        // ones to take; progress past the goal shows as the goal.
        [Fact]
        public void AchievementsToTakeComeFirstAndAreCounted()
        {
            int mark = GameSession.Mark;
            GameSession.FromHall("hall_28");
            // The window is open before the pack below is pushed, so the pack replaces what it
            // shows.
            GameSession.WaitFor(mark, "GM_SUCCESS_RETURN");
            // 10003 at degree 5 and 10004 at degree 45, with getReward 0 and 1.
            GameSession.Server.Send("GM_SUCCESS_RETURN GM_SuccessInfoPack {\"roleId\":5001,\"sucInfo\":[{\"successId\":10003,\"successTime\":1700000000,\"getReward\":0,\"degree\":5},"
                + "{\"successId\":10004,\"successTime\":1700000000,\"getReward\":1,\"degree\":45}]}");
            // The wait lets the pushed pack land before the normal tab is rebuilt.
            string shown = GameSession.Do("wait 0.5", "click Achieve_normal");
            // Degree 45 on a goal of 30 shows as 30/30.
            Assert.Contains("item10004/info/progress_bar/proportion  \"30/30\"", shown);
            // 10004 sits at the top (y 0) and 10003 one row lower (y -140), 140 units apart.
            Assert.Equal(0f, Commands.Find("success_panel/table/item10004").transform.localPosition.y);
            Assert.Equal(-140f, Commands.Find("success_panel/table/item10003").transform.localPosition.y);
            // 10003 has no reward button, and the tab's badge counts one.
            Assert.DoesNotContain("item10003/info/button_reward", shown);
            Assert.Contains("Achieve_normal/showcount/count  \"1\"", shown);
            GameSession.Do("click ui_scene_achievement_ui/Camera/Panel/Anchor/Button_close");
        }

        /// <summary>
        /// Opens the titles, refuses wearing with nothing chosen, wears the first title, shows its
        /// dialog through the manager, then closes.
        /// </summary>
        [Fact]
        public void Job55_TitlesListTheOwnedOnesAndTheWornOneChanges()
        {
            int mark = GameSession.Mark;
            string shown = GameSession.FromHall("hall_40");
            Assert.Contains("GM_TITLE_RETURN", GameSession.WaitFor(mark, "GM_TITLE_RETURN"));
            Assert.Contains("table/item0/title_name  \"Newcomer\"", shown);
            Assert.Contains("table/item1/title_name  \"Adventurer\"", shown);
            // A value in hundredths of a per cent shows whole per cents.
            Assert.Contains("item1/detail_info/offset/label_value/label_info  \"enFightAttribute 7 +15%   \"", shown);

            mark = GameSession.Mark;
            // With no title chosen, the client prompts title 2 and no equip request goes out.
            shown = GameSession.Do("click right_panel/button_equip");
            Assert.Contains("prompt  \"title 2\"", shown);
            Assert.DoesNotContain("GM_EQUIP_TITLE_REQUEST", GameSession.Since(mark));

            // The chosen title's id, 5301, is sent in the userId field of a GM_RoleIdRequest. The
            // success prompt has the title's name set inside its text key.
            shown = GameSession.Do("click title_panel/table/item0", "click right_panel/button_equip");
            Assert.Contains("GM_RoleIdRequest {\"ip\":\"\",\"userId\":5301", GameSession.WaitFor(mark, "GM_EQUIP_TITLE_RETURN"));
            Assert.Contains("prompt  \"titNewcomerle_equipsuccess\"", shown);
            // The client's title manager now reports 5301 as worn.
            Assert.Equal(5301, TitleManager.GetInstance().GetCurrentEquipedTitle().title_id);

            // The worn title's dialog (Title_show_dialog) has no opener in the first commit: the manager's call opens it.
            Title_dialog_manager.Getinstance().ShowTitleDialog(TitleManager.GetInstance().GetCurrentEquipedTitle().title_id);
            // The wait lets the dialog build before its labels are read.
            shown = GameSession.Do("wait 0.5");
            Assert.Contains("DialogInfo/equipname  \"Newcomer\"", shown);
            Assert.Contains("InfoList/Info2/Label  \"Enter the city\"", shown);
            GameSession.Do("click DialogInfo/btn_exit");

            shown = GameSession.Do("click ui_scene_title_ui/Camera/Anchor/button_return");
            Assert.DoesNotContain("ui_scene_title", shown);
        }

        // Wearing is refused for a title not owned and for the one already worn.
        [Fact]
        public void TitlesNotOwnedOrAlreadyWornAreNotSent()
        {
            // The window opens normally before the pushed title pack below replaces its data.
            int mark = GameSession.Mark;
            GameSession.FromHall("hall_40");
            GameSession.WaitFor(mark, "GM_TITLE_RETURN");
            // The role owns 5301 and 5302, with 5302 worn.
            GameSession.Server.Send("GM_TITLE_RETURN GM_TitleInfoPack {\"roleId\":5001,\"equipId\":5302,\"titleId\":[5301,5302]}");
            GameSession.Do("wait 0.5");
            mark = GameSession.Mark;
            // The second title of the first tab is refused with prompt title 3.
            string shown = GameSession.Do("click title_panel/table/item1", "click right_panel/button_equip");
            Assert.Contains("prompt  \"title 3\"", shown);

            // Menu tab 1 lists Champion first; wearing it is refused with prompt title 0.
            shown = GameSession.Do("click menu_panel/table/1", "click title_panel/table/item0", "click right_panel/button_equip");
            Assert.Contains("table/item0/title_name  \"Champion\"", shown);
            Assert.Contains("prompt  \"title 0\"", shown);
            // Neither refusal sent an equip request; the mark covers both.
            Assert.DoesNotContain("GM_EQUIP_TITLE_REQUEST", GameSession.Since(mark));
            GameSession.Do("click ui_scene_title_ui/Camera/Anchor/button_return");
        }

        /// <summary>
        /// Opens the ranks on the power list, switches to the level and union lists, then opens a
        /// player's profile from a power entry.
        /// </summary>
        [Fact]
        public void Job56_RankListsAskForEachKindAndAnEntryOpensThePlayersProfile()
        {
            int mark = GameSession.Mark;
            string shown = GameSession.FromHall("hall_32");
            // Opening asks for rank type 0 with the role's id; the reply fills the role's own
            // place (3) and the rows.
            Assert.Contains("GM_RequestRank {\"m_RoleID\":5001,\"m_RankType\":0}", GameSession.WaitFor(mark, "GM_REQUEST_RANKLIST_RETURN"));
            Assert.Contains("Anchor/myrank  \"3\"", shown);
            Assert.Contains("itemlist/item0/lb2  \"Aria\"", shown);
            Assert.Contains("itemlist/item1/lb5  \"87000\"", shown);
            Assert.Contains("itemlist/item2/job  \"professional 0\"", shown);

            mark = GameSession.Mark;
            // The level checkbox asks again, with rank type 1.
            GameSession.Do("click Checkbox_level");
            Assert.Contains("GM_RequestRank {\"m_RoleID\":5001,\"m_RankType\":1}", GameSession.WaitFor(mark, "GM_REQUEST_RANKLIST_RETURN"));

            mark = GameSession.Mark;
            // The union list uses a different reply (GM_RETURN_GANGRANK); its rows show union
            // names, and the role's own place reads no rank.
            shown = GameSession.Do("click Checkbox_union");
            Assert.Contains("GM_RETURN_GANGRANK", GameSession.WaitFor(mark, "GM_RETURN_GANGRANK"));
            Assert.Contains("itemlist/item0/lb2  \"Iron Wolves\"", shown);
            Assert.Contains("itemlist/item1/lb4  \"12\"", shown);
            Assert.Contains("Anchor/myrank  \"no rank\"", shown);

            // Back on the power list, the first row's check button opens the profile window for
            // player 6001.
            GameSession.Do("click Checkbox_power", "click itemlist/item0/check");
            Assert.Equal(6001, ViewProfileManager.GetInstance().GetPlayerID());
            Assert.NotNull(GameObject.Find("ui_scene_view_profile_view_playerinfo_ui"));
            // The profile is closed through its manager, which leaves the rank window on top for
            // its own close button.
            ViewProfileManager.GetInstance().CloseWindow();

            shown = GameSession.Do("click ui_scene_rank_ui/Camera/Panel/Anchor/Button_close");
            Assert.DoesNotContain("ui_scene_rank_ui", shown);
        }

        // The first three show their medal instead of the place; the role's own row is drawn in gold.
        [Fact]
        public void RankRowsHideTheTopThreePlacesAndMarkTheOwnRow()
        {
            // The window is open before the pushed level list below replaces its rows.
            int mark = GameSession.Mark;
            GameSession.FromHall("hall_32");
            GameSession.WaitFor(mark, "GM_REQUEST_RANKLIST_RETURN");
            // Four rows in places 1 to 4, with the role itself (5001) in the fourth and its own
            // place given as 4.
            GameSession.Server.Send("GM_REQUEST_RANKLIST_RETURN GM_RankListReturn {\"m_RankType\":1,\"m_SelfInfo\":{\"m_roleID\":5001,\"m_place\":4},\"m_RankInfo\":["
                + "{\"m_roleID\":6001,\"m_roleName\":\"Aria\",\"m_level\":45,\"m_place\":1},{\"m_roleID\":6002,\"m_roleName\":\"Borin\",\"m_level\":40,\"m_place\":2},"
                + "{\"m_roleID\":6003,\"m_roleName\":\"Cyra\",\"m_level\":30,\"m_place\":3},{\"m_roleID\":5001,\"m_roleName\":\"Tester\",\"m_level\":1,\"m_place\":4}]}");
            string shown = GameSession.Do("wait 0.5");
            // Place 3 has no place label, while place 4 shows its number.
            Assert.DoesNotContain("itemlist/item2/lb1", shown);
            Assert.Contains("itemlist/item3/lb1  \"4\"", shown);
            // The third row shows its medal sprite, named top3, instead of the number.
            Assert.Equal("top3", Commands.Find("itemlist/item2/top3").GetComponent<UISprite>().spriteName);
            // The role's own row is drawn in gold, RGB 255, 206, 2; a stranger's row is not.
            Assert.Equal(new Color(1f, 206f / 255f, 2f / 255f, 1f), Part<UILabel>("itemlist/item3/lb2").color);
            Assert.NotEqual(new Color(1f, 206f / 255f, 2f / 255f, 1f), Part<UILabel>("itemlist/item1/lb2").color);
            GameSession.Do("click ui_scene_rank_ui/Camera/Panel/Anchor/Button_close");
        }

        [Fact]
        public void Job57_FirstChargeGiftIsTakenOnceTheServerSaysTheRoleHasCharged()
        {
            // Never charged (the start-up reply): the window shows the gift and its button asks for it, which the
            // server does not grant.
            int mark = GameSession.Mark;
            // The start-up reply says the role has never charged (firstchargedata 0); the window
            // still lists the gift.
            string shown = GameSession.Do("click zfirst_charge_btn");
            Assert.Contains("\"firstchargedata\":0", GameSession.WaitFor(mark, "GM_RETURN_CHARGE_INFO"));
            Assert.Contains("items/item1/Label1  \"color 3Gold Chest\"", shown);
            Assert.Contains("items/item2/Label1  \"color 1Silver Pouch×3\"", shown);

            mark = GameSession.Mark;
            // The button still asks for the gift, object 7101. No reply is expected, so WaitFor is
            // keyed on the request's own text.
            GameSession.Do("click Body/Button");
            Assert.Contains("GM_RequestGetReward {\"type\":0,\"whichone\":0,\"objectid\":7101}", GameSession.WaitFor(mark, "\"objectid\":7101}"));
            // A full second passes with no grant reply, and the awarded mark never appears.
            GameSession.Do("wait 1");
            Assert.DoesNotContain("GM_RETURN_GETREWARD", GameSession.Since(mark));
            Assert.Null(Commands.Find("items/item1/Sprite (awarded_text)"));
            GameSession.Do("click ui_scene_active_firstCharge/Camera/Anchor/Button_close");

            // Paid: the server says so (the rules' send line), then grants the take.
            mark = GameSession.Mark;
            // Reopening asks again, and the start-up reply comes first; the rules' send line then
            // reports the charge.
            GameSession.Do("click zfirst_charge_btn");
            GameSession.WaitFor(mark, "GM_RETURN_CHARGE_INFO");
            SendFromRules("GM_RETURN_CHARGE_INFO");
            mark = GameSession.Mark;
            // The wait lets the charge reply reach the window before the button is pressed.
            GameSession.Do("wait 0.5", "click Body/Button");
            Assert.Contains("GM_RequestGetReward {\"type\":0,\"whichone\":0,\"objectid\":7101}", GameSession.WaitFor(mark, "\"objectid\":7101}"));
            // The rules' grant reply is what switches the button off and shows the awarded marks.
            SendFromRules("GM_RETURN_GETREWARD");
            GameSession.Do("wait 0.5");
            // Taken: the button no longer takes a touch and the rewards show their mark.
            Assert.False(Part<BoxCollider>("ui_scene_active_firstCharge/Camera/Anchor/Body/Button").enabled);
            Assert.True(Commands.Find("items/item1/Sprite (awarded_text)").activeSelf);

            shown = GameSession.Do("click ui_scene_active_firstCharge/Camera/Anchor/Button_close");
            Assert.DoesNotContain("ui_scene_active_firstCharge", shown);
        }

        [Fact]
        public void Job57_OnlineRewardIsTakenWhenItsTimeIsUpAndNotBefore()
        {
            // The push comes before the window opens, so the window starts from 600 seconds.
            GameSession.Server.Send("GM_GET_ONLINE_DATE_RETURN GM_OnlineData {\"lefttime\":600}");
            string shown = GameSession.Do("click welfare_btn", "wait 0.5");
            Assert.Contains("center/Panel (goods)/scroll/1/1/Label", shown);
            // Only the prefix 09:5 is checked, because the clock has already ticked below 10:00 by
            // the time of the dump.
            Assert.Contains("center/Panel/Label  \"09:5", shown);

            int mark = GameSession.Mark;
            // Before the time is up, the lever sends no reward request.
            GameSession.Do("click center/Panel/joystick1");
            Assert.DoesNotContain("GM_GET_ONLINE_REWARD", GameSession.Since(mark));

            // lefttime 0 makes the reward due at once.
            GameSession.Server.Send("GM_GET_ONLINE_DATE_RETURN GM_OnlineData {\"lefttime\":0}");
            shown = GameSession.Do("wait 0.5");
            Assert.Contains("center/Panel/Label  \"now receive reward\"", shown);

            mark = GameSession.Mark;
            // Taking the reward starts the next wait, shown as 19:59.
            shown = GameSession.Do("click center/Panel/joystick1");
            Assert.Contains("GM_GET_ONLINE_REWARD_RETURN", GameSession.WaitFor(mark, "GM_GET_ONLINE_REWARD_RETURN"));
            Assert.Contains("center/Panel/Label  \"19:59\"", shown);

            shown = GameSession.Do("click ui_scene_active_onlineReward/Camera/Panel/Button_close");
            Assert.DoesNotContain("ui_scene_active_onlineReward", shown);
        }

        // The online time counts down on the client (minutes:seconds), and at zero the reward is due without the
        // server: the main screen's button and the lever say so.
        [Fact]
        public void OnlineTimeCountsDownToADueReward()
        {
            // From 62 seconds, the main screen's button shows 01:01 within a second; the client
            // counts down without the server.
            GameSession.Server.Send("GM_GET_ONLINE_DATE_RETURN GM_OnlineData {\"lefttime\":62}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("welfare_btn/Label  \"01:01\""), 1));
            GameSession.Do("click welfare_btn", "wait 0.5");

            // From 2 seconds, the window's label passes 00:01 and then reaches zero within 3, with
            // no message from the server.
            GameSession.Server.Send("GM_GET_ONLINE_DATE_RETURN GM_OnlineData {\"lefttime\":2}");
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("center/Panel/Label  \"00:01\""), 1));
            Assert.True(TestSetup.RunUntil(() => Commands.Run("screen").Contains("center/Panel/Label  \"now receive reward\""), 3));
            // At zero the main screen's button reads can receive.
            Assert.Contains("welfare_btn/Label  \"can receive\"", Commands.Run("screen"));

            // The time is set back to 600 before the window is closed.
            GameSession.Server.Send("GM_GET_ONLINE_DATE_RETURN GM_OnlineData {\"lefttime\":600}");
            GameSession.Do("click ui_scene_active_onlineReward/Camera/Panel/Button_close");
        }

        [Fact]
        public void Job57_SevenDayRewardOfTodayIsTaken()
        {
            int mark = GameSession.Mark;
            // Opening requests and receives the seven-day data; the rows show each day's reward
            // and count.
            string shown = GameSession.FromHall("hall_21");
            Assert.Contains("GM_SEVEN_SURPRISE_RETURN", GameSession.WaitFor(mark, "GM_SEVEN_SURPRISE_RETURN"));
            Assert.Contains("SPList_1/Label  \"[EEBB55]Silver Pouch\"", shown);
            Assert.Contains("SPList_6/Panel2/lab_6  \"X6\"", shown);
            Assert.Contains("SPList_7/Label  \"[EEBB55]Gold Chest\"", shown);
            // Day 1's taken mark is on, and day 2's is off.
            Assert.True(Part<UISprite>("SPList_1/Pane3/GetOk").enabled);
            Assert.False(Part<UISprite>("SPList_2/Pane3/GetOk").enabled);

            mark = GameSession.Mark;
            // The draw request names day 2 in its userId field, and after the reply day 2's mark
            // shows.
            GameSession.Do("click Anchor/DrawButton");
            Assert.Contains("\"userId\":2", GameSession.WaitFor(mark, "GM_SEVEN_SURPRISE_REWARD_RETURN"));
            Assert.True(Part<UISprite>("SPList_2/Pane3/GetOk").enabled);

            shown = GameSession.Do("click ui_scene_active_Surprise/Camera/Anchor/Button_close");
            Assert.DoesNotContain("ui_scene_active_Surprise", shown);
        }

        [Fact]
        public void Job57_WelfareHolidayGiftIsTakenOnceAndTheFlashSaleBought()
        {
            int mark = GameSession.Mark;
            // The menu asks for activity class 1 and then for activity 203's data; the wait lets
            // both replies build the window.
            string shown = GameSession.Do("click right_menu_2", "wait 0.5");
            Assert.Contains("GM_OtherActivityClass {\"activityclass\":1}", GameSession.WaitFor(mark, "SM_GB_ACTIVITYS_DATA_TO_CLIENT"));
            Assert.Contains("GM_OtherActivity {\"activityid\":203", GameSession.WaitFor(mark, "SM_GB_DATA_TO_CLIENT"));
            Assert.Contains("ActiveList/grid/405", shown);
            Assert.Contains("right/203/top/active/Label2  \"Holiday gift for every hero\"", shown);
            // Reward 5200001 appears by its type id, with count 5, alongside the activity's time
            // label.
            Assert.Contains("right/203/Panel/listView/5200001/Label  \"5\"", shown);
            Assert.Contains("right/203/Date/Label (time)", shown);

            mark = GameSession.Mark;
            // The receive request carries type 102 and the gift's id 7301; the rules' grant reply
            // follows.
            GameSession.Do("click right/203/Button (receive)");
            Assert.Contains("GM_RequestGetReward {\"type\":102,\"whichone\":0,\"objectid\":7301}", GameSession.WaitFor(mark, "\"objectid\":7301}"));
            SendFromRules("GM_RETURN_GETREWARD");

            // Taken: the button's collider is off (Active_Level.SetSprite), so a second click does not reach it.
            mark = GameSession.Mark;
            GameSession.Do("wait 0.5");
            // Commands.Run answers refused when a click cannot reach its target.
            Assert.StartsWith("refused", Commands.Run("click right/203/Button (receive)"));
            GameSession.Do("wait 0.5");
            Assert.DoesNotContain("GM_REQUEST_GETREWARD", GameSession.Since(mark));

            // A new gift with three rewards: each shows by its type id.
            GameSession.Server.Send("SM_GB_DATA_TO_CLIENT GM_GiftBag {\"playerid\":5001,\"activityid\":203,\"count\":1,\"baginfos\":[{\"giftbagid\":7302,\"flag\":1,"
                + "\"objs\":[{\"objid\":5200001,\"count\":7},{\"objid\":5200002,\"count\":1},{\"objid\":5200003,\"count\":4}]}]}");
            shown = GameSession.Do("wait 0.5");
            Assert.Contains("right/203/Panel/listView/5200001/Label  \"7\"", shown);
            Assert.Contains("right/203/Panel/listView/5200002", shown);
            Assert.Contains("right/203/Panel/listView/5200003/Label  \"4\"", shown);

            // The flash sale entry 405 is opened; WaitFor reuses the last mark, taken before the
            // second receive click.
            shown = GameSession.Do("click ActiveList/grid/405");
            Assert.Contains("GM_FLASH_SALE_RETURN", GameSession.WaitFor(mark, "GM_FLASH_SALE_RETURN"));
            // The sale shows item 5200002 at 200 and a total of 250.
            Assert.Contains("right/405/5200002/price2/Label2  \"200\"", shown);
            Assert.Contains("right/405/totalPrice/Label2  \"250\"", shown);

            mark = GameSession.Mark;
            // After buying, a success prompt shows and the sale's entry leaves the activity list.
            shown = GameSession.Do("click right/405/bk/Button");
            Assert.Contains("GM_FLASH_BUY_RETURN", GameSession.WaitFor(mark, "GM_FLASH_BUY_RETURN"));
            Assert.Contains("prompt  \"receive success\"", shown);
            Assert.DoesNotContain("ActiveList/grid/405", shown);

            // Closing the activity window leaves no window from these tests open.
            shown = GameSession.Do("click ui_scene_active_ui/Camera/Panel/Button_close");
            Assert.DoesNotContain("ui_scene_active_ui", shown);
        }
    }
}
