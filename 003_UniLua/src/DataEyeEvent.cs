/// <summary>
/// Holds string identifiers as public static fields of AllEvent, sorted under comment headings by
/// game feature such as login, bag, level, chat, friends and guild; BattleLeaveMsg holds const
/// strings whose comments say what follows the end of a battle. Nothing here runs logic: other code
/// takes a key from a field, and both sides of any exchange must use the same value. Values are
/// written by hand and follow no single pattern, so what counts is the field's value, not its name.
/// </summary>
public class AllEvent
{
    /// <summary>
    /// Sets nothing: every member of the class is static, so callers read a key as AllEvent.Field
    /// and never need an instance, and an object created here carries no state.
    /// </summary>
    public AllEvent()
    {
    }

    //Login
    public static string Login_LoginSrv_Fail = "ON_LOGIN_LOGINSRV_FAIL";
    /// <summary>
    /// Most keys are the field name in capitals with an ON_ prefix, so Reg_Fail gives ON_REG_FAIL.
    /// The lines below break this rule often, so never build a key from a field name by hand.
    /// </summary>
    public static string Reg_Fail = "ON_REG_FAIL";

    public static string Refresh_CurrentSrv = "ON_REFRESH_CURRENTSRV";
    /// <summary>
    /// No ON_ prefix here, unlike the line above. Any code that writes this key as literal text,
    /// instead of reading the field, must copy the value exactly as written.
    /// </summary>
    public static string Refresh_Main_Login_Panel = "REFRESH_MAIN_LOGIN_PANEL";

    //item
    public static string Gold_Update = "ON_GOLD_UPDATE";
    /// <summary>
    /// These are plain static fields, not const, so every reference reads the current value at run
    /// time rather than a copy compiled into the caller; a value changed in this file reaches all
    /// users without editing them.
    /// </summary>
    public static string Token_Update = "ON_TOKEN_UPDATE";
    public static string Energy_Update = "ON_ENERGY_UPDATE";
    /// <summary>
    /// The value has a double underscore between ENERGY and RECOVER; with a single underscore it
    /// would be a different string.
    /// </summary>
    public static string Energy_Recover_Update_HasSend = "ON_ENERGY__RECOVER_UPDATE_HASSEND";

    //Main
    public static string Hide_MainScene = "ON_HIDE_MAINSCENE";
    public static string Show_MainScene = "ON_SHOW_MAINSCENE";
    public static string Menu_Notice_Update = "ON_MENU_NOTICE_UPDATE";
    public static string Achieve_Goal_Notice_Update = "ON_ACHIEVE_GOAL_NOTICE_UPDATE";
    /// <summary>
    /// Showing and hiding use two separate keys that differ only in their last word, rather than
    /// one key with a flag.
    /// </summary>
    public static string Sync_Red_Point_State_Show = "SYNC_RED_POINT_STATE_SHOW";
    public static string Sync_Red_Point_State_Hide = "SYNC_RED_POINT_STATE_HIDE";

    //Role
    public static string Role_AddExp = "ROLE_ADD_EXP";
    public static string Role_LevelUp = "ROLE_LEVEL_UP";
    public static string Corps_LevelUp = "CORPS_LEVELUP";
    public static string Role_ModifGear = "ROLE_MODIF_GEAR";

    /// <summary>
    /// The value puts ONE between SELECT and HERO, so it is not the field name in capitals;
    /// Select_Skill, Select_Tower and Select_Level follow the same form.
    /// </summary>
    public static string Select_Hero = "ON_SELECT_ONE_HERO";
    public static string Select_Skill = "ON_SELECT_ONE_SKILL";
    public static string Role_Grid_Open_Lock = "ON_ROLE_GRID_OPEN_LOCK";
    public static string Role_Talent_Upgrade = "ON_ROLE_TALENT_UPGRADE";
    public static string Role_Grid_Open_Lock_Success = "ON_ROLE_GRID_OPEN_LOCK_SUCCESS";
    public static string Role_Out_Fight_Refresh = "ON_ROLE_OUT_FIGHT_REFRESH";
    public static string Hero_Storage_Select_Index = "ON_HERO_STORAGE_SELECT_INDEX";
    public static string Out_Fight_Hero_Grid_Open = "ON_OUT_FIGHT_HERO_GRID_OPEN";
    /// <summary>
    /// The value keeps the EIDT spelling of the field; spelled EDIT it would be another string.
    /// </summary>
    public static string Out_Queue_Eidt = "ON_OUT_QUEUE_EIDT";
    public static string Role_Equip_Change = "ON_ROLE_EQUIP_CHANGE";
    public static string Role_Attribute_Change = "ON_ROLE_ATTRIBUTE_CHANGE";
    public static string Role_Exp_Or_Level_Change = "ON_ROLE_EXP_OR_LEVEL_CHANGE";
    public static string Role_Equip_Item_Selected = "ON_ROLE_EQUIP_ITEM_SELECTED";
    /// <summary>
    /// This value and the next keep the mixed case of the field name instead of capitals. C# string
    /// equality is case-sensitive, so ROLE_HEAD_ICON_CHANGE would not match it.
    /// </summary>
    public static string Role_Head_Icon_Change = "Role_Head_Icon_Change";
    public static string Role_Head_Icon_Unlock = "Role_Head_Icon_Unlock";

    //Bag/Equipment/Gem
    public static string Items_Load_With_Srv = "ON_ITEMS_LOAD_WITH_SRV";
    public static string Items_Add_With_Srv = "ON_ITEMS_ADD_WITH_SRV";
    public static string Items_Load_One_With_Srv = "ON_ITEMS_LOAD_ONE_WITH_SRV";
    public static string Synthesis_Finish = "ON_SYNTHESIS_FINISH";
    public static string Gem_Mounting_Finish = "ON_GEM_MOUNTING_FINISH";
    public static string Gem_UnMounting_Finish = "ON_GEM_UNMOUNTING_FINISH";
    public static string Equip_Reform_Finish = "ON_EQUIP_REFORM_FINISH";
    public static string Combine_Item_Finish = "ON_COMBINE_ITEM_FINISH";
    public static string Gem_UnMounting_Start = "GEM_UNMOUNTING_START";
    public static string Equip_Bag_Item = "ON_EQUIP_BAG_ITEM";
    public static string Sell_Bag_Item_Success = "ON_SELL_BAG_ITEM_SUCCESS";
    /// <summary>
    /// The value has a lower-case l in PlACE; under case-sensitive comparison ON_PLACE_BAG_ITEM
    /// would not match it.
    /// </summary>
    public static string Place_Bag_Item = "ON_PlACE_BAG_ITEM"; // 镶嵌宝石紫魔宝石
    public static string Use_Bag_Item_Success = "ON_USE_BAG_ITEM_SUCCESS";

    /// <summary>
    /// The value ON_USE_BAG_GEM_ITEM does not follow the field name's word order, and it is
    /// distinct from the value of Use_Bag_Item_Success.
    /// </summary>
    public static string Gem_Bag_Item = "ON_USE_BAG_GEM_ITEM";
    public static string Use_Item_Box_Success = "ON_USE_ITEM_BOX_SUCCESS";
    public static string Discharge_Equip_Item = "ON_DISCHARGE_EQUIP_ITEM";
    public static string Laber_Select_Index = "ON_LABER_SELECT_INDEX";
    public static string Bag_Item_Future_Equip = "ON_BAG_ITEM_FUTURE_EQUIP";
    public static string Open_Chest_Success = "ON_OPEN_CHEST_SUCCESS";
    public static string Show_Bag_Item = "ON_SHOW_BAG_ITEM";

    //Abyss
    public static string Abyss_Mine_Dig = "ON_ABYSS_MINE_DIG";
    public static string Abyss_Mine_Award_Success = "ON_ABYSS_MINE_AWARD_SUCCESS";
    public static string Abyss_Mine_Load_Success = "ON_ABYSS_MINE_LOAD_SUCCESS";

    //Level
    public static string Select_Tower = "ON_SELECT_ONE_TOWER";
    public static string Select_Level = "ON_SELECT_ONE_LEVEL";
    public static string Start_Level_Btn = "ON_START_LEVEL_BUTTON";
    public static string Deputy_Level_Btn = "ON_DEPUTY_LEVEL_BUTTON";
    public static string Deselct_Tower = "ON_DESELECT_TOWER";
    /// <summary>
    /// The field says Select but the value says START. It is still a separate string from
    /// On_Start_Level's ON_START_ONE_LEVEL and Start_Level_Btn's ON_START_LEVEL_BUTTON.
    /// </summary>
    public static string Select_Arcade_Level = "ON_START_ARCADE_LEVEL";
    public static string UnSelect_Level = "ON_UNSELECT_LEVEL";
    public static string Get_Arcade_Team = "GET_ARCADE_TEAM";
    public static string Start_Challenge_Level_Btn = "ON_START_CHALLENGE_LEVEL_BUTTON";
    public static string Start_World_Boss_Level_Btn = "ON_START_WORLD_BOSS_LEVEL_BTN";
    public static string Start_Arena_Level_Btn = "ON_START_ARENA_LEVEL_BTN";
    public static string Show_Level_Back_Btn = "ON_SHOW_LEVEL_BACK_BTN";
    public static string Hide_Level_Back_Btn = "ON_HIDE_LEVEL_BACK_BTN";
    public static string Reposition_Level_Floors = "ON_REPOSITION_LEVEL_FLOORS";
    public static string Level_Select_Reset_Level = "LEVEL_SELECT_RESET_LEVEL";
    public static string Level_Select_Switch_To_Normal = "LEVEL_SELECT_SWITCH_TO_NORMAL";
    /// <summary>
    /// Elite is in mixed case while NORMAL and LEGEND beside it are capitals, so upper-casing a
    /// mode name and appending it to LEVEL_SELECT_SWITCH_TO_ yields the first and third keys but
    /// not this one.
    /// </summary>
    public static string Level_Select_Switch_To_Elite = "LEVEL_SELECT_SWITCH_TO_Elite";
    public static string Level_Select_Switch_To_Legend = "LEVEL_SELECT_SWITCH_TO_LEGEND";
    public static string Level_Switch_Difficult_Mode = "LEVEL_SWITCH_DIFFICULT_MODE";
    public static string On_Start_Level = "ON_START_ONE_LEVEL";
    public static string On_Receive_Arcade_Score = "ON_RECEIVE_ARCADE_SCORE";
    public static string On_Receive_Arcade_AwardList = "ON_RECEIVE_ARCADE_AWARDLIST";
    public static string Start_Guild_Boss_Level = "START_GUILD_BOSS_LEVEL";
    public static string Try_Select_Level_By_Cfg = "TRY_SELECT_LEVEL_BY_CFG";
    public static string Level_Refresh_Star_Reward_Btn = "LEVEL_REFRESH_STAR_REWARD_BTN";

    //Activity
    public static string Show_Activity = "ON_SHOW_ACTIVITY";
    public static string Show_Activity_Immediately = "ON_SHOW_ACTIVITY_IMMEDIATELY";
    public static string Hide_Activity = "ON_HIDE_ACTIVITY";
    public static string Get_Activity_Award_Success = "GET_ACTIVITY_AWARD_SUCCESS";
    public static string Get_New_Activity_Award_Success = "GET_NEW_ACTIVITY_AWARD_SUCCESS";

    //Public
    public static string Check_Item_Enough = "CHECK_ITEM_IS_ENOUGH";
    /// <summary>
    /// The popup keys here are four separate values. Three of them add a suffix to
    /// ON_POP_UP_ONE_MESSAGE, so an exact match on one never catches the others.
    /// </summary>
    public static string Popup_One_Message = "ON_POP_UP_ONE_MESSAGE";
    public static string Popup_One_Message_With_Text = "ON_POP_UP_ONE_MESSAGE_WITH_TEXT"; //带有文字的弹出
    public static string Popup_One_Message_Only_Text = "ON_POP_UP_ONE_MESSAGE_ONLY_TEXT"; //只有文字
    public static string Popup_One_Message_With_CombatEventData = "ON_POP_UP_ONE_MESSAGE_WITH_COMBATEVENTDATA"; //带有战斗数据的弹出（增加战斗力和战力变化）
    public static string Initialized_One_Sys = "ON_INITIALIZE_ONE";
    public static string Finish_One_Level = "ON_FINISH_ONE_LEVEL";
    /// <summary>
    /// ON_PLAYER_GOLD_CHANGE is a different value from Gold_Update's ON_GOLD_UPDATE, and the token
    /// and energy pairs differ in the same way. The two sets are not aliases of each other.
    /// </summary>
    public static string Player_Gold_Change = "ON_PLAYER_GOLD_CHANGE";
    public static string Player_Token_Change = "ON_PLAYER_TOKEN_CHANGE";
    public static string Player_Energy_Change = "ON_PLAYER_ENERGY_CHANGE";
    public static string Player_Buy_Product_Success = "ON_PLAYER_BUY_PRODUCT_SUCCESS";
    public static string Player_Buy_MonthCard_Success = "PLAYER_BUY_MONTHCARD_SUCCESS";

    //Arcade Panel
    public static string ArcadePanel_Display_Entrance = "ON_ARCADE_PANEL_ENTRANCE_DISPLAY";
    public static string ArcadePanel_Display_Rank = "ON_ARCADE_PANEL_RANK_DISPLAY";
    public static string ArcadePanel_Rank_UpdateMyScore = "ON_ARCADE_PANEL_RANK_UPDATE_MYSCORE";
    public static string ArcadePanel_Rank_item_select = "ON_ARCADE_PANEL_RANK_SELECT_ONE_ITEM";
    public static string ArcadePanel_Entrance_Buy = "ON_ARCADEPANEL_ENTRANCE_BUY";
    public static string ArcadePanel_Been_Reward = "ARCADEPANEL_BEEN_REWARD"; //领取过奖励

    //Arcade Victotry Panel
    public static string ArcadeVictory_Left_Displayed = "ARCADEVICTORY_LEFT_DISPLAYED";
    public static string ArcadeVictory_Right_Displayed = "ARCADEVICTORY_RIGHT_DISPLAYED";

    //Chat
    public static string Chat_Recieve_All_MSG = "ON_RECIEVE_ALL_MSG";
    /// <summary>
    /// Chat and friend keys spell RECIEVE as written. The arcade keys above use RECEIVE, so the two
    /// spellings give different strings and must not be mixed.
    /// </summary>
    public static string Chat_Recieve_Local_MSG = "ON_RECIEVE_LOCAL_MSG";
    public static string Chat_Recieve_Private_MSG = "ON_RECIEVE_PRIVATE_MSG";
    public static string Chat_Recieve_Role_List = "ON_RECIEVE_ROLE_LIST";
    public static string Chat_Talk_Role_Success = "ON_TALK_ROLE_SUCCESS";
    public static string Chat_Talk_Local_Success = "ON_TALK_LOCAL_SUCCESS";
    /// <summary>
    /// The value reads REFRESH, without the extra F that appears in the field name.
    /// </summary>
    public static string Chat_Frefresh_Msg_List = "ON_REFRESH_MSG_LIST";
    public static string Chat_Recieve_Item_Data = "ON_RECIEVE_ITEM_DATA";
    public static string Chat_Recieve_Broadcast_MSG = "ON_RECIEVE_BROADCAST_MSG";
    public static string Chat_Update_Private_MSG_NUM = "ON_UPDATE_PRIVATE_MSG_NUM";
    public static string Chat_Show_Red_Point = "CHAT_SHOW_RED_POINT";

    //Friends
    public static string Friend_Recieve_Friend_List = "ON_RECIEVE_FRIEND_LIST";
    public static string Friend_Recieve_Recommend_Friend = "ON_RECIEVE_RECOMMEND_FRIEND";
    public static string Friend_Recieve_New_Friend = "ON_RECIEVE_NEW_FRIEND";
    public static string Friend_Add_Success = "ON_FRIEND_ADD_SUCCESS";
    public static string Friend_Del_Success = "ON_FRIEND_DEL_SUCCESS";
    /// <summary>
    /// The value reads FRIEMD rather than FRIEND, as do the related success and add-list keys,
    /// while the field names say Friend.
    /// </summary>
    public static string Friend_Refresh_Friend_List = "ON_REFRESH_FRIEMD_LIST";
    public static string Friend_Refresh_Friend_List_Success = "ON_REFRESH_FRIEMD_LIST_SUCCESS";
    public static string Friend_Recieve_Friend_Team_List = "ON_RECIEVE_FRIEND_TEAM_LIST";
    public static string Friend_Recieve_Friend_Team_Member_Infor = "ON_RECIEVE_FRIEND_TEAM_MEMBER_INFOR";
    public static string Friend_Recieve_Friend_Get_Energy_data = "ON_RECIEVE_FRIEND_GET_ENERGY_DATA";
    public static string Friend_Recieve_Get_Friend_Energy_Success = "ON_RECIEVE_FRIEND_GET_ENERGY_SUCCESS";
    public static string Friend_Recieve_Get_Energy_Gift_Success = "ON_RECIEVE_ENERGY_GIFT_SUCCESS";
    public static string Friend_Refresh_Friend_Add_List = "ON_REFRESH_FRIEMD_ADD_LIST";
    public static string Friend_Praise_Point_Item = "FRIEND_PRAISE_POINT_ITEM";
    public static string Friend_Get_Challange_Team = "FRIEND_GET_CHALLANGE_TEAM";
    public static string Friend_Challange_Prepare = "FRIEND_CHALLANGE_PREPARE";
    public static string Friend_Challange_Start = "FRIEND_CHALLANGE_START";
    public static string Friend_Praise_Success = "FRIEND_PRAISE_SUCCESS";
    public static string Friend_Get_Praised_Reward_Success = "FRIEND_GET_PRAISE_REWARD_SUCCESS";
    /// <summary>
    /// FRIEND_LOAD_LOG_SUCCESS here and the guild section's LOAD_LOG_SUCCESS are different keys,
    /// although most of their text is shared.
    /// </summary>
    public static string Friend_Load_Log_Success = "FRIEND_LOAD_LOG_SUCCESS";
    public static string Friend_Refresh_Praised_Reward_Success = "FRIEND_REFRESH_PRAISED_REWARD_SUCCESS";


    //Log&Mail
    public static string Log_Item_Update = "ON_LOG_ITEM_UPDATE";
    public static string Mail_Item_Update = "ON_MAIL_ITEM_UPDATE";

    //Achievement
    public static string Achievement_Finish_Pop = "ON_ACHIEVEMENT_FINISH_POP";
    public static string Achievement_Data_Store_Killed_Monster = "ON_ACHIEVEMENT_DATA_STORE_KILLED_MONSTER";
    public static string Achievement_Data_Store_Progrd_Continues = "ON_ACHIEVEMENT_DATA_STORE_PROGRD_CONTINUES";
    public static string Achievement_Data_Store_Compcount = "ON_ACHIEVEMENT_DATA_STORE_COMPCOUNT";
    public static string Achievement_Data_Store_Consume_Token = "ON_ACHIEVEMENT_DATA_STORE_CONSUME_TOKEN";
    public static string Achievement_Data_Store_Recharge_Token = "ON_ACHIEVEMENT_DATA_STORE_RECHARGE_TOKEN";
    public static string Achievement_Data_Progrd_Score_Change = "ON_ACHIEVEMENT_DATA_PROGRD_SCORE_CHANGE";
    public static string Achievement_Data_Pass_Level = "ON_ACHIEVEMENT_DATA_PASS_LEVEL";
    public static string Achievement_Data_Get_Item = "ON_ACHIEVEMENT_DATA_GET_ITEM";
    public static string Achievement_Data_Store_Reload = "ON_ACHIEVEMENT_DATA_STORE_RELOAD";
    public static string Achievement_Data_Level_Up = "ON_ACHIEVEMENT_DATA_LEVEL_UP";
    public static string Achievement_Get_Award_Success = "ON_ACHIEVEMENT_GET_AWARD_SUCCESS";
    public static string Achievement_Pop_Finished = "ON_ACHIEVEMENT_POP_FINISHED";

    //Other System
    public static string Ranking_Get_Heros_Items = "ON_RANKING_GET_HEROS_ITEMS";
    public static string Ranking_Load_All_Fail = "ON_RANKING_LOAD_ALL_FAIL";
    /// <summary>
    /// ROLE_SELECT_ON_SELECT is a different value from Role_Select_On_Select_Role's
    /// ON_SELECT_PLAYER_ROLE further down, even though the two field names are close.
    /// </summary>
    public static string Role_Select_Panel_OnSelect = "ROLE_SELECT_ON_SELECT";
    public static string Role_Select_Finish_Load = "ROLE_SELECT_FINISH_LOAD";

    //Tutorial
    public static string Tuto_On_Switch_Main_Scene = "TUTO_ON_SWITCH_MAINSCENE";
    public static string Tuto_On_Start_Check = "TUTO_ON_START_CHECK";
    public static string Tuto_Fini_One_Talk = "TUTO_FINI_ONE_TALK";
    public static string Tuto_Fini_One_SubStep = "TUTO_FINI_ONE_SUB_STEP";
    public static string Tuto_Show_Reward = "TUTO_SHOW_REWARD";
    public static string Tuto_Chosen_One_Card = "TUTO_CHOSEN_ONE_CARD";
    public static string Tuto_On_Equip_One_Gear = "TUTO_EQUIP_ONE_GEAR";
    public static string Tuto_On_Switch_Level = "TUTO_ON_SWITCH_LEVEL";
    public static string Tuto_Level_Guide_Finish = "TUTO_LEVEL_GUIDE_FINISH";
    public static string Tuto_Trigger_End = "TUTO_TRIGGER_END";
    public static string Tuto_On_Level_Loaded = "TUTO_ON_LEVEL_LOADED";


    //UiFactory
    public static string UiFactory_Displayed_Prefab = "UIFACTORY_DISPLAYED_PREFAB";
    public static string UiFactory_Destroyed_Prefab = "UIFACTORY_DESTROYED_PREFAB";

    //VIP
    public static string VIP_Recieve_VIP_Data = "VIP_RECIEVE_VIP_DATA";
    public static string VIP_Buy_Energy_Success = "VIP_BUY_ENERGY_SUCCESS";
    public static string VIP_GET_VIP_Giftbag = "VIP_GET_VIP_GIFTBAG";

    public static string PostEffect_OnBlur = "POSTEFFECT_ONBLUR";
    public static string PostEffect_OnGrey = "POSTEFFECT_ONGREY";
    public static string Level_Combat_Cover = "LEVEL_COMBAT_COVER";

    //剧情对白
    public static string Dialog_Finish = "FINSH_DIALOG";
    public static string HIDE_NORMAL_TIPSPANEL = "HIDE_NORMAL_TIPSPANEL";

    // 任务面板相关
    public static string QuestPanelSelMilestone = "QUESTPANELSELMILSTONE";
    public static string QuestPanelSelQuest = "QUESTPANELSELQUEST";
    public static string QuestPanelUpdate = "QUESTPANELUPDATE";

    // 勇者快跑
    public static string Brave_Maze_Reset = "ON_BRAVE_MAZE_RESET";
    public static string Brave_Maze_Update = "ON_BRAVE_MAZE_UPDATE";
    public static string Role_Select_On_Select_Role = "ON_SELECT_PLAYER_ROLE";
    /// <summary>
    /// The value spells FINSH, as Dialog_Finish's FINSH_DIALOG also does; spelled FINISH it would
    /// be a different string.
    /// </summary>
    public static string Tutorial_Enter_Finish = "TUTORIAL_ENTER_FINSH";

    //挑战擂台赛
    public static string Load_Challenge_My_Info = "ON_LOAD_CHALLENGE_MY_INFO";
    /// <summary>
    /// The value adds a CP_LOAD infix and spells ARENARULE in full, so it cannot be derived from
    /// the field name ArenRule.
    /// </summary>
    public static string Load_ArenRule = "ON_LOAD_CP_LOAD_ARENARULE";
    public static string Load_Arena_Rank = "ON_LOAD_CP_LOAD_ARENA_RANK";
    public static string Buy_Arena_Count = "ON_BUY_ARENA_COUNT";
    public static string Battle_Report_Red_Point = "BATTLE_REPORT_RED_POINT";
    public static string Load_Challenge_Team = "LOAD_CHALLENGE_TEAM";
    public static string Buy_Challenge_Battle_Cd = "BUY_CHALLENGE_BATTLE_CD";


    //主线伙伴更新招募指引
    public static string Update_HeroShop_Data = "ON_UPDATE_HEROSHOP_DATA";

    //HeroShop
    public static string Hire_Hero_Success = "ON_HIRE_HERO_SUCCESS";
    public static string Mercenary_Group_Lv_Up = "ON_MERCENARY_GROUP_LV_UP";
    public static string Update_Mercenary_Group_Lv = "ON_UPDATE_MERCENARY_GROUP_LV";
    public static string Charge_Token_Success = "ON_CHARGE_TOKEN_SUCCESS";
    public static string Charge_Token_In_Processed = "ON_CHARGE_TOKEN_IN_PROCESSED";

    //Equip BlueFinalSkill
    public static string Update_Equip_FinalSkill_UI = "ON_UPDATE_EQUIP_FINALSKILL_UI";

    public static string On_Get_Coliseum_Data = "ON_GET_COLISEUM_DATA";
    public static string On_Set_Defense_Queue_Success = "ON_SET_DEFENSE_QUEUE_SUCCESS";
    public static string On_Refresh_ChallengeList = "ON_REFRESH_CHALLENGELIST";

    //Open System
    public static string On_Get_Hero_Equip_List = "ON_GET_HERO_EQUIP_LIST";
    public static string On_System_Opened = "ON_SYSTEM_OPENED";
    public static string Add_ThirdPlatForm_Ui = "ON_ADD_THIRDPLATFORM_UI";
    public static string On_Game_Resume_From_Backgound = "ON_GAME_RESUME_FROM_BACKGROUND";

    //Exp Drug
    public static string On_Check_Hero_Attribute = "ON_CHECK_HERO_ATTRIBUTE";
    public static string On_ExpDrug_Num_Change = "ON_EXPDRUG_NUM_CHANGE";
    public static string On_ExpDrug_Client_Use_Success = "ON_EXPDRUG_CLIENT_USE_SUCCESS";
    public static string On_Hero_Level_Up = "ON_HERO_LEVEL_UP";

    //running_login
    public static string On_Load_Running_Login = "ON_LOAD_RUNNING_LOGIN_DATA";
    public static string On_Get_Running_Login_Reward = "ON_GET_RUNNING_LOGIN_REWARD";
    public static string On_Complete_Running_Login = "ON_COMPLETE_RUNNING_LOGIN";

    //yuan_zheng
    public static string On_Load_Yuan_Zheng = "ON_LOAD_YUAN_ZHENG";
    /// <summary>
    /// The field says Open but the value says LOAD_CHEST, so code that matches the text must use
    /// ON_LOAD_CHEST_YUAN_ZHENG.
    /// </summary>
    public static string On_Open_Chest_Yuan_Zheng = "ON_LOAD_CHEST_YUAN_ZHENG";
    public static string On_Get_Yuan_Zheng_Role_Info = "ON_GET_YUAN_ZHENG_ROLE_INFO";
    public static string Start_Yuan_Zheng_Level_Btn = "START_YUAN_ZHENG_LEVEL_BTN";
    public static string On_Reset_Yuan_Zheng = "ON_RESET_YUAN_ZHENG";
    public static string On_Get_Award_Yuan_Zheng = "ON_GET_AWARD_YUAN_ZHENG";
    public static string Yuan_Zheng_Item_Update = "YUAN_ZHENG_ITEM_UPDATE";

    public static string Time_Update = "TIME_UPDATE";

    public static string Next_Open_System_Update = "NEXT_OPEN_SYSTEM_UPDATE";

    //guild
    public static string Guild_Currency_Update = "GUILD_CURRENCY_UPDATE";
    public static string Guild_Contribution_Update = "GUILD_CONTRIBUTION_UPDATE";
    public static string Create_Guild_Response = "CREATE_GUILD_RESPONSE";
    public static string Apply_Guild_Success = "APPLY_GUILD_SUCCESS";
    public static string Cancel_Apply_Guild = "CANCEL_APPLY_GUILD";
    public static string Check_Guild_Success = "CHECK_GUILD_SUCCESS";
    public static string Check_Guild_Wrong = "CHECK_GUILD_WRONG";
    public static string Exit_Guild_Success = "EXIT_GUILD_SUCCESS";

    public static string Load_Guild_Success = "LOAD_GUILD_SUCCESS";
    public static string Find_Guild_Success = "FIND_GUILD_SUCCESS";
    /// <summary>
    /// The value drops INFO from the field name and reads LOAD_MY_GUILD_DETAIL_SUCCESS.
    /// </summary>
    public static string Load_My_Guild_Detail_Info_Success = "LOAD_MY_GUILD_DETAIL_SUCCESS";
    public static string Load_Role_Guild_Success = "LOAD_ROLE_GUILD_SUCCESS";
    public static string Load_Guild_Member_List_Success = "LOAD_GUILD_MEMBER_LIST_SUCCESS";
    public static string Load_Other_Guild_Member_List_Success = "LOAD_OTHER_GUILD_MEMBER_LIST_SUCCESS";
    public static string Load_Guild_Log_Success = "LOAD_GUILD_LOG_SUCCESS";
    public static string Load_Guild_Check_Success = "LOAD_GUILD_CHECK_SUCCESS";
    public static string Load_Log_Success = "LOAD_LOG_SUCCESS";
    public static string Post_Offer_Success = "POST_OFFER_SUCCESS";

    public static string Donate_Guild_Success = "DONATE_GUILD_SUCCESS";

    public static string Guild_Get_Helper = "GUILD_GET_HELPER";

    // guild boss 
    public static string Guild_Boss_Battle_Update = "GUILD_BOSS_BATTLE_UPDATE";

    public static string Guild_Boss_Damage_Reward_Success = "GUILD_BOSS_DAMAGE_REWARD_SUCCESS";
    public static string Load_Guild_Boss_Damage_Rank_Success = "LOAD_GUILD_BOSS_DAMAGE_RANK_SUCCESS";
    public static string Load_Member_Boss_Damage_Rank_Success = "LOAD_MEMBER_BOSS_DAMAGE_RANK_SUCCESS";

    public static string Relegate_Guild_Member_Success = "RELEGATE_GUILD_MEMBER_SUCCESS";
    public static string Elevate_Guild_Member_Success = "ELEVATE_GUILD_MEMBER_SUCCESS";
    public static string Dismiss_Guild_Member_Success = "DISMISS_GUILD_MEMBER_SUCCESS";

    public static string Get_Contribution_Reward_Success = "GET_CONTRIBUTION_REWARD_SUCCESS";

    // guild notify
    public static string Guild_Notify = "GUILD_NOTIFY";
}

/// <summary>
/// Unlike AllEvent these are const, so the compiler copies each value into every caller: code using
/// them must be recompiled after a value changes, and the values can serve as switch case labels.
/// </summary>
public class BattleLeaveMsg
{
    /// <summary>
    /// Each value here equals its field name, so unlike many AllEvent keys the name and the text
    /// cannot differ.
    /// </summary>
    public const string Default = "Default";   // 战斗完 msgbox 显示【服务器返回的Msg】回局内
    public const string Arcade_Level_Finish = "Arcade_Level_Finish"; // 街机战斗完 显示【死亡】or【通关】回大厅
    public const string Challenge_Level_Finish = "Challenge_Level_Finish"; // 挑战战斗完 显示【死亡】or【通关】回大厅
    public const string Level_Finish = "Level_Finish"; //副本战斗完，进度图关卡星星状态发生需求，显示副本奖励后回到大厅
    public const string Yuanzheng_Level_Finish = "Yuanzheng_Level_Finish";//远征战斗完成，只返回界面
    public const string Friend_Level_Finish = "Friend_Level_Finish";
    public const string GuildBoss_Level_Finish = "GuildBoss_Level_Finish";
    
    /// <summary>
    /// A separate string from Friend_Level_Finish, so code comparing against each can tell a friend
    /// battle inside a guild from a plain friend battle.
    /// </summary>
    public const string Friend_Level_In_Guild_Finish = "Friend_Level_In_Guild_Finish";
}
