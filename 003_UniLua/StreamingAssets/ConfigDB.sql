-- ConfigDB: the design data. Each table lists its columns in the order its config class reads them;
-- only the rows a job needs are here.

CREATE TABLE "ActiveSkill" ("ID" INTEGER, "Cool" INTEGER, "StartEffect" TEXT, "HitEffect" TEXT, "FlyEffect" TEXT, "IconAtlas" TEXT, "IconName" TEXT, "Describe" TEXT);
INSERT INTO "ActiveSkill" VALUES (142000001, 8000, '', '', '', 'SkillAtlas', 'skill_whirlwind', 'SkillDesc_Whirlwind');
INSERT INTO "ActiveSkill" VALUES (142000002, 6000, '', '', '', 'SkillAtlas', 'skill_heal', 'SkillDesc_Heal');
INSERT INTO "ActiveSkill" VALUES (142000003, 10000, '', '', '', 'SkillAtlas', 'skill_execute', 'SkillDesc_Execute');

CREATE TABLE "Activity" ("ID" INTEGER, "Type" INTEGER, "Condition1" INTEGER, "Before" TEXT, "After" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER);
INSERT INTO "Activity" VALUES (170001001, 1, 1, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 1000, 120603002, 10, 0, 0);
INSERT INTO "Activity" VALUES (170001002, 1, 2, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 5000, 120603002, 50, 120301001, 1);
INSERT INTO "Activity" VALUES (170001003, 1, 3, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 9000, 120603002, 90, 120301001, 2);
INSERT INTO "Activity" VALUES (170001004, 1, 4, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 13000, 120603002, 130, 120301001, 3);
INSERT INTO "Activity" VALUES (170001005, 1, 5, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 17000, 120603002, 170, 120301001, 4);
INSERT INTO "Activity" VALUES (170001006, 1, 6, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 21000, 120603002, 210, 120301001, 5);
INSERT INTO "Activity" VALUES (170001007, 1, 7, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 25000, 120603002, 250, 120301001, 6);
INSERT INTO "Activity" VALUES (170001008, 1, 8, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 29000, 120603002, 290, 120301001, 7);
INSERT INTO "Activity" VALUES (170001009, 1, 9, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 33000, 120603002, 330, 120301001, 8);
INSERT INTO "Activity" VALUES (170001010, 1, 10, 'Vip_Gift_Take', 'Vip_Gift_Taken', 120603001, 37000, 120603002, 370, 120301001, 9);

CREATE TABLE "ActorAdvanced" ("ID" INTEGER, "ActorResource" INTEGER, "AdvancedNeedItem1" INTEGER, "AdvancedItemNum1" INTEGER);
INSERT INTO "ActorAdvanced" VALUES (100800101, 300100001, 0, 0);
INSERT INTO "ActorAdvanced" VALUES (100800201, 300100002, 0, 0);
INSERT INTO "ActorAdvanced" VALUES (100800102, 300100001, 120301001, 20);
INSERT INTO "ActorAdvanced" VALUES (100800103, 300100001, 120301001, 40);
INSERT INTO "ActorAdvanced" VALUES (100800104, 300100001, 120301001, 80);
INSERT INTO "ActorAdvanced" VALUES (100800105, 300100001, 0, 0);
INSERT INTO "ActorAdvanced" VALUES (100800202, 300100002, 0, 0);
INSERT INTO "ActorAdvanced" VALUES (100800203, 300100002, 0, 0);
INSERT INTO "ActorAdvanced" VALUES (100800204, 300100002, 0, 0);
INSERT INTO "ActorAdvanced" VALUES (100800205, 300100002, 0, 0);

CREATE TABLE "ActorAttribute" ("ID" INTEGER, "LifeMaxValue" INTEGER, "AttackValue" INTEGER, "DefenceValue" INTEGER, "HitPrec" INTEGER, "EngPrec" INTEGER, "CritPrec" INTEGER, "LifeGrow" INTEGER, "AttackGrow" INTEGER, "DefenceGrow" INTEGER);
INSERT INTO "ActorAttribute" VALUES (100100001, 500, 60, 20, 90, 10, 5, 50, 5, 2);
INSERT INTO "ActorAttribute" VALUES (100100002, 350, 80, 10, 90, 10, 5, 35, 8, 1);
INSERT INTO "ActorAttribute" VALUES (100109002, 350, 80, 10, 90, 10, 5, 35, 8, 1);
INSERT INTO "ActorAttribute" VALUES (200100001, 150, 40, 5, 90, 5, 0, 20, 4, 1);
INSERT INTO "ActorAttribute" VALUES (200100002, 600, 50, 15, 90, 5, 0, 60, 5, 2);

CREATE TABLE "ActorCommon" ("ID" INTEGER, "Name" TEXT, "Describe" TEXT, "ImageIcon" TEXT, "ImageAtlas" TEXT, "Inset" TEXT, "InsetAtlas" TEXT, "BirthEffect" TEXT, "DefaultAvatarID" INTEGER, "DefaultAttackID" INTEGER, "SkillID" INTEGER, "RelateActor" INTEGER, "MonsterDropID" TEXT, "AIID" INTEGER);
INSERT INTO "ActorCommon" VALUES (100100001, 'ActorName_ZS', 'ActorDescribe_ZS', 'zs_head_', 'HeadAtlas', 'zs_inset', 'HeroAtlas', '', 300100001, 140000001, 0, 0, '', 150001001);
INSERT INTO "ActorCommon" VALUES (100100002, 'ActorName_FS', 'ActorDescribe_FS', 'fs_head_', 'HeadAtlas', 'fs_inset', 'HeroAtlas', '', 300100002, 140000002, 0, 0, '', 150001002);
INSERT INTO "ActorCommon" VALUES (100100003, 'ActorName_GJS', 'ActorDescribe_GJS', '', '', '', '', '', 0, 0, 0, 0, '', 0);
INSERT INTO "ActorCommon" VALUES (100100004, 'ActorName_MS', 'ActorDescribe_MS', '', '', '', '', '', 0, 0, 0, 0, '', 0);
INSERT INTO "ActorCommon" VALUES (100109002, 'ActorName_FS', 'ActorDescribe_FS', '', '', '', '', '', 300100002, 140000002, 0, 0, '', 150001002);
INSERT INTO "ActorCommon" VALUES (200100001, 'MonsterName_Goblin', '', '', '', '', '', 'birth_smoke', 300200001, 140000003, 0, 0, '170000001', 150002001);
INSERT INTO "ActorCommon" VALUES (200100002, 'MonsterName_Orc', '', '', '', '', '', 'birth_smoke', 300200002, 140000003, 0, 0, '0', 150002002);

CREATE TABLE "ActorExp" ("ID" INTEGER, "LevelExp" INTEGER);
INSERT INTO "ActorExp" VALUES (110000001, 100);
INSERT INTO "ActorExp" VALUES (110000002, 200);
INSERT INTO "ActorExp" VALUES (110000003, 300);
INSERT INTO "ActorExp" VALUES (110000004, 400);
INSERT INTO "ActorExp" VALUES (110000005, 500);

CREATE TABLE "ActorSkill" ("ID" INTEGER, "Skill1ID" INTEGER, "Skill2ID" INTEGER, "Skill3ID" INTEGER, "Skill4ID" INTEGER, "Skill5ID" INTEGER, "Skill6ID" INTEGER, "Skill7ID" INTEGER, "Skill8ID" INTEGER, "Skill9ID" INTEGER, "Skill10ID" INTEGER, "Skill11ID" INTEGER);

CREATE TABLE "Actor" ("ID" INTEGER, "ProfessionName" TEXT, "EquipType" INTEGER, "WeaponEquip1" INTEGER, "WeaponEquip2" INTEGER, "FashionType" INTEGER, "MaxLevel" INTEGER, "ClassChange1" INTEGER, "ClassChangeItem1" INTEGER, "ClassChange2" INTEGER, "ClassChangeItem2" INTEGER, "ExchangeItemID" INTEGER);
INSERT INTO "Actor" VALUES (100100001, 'Profession_ZS', 1, 1, 2, 1, 60, 0, 0, 0, 0, 0);
INSERT INTO "Actor" VALUES (100100002, 'Profession_FS', 1, 2, 2, 1, 60, 0, 0, 0, 0, 0);

CREATE TABLE "AdvancedNew" ("ID" INTEGER, "NeedHerolevel" INTEGER, "NeedItem1" INTEGER, "NeedItemNum1" INTEGER, "NeedItem2" INTEGER, "NeedItemNum2" INTEGER, "NeedItem3" INTEGER, "NeedItemNum3" INTEGER, "OpenSkill" INTEGER);
INSERT INTO "AdvancedNew" VALUES (3, 5, 0, 0, 0, 0, 0, 0, 190000001);

CREATE TABLE "AvatarEquipment" ("ID" INTEGER, "AnimationName" TEXT, "ResAtalasName" TEXT);
INSERT INTO "AvatarEquipment" VALUES (300100001, 'zs_skeleton', 'zs_atlas');
INSERT INTO "AvatarEquipment" VALUES (300100002, 'fs_skeleton', 'fs_atlas');
INSERT INTO "AvatarEquipment" VALUES (300200001, 'goblin_skeleton', 'goblin_atlas');
INSERT INTO "AvatarEquipment" VALUES (300200002, 'orc_skeleton', 'orc_atlas');

CREATE TABLE "CrusadeShop" ("ID" INTEGER, "ItemID" INTEGER, "ItemNum" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);

CREATE TABLE "DailyQuest" ("ID" INTEGER, "QuestType" INTEGER, "QuestName" TEXT);

CREATE TABLE "Describe" ("ID" INTEGER, "Name" TEXT, "Describe" TEXT, "Tips" TEXT, "Icon" TEXT);

CREATE TABLE "Dialogue" ("DialogueID" INTEGER, "born" TEXT, "Delay" INTEGER, "Interval" INTEGER, "Die" TEXT, "Skill1" TEXT, "Skill2" TEXT, "Skill3" TEXT, "Skill4" TEXT, "Skill5" TEXT);
INSERT INTO "Dialogue" VALUES (1, 'Dialogue_Orc_Born', 1, 0, '', '', '', '', '', '');

CREATE TABLE "DigGoldCrit" ("ID" INTEGER, "CritNum" INTEGER, "CritRate" INTEGER);

CREATE TABLE "Dungeon" ("ID" INTEGER, "RankRewardItem1" INTEGER, "RankRewardData1" INTEGER, "RankRewardItem2" INTEGER, "RankRewardData2" INTEGER, "RankRewardItem3" INTEGER, "RankRewardData3" INTEGER, "RankRewardItem4" INTEGER, "RankRewardData4" INTEGER);

CREATE TABLE "EquitEvolve" ("ID" INTEGER, "EvolveItemID1" INTEGER, "EvolveItemNum1" INTEGER, "EvolveItemID2" INTEGER, "EvolveItemNum2" INTEGER, "EvolveItemID3" INTEGER, "EvolveItemNum3" INTEGER);

CREATE TABLE "EquitStrengthen" ("ID" INTEGER);
INSERT INTO "EquitStrengthen" VALUES (420100005);

CREATE TABLE "ExpeditionShop" ("ID" INTEGER, "ItemID" INTEGER, "ItemNum" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);
INSERT INTO "ExpeditionShop" VALUES (390001001, 120701001, 1, 120603005, 30);
INSERT INTO "ExpeditionShop" VALUES (390001002, 120701002, 2, 120603005, 80);

CREATE TABLE "FriendPraise" ("ID" INTEGER, "NeedNum" INTEGER, "NeedVIp" TEXT, "Itemdrop" TEXT);
INSERT INTO "FriendPraise" VALUES (350000001, 1, '0', '0');
INSERT INTO "FriendPraise" VALUES (350000002, 3, '0', '0');
INSERT INTO "FriendPraise" VALUES (350000003, 5, '3', '0');

CREATE TABLE "ItemCombine" ("ID" INTEGER, "CombineOutID" INTEGER, "ItemID1" INTEGER, "ItemNum1" INTEGER, "ItemID2" INTEGER, "ItemNum2" INTEGER, "ItemID3" INTEGER, "ItemNum3" INTEGER, "CombineGold" INTEGER, "NeedMclevel" INTEGER);
INSERT INTO "ItemCombine" VALUES (600000001, 120402001, 120301001, 3, 0, 0, 0, 0, 1000, 0);

CREATE TABLE "ItemJump" ("ID" INTEGER, "JumpName" TEXT, "IconAtlas" TEXT, "IconName" TEXT, "JumpInterfaceID" INTEGER, "RelateSystemID" INTEGER, "UnlockLevel" INTEGER);
INSERT INTO "ItemJump" VALUES (210200000, 'Jump_None', 'IconAtlas', 'jump_none', 0, 0, 0);
INSERT INTO "ItemJump" VALUES (210200001, 'Jump_MysteryStore', 'IconAtlas', 'jump_mystery', 240000001, 33, 1);
INSERT INTO "ItemJump" VALUES (210200002, 'Jump_Vip', 'IconAtlas', 'jump_vip', 240000002, 8, 0);
INSERT INTO "ItemJump" VALUES (210200003, 'Jump_BuyEnergy', 'IconAtlas', 'jump_energy', 240000003, 1, 0);

CREATE TABLE "Item" ("ID" INTEGER, "NameKey" TEXT, "Remark" TEXT, "Type" INTEGER, "SubType" INTEGER, "PackType" INTEGER, "Level" INTEGER, "Quality" INTEGER, "SellPrice" INTEGER, "Overlay" INTEGER, "IconAtlas" TEXT, "IconName" TEXT, "BasicAttribute" INTEGER, "BasicValue" INTEGER, "BasicValueChange" INTEGER, "AvatarID" INTEGER, "Hole1" INTEGER, "Hole2" INTEGER, "Hole3" INTEGER, "RandomMagicNum" INTEGER, "Sort" INTEGER, "CombineId" INTEGER, "RelateSkillID" INTEGER, "ItemJumpID" TEXT, "ShopId" INTEGER);
INSERT INTO "Item" VALUES (120603001, 'Item_Gold', '', 0, 0, 0, 0, 0, 0, 0, 'IconAtlas', 'gold', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120603002, 'Item_Token', '', 0, 0, 0, 0, 0, 0, 0, 'IconAtlas', 'token', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120603003, 'Item_Energy', '', 0, 0, 0, 0, 0, 0, 0, 'IconAtlas', 'energy', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120609001, 'Item_120609001', '', 0, 0, 0, 0, 1, 0, 0, 'IconAtlas', 'horn', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120100101, 'Item_Potion', '', 0, 1, 0, 0, 2, 0, 0, 'IconAtlas', 'potion', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120603006, 'Item_GuildHonour', '', 0, 2, 0, 0, 4, 0, 0, 'IconAtlas', 'honour', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120701001, 'Item_ArcadeChest', '', 0, 0, 0, 0, 2, 0, 0, 'IconAtlas', 'arcade_chest', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120701002, 'Item_ArcadeScroll', '', 0, 0, 0, 0, 3, 0, 0, 'IconAtlas', 'arcade_scroll', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120603005, 'Item_ExpeditionToken', '', 0, 0, 0, 0, 3, 0, 0, 'IconAtlas', 'expedition_token', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (110100001, 'ItemName_Potion', '', 1, 0, 1, 1, 1, 10, 99, 'IconAtlas', 'potion_small', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120610001, 'Item_FriendFight', '', 0, 0, 0, 0, 2, 0, 0, 'IconAtlas', 'duel_voucher', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120600001, 'Item_Gold', 'Item_Gold_Remark', 0, 0, 0, 0, 4, 0, 0, 'IconAtlas', 'gold', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '210200001,210200002,210200003', 0);
INSERT INTO "Item" VALUES (120301001, 'Item_HeroDebris_ZS', 'Item_HeroDebris_ZS_Remark', 3, 0, 4, 0, 3, 0, 99, 'IconAtlas', 'debris_zs', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '210200001', 1);
INSERT INTO "Item" VALUES (120402001, 'Item_Drawing_Sword', 'Item_Drawing_Sword_Remark', 4, 0, 4, 0, 2, 0, 99, 'IconAtlas', 'drawing_sword', 0, 0, 0, 0, 0, 0, 0, 0, 0, 600000001, 0, '210200000', 0);
INSERT INTO "Item" VALUES (120604001, 'Item_EnergyBottle', '', 0, 0, 0, 0, 1, 0, 0, 'IconAtlas', 'energy_bottle', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120604005, 'Item_ExpSmall', '', 7, 0, 0, 0, 1, 0, 99, 'IconAtlas', 'exp_small', 0, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120101001, 'Item_Sword', '', 1, 1, 1, 1, 2, 0, 1, 'IconAtlas', 'sword', 3, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);
INSERT INTO "Item" VALUES (120102001, 'Item_Staff', '', 1, 3, 1, 1, 2, 0, 1, 'IconAtlas', 'staff', 3, 25, 0, 0, 0, 0, 0, 0, 0, 0, 0, '', 0);

CREATE TABLE "JumpInterface" ("ID" INTEGER, "JumpSystem" INTEGER, "Parameter2" INTEGER);
INSERT INTO "JumpInterface" VALUES (360200007, 9, 0);
INSERT INTO "JumpInterface" VALUES (240000001, 40, 0);
INSERT INTO "JumpInterface" VALUES (240000002, 53, 0);
INSERT INTO "JumpInterface" VALUES (240000003, 42, 0);

CREATE TABLE "KeyWord" ("ID" INTEGER, "KeyWord" TEXT);
INSERT INTO "KeyWord" VALUES (1, 'damn');
INSERT INTO "KeyWord" VALUES (2, 'admin');

CREATE TABLE "LevelContent" ("ID" INTEGER, "LevelFloor" INTEGER, "ItemDrop1" INTEGER, "ItemDrop2" INTEGER, "ItemDrop3" INTEGER);
INSERT INTO "LevelContent" VALUES (130404005, 0, 120701001, 120701002, 120603001);
INSERT INTO "LevelContent" VALUES (130404006, 0, 120701001, 120701002, 120603001);
INSERT INTO "LevelContent" VALUES (130404007, 0, 120701002, 120701001, 120603001);
INSERT INTO "LevelContent" VALUES (130400001, 1, 110100001, 0, 0);
INSERT INTO "LevelContent" VALUES (130400002, 1, 110100001, 0, 0);
INSERT INTO "LevelContent" VALUES (130400003, 1, 110100001, 0, 0);

CREATE TABLE "Level" ("ID" INTEGER, "Type" INTEGER, "LevelName" TEXT, "LevelLevel" INTEGER, "PreLevel" TEXT, "RoleNum" INTEGER, "ItemNum" INTEGER, "ResetCost" INTEGER, "RewardGold" INTEGER, "TimeLimit" INTEGER, "Monsters" TEXT);
INSERT INTO "Level" VALUES (130000001, 1, 'LevelName_1_1', 1, '', 3, 6, 10, 100, 0, '200100001,200100001;200100002');
INSERT INTO "Level" VALUES (130000002, 1, 'LevelName_1_2', 2, '130000001', 3, 80, 10, 150, 0, '200100001;200100002');
INSERT INTO "Level" VALUES (130000003, 1, 'LevelName_1_3', 3, '130000002', 3, 10, 10, 200, 0, '200100002');
INSERT INTO "Level" VALUES (130004005, 4, 'Dungeon_LevelName', 5, '', 4, 0, 0, 300, 0, '200100001');
INSERT INTO "Level" VALUES (130004006, 4, 'Dungeon_LevelName', 6, '', 4, 0, 0, 320, 0, '');
INSERT INTO "Level" VALUES (130004007, 4, 'Dungeon_LevelName', 7, '', 4, 0, 0, 340, 0, '');
INSERT INTO "Level" VALUES (130016001, 16, 'WorldBoss_LevelName', 1, '', 3, 0, 0, 0, 0, '200100002');
INSERT INTO "Level" VALUES (130019000, 19, 'LevelName_Yuanzheng', 1, '', 4, 0, 0, 0, 0, '');
INSERT INTO "Level" VALUES (130019001, 19, 'LevelName_Yuanzheng', 2, '130019000', 4, 0, 0, 0, 0, '');
INSERT INTO "Level" VALUES (130019002, 19, 'LevelName_Yuanzheng', 3, '130019001', 4, 0, 0, 0, 0, '');
INSERT INTO "Level" VALUES (130019003, 19, 'LevelName_Yuanzheng', 4, '130019002', 4, 0, 0, 0, 0, '');
INSERT INTO "Level" VALUES (130019004, 19, 'LevelName_Yuanzheng', 5, '130019003', 4, 0, 0, 0, 0, '');
INSERT INTO "Level" VALUES (130021001, 21, 'LevelName_Friend', 1, '', 3, 0, 0, 50, 90, '');
INSERT INTO "Level" VALUES (130022001, 22, 'LevelName_GuildBoss', 8, '', 3, 0, 0, 0, 30, '200100002');

CREATE TABLE "Localication" ("ID" TEXT, "cn" TEXT);

CREATE TABLE "Lua" ("ID" INTEGER, "LuaFile" TEXT, "LuaFunc" TEXT, "LuaParam" TEXT);
INSERT INTO "Lua" VALUES (160000001, 'Range/Circle', 'GetActorInRange', '0');
INSERT INTO "Lua" VALUES (160000002, 'Range/Circle', 'GetActorInRange', '150');
INSERT INTO "Lua" VALUES (160000010, 'Affect/Hp', 'Damage', '100');
INSERT INTO "Lua" VALUES (160000011, 'Affect/Hp', 'Damage', '250');
INSERT INTO "Lua" VALUES (160000012, 'Affect/Hp', 'Heal', '20');
INSERT INTO "Lua" VALUES (160000020, 'SpecialSkill/SpKillAtOnce', 'isListened', '30');

CREATE TABLE "MemberPermission" ("ID" INTEGER, "MemberApproval" INTEGER, "MemberExpel" INTEGER, "MemberPromote" INTEGER, "MemberDemotion" INTEGER, "QuitGuild" INTEGER, "TransferPower" INTEGER, "EditNotice" INTEGER, "EditRecruit" INTEGER, "DismissGuild" INTEGER, "UpgradeGuild" INTEGER, "UpgradeEvent" INTEGER);
INSERT INTO "MemberPermission" VALUES (380100001, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0);
INSERT INTO "MemberPermission" VALUES (380100002, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0);
INSERT INTO "MemberPermission" VALUES (380100003, 1, 1, 0, 0, 1, 0, 1, 1, 0, 0, 0);
INSERT INTO "MemberPermission" VALUES (380100004, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);

CREATE TABLE "MercenaryHead" ("ID" INTEGER, "ImageIcon" TEXT, "ImageAtlas" TEXT, "Quality" INTEGER);
INSERT INTO "MercenaryHead" VALUES (100100001, 'head_01', 'HeadAtlas', 3);
INSERT INTO "MercenaryHead" VALUES (1, 'head_01', 'HeadAtlas', 3);

CREATE TABLE "MonomerBuff" ("ID" INTEGER, "AffectData" TEXT);

CREATE TABLE "MonsterAi" ("ID" INTEGER, "DefenseRange" INTEGER, "DefenseRange2" INTEGER, "Counter" INTEGER, "StartRule" INTEGER, "StartAction" INTEGER, "SkillRule" INTEGER, "SkillStartCD" INTEGER, "SkillCD" INTEGER, "AutoSkill" TEXT, "DialogueID" INTEGER, "ScalerType" INTEGER, "Points" INTEGER, "Complete" TEXT, "Condition" TEXT, "ConditionAction" TEXT);
INSERT INTO "MonsterAi" VALUES (150001001, 1000, 1000, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, '', '', '');
INSERT INTO "MonsterAi" VALUES (150001002, 1000, 1000, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, '', '', '');
INSERT INTO "MonsterAi" VALUES (150002001, 1000, 1000, 0, 0, 0, 0, 0, 0, '', 0, 0, 0, '', '', '');
INSERT INTO "MonsterAi" VALUES (150002002, 1000, 1000, 0, 0, 0, 1, 3, 5, '140100001', 1, 0, 10000, '1', '', '');

CREATE TABLE "MonsterDrop" ("ID" INTEGER, "TriggerType" INTEGER, "ItemEffect" INTEGER, "ItemRange" TEXT, "ItemType" INTEGER, "ItemIconAtlas" TEXT, "ItemIconName" TEXT);
INSERT INTO "MonsterDrop" VALUES (170000001, 1, 140100002, '120', 2, 'IconAtlas', 'drop_heal');

CREATE TABLE "MysteryShopList" ("ID" INTEGER, "ItemID" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);
INSERT INTO "MysteryShopList" VALUES (520301001, 120301001, 120603001, 100);
INSERT INTO "MysteryShopList" VALUES (520402001, 120402001, 120603002, 500);

CREATE TABLE "MysteryShop" ("ID" INTEGER, "ShowType" INTEGER);
INSERT INTO "MysteryShop" VALUES (510000001, 101);
INSERT INTO "MysteryShop" VALUES (510000002, 102);

CREATE TABLE "NewActivity_Huawei" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "ProgressHide" INTEGER);

CREATE TABLE "NewActivity_Indonesia" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "ProgressHide" INTEGER);

CREATE TABLE "NewActivity_MiddleEast" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "ProgressHide" INTEGER);

CREATE TABLE "NewActivity_NorthAmerica" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "ProgressHide" INTEGER);

CREATE TABLE "NewActivity_Russia" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "ProgressHide" INTEGER);

CREATE TABLE "NewActivity_TelneNorSDK" ("ID" INTEGER, "Server" INTEGER, "TitleType" INTEGER, "Repeat" INTEGER, "Cycle" INTEGER, "ShowType" INTEGER, "Title" TEXT, "BeginTime" TEXT, "EndTime" TEXT, "TimeShow" TEXT, "Message" TEXT, "ConditionWord" TEXT, "EventType1" INTEGER, "Target1" INTEGER, "InitType1" INTEGER, "InitValue1" INTEGER, "FinishValue1" INTEGER, "CompareType1" INTEGER, "CalType1" INTEGER, "EventType2" INTEGER, "Target2" INTEGER, "InitType2" INTEGER, "InitValue2" INTEGER, "FinishValue2" INTEGER, "CompareType2" INTEGER, "CalType2" INTEGER, "JumpUI" INTEGER, "BeforeText" TEXT, "AfterText" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "ProgressHide" INTEGER);

CREATE TABLE "NormalAttack" ("ID" INTEGER, "StartEffect" TEXT, "HitEffect" TEXT, "FlyEffect" TEXT);
INSERT INTO "NormalAttack" VALUES (141000001, '', '', '');
INSERT INTO "NormalAttack" VALUES (141000002, '', '', '1');
INSERT INTO "NormalAttack" VALUES (141000003, '', '', '');

CREATE TABLE "Setting1" ("Key" TEXT, "Value" INTEGER);
INSERT INTO "Setting1" VALUES ('FriendPraiseRefresh', 10);
INSERT INTO "Setting1" VALUES ('UnionCreateCost', 100);
INSERT INTO "Setting1" VALUES ('UnionApplyNum', 2);
INSERT INTO "Setting1" VALUES ('UnionContributionPeak', 10000);
INSERT INTO "Setting1" VALUES ('UnionShopInitial', 10);
INSERT INTO "Setting1" VALUES ('UnionShopPeak', 50);
INSERT INTO "Setting1" VALUES ('UnionShopStep', 10);
INSERT INTO "Setting1" VALUES ('DungeonResetGold', 50);
INSERT INTO "Setting1" VALUES ('DungeonScoreBase', 100);
INSERT INTO "Setting1" VALUES ('ExpeditionShopInitial', 10);
INSERT INTO "Setting1" VALUES ('ExpeditionShopPeak', 30);
INSERT INTO "Setting1" VALUES ('ExpeditionShopStep', 5);
INSERT INTO "Setting1" VALUES ('MysteryShopRefreshTime', 7200);
INSERT INTO "Setting1" VALUES ('FriendFightItem', 120610001);
INSERT INTO "Setting1" VALUES ('FriendFightNum', 1);
INSERT INTO "Setting1" VALUES ('MysteryShopRefreshToken', 20);
INSERT INTO "Setting1" VALUES ('Reinforcement', 10);
INSERT INTO "Setting1" VALUES ('BuyEnergy', 60);
INSERT INTO "Setting1" VALUES ('BuyEnergyAdd', 10);
INSERT INTO "Setting1" VALUES ('BuyEnergyTokenBase', 50);
INSERT INTO "Setting1" VALUES ('BuyEnergyTokenAdd', 10);
INSERT INTO "Setting1" VALUES ('HeroLevel', 5);

CREATE TABLE "Setting" ("Key" TEXT, "Value" TEXT);
INSERT INTO "Setting" VALUES ('LoadingTime', '30');
INSERT INTO "Setting" VALUES ('MainSceneActorHeadPosY', '160');
INSERT INTO "Setting" VALUES ('MainSceneActorHeadIcon', '1.2');
INSERT INTO "Setting" VALUES ('UnionPostLength', '40');
INSERT INTO "Setting" VALUES ('UnionNameLength', '14');
INSERT INTO "Setting" VALUES ('UnionRecruitLength', '40');
INSERT INTO "Setting" VALUES ('PublicCD', '6000');
INSERT INTO "Setting" VALUES ('AiCD', '1500');
INSERT INTO "Setting" VALUES ('AttackPosAngle', '30');
INSERT INTO "Setting" VALUES ('AttackPosDistance', '40');
INSERT INTO "Setting" VALUES ('AttackInterval', '1000');
INSERT INTO "Setting" VALUES ('ActorMoveSpeed', '200');
INSERT INTO "Setting" VALUES ('AutoCombatEnterNextRoomDelay', '2');
INSERT INTO "Setting" VALUES ('SkillPrepareFlashEffect', 'skill_flash');
INSERT INTO "Setting" VALUES ('Orange', 'ff8c00');
INSERT INTO "Setting" VALUES ('Violet', 'b23aee');
INSERT INTO "Setting" VALUES ('Blue', '1e90ff');
INSERT INTO "Setting" VALUES ('EnetgyMenu', '210200003/210200001');
INSERT INTO "Setting" VALUES ('UnlockRecruit1', '0');
INSERT INTO "Setting" VALUES ('UnlockRecruit2', '0');
INSERT INTO "Setting" VALUES ('UnlockRecruit3', '0');
INSERT INTO "Setting" VALUES ('UnlockRecruit4', '100');
INSERT INTO "Setting" VALUES ('UnlockRecruit5', '200');
INSERT INTO "Setting" VALUES ('UnlockRecruit6', '300');
INSERT INTO "Setting" VALUES ('UnlockRecruit7', '400');
INSERT INTO "Setting" VALUES ('UnlockRecruit8', '500');
INSERT INTO "Setting" VALUES ('UnlockRecruit9', '600');
INSERT INTO "Setting" VALUES ('UnlockRecruit10', '700');
INSERT INTO "Setting" VALUES ('UnlockRecruit11', '800');
INSERT INTO "Setting" VALUES ('UnlockRecruit12', '900');
INSERT INTO "Setting" VALUES ('Shuxing0', 'Attr_Life');

CREATE TABLE "SkillBindEffect" ("ID" INTEGER, "EffectName" TEXT);

CREATE TABLE "SkillFlyEffect" ("ID" INTEGER, "EffectName" TEXT);
INSERT INTO "SkillFlyEffect" VALUES (1, 'fireball');

CREATE TABLE "SkillMain" ("ID" INTEGER, "SkillType" INTEGER, "SubSkillID" INTEGER, "Target" INTEGER, "Range" INTEGER, "AffectData" TEXT);
INSERT INTO "SkillMain" VALUES (140000001, 0, 141000001, 2, 160000001, '160000010');
INSERT INTO "SkillMain" VALUES (140000002, 0, 141000002, 2, 160000001, '160000010');
INSERT INTO "SkillMain" VALUES (140000003, 0, 141000003, 2, 160000001, '160000010');
INSERT INTO "SkillMain" VALUES (140100001, 1, 142000001, 2, 160000002, '160000011');
INSERT INTO "SkillMain" VALUES (140100002, 1, 142000002, 1, 160000001, '160000012');
INSERT INTO "SkillMain" VALUES (140200001, 3, 142000003, 1, 160000001, '160000020');

CREATE TABLE "SkillPreLoad" ("ID" INTEGER, "BindEffect1" INTEGER, "BindEffect2" INTEGER, "BindEffect3" INTEGER, "FlyEffect1" INTEGER);

CREATE TABLE "Sound" ("ID" INTEGER, "SoundPath" TEXT);
INSERT INTO "Sound" VALUES (330000001, 'Sound/UI/ui_open');
INSERT INTO "Sound" VALUES (330000004, 'Sound/UI/hero_upgrade');
INSERT INTO "Sound" VALUES (330000010, 'Sound/Combat/failure');

CREATE TABLE "SpecialSkill" ("ID" INTEGER, "SkillType" INTEGER, "SkillParam1" INTEGER, "SkillParam2" INTEGER, "SkillParam3" INTEGER, "SkillParam4" INTEGER, "SkillParam5" INTEGER, "SkillParam6" INTEGER, "SkillParam7" INTEGER, "SkillParam8" INTEGER, "SkillParam9" INTEGER);

CREATE TABLE "StoryEffect" ("ID" INTEGER, "Name" TEXT, "EffectName" TEXT);

CREATE TABLE "SubGuide" ("ID" INTEGER, "ActiveUI" INTEGER, "NextSubGuide" TEXT, "EndControlType" INTEGER, "EndEventID" INTEGER, "DialogueID" INTEGER, "MessageBoxID" INTEGER, "ClickGuideID" INTEGER, "SkipBox" INTEGER);

CREATE TABLE "SubQuest" ("ID" INTEGER, "FirstQuestID" INTEGER);

CREATE TABLE "SuitResolution" ("Resolution" INTEGER, "ActorXRate" INTEGER, "ActorYRate" INTEGER, "UIXRate" INTEGER, "UIYRate" INTEGER);

CREATE TABLE "GameEvent" ("ID" INTEGER, "EventMode" INTEGER, "AdditionalID" INTEGER, "ConditionData" INTEGER);

CREATE TABLE "Gem" ("ID" INTEGER, "GemID1" INTEGER, "GemID2" INTEGER, "GemID3" INTEGER, "CombineOutID" INTEGER, "CombineRate" INTEGER, "CombineGold" INTEGER);

CREATE TABLE "GongFang" ("ID" INTEGER, "Coefficient1" INTEGER, "Coefficient2" INTEGER, "Coefficient3" INTEGER);

CREATE TABLE "HeroExchange" ("ID" INTEGER, "ExchangeItemID" INTEGER, "ExchangeItemNum" INTEGER, "HeroRewordId" INTEGER);

CREATE TABLE "HeroReword" ("ID" INTEGER, "HeroType" INTEGER, "ActorHeroID" INTEGER, "AdvancedNewID" INTEGER, "HeroQuality" INTEGER, "AdvancedLevel" INTEGER, "ConsumeItemID" INTEGER, "ConsumeItemNum" INTEGER, "GiftItemID1" INTEGER, "GiftItemID2" INTEGER, "GiftItemID3" INTEGER, "GiftItemID4" INTEGER, "GiftItemID5" INTEGER, "GiftItemID6" INTEGER);
INSERT INTO "HeroReword" VALUES (439794001, 1, 100100001, 0, 1, 1, 120301001, 10, 0, 0, 0, 0, 0, 0);
INSERT INTO "HeroReword" VALUES (439794002, 2, 100100002, 0, 1, 1, 120301002, 10, 0, 0, 0, 0, 0, 0);

CREATE TABLE "HeroShop" ("ID" INTEGER, "HeroType" INTEGER, "ActorHeroID" INTEGER, "AdvancedNewID" INTEGER, "HeroQuality" INTEGER, "AdvancedLevel" INTEGER, "AdvancedLevelMax" INTEGER, "HeroDesc" TEXT, "GameEventID" INTEGER, "UnlockDesc" TEXT, "ConsumeItemID" INTEGER, "ConsumeItemNum" INTEGER, "Discount" INTEGER, "DiscountNum" INTEGER, "TimeLimit" INTEGER, "GiftItemID1" INTEGER, "GiftItemID2" INTEGER, "GiftItemID3" INTEGER, "GiftItemID4" INTEGER, "GiftItemID5" INTEGER, "GiftItemID6" INTEGER, "HeroHp" INTEGER, "HeroAtt" INTEGER, "HeroDef" INTEGER, "HeroQualifications" INTEGER);
INSERT INTO "HeroShop" VALUES (318000001, 1, 100100001, 0, 1, 1, 5, 'HeroDesc_ZS', 0, '', 120301001, 10, 1, 8, 0, 0, 0, 0, 0, 0, 0, 500, 60, 20, 1);
INSERT INTO "HeroShop" VALUES (318000002, 2, 100100002, 0, 1, 1, 5, 'HeroDesc_FS', 0, '', 120301002, 10, 1, 8, 0, 0, 0, 0, 0, 0, 0, 350, 80, 10, 1);

CREATE TABLE "Hit" ("ID" INTEGER, "Hit" TEXT, "Hurt" TEXT);

CREATE TABLE "HonourShopList" ("ID" INTEGER, "Ulock" INTEGER, "UlockTxt" TEXT, "UlockTip" INTEGER, "ItemID" INTEGER, "ItemNum" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);

CREATE TABLE "huo" ("ID" INTEGER, "HID" INTEGER, "Type" INTEGER, "Value" INTEGER, "State" INTEGER, "BeginTime" TEXT, "EndTime" TEXT, "Title" TEXT, "Repeat" INTEGER, "MailTitle" TEXT, "MailInformation" TEXT, "Prize1" INTEGER, "Quantity1" INTEGER, "Prize2" INTEGER, "Quantity2" INTEGER, "Prize3" INTEGER, "Quantity3" INTEGER, "Prize4" INTEGER, "Quantity4" INTEGER, "Prize5" INTEGER, "Quantity5" INTEGER);

CREATE TABLE "IPConfig" ("Platform" TEXT, "PID" TEXT, "IPAddressLogin" TEXT, "PlatformPortLogin" INTEGER, "IPAddressChat" TEXT, "PlatformPortChat" INTEGER, "ResUpdateURL" TEXT, "NewVersionURL" TEXT, "NoticeURL" TEXT, "ServiceMail" TEXT, "FacebookFanPage" TEXT);
INSERT INTO "IPConfig" VALUES ('GooglePlay', '1', '127.0.0.1', 9000, '127.0.0.1', 9001, 'http://127.0.0.1/res', 'http://127.0.0.1/version', 'http://127.0.0.1/notice', '', '');

CREATE TABLE "InviteFriend" ("ID" INTEGER, "RewardDesc" TEXT, "ConditionType" INTEGER, "ConditionNum" INTEGER, "PlayerNum" INTEGER, "RewardItemID1" INTEGER, "RewardItemNum1" INTEGER, "RewardItemID2" INTEGER, "RewardItemNum2" INTEGER, "RewardItemID3" INTEGER, "RewardItemNum3" INTEGER, "RewardItemID4" INTEGER, "RewardItemNum4" INTEGER);

CREATE TABLE "TalentSkill" ("ID" INTEGER, "TalentIconAtlas" TEXT, "TalentIconName" TEXT, "Name" TEXT, "Des" TEXT, "InitAtrri" INTEGER, "Number" INTEGER, "Growing" INTEGER, "Depletion" INTEGER, "DepGrow1" INTEGER, "DepGrow2" INTEGER, "DepGrow3" INTEGER, "Skill" INTEGER, "OpenLevel" INTEGER, "AdvancedNewID" INTEGER, "AdvancedTxt" TEXT);
INSERT INTO "TalentSkill" VALUES (190000001, 'SkillAtlas', 'talent_whirlwind', 'TalentName_Whirlwind', 'TalentDesc_Whirlwind', 0, 0, 0, 0, 0, 0, 0, 140100001, 1, 0, '');
INSERT INTO "TalentSkill" VALUES (190000002, 'SkillAtlas', 'talent_heal', 'TalentName_Heal', 'TalentDesc_Heal', 0, 0, 0, 0, 0, 0, 0, 140100002, 1, 0, '');
INSERT INTO "TalentSkill" VALUES (190000003, 'SkillAtlas', 'talent_execute', 'TalentName_Execute', 'TalentDesc_Execute', 0, 0, 0, 0, 0, 0, 0, 140200001, 1, 0, '');
INSERT INTO "TalentSkill" VALUES (190000004, 'SkillAtlas', 'talent_fury', 'TalentName_Fury', 'TalentDesc_Fury', 0, 0, 0, 0, 0, 0, 0, 140100001, 1, 0, '');

CREATE TABLE "Target" ("ID" INTEGER, "Aim" INTEGER, "Team" INTEGER, "RangeType" INTEGER, "RangeParam" TEXT, "Warning" INTEGER);

CREATE TABLE "tower" ("ID" INTEGER, "TowerName" TEXT, "TowerPhase" INTEGER, "TowerSubLevel" TEXT, "TowerPhaseDesc" TEXT, "TowerBackgroundPath" TEXT, "TowerBackgroundName" TEXT, "TowerText" TEXT, "LevelRewardID" INTEGER, "LevelIconAtlas" TEXT, "LevelIconName" TEXT);
INSERT INTO "tower" VALUES (130100001, 'TowerName_1', 1, '130000001,130000002,130000003', '', '', '', '', 0, '', '');

CREATE TABLE "TriggerMore" ("ID" INTEGER, "TriggerType" TEXT, "TriggerID" TEXT);

CREATE TABLE "Trigger" ("ID" INTEGER, "Type" INTEGER, "ConditionType" INTEGER, "Condition" INTEGER, "CastDelay" INTEGER, "CD" INTEGER);

CREATE TABLE "UnionActive" ("ID" INTEGER, "ActiveNum" INTEGER, "ActiveReward" INTEGER, "RewardNum" INTEGER);
INSERT INTO "UnionActive" VALUES (390000001, 100, 120100101, 2);
INSERT INTO "UnionActive" VALUES (390000002, 300, 120603006, 30);

CREATE TABLE "UnionBoss" ("ID" INTEGER, "Type" INTEGER, "DmgMin" INTEGER, "DmgMax" INTEGER, "Contribution" INTEGER, "ShopPoint" INTEGER, "ItemId1" INTEGER, "ItemNum1" INTEGER, "ItemId2" INTEGER, "ItemNum2" INTEGER, "ItemId3" INTEGER, "ItemNum3" INTEGER);
INSERT INTO "UnionBoss" VALUES (382000001, 2, 10000, 0, 0, 0, 120603006, 20, 120100101, 1, 0, 0);
INSERT INTO "UnionBoss" VALUES (382000002, 2, 50000, 0, 0, 0, 120603006, 50, 0, 0, 0, 0);

CREATE TABLE "UnionContribution" ("ID" INTEGER, "Type" INTEGER, "Contribution" INTEGER, "Peak" INTEGER);

CREATE TABLE "UnionLevel" ("ID" INTEGER, "UnionLevelLevel" INTEGER, "UnionLevelExp" INTEGER, "RelateLevelID" INTEGER, "CostGold" INTEGER, "EnterNum" INTEGER, "LevelDesc" TEXT, "DropStaffID1" INTEGER, "DropStaffID2" INTEGER, "DropStaffID3" INTEGER, "InsetAtlas" TEXT, "InsetName" TEXT, "BattleTime" INTEGER);

CREATE TABLE "UnionMain" ("ID" INTEGER, "UnionIconAtlas" TEXT, "UnionIconName" TEXT, "UnionLevel" INTEGER, "UnionExp" INTEGER, "FuntionNum" INTEGER, "FuntionNum2" INTEGER);
INSERT INTO "UnionMain" VALUES (380000002, '', '', 2, 1200, 30, 0);
INSERT INTO "UnionMain" VALUES (380000003, '', '', 3, 2400, 35, 0);
INSERT INTO "UnionMain" VALUES (380001001, '', '', 1, 100, 2, 800);
INSERT INTO "UnionMain" VALUES (380001002, '', '', 2, -1, 3, 700);
INSERT INTO "UnionMain" VALUES (380002001, '', '', 1, 200, 0, 0);
INSERT INTO "UnionMain" VALUES (380002002, '', '', 2, -1, 0, 0);

CREATE TABLE "UnionMessage" ("ID" INTEGER, "MessageType" INTEGER, "MessageText" TEXT);

CREATE TABLE "UnionShop" ("ID" INTEGER, "ItemID" INTEGER, "ItemNum" INTEGER, "CurrencyType" INTEGER, "Price" INTEGER);
INSERT INTO "UnionShop" VALUES (381000001, 120100101, 5, 120603006, 20);
INSERT INTO "UnionShop" VALUES (381000002, 120603001, 1000, 120603006, 40);
INSERT INTO "UnionShop" VALUES (381000003, 120100101, 20, 120603006, 60);

CREATE TABLE "UnionShopExp" ("ID" INTEGER, "UnionShopLevel" INTEGER, "UnionShopExp" INTEGER);

CREATE TABLE "UnionShopItem" ("ID" INTEGER, "ShopItemID" INTEGER, "UnlockLevel" INTEGER, "LevelNum1" INTEGER, "LevelNum2" INTEGER, "LevelNum3" INTEGER, "LevelNum4" INTEGER, "LevelNum5" INTEGER, "LevelNum6" INTEGER, "LevelNum7" INTEGER, "LevelNum8" INTEGER, "LevelNum9" INTEGER, "LevelNum10" INTEGER, "NeedContribution" INTEGER);

CREATE TABLE "UnionStaff" ("ID" INTEGER, "Type" INTEGER, "ItemID" INTEGER, "ItemNum" INTEGER, "ItemNumUp" INTEGER, "AddShopExp" INTEGER, "AddBossExp" INTEGER, "AddContribution" INTEGER, "AddShopToken" INTEGER, "UnionLevelNum" INTEGER);
INSERT INTO "UnionStaff" VALUES (380200001, 1, 120603001, 1000, 500, 10, 0, 20, 5, 1);
INSERT INTO "UnionStaff" VALUES (380200002, 2, 120603002, 20, 10, 0, 15, 30, 8, 1);

CREATE TABLE "Unlock" ("ID" INTEGER, "SystemType" INTEGER, "Value" INTEGER);

CREATE TABLE "UpanishadMainSkill" ("ID" INTEGER, "SkillIconAtlas" TEXT, "SkillIconName" TEXT, "DarkSkillIconAtlas" TEXT, "DarkSkillIconName" TEXT, "Name" TEXT, "MaxLevel" INTEGER, "MercenaryLevel" INTEGER, "UnlockID1" INTEGER, "UnlockLevel1" INTEGER, "UnlockID2" INTEGER, "UnlockLevel2" INTEGER, "ReadySkillEffect" TEXT, "CastSkillEffect" TEXT);

CREATE TABLE "UpanishadSkill" ("ID" INTEGER, "Describe" TEXT, "SkillMainId" INTEGER, "CostItem1" INTEGER, "CostNum1" INTEGER, "CostItem2" INTEGER, "CostNum2" INTEGER);

CREATE TABLE "Upgrade" ("ID" INTEGER, "StepType" INTEGER, "StepDataType" INTEGER, "StepData" INTEGER);

CREATE TABLE "Vip" ("ID" INTEGER, "Level" INTEGER, "Crystal" INTEGER, "NeedCrystalNums" INTEGER, "Buythephysicalnumber" INTEGER, "Uppelimitoffriends" INTEGER, "Testfield" INTEGER, "TestfieldBuy" INTEGER, "Thearena" INTEGER, "Brave" INTEGER, "BraveBuy" INTEGER, "VIPgiftbag" INTEGER, "EquipAutoStrenghenOpen" INTEGER, "GemAutoSynthesisOpen" INTEGER, "DigGoldDayTime" INTEGER, "WorldBoss" INTEGER, "JueDou" INTEGER, "UnionBoss" INTEGER, "GuanQiaSaoDangCD" INTEGER, "Juren" INTEGER, "GeBuLin" INTEGER, "BOSSDiaoLuo" INTEGER, "Expedition" INTEGER, "YiJianSaoDang" INTEGER, "FriendPraiseNum" INTEGER, "Luckydrawforfree" INTEGER, "CoolDown1" INTEGER, "CoolDown2" INTEGER, "CoolDown3" INTEGER, "Tavernposition" INTEGER, "Gemsynthesis" INTEGER, "Removestones" INTEGER, "Refiningelements" INTEGER, "Fullscreenbroadcast" INTEGER, "Guild" INTEGER, "TrainingExpVip" INTEGER, "TrainingNumBase" INTEGER, "SaoDangTime" INTEGER, "DianGold" INTEGER);
INSERT INTO "Vip" VALUES (320000000, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000001, 1, 100, 100, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 3, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000002, 2, 500, 500, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000003, 3, 1000, 1000, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000004, 4, 0, 0, 0, 0, 2, 3, 0, 0, 0, 0, 0, 0, 0, 3, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000005, 5, 2000, 2000, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000006, 6, 5000, 5000, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000007, 7, 10000, 10000, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000008, 8, 20000, 20000, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000009, 9, 50000, 50000, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "Vip" VALUES (320000010, 10, 100000, 100000, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

CREATE TABLE "Weapon" ("ID" INTEGER, "Name" TEXT, "ResAtalas" TEXT, "BoneName1" TEXT, "TextureName1" TEXT, "BoneName2" TEXT, "TextureName2" TEXT, "EffectName1" TEXT, "EffectName2" TEXT);
