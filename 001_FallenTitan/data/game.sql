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
CREATE TABLE type_npc (functionicon TEXT, npcid INTEGER, name_icon TEXT, npc_type INTEGER, npcname TEXT);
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
CREATE TABLE type_smallsecretarymapping (propertyname TEXT, propertyindex INTEGER);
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
-- ==== end of city ====

-- ==== world: the rows that the jobs of rules/world.rules read (moving, NPCs, portals, mining) ====
-- The city's NPCs (City01.txt; their dialog NPCChartUIEvent reads the row by npcid): npc_type 1 shows the store panel
-- with its buttons (btn-weapon, btn-defense; ShowDifferentNpcStore sets what they open by npc id), any other value the
-- chat panel; npcname and npc_chart are the dialog's name and text, npcicon its picture; NpcTopShow reads
-- functionicon and name_icon. 1105018 keeps storage (btn-weapon) and a shop (btn-defense), 1105012 sells consumables
-- (btn-weapon), 1105017 is the VIP vending machine (Npc.OpenNpcWindow opens its window instead of the dialog).
ALTER TABLE type_npc ADD COLUMN npcicon TEXT;
ALTER TABLE type_npc ADD COLUMN npc_chart TEXT;
ALTER TABLE type_npc ADD COLUMN functin_desc TEXT;
ALTER TABLE type_npc ADD COLUMN operation TEXT;
INSERT INTO type_npc (npcid, npc_type, npcname, npc_chart, npcicon, functionicon, name_icon, functin_desc, operation) VALUES
 (1105001, 0, 'Guide', 'Welcome to the city. The keeper minds your goods, the grocer sells potions.', 'npc_1105001.png', '', 'name_1105001', '', ''),
 (1105018, 1, 'Keeper', 'Leave your goods with me, or buy some armour.', 'npc_1105018.png', 'function_storage', 'name_1105018', '', ''),
 (1105012, 1, 'Grocer', 'Potions, food, all you need on the road.', 'npc_1105012.png', 'function_shop', 'name_1105012', '', ''),
 (1105017, 1, 'Vending machine', 'VIP goods.', 'npc_1105017.png', 'function_vip', 'name_1105017', '', '');
-- The shop that an NPC's store button opens (NPCChartUIEvent.GetNpcTypeIntable, handed to the NPC shop model).
INSERT INTO type_npcshop (npcid, shoptype) VALUES (1105018, 2), (1105012, 1);
-- ==== end of world ====

-- ==== items: the rows that the jobs of rules/items.rules read ====
-- ==== end of items ====

-- ==== growth: the rows that the jobs of rules/growth.rules read ====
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
-- VIP level 0's stamina: the cap (propertytype 0) and the purchases a day (propertytype 4) that the stage panel and the
-- fatigue window show and check (ChooseStage_Listen.GetNum, Fatigue_Listen.GetNum).
INSERT INTO type_vipaccess (viplevel, propertytype, propertyvalue) VALUES (0, 0, 100), (0, 4, 2);
-- What the goblin drops in dungeon 1011 (FTDropItem, the pickup message: PickUpGoods).
INSERT INTO type_object (id, name, usedlevel, actobject, kind, subkind, color, weight, stacklimit, baglimit, picktype, gettype, buygold, objecticon, sellgold, candecompose, describe, useremark, reserve1, reserve2, validtime) VALUES
 (2001001, 'Goblin ear', 1, 0, 2, 1, 1, 0, 99, 0, 0, 0, 0, '2001001.png', 5, 0, 'Proof of a goblin defeated.', '', 0, 0, '');
-- The buff that the server puts on the player in the dungeon (PlayerBuffManage: name, icon for the buff bar).
INSERT INTO type_buff (id, describe, type, name, icon, keep_time, show_id, rank, available_type) VALUES
 (6001, 'Loses 5 HP a second.', 1, 'Poison', 'buff_6001', 30, 0, 1, 0);
-- The time limits of dungeon 1011's grades at difficulty 1 (FbAccount_Listen: score types 3..6 are C, B, A, S), seconds.
INSERT INTO type_copyscore (copyid, level, scoretype, maxtime) VALUES (1011, 1, 3, 600), (1011, 1, 4, 300), (1011, 1, 5, 180), (1011, 1, 6, 90);
-- ==== end of pve ====

-- ==== special: the rows that the jobs of rules/special.rules read ====
-- ==== end of special ====

-- ==== pvp: the rows that the jobs of rules/pvp.rules read ====
-- ==== end of pvp ====

-- ==== social: the rows that the jobs of rules/social.rules read ====
-- ==== end of social ====

-- ==== shops: the rows that the jobs of rules/shops.rules read ====
-- ==== end of shops ====

-- ==== rewards: the rows that the jobs of rules/rewards.rules read ====
-- ==== end of rewards ====
