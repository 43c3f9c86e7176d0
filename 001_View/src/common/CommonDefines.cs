/*
 * Shared constants grouped into nested static classes: Z offsets, a layer mask, animation timings,
 * resource folders and file names, prefab and scene names, and input patterns. The class also has
 * a list shuffle and three language helpers that read and write Localization.language.
 * InitLanguage falls back to ResetLanguage when no language is stored, ResetLanguage writes the
 * name of Language.English, and GetLanguage maps the stored name back to a Language value. Most
 * members are const, but the HeroUid fields and Loading.LOAD_SCENE_NAME are plain static fields
 * that any code can change at run time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace common
{
    public static class CommonDefines
    {
        /// <summary>
        /// Returns a new shuffled list and leaves the input list unchanged, though the items
        /// themselves are the same objects. Each item is inserted at a random index from 0 to the
        /// current count, because the int overload of UnityEngine.Random.Range excludes its upper
        /// bound. For example, the first item always lands at 0 (Range(0, 1)), and the second lands
        /// before or after it with equal chance. An empty list gives an empty list, and a null list
        /// throws as soon as the foreach starts.
        /// </summary>
        public static List<T> RandomSortList<T>(List<T> ListT) //随机整理清单       
        {
            List<T> newList = new List<T>();
            foreach (T item in ListT)
            {
                newList.Insert(UnityEngine.Random.Range(0, newList.Count + 1), item);
            }
            return newList;
        }


        //Z坐标轴距离

        public const float GRID_ZORDER = -0.1f;

        /// <summary>
        /// Units sit at -0.2, further along negative Z than grids at -0.1, which leaves a gap of
        /// 0.1 between the two layers.
        /// </summary>
        public const float UNIT_ZORDER = -0.2f;


        /// <summary>
        /// Used as a layer mask, this value has only bit 15 set (32768), so it selects layer 15 and
        /// no other.
        /// </summary>
        public const int DRAG_LAYER_MASK = (1 << 15); //第15层         

        public const int MAP_INVALID_UPPER_ROW_NUM = 1; //最大上无效行数    

        public const int MAP_INVALID_UNDER_ROW_NUM = 1; //最大下无效行数    

        public const int INVALID_VALUE = 0;


        public static class HeroUid
        {
            /// <summary>
            /// This is static but neither const nor readonly, so any code can reassign it at run
            /// time; -1000 is only its starting value.
            /// </summary>
            public static long HERO_TEAM_ID = -1000;  //表示是属于玩家的还是属于电脑的 


            /// <summary>
            /// The two tower uids take the two largest long values, long.MaxValue and long.MaxValue
            /// - 1, so they differ from each other. Like HERO_TEAM_ID, they are writable fields.
            /// </summary>
            public static long RED_TOWER_UID = long.MaxValue; //类型标注
            public static long BLUE_TOWER_UID = long.MaxValue - 1;
        }

        public static class AnimationParam
        {
            public const float CREATURE_MOVE_DURATION = 0.3f;

            public const float HERO_DRAG_SPEED = 0.2f;

            public const float HERO_OPT_TIEM_SPAN = 0.03f;

            public const float HERO_SHOW_SHADOW_DURATION = 0.1f;

            public const float HERO_HOLD_DURATION = 0.2f;

            /// <summary>
            /// Written as a fraction: 5.0f / 1000 is 0.005.
            /// </summary>
            public const float HERO_DIE_EFFECT_SPEED = 5.0f / 1000;


            public const float HID_OR_SHOW_OPT_PANEL_DURATION = 0.3f;

            public const float CARMERA_MOVE_DURATION = 0.5f;


            public const float CREATURE_HURT_OFFSET = 0.1f;

            public const float CREATURE_HURT_DURATION = 0.2f;

            public const float FIGHT_INTERVAL = 0.3f;

            public const float AUTO_MOVE_INTERVAL = 1f;

            public const float PressTime = 1.2f; //长按弹出攻击范围


        }

        public static class Audio
        {
            /// <summary>
            /// The folder paths end with a slash, so appending a name from below gives a full path.
            /// For example, BG_MUSIC_PATH + BG_MUSIC001 is Audio/Source/BGMusic/BattleBGMusic001.
            /// </summary>
            public const string BG_MUSIC_PATH = "Audio/Source/BGMusic/";

            public const string INTERACTION_MUSIC_PATH = "Audio/Source/InteractionMusic/";

            public const string UI_MUSIC_PATH = "Audio/Source/UI/";


            public const string BG_MUSIC001 = "BattleBGMusic001";                  //背景音乐 战斗       

            public const string BG_MUSIC002 = "HomePageBGMusic001";                //背景音乐 首页       

            public const string BG_MUSIC003 = "OpenChestBGMusic001";               //背景音乐 开宝箱     




            public const string HERO_MUSIC_PATH = "Audio/Source/HeroMusic/";

            /// <summary>
            /// These are suffixes, not whole names or paths.
            /// </summary>
            public const string HERO_SELECTED1_POSTFIX = "selected1";

            public const string HERO_SELECTED2_POSTFIX = "selected2";

            public const string HERO_SHEEP = "yang";


            public const string HERO_ATTACK_POSTFIX = "attack";

            public const string HERO_DIE_POSTFIX = "die";


            /// <summary>
            /// FOOTSTEP_MUSIC and PICKUP_MUSIC are complete paths, unlike the folder-plus-name
            /// pairs above.
            /// </summary>
            public const string FOOTSTEP_MUSIC = "Audio/Source/OtherMusic/move";


            public const string PICKUP_MUSIC = "Audio/Source/OtherMusic/test_pickup";
        }

        public static class Box
        {
            public const string NOVICE_BOX = "Chest_Icon_chuanshuo";
        }

        public static class Chat
        {
            public const string CHAT_POOL_NAME = "Chat";

            /// <summary>
            /// Chat prefabs use the same folder string, Prefab/UI/, as UI_DEFAULT_PREFAB_PATH.
            /// </summary>
            public const string CHAT_DEFAULT_PREFAB_PATH = "Prefab/UI/";
            public const string MY_CHAT_TEXT_PREFAB = "MyChatTextItem";
            public const string MY_CHAT_AUDIO_PREFAB = "MyChatAudioItem";
            public const string OTHER_CHAT_TEXT_PREFAB = "OtherChatTextItem";
            public const string OTHER_CHAT_AUDIO_PREFAB = "OtherChatAudioItem";
        }

        public static class Config
        {
            public const string CONFIG_JSON_PATH = "Common/config";
        }

        public static class Effect
        {
            public const string EFFECT_IOS_OUTSCRIPT_PRE_NAME = "outScript.";

            public const string EFFECT_ANDROID_OUTSCRIPT_PRE_NAME = "SkillComponent.";

            public const string EFFECT_POOL_NAME = "Effect";

            public const string EFFECT_DEFAULT_PREFAB_PATH = "Prefab/Effect/";

            public const string EFFECT_SMOKE_PREFAB = "cjtx08_ydyw";

            public const string EFFECT_ENTER_BATTLE_PREFAB = "rctx";

            public const string EFFECT_MARK_IMMEDIATELY_ATTACK_PREFAB = "ready_fight";
            public const string TOWER_PREFAB = "tower";


            public const string SKILL_AUDIO_PATH = "Audio/Source/Skill/";

            public const string EFFECT_AUDIO_PATH = "Audio/Source/EffectMusic/";
        }

        public static class Loading
        {
            public const string LOAD_EFFECT = "Prefab/Loading/SMBlindsTransition";

            /// <summary>
            /// Not const and never initialized here, so it stays null until some code assigns it.
            /// </summary>
            public static string LOAD_SCENE_NAME;
        }

        public static class Scene
        {
            public const string MAIN_SCENE = "Main";
            public const string LOADING_SCENE = "Loading";
            public const string BATTLE_PVE_SCENE = "Battle";
            public const string GUIDE_SCENE = "Guide";
            public const string START_SCENE = "StartGame_Android";
        }

        /// <summary>
        /// The members take the default values ENEMY_SINGLE = 0 and ENEMY_ALL = 1.
        /// </summary>
        public enum SkillType
        {
            ENEMY_SINGLE,
            ENEMY_ALL

        }

        public static class UI
        {
            public const string UI_POOL_NAME = "UI";

            //路径默认
            public const string WINDOW_ROOT = "UI Root/Camera/WindowRoot";

            public const string UI_DEFAULT_PREFAB_PATH = "Prefab/UI/";


            public const string HOME_PAGE_PREFAB_NAME = "HomePage";

            public const string HOME_SET_PAGE_PREFAB_NAME = "HomeSetPage";

            public const string PLAYER_INFO_PAGE_PREFAB_NAME = "PlayerInfoPage";

            public const string TASK_PAGE_PREFAB_NAME = "TaskPage";

            public const string TASK_REWARD_PAGE_PREFAB_NAME = "TaskRewardPage";

            public const string PLANNER_PAGE_PREFAB_NAME = "PlannerPage";

            public const string MAIL_PAGE_PREFAB_NAME = "MailPage";

            public const string HIGH_LADDER_PAGE_PREFAB_NAME = "HighLadderPage";

            public const string COMPETITION_REWARD_PAGE_PREFAB_NAME = "CompetitionRewardPage";

            public const string COMPETITION_RULE_PAGE_PREFAB_NAME = "CompetitionRulePage";

            public const string PRACTIC_PAGE_PREFAB_NAME = "AIBattlePage";

            public const string EXCHANGE_PAGE_PREFAB_NAME = "HomeExchangePage";

            public const string LANGUAGE_PAGE_PREFAB_NAME = "HomeLanguagePage";

            public const string NICKNAME_PAGE_PREFAB_NAME = "NicknamePage";


            public const string MAIN_PAGE_PREFAB_NAME = "MainPage";

            public const string HERO_PAGE_PREFAB_NAME = "HeroPage";

            public const string SMITHY_PAGE_PREFAB_NAME = "ForgePage";

            public const string SOCIALITY_PAGE_PREFAB_NAME = "SocialityPage";

            public const string FIND_FRIENDS_PAGE_PREFAB_NAME = "FindFriendsPage";

            public const string FRIEND_REQUEST_PAGE_PREFAB_NAME = "FriendRequestPage";

            public const string Delete_FRIEND_PAGE_PREFAB_NAME = "DeleteFriendsPage";

            public const string HERO_DETAILS_PAGE_PREFAB_NAME = "HeroDetailsPage";

            public const string SMITHY_DETAILS_PAGE_PREFAB_NAME = "ForgeDetailsPage";

            public const string LOADING_PAGE_PREFAB_NAME = "LoadingPage";

            public const string OUTSIDE_SKILL_PAGE_PREFAB_NAME = "OutsideSkillPage";

            public const string WAREHOUSE_PAGE_PREFAB_NAME = "WarehousePage";

            public const string SHOP_PAGE_PREFAB_NAME = "ShopPage";

            public const string OPEN_CHEST_PAGE_PREFAB_NAME = "OpenChestPage";

            public const string SHOP_OTHER_DETAILS_PAGE_PREFAB_NAME = "ShopOtherDetailsPage";

            public const string SHOP_ITEM_DETAILS_PAGE_PREFAB_NAME = "ShopItemDetailsPage";

            public const string COPYRIGHT_DESCRIPTION_PAGE_PREFAB_NAME = "CopyrightDescriptionPage";

            public const string BADGE_PAGE_PREFAB_NAME = "BadgePage";


            public const string BATTLE_PVE_PAGE_PREFAB_NAME = "BattlePVEPage";

            public const string HERO_CARD_PREFAB_NAME = "HeroCard";

            public const string OUTSIDE_SKILL_CARD_PREFAB_NAME = "OutsideSkillButton";

            public const string EQUIPMENT_CARD_PREFAB_NAME = "EquipmentCard";

            public const string BLUEPRINT_CARD_PREFAB_NAME = "BlueprintCard";

            public const string HUD_PREFAB_NAME = "HUDComponent";


            public const string MAIL_NOTICE_PREFAB_NAME = "MailNotice";

            public const string MAIL_REWARD_PREFAB_NAME = "MailReward";

            public const string FRIEND_REQUEST_ITEM_PREFAB_NAME = "FriendRequestItem";

            public const string BADGE_ITEM_PREFAB_NAME = "BadgeItem";


            public const string HERO_DEFAULT_PREFAB_PATH = "Prefab/Hero/";

            public const string HERO_ROOT = "Heros";

            public const string HERO_NO_001 = "Hero01";

            public const string HERO_NO_002 = "Hero02";

            /// <summary>
            /// Matches the whole string, because it is anchored with ^ and $. The string must have
            /// 5 to 25 characters, each an ASCII letter, digit, @, underscore or dot. For example,
            /// abc fails on length and user_01 passes.
            /// </summary>
            public const string USERNAME_REGULAR_EXPRESSION = "^[a-zA-Z0-9@_.]{5,25}$";

            /// <summary>
            /// Same length rule, but only ASCII letters and digits are allowed, so pass_1 fails on
            /// the underscore.
            /// </summary>
            public const string PASSWORD_REGULAR_EXPRESSION = "^[a-zA-Z0-9]{5,25}$";

            /// <summary>
            /// Not anchored, so one match anywhere in the string counts. The first branch matches a
            /// single printable ASCII character that is neither a letter nor a digit; the second
            /// matches a run of digits at the start. For example, a!b and 9abc both contain a
            /// match, while abc9 does not. A space or a non-ASCII character does not satisfy the
            /// first branch.
            /// </summary>
            public const string NICKNAME_REGULAR_EXPRESSION = "((?=[\\x21-\\x7e]+)[^A-Za-z0-9])|(^[0-9]{1,})";
            /// <summary>
            /// Same language that ResetLanguage writes and that GetLanguage falls back to.
            /// </summary>
            public const Language DEFAULT_LANGUAGE = Language.English;
        }

        /// <summary>
        /// Writes a language only when none is stored yet, so a language that was already set is
        /// kept.
        /// </summary>
        public static void InitLanguage()
        {
            if (string.IsNullOrEmpty(Localization.language))
            {
                ResetLanguage();
            }
        }

        public static void ResetLanguage()
        {
            var safeLanguage = string.Empty;

            // Language.English.ToString() gives the member name English, which is the string the
            // English case in GetLanguage matches, so a reset value maps back to Language.English.
            safeLanguage = Language.English.ToString();

            Localization.language = safeLanguage;
        }

        public static Language GetLanguage()
        {
            // Starts from English, so any stored name that no case matches, including null or
            // empty, returns English.
            Language ret = Language.English;

            switch (Localization.language)
            {
                // Each case compares the whole stored string exactly, so any other spelling or
                // casing falls to the default.
                case "简体中文":
                    ret = Language.SimplifiedChinese;
                    break;
                case "繁体中文":
                    ret = Language.TraditionalChinese;
                    break;
                case "English":
                    ret = Language.English;
                    break;
                default:
                    break;
            }

            return ret;
        }
    }
}
