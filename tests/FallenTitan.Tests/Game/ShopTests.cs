using System;
using System.IO;
using System.Linq;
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

        // The material bag's last grid and what it holds (GMObject fields, or null), read from the game's bag manager
        // (an internal class) so that a test that lends the grid can put it back.
        static string LastMaterialGrid(out int grid)
        {
            Type managerType = typeof(UIMain).Assembly.GetType("PlayerBagManager");
            object manager = managerType.GetMethod("getInstance").Invoke(null, null);
            object bag = managerType.GetMethod("getBagByType").Invoke(manager, new object[] { BagType.BT_Material });
            grid = (int)(uint)bag.GetType().GetProperty("GridCount").GetValue(bag) - 1;
            object held = bag.GetType().GetMethod("getGridByIndex").Invoke(bag, new object[] { grid });
            if (held == null)
            {
                return null;
            }
            Type t = held.GetType();
            return "\"m_GMID\":" + t.GetProperty("GMID").GetValue(held) + ",\"m_TypeID\":" + t.GetProperty("ObjetType").GetValue(held) +
                ",\"m_Count\":" + t.GetProperty("Count").GetValue(held);
        }

        // The auction house: the main screen's hall button, then its auction entry.
        static void OpenAuction()
        {
            Do("click right_menu_1", "click hall_31");
            Assert.True(TestSetup.RunUntil(() => Shown("ui_scene_auction_ui/Camera/Panel/Button (close)"), 5), "no auction window");
        }

        static bool Shown(string path)
        {
            return Commands.Find(path) != null;
        }

        // The equipment page's first grid, where the login's bags hold the Iron Sword that the NPC shop's rule sells.
        const string Sword = "Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/dragobject 0";

        [Fact]
        public void AuctionHouse_ListsTheLotsOfAKind_RefusesTooLittleMoney_AndBuysALot()
        {
            int mark = GameSession.Mark;
            OpenAuction();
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

        // A bought lot leaves the other lots of its page where they were: the next lot is still bought.
        [Fact]
        public void AuctionHouse_AfterALotIsBought_TheNextLotOfThePageIsBought()
        {
            int mark = GameSession.Mark;
            OpenAuction();
            GameSession.WaitFor(mark, "GM_AUCTION_QUERY_PAGE_RETURN");
            SetMoney(1000);
            Do("wait 0.5", "click 00000000/Table/0/Button (buy)", "click buy/dialog/Button (sure)");
            GameSession.WaitFor(mark, "GM_AUCTION_BUY_RETURN");
            mark = GameSession.Mark;
            Assert.Contains("buy goods inform", Do("wait 0.5", "click 00000000/Table/1/Button (buy)"));
            Do("click buy/dialog/Button (sure)");
            Assert.Contains("GM_AuctionBuy {\"saler\":5009,\"gmid\":7002,\"count\":1}", GameSession.WaitFor(mark, "GM_AUCTION_BUY_RETURN"));
            SetMoney(0);
            Do("click Button (close)");
        }

        [Fact]
        public void AuctionHouse_ListsTheRolesLots_PutsABagItemUpForSale_AndTakesALotBack()
        {
            // A skill book in the material bag's last grid (pack 11), as the server puts it there.
            int grid;
            string held = LastMaterialGrid(out grid);
            string place = ",\"m_PackID\":11,\"m_Grid\":" + grid;
            GameSession.Server.Send("GM_PACK_NOTIFY GMObject {\"m_GMID\":8001,\"m_TypeID\":4000001,\"m_Count\":5" + place + "}");
            OpenAuction();
            int mark = GameSession.Mark;
            Do("click Checkbox (ground)");
            GameSession.WaitFor(mark, "GM_AUCTION_REQUEST_MINE_RETURN");
            string screen = Do("wait 0.5");
            Assert.Contains("Table/0/Label2  \"num : 3\"", screen);
            Assert.Contains("Table/1/currency/Label  \"250\"", screen);

            // Nothing chosen: the game's own prompt, nothing sent.
            mark = GameSession.Mark;
            Do("click Button (sale)");
            Assert.DoesNotContain("GM_AUCTION_SALE", GameSession.Since(mark));

            // The chooser lists the book with its stack; two of the five are chosen.
            screen = Do("click Button (put in)", "wait 0.5");
            Assert.Contains("table/0/Label3  \"num : 5\"", screen);
            screen = Do("click offset/table/0", "click table/0/count/Button (add)");
            Assert.Contains("Label (num)  \"5/5\"", screen);
            Assert.Contains("count/Label  \"2\"", screen);
            Do("click ui_scene_auction_saleUi/Camera/Panel/Button");
            Assert.False(Shown("ui_scene_auction_saleUi"));

            // A price of 0 is refused by the game; a price of 40 opens the confirmation, and the sale goes out.
            Do("type Input (price) 0", "click Button (sale)");
            Assert.False(Shown("ground/dialog/Label"));
            Assert.DoesNotContain("GM_AUCTION_SALE", GameSession.Since(mark));
            screen = Do("type Input (price) 40", "click Button (sale)");
            Assert.Contains("ground/dialog/Label  \"sure sale good\"", screen);
            // 48 hours only for a VIP: the role is none, and the finger does not reach the switched-off checkbox.
            Assert.StartsWith("refused", Commands.Run("click ground/dialog/Checkbox2"));
            Do("click ground/dialog/Button (sure)");
            string log = GameSession.WaitFor(mark, "GM_AUCTION_SALE_MULTI_RETURN");
            Assert.Contains("GM_AuctionSaleMulti {\"type\":4000001,\"count\":2,\"cost\":40,\"duration\":86400}", log);

            mark = GameSession.Mark;
            Do("click Table/0/Button (sold out)");
            log = GameSession.WaitFor(mark, "GM_AUCTION_CANCEL_SALE_RETURN");
            Assert.Contains("GM_AuctionCancelSale {\"gmid\":7101}", log);

            Do("click Button (close)");
            Assert.False(Shown("ui_scene_auction_ui"));
            GameSession.Server.Send("GM_PACK_NOTIFY GMObject {" + (held ?? "\"m_GMID\":8001,\"m_TypeID\":4000001,\"m_Count\":0") + place + "}");
        }

        // A lot already due when the list arrives shows as due; the window does not ask for the list again and again.
        [Fact]
        public void AuctionHouse_ALotAlreadyDueIsNotAskedForAgain()
        {
            OpenAuction();
            int mark = GameSession.Mark;
            Do("click Checkbox (ground)");
            GameSession.WaitFor(mark, "GM_AUCTION_REQUEST_MINE_RETURN");
            GameSession.Server.Send("GM_AUCTION_REQUEST_MINE_RETURN GM_AuctionQueryMineResult {\"result\":0,\"items\":[{\"gmid\":7101,\"type\":4000001,\"kind\":60,\"cost\":90,\"count\":3,\"duetime\":1000}]}");
            mark = GameSession.Mark;
            Do("wait 1.5");
            Assert.DoesNotContain("<- GM_AUCTION_REQUEST_MINE (", GameSession.Since(mark));
            Do("click Button (close)");
        }

        [Fact]
        public void Mall_ListsTheHotGoods_BuysTheChosenCount_AndShowsTheNewGold()
        {
            SetMoney(1000);
            Do("click right_menu_3");
            // The model keeps a kind's goods: the first showing of the hot kind in this game asked for them.
            Assert.True(TestSetup.RunUntil(() => Shown("table/0000000001/102"), 5), "no hot goods");
            Assert.Contains("GM_RequestList {\"m_roleid\":5001,\"m_kindID\":12,\"m_start\":0,\"m_listcount\":20}", GameSession.Since(0));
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
            int mark = GameSession.Mark;
            Do("click Image Button ok");
            string log = GameSession.WaitFor(mark, "GM_PACK_NOTIFY");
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

        [Fact]
        public void MallCountDialog_PaysWithBoundGoldFirstAndGoldForTheRest()
        {
            SetMoney(1000);
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":17,\"value\":100}");
            Assert.True(TestSetup.RunUntil(() => FTPlayerLocal.roleInfo.m_score == 100, 5));
            Do("click right_menu_3");
            Assert.True(TestSetup.RunUntil(() => Shown("table/0000000001/102"), 5));

            // Goods 102 (not bound-only) cost 150: 100 of bound gold, 50 of gold; two cost 300: 100 and 200.
            string screen = Do("click 0000000001/102");
            Assert.Contains("binding/Label  \"100\"", screen);
            Assert.Contains("gold/Label  \"50\"", screen);
            screen = Do("click Button (right)");
            Assert.Contains("goods/sum_price  \"300\"", screen);
            Assert.Contains("binding/Label  \"100\"", screen);
            Assert.Contains("gold/Label  \"200\"", screen);

            int mark = GameSession.Mark;
            Do("click Image Button cancel", "click return");
            Assert.DoesNotContain("GM_REQUEST_BUY", GameSession.Since(mark));
            Assert.False(Shown("ui_scene_shopmall_ui"));
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":17,\"value\":0}");
            SetMoney(0);
        }

        [Fact]
        public void NpcShopResults_ShowTheirOwnRefusals()
        {
            // The server refuses a purchase for want of gold (NPC_Result 11), a sale for want of the item
            // (ModuleResult 6): prompts; a purchase into a full bag (ModuleResult 3): a dialog.
            GameSession.Server.Send("SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT GM_NpcShopReturn {\"m_result\":11}");
            Assert.True(TestSetup.RunUntil(() => Do().Contains("prompt  \"NPC_Result.NPC_NO_Gold\""), 5));
            GameSession.Server.Send("SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT GM_NpcShopReturn {\"m_result\":6}");
            Assert.True(TestSetup.RunUntil(() => Do().Contains("prompt  \"ModuleResult.E_NOENOUGH_OBJ\""), 5));
            GameSession.Server.Send("SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT GM_NpcShopReturn {\"m_result\":3}");
            Assert.True(TestSetup.RunUntil(() => Do().Contains("npc_shop_buy_result 12"), 5));
            Do("click Image Button ok");
            Assert.DoesNotContain("npc_shop_buy_result 12", Do());
        }

        [Fact]
        public void MallVipTab_ShowsTheRolesVipLevelAndTheWayToTheNext_AndEachLevelsDescription()
        {
            Do("click right_menu_3");
            // The hot goods first (asked, or shown from what the model keeps).
            Assert.True(TestSetup.RunUntil(() => Shown("table/0000000000/name"), 5));
            int mark = GameSession.Mark;
            Do("click kind_7");
            GameSession.WaitFor(mark, "GM_REQUEST_PLAYERVIP_RETURN");
            string screen = Do("wait 0.5");
            // Level 0 with 60 exp: level 1 takes 100 (type_vip), so 40 to go.
            Assert.Contains("vip/right/bar/text  \"60/100\"", screen);
            Assert.Contains("vip/right/inform/1/2 text  \"VIP_text1[D59B04]40[-]\"", screen);
            Assert.Contains("vip/left/text/text  \"VIP_1\"", screen);
            screen = Do("click vip/left/list/table/3");
            Assert.Contains("vip/left/text/text  \"VIP_3\"", screen);
            Do("click return");
            Assert.False(Shown("ui_scene_shopmall_ui"));
        }

        [Fact]
        public void Recharge_IsSwitchedOff_AndAPaymentOrderPaysNothingUntilTheServerSays()
        {
            // EffectFilter.hasRecharge is false: the auction's "too little gold" dialog takes the player on to
            // recharge, which only prompts; no recharge window opens and the auction stays.
            SetMoney(0);
            OpenAuction();
            Assert.True(TestSetup.RunUntil(() => Shown("00000000/Table/0/Button (buy)"), 5));
            int mark = GameSession.Mark;
            string screen = Do("click 00000000/Table/0/Button (buy)", "click Image Button ok");
            Assert.Contains("prompt  \"no recharge\"", screen);
            Assert.False(Shown("ui_scene_shopmall_recharge"));
            Do("click Button (close)");
            Assert.False(Shown("ui_scene_auction_ui"));

            // The order as a pack button makes it: 60 diamonds, twice. Even with large orders allowed, this
            // platform is no app store, so the order goes out at once, and its return opens the platform's payment.
            GameSession.Server.Send("GM_RECHARGE_BUTTON_NOTIFY GM_Result {\"m_Result\":1,\"userData\":\"\"}");
            Do("wait 0.5");
            RechargeModel model = (RechargeModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Recharge);
            model.DealChargeOrder(new chargeOrder { m_Cost = 6, m_Gettted = 60, m_count = 2 });
            string log = GameSession.WaitFor(mark, "GM_CREATE_PAYMENT_RETURN");
            Assert.Matches("GM_CreatePayment \\{\"orderid\":\"[0-9a-f-]{36}\",\"platform\":[0-9]+,\"channel\":\"win32\",\"appid\":123456,\"gold\":120,\"roleid\":5001", log);
            Do("wait 0.5");
            Assert.False(Shown("ui_scene_shopmall_rechargeOrder"));
            Assert.Equal(0, FTPlayerLocal.roleInfo.m_money);

            // The diamonds change when the server says so.
            SetMoney(120);
            SetMoney(0);
        }

        [Fact]
        public void VipVendingMachine_ShowsItsGoodsAndRecord_RefusesANonVip_AndSpinsForAVip()
        {
            int mark = GameSession.Mark;
            Do("tap 1105017");
            GameSession.WaitFor(mark, "GM_OPEN_VIPVENDOR_RETURN");
            string screen = Do("wait 0.5");
            Assert.Contains("rest/Label  \"vip_machine 1  3\"", screen);
            Assert.Contains("table/item0/record  \"Fire Book * 1\"", screen);
            Assert.Contains("table/item1/record  \"Health Potion * 2\"", screen);

            // Not a VIP: the game's own prompt, and no spin is asked for.
            mark = GameSession.Mark;
            screen = Do("click button_start");
            Assert.Contains("prompt  \"vip_machine 3\"", screen);
            Assert.DoesNotContain("GM_USE_VIPVENDOR_REQUEST", GameSession.Since(mark));

            // The server says the role is a VIP (the same goods): a spin is asked for, and the tries left drop by one.
            GameSession.Server.Send("GM_OPEN_VIPVENDOR_RETURN GM_VIPVendorOpen {\"isVIP\":1,\"coin\":3,\"record_count\":0,\"record\":[],\"object\":[{\"objectid\":4000003,\"count\":2},{\"objectid\":4000004,\"count\":3}," +
                "{\"objectid\":4000001,\"count\":1},{\"objectid\":4000005,\"count\":1}]}");
            Do("wait 0.5");
            Do("click button_start");
            GameSession.WaitFor(mark, "GM_USE_VIPVENDOR_RETURN");
            screen = Do("wait 0.5");
            Assert.Contains("rest/Label  \"vip_machine 1  2\"", screen);
            Assert.Contains("prompt  \"vip_machine_tips 1\"", screen);

            Do("click button_return");
            Assert.False(Shown("ui_scene_vip_machine_ui"));
        }

        [Fact]
        public void NpcShop_ListsTheGoodsByTab_BuysTheChosenCount_AndBuysBackASoldItem()
        {
            // The grocer's dialog: its store button opens the bag and the grocer's shop (type_npcshop: shop type 1).
            ItemTests.ResetBags();
            int mark = GameSession.Mark;
            Do("tap 1105012");
            Assert.True(TestSetup.RunUntil(() => Shown("Panel-Store-btn/btn-weapon"), 5), "no dialog");
            Do("click btn-weapon");
            string log = GameSession.WaitFor(mark, "SM_SEND_NPC_OBJECTLIST_DATA_TO_CLIENT");
            Assert.Contains("GM_NpcShopOLRequest {\"npcid\":1105012,\"shoptype\":1}", log);
            string screen = Do("wait 0.5");
            Assert.Contains("item0/label_name  \"[FFFFFF]Health Potion[-]\"", screen);
            Assert.Contains("item1/label_price  \"12\"", screen);
            Assert.True(Shown("shop_tag/tag30") && Shown("shop_tag/tag32") && Shown("shop_tag/tag44"), screen);

            // The count dialog shows the unit price times the count.
            screen = Do("click item0/btn_buy", "click Button (right)");
            Assert.Contains("lb-para2-value  \"2\"", screen);
            Assert.Contains("lb-para3-value  \"20\"", screen);
            mark = GameSession.Mark;
            Do("click Image Button ok");
            log = GameSession.WaitFor(mark, "SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT");
            Assert.Contains("GM_NpcShop_BuyObjectPack {\"typeid\":4000003,\"objectnum\":2,\"flag\":1,\"subkind\":3,\"npcid\":1105012}", log);
            // The bag beside the shop shows the goods in the grid that the server's change names (consumables grid 21).
            Assert.True(TestSetup.RunUntil(() => Do().Contains("SampleScrollPanel 1/dragobject 5/Label  \"2\""), 5), Do());

            // Another tab, then the buy-back tab: the sold items, bought back by their gm id at once.
            screen = Do("click tag32");
            Assert.Contains("item0/label_name  \"[00F0FF]Town Scroll[-]\"", screen);
            mark = GameSession.Mark;
            Do("click tag44");
            log = GameSession.WaitFor(mark, "SM_GS_SEND_NPC_SELL_LIST_DATA_TO_CLIENT");
            screen = Do("wait 0.5");
            Assert.Contains("item1/label_name  \"[C832FF]Ice Book[-]\"", screen);
            mark = GameSession.Mark;
            Do("click item1/btn_buy");
            log = GameSession.WaitFor(mark, "SM_GS_SEND_NPC_BUY_RETURN_TO_CLIENT");
            Assert.Contains("GM_NpcShop_BuyObjectPack {\"typeid\":8102,\"objectnum\":1,\"flag\":0", log);

            // After these bag changes a sale from the equipment page takes the sold sword out, and the bag stays there.
            Do("click Checkbox outfit");
            mark = GameSession.Mark;
            Do("click " + Sword, "click button_row/Button sale");
            Assert.Contains("GM_NpcShop_SellObjectPack {\"packid\":10,\"typeid\":210001,\"grid\":0", GameSession.WaitFor(mark, "SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT"));
            Assert.True(TestSetup.RunUntil(() => !Shown(Sword) && Shown("SampleScrollPanel 0/dragobject 1/Label score"), 5), Do());

            Do("click button_return");
            Assert.False(Shown("ui_scene_NPC_Shop_ui"));
            // The bag that the store button opened under the shop (its close button is the bag window's own).
            ZalveFen.GTWindowManager.closeWindow(GameObject.Find("ui_scene_role_info_BAG"));
            Do("wait 0.5");
            Assert.False(Shown("ui_scene_role_info_BAG"));
            ItemTests.ResetBags();
        }

        [Fact]
        public void BagSale_QuickSellsTheTickedEquipment_AndSellsAnItemFromItsPopup()
        {
            // The bags of the login (items.rules), so that the equipment page holds what the quote lists.
            ItemTests.ResetBags();
            Do("click right_menu_4");
            Assert.True(TestSetup.RunUntil(() => Shown("ui_scene_role_info_BAG"), 5), "no bag");

            // Quick sell lists what the role does not need (colour 1: the Leather Helm, the Rusty Blade; the Iron Sword is
            // better than the worn sword), asks its price and opens the NPC shop.
            int mark = GameSession.Mark;
            Do("click Image Button sale");
            string log = GameSession.WaitFor(mark, "GM_QUICK_SELL_RETURN");
            Assert.Contains("GM_NpcShop_QuickSellPack {\"state\":1,\"npcid\":0,\"list\":[{\"gmid\":9002,\"num\":1},{\"gmid\":7103,\"num\":1}]}", log);
            string screen = Do("wait 0.5");
            Assert.Contains("Panel fastsale/Panel/sale 0/Label name  \"[FFFFFF]【Leather Helm】\"", screen);
            Assert.Contains("Panel fastsale/Panel/sale 1/Label name  \"[FFFFFF]【Rusty Blade】\"", screen);
            Assert.Contains("Panel fastsale/Panel button/Label  \"now sale 7[FFF000]60[FFFFFF]now sale 8\"", screen);
            // The blade unticked, only the helm is sold.
            mark = GameSession.Mark;
            Do("click Panel fastsale/Panel/sale 1/Checkbox", "click Panel fastsale/Panel button/Button sure");
            log = GameSession.WaitFor(mark, "GM_QUICK_SELL_RETURN");
            Assert.Contains("GM_NpcShop_QuickSellPack {\"state\":2,\"npcid\":0,\"list\":[{\"gmid\":9002,\"num\":1}]}", log);
            Assert.True(TestSetup.RunUntil(() => !Shown("Panel fastsale/Panel button/Label"), 5), "the quote is still shown");

            // With the shop open a bag item dropped on the bag's own tidy button is not sold.
            mark = GameSession.Mark;
            Do("drag " + Sword + " Panel bag_goods/Button tidy");
            Assert.DoesNotContain("GM_NpcShop_SellObjectPack", GameSession.Since(mark));
            // A bag item's popup sells it: the Iron Sword of grid 0, and what it brought; the sale's bag change takes it out.
            Do("click Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/dragobject 0", "click button_row/Button sale");
            log = GameSession.WaitFor(mark, "SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT");
            Assert.Contains("GM_NpcShop_SellObjectPack {\"packid\":10,\"typeid\":210001,\"grid\":0,\"objectnum\":1,\"subkind\":0,\"npcid\":1105012}", log);
            Assert.True(TestSetup.RunUntil(() => Do().Contains("prompt  \"npc_shop_sell_tips 1[Iron Sword]1npc_shop_currentnum 0,npc_shop_sell_tips 250npc_shop_current 0\""), 5));
            Assert.True(TestSetup.RunUntil(() => !Shown(Sword), 5), "the sold sword is still in the bag");
            // The server gives the sword back (the login's bags again, shown on turning the page); dropped on the shop, it is sold too.
            ItemTests.ResetBags();
            Do("click Checkbox consum", "click Checkbox outfit");
            Assert.True(Shown(Sword), "the sword is not back");
            mark = GameSession.Mark;
            Do("drag " + Sword + " ui_scene_NPC_Shop_ui/Camera/Anchor/background/bg_kuang");
            Assert.Matches("GM_NpcShop_SellObjectPack \\{.*\"npcid\":1105012\\}", GameSession.WaitFor(mark, "SM_GS_SEND_NPC_SELL_RETURN_TO_CLIENT"));
            Assert.True(TestSetup.RunUntil(() => !Shown(Sword), 5), "the sword dropped on the shop is still in the bag");

            Do("click button_return", "click Panel bag_goods/Button close");
            Assert.True(TestSetup.RunUntil(() => !Shown("ui_scene_NPC_Shop_ui") && !Shown("ui_scene_role_info_BAG"), 5));
            // The login's bags again, for the jobs that use the sword.
            ItemTests.ResetBags();
        }
    }
}
