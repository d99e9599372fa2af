using System;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // Shops and payment (rules/shops.rules): the auction house, the mall, the NPC shops, recharge, VIP and the VIP
    // vending machine, each opened as the player opens it in the city.
    [Collection("City")]
    public class ShopTests
    {
        static string Do(params string[] steps)
        {
            return GameSession.Do(steps);
        }

        // The role's money as the server sets it (property 15 of the long change notify).
        static void SetMoney(long money)
        {
            GameSession.Server.Send("GM_NOTIFY_CHANGE_LONG64 GM_CommonLONG64ChangeNotify {\"property\":15,\"value\":" + money + "}");
            Assert.True(TestSetup.RunUntil(() => FTPlayerLocal.roleInfo.m_money == money, 5), "money not set");
        }

        static bool Shown(string path)
        {
            return Commands.Find(path) != null;
        }

        [Fact]
        public void AuctionHouse_ListsTheLotsOfAKind_RefusesTooLittleMoney_AndBuysALot()
        {
            int mark = GameSession.Mark;
            UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_AUCTION);
            string log = GameSession.WaitFor(mark, "GM_AUCTION_QUERY_PAGE_RETURN");
            Assert.Contains("GM_AuctionQueryKinds {\"kinds\":[60]", log);
            Assert.Contains("GM_AcutionQueryPage {\"page\":1", log);
            string screen = Do("wait 0.5");
            Assert.Contains("00000000/Table/0/Label2  \"num : 2\"", screen);
            Assert.Contains("00000000/Table/1/currency/Label  \"300\"", screen);

            // With no money the game itself refuses: the shortfall dialog, and nothing is sent.
            SetMoney(0);
            mark = GameSession.Mark;
            screen = Do("click 00000000/Table/0/Button (buy)");
            Assert.Contains("auction no more gold", screen);
            Do("click Image Button cancel");
            Assert.DoesNotContain("GM_AUCTION_BUY", GameSession.Since(mark));

            SetMoney(1000);
            screen = Do("click 00000000/Table/0/Button (buy)");
            Assert.Contains("buy goods inform", screen);
            log = Do("click buy/dialog/Button (sure)");
            log = GameSession.WaitFor(mark, "GM_AUCTION_BUY_RETURN");
            Assert.Contains("GM_AuctionBuy {\"saler\":5009,\"gmid\":7001,\"count\":2}", log);
            screen = Do("wait 0.5");
            Assert.False(Shown("00000000/Table/0/Label2"), "the bought lot is still listed:\n" + screen);
            Assert.True(Shown("00000000/Table/1/Label2"));

            SetMoney(0);
            mark = GameSession.Mark;
            Do("click Button (close)");
            Assert.Contains("GM_ACUTION_EXIT", GameSession.WaitFor(mark, "GM_ACUTION_EXIT"));
            Assert.False(Shown("ui_scene_auction_ui"));
        }

        [Fact]
        public void Mall_ListsTheHotGoods_BuysTheChosenCount_AndShowsTheNewGold()
        {
            SetMoney(1000);
            int mark = GameSession.Mark;
            UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_MARKET);
            string log = GameSession.WaitFor(mark, "GM_REQUEST_SHOPLIST_RETURN");
            Assert.Contains("GM_RequestList {\"m_roleid\":5001,\"m_kindID\":12,\"m_start\":0,\"m_listcount\":20}", log);
            string screen = Do("wait 0.5");
            Assert.Contains("Health Potion\"", screen);
            Assert.Contains("0000000001/money/Label  \"150\"", screen);
            Assert.Contains("money/gold  \"1000\"", screen);

            // The count dialog: the count never goes below 1; each step right adds one and the total follows.
            screen = Do("click 0000000000/101", "click Button (left)");
            Assert.Contains("goods/num  \"1\"", screen);
            screen = Do("click Button (right)");
            Assert.Contains("goods/num  \"2\"", screen);
            Assert.Contains("goods/sum_price  \"120\"", screen);
            mark = GameSession.Mark;
            Do("click Image Button ok");
            log = GameSession.WaitFor(mark, "GM_PACK_NOTIFY");
            Assert.Contains("GM_Buy {\"m_roleID\":5001,\"m_buy\":[{\"exchangeobject\":0,\"id\":101,\"mount\":2,\"kindid\":12", log);
            screen = Do("wait 0.5");
            Assert.Contains("money/gold  \"880\"", screen);

            // Another tab shows its own goods.
            screen = Do("click kind_10");
            Assert.Contains("Town Scroll\"", screen);
            Assert.DoesNotContain("Health Potion\"", screen);

            Do("click return");
            Assert.False(Shown("ui_scene_shopmall_ui"));
            SetMoney(0);
        }
    }
}
