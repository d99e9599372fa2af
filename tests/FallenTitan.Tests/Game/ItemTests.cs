using System;
using System.IO;
using System.Linq;
using PlayerHost;
using UnityEngine;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // The items' jobs in the city (rules/items.rules, the "items" rows of game.sql): the bag and the warehouse,
    // using goods, equipment and the character sheet, repair, seal and fashion.
    [Collection("City")]
    public class ItemTests
    {
        const string Bag = "ui_scene_role_info_BAG/Camera/Anchor/";
        const string Page0 = "Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";

        const string Store = "ui_scene_role_info_Storage/Camera/Anchor/";
        const string StorePage0 = Store + "Panel storagegoods/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";

        // The bags as the server gave them at login (the pack list of items.rules, sent again), so that each test starts
        // from the same bags.
        static void ResetBags()
        {
            string rules = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ServerFiles", "rules", "items.rules"));
            string line = rules.Split('\n').First(l => l.StartsWith("on GM_PACK_REQUEST "));
            Assert.Equal(1, GameSession.Server.Send(line.Substring(line.IndexOf(" reply ") + 7)));
            GameSession.Do("wait 0.5");
        }

        // The bag as the main screen's bag button opens it.
        static string OpenBag()
        {
            UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_BACKPACK);
            Assert.True(TestSetup.RunUntil(() => UiEvent_Bag.getintance() != null && GameObject.Find("ui_scene_role_info_BAG") != null, 5));
            return GameSession.Do("wait 0.5");
        }

        static void CloseBag()
        {
            GameSession.Do("click " + Bag + "Panel bag_goods/Button close");
            Assert.True(TestSetup.RunUntil(() => GameObject.Find("ui_scene_role_info_BAG") == null, 5));
        }

        // The warehouse as the storage NPC's button opens it (NPCChartUIEvent.ClickStorage).
        static string OpenStorage()
        {
            BaseModel bagModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
            bagModel.notifyfunction("SetIfOpenOutfit", true);
            GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/BAG", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen),
                w => ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_role_info/Storage", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop)));
            Assert.True(TestSetup.RunUntil(() => GameObject.Find("ui_scene_role_info_Storage") != null, 5));
            return GameSession.Do("wait 0.5");
        }

        [Fact]
        public void Bag_ShowsTheServersListAndSplitsAStack()
        {
            ResetBags();
            string screen = OpenBag();
            screen = GameSession.Do("click Checkbox consum", "click " + Page0 + "dragobject 0", "click Button split");
            Console.WriteLine(screen);
            int mark = GameSession.Mark;
            screen = GameSession.Do("click Button right", "click Button right", "click Button right", "click Button right");
            Console.WriteLine(screen);
            screen = GameSession.Do("click Image Button ok");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            screen = GameSession.Do("click " + Page0 + "dragobject 1", "click Button use");
            Console.WriteLine(screen);
            screen = GameSession.Do("click Button tidy");
            Console.WriteLine(screen);
            screen = GameSession.Do("click Checkbox outfit", "click SampleScrollPanel 1/grid(Clone)_2_0");
            Console.WriteLine(screen);
            mark = GameSession.Mark;
            screen = GameSession.Do("click Image Button ok");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            CloseBag();
        }

        [Fact]
        public void Warehouse_StoresAndTakesBack()
        {
            ResetBags();
            string screen = OpenStorage();
            Console.WriteLine(screen);
            int mark = GameSession.Mark;
            screen = GameSession.Do("click Checkbox consum", "drag " + Page0 + "dragobject 0 " + StorePage0 + "dragobject 0");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            mark = GameSession.Mark;
            screen = GameSession.Do("drag " + StorePage0 + "dragobject 0 " + Page0 + "dragobject 1");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            screen = GameSession.Do("click " + StorePage0 + "dragobject 1");
            Console.WriteLine(screen);
            GameSession.Do("click " + Store + "Panel storagegoods/Button close");
            CloseBag();
        }

        [Fact]
        public void SpecialGoods_GiftBoxAndWishBox()
        {
            ResetBags();
            OpenBag();
            int mark = GameSession.Mark;
            string screen = GameSession.Do("click Checkbox consum", "click " + Page0 + "dragobject 2", "click Button use");
            GameSession.Server.Send("GM_USE_ITEM_REQUEST_RETURN GM_UseResult {\"m_Result\":10027,\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":2,\"m_GMID\":9303,\"typeId\":230001}");
            screen = GameSession.Do("wait 1");
            Console.WriteLine(screen);
            GameSession.WaitFor(mark, "GM_OPEN_GIFTBAG_RETURN");
            screen = GameSession.Do("wait 2");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            GameSession.Do("click Btn_sure");
            mark = GameSession.Mark;
            screen = GameSession.Do("click " + Page0 + "dragobject 3", "click Button use");
            GameSession.Server.Send("GM_USE_ITEM_REQUEST_RETURN GM_UseResult {\"m_Result\":10028,\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":3,\"m_GMID\":9304,\"typeId\":230002}");
            screen = GameSession.Do("wait 1");
            Console.WriteLine(screen);
            GameSession.WaitFor(mark, "GM_USE_WISHGIFT_RETURN");
            screen = GameSession.Do("wait 2");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            GameSession.Do("click Btn_sure");
            CloseBag();
        }

        static void UseAndAnswer(int grid, int code, int gmid, int type, string second = null)
        {
            GameSession.Do("click " + Page0 + "dragobject " + grid, "click Button use");
            GameSession.Server.Send("GM_USE_ITEM_REQUEST_RETURN GM_UseResult {\"m_Result\":" + code + (second == null ? "" : ",\"second_result\":\"" + second + "\"")
                + ",\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":" + grid + ",\"m_GMID\":" + gmid + ",\"typeId\":" + type + "}");
        }

        [Fact]
        public void SpecialGoods_PotRenameSilver()
        {
            ResetBags();
            OpenBag();
            GameSession.Do("click Checkbox consum");
            int mark = GameSession.Mark;
            UseAndAnswer(4, 10029, 9305, 230003, " ");
            GameSession.WaitFor(mark, "GM_USE_TANK_RETURN", 15);
            string screen = GameSession.Do("wait 3");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            GameSession.Do("click pot_finish2/Btn_sure", "click Checkbox consum");
            mark = GameSession.Mark;
            UseAndAnswer(6, 10033, 9307, 230005);
            screen = GameSession.Do("wait 1", "type windows/Input Hero2", "click Button yes");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            GameSession.Do("wait 2.5");
            OpenBag();
            GameSession.Do("click Checkbox consum");
            mark = GameSession.Mark;
            UseAndAnswer(7, 11024, 9308, 230006);
            screen = GameSession.Do("wait 1");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            CloseBag();
        }

        [Fact]
        public void Equip_PutOnAndTakeOff()
        {
            ResetBags();
            UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_EQUIP);
            int mark = GameSession.Mark;
            string screen = GameSession.Do("wait 2");
            Console.WriteLine("EQUIP OPENED " + screen);
            screen = GameSession.Do("click " + Page0 + "dragobject 0", "wait 1");
            Console.WriteLine(screen);
            screen = GameSession.Do("click Button equip", "wait 1");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            mark = GameSession.Mark;
            screen = GameSession.Do("drag Image Button 0/dragitem " + Page0 + "dragobject 1", "wait 1");
            Console.WriteLine(GameSession.Since(mark));
            Console.WriteLine(screen);
            CloseBag();
        }
    }
}
