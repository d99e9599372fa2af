using System;
using FallenTitan;
using PlayerHost;
using UnityEngine;
using Xunit;
using ZalveFen;

namespace FallenTitan.Tests.Game
{
    // Quests, the bounty board, the normal dungeons with their stamina, combat, the score and reward cards and the
    // dungeon team (jobs 8, 9, 21, 23, 24, 25), from the README's way into the city, against rules/pve.rules. Each test
    // ends in the city with no window of its own open.
    [Collection("City")]
    public class DungeonTests
    {
        // The stage map: the player walks into the city's OPT_NORMALFB portal (JumpPoint) at the ground point (-50, -14).
        static string OpenStageMap()
        {
            GameSession.Do("tap -50 -14");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("MapList/1011/btn") != null, 15), Commands.Run("screen"));
            return Commands.Run("screen");
        }

        static bool InDungeon
        {
            get
            {
                FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
                return scene != null && scene.id == 1011 && scene.IsLoaded && FTCharacterManager.GetManager().getCharacter(1200001) != null;
            }
        }

        // The exit button's dialog, ok: GM_ABORT_FB, and the city again.
        static void LeaveDungeon()
        {
            int mark = GameSession.Mark;
            GameSession.Do("click fight/topRight/offset/exit_fb", "click Image Button ok");
            Assert.Contains("GM_ABORT_FB (", GameSession.WaitFor(mark, "GM_ABORT_FB ("));
            Assert.True(TestSetup.RunUntil(() => GameSession.InCity, 20), "not back in the city:\n" + Commands.Run("screen"));
            GameSession.Do("wait 1");
        }

        // Job 23: the portal opens the stage map with the chapter's unlocked stages; a stage shows its stamina, more is
        // bought, the start button enters the dungeon, a drop is picked up, and the exit button leads back.
        [Fact]
        public void StageMapEntersTheChosenStage()
        {
            int mark = GameSession.Mark;
            string shown = OpenStageMap();
            Assert.Contains("GM_REQUEST_FBUNLOCKINFO (11105) player 0 server 0 GM_RequestFBUnlock {\"chapterid\":1}", GameSession.Since(mark));
            Assert.Contains("MapList/1012/btn", shown);

            shown = GameSession.Do("click MapList/1011/btn");
            Assert.Contains("Bottom/Middle/Value  \"0/100\"", shown);
            Assert.Contains("Bottom/Middle/NeedNum  \"10\"", shown);

            shown = GameSession.Do("click Middle/BuyBtn");
            Assert.Contains("Body/value/value_label  \"0/100\"", shown);
            Assert.Contains("Body/goods/price  \"20\"", shown);
            mark = GameSession.Mark;
            shown = GameSession.Do("click Body/buy", "wait 0.5");
            Assert.Contains("GM_REQUEST_BUY_TIREDVALUE (", GameSession.Since(mark));
            Assert.Contains("Bottom/Middle/Value  \"60/100\"", shown);
            Assert.DoesNotContain("Body/buy", shown);

            // Too little stamina: the server's result 4 opens the deficiency window instead of a dungeon.
            GameSession.Server.Send("GM_FBSERVERINFO_RETURN GM_BattleFBServerInfo {\"FBID\":0,\"FBServerID\":0,\"result\":4}");
            Assert.True(TestSetup.RunUntil(() => Commands.Find("ui_scene_chooseFB_deficiency/Camera/Panel/back/time") != null, 5), Commands.Run("screen"));
            shown = GameSession.Do("click ui_scene_chooseFB_deficiency/Camera/Panel/return");
            Assert.DoesNotContain("deficiency", shown);
            Assert.False(InDungeon);

            mark = GameSession.Mark;
            GameSession.Do("click BtnGroup/StartBtn");
            Assert.True(TestSetup.RunUntil(() => InDungeon, 20), "not in the dungeon:\n" + Commands.Run("screen"));
            Assert.Contains("GM_BattlePVE_Request {\"PVESceneID\":1011,\"hardlevel\":1,\"roleid\":5001,\"chapterid\":1}", GameSession.Since(mark));
            Assert.Contains("GM_SEND_READY (", GameSession.Since(mark));

            mark = GameSession.Mark;
            GameSession.Server.Send("GM_OBJ_DROP_MSG GM_ObjDrop {\"DropID\":31,\"objID\":2001001,\"objposx\":41,\"objposy\":50}");
            // The player stands by the drop, so it is picked up as soon as it lands.
            Assert.Contains("GM_OBJ_PICKUP (100025) player 0 server 0 GM_PickUp {\"DropID\":31,\"fbid\":7001}", GameSession.WaitFor(mark, "GM_OBJ_PICKUP (100025) player"));

            LeaveDungeon();
        }
    }
}
