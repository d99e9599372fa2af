using System;
using System.IO;
using System.Linq;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // The items' jobs in the city (rules/items.rules, the "items" rows of game.sql): the bag and the warehouse (10),
    // special goods (11), equipment and the character sheet (12), repair (13), seal and unseal (14), fashion (19).
    // Each test starts from the bags of the login (sent again) and leaves no window of its own open.
    [Collection("City")]
    public class ItemTests
    {
        const string Page0 = "Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
        const string StorePage0 = "Panel storagegoods/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";
        const string Slider = "ui_scene_role_info_select_slider/Camera/Panel/";

        // The bags of the login (items.rules), as the server sends them again.
        internal static void ResetBags()
        {
            string rules = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ServerFiles", "rules", "items.rules"));
            string line = rules.Split('\n').First(l => l.StartsWith("on GM_PACK_REQUEST "));
            Assert.Equal(1, GameSession.Server.Send(line.Substring(line.IndexOf(" reply ") + 7)));
            GameSession.Do("wait 0.5");
        }

        static bool Open(string window)
        {
            return GameObject.Find(window) != null;
        }

        // The main screen's bag button (right menu, NPG_BACKPACK).
        static string OpenBag()
        {
            GameSession.Do("click right_menu_4");
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_role_info_BAG"), 5));
            return GameSession.Do("wait 0.5");
        }

        static void CloseBag()
        {
            GameSession.Do("click Panel bag_goods/Button close");
            Assert.True(TestSetup.RunUntil(() => !Open("ui_scene_role_info_BAG") && !Open("ui_scene_role_info_bagui"), 5));
        }

        // Uses a good of the consumable page, then the server answers with the code of the good.
        static void UseAndAnswer(int grid, int code, int gmid, int type, string second = null)
        {
            GameSession.Do("click " + Page0 + "dragobject " + grid, "click Button use");
            GameSession.Server.Send("GM_USE_ITEM_REQUEST_RETURN GM_UseResult {\"m_Result\":" + code
                + (second == null ? "" : ",\"second_result\":\"" + second + "\"") + ",\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":"
                + grid + ",\"m_GMID\":" + gmid + ",\"typeId\":" + type + "}");
        }

        // The text of the active label whose path ends with the given one.
        static string Label(string path)
        {
            GameObject go = Commands.Find(path);
            return go == null ? null : go.GetComponent<UILabel>().text;
        }

        // ---- 10 bag and warehouse ----

        [Fact]
        public void Bag_ShowsTheServersBagsAndSplitsAStack()
        {
            ResetBags();
            string screen = OpenBag();
            // The equipment page: each piece's score against the piece worn at its place (120 - 80, 40 - none, 60 - none).
            Assert.Contains(Page0 + "dragobject 0/Label score  \"[14BE02]40\"", screen);
            Assert.Contains(Page0 + "dragobject 2/Label score  \"[14BE02]60\"", screen);
            screen = GameSession.Do("click Checkbox consum", "click " + Page0 + "dragobject 0");
            Assert.Contains(Page0 + "dragobject 0/Label  \"20\"", screen);
            Assert.Contains("first/Label name  \"[FFFFFF]Small Healing Potion\"", screen);

            int mark = GameSession.Mark;
            GameSession.Do("click Button split", "click Button right", "click Button right", "click Button right", "click Button right");
            Assert.Equal("3", Label(Slider + "text/lb-para2-value"));
            screen = GameSession.Do("click Image Button ok", "wait 0.5");
            Assert.Contains("GMPackSplit {\"m_PackID\":13,\"m_Grid\":0,\"m_Count\":3,\"m_GMID\":9301}", GameSession.WaitFor(mark, "GM_PACK_SPLIT_RETURN"));
            screen = GameSession.Do("wait 0.5");
            Assert.Contains(Page0 + "dragobject 0/Label  \"18\"", screen);
            Assert.Contains(Page0 + "dragobject 9/Label  \"2\"", screen);

            // Refused: the task page's bag is full, so a split has nowhere to go and is not sent.
            mark = GameSession.Mark;
            screen = GameSession.Do("click Checkbox duty", "click " + Page0 + "dragobject 0", "click Button split", "click Image Button ok", "wait 0.5");
            Assert.Contains("prompt  \"no split 5\"", screen);
            Assert.DoesNotContain("GM_PACK_SPLIT", GameSession.Since(mark));
            CloseBag();
        }

        [Fact]
        public void Bag_TidiesAPageAndUnlocksARow()
        {
            ResetBags();
            OpenBag();
            int mark = GameSession.Mark;
            GameSession.Do("click Checkbox consum", "click Button tidy");
            Assert.Contains("GMPackTidy {\"m_PackID\":13}", GameSession.WaitFor(mark, "GM_PACK_TIDY_RETURN"));
            string screen = GameSession.Do("wait 0.5");
            Assert.Contains(Page0 + "dragobject 0/Label  \"20\"", screen);
            Assert.Contains(Page0 + "dragobject 1/Label  \"5\"", screen);
            // The tidy keeps the goods that it does not move: the rubies of grid 11 (the gem furnace's).
            Assert.Contains(Page0 + "dragobject 11/Label  \"2\"", screen);

            // The locked row's banner: the first row beyond 24 grids costs 10 (type_openpackage row 1).
            screen = GameSession.Do("click Checkbox outfit", "click SampleScrollPanel 1/grid(Clone)_2_0");
            Assert.Contains("Label text  \"cost 1[FFE400]10[-]cost type 1cost 3\"", screen);
            mark = GameSession.Mark;
            GameSession.Do("click Image Button ok");
            Assert.Contains("GM_UnlockGrid {\"PackID\":10,\"Count\":4}", GameSession.WaitFor(mark, "GM_PACK_VALIDGRID_NOTIFY"));
            screen = GameSession.Do("wait 0.5");
            Assert.Contains("prompt  \"EPKG_SUCCESS\"", screen);
            Assert.Contains("lock/Label grid  \"unlock grid 029~32unlock grid 1\"", screen);

            // The next row is the second of type_openpackage (the row index counts from the 24 free grids).
            screen = GameSession.Do("click SampleScrollPanel 1/grid(Clone)_3_0");
            Assert.Contains("Label text  \"cost 1[FFE400]20[-]cost type 1cost 3\"", screen);
            GameSession.Do("click Image Button cancel");
            CloseBag();
        }

        [Fact]
        public void Warehouse_StoresAndTakesBackByDragging()
        {
            ResetBags();
            // The keeper's dialog: its first store button opens the bag, then the warehouse.
            GameSession.Do("click 1105018", "wait 1", "click btn-weapon");
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_role_info_Storage"), 5));
            string screen = GameSession.Do("wait 0.5", "click Checkbox consum");
            Assert.Contains(StorePage0 + "dragobject 0/Label  \"3\"", screen);

            int mark = GameSession.Mark;
            GameSession.Do("drag " + Page0 + "dragobject 0 " + StorePage0 + "dragobject 0");
            Assert.Contains("GMStoreObject {\"gmid\":9301,\"count\":20}", GameSession.WaitFor(mark, "GM_PACK_STOREOBJECT_RETURN"));
            screen = GameSession.Do("wait 0.5");
            Assert.Contains(StorePage0 + "dragobject 1/Label  \"20\"", screen);
            Assert.DoesNotContain(Page0 + "dragobject 0/", screen);

            mark = GameSession.Mark;
            GameSession.Do("drag " + StorePage0 + "dragobject 0 " + Page0 + "dragobject 1");
            Assert.Contains("GM_RestoreObject {\"gmid\":9401,\"count\":3}", GameSession.WaitFor(mark, "GM_PACK_RESTOREOBJECT_RETURN"));
            screen = GameSession.Do("wait 0.5");
            Assert.Contains(Page0 + "dragobject 10/Label  \"3\"", screen);
            Assert.DoesNotContain(StorePage0 + "dragobject 0/", screen);

            GameSession.Do("click Panel storagegoods/Button close");
            CloseBag();
        }

        // ---- 11 special goods ----

        [Fact]
        public void SpecialGoods_UseAnswersOpenTheirWindows()
        {
            ResetBags();
            OpenBag();
            GameSession.Do("click Checkbox consum");
            int mark = GameSession.Mark;
            string screen = GameSession.Do("click " + Page0 + "dragobject 0", "click Button use", "wait 0.5");
            Assert.Contains("GM_UseRequest {\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":0,\"m_GMID\":9301", GameSession.Since(mark));
            // E_SUCESS: the good's use remark.
            Assert.Contains("prompt  \"You feel better.\"", screen);
            Assert.Contains(Page0 + "dragobject 0/Label  \"19\"", screen);

            // E_BAG_OPENING_BOX: the gift box window fills its bar, opens the box, and hands the goods on.
            mark = GameSession.Mark;
            UseAndAnswer(2, 10027, 9303, 230001);
            Assert.Contains("GM_OPEN_GIFTBAG_REQUEST", GameSession.WaitFor(mark, "GM_OPEN_GIFTBAG_RETURN"));
            Assert.Contains("GM_UseRequest {\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":2,\"m_GMID\":9303,\"m_PartnerID\":1,\"flag\":1}", GameSession.Since(mark));
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_goods_use_goodsrecieve_UI") && !Open("ui_scene_goods_use_giftbox_ui"), 5));
            screen = GameSession.Do("wait 0.5");
            Assert.Contains("RecieveGoods/item0/GoodsName  \"[FFFFFF]Small Mana Potion * 5\"", screen);
            Assert.Contains("RecieveGoods/item1/GoodsName  \"[7694FD]Ruby * 1\"", screen);
            GameSession.Do("click Btn_sure");

            // E_NEED_COVER_ONE_BUFF: ResultManager asks first; its ok uses the good again, confirmed (flag 1).
            GameSession.Server.Send("GM_USE_ITEM_REQUEST_RETURN GM_UseResult {\"m_Result\":" + (int)ModuleResult.E_NEED_COVER_ONE_BUFF
                + ",\"second_result\":\"7\",\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":1,\"m_GMID\":9302,\"typeId\":220002}");
            screen = GameSession.Do("wait 0.5");
            Assert.Contains("Label text  \"need_cover_one_buffif_sure_use\"", screen);
            mark = GameSession.Mark;
            GameSession.Do("click Image Button ok");
            Assert.Contains("GM_UseRequest {\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":1,\"m_GMID\":9302,\"m_PartnerID\":0,\"flag\":1}",
                GameSession.WaitFor(mark, "GM_USE_ITEM_REQUEST_RETURN"));
            GameSession.Do("wait 0.5");
            CloseBag();
        }

        [Fact]
        public void SpecialGoods_WishBoxAndSpiritPotShowWhatTheyGive()
        {
            ResetBags();
            OpenBag();
            GameSession.Do("click Checkbox consum");
            int mark = GameSession.Mark;
            UseAndAnswer(3, 10028, 9304, 230002);
            // The wish box asks how often it was opened, then draws.
            Assert.Contains("GM_UseRequest {\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":3,\"m_GMID\":9304,\"m_PartnerID\":-1",
                GameSession.WaitFor(mark, "GM_USE_TIMES_REQUEST_RETURN"));
            Assert.Contains("GM_RealUse {\"typeID\":230002", GameSession.WaitFor(mark, "GM_USE_WISHGIFT_RETURN"));
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_goods_use_goodsrecieve_UI") && !Open("ui_scene_goods_use_wishbox_ui"), 5));
            Assert.Contains("RecieveGoods/item0/GoodsName  \"[C87BFB]Red Coat * 1\"", GameSession.Do("wait 0.5"));
            GameSession.Do("click Btn_sure", "click Checkbox consum");

            // The spirit pot (no buffs in the answer) fills its bar and opens: the goods are "typeid,count;" pairs.
            mark = GameSession.Mark;
            UseAndAnswer(4, 10029, 9305, 230003, " ");
            Assert.Contains("GM_UseTankRequest {\"m_RoleId\":5001,\"m_PackId\":13,\"m_Grid\":4,\"m_GMID\":9305,\"m_useDouble\":1}",
                GameSession.WaitFor(mark, "GM_USE_TANK_RETURN", 15));
            Assert.True(TestSetup.RunUntil(() => Label("pot_finish/RecieveGoods/Item/GoodsName") != null, 5));
            Assert.Equal("[7694FD]Ruby[FFFFFF] * 2", Label("pot_finish/RecieveGoods/Item/GoodsName"));
            TestSetup.RunUntil(() => Commands.Find("pot_finish2/Btn_sure") != null, 5);
            GameSession.Do("click pot_finish2/Btn_sure");
            CloseBag();
        }

        [Fact]
        public void SpecialGoods_RenameCardSilverPouchAndGemFurnace()
        {
            ResetBags();
            OpenBag();
            GameSession.Do("click Checkbox consum");
            int mark = GameSession.Mark;
            UseAndAnswer(6, 10033, 9307, 230005);
            GameSession.Do("wait 1", "type windows/Input Hero2", "click windows/Button yes");
            Assert.Contains("GM_UseNameChangeCard {\"newname\":\"Hero2\"}", GameSession.WaitFor(mark, "GM_USE_NAMECHANGECARD_RETURN"));
            Assert.Contains("pointOut/newName  \"Hero2\"", GameSession.Do("wait 0.5"));
            // The rename window closes itself two seconds after the reply.
            Assert.True(TestSetup.RunUntil(() => !Open("ui_scene_goods_use_ChangeName_changename_ui"), 5));

            // One silver pouch in the bag: used at once, no count picker.
            GameSession.Do("click Checkbox consum");
            mark = GameSession.Mark;
            UseAndAnswer(7, 11024, 9308, 230006);
            Assert.Contains("GM_RealUse {\"typeID\":230006,\"count\":1}", GameSession.WaitFor(mark, "GM_REAL_USE_SILVER_RETURN"));
            Assert.Contains("[FFFFFF]Silver Pouch", GameSession.Do("wait 0.5"));

            // The gem furnace after a tidy (the README's order; the bag closes): one ruby in a slot is refused, two are merged.
            GameSession.Do("click Button tidy", "wait 0.5");
            mark = GameSession.Mark;
            UseAndAnswer(5, 10032, 9306, 230004);
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_goods_use_gem_gem"), 5));
            string screen = GameSession.Do("wait 0.5");
            Assert.Contains("ItemList/item0/name  \"[7694FD]Ruby\"", screen);
            Assert.Contains("ItemList/item0/count  \"2\"", screen);
            screen = GameSession.Do("click item0", "click Button compose");
            Assert.Contains("prompt  \"gem_please_putin_continue\"", screen);
            Assert.DoesNotContain("GM_GEM_COMPOSE", GameSession.Since(mark));
            GameSession.Do("click item0", "click Button compose");
            Assert.Contains("GM_GemCompose {\"composertype\":230004,\"atype\":260002,\"btype\":260002}", GameSession.WaitFor(mark, "GM_GEM_COMPOSE_RETURN"));
            Assert.True(TestSetup.RunUntil(() => Label("merge_result/goods/name") == "[C87BFB]Fine Ruby", 5));
            GameSession.Do("click ui_scene_goods_use_gem_gem/Camera/Panel/Button close");
        }

        // ---- 12 equipment and the character sheet ----

        [Fact]
        public void Equip_PutsOnFromThePopupAndTakesOffByDragging()
        {
            ResetBags();
            // The hero button (NPG_EQUIP): the bag beside the role window.
            GameSession.Do("click Image Button (player)");
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_role_info_bagui") && Open("ui_scene_role_info_outfit_cloth_ui"), 5));
            string screen = GameSession.Do("wait 0.5", "click " + Page0 + "dragobject 0", "wait 0.5");
            Assert.Contains("first/Label name  \"[7694FD]Iron Sword\"", screen);
            Assert.Contains("third/enPhyattack  \"phyattack +30\"", screen);

            int mark = GameSession.Mark;
            GameSession.Do("click button_row/Button equip");
            Assert.Contains("GMEquipObject {\"m_PackID\":10,\"m_Grid\":0,\"m_GMID\":9001}", GameSession.WaitFor(mark, "GM_PACK_EQUIP_RETURN"));
            screen = GameSession.Do("wait 0.5");
            // The Old Sword is back in grid 0, worse (80) than the Iron Sword now worn (120).
            Assert.Contains(Page0 + "dragobject 0/Label score  \"[FF0202]40\"", screen);

            mark = GameSession.Mark;
            GameSession.Do("drag Image Button 0/dragitem " + Page0 + "dragobject 1");
            Assert.Contains("GM_StripObject {\"m_Place\":0,\"m_GMID\":9001}", GameSession.WaitFor(mark, "GM_PACK_STRIP_RETURN"));
            // The Iron Sword is back in the bag, in grid 3.
            Assert.Contains(Page0 + "dragobject 3/Label score  \"[14BE02]120\"", GameSession.Do("wait 0.5"));
            GameSession.Do("click Panel outfit/Button close");
            CloseBag();

            // The server tells of a better piece: a pop-up on the main screen whose button puts it on.
            GameSession.Server.Send("GM_NOTIFY_BETTER_EQUIP GM_NotifyBetterEquip {\"newgmid\":9001,\"newgrade\":120,\"equipgmid\":9010,\"equipgrade\":80}");
            string popup = GameSession.Do("wait 0.5");
            Assert.Contains("aquire_goods/table/0000099999/name  \"[7694FD]Iron Sword\"", popup);
            mark = GameSession.Mark;
            GameSession.Do("click equip_btn");
            Assert.Contains("GMEquipObject {\"m_PackID\":10,\"m_Grid\":3,\"m_GMID\":9001}", GameSession.WaitFor(mark, "GM_PACK_EQUIP_RETURN"));
            // The equip opens the role window on the worn page.
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_role_info_outfit_cloth_ui"), 5));
            GameSession.Do("wait 0.5", "click Panel outfit/Button close");
        }

        [Fact]
        public void CharacterSheet_ShowsTheRoleAndItsChange()
        {
            // RoleBaseInfoModel.openwindow has no caller in the game: reached through the model.
            BaseModel role = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
            role.notifyfunction("openwindow", null);
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_role_info_ui"), 5));
            string screen = GameSession.Do("wait 0.5");
            Assert.Contains("role_obj/Label name  \"Tester\"", screen);
            Assert.Contains("role_obj/Label hp  \"100/100\"", screen);
            CloseSheet();

            // The server changes the role's maximum health (notify_hpfull): the main screen and the sheet show it.
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":3,\"value\":150}");
            screen = GameSession.Do("wait 0.5");
            role.notifyfunction("openwindow", null);
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_role_info_ui"), 5));
            screen = GameSession.Do("wait 0.5");
            Assert.Contains("role_obj/Label hp  \"100/150\"", screen);
            CloseSheet();
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":3,\"value\":100}");
            GameSession.Do("wait 0.5");
        }

        // The sheet (UiEvent_Hero) has no close button of its own.
        static void CloseSheet()
        {
            ZalveFen.GTWindowManager.closeWindow(GameObject.Find("ui_scene_role_info_ui"));
            Assert.True(TestSetup.RunUntil(() => !Open("ui_scene_role_info_ui"), 5));
        }

        // ---- 13 repair ----

        [Fact]
        public void Repair_TheDurabilityButtonRepairsTheWornPieces()
        {
            ResetBags();
            int mark = GameSession.Mark;
            GameSession.Do("click durable");
            Assert.Contains("GM_ROLE_REPAIR_ALL_EQUIP_REQUEST", GameSession.WaitFor(mark, "GM_ALL_EQUIP_DURABILITY_RETURN"));
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_role_info_Durable"), 5));
            string screen = GameSession.Do("wait 0.5");
            // The worn pieces' durability (the server's 62) out of the sum of their maxdurability (100 + 50).
            Assert.Contains("Panel/Label durable  \"62/150\"", screen);
            Assert.Contains("Panel/Label money  \"36\"", screen);
            mark = GameSession.Mark;
            GameSession.Do("click ui_scene_role_info_Durable/Camera/Anchor/Panel/Button ok");
            Assert.Contains("GM_RoleIdRequest {\"ip\":\"\",\"userId\":0,\"roleId\":5001", GameSession.WaitFor(mark, "GM_ROLE_ENTRUE_REPAIR_ALL_RETURN"));
            Assert.False(Open("ui_scene_role_info_Durable"));

            // A piece worn out in a fight: the warning.
            GameSession.Server.Send("GM_NOTIFY_DURABILITY_WARING GM_SecondDurabilityReturn {\"roleId\":5001,\"durability\":[{\"equipGmid\":9011,\"repairMoney\":10,\"Durability\":0,\"equipId\":210005}]}");
            Assert.Contains("prompt  \"repair attention 5\"", GameSession.Do("wait 0.5"));
        }

        // The NPC shop's repair tab (ui/scene_NPC_Shop/Fix) lists the worn pieces; the cost follows the ticks, nothing
        // ticked is refused; sure hands the ticked piece to the repair dialog, whose ok repairs it. Then repair all.
        [Fact]
        public void Repair_TheNpcShopsRepairTabRepairsTheTickedPieces_AndRepairAll()
        {
            ResetBags();
            GameSession.Do("tap 1105012");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("Panel-Store-btn/btn-weapon") != null, 5), "no dialog");
            GameSession.Do("click btn-weapon");
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_NPC_Shop_ui"), 5), "no shop");
            int mark = GameSession.Mark;
            GameSession.Do("click button_repair");
            Assert.Contains("GM_REPAIR_SINGLE_REQUEST", GameSession.WaitFor(mark, "GM_REPAIR_SINGLE_RETURN"));
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_NPC_Shop_Fix"), 5), "no repair tab");
            string screen = GameSession.Do("wait 0.3");
            Assert.Contains("ItemList/item0/name  \"[FFFFFF]Old Sword\"", screen);
            Assert.Contains("ItemList/item0/naijiudu  \"12/100\"", screen);
            Assert.Contains("ItemList/item1/naijiudu  \"30/50\"", screen);
            Assert.Equal("44", Label("ui_scene_NPC_Shop_Fix/Camera/Anchor/money"));

            // Both unticked: the cost is 0 and sure only prompts.
            mark = GameSession.Mark;
            screen = GameSession.Do("click ItemList/item1/Checkbox", "click ItemList/item0/Checkbox", "click ui_scene_NPC_Shop_Fix/Camera/Anchor/Button sure");
            Assert.Contains("prompt  \"npc_shop_fix_notchoose\"", screen);
            Assert.Equal("0", Label("ui_scene_NPC_Shop_Fix/Camera/Anchor/money"));
            // The Old Sword ticked again by its row: the repair dialog shows its durability and cost, ok repairs it.
            GameSession.Do("click ItemList/item0", "click ui_scene_NPC_Shop_Fix/Camera/Anchor/Button sure");
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_role_info_Durable") && !Open("ui_scene_NPC_Shop_Fix"), 5));
            Assert.Equal("12/100", Label("ui_scene_role_info_Durable/Camera/Anchor/Panel/Label durable"));
            Assert.Equal("36", Label("ui_scene_role_info_Durable/Camera/Anchor/Panel/Label money"));
            GameSession.Do("click ui_scene_role_info_Durable/Camera/Anchor/Panel/Button ok");
            string log = GameSession.WaitFor(mark, "GM_ENSURE_REPAIR_SINGLE_RETURN");
            Assert.Contains("GM_SingleList {\"roleId\":5001,\"singles\":[{\"equipId\":210004,\"gmid\":9010,\"durability\":12}]}", log);

            // Repair all: the server's durability and cost in the repair dialog; ok repairs them all.
            mark = GameSession.Mark;
            GameSession.Do("click button_repair_all");
            GameSession.WaitFor(mark, "GM_REPAIR_ALL_RETURN");
            Assert.True(TestSetup.RunUntil(() => Label("ui_scene_role_info_Durable/Camera/Anchor/Panel/Label money") == "44", 5));
            Assert.Equal("42/150", Label("ui_scene_role_info_Durable/Camera/Anchor/Panel/Label durable"));
            GameSession.Do("click ui_scene_role_info_Durable/Camera/Anchor/Panel/Button ok");
            Assert.Contains("GM_ENSURE_REPAIR_ALL_REQUEST", GameSession.WaitFor(mark, "GM_ENSURE_REPAIR_ALL_RETURN"));

            GameSession.Do("click button_return");
            Assert.True(TestSetup.RunUntil(() => !Open("ui_scene_NPC_Shop_ui") && !Open("ui_scene_role_info_Durable"), 5));
            CloseBag();
        }

        // ---- 14 seal and unseal ----

        [Fact]
        public void Seal_TheSealStoneSealsAChosenPiece()
        {
            ResetBags();
            OpenBag();
            GameSession.Do("click Checkbox consum");
            UseAndAnswer(8, 10025, 9309, 240001);
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_goods_use_goodschoose_ui_choose"), 5));
            // The chooser lists the bound pieces that may be sealed.
            string screen = GameSession.Do("wait 0.5");
            Assert.Contains("ItemList/item0/name  \"[FFFFFF]Leather Helm\"", screen);

            // Refused: no piece chosen yet.
            int mark = GameSession.Mark;
            screen = GameSession.Do("click windowsM/Button yes");
            Assert.Contains("dialog/lb-content  \"please_putin_equip\"", screen);
            Assert.DoesNotContain("GM_USE_SEAL_REQUEST", GameSession.Since(mark));
            Assert.True(TestSetup.RunUntil(() => !Open("ui_dialog-auto-close_dialog-auto-close"), 5));

            mark = GameSession.Mark;
            GameSession.Do("click item0");
            Assert.Contains("GM_SealOper {\"gmid\":9002,\"sealTypeId\":240001}", GameSession.WaitFor(mark, "GM_SEAL_COUNT_RETURN"));
            // The reply's count in the language table's tip (at character 28), its seals of 7.
            Assert.True(TestSetup.RunUntil(() => Label("equipsealinfo/SealTips") == "This piece may be sealed up 5 more times.", 5));
            Assert.Equal("2 / 7", Label("equipsealinfo/SealCount"));

            // Refused again: the piece taken out, nothing is chosen.
            mark = GameSession.Mark;
            screen = GameSession.Do("click item0", "click windowsM/Button yes");
            Assert.Contains("dialog/lb-content  \"please_putin_equip\"", screen);
            Assert.DoesNotContain("GM_USE_SEAL_REQUEST", GameSession.Since(mark));

            mark = GameSession.Mark;
            GameSession.Do("click item0", "click windowsM/Button yes");
            Assert.Contains("GM_SealOper {\"gmid\":9002,\"sealTypeId\":240001}", GameSession.WaitFor(mark, "GM_USE_SEAL_RETURN"));
            Assert.Contains("<- GM_USE_SEAL_REQUEST", GameSession.Since(mark));
            Assert.True(TestSetup.RunUntil(() => Label("windowsS/Item/Name") == "[FFFFFF]Leather Helm", 5));
            // The result frames the piece by its colour in type_object (the Leather Helm's is 1).
            Assert.Equal("kuang-1", Commands.Find("windowsS/Item/color").GetComponent<UISprite>().spriteName);
            GameSession.Do("click windowsS/Button close");
            Assert.True(TestSetup.RunUntil(() => !Open("ui_scene_goods_use_seal_seal_ui") && !Open("ui_scene_goods_use_goodschoose_ui_choose"), 5));
        }

        [Fact]
        public void Unseal_TheSealedPieceDraggedOntoTheUnsealWindow()
        {
            ResetBags();
            OpenBag();
            string screen = GameSession.Do("click " + Page0 + "dragobject 2", "wait 0.5");
            Assert.Contains("forseal/Label  \"[FFF000]     unseal 0\"", screen);
            screen = GameSession.Do("click Button unseal", "wait 0.5", "drag " + Page0 + "dragobject 2 Checkbox goods");
            // The fee is the piece's level times 30, red when the role's gold is short (0 here).
            Assert.Contains("money/Label yinbi  \"[FF0000]150\"", screen);
            int mark = GameSession.Mark;
            GameSession.Do("click ui_scene_role_info_relieve_seal_ui/Camera/Anchor/Panel/Button ok");
            Assert.Contains("GM_DesealEquip {\"packid\":10,\"grid\":2}", GameSession.WaitFor(mark, "GM_EQUIP_DESEAL_RETURN"));
            Assert.False(Open("ui_scene_role_info_relieve_seal_ui"));
            // Unsealed, the ring's popup offers to put it on.
            screen = GameSession.Do("wait 0.5", "click " + Page0 + "dragobject 2", "wait 0.5");
            Assert.Contains("button_row/Button equip", screen);
            Assert.DoesNotContain("forseal", screen);
            GameSession.Do("click ui_scene_role_info_outfit_details_ui/Camera/Anchor/Panel out_details/Button close");
            CloseBag();
        }

        // ---- 19 fashion ----

        [Fact]
        public void Fashion_WearTakeOffSellAndBreakDown()
        {
            ResetBags();
            OpenBag();
            string screen = GameSession.Do("click Checkbox cloth", "click " + Page0 + "dragobject 0", "wait 0.5");
            Assert.Contains("first/Label name  \"[C87BFB]Red Coat\"", screen);
            int mark = GameSession.Mark;
            GameSession.Do("click Panel button_row/Button equip");
            Assert.Contains("GM_EquipFashion {\"grid\":0}", GameSession.WaitFor(mark, "GM_EquipFashionResult"));
            // The role window opens on its fashion page with the coat worn at the jacket place.
            Assert.True(TestSetup.RunUntil(() => Label("Anchor right/GameObject/Panel 4/Label") == "Red Coat", 5));

            mark = GameSession.Mark;
            GameSession.Do("click Panel 4/Button", "click Panel option/Image Button equip");
            Assert.Contains("GM_UnEquipFashion {\"place\":4}", GameSession.WaitFor(mark, "GM_FASHION_UNEQUIP_RETURN"));
            Assert.True(TestSetup.RunUntil(() => Label("Anchor right/GameObject/Panel 4/Label") == "", 5));
            GameSession.Do("click Panel outfit/Button close");

            // The out-of-date hat can only be sold.
            screen = GameSession.Do("click Checkbox cloth", "click " + Page0 + "dragobject 1", "wait 0.5");
            Assert.Contains("Button sale", screen);
            Assert.DoesNotContain("button_row/Button equip", screen);
            mark = GameSession.Mark;
            GameSession.Do("click Button sale");
            Assert.Contains("GM_FashionSell {\"gmid\":9202}", GameSession.WaitFor(mark, "GM_FASHION_SELL_RETURN"));
            Assert.Contains("prompt  \"EFSell_Success60now sale 10\"", GameSession.Do("wait 0.5"));

            // The popup's decompose button: no window of the game shows it (UiEvent_Bag passes the bag's list of fashion
            // buttons without it); the bag's unused list with it is handed to the popup.
            ShowClothPropertyDialog.getInstance().Show(5001, 9203, UiEvent_Bag.getintance().InitClothDialogBtnForSale(), false, true);
            mark = GameSession.Mark;
            GameSession.Do("wait 0.5", "click Button decompose");
            Assert.Contains("GM_FashionDecompose {\"gmid\":9203}", GameSession.WaitFor(mark, "GM_FASHION_DECOMPOSE_RETURN"));
            screen = GameSession.Do("wait 0.5");
            // One row a product, each with how often its type is among the products.
            Assert.Contains("goods 0/Label  \"Iron Ore*3\"", screen);
            Assert.Contains("goods 2/Label  \"Iron Ore*3\"", screen);
            Assert.Contains("goods 3/Label  \"Ruby*1\"", screen);
            GameSession.Do("click Panel decompose_result/Button ok");
            CloseBag();
        }

        // The timed hat's popup shows when it ran out, its hour with AM or PM as the clock has it (m_Indate 1000: 00:16 UTC).
        [Fact]
        public void Fashion_TheTimedHatsPopupShowsItsEndWithAmOrPm()
        {
            ResetBags();
            OpenBag();
            GameSession.Do("click Checkbox cloth", "click " + Page0 + "dragobject 1", "wait 0.5");
            DateTime end = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(1000).ToLocalTime();
            Assert.Equal(end.ToString("yyyy/M/d  h:mm tt", System.Globalization.CultureInfo.InvariantCulture), Label("Panel out_details/four/Label time"));
            GameSession.Do("click ui_scene_role_info_cloth_details/Camera/Anchor/Panel out_details/Button close");
            CloseBag();
        }

        // The smithy's fashion compose page (tab 4): the fashion bag's untimed common pieces, two of one place and the
        // material make one; one slot only is refused.
        [Fact]
        public void FashionCompose_TheSmithysPageComposesTwoChosenPieces()
        {
            ResetBags();
            GameSession.Server.Send("GM_PACK_NOTIFY GMObject {\"m_GMID\":9310,\"m_TypeID\":1306530025,\"m_PackID\":13,\"m_Grid\":9,\"m_Count\":1}");
            if (Commands.Find("hall_27") == null)
            {
                GameSession.Do("click right_menu_1", "wait 0.5");
            }
            GameSession.Do("click hall_27");
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_smithy_ui"), 5), "no smithy");
            GameSession.Do("click Panel (bk)/top/4");
            const string Page = "Panel/4/fashion/";
            Assert.True(TestSetup.RunUntil(() => Label(Page + "left/Panel/offset/1/grid/Label1") == "[00FFFF]Green Coat", 5));
            // The Blue Hat is timed and not listed.
            Assert.Equal("[C832FF]Red Coat", Label(Page + "left/Panel/offset/0/grid/Label1"));
            Assert.Null(Commands.Find(Page + "left/Panel/offset/2"));
            Assert.Equal("1", Label(Page + "right/goods/Label"));

            int mark = GameSession.Mark;
            string screen = GameSession.Do("click " + Page + "left/Panel/offset/0/grid", "click " + Page + "right/compose");
            Assert.Contains("prompt  \"fashion compose condition 1\"", screen);
            Assert.DoesNotContain("GM_FASHION_COMPOSE", GameSession.Since(mark));
            GameSession.Do("click " + Page + "left/Panel/offset/1/grid", "click " + Page + "right/compose");
            Assert.Contains("GM_FashionCompose {\"agmid\":9201,\"bgmid\":9203}", GameSession.WaitFor(mark, "GM_FASHION_COMPOSE_RETURN"));
            // The reply: its prompt, the new piece received, the list and the material made again from the bag.
            Assert.True(TestSetup.RunUntil(() => Open("ui_scene_goods_use_goodsrecieve_UI"), 5));
            screen = GameSession.Do("wait 0.3");
            Assert.Contains("prompt  \"FashionComposeResult 0\"", screen);
            Assert.Contains("RecieveGoods/item0/GoodsName  \"[C87BFB]Red Coat * 1\"", screen);
            Assert.Equal("0", Label(Page + "right/goods/Label"));
            Assert.Null(Commands.Find(Page + "left/Panel/offset/1"));

            GameSession.Do("click Btn_sure", "click Panel (bk)/Button_close");
            if (Commands.Find("hall_27") != null)
            {
                GameSession.Do("click right_menu_1", "wait 0.5");
            }
            Assert.True(TestSetup.RunUntil(() => !Open("ui_scene_smithy_ui") && !Open("ui_scene_goods_use_goodsrecieve_UI") && Commands.Find("hall_27") == null, 5));
            ResetBags();
        }

        // ---- the rules the jobs rest on ----

        // The count picker maps its slider onto 1..the stack: the least is 1, the most the whole stack (the player
        // cannot pick more than the stack holds), and the other label shows what stays.
        [Fact]
        public void SplitPicker_CountsFromOneToTheWholeStack()
        {
            ResetBags();
            OpenBag();
            GameSession.Do("click Checkbox consum", "click " + Page0 + "dragobject 0", "click Button split");
            UISlider slider = Commands.Find(Slider + "Slider").GetComponent<UISlider>();
            Assert.Equal("1", Label(Slider + "text/lb-para2-value"));
            Assert.Equal("19", Label(Slider + "text/lb-para1-value"));
            slider.sliderValue = 1f;
            Assert.Equal("20", Label(Slider + "text/lb-para2-value"));
            Assert.Equal("0", Label(Slider + "text/lb-para1-value"));
            slider.sliderValue = 0.5f;
            Assert.Equal("10", Label(Slider + "text/lb-para2-value"));
            GameSession.Do("click Image Button cancel");
            CloseBag();
        }

        // What the server says of a grid moves the bag's items: a count of 0 empties the grid, a new item fills an empty
        // grid, and a changed count is shown on the item already there.
        [Fact]
        public void PackNotify_MovesItemsBetweenGrids()
        {
            ResetBags();
            OpenBag();
            GameSession.Do("click Checkbox consum");
            GameSession.Server.Send("GM_PACK_NOTIFY GMObject {\"m_GMID\":9302,\"m_TypeID\":220002,\"m_PackID\":13,\"m_Grid\":1,\"m_Count\":0}");
            GameSession.Server.Send("GM_PACK_NOTIFY GMObject {\"m_GMID\":9302,\"m_TypeID\":220002,\"m_PackID\":13,\"m_Grid\":15,\"m_Count\":5}");
            GameSession.Server.Send("GM_PACK_NOTIFY GMObject {\"m_GMID\":9301,\"m_TypeID\":220001,\"m_PackID\":13,\"m_Grid\":0,\"m_Count\":7}");
            // The page shows them when it is drawn again.
            GameSession.Do("wait 0.5", "click Checkbox duty", "click Checkbox consum");
            string screen = GameSession.Do("wait 0.5");
            Assert.DoesNotContain(Page0 + "dragobject 1/", screen);
            Assert.Contains(Page0 + "dragobject 15/Label  \"5\"", screen);
            Assert.Contains(Page0 + "dragobject 0/Label  \"7\"", screen);
            CloseBag();
        }
    }
}
