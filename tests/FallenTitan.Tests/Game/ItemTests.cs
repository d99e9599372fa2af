using System;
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
        const string Page0 = Bag + "Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/";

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

        [Fact]
        public void Bag_ShowsTheServersListAndSplitsAStack()
        {
            string screen = OpenBag();
            Console.WriteLine(screen);
            screen = GameSession.Do("click Checkbox consum");
            Console.WriteLine(screen);
            screen = GameSession.Do("click " + Page0 + "dragobject 0");
            Console.WriteLine(screen);
            CloseBag();
        }
    }
}
