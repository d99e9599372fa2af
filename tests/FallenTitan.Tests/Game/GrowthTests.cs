using System;
using System.Linq;
using System.Text.RegularExpressions;
using FallenTitan;
using PlayerHost;
using Xunit;

namespace FallenTitan.Tests.Game
{
    // Growth (README "Growth", rules/growth.rules): the smithy (15), equipment compose (16), crafting from a drawing (17),
    // gems (18), skills (20), job change (22) and pets (53), from the README's way into the city; then the rules that
    // these jobs rest on where the game computes them. Each test leaves the city with no window of its own open.
    [Collection("City")]
    public class GrowthTests
    {
        // A hall button opens its system's window (right_menu_1 shows the hall first when it is hidden).
        static string OpenFromHall(SYSTEM_UNLOCK_LIST system)
        {
            if (!Commands.Run("screen").Contains("hall_" + (int)system))
            {
                GameSession.Do("click right_menu_1", "wait 0.5");
            }
            return GameSession.Do("click hall_" + (int)system, "wait 1");
        }

        // Closes the window by its own button, then the hall if it shows; nothing of the window stays on screen.
        static void Close(string button, string window)
        {
            string shown = GameSession.Do("click " + button);
            if (shown.Contains("pullDownMenu (hall)/hall_view"))
            {
                shown = GameSession.Do("click right_menu_1", "wait 0.5");
            }
            Assert.DoesNotContain(window, shown);
            Assert.DoesNotContain("hall_view", shown);
        }

        // Runs frames until screen shows the text; then screen.
        static string ShowsSoon(string text, double seconds = 5)
        {
            TestSetup.RunUntil(() => Commands.Run("screen").Contains(text), seconds);
            string shown = Commands.Run("screen");
            Assert.True(shown.Contains(text), "not on screen: " + text + "\n" + shown);
            return shown;
        }

        // The path of the row whose label (under the row's own child path) shows the text.
        static string RowOf(string shown, string labelPath, string text)
        {
            Match m = Regex.Match(shown, @"label  (\S.*?)/" + Regex.Escape(labelPath) + "  \"[^\"]*" + Regex.Escape(text));
            Assert.True(m.Success, "no row shows " + text + "\n" + shown);
            return m.Groups[1].Value;
        }

        // The server pushes a change of the role's level (property 2) or profession (1), as it does when they change.
        static void SetRole(int property, int value)
        {
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":" + property + ",\"value\":" + value + "}");
            TestSetup.RunUntil(() => (property == 2 ? FTPlayerLocal.roleInfo.m_Level : FTPlayerLocal.roleInfo.m_profession) == value, 5);
        }

        [Fact]
        public void Smithy_UpgradesAWornPieceAndReinforcesAnAttribute()
        {
            string shown = OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY);
            shown = ShowsSoon("Knight Mail");
            string mail = RowOf(shown, "grid/Label1", "Knight Mail");
            Assert.Contains(mail + "/grid/Label2  \"0/1\"", shown);
            Assert.Contains(mail + "/exp/Label  \"30/100\"", shown);

            // The rusty blade and the three engine stones give 60 + 3 * 40 experience: with the mail's 30 that would reach
            // level 2, past the role's level 1, so the preview stops at level 1 and counts the 70 that it takes.
            GameSession.Do("click " + mail + "/Checkbox", "click " + RowOf(shown, "grid/Label1", "Rusty Blade"),
                "click " + RowOf(shown, "grid/Label1", "Engine Stone"));
            shown = GameSession.Do("click draw");
            Assert.Contains("dialog/horizontal/exp/Label2  \"70\"", shown);
            Assert.Contains("dialog/horizontal/level/Label2  \"0\"", shown);
            Assert.Contains("dialog/horizontal/level/change/Label3  \"1\"", shown);
            Assert.Contains("dialog/prop/item/change/Label3  \"20\"", shown);

            int mark = GameSession.Mark;
            GameSession.Do("click dialog/bottom/sure");
            Assert.Contains("GM_EquipUpgrade {\"gmid\":7101,\"equip\":[7103],\"ticket\":[3300011]}", GameSession.WaitFor(mark, "GM_EQUIP_UPGRADE_RETURN"));
            shown = ShowsSoon(mail + "/exp/Label  \"50/200\"");
            Assert.Contains(mail + "/grid/Label2  \"1/1\"", shown);

            // The attribute tab: hp at level 0 (the next level gives 50 and costs 2 of the 3 stones), reinforced.
            shown = GameSession.Do("click top/2", "wait 0.5");
            Assert.Contains("reinforce/right/prop2/right/Label2  \"50\"", shown);
            Assert.Contains("reinforce/right/material/Label (num)  \"3/2\"", shown);
            Assert.Contains("reinforce/right/Label (successRate)  \"90%\"", shown);
            mark = GameSession.Mark;
            GameSession.Do("click btn_reinforce");
            Assert.Contains("GM_IntensifyAttribute_Request {\"type\":0,\"attrIndex\":1}", GameSession.WaitFor(mark, "GM_IntensifyAttributeResult"));
            shown = ShowsSoon("reinforce/left/Panel/offset/1/grid/Label2  \"50\"");
            Assert.Contains("reinforce/left/Panel/offset/1/grid/Label1  \"1/1\"", shown);

            Close("Panel (bk)/Button_close", "ui_scene_smithy_ui");
        }

        [Fact]
        public void EquipCompose_ListsWhatCanBeComposedAndComposesIt()
        {
            string shown = OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_EQUIPCOMPOSE);
            Assert.Contains("\"Flame Sword\"", shown);
            Assert.Contains("\"Frost Sword\"", shown);
            Assert.Contains("\"Storm Blade\"", shown);

            // A piece's popup opens the compose view: what it takes (the blade held 1 of 1, the crystals 5 of 3) and its cost.
            shown = GameSession.Do("click " + RowOf(shown, "grid/Label1", "Flame Sword"), "wait 1");
            Assert.Contains("composeView/Camera/Anchor/Panel/Panel/top/Label  \"[FF57AE]Flame Sword\"", shown);
            Assert.Contains("line/left/grid/Label  \"1/1\"", shown);
            Assert.Contains("line/right/grid/Label  \"5/3\"", shown);
            Assert.Contains("cost/Label (num)  \"0\"", shown);

            int mark = GameSession.Mark;
            GameSession.Do("click composeBtn");
            Assert.Contains("GM_EquipCompose {\"dsttype\":3100011}", GameSession.WaitFor(mark, "GM_EQUIP_COMPOSE_RETURN"));
            ShowsSoon("prompt  \"EquipComposeResult 0\"");
            // The composed piece shows in the received-goods window, which its sure button closes.
            ShowsSoon("RecieveGoods/item0/GoodsName  \"[F47ABB]Flame Sword * 1\"");
            GameSession.Do("click Btn_sure");

            GameSession.Do("click ui_scene_smithy_composeView/Camera/Anchor/Panel/Panel/btn/closeBtn");
            Close("ui_scene_smithy_equipCompose/Camera/Anchor/Panel/top/close", "scene_smithy");
        }

        [Fact]
        public void Drawing_OpensTheCraftingWindowWhichCrafts()
        {
            GameSession.Server.Send("GM_OPEN_EQUIP_DRAWING GM_EquipLvupMaterial {\"roleId\":5001,\"targetId\":3100021,\"drawingGmid\":7301,\"material\":" +
                "[{\"typeId\":3100003,\"num\":1},{\"typeId\":1399000001,\"num\":2},{\"typeId\":1399000002,\"num\":3}]}");
            string shown = ShowsSoon("targetEquipText  \"Heir Sword\"");
            Assert.Contains("useEquipText  \"Rusty Blade（1/1）\"", shown);
            Assert.Contains("useMaterialShow0/materialName  \"Ancient Iron\"", shown);
            Assert.Contains("useMaterialShow0/materialCount  \"（5/2）\"", shown);
            Assert.Contains("useMaterialShow1/materialName  \"Spirit Dust\"", shown);
            Assert.Contains("useMaterialShow1/materialCount  \"（1/3）\"", shown);

            int mark = GameSession.Mark;
            GameSession.Do("click Button_create");
            Assert.Contains("GM_RoleIdRequest {\"ip\":\"\",\"userId\":0,\"roleId\":5001,\"userGmid\":7301}", GameSession.WaitFor(mark, "(11902)"));
            shown = ShowsSoon("Label text  \"inheritWarn 0\"");
            Assert.DoesNotContain("ui_scene_inherit_ui", shown);
            shown = GameSession.Do("click Image Button ok");
            Assert.DoesNotContain("inheritWarn", shown);
        }

        [Fact]
        public void Gems_OpenAHoleInlayComposeAndConvert()
        {
            string shown = OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_GEM);
            Assert.Contains("BesetPanel/table/equip1/gemstone0", shown);

            // The Knight Mail (worn on the body, row equip1): its second hole is closed, opening it asks the server.
            int mark = GameSession.Mark;
            GameSession.Do("click equip1/gemstone1");
            Assert.Contains("GM_Hole {\"GMID\":7101,\"HoleID\":[1],\"is_useGold\":0}", GameSession.WaitFor(mark, "GM_JEWEL_HOLE_RETURN"));
            ShowsSoon("prompt  \"Gemstone OpenHole success\"");

            // The server asks the cost of the third hole first (too few seal stones: 30 gold); ok asks again with gold.
            GameSession.Server.Send("GM_NOTIFY_CHANGE_LONG64 GM_CommonLONG64ChangeNotify {\"property\":15,\"value\":100}");
            GameSession.Server.Send("GM_JEWEL_HOLE_RETURN GM_HoleReturn {\"Result\":0,\"GMID\":7101,\"HoleID\":[2],\"needGold\":30,\"needObject\":2,\"holertype\":240001,\"is_useGold\":0}");
            ShowsSoon("Label text  \"gemstone_tip_openhole Seal Stone x2");
            mark = GameSession.Mark;
            shown = GameSession.Do("click Image Button ok");
            Assert.Contains("GM_Hole {\"GMID\":7101,\"HoleID\":[2],\"is_useGold\":1}", GameSession.WaitFor(mark, "GM_JEWEL_HOLE_RETURN"));
            Assert.DoesNotContain("Dialog_GemstoneTip", shown);
            GameSession.Server.Send("GM_NOTIFY_CHANGE_LONG64 GM_CommonLONG64ChangeNotify {\"property\":15,\"value\":0}");

            // Its first hole is open: the bag's gems to choose from, the garnet inlaid.
            shown = GameSession.Do("click equip1/gemstone0", "wait 0.5");
            string garnet = RowOf(shown, "LabelName", "Garnet");
            Assert.Contains(garnet + "/LabelNum  \"4\"", shown);
            Assert.Contains(RowOf(shown, "LabelName", "Sapphire") + "/LabelNum  \"3\"", shown);
            mark = GameSession.Mark;
            GameSession.Do("click " + garnet, "click ChooseOne/BtnOK");
            Assert.Contains("GM_SetJewel {\"GMID\":7101,\"HoleID\":0,\"GemTypeID\":3200001,\"flag\":0}", GameSession.WaitFor(mark, "GM_JEWEL_INSERT_RETURN"));
            ShowsSoon("BesetResult/Camera/Anchor/Panel/Lable_Tip  \"Gemstone Tip Beset Done\"");
            GameSession.Do("click ui_scene_gemstone_BesetResult/Camera/Anchor/Panel/Button_close");

            // Compose: three of the four garnets (50 % for three, 150 silver), the great garnet made.
            shown = GameSession.Do("click 2ComposeBtn", "click ComposeFun/gemstone1", "wait 0.5");
            shown = GameSession.Do("click " + RowOf(shown, "LabelName", "Garnet"), "click ChooseNum/Btn_Sub");
            Assert.Contains("ChooseSome/Label_ShowNum  \"3/5\"", shown);
            shown = GameSession.Do("click ChooseSome/BtnOK");
            Assert.Contains("ComposeFun/Label_Cost  \"150\"", shown);
            Assert.Contains("Garnet   3/5", shown);
            mark = GameSession.Mark;
            GameSession.Do("click Btn_OKCompose");
            Assert.Contains("GM_JewelCompose {\"GemTypeID\":3200001,\"num\":3,\"isusegold\":1}", GameSession.WaitFor(mark, "GM_JEWEL_COMPOSE_RETURN"));
            ShowsSoon("SuccessUI/Lable_Name  \"Great Garnet\"");
            GameSession.Do("click ui_scene_gemstone_ComposeResult/Camera/Anchor/Panel/Button_close");

            // Convert: the three sapphires (30000 silver each) into the second gem of their rank, the emerald.
            shown = GameSession.Do("click 3changeBtn", "click ChangeFun/gemstone", "wait 0.5");
            shown = GameSession.Do("click " + RowOf(shown, "LabelName", "Sapphire"), "click ChooseOne/BtnOK");
            Assert.Contains("ChangeFun/LabelNum  \"3\"", shown);
            Assert.Contains("ChangeFun/LabelCost  \"90000\"", shown);
            mark = GameSession.Mark;
            GameSession.Do("click TarGemstone1", "click BtnChange");
            Assert.Contains("GM_ConvertJewel {\"typeID_Before\":3200002,\"typeID_Convertto\":3200003,\"num\":3,\"is_useGold\":0}",
                GameSession.WaitFor(mark, "GM_JEWEL_CONVERT_RETRUN"));
            ShowsSoon("ChangeResult/Camera/Anchor/Panel/Lable_Name  \"Emerald\"");

            GameSession.Do("click ui_scene_gemstone_ChangeResult/Camera/Anchor/Panel/Button_close");
            Close("window/Button_close", "ui_scene_gemstone");
        }

        // Convert: a gem chosen after another whose rank has no other gem (the ruby) leaves no target from before;
        // nothing is sent.
        [Fact]
        public void Gems_ConvertChoosingAGemWithoutOthersOfItsRankKeepsNoTarget()
        {
            OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_GEM);
            string shown = GameSession.Do("click 3changeBtn", "click ChangeFun/gemstone", "wait 0.5");
            GameSession.Do("click " + RowOf(shown, "LabelName", "Sapphire"), "click ChooseOne/BtnOK");
            shown = GameSession.Do("click ChangeFun/gemstone", "wait 0.5");
            shown = GameSession.Do("click " + RowOf(shown, "LabelName", "Ruby"), "click ChooseOne/BtnOK");
            Assert.Contains("ChangeFun/LabelNum  \"2\"", shown);
            int mark = GameSession.Mark;
            GameSession.Do("click BtnChange", "wait 0.5");
            Assert.DoesNotContain("GM_JEWEL_CONVERT_REQUEST", GameSession.Since(mark));
            Close("window/Button_close", "ui_scene_gemstone");
        }

        [Fact]
        public void Skills_ListLearnAndReset()
        {
            string shown = OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_SKILL);
            Assert.Contains("MainSkillParent/skill100101/skillname  \"Cleave\"", shown);
            // The window's role model is a copy of the player's body, which the city's mesh combine keeps.
            Assert.True(FTPlayerLocal.Instance().bodyObj != null && Commands.Find("UiRole").GetComponent<Character>().bodyObj != null);

            // Cleave's passives: Sharp edge learnt (no learn button), Heavy hand to learn (1 point), Double edge (level 5).
            shown = GameSession.Do("click skill100101/skillicon");
            Assert.Contains("PassiveSkillParent/skill100102/skillname  \"Sharp edge\"", shown);
            Assert.DoesNotContain("skill100102/Btn_learnskill", shown);
            Assert.Contains("skill100103/Btn_learnskill/count  \"[e0861a]1\"", shown);
            Assert.Contains("skill100104/Btn_learnskill/count  \"[888888]2\"", shown);

            int mark = GameSession.Mark;
            GameSession.Do("click skill100103/Btn_learnskill");
            Assert.Contains("GM_SkillUpgrade {\"skillid\":100103,\"curlv\":0}", GameSession.WaitFor(mark, "GM_SKILL_UPGRADE_RETURN"));
            shown = ShowsSoon("prompt  \"skill result SKILL_SUCCESS\"");
            Assert.DoesNotContain("skill100103/Btn_learnskill", shown);

            // Resetting (the role is under level 30) asks again for the list: opened again, Heavy hand is to learn again.
            shown = GameSession.Do("click Btn_reset");
            Assert.Contains("Label text  \"skill reset skill 2\"", shown);
            mark = GameSession.Mark;
            GameSession.Do("click Image Button ok");
            Assert.Contains("GM_Request {\"request\":1}", GameSession.WaitFor(mark, "GM_READ_SKILLINFO_RETURN"));
            ShowsSoon("prompt  \"skill reset skill result 0\"");
            Close("Btn_exit", "ui_scene_newskill_ui");
            OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_SKILL);
            shown = GameSession.Do("click skill100101/skillicon");
            Assert.Contains("skill100103/Btn_learnskill/count  \"[e0861a]1\"", shown);

            Close("Btn_exit", "ui_scene_newskill_ui");
        }

        // A consumable's use (the bag's potions), which the server answers with E_ASK_CHANGE_TO_PLAYER_INTERFACE (10018):
        // ResultManager opens the job-change window. The rules answer the use as the potion's first.
        static void UseAGoodAnsweredWithTheJobChange()
        {
            int mark = GameSession.Mark;
            GameSession.Do("click Panel bag_goods/Panel/ScrollViewControl/ScrollPanelParent/SampleScrollPanel 0/dragobject 0", "click Button use");
            Assert.Contains("GM_UseRequest {\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":0,\"m_GMID\":9301", GameSession.WaitFor(mark, "GM_USE_ITEM_REQUEST_RETURN"));
            GameSession.Server.Send("GM_USE_ITEM_REQUEST_RETURN GM_UseResult {\"m_Result\":10018,\"m_RoleID\":5001,\"m_PackID\":13,\"m_Grid\":0,\"m_GMID\":9301,\"typeId\":220001}");
        }

        [Fact]
        public void JobChange_ChangesTheProfessionOnce()
        {
            GameSession.Do("click right_menu_4");
            ShowsSoon("Panel bag_goods/Button close");
            GameSession.Do("click Checkbox consum");
            UseAGoodAnsweredWithTheJobChange();
            try
            {
                // A warrior chooses between the war god (first) and the berserker.
                string shown = ShowsSoon("Panel-bottom-right/Label_desc  \"Strikes hard and stands firm\"");
                Assert.Contains("Panel-bottom-right/Label_money  \"5000\"", shown);
                Assert.DoesNotContain("Panel-job3", shown);
                // The cost follows each choice: the berserker, then the war god's again.
                shown = GameSession.Do("click Panel-job2/Button", "click Panel-job1/Button");
                Assert.Contains("Panel-bottom-right/Label_money  \"5000\"", shown);
                Assert.DoesNotContain("Panel-Character", shown);
                shown = GameSession.Do("click Panel-job2/Button", "click Button_change");
                Assert.Contains("Panel-bottom-right/Label_money  \"6000\"", shown);
                Assert.Contains("Dialog/Label_job  \"Berserker?\"", shown);

                int mark = GameSession.Mark;
                GameSession.Do("click Button_ok");
                Assert.Contains("GM_ProfessionChange {\"professionID\":5}", GameSession.WaitFor(mark, "GM_PROFESSION_CHANGE_RETURN"));
                ShowsSoon("Label text  \"jobchange success\"");
                shown = GameSession.Do("click Image Button ok");
                Assert.DoesNotContain("ui_scene_job_change_ui", shown);
                Assert.Equal(5, FTPlayerLocal.roleInfo.m_profession);

                // The berserker again: refused by the window (its own dialog), nothing sent.
                UseAGoodAnsweredWithTheJobChange();
                ShowsSoon("Panel-job2/Button");
                mark = GameSession.Mark;
                shown = GameSession.Do("click Panel-job2/Button", "click Button_change", "click Button_ok");
                Assert.Contains("Label text  \"jobchange error 2\"", shown);
                Assert.DoesNotContain("GM_PROFESSION_CHANGE", GameSession.Since(mark));
                GameSession.Do("click Image Button ok");
                shown = GameSession.Do("click Button_back");
                Assert.DoesNotContain("ui_scene_job_change_ui", shown);
                shown = GameSession.Do("click Panel bag_goods/Button close");
                Assert.DoesNotContain("bag_goods", shown);
            }
            finally
            {
                // The warrior again for the other jobs (skills, reinforce rows and compose are read by profession).
                SetRole(1, 0);
            }
        }

        [Fact]
        public void JobChange_ShowsTheChosenClassDescription()
        {
            GameSession.Do("click right_menu_4");
            ShowsSoon("Panel bag_goods/Button close");
            GameSession.Do("click Checkbox consum");
            UseAGoodAnsweredWithTheJobChange();
            ShowsSoon("Panel-bottom-right/Label_desc  \"Strikes hard and stands firm\"");
            // The description follows each choice with the cost: the berserker, then the war god's again.
            string shown = GameSession.Do("click Panel-job2/Button");
            Assert.Contains("Panel-bottom-right/Label_desc  \"Trades defence for fury\"", shown);
            Assert.Contains("Panel-bottom-right/Label_money  \"6000\"", shown);
            shown = GameSession.Do("click Panel-job1/Button");
            Assert.Contains("Panel-bottom-right/Label_desc  \"Strikes hard and stands firm\"", shown);

            shown = GameSession.Do("click Button_back");
            Assert.DoesNotContain("ui_scene_job_change_ui", shown);
            shown = GameSession.Do("click Panel bag_goods/Button close");
            Assert.DoesNotContain("bag_goods", shown);
        }

        [Fact]
        public void Pets_ListFightRenameAndLevelUp()
        {
            string shown = OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_PET);
            Assert.Contains("PetList/pet0/name  \"Foxy\"", shown);
            Assert.Contains("PetList/pet1/name  \"Shelly\"", shown);
            Assert.Contains("PetInfo/CurrentLevel  \"pet_level 11\"", shown);

            // The second pet, the stone turtle: its level-1 attributes (hp 200, 300 at level 2).
            shown = GameSession.Do("click pet1");
            Assert.Contains("attribute4/CurrentLevel  \"pet_atrribute 5200\"", shown);
            Assert.Contains("attribute4/NextLevel  \"300\"", shown);

            int mark = GameSession.Mark;
            GameSession.Do("click Btn_fight");
            Assert.Contains("GM_NPetFight {\"gmid\":7202}", GameSession.WaitFor(mark, "GM_PET_FIGHT_RETURN"));
            shown = ShowsSoon("Petmodelshow/Btn_rest");
            Assert.DoesNotContain("Petmodelshow/Btn_fight", shown);

            mark = GameSession.Mark;
            GameSession.Do("click Btn_changename", "type PetChangenameDialog/Input Blaze", "click Btn_sure");
            Assert.Contains("GM_NPetRename {\"gmid\":7202,\"name\":\"Blaze\"}", GameSession.WaitFor(mark, "GM_PET_RENAME_RETURN"));
            ShowsSoon("PetList/pet1/name  \"Blaze\"");

            // A pet is trained up to the role's level: the role reaches level 3 first.
            SetRole(2, 3);
            try
            {
                mark = GameSession.Mark;
                GameSession.Do("click Btn_train");
                Assert.Contains("GM_NPetUpLevel {\"gmid\":7202}", GameSession.WaitFor(mark, "GM_PET_UPLEVEL_RETURN"));
                ShowsSoon("PetInfo/CurrentLevel  \"pet_level 12\"");
            }
            finally
            {
                SetRole(2, 1);
            }

            Close("Btn_exit", "ui_scene_pet_ui");
        }

        // ---- the rules the jobs rest on ----

        [Fact]
        public void Smithy_RefusesAnUpgradeWithNothingFedAndAReinforceWithTooFewStones()
        {
            string shown = OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY);
            shown = ShowsSoon("Knight Greaves");
            int mark = GameSession.Mark;
            shown = GameSession.Do("click draw");
            Assert.Contains("prompt  \"please choose equip\"", shown);
            Assert.DoesNotContain("dialog/horizontal", shown);

            // Physical attack at level 2: the next level costs 5 stones, the bag holds 3 (shown red), and the role has
            // no diamonds either: the window's own dialog, nothing sent.
            GameSession.Do("click top/2", "wait 0.5");
            shown = GameSession.Do("click reinforce/left/Panel/offset/7/Checkbox");
            Assert.Contains("reinforce/right/material/Label (num)  \"[FF0000]3[-]/5\"", shown);
            shown = GameSession.Do("click btn_reinforce");
            Assert.Contains("Label text  \"property reinforce inform 1\"", shown);
            GameSession.Do("click Image Button cancel");
            Assert.DoesNotContain("GM_EQUIP_UPGRADE", GameSession.Since(mark));
            Assert.DoesNotContain("GM_IntensifyAttribute", GameSession.Since(mark));

            Close("Panel (bk)/Button_close", "ui_scene_smithy_ui");
        }

        [Fact]
        public void Smithy_ReinforceShowsTheBoundDiamondCostAfterTheDiamondCost()
        {
            // The diamond check with no diamonds of either kind shows the diamond row; once the role holds bound
            // diamonds (property 17), the check shows the bound row in its place.
            OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY);
            ShowsSoon("Knight Greaves");
            GameSession.Do("click top/2", "wait 0.5");
            string shown = GameSession.Do("click reinforce/left/Panel/offset/7/Checkbox", "click reinforce/bk/Checkbox");
            Assert.Contains("reinforce/right/diamond/Label (num)  \"[FF0000]0[-]/5\"", shown);
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":17,\"value\":100}");
            TestSetup.RunUntil(() => FTPlayerLocal.roleInfo.m_score == 100, 5);
            shown = GameSession.Do("click reinforce/bk/Checkbox", "click reinforce/bk/Checkbox");
            GameSession.Server.Send("GM_NOTIFY_CHANGE_int32 GM_Commonint32ChangeNotify {\"property\":17,\"value\":0}");
            TestSetup.RunUntil(() => FTPlayerLocal.roleInfo.m_score == 0, 5);
            Assert.Contains("reinforce/right/diamond2/Label (num)  \"100/5\"", shown);

            Close("Panel (bk)/Button_close", "ui_scene_smithy_ui");
        }

        [Fact]
        public void Smithy_PreviewBelowTheNextLevelShowsOnlyTheExperienceFed()
        {
            // The greaves (level 0, no experience) fed the rusty blade: 60, short of level 1's 100, so no level row.
            string shown = OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_INTENSIFY);
            shown = ShowsSoon("Knight Greaves");
            GameSession.Do("click " + RowOf(shown, "grid/Label1", "Knight Greaves") + "/Checkbox", "click " + RowOf(shown, "grid/Label1", "Rusty Blade"));
            shown = GameSession.Do("click draw");
            Assert.Contains("dialog/horizontal/exp/Label2  \"60\"", shown);
            Assert.DoesNotContain("dialog/horizontal/level", shown);

            GameSession.Do("click dialog/bottom/cancel");
            Close("Panel (bk)/Button_close", "ui_scene_smithy_ui");
        }

        [Fact]
        public void EquipCompose_IsRefusedWithoutTheMaterialsOrTheSilver()
        {
            string shown = OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_EQUIPCOMPOSE);
            int mark = GameSession.Mark;

            // The storm blade takes 4 storm crystals (1 held) and level 10 (the role is 1: told, not refused).
            shown = GameSession.Do("click " + RowOf(shown, "grid/Label1", "Storm Blade"), "wait 1");
            Assert.Contains("prompt  \"equip compose inform 1\"", shown);
            Assert.Contains("line/middle/grid/Label  \"[FF0000]1[-]/4\"", shown);
            shown = GameSession.Do("click composeBtn");
            Assert.Contains("prompt  \"EquipComposeResult 3\"", shown);
            shown = GameSession.Do("click ui_scene_smithy_composeView/Camera/Anchor/Panel/Panel/btn/closeBtn");

            // The frost sword takes 1 fire crystal (5 held) and 800 silver (the role has none).
            shown = GameSession.Do("click " + RowOf(shown, "grid/Label1", "Frost Sword"), "wait 1");
            Assert.Contains("line/middle/grid/Label  \"5/1\"", shown);
            Assert.Contains("cost/Label (num)  \"800\"", shown);
            shown = GameSession.Do("click composeBtn");
            Assert.Contains("prompt  \"EquipComposeResult 5\"", shown);
            Assert.DoesNotContain("GM_EQUIP_COMPOSE", GameSession.Since(mark));

            GameSession.Do("click ui_scene_smithy_composeView/Camera/Anchor/Panel/Panel/btn/closeBtn");
            Close("ui_scene_smithy_equipCompose/Camera/Anchor/Panel/top/close", "scene_smithy");
        }

        [Fact]
        public void Gems_RefuseTheLastHoleBeforeTheOthersAndAnEmptySlot()
        {
            string shown = OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_GEM);
            int mark = GameSession.Mark;
            shown = GameSession.Do("click equip1/gemstone4");
            Assert.Contains("Label text  \"Gemstone LastHoleCant open\"", shown);
            GameSession.Do("click Image Button ok");
            // Nothing is worn on the shoulders (row equip2).
            shown = GameSession.Do("click equip2/gemstone1");
            Assert.Contains("prompt  \"Gemstone NullHole open\"", shown);
            Assert.DoesNotContain("GM_JEWEL", GameSession.Since(mark));

            // The server's cost of a hole, refused: cancel closes the dialog and asks nothing.
            GameSession.Server.Send("GM_JEWEL_HOLE_RETURN GM_HoleReturn {\"Result\":0,\"GMID\":7101,\"HoleID\":[2],\"needGold\":30,\"needObject\":2,\"holertype\":240001,\"is_useGold\":0}");
            ShowsSoon("gemstone_tip_gold 30");
            mark = GameSession.Mark;
            shown = GameSession.Do("click Image Button cancel", "wait 0.5");
            Assert.DoesNotContain("Dialog_GemstoneTip", shown);
            Assert.DoesNotContain("GM_JEWEL_HOLE_REQUEST", GameSession.Since(mark));

            Close("window/Button_close", "ui_scene_gemstone");
        }

        [Fact]
        public void Skills_RefuseASkillAboveTheRolesLevel()
        {
            OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_SKILL);
            GameSession.Do("click skill100101/skillicon");
            int mark = GameSession.Mark;
            string shown = GameSession.Do("click skill100104/Btn_learnskill");
            Assert.Contains("prompt  \"skill level le5ss\"", shown);
            Assert.DoesNotContain("GM_SKILL_UPGRADE", GameSession.Since(mark));

            Close("Btn_exit", "ui_scene_newskill_ui");
        }

        [Fact]
        public void Pets_RefuseAnEmptyNameAndTrainingToTheRolesLevel()
        {
            OpenFromHall(SYSTEM_UNLOCK_LIST.NPG_PET);
            int mark = GameSession.Mark;
            string shown = GameSession.Do("click Btn_changename", "type PetChangenameDialog/Input", "click Btn_sure");
            Assert.Contains("prompt  \"pet_changename_error\"", shown);
            // The first pet is at level 1, as the role.
            shown = GameSession.Do("click pet0", "click Btn_train");
            Assert.Contains("prompt  \"petlevelmorethanplayerlevel\"", shown);
            Assert.DoesNotContain("GM_PET_RENAME", GameSession.Since(mark));
            Assert.DoesNotContain("GM_PET_UPLEVEL", GameSession.Since(mark));

            Close("Btn_exit", "ui_scene_pet_ui");
        }
    }
}
