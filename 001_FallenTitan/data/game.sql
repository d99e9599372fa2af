-- Local tables of the game (game.db). LocalConifg.open("game.db") makes the database from this text
-- when the file is missing. Tables and columns are the ones the code reads; rows only where the path
-- from login to the city needs them. Column positions matter where the code reads by index (see notes).

CREATE TABLE type_achievement (id INTEGER, name TEXT, approach TEXT, oper_num INTEGER, icon TEXT, achive_type INTEGER, objectid INTEGER, objectnum INTEGER);
CREATE TABLE type_activecopy (activevalue INTEGER);
CREATE TABLE type_activevalue (id INTEGER, name TEXT, activecondition TEXT, activeenum INTEGER, activevalue INTEGER, activeremark TEXT, openlevel INTEGER, openremark TEXT, guidetype INTEGER, guideid INTEGER, enumvalue INTEGER);
CREATE TABLE type_activityaward (activity_id INTEGER, object_id INTEGER, position_id INTEGER);
CREATE TABLE type_buff (id INTEGER, describe TEXT, type INTEGER, name TEXT, icon TEXT, keep_time INTEGER, show_id INTEGER, rank INTEGER, available_type INTEGER);
CREATE TABLE type_buff_client (buffid INTEGER, structureid INTEGER);
CREATE TABLE type_buff_show (show_id INTEGER, trigger_eff TEXT, keep_eff TEXT, keep_show_type INTEGER, scale INTEGER);
CREATE TABLE type_buff_structure (id INTEGER, propertyid TEXT, trigger_chance INTEGER, keep_time REAL, propertyvalue TEXT, propertytype INTEGER, stime REAL, cd INTEGER, class_name TEXT, control_only INTEGER, max_repeat_times INTEGER, effectrange INTEGER);
CREATE TABLE type_copy (id INTEGER, backicon TEXT, chapter INTEGER, name TEXT, copyicon TEXT, copynameicon TEXT, parentid INTEGER);
CREATE TABLE type_copylevel (copyid INTEGER, level INTEGER, triedvalue INTEGER);
CREATE TABLE type_copyloot (copyid INTEGER, position INTEGER, objectid INTEGER);
CREATE TABLE type_copyscore (copyid INTEGER, level INTEGER, scoretype INTEGER, maxtime INTEGER);
-- columns 13..24 are the fight attributes (read by index)
CREATE TABLE type_equip (id INTEGER, profession INTEGER, equipplace INTEGER, equiptype INTEGER, equipvariety INTEGER, equipgrade INTEGER, maxstar INTEGER, inlaycount INTEGER, maxdurability INTEGER, fightvalue INTEGER, reserve1 INTEGER, reserve2 INTEGER, reserve3 INTEGER, hp INTEGER, mp INTEGER, strength INTEGER, intellect INTEGER, stamina INTEGER, spirit INTEGER, phyattack INTEGER, magattack INTEGER, phydefense INTEGER, magdefense INTEGER, hit INTEGER, attspeed INTEGER, reserve4 INTEGER);
CREATE TABLE type_equipfacade (id INTEGER, module TEXT, motion_group TEXT);
CREATE TABLE type_fashion (id INTEGER, equipplace INTEGER, fashiongrade INTEGER, profession INTEGER, inlaycount INTEGER, propertytype INTEGER, propertyvalue INTEGER, propertyid INTEGER);
CREATE TABLE type_fashionfacade (id INTEGER, motion_group TEXT, module TEXT, fashionid INTEGER, material TEXT);
CREATE TABLE type_fashionproperty (id INTEGER, equipplace INTEGER, fashiongrade INTEGER, propertytype INTEGER, propertyid INTEGER, propertyvalue INTEGER, valuetype INTEGER, profession INTEGER);
CREATE TABLE type_fashionsuit (id INTEGER, fashionsuitid INTEGER, strength INTEGER, intellect INTEGER, stamina INTEGER, spirit INTEGER);
CREATE TABLE type_fashionsuitobject (suitid INTEGER, fashionid INTEGER);
CREATE TABLE type_gang (ganglevel INTEGER, exp INTEGER);
CREATE TABLE type_gangskill (skill_name TEXT, skill_icon TEXT, skill_id INTEGER);
CREATE TABLE type_gangskill_describe (skill_describe TEXT, skill_upgradecost INTEGER, skill_id INTEGER, skill_level INTEGER);
CREATE TABLE type_gem (id INTEGER, gemcolor INTEGER, gemtype INTEGER, gemrank INTEGER, colortype INTEGER, gemicon TEXT, composedgemid INTEGER);
CREATE TABLE type_gemappend (id INTEGER, objectid INTEGER, propertytype INTEGER, propertyindex INTEGER, propertyvalue INTEGER, valuetype INTEGER);
CREATE TABLE type_gemcompose (id INTEGER, gemrank INTEGER, composeid INTEGER, gemnumber INTEGER, gempro INTEGER, costsilver INTEGER, costgold INTEGER);
CREATE TABLE type_intensifyexp (intensifylevel INTEGER, totalexp INTEGER, exp INTEGER, level INTEGER);
CREATE TABLE type_intensifyexpratio (intensifytype INTEGER, equipplace INTEGER, equipgrade INTEGER, levelregion INTEGER, expratio REAL);
-- columns from 5 on are attribute values (read by index)
CREATE TABLE type_intensifyproperty (id INTEGER, levelregion INTEGER, intensifytype INTEGER, equipplace INTEGER, profession INTEGER, hp INTEGER, mp INTEGER, strength INTEGER, intellect INTEGER, stamina INTEGER, spirit INTEGER, phyattack INTEGER, magattack INTEGER, phydefense INTEGER, magdefense INTEGER, hit INTEGER, attspeed INTEGER);
CREATE TABLE type_intensifypropertyratio (intensifytype INTEGER, intensifylevel INTEGER, equipgrade INTEGER, propertyratio REAL);
CREATE TABLE type_item (id INTEGER, name TEXT, cd_time INTEGER);
CREATE TABLE type_jobchange (id INTEGER, job_tye INTEGER, job_change_type TEXT, job_chianese TEXT, money INTEGER, job_desc_detail TEXT);
CREATE TABLE type_monster (id INTEGER, name TEXT, level INTEGER, hp INTEGER, type INTEGER, mp INTEGER, magattack INTEGER, strength INTEGER, spirit INTEGER, intellect INTEGER, stamina INTEGER, blocking INTEGER, icereinforce INTEGER, iceresistance INTEGER, firereinforce INTEGER, fireresistance INTEGER, lightreinforce INTEGER, lightresistance INTEGER, darkreinforce INTEGER, darkresistance INTEGER, phyattack INTEGER, phydefense INTEGER, magdefense INTEGER, indattack INTEGER, copymovespeed INTEGER, phycritical INTEGER, magcritical INTEGER, magresistance INTEGER, dodge INTEGER, attspeed INTEGER, castspeed INTEGER, hprecover INTEGER, mprecover INTEGER, hit INTEGER, rigidity INTEGER);
CREATE TABLE type_npc (functionicon TEXT, npcid INTEGER, name_icon TEXT, npc_type INTEGER, npcname TEXT, npcicon TEXT, npc_chart TEXT,
    functin_desc TEXT, operation TEXT);
CREATE TABLE type_npcshop (npcid INTEGER, shoptype INTEGER);
-- column 20 is the valid time (read by index)
CREATE TABLE type_object (id INTEGER, name TEXT, usedlevel INTEGER, actobject INTEGER, kind INTEGER, subkind INTEGER, color INTEGER, weight INTEGER, stacklimit INTEGER, baglimit INTEGER, picktype INTEGER, gettype INTEGER, buygold INTEGER, objecticon TEXT, sellgold INTEGER, candecompose INTEGER, describe TEXT, useremark TEXT, reserve1 INTEGER, reserve2 INTEGER, validtime TEXT);
CREATE TABLE type_objectcompose (profession INTEGER, objectid INTEGER, composelevel INTEGER, cost_silver INTEGER);
CREATE TABLE type_objectcomposedetail (objectid INTEGER, detailid INTEGER, detailnum INTEGER);
CREATE TABLE type_objectcomposeguide (objectid INTEGER, guideid INTEGER, guidetype INTEGER, guidelevel INTEGER, guidename TEXT);
CREATE TABLE type_objectdropmodle (subkind INTEGER, dropmodle TEXT);
CREATE TABLE type_objectexp (id INTEGER, equipexp INTEGER);
CREATE TABLE type_objectguid (objectid INTEGER, guidename TEXT, guideid INTEGER, guidetype INTEGER, guidelevel INTEGER);
CREATE TABLE type_objectusedaccess (objectid INTEGER, copyaccess INTEGER, townaccess INTEGER);
CREATE TABLE type_objectuseguid (objectid INTEGER, useid INTEGER);
CREATE TABLE type_openpackage (rows INTEGER, cost INTEGER, costtype INTEGER);
CREATE TABLE type_pet (id INTEGER, pettype INTEGER, level INTEGER, prestige INTEGER, hp INTEGER, mp INTEGER, strength INTEGER, intellect INTEGER, stamina INTEGER, spirit INTEGER, phyattack INTEGER, magattack INTEGER, phydefense INTEGER, magdefense INTEGER, indattack INTEGER);
CREATE TABLE type_petskill (petid INTEGER, petskillid INTEGER, description TEXT, skillname TEXT);
CREATE TABLE type_playerupgrade (id INTEGER, totalexp INTEGER, exp INTEGER);
CREATE TABLE type_playerupgradetest (id INTEGER, level INTEGER, profession INTEGER, name TEXT, hp INTEGER, mp INTEGER, magattack INTEGER, totalexp INTEGER, strength INTEGER, spirit INTEGER, intellect INTEGER, stamina INTEGER, blocking INTEGER, icereinforce INTEGER, iceresistance INTEGER, firereinforce INTEGER, fireresistance INTEGER, lightreinforce INTEGER, lightresistance INTEGER, darkreinforce INTEGER, darkresistance INTEGER, phyattack INTEGER, phydefense INTEGER, magdefense INTEGER, indattack INTEGER, copymovespeed INTEGER, phycritical INTEGER, magcritical INTEGER, magresistance INTEGER, dodge INTEGER, attspeed INTEGER, castspeed INTEGER, hprecover INTEGER, mprecover INTEGER, hit INTEGER, rigidity INTEGER);
CREATE TABLE type_profession (id INTEGER, professiontype TEXT, headicon TEXT);
CREATE TABLE type_professionskill (skillid INTEGER, skillpos INTEGER, skilltype INTEGER, professionid INTEGER);
CREATE TABLE type_role_module_collider (module_id TEXT, node_name TEXT, size TEXT, center TEXT, offset TEXT, rotation TEXT, name TEXT);
CREATE TABLE type_role_module_info (id TEXT, height REAL, width REAL);
CREATE TABLE type_role_show (id INTEGER, name TEXT, type TEXT, module_id INTEGER, texture TEXT, ai_id INTEGER, scale INTEGER, toilet INTEGER, unmatched INTEGER, collider INTEGER);
CREATE TABLE type_skill (id INTEGER, description TEXT, profession INTEGER, skillaction TEXT, skillpos INTEGER, cdtime INTEGER, skilltype INTEGER, skillname TEXT, upgradelevel INTEGER, skillcostcount INTEGER, parentid INTEGER);
CREATE TABLE type_skill_attribute (skill_id INTEGER, skill_lv INTEGER, skillremark TEXT, part_id INTEGER, percent INTEGER, fixed INTEGER, damage_type INTEGER, hit_motion TEXT, tmp_init_velocity TEXT, buff_id TEXT, keep_time TEXT, trigger_chance TEXT, back_away REAL, type TEXT, costmp INTEGER);
CREATE TABLE type_skill_cohesion (skill_id INTEGER, skill_need INTEGER, combo_skill INTEGER, combo_motion TEXT, keep_time INTEGER, click_count INTEGER);
CREATE TABLE type_skillpassive_damage (skill_id INTEGER, part_id INTEGER, passiveskill_id INTEGER, percent REAL, fixed INTEGER, buff_id INTEGER, trigger_chance INTEGER, keep_time INTEGER);
CREATE TABLE type_smallsecretarymapping (propertyname TEXT, propertyindex INTEGER, propertyvalue TEXT);
CREATE TABLE type_success (id INTEGER);
CREATE TABLE type_systemfunction (id INTEGER, name TEXT, parentid INTEGER, gradeposition INTEGER, gradetier INTEGER);
CREATE TABLE type_systemremark (id INTEGER, name TEXT, remark TEXT);
CREATE TABLE type_title (id INTEGER, name TEXT, type INTEGER, subkind INTEGER, grade INTEGER, getcondition TEXT, titleicon TEXT);
CREATE TABLE type_titleproperty (titleid INTEGER, propertytype INTEGER, propertyindex INTEGER, propertyvalue INTEGER, valuetype INTEGER);
CREATE TABLE type_tower (towertype INTEGER, towertier INTEGER);
CREATE TABLE type_triedlimit (triedvalue INTEGER, viplevel INTEGER);
CREATE TABLE type_updateproperty (updatelevel INTEGER, profession INTEGER, propertyindex INTEGER, valuetype INTEGER, propertyvalue INTEGER, updateratio REAL, updatestone INTEGER);
CREATE TABLE type_vip (id INTEGER, viplevel INTEGER, exp INTEGER, totalexp INTEGER);
CREATE TABLE type_vipaccess (viplevel INTEGER, propertytype INTEGER, propertyvalue INTEGER);
CREATE TABLE type_vowgold (vowtime INTEGER, gold INTEGER);
CREATE TABLE type_vowsilver (level INTEGER, silver INTEGER);
CREATE TABLE type_weapon_strengthening_eff (id INTEGER, weapon_type TEXT, profession INTEGER, min_lv INTEGER, max_lv INTEGER, node_name TEXT, offset TEXT, rorate TEXT, scale TEXT, res_name TEXT);
CREATE TABLE type_wish (id INTEGER, wishcolor INTEGER, wishexp INTEGER, propertyindex INTEGER);
CREATE TABLE type_wishangel (activesilver INTEGER, angeltype INTEGER);
CREATE TABLE type_wishhole (minlevel INTEGER, wishhole INTEGER);
CREATE TABLE type_wishpackage (cost INTEGER, num INTEGER);
CREATE TABLE type_wishproperty (propertyvalue INTEGER, wishcolor INTEGER, wishlevel INTEGER, propertyindex INTEGER);
CREATE TABLE type_wishupdateexp (totalexp INTEGER, wishcolor INTEGER, wishlevel INTEGER);

-- Professions (GameEnums.Profession); professiontype is the base class an advanced one comes from.
INSERT INTO type_profession (id, professiontype, headicon) VALUES
 (0, 0, 'head_0'), (1, 1, 'head_1'), (2, 2, 'head_2'), (3, 3, 'head_3'),
 (4, 0, 'head_4'), (5, 0, 'head_5'), (6, 1, 'head_6'), (7, 1, 'head_7'),
 (8, 2, 'head_8'), (9, 2, 'head_9'), (10, 3, 'head_10'), (11, 3, 'head_11');

-- Player levels 1..90 (LocalExpInfo): exp is what the level takes, totalexp the sum up to its end.
INSERT INTO type_playerupgrade (id, exp, totalexp)
 WITH RECURSIVE lv(n) AS (SELECT 1 UNION ALL SELECT n + 1 FROM lv WHERE n < 90)
 SELECT n, 100 * n, 50 * n * (n + 1) FROM lv;

-- The systems behind the main screen's buttons and marks (SYSTEM_UNLOCK_LIST, named as there). Guide_Model.FindAllFuntionId
-- builds the unlock tree from them (a parent's row before its children's) and the server's GM_UNLOCKSYSTEMLIST_RETURN says
-- which are open. The right menu (RightMenu_Listen) shows 13, 6, 7, 2, 3 as right_menu_<gradeposition + 1>, the bag as
-- right_menu_4 (Main_Listen.BTN_INDEX.PACKAGE); the hall (Hall_Listen) shows the open children of 13 as
-- hall_<gradeposition + 1>, here hall_<id>; the others are top-level (parentid -1), gradeposition id - 1.
INSERT INTO type_systemfunction (id, name, parentid, gradeposition, gradetier) VALUES
 (1, 'NPG_PLAYERPROPERTY', -1, 0, 0), (2, 'NPG_BACKPACK', -1, 3, 0), (3, 'NPG_SYSTEM', -1, 4, 0), (4, 'NPG_MAP', -1, 3, 0),
 (5, 'NPG_PAY', -1, 4, 0), (6, 'NPG_WELFAREACTIVITY', -1, 1, 0), (7, 'NPG_MARKET', -1, 2, 0), (8, 'NPG_COPY', -1, 7, 0),
 (9, 'NPG_CHAT', -1, 8, 0), (10, 'NPG_NPCSTORE', -1, 9, 0), (11, 'NPG_VIPVENDINGMACHINE', -1, 10, 0), (12, 'NPG_WAREHOUSE', -1, 11, 0),
 (13, 'NPG_HALL', -1, 0, 0), (14, 'NPG_EQUIP', -1, 13, 0), (15, 'NPG_FASHION', -1, 14, 0), (16, 'NPG_PROPERTY', -1, 15, 0),
 (17, 'NPG_CONSUMABLES', -1, 16, 0), (18, 'NPG_FASTSELL', -1, 17, 0), (19, 'NPG_FRISTBAG', -1, 18, 0), (20, 'NPG_LINGBAG', -1, 19, 0),
 (21, 'NPG_DAYCARD', 13, 20, 0), (22, 'NPG_MOREACTIVITY', -1, 21, 0), (23, 'NPG_VIP', -1, 22, 0), (24, 'NPG_COPYTEAM', -1, 23, 0),
 (25, 'NPG_DURABLEREPAIR', -1, 24, 0), (26, 'NPG_SKILL', 13, 25, 0), (27, 'NPG_INTENSIFY', 13, 26, 0), (28, 'NPG_ACHIEVEMENT', 13, 27, 0),
 (29, 'NPG_EMAIL', 13, 28, 0), (30, 'NPG_TASK', 13, 29, 0), (31, 'NPG_AUCTION', 13, 30, 0), (32, 'NPG_LEADERBROAD', 13, 31, 0),
 (33, 'NPG_HANDBOOK', -1, 32, 0), (34, 'NPG_TOPDUEL', 13, 33, 0), (35, 'NPG_ACTIVITY', -1, 34, 0), (36, 'NPG_STORY', 13, 35, 0),
 (37, 'NPG_GUILD', 13, 36, 0), (38, 'NPG_FRIEND', 13, 37, 0), (39, 'NPG_SECRETARY', 13, 38, 0), (40, 'NPG_TITLE', 13, 39, 0),
 (41, 'NPG_SMITHINTENSIFY', -1, 40, 0), (42, 'NPG_SMITHADDTION', -1, 41, 0), (43, 'NPG_SMITHINLAY', -1, 42, 0), (44, 'NPG_GUARDRAFFIL', -1, 43, 0),
 (45, 'NPG_COLOSSEUM', 13, 44, 0), (46, 'NPG_DOOMTOWER', 13, 45, 0), (47, 'NPG_DEOUBLEEXP', -1, 46, 0), (48, 'NPG_FREETRIED', -1, 47, 0),
 (49, 'NPG_GUARDRAFFILTEAM', -1, 48, 0), (50, 'NPG_DAILYTASK', -1, 49, 0), (51, 'NPG_TITLETASK', -1, 50, 0), (52, 'NPG_GOLBINSHOP', -1, 51, 0),
 (53, 'NPG_YuXBao', -1, 52, 0), (54, 'NPG_ACTIVE', 13, 53, 0), (55, 'NPG_GEM', 13, 54, 0), (56, 'NPG_VOW', 13, 55, 0),
 (57, 'NPG_PET', 13, 56, 0), (58, 'NPG_WISH', 13, 57, 0), (59, 'NPG_LADDER', 13, 58, 0), (60, 'NPG_EQUIPUPDATE', -1, 59, 0),
 (61, 'NPG_PROPERTYINSTENSIFY', -1, 60, 0), (62, 'NPG_BOXCOPY', -1, 61, 0), (63, 'NPG_ELITECOPY', -1, 62, 0), (64, 'NPG_MAGICCOPY', -1, 63, 0),
 (65, 'NPG_3V3', -1, 64, 0), (66, 'NPG_BOSS', -1, 65, 0), (67, 'NPG_EQUIPCOMPOSE', 13, 66, 0), (68, 'NPG_GUILDFIGHT', -1, 67, 0),
 (69, 'NPG_COLLECT', -1, 68, 0);

-- ==== city: the rows that the jobs of rules/city.rules read ====
-- The secretary (UI_SystemSec): its menus and their entries (name: the index of the entry's name in the mapping table;
-- direction: where the entry's button goes, here a system of SYSTEM_UNLOCK_LIST), and the mapping table's texts: a menu's
-- icon ('menu') and text ('advertisement'), an entry's name ('name').
CREATE TABLE type_smallsecretary (menu INTEGER, name INTEGER, description TEXT, star INTEGER, direction INTEGER);
INSERT INTO type_smallsecretary (menu, name, description, star, direction) VALUES
 (1, 1, 'Settings, the story and the notice are in the system menu.', 2, 3),
 (1, 2, 'Learn and upgrade skills.', 3, 26),
 (2, 3, 'Add friends and chat with them.', 1, 38),
 (2, 4, 'Read mail and take its attachments.', 1, 29);
INSERT INTO type_smallsecretarymapping (propertyname, propertyindex, propertyvalue) VALUES
 ('menu', 1, 'sec_menu_1.png'), ('menu', 2, 'sec_menu_2.png'),
 ('advertisement', 1, 'Getting started'), ('advertisement', 2, 'Every day'),
 ('name', 1, 'System menu'), ('name', 2, 'Skills'), ('name', 3, 'Friends'), ('name', 4, 'Mail');
-- ==== end of city ====

-- ==== world: the rows that the jobs of rules/world.rules read (moving, NPCs, portals, mining) ====
-- The city's NPCs (City01.txt; their dialog NPCChartUIEvent reads the row by npcid): npc_type 1 shows the store panel
-- with its buttons (btn-weapon, btn-defense; ShowDifferentNpcStore sets what they open by npc id), any other value the
-- chat panel; npcname and npc_chart are the dialog's name and text, npcicon its picture; NpcTopShow reads
-- functionicon and name_icon. 1105018 keeps storage (btn-weapon) and a shop (btn-defense), 1105012 sells consumables
-- (btn-weapon), 1105017 is the VIP vending machine (Npc.OpenNpcWindow opens its window instead of the dialog).
INSERT INTO type_npc (npcid, npc_type, npcname, npc_chart, npcicon, functionicon, name_icon, functin_desc, operation) VALUES
 (1105001, 0, 'Guide', 'Welcome to the city. The keeper minds your goods, the grocer sells potions.', 'npc_1105001.png', '', 'name_1105001', '', ''),
 (1105018, 1, 'Keeper', 'Leave your goods with me, or buy some armour.', 'npc_1105018.png', 'function_storage', 'name_1105018', '', ''),
 (1105012, 1, 'Grocer', 'Potions, food, all you need on the road.', 'npc_1105012.png', 'function_shop', 'name_1105012', '', ''),
 (1105017, 1, 'Vending machine', 'VIP goods.', 'npc_1105017.png', 'function_vip', 'name_1105017', '', '');
-- The shop that an NPC's store button opens (NPCChartUIEvent.GetNpcTypeIntable, handed to the NPC shop model).
INSERT INTO type_npcshop (npcid, shoptype) VALUES (1105018, 2), (1105012, 1);
-- ==== end of world ====

-- ==== items: the rows that the jobs of rules/items.rules read ====
-- Item types (Local_Type_Object reads type_object by column name). kind (KIND_TYPE) 10 is equipment (subkind 0..46),
-- 13 consumables (subkind 56 healing and 57 mana, the shortcut kinds; kind 13 is also the drug bottle), 12 fashion
-- (subkind 49..55), 11 materials, 15 gems, 14 quest goods. Other areas refer to these ids: 2100xx equipment,
-- 2200xx consumables, 2300xx special goods, 240001 the seal, 2500xx fashion, 2600xx materials and gems, 2700xx quest goods.
INSERT INTO type_object (id, name, usedlevel, actobject, kind, subkind, color, weight, stacklimit, baglimit, picktype, gettype, buygold, objecticon, sellgold, candecompose, describe, useremark, reserve1, reserve2, validtime) VALUES
 (210001, 'Iron Sword', 1, 0, 10, 0, 2, 1, 1, 0, 0, 1, 200, '210001', 50, 0, 'A plain iron sword.', '', 0, 0, ''),
 (210002, 'Leather Helm', 1, 0, 10, 8, 1, 1, 1, 0, 1, 1, 120, '210002', 30, 0, 'A helm of boiled leather.', '', 0, 0, ''),
 (210003, 'Bronze Ring', 5, 0, 10, 20, 3, 1, 1, 0, 0, 1, 300, '210003', 80, 0, 'A ring with a sealed power.', '', 0, 0, ''),
 (210004, 'Old Sword', 1, 0, 10, 0, 1, 1, 1, 0, 0, 1, 100, '210004', 20, 0, 'A worn sword.', '', 0, 0, ''),
 (210005, 'Old Boots', 1, 0, 10, 14, 1, 1, 1, 0, 0, 1, 60, '210005', 10, 0, 'Worn boots.', '', 0, 0, ''),
 (220001, 'Small Healing Potion', 1, 0, 13, 56, 1, 1, 99, 0, 0, 2, 10, '220001', 2, 0, 'Restores 100 HP.', 'You feel better.', 0, 0, ''),
 (220002, 'Small Mana Potion', 1, 0, 13, 57, 1, 1, 99, 0, 0, 2, 10, '220002', 2, 0, 'Restores 100 MP.', 'Your mind clears.', 0, 0, ''),
 (230001, 'Gift Box', 1, 0, 13, 60, 2, 1, 10, 0, 0, 3, 0, '230001', 0, 0, 'Open it to get its goods.', '', 0, 0, ''),
 (230002, 'Wish Box', 1, 0, 13, 61, 3, 1, 10, 0, 0, 3, 0, '230002', 0, 0, 'Make a wish and draw.', '', 0, 0, ''),
 (230003, 'Spirit Pot', 1, 0, 13, 62, 3, 1, 10, 0, 0, 3, 0, '230003', 0, 0, 'Gathers spirit into goods.', '', 0, 0, ''),
 (230004, 'Gem Furnace', 1, 0, 13, 63, 2, 1, 10, 0, 0, 3, 0, '230004', 0, 0, 'Merges two gems into one.', '', 0, 0, ''),
 (230005, 'Rename Card', 1, 0, 13, 64, 2, 1, 10, 0, 0, 3, 0, '230005', 0, 0, 'Gives the role a new name.', '', 0, 0, ''),
 (230006, 'Silver Pouch', 1, 0, 13, 65, 1, 1, 10, 0, 0, 3, 0, '230006', 0, 0, 'Holds 1000 silver.', '', 0, 0, ''),
 (240001, 'Seal Stone', 1, 0, 13, 66, 2, 1, 10, 0, 0, 3, 0, '240001', 0, 0, 'Seals a piece of equipment.', '', 0, 0, ''),
 (250001, 'Red Coat', 1, 0, 12, 49, 3, 1, 1, 0, 0, 3, 0, '250001', 100, 1, 'A red coat.', '', 0, 0, ''),
 (250002, 'Blue Hat', 1, 0, 12, 50, 2, 1, 1, 0, 0, 3, 0, '250002', 60, 1, 'A blue hat, out of date.', '', 0, 0, ''),
 (250003, 'Green Coat', 1, 0, 12, 49, 2, 1, 1, 0, 0, 3, 0, '250003', 80, 1, 'A green coat.', '', 0, 0, ''),
 (1306530025, 'Fashion Essence', 1, 0, 13, 67, 2, 1, 99, 0, 0, 2, 0, '1306530025', 0, 0, 'Two fashions of one grade and place made one.', '', 0, 0, ''),
 (260001, 'Iron Ore', 1, 0, 11, 70, 1, 1, 99, 0, 0, 2, 5, '260001', 1, 0, 'Ore for the smithy.', '', 0, 0, ''),
 (260002, 'Ruby', 1, 0, 15, 73, 2, 1, 99, 0, 0, 2, 50, '260002', 10, 0, 'A red gem.', '', 0, 0, ''),
 (260003, 'Fine Ruby', 1, 0, 15, 73, 3, 1, 99, 0, 0, 2, 150, '260003', 30, 0, 'Two rubies made one.', '', 0, 0, ''),
 (270001, 'Wolf Pelt', 1, 0, 14, 80, 1, 1, 10, 0, 0, 4, 0, '270001', 0, 0, 'The hunter asks for these.', '', 0, 0, '');
INSERT INTO type_equip (id, profession, equipplace, equiptype, equipvariety, equipgrade, maxstar, inlaycount, maxdurability, fightvalue, reserve1, reserve2, reserve3, hp, mp, strength, intellect, stamina, spirit, phyattack, magattack, phydefense, magdefense, hit, attspeed, reserve4) VALUES
 (210001, 0, 0, 1, 1, 1, 5, 2, 100, 120, 0, 0, 0, 0, 0, 5, 0, 0, 0, 30, 0, 0, 0, 5, 0, 0),
 (210002, -1, 1, 2, 1, 1, 5, 1, 80, 40, 0, 0, 0, 50, 0, 0, 0, 3, 0, 0, 0, 10, 5, 0, 0, 0),
 (210003, -1, 5, 3, 1, 2, 5, 1, 60, 60, 0, 0, 0, 0, 20, 0, 4, 0, 4, 0, 0, 0, 0, 0, 0, 0),
 (210004, 0, 0, 1, 1, 1, 5, 1, 100, 80, 0, 0, 0, 0, 0, 3, 0, 0, 0, 20, 0, 0, 0, 2, 0, 0),
 (210005, -1, 7, 2, 1, 1, 5, 0, 50, 20, 0, 0, 0, 20, 0, 0, 0, 2, 0, 0, 0, 5, 0, 0, 0, 0);
INSERT INTO type_fashion (id, equipplace, fashiongrade, profession, inlaycount, propertytype, propertyvalue, propertyid) VALUES
 (250001, 4, 2, -1, 0, 1, 10, 1),
 (250002, 0, 1, -1, 0, 1, 5, 2),
 (250003, 4, 2, -1, 0, 1, 8, 1);
-- Where a good may be used (the material popup's use button): 1 in town, 1 in a dungeon.
INSERT INTO type_objectusedaccess (objectid, copyaccess, townaccess) VALUES
 (220001, 1, 1), (220002, 1, 1), (230001, 0, 1), (230002, 0, 1), (230003, 0, 1), (230004, 0, 1), (230005, 0, 1),
 (230006, 0, 1), (240001, 0, 1);
-- Gems (the gem furnace lists the consumable bag's subkind-73 goods that have a row here; gemtype is their level;
-- their ranks are not those of the gem window's gems, so that converting there keeps to its own).
INSERT INTO type_gem (id, gemcolor, gemtype, gemrank, colortype, gemicon, composedgemid) VALUES
 (260002, 1, 1, 7, 1, '260002', 260003), (260003, 1, 2, 8, 1, '260003', 0);
-- ... and the attribute each adds (the gem window's list, GemstoneSet, reads it for every gem of the bag).
INSERT INTO type_gemappend (id, objectid, propertytype, propertyindex, propertyvalue, valuetype) VALUES
 (260002, 260002, 0, 7, 5, 0), (260003, 260003, 0, 7, 12, 0);
-- What a locked row of the bag costs to open, by its number after the first 24 grids (costtype 1: gold).
INSERT INTO type_openpackage (rows, cost, costtype) VALUES (1, 10, 1), (2, 20, 1);
-- ==== end of items ====

-- ==== growth: the rows that the jobs of rules/growth.rules read ====
-- Items of the growth jobs (ids of their own: equipment 31000xx, gems 32000xx, materials 33000xx, pets 34000xx; the
-- drawing's materials 13990000xx, since uiEvent_Inherit takes an id under 1100000000 for equipment). kind 10 is
-- equipment (UI_Smithy_Common.IsEquip), subkind 73 a gem (GemstoneListWindow), subkind 87 an upgrade stone (UI_Promote).
-- The role's bags hold them (GM_PACK_REQUEST in rules/growth.rules).
INSERT INTO type_object (id, name, usedlevel, kind, subkind, color, stacklimit, objecticon, describe) VALUES
 (3100001, 'Knight Mail', 1, 10, 2, 2, 1, 'knight_mail.png', 'A plain mail'),
 (3100002, 'Knight Greaves', 1, 10, 3, 2, 1, 'knight_greaves.png', 'Plain greaves'),
 (3100003, 'Rusty Blade', 1, 10, 1, 1, 1, 'rusty_blade.png', 'A worn blade'),
 (3100011, 'Flame Sword', 1, 10, 1, 4, 1, 'flame_sword.png', 'Composed from a rusty blade and fire crystals'),
 (3100012, 'Storm Blade', 10, 10, 1, 4, 1, 'storm_blade.png', 'Composed from storm crystals'),
 (3100013, 'Frost Sword', 1, 10, 1, 4, 1, 'frost_sword.png', 'Composed from a fire crystal'),
 (3100021, 'Heir Sword', 1, 10, 1, 3, 1, 'heir_sword.png', 'Crafted from a drawing'),
 (3200001, 'Garnet', 1, 5, 73, 2, 99, 'garnet.png', 'A gem of attack'),
 (3200002, 'Sapphire', 1, 5, 73, 2, 99, 'sapphire.png', 'A gem of defence'),
 (3200003, 'Emerald', 1, 5, 73, 2, 99, 'emerald.png', 'A gem of life'),
 (3200011, 'Great Garnet', 1, 5, 73, 3, 99, 'great_garnet.png', 'A gem of attack'),
 (3300001, 'Fire Crystal', 1, 6, 1, 2, 99, 'fire_crystal.png', 'A compose material'),
 (3300002, 'Storm Crystal', 1, 6, 1, 3, 99, 'storm_crystal.png', 'A compose material'),
 (3300011, 'Engine Stone', 1, 5, 87, 2, 99, 'engine_stone.png', 'Feeds an equipment upgrade'),
 (1307830001, 'Reinforce Stone', 1, 5, 88, 2, 99, 'reinforce_stone.png', 'Reinforces an attribute'),
 (1399000001, 'Ancient Iron', 1, 6, 2, 2, 99, 'ancient_iron.png', 'A drawing material'),
 (1399000002, 'Spirit Dust', 1, 6, 2, 3, 99, 'spirit_dust.png', 'A drawing material'),
 (3400001, 'Fire Fox', 1, 7, 1, 3, 1, 'fire_fox.png', 'A pet'),
 (3400002, 'Stone Turtle', 1, 7, 1, 2, 1, 'stone_turtle.png', 'A pet');

-- The equipment's place, grade and base attributes (Smithy_LocalTable).
INSERT INTO type_equip (id, profession, equipplace, equiptype, equipvariety, equipgrade, inlaycount, phyattack, phydefense) VALUES
 (3100001, 0, 1, 0, 0, 1, 5, 0, 15), (3100002, 0, 3, 0, 0, 1, 5, 0, 10), (3100003, 0, 0, 0, 0, 1, 5, 10, 0),
 (3100011, 0, 0, 0, 0, 2, 5, 40, 0), (3100012, 0, 0, 0, 0, 2, 5, 60, 0), (3100013, 0, 0, 0, 0, 2, 5, 45, 0),
 (3100021, 0, 0, 0, 0, 2, 5, 30, 0);

-- Equipment upgrade (UI_Promote): the experience that a fed item gives, the experience of each upgrade level
-- (exp: this level, totalexp: up to its end), and the attributes that a level adds (ratio of the base values).
INSERT INTO type_objectexp (id, equipexp) VALUES (3100003, 60), (3300011, 40);
INSERT INTO type_intensifyexp (intensifylevel, totalexp, exp, level) VALUES
 (1, 100, 100, 1), (2, 300, 200, 2), (3, 600, 300, 3), (4, 1000, 400, 4), (5, 1500, 500, 5);
INSERT INTO type_intensifypropertyratio (intensifytype, intensifylevel, equipgrade, propertyratio) VALUES
 (0, 0, 1, 0), (0, 1, 1, 0.5), (0, 2, 1, 1.0), (0, 3, 1, 1.5);
INSERT INTO type_intensifyproperty (id, levelregion, intensifytype, equipplace, profession, hp, mp, strength, intellect, stamina, spirit, phyattack, magattack, phydefense, magdefense, hit, attspeed) VALUES
 (1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 20, 0, 0, 0, 0, 0), (2, 0, 0, 1, 0, 40, 0, 0, 0, 0, 0, 0, 0, 10, 0, 0, 0);

-- Attribute reinforce (UI_PropertyReinforce): by level, profession and attribute (FightAttribute), its value; the
-- next level's row gives the success rate and the reinforce stones it costs.
INSERT INTO type_updateproperty (updatelevel, profession, propertyindex, valuetype, propertyvalue, updateratio, updatestone) VALUES
 (0, 0, 1, 0, 0, 1.0, 0), (1, 0, 1, 0, 50, 0.9, 2), (2, 0, 1, 0, 100, 0.8, 3), (3, 0, 1, 0, 150, 0.7, 4),
 (0, 0, 7, 0, 0, 1.0, 0), (1, 0, 7, 0, 5, 0.9, 3), (2, 0, 7, 0, 10, 0.8, 4), (3, 0, 7, 0, 15, 0.7, 5);

-- Equipment compose (EquipComposeManager): what the profession can compose (the pink pieces, color 4), from what, at
-- which role level and for how much silver.
INSERT INTO type_objectcompose (profession, objectid, composelevel, cost_silver) VALUES
 (0, 3100011, 0, 0), (0, 3100013, 1, 800), (0, 3100012, 10, 5000);
INSERT INTO type_objectcomposedetail (objectid, detailid, detailnum) VALUES
 (3100011, 3100003, 1), (3100011, 3300001, 3), (3100013, 3300001, 1), (3100012, 3300002, 4);

-- Gems (GemstoneSet): rank and kind, the attribute each adds, and what composing a rank takes (gempro: success in
-- hundredths of a per cent, by the number of gems put in).
INSERT INTO type_gem (id, gemcolor, gemtype, gemrank, colortype, gemicon, composedgemid) VALUES
 (3200001, 0, 1, 1, 0, 'garnet.png', 3200011), (3200002, 3, 2, 1, 3, 'sapphire.png', 0),
 (3200003, 1, 3, 1, 1, 'emerald.png', 0), (3200011, 0, 1, 2, 0, 'great_garnet.png', 0);
INSERT INTO type_gemappend (id, objectid, propertytype, propertyindex, propertyvalue, valuetype) VALUES
 (1, 3200001, 0, 7, 10, 0), (2, 3200002, 0, 10, 8, 0), (3, 3200003, 0, 1, 50, 0), (4, 3200011, 0, 7, 25, 0);
INSERT INTO type_gemcompose (id, gemrank, composeid, gemnumber, gempro, costsilver, costgold) VALUES
 (1, 1, 2, 2, 2500, 100, 0), (2, 1, 2, 3, 5000, 150, 0), (3, 1, 2, 4, 7500, 200, 0), (4, 1, 2, 5, 10000, 250, 0);

-- Skills of the warrior beside the pve block's Cleave and Sharp edge (the skill list that the server sends): two more
-- passives of Cleave, one that the role's level allows and one that needs level 5 (upgradelevel). They stay off the
-- battle bar's places (skillpos); the pets' skills (UI_event_pet joins type_petskill to type_skill) belong to no profession.
INSERT INTO type_skill (id, description, profession, skillaction, skillpos, cdtime, skilltype, skillname, upgradelevel, skillcostcount, parentid) VALUES
 (100103, 'Cleave knocks down', 0, 'CC_None', 9, 0, 1, 'Heavy hand', 1, 1, 100101),
 (100104, 'Cleave cuts twice', 0, 'CC_None', 9, 0, 1, 'Double edge', 5, 2, 100101),
 (34101, 'Breathes fire', -1, 'CC_None', 9, 0, 2, 'Fire Breath', 1, 0, -1),
 (34102, 'Hides in its shell', -1, 'CC_None', 9, 0, 2, 'Shell', 1, 0, -1);

-- Pets (UI_event_pet): the attributes and the prestige a level takes, by pet and level; its kind; its skills.
INSERT INTO type_pet (id, pettype, level, prestige, hp, mp, strength, intellect, stamina, spirit, phyattack, magattack, phydefense, magdefense, indattack) VALUES
 (3400001, 1, 1, 10, 100, 20, 5, 5, 5, 5, 20, 10, 8, 8, 0), (3400001, 1, 2, 20, 150, 30, 7, 7, 7, 7, 30, 15, 12, 12, 0),
 (3400001, 1, 3, 40, 200, 40, 9, 9, 9, 9, 40, 20, 16, 16, 0),
 (3400002, 2, 1, 10, 200, 10, 3, 3, 8, 3, 10, 5, 20, 20, 0), (3400002, 2, 2, 20, 300, 15, 4, 4, 10, 4, 15, 8, 30, 30, 0);
CREATE TABLE type_petproperty (pettype INTEGER);
INSERT INTO type_petproperty (pettype) VALUES (1), (2);
INSERT INTO type_petskill (petid, petskillid, description, skillname) VALUES
 (3400001, 34101, 'Breathes fire', 'Fire Breath'), (3400002, 34102, 'Hides in its shell', 'Shell');

-- Job change (JobChangeUIEvent): one row a profession, in the order of its id (the window indexes the rows by it):
-- the short description, the name, the cost shown and the long description.
INSERT INTO type_jobchange (id, job_tye, job_change_type, job_chianese, money, job_desc_detail) VALUES
 (0, 0, 'A fighter of the front line', 'Warrior', 0, 'Sword and shield'),
 (1, 1, 'A caster of the elements', 'Mage', 0, 'Staff and spell'),
 (2, 2, 'A hunter from afar', 'Archer', 0, 'Bow and arrow'),
 (3, 3, 'A keeper of the light', 'Saint', 0, 'Mace and prayer'),
 (4, 0, 'Strikes hard and stands firm', 'War God', 5000, 'The warrior who masters the blade'),
 (5, 0, 'Trades defence for fury', 'Berserker', 6000, 'The warrior who fights in rage'),
 (6, 1, 'Freezes the field', 'Frost Mage', 5000, 'The mage of ice'),
 (7, 1, 'Burns the field', 'Flame Mage', 5000, 'The mage of fire'),
 (8, 1, 'Calls the dead', 'Warlock', 5000, 'The mage of souls'),
 (9, 2, 'Moves unseen', 'Ranger', 5000, 'The archer of the shadows'),
 (10, 3, 'Shields the party', 'Holy Knight', 5000, 'The saint in armour'),
 (11, 3, 'Strikes from the dark', 'Dark Knight', 5000, 'The saint who fell');
-- ==== end of growth ====

-- ==== pve: the rows that the jobs of rules/pve.rules read ====
-- The damage of the warrior's attack (skill 100001) and skill 1 (100101), level 1, every part: DamageCalculate of
-- text/roleCfg/warrior.xml reads them (HiteCalculater, NormalHitDamage): percent of the attack, fixed damage, damage type
-- (1 physical), the motion of the one hit.
INSERT INTO type_skill_attribute (skill_id, skill_lv, skillremark, part_id, percent, fixed, damage_type, hit_motion, tmp_init_velocity, buff_id, keep_time, trigger_chance, back_away, type, costmp) VALUES
 (100001, 1, '', 0, 100, 0, 1, 'CC_BeAttack', '', '', '', '', 0, 'NormalHitDamage', 0),
 (100101, 1, '', 0, 150, 10, 1, 'CC_BeAttack', '', '', '', '', 0, 'NormalHitDamage', 10);
-- The warrior's skills (profession 0; PlayerSkillManager, Skill_Listen, Model_NewSkill.GetSkillCommandByID): skill 1
-- (100101, skilltype 0, on the first skill slot, CC_Skill_1, 5 s cooldown: cdtime in ms) and its passive (100102,
-- skilltype 1, under 100101). PlayerSkillManager takes the server's skill list only when both kinds exist.
INSERT INTO type_skill (id, description, profession, skillaction, skillpos, cdtime, skilltype, skillname, upgradelevel, skillcostcount, parentid) VALUES
 (100101, 'skill 1', 0, 'CC_Skill_1', 1, 5000, 0, 'Cleave', 1, 1, -1),
 (100102, 'passive of skill 1', 0, '', 0, 0, 1, 'Sharp edge', 1, 1, 100101);
-- The normal dungeons of copychoose.txt (ChooseStage_Listen: the boss picture, backicon without its 4-letter ending;
-- ChooseFBModel's unlock window: chapter and name) and their stamina cost per difficulty (type_copylevel).
INSERT INTO type_copy (id, backicon, chapter, name, copyicon, copynameicon, parentid) VALUES
 (1011, 'boss1011.png', 1, 'Goblin camp', '', '', 0),
 (1012, 'boss1012.png', 1, 'Goblin cave', '', '', 0);
INSERT INTO type_copylevel (copyid, level, triedvalue) VALUES (1011, 0, 10), (1011, 1, 12), (1012, 0, 15);
-- VIP level 0's stamina purchases a day (propertytype 4) that the fatigue window checks (Fatigue_Listen.GetNum); its
-- stamina cap (propertytype 0, 100), which the stage panel shows (ChooseStage_Listen.GetNum), is in the special block.
INSERT INTO type_vipaccess (viplevel, propertytype, propertyvalue) VALUES (0, 4, 2);
-- What the goblin drops in dungeon 1011 (FTDropItem, the pickup message: PickUpGoods), a quest good (kind 14: the bag of
-- quest goods, as NPCChartUIEvent.isPlayVideo takes a reward's kind for its bag).
INSERT INTO type_object (id, name, usedlevel, actobject, kind, subkind, color, weight, stacklimit, baglimit, picktype, gettype, buygold, objecticon, sellgold, candecompose, describe, useremark, reserve1, reserve2, validtime) VALUES
 (2001001, 'Goblin ear', 1, 0, 14, 80, 1, 0, 99, 0, 0, 0, 0, '2001001.png', 5, 0, 'Proof of a goblin defeated.', '', 0, 0, '');
-- The buff that the server puts on the player in the dungeon (PlayerBuffManage: name, icon for the buff bar).
INSERT INTO type_buff (id, describe, type, name, icon, keep_time, show_id, rank, available_type) VALUES
 (6001, 'Loses 5 HP a second.', 1, 'Poison', 'buff_6001', 30, 0, 1, 0);
-- The time limits of dungeon 1011's grades at difficulty 1 (FbAccount_Listen: score types 3..6 are C, B, A, S), seconds.
INSERT INTO type_copyscore (copyid, level, scoretype, maxtime) VALUES (1011, 1, 3, 600), (1011, 1, 4, 300), (1011, 1, 5, 180), (1011, 1, 6, 90);
-- The goblin (monster 1200001): the name a quest's goal shows (TaskData.GetTaskConditionById).
INSERT INTO type_monster (id, name, level, hp, type) VALUES (1200001, 'Goblin', 1, 50, 1);
-- ==== end of pve ====

-- ==== special: the rows that the jobs of rules/special.rules read ====
-- The day's activeness tasks (ActivenessModel.Read_type_activevalue; ids 1.. without a gap, GetTotalDegree sums
-- activevalue over them: 60) and the points at which a treasure chest opens (type_activecopy, ascending).
INSERT INTO type_activevalue (id, name, activecondition, activeenum, activevalue, activeremark, openlevel, openremark, guidetype, guideid, enumvalue) VALUES
 (1, 'Normal dungeon', 'Clear a normal dungeon', 1, 10, 'Clear any normal dungeon once.', 1, 'All day', 0, 0, 1),
 (2, 'Elite dungeon', 'Clear an elite dungeon twice', 2, 20, 'Clear elite dungeons twice.', 1, 'All day', 0, 0, 2),
 (3, 'Death tower', 'Climb the death tower', 3, 20, 'Challenge the death tower once.', 1, 'All day', 0, 0, 1),
 (4, 'Gold dungeon', 'Enter the gold dungeon three times', 4, 10, 'Enter the gold dungeon three times.', 1, 'All day', 0, 0, 3);
INSERT INTO type_activecopy (activevalue) VALUES (20), (40), (60);
-- The items that the special dungeons' windows name (Local_Type_Object): the gold dungeon's reward and result (gold
-- coins, GoldFB_ResultWindow's 1308030013), the death tower's sheet (UI_Tower, 1306530034).
INSERT INTO type_object (id, name, usedlevel, kind, subkind, color, objecticon, describe) VALUES
 (1308030013, 'Gold coins', 1, 3, 1, 1, 'gold.png', 'Coins of the goblins.'),
 (1306530034, 'Death tower sheet', 1, 3, 2, 2, 'sheet.png', 'A page of the death tower.');
-- The stamina cap of VIP level 0 (type_vipaccess property 0; the gold and elite windows show stamina against it).
INSERT INTO type_vipaccess (viplevel, propertytype, propertyvalue) VALUES (0, 0, 100);
-- The elite dungeons (Ui_Event_Elitefb: a card a chapter-3 row, its name and picture; a dungeon that the server does not
-- list names its parent, the dungeon to clear first) and the rewards shown for the elite (1301) and devil (1401) tabs.
INSERT INTO type_copy (id, backicon, chapter, name, copyicon, copynameicon, parentid) VALUES
 (1301, 'elite1301.png', 3, 'Goblin chief', '', '', 1011),
 (1302, 'elite1302.png', 3, 'Orc warlord', '', '', 1301),
 (1303, 'elite1303.png', 3, 'Troll king', '', '', 1302);
INSERT INTO type_copyloot (copyid, position, objectid) VALUES (1301, 0, 1308030013), (1401, 0, 1306530034);
-- ==== end of special ====

-- ==== pvp: the rows that the jobs of rules/pvp.rules read ====
-- The colosseum's banner (GM_QunpiSingleResult.objid: what the local player's row of the final ranking shows).
INSERT INTO type_object (id, name, color, objecticon) VALUES (5300001, 'Arena Banner', 2, 'banner.png');
-- ==== end of pvp ====

-- ==== social: the rows that the jobs of rules/social.rules read ====
-- A mail attachment known to the client (the welcome mail's other attachment, 31902, is not: the client asks for it).
INSERT INTO type_object (id, name, usedlevel, actobject, kind, subkind, color, weight, stacklimit, baglimit, picktype, gettype, buygold, objecticon, sellgold, candecompose, describe, useremark, reserve1, reserve2, validtime) VALUES
 (31901, 'Healing Potion', 1, 0, 3, 0, 1, 0, 99, 0, 0, 0, 10, 'potion.png', 5, 0, 'Restores health.', '', 0, 0, '0');
-- Another player's weapon and armour (the profile's equipment slots).
INSERT INTO type_object (id, name, usedlevel, actobject, kind, subkind, color, weight, stacklimit, baglimit, picktype, gettype, buygold, objecticon, sellgold, candecompose, describe, useremark, reserve1, reserve2, validtime) VALUES
 (31903, 'Iron Sword', 5, 0, 10, 0, 3, 0, 1, 0, 0, 0, 100, 'sword.png', 50, 1, 'A plain sword.', '', 0, 0, '0'),
 (31904, 'Leather Armour', 5, 0, 10, 1, 2, 0, 1, 0, 0, 0, 80, 'armour.png', 40, 1, 'Light armour.', '', 0, 0, '0');
-- ... their place, durability and base attributes (the detail window's, Smithy_LocalTable.GetEquipProp).
INSERT INTO type_equip (id, profession, equipplace, equiptype, equipvariety, equipgrade, maxdurability, phyattack, phydefense) VALUES
 (31903, 0, 0, 1, 1, 1, 100, 25, 0), (31904, -1, 1, 2, 1, 1, 80, 0, 12);
-- The guild's next-level experience (donation), its two skills and what each level gives.
INSERT INTO type_gang (ganglevel, exp) VALUES (2, 1000), (3, 3000);
INSERT INTO type_gangskill (skill_name, skill_icon, skill_id) VALUES ('Might', 'might.png', 1), ('Guard', 'guard.png', 2);
INSERT INTO type_gangskill_describe (skill_describe, skill_upgradecost, skill_id, skill_level) VALUES
 ('Attack +1%', 100, 1, 1), ('Attack +2%', 200, 1, 2), ('Attack +3%', 300, 1, 3),
 ('No bonus yet', 50, 2, 0), ('Defence +1%', 100, 2, 1);
-- ==== end of social ====

-- ==== shops: the rows that the jobs of rules/shops.rules read ====
-- Goods of the shops (ids 4000001..4000099, until the items block has its own): two skill books (subkind 60/61, the
-- only material-bag items that the auction's sale chooser lists), potions and a scroll for the mall, the NPC shop and
-- the VIP vending machine.
INSERT INTO type_object (id, name, usedlevel, actobject, kind, subkind, color, weight, stacklimit, baglimit, picktype, gettype, buygold, objecticon, sellgold, candecompose, describe, useremark, reserve1, reserve2, validtime) VALUES
 (4000001, 'Fire Book', 1, 0, 6, 60, 2, 1, 99, 0, 0, 0, 100, 'book_fire', 20, 0, 'A skill book of fire.', '', 0, 0, ''),
 (4000002, 'Ice Book', 1, 0, 6, 61, 3, 1, 99, 0, 0, 0, 150, 'book_ice', 30, 0, 'A skill book of ice.', '', 0, 0, ''),
 (4000003, 'Health Potion', 1, 0, 3, 30, 1, 1, 99, 0, 0, 0, 10, 'potion_hp', 2, 0, 'Restores health.', '', 0, 0, ''),
 (4000004, 'Mana Potion', 1, 0, 3, 31, 1, 1, 99, 0, 0, 0, 12, 'potion_mp', 3, 0, 'Restores mana.', '', 0, 0, ''),
 (4000005, 'Town Scroll', 1, 0, 3, 32, 2, 1, 99, 0, 0, 0, 50, 'scroll_town', 10, 0, 'Returns to the city.', '', 0, 0, '');

-- VIP levels (VIP_UI.TotalExp reads the row of the next level, so ids run to 11): totalexp is what reaching the
-- level takes.
INSERT INTO type_vip (id, viplevel, exp, totalexp) VALUES
 (1, 1, 100, 100), (2, 2, 200, 300), (3, 3, 300, 600), (4, 4, 400, 1000), (5, 5, 500, 1500), (6, 6, 600, 2100),
 (7, 7, 700, 2800), (8, 8, 800, 3600), (9, 9, 900, 4500), (10, 10, 1000, 5500), (11, 11, 1100, 6600);
-- ==== end of shops ====

-- ==== rewards: the rows that the jobs of rules/rewards.rules read ====
-- Wishing well (UI_Wishwell): the gold a wish costs by its number (none for the first: free), the silver it gives by level.
INSERT INTO type_vowgold (vowtime, gold) VALUES (2, 10), (3, 20), (4, 40);
INSERT INTO type_vowsilver (level, silver) VALUES (1, 5000), (2, 5200), (3, 5400);
-- Angel blessings (ShengHenPanelMain, ShengPanelLaoYing, ShengHenShopWindow): three blessings as objects of this
-- area's own id range (5100001..), their colour, experience and attribute (type_wish), the attribute each gives by
-- colour and level, the experience a level takes; the silver each of the five angels asks for (angeltype 0..4).
INSERT INTO type_object (id, name, color) VALUES (5100001, 'Life Blessing', 2), (5100002, 'Attack Blessing', 3), (5100003, 'Guard Blessing', 1);
INSERT INTO type_wish (id, wishcolor, wishexp, propertyindex) VALUES (5100001, 2, 20, 1), (5100002, 3, 40, 7), (5100003, 1, 10, 10);
INSERT INTO type_wishproperty (propertyvalue, wishcolor, wishlevel, propertyindex) VALUES
 (120, 2, 0, 1), (180, 2, 1, 1), (30, 3, 0, 7), (45, 3, 1, 7), (8, 1, 0, 10), (12, 1, 1, 10);
INSERT INTO type_wishupdateexp (totalexp, wishcolor, wishlevel) VALUES
 (0, 1, 0), (50, 1, 1), (0, 2, 0), (100, 2, 1), (0, 3, 0), (200, 3, 1);
INSERT INTO type_wishangel (activesilver, angeltype) VALUES (1000, 0), (2000, 1), (4000, 2), (8000, 3), (16000, 4);
-- Rewards that the achievements and welfare give: objects of this area's own id range (5200001..).
INSERT INTO type_object (id, name, color) VALUES (5200001, 'Silver Pouch', 1), (5200002, 'Gold Chest', 3), (5200003, 'Stamina Potion', 2);
-- Achievements (AchievementManager): two of the level tab (achive_type 1) and two of the normal tab (0), with the
-- progress each asks for (oper_num) and its reward.
INSERT INTO type_achievement (id, name, approach, oper_num, icon, achive_type, objectid, objectnum) VALUES
 (10001, 'First Steps', 'Reach level 10', 10, 'ach_1.png', 1, 5200001, 2),
 (10002, 'Seasoned', 'Reach level 20', 20, 'ach_2.png', 1, 5200002, 1),
 (10003, 'Friendly', 'Make 5 friends', 5, 'ach_3.png', 0, 5200003, 3),
 (10004, 'Collector', 'Own 30 items', 30, 'ach_4.png', 0, 5200001, 5);
-- Titles (TitleManager): two ordinary titles (type 1, subkind 0) and an advanced one (subkind 1), with what they give.
INSERT INTO type_title (id, name, type, subkind, grade, getcondition, titleicon) VALUES
 (5301, 'Newcomer', 1, 0, 1, 'Enter the city', 't_1.png'), (5302, 'Adventurer', 1, 0, 2, 'Finish 10 quests', 't_2.png'),
 (5303, 'Champion', 1, 1, 3, 'Win the arena', 't_3.png');
INSERT INTO type_titleproperty (titleid, propertytype, propertyindex, propertyvalue, valuetype) VALUES
 (5301, 0, 1, 50, 0), (5302, 0, 7, 1550, 1), (5303, 0, 10, 30, 0);
-- ==== end of rewards ====
