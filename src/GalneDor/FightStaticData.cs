/*
 * Holds the client-side battle state in static fields and static helpers that all the combat code
 * shares. Room snapshots arrive as protobuf data through SetNewRoomData. SyncRoomData then copies
 * the snapshot into the per-side card dictionaries, the player list and the effect-use records,
 * and the lookup helpers read from those. DataInit, EventInit and AllFightListInit rebuild the
 * per-match containers, BoutDataInit resets per-turn limits, and Reset drops room, tech and
 * activation data. AddEffectEvent files card effects into timing and area lists, TestEffectEvent
 * evaluates them and tracks which effects are shown, and ToFightScene and ToMainScene open the
 * combat view and return to the main scene.
 */
using System;
using System.Collections.Generic;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using Zero;
using BrinoVex;
using UnityEngine.SceneManagement;

namespace GalneDor {
    /// <summary>
    /// Every member is static, so all callers read and write one shared battle state, and a value
    /// left over from an earlier match stays unless one of the init or reset methods replaces it.
    /// </summary>
    public class FightStaticData {
        /// <summary>
        /// 退出战斗界面时事件
        /// </summary>
        public static System.Action TurnBack;

        /// <summary>
        /// 战场UI层级 
        /// </summary>
        public const string defaultLayerName = "UI_F";

        /// <summary>
        /// 战场点选择UI层级
        /// </summary>
        public const string selectLayerName = "SecletTarget";

        /// <summary>
        /// 起手牌数量 7
        /// </summary>
        public const int InitCardHandNum = 7;

        /// <summary>
        /// 战斗阶段数量 7
        /// </summary>
        public const int fightStateNum = 7;

        /// <summary>
        /// 呼叫军队最大数量 3
        /// </summary>
        public const int MaxBoutCallNum = 3;

        /// <summary>
        /// 潜能最大值 9
        /// </summary>
        public const int MaxCostNum = 9;

        /// <summary>
        /// 墓地特效命中事件
        /// </summary>
        public static System.Action<int, int> event_effHint_cemetery;

        /// <summary>
        /// 不可被移动
        /// </summary>
        public const int NotMoveStateID = 1004;

        /// <summary>
        /// 不可被攻击
        /// </summary>
        public const int NotAtkStateID = 1029;
        /// <summary>
        /// 无视阵前怪兽
        /// </summary>
        public const int IgnorefrontStateID = 1007;

        /// <summary>
        /// 共享攻击范围
        /// </summary>
        public const int ShareAckRangeStateID = 1012;
        
        /// <summary>
        /// 攻击范围扩增至所有位置
        /// </summary>
        public const int AckAllStateID = 1041;

        /// <summary>
        /// 死亡时返回\回收入\退还进手牌
        /// </summary>
        public const int DieToHandStateID = 1016;

        /// <summary>
        /// 飞行特征id 10
        /// </summary>
        public const string FiyTraitID = "10";
        /// <summary>
        /// Side that moves first. SetFightUser sets it to self when the local player's entry has
        /// Owner "own" and to other otherwise, and leaves it unchanged when no entry matches the
        /// local player ID.
        /// </summary>
        public static CombatEum.PlayerType senteType;

        /// <summary>
        /// 当前回合类型 1 我的  2 敌人
        /// </summary>
        public static CombatEum.PlayerType currBoutSenteType;

        /// <summary>
        /// 当前操作方
        /// </summary>
        public static CombatEum.PlayerType operateType;

        /// <summary>
        /// 当前战斗阶段
        /// </summary>
        public static int GameState;

        /// <summary>
        /// 当前攻击数据 (攻击目标数据)
        /// </summary>
        public static AttackData currAttackData;

        /// <summary>
        /// Reconnection reply kept for the combat code; Reset sets it back to null.
        /// </summary>
        public static Lorlania.ReconnectionResponse reconnection;
        public static Lorlania.MessageResponse reconnctionMessage;
        /// <summary>
        /// Set by SetFightUser to the entry whose FightUserBase.Id equals GameStaticData.PlayerID;
        /// GetCardBack returns -1 while it is null.
        /// </summary>
        public static Lorlania.FightUser fightUser_self;
        /// <summary>
        /// Set by SetFightUser to the entries whose Id differs from the local player ID; if there
        /// are several, the last one in list order is kept.
        /// </summary>
        public static Lorlania.FightUser fightUser_other;
        /// <summary>
        /// Latest parsed room snapshot. SetNewRoomData stores it, SyncRoomData copies it into the
        /// containers below, and the GetNew helpers search it directly. After Reset sets it to
        /// null, GerCurrBoutNum returns 1 and GetRoomID returns an empty string.
        /// </summary>
        public static Lorlania.RoomData newRoomData;

        /// <summary>
        /// 卡牌生效指定目标数据
        /// </summary>
        public static List<Lorlania.CardTakeEffect> cardTakeEffects;

        /// <summary>
        /// 所有玩家战斗数据
        /// </summary>
        public static List<Lorlania.FightUser> fightUserList;
        /// <summary>
        /// 先手玩家技术 类型列表
        /// </summary>
        public static Dictionary<string, int> cardTechList_self = new Dictionary<string, int>();
        /// <summary>
        /// 后手玩家技术 类型列表
        /// </summary>
        public static Dictionary<string, int> cardTechList_other = new Dictionary<string, int>();
        /// <summary>
        /// Card data per side, keyed by card Id. AllFightListInit creates these dictionaries and
        /// SetAllFightCard fills or updates them; player cards are not stored here.
        /// </summary>
        public static Dictionary<string, CardData> fightCardDic_self;
        public static Dictionary<string, CardData> fightCardDic_other;
        /// <summary>
        /// Player-type card of each side, recognised by FieldSite 100 or 200 in SetAllFightCard.
        /// The ID lookups fall back to these after a dictionary miss.
        /// </summary>
        public static CardData PlayerCard_self;
        public static CardData PlayerCard_other;

        /// <summary>
        /// 复制出来的 数据 手牌区
        /// </summary>
        public static Dictionary<int, CombatCardChild> cardList_Copy = new Dictionary<int, CombatCardChild>();
        /// <summary>
        /// 复制出来的 数据 先锋军区
        /// </summary>
        public static Dictionary<int, List<CombatCardChild>> cardList_Copy_Troops = new Dictionary<int, List<CombatCardChild>>();

        /// <summary>
        /// 召唤类型 需要玩家指定位置卡牌列表
        /// </summary>
        public static List<string> cardList_Summon = new List<string>();   // 召唤类型 需要玩家指定位置卡牌列表

        /// <summary>
        /// 点击购买时 宝物选择窗口是否打开
        /// </summary>
        public static bool isOpenSelectWin = false;
        /// <summary>
        /// Which selection window is open; DataInit sets it back to SelectType.NULL.
        /// </summary>
        public static SelectType OpenSelectType = SelectType.NULL;

        /// <summary>
        /// 当前活动的卡牌效果
        /// </summary>
        public static Dictionary<string, List<int>> activateEffectList = new Dictionary<string, List<int>>();
        /// <summary>
        /// Effects currently shown. Each testEffectEvent pass closes and clears the previous
        /// entries before adding new ones, and TestEffectEvent lights the icon of every entry left
        /// here.
        /// </summary>
        private static List<EffData> currShowEffList = new List<EffData>();

        /// <summary>
        /// 墓地
        /// </summary>
        public static List<EffData> list_Cemetery = new List<EffData>();
        /// <summary>
        /// 以太
        /// </summary>
        public static List<EffData> list_Warp = new List<EffData>();
        /// <summary>
        /// 战场
        /// </summary>
        public static List<EffData> list_Fight = new List<EffData>();
        /// <summary>
        /// 手牌
        /// </summary>
        public static List<EffData> list_Hand = new List<EffData>();
        /// <summary>
        /// 生效事件   行动阶段开始前
        /// </summary>
        public static List<EffData> list_ActionStageStartBefore;
        /// <summary>
        /// AddEffectEvent adds every effect whose ActiveTime contains "action_stage". That covers
        /// the exact "action_stage", its one, two and three variants, "action_stage_start_before"
        /// and "action_stage_end".
        /// </summary>
        public static List<EffData> list_ActionStage;
        /// <summary>
        /// 生效事件  打出卡牌时
        /// </summary>
        public static List<EffData> list_PlayCard;
        /// <summary>
        /// 生效事件  战争阶段开始时
        /// </summary>
        public static System.Action event_WarStageStart;
        /// <summary>
        /// Receives effects whose ActiveTime is exactly "war_stage_start"; EventInit replaces the
        /// list and clears the event declared above it.
        /// </summary>
        public static List<EffData> list_WarStageStart;

        /// <summary>
        /// 生效事件  战争阶段 大阶段
        /// </summary>
        public static List<EffData> list_WarStage;

        /// <summary>
        /// 生效事件  战斗时
        /// </summary>
        public static List<EffData> list_Attack;

        /// <summary>
        /// 生效事件  遭遇战斗时
        /// </summary>
        public static List<EffData> list_FightTime;


        /// <summary>
        /// 生效事件  死亡时
        /// </summary>
        public static System.Action event_Dead;
        /// <summary>
        /// Receives effects timed exactly "dead"; EventInit replaces the list and drops the
        /// subscribers of event_Dead.
        /// </summary>
        public static List<EffData> list_Dead;

        /// <summary>
        /// 生效事件  杀死时
        /// </summary>
        public static System.Action event_Kill;
        /// <summary>
        /// Receives effects timed exactly "kill"; EventInit replaces the list and drops the
        /// subscribers of event_Kill.
        /// </summary>
        public static List<EffData> list_Kill;

        /// <summary>
        /// Area IDs are compared as strings. AddEffectEvent and testEffectEvent compare ActiveArea
        /// against the same values "1" to "4" written as literals, and GetPlayerLockyCard compares
        /// Site with "2", the hand value.
        /// </summary>
        public const string area_Fight = "1";
        public const string area_Hand = "2";
        public const string area_Cemetery = "3";
        public const string area_Warp = "4";
        public const string area_Deck = "5";
        public const string area_Troops = "6";
        public const string area_Helmet = "9";
        public const string area_Armour = "10";
        public const string area_weapon = "11";
        public const string area_Shield = "12";
        public const string area_Sundry = "13";
        public const string area_Mount = "14";
        public const string area_Unit = "15";
        public const string area_Hit = "17";
        public const string area_Around = "around";
        public const string area_Both = "both";
        public const string area_FrontCenter = "front_center";
        public const string area_Back = "back";
        public const string area_Top = "top";

        /// <summary>
        /// Timing names that AddEffectEvent and TestEffectEvent compare with CardEffect.ActiveTime.
        /// String equality is ordinal and case-sensitive, so a value such as "Promote" matches only
        /// that exact spelling.
        /// </summary>
        public const string str_ActionStageStart = "action_stage_start_before";
        public const string str_Reset = "reset";
        public const string str_ChooseTech = "choose_tech";
        public const string str_ActionStage = "action_stage";
        public const string str_ActionStageOne = "action_stage_one";
        public const string str_ActionStageTwo = "action_stage_two";
        public const string str_ActionStageThree = "action_stage_three";
        public const string str_DrawCard = "draw_card";
        public const string str_PlayCard = "play_card";
        public const string str_Tried = "tried";
        public const string str_AddStatus = "add_status";
        public const string str_LoseStatus = "lose_status";
        public const string str_JoinArmy = "join_army";
        public const string str_SiteMove = "site_move";
        public const string str_AreaMove = "area_move";
        public const string str_Promote = "Promote";
        public const string str_ActiveEffect = "active_effect";
        public const string str_ActionStageEnd = "action_stage_end";
        public const string str_WarStageStart = "war_stage_start";
        public const string str_Attack = "attack";
        public const string str_Fight = "fight";
        public const string str_TakeHurt = "take_hurt";
        public const string str_GetHurt = "get_hurt";
        public const string str_Dead = "dead";
        public const string str_Sacrifice = "sacrifice";
        public const string str_Kill = "kill";
        public const string str_WarStageEnd = "war_stage_end";
        public const string str_WarStage = "war_stage";

        /// <summary>
        /// Trait IDs kept as strings; str_Trait_10 holds the same value as FiyTraitID.
        /// </summary>
        public const string str_Trait_1 = "1";
        public const string str_Trait_2 = "2";
        public const string str_Trait_3 = "3";
        public const string str_Trait_4 = "4";
        public const string str_Trait_5 = "5";
        public const string str_Trait_6 = "6";
        public const string str_Trait_7 = "7";
        public const string str_Trait_8 = "8";
        public const string str_Trait_9 = "9";
        public const string str_Trait_10 = "10";
        public const string str_Trait_11 = "11";

        /// <summary>
        /// Mode switch read by ToFightScene and IsNovice. -1 selects the novice combat view, 0 and
        /// 1 both create the normal CombatManage view, and any other value creates nothing.
        /// ToFightScene_Novice sets it to -1, and the novice branch of ToMainScene sets it back to
        /// 0.
        /// </summary>
        public static int fightType = 0;
        public static System.Action event_novict = null;

        /// <summary>
        /// triedColor is mid grey at full alpha. lucencyColor is white with zero alpha, so anything
        /// tinted with it is fully transparent.
        /// </summary>
        public static Color triedColor = new Color(0.4f, 0.4f, 0.4f);
        public static Color lucencyColor = new Color(1f, 1f, 1f, 0f);
        public static Color color_KuangEff_Active = Color.white;
        public static Color color_KuangEff_Promote = Color.yellow;
        public static Color color_KuangEff_Attack = Color.red;
        public static Color color_KuangEff_Move = new Color(0f, 0.46f, 1f, 1f);
        /// <summary>
        /// Colours come in text/icon pairs for each effect kind; the icon variants use 0.8 alpha
        /// while the text variants stay opaque.
        /// </summary>
        public static Color color_effect_chixu_text = new Color(0.36f, 0.65f, 0.28f, 1f);
        public static Color color_effect_chixu_icon = new Color(0.25f, 0.73f, 0.13f, 0.8f);
        public static Color color_effect_chufa_text = new Color(0.82f, 0.35f, 0.26f, 1f);
        public static Color color_effect_chufa_icon = new Color(0.92f, 0.29f, 0.2f, 0.8f);
        public static Color color_effect_qidong_text = new Color(0.5f, 0.82f, 0.84f, 1f);
        public static Color color_effect_qidong_icon = new Color(0.43f, 0.74f, 1f, 0.8f);
        public static Color color_effect_guanghuan_text = new Color(0.66f, 0.64f, 0.44f, 1f);
        public static Color color_effect_guanghuan_icon = new Color(0.96f, 0.92f, 0.3f, 0.8f);

        /// <summary>
        /// Source arrays for the EffectIDList_* lists. DataInit copies each array into a new list,
        /// so runtime edits to a list leave its array unchanged, and the next DataInit restores the
        /// original contents. Empty arrays such as effectID_Sign give empty lists.
        /// </summary>
        public static int[] effectID = new int[] { 28, 30, 32, 38, 40, 42, 45, 55, 136, 138, 140, 142, 146, 144, 148, 150, 154, 156, 179, 382, 407, 418 };
        public static List<int> EffectIDList_Att = new List<int>();
        public static int[] effectID_Sign = new int[0];
        public static List<int> EffectIDList_Sign = new List<int>();
        public static int[] effectID_multTarget = new int[] { 7, 457, 480, 481 };
        public static List<int> EffectIDList_multTarget = new List<int>();
        public static int[] effectID_envoy = new int[] { 33 };
        public static List<int> EffectIDList_envoy = new List<int>();
        public static int[] effectID_select = new int[0];
        public static List<int> EffectIDList_select = new List<int>();
        public static int[] effectID_firstSelect = new int[] { 128 };
        public static List<int> EffectIDList_firstSelect = new List<int>();
        public static int[] effectID_ignoreTired = new int[] { 141 };
        public static List<int> EffectIDList_ignoreTired = new List<int>();
        public static int[] handIconList = new int[] { 1002, 1003, 1004, 1005, 1006, 1007, 1011, 1012, 1013, 1014, 1015, 1016, 1018, 1019, 1020, 1021, 1022, 1023, 1024, 1025, 1026 };

        /// <summary>
        /// UI and turn flags shared by the combat code. BoutDataInit, Reset and DataInit each reset
        /// a different subset, so a flag none of them names keeps its value across turns and
        /// matches.
        /// </summary>
        public static bool CanOperation = true;
        public static bool isDrag = false;
        public static bool isScroll = false;
        /// <summary>
        /// Overwritten by SyncRoomData with the snapshot's Round.
        /// </summary>
        public static int currBoutNum = 0;
        /// <summary>
        /// Only read here, by CanCallCard, which compares it with MaxBoutCallNum; BoutDataInit sets
        /// it back to 0.
        /// </summary>
        public static int currBoutCallNum = 0;
        public static bool isPromotion = false;
        public static bool isHaveMove = false;
        public static bool NovivePlayerOperate = false;
        public static bool NovivePlayerAttack = false;
        public static GameType gameType = GameType.NULL;
        public static bool isAttack = false;
        /// <summary>
        /// -1 means no attacking site; ClearAttackData sets it back to -1 together with clearing
        /// currAttackData.
        /// </summary>
        public static int currAktPlayerSite = -1;
        public static bool isClickExchange = true;
        public static bool isGetTech = false;
        /// <summary>
        /// True only while SyncRoomData is copying a snapshot into the dictionaries and lists.
        /// </summary>
        public static bool isUpdateData = false;
        public static bool playerHandState = false;
        public static int fightCardSelectType = 0;

        /// <summary>
        /// Every branch loads the same CombatManage prefab from the combat.ab bundle; only the
        /// component type differs. fightType -1 gives CombatManage_Novice, while 0 and 1 give
        /// CombatManage. The new object is renamed to the prefab's name. Any other fightType logs
        /// and creates nothing.
        /// </summary>
        public static void ToFightScene(Transform _parent) {
            FightDebug.Log(" --------- ******* ToFightScene = " + _parent);
            FightDebug.Log(" --------- ******* ToFightScene  fightType = " + fightType);
            if (fightType == -1) {
                GameObject combatResource2 = ResMgr.Ins.Load<GameObject>("combat.ab", "CombatManage.prefab");
                var child2 = ViewFactory.Create<CombatManage_Novice>(combatResource2, _parent);
                child2.gameObject.name = combatResource2.name;                              

                // 跳转新手界面
            } else if (fightType == 0) {
                GameObject combatResource00 = ResMgr.Ins.Load<GameObject>("combat.ab", "CombatManage.prefab");
                var child00 = ViewFactory.Create<CombatManage>(combatResource00, _parent);
                child00.gameObject.name = combatResource00.name;

                // 跳转战斗界面

            } else if (fightType == 1) {
                GameObject combatResource0 = ResMgr.Ins.Load<GameObject>("combat.ab", "CombatManage.prefab");
                var child0 = ViewFactory.Create<CombatManage>(combatResource0, _parent);
                child0.gameObject.name = combatResource0.name;

                // 跳转观看界面
            }

        }

        /// <summary>
        /// Ends a match and returns to the main scene in a fixed order. It first stops networking:
        /// the heartbeat and socket for a live fight, or a WatchVideoRequest with Type 0 when
        /// leaving a replay. It then destroys the combat view, clears the watch and AI flags and
        /// restores PlayerID. Next it unloads the combat scene and either loads scene index 0 or
        /// re-enables the main UI that is already loaded. TurnBack is raised and IsCombat is
        /// cleared last.
        /// </summary>
        public static void ToMainScene() {
            if (!GameStaticData.IsWatchCombat) {
                // The controller and its heartbeat coroutine must both exist; the coroutine is
                // stopped through the ILBridge singleton before the socket is closed.
                if (ASingleton<FightNetController>.Ins != null && ASingleton<FightNetController>.Ins.heartBeatCoroutine != null) {
                    ASingletonMonoBehaviour<ILBridge>.Ins.StopCoroutine(ASingleton<FightNetController>.Ins.heartBeatCoroutine);
                    ASingleton<FightNetController>.Ins.CloseSocket();
                }
            } else {
                // Only leaving a replay sends a message here; leaving a live watched match sends
                // nothing.
                if (GameStaticData.IsWatchVideo) {
                    Lorlania.WatchVideoRequest _watchVideoRes = new Lorlania.WatchVideoRequest();
                    _watchVideoRes.RoomID = WatchVideoProtoTools.roomID;
                    _watchVideoRes.Type = 0;
                    ASingleton<MainNetController>.Ins.SendMessage<Lorlania.WatchVideoRequest>("WatchVideoHandler", _watchVideoRes, _watchVideoRes.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
                }
            }
            // A login reply whose Flag is "0" makes the login panel request its default group
            // message.
            if (LoginRegisterPanelControler.Instance != null && UserInfoModel.Instance.loginRes.Flag == "0") {
                //组队搜索
                LoginRegisterPanelControler.Instance.SetGetDefaultGroupMessage();
            }
            if (CombatManage.Self != null && CombatManage.Self.gameObject != null) {
                GameObject.Destroy(CombatManage.Self.gameObject);
            }

            GameStaticData.IsWatchCombat = false;
            GameStaticData.IsWatchVideo = false;
            GameStaticData.IsAICombat = false;
            // Restores PlayerID to the logged-in user's uid, which every self/other lookup in this
            // class compares against.
            GameStaticData.PlayerID = UserInfoModel.Instance.uid;
            // Clears the login panel's AI flag only when a panel instance exists, as above.
            if (LoginRegisterPanelControler.Instance != null) {
                LoginRegisterPanelControler.Instance.isAICombat = false;
            }
            // UnloadSceneAsync only starts the unload; the code below runs before it completes.
            if (SceneManager.GetSceneByName("combat").isLoaded) {
                SceneManager.UnloadSceneAsync("combat");//卸载战斗场景
            }
            // If GameStart is not loaded, build index 0 is loaded in Single mode, which replaces
            // all open scenes. Otherwise the main UI canvas, UI camera and audio listener that are
            // already loaded are switched back on.
            if (!SceneManager.GetSceneByName("GameStart").isLoaded) {
                // 开启主场景
                FightDebug.Log(" --------------  游戏结算  转跳主场景 ---------- 1111111 ");
                SceneManager.LoadSceneAsync(0, LoadSceneMode.Single);
            } else {
                FightDebug.Log(" --------------  游戏结算  转跳主场景 ---------- 22222222 ");
                UIPanelMgr.Ins.gameObject.GetComponent<Canvas>().enabled = true;
                ILContent.UICamera.gameObject.SetActive(true);
                // With noviceIntoType 0 and a main hall that exists but is hidden, ToMain_000 runs
                // at once. If there is no such hall but a login panel exists, the panel is hidden,
                // the main hall is opened and ToMain_000 is subscribed to event_funNovice. Any
                // other noviceIntoType resets fightType to 0 and sets the novice level step to 8.
                if (NoviceDataManage.noviceIntoType == 0) {
                    if (MainHallPanelController.Instance != null && MainHallPanelController.Instance.IsShow == false && NoviceDataManage.noviceIntoType != 1) {
                        FightDebug.Log(" --------------  游戏结算  转跳主场景 ---------- NoviceDataManage.noviceLevel = " + NoviceDataManage.noviceLevel);
                        ToMain_000();
                    } else if (LoginRegisterPanelControler.Instance != null && NoviceDataManage.noviceIntoType != 1) {
                        FightDebug.Log(" --------------  游戏结算  转跳主场景 ---------- fightType = " + fightType);
                        FightDebug.Log(" --------------  游戏结算  转跳主场景 ---------- NoviceDataManage.noviceLevel = " + NoviceDataManage.noviceLevel);
                        LoginRegisterPanelControler.Instance.gameObject.SetActive(false);
                        LoginRegisterPanelControler.Instance.OpenMainHallController(1);
                        MainHallPanelController.event_funNovice += ToMain_000;
                    }
                } else {
                    fightType = 0;
                    NoviceDataManage.SetNoviceLevelStep(8);
                }
                // The event system's audio listener is re-enabled in both noviceIntoType branches,
                // but only when the main scene was already loaded.
                PreloadUI.ins.EventSystem.gameObject.GetComponent<AudioListener>().enabled = true;
            }
            // Handlers run after the scene load or unload has only been started, so they cannot
            // assume the main scene is ready.
            if(TurnBack!=null)
                TurnBack();
            GameStaticData.IsCombat = false;

        }

        /// <summary>
        /// Advances the novice flow when the fight is a novice fight, CombatManage.noviceState is
        /// set, or noviceLevel is below GetNoviceLevelNum. At the CardGroup level it fetches the
        /// card group, at FightAI it starts the AI fight, and above FightAI it opens the next
        /// novice step under the main hall, which must exist. Otherwise it does nothing.
        /// </summary>
        public static void ToMain_000() {
            if (fightType == -1 || CombatManage.noviceState || NoviceDataManage.noviceLevel < NoviceDataManage.GetNoviceLevelNum()) {
                if (NoviceDataManage.noviceLevel == (int)NoviceDataManage.NoviceLevelTyep.CardGroup) {
                    NoviceDataManage.GetCardGroup();
                } 
                else if (NoviceDataManage.noviceLevel == (int)NoviceDataManage.NoviceLevelTyep.FightAI) {
                    NoviceDataManage.ToAI();
                }
                else if (NoviceDataManage.noviceLevel > (int)NoviceDataManage.NoviceLevelTyep.FightAI && MainHallPanelController.Instance != null) {
                    NoviceDataManage.ToNextNovive(MainHallPanelController.Instance.transform);
                }
            }
        }

        /// <summary>
        /// Resets all per-match data first, then marks the fight as novice with the given level and
        /// entry type. This puts the novice values in place before CombatMessageManage starts the
        /// switch to the fight scene.
        /// </summary>
        public static void ToFightScene_Novice(int _level = 1, int _noviceIntoType = 1) {
            DataInit();
            fightType = -1;
            NoviceDataManage.noviceLevel = _level;
            NoviceDataManage.noviceIntoType = _noviceIntoType;
            CombatMessageManage.GetSingleton().ToFightScene();
        }

        /// <summary>
        /// Clears the current attack and the attacker site together, so no stale site outlives its
        /// attack data.
        /// </summary>
        public static void ClearAttackData() {
            currAttackData = null;
            currAktPlayerSite = -1;
        }

        /// <summary>
        /// Per-match reset. GameState becomes -1, which lies below the action-stage range starting
        /// at 1 that TestFightPoint checks. The selection, exchange and tech flags and the
        /// operating side are reset, every effect list is rebuilt by EventInit, the card
        /// dictionaries by AllFightListInit, and the effect ID lists are copied fresh. newRoomData,
        /// the tech tallies, the activation records and the run counts are left for Reset or the
        /// other reset methods.
        /// </summary>
        public static void DataInit() {
            GameState = -1;
            isOpenSelectWin = false;
            isClickExchange = true; // 一回合 只能指定交换一次
            isGetTech = false;  // 一回合 只能获取一次技术
            OpenSelectType = SelectType.NULL;
            operateType = CombatEum.PlayerType.NULL; // 当前操作方 

            EventInit();
            AllFightListInit();
            EffectIDList_Att = new List<int>(effectID);
            EffectIDList_Sign = new List<int>(effectID_Sign);
            EffectIDList_multTarget = new List<int>(effectID_multTarget);
            EffectIDList_envoy = new List<int>(effectID_envoy);
            EffectIDList_select = new List<int>(effectID_select);
            EffectIDList_firstSelect = new List<int>(effectID_firstSelect);
            EffectIDList_ignoreTired = new List<int>(effectID_ignoreTired);
        }

        /// <summary>
        /// Resets the per-turn limits: with currBoutCallNum back at 0, CanCallCard again allows
        /// MaxBoutCallNum (3) calls, and the attack and promotion flags start false.
        /// </summary>
        public static void BoutDataInit() {
            currAttackData = null; // 每回合开始 清空一次当前攻击数据 (攻击目标数据)
            currBoutCallNum = 0; // 每回合 操作权重置
            isAttack = false; // 每回合 是否攻击
            isPromotion = false; // 每回合 是否升级
        }

        /// <summary>
        /// Example: after three calls currBoutCallNum is 3, and 3 &gt;= 3, so this returns false
        /// until BoutDataInit runs. This method only reads the counter and never raises it.
        /// </summary>
        public static bool CanCallCard() {
            if (currBoutCallNum >= MaxBoutCallNum) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clears the room snapshot, game type, effect activation and shown lists, tech tallies,
        /// reconnection data and some operation flags. The card dictionaries, fight users, effect
        /// lists and run-count tables keep their contents.
        /// </summary>
        public static void Reset() {
            FightDebug.Log(" -------------- Reset ----------- ");
            newRoomData = null;
            gameType = GameType.NULL;
            activateEffectList.Clear();
            currShowEffList.Clear();
            CardTechReset();
            reconnection = null;
            isAttack = false; // 每回合 是否攻击
            CanOperation = true;
            isOpenSelectWin = false;
            NovivePlayerOperate = false;
            NovivePlayerAttack = false;
        }

        /// <summary>
        /// 判断是否为战斗阶段
        /// </summary>
        /// <param name="_fightTime"></param>
        /// <returns></returns>
        public static bool TestFightPoint(string _fightTime) {
            // A null or empty timing means no restriction, so it matches any phase. Each known
            // timing compares GameState with the integer value of a FightUserState member;
            // GetHashCode on an int-based enum returns that value. "fight" and "war_stage" both
            // accept only the Fight state, "action_stage" accepts the whole range from 1 through
            // ActStageThree, and each sub-stage accepts its own state. Unknown timings return
            // false.
            if (string.IsNullOrEmpty(_fightTime)) { return true; }
            if (_fightTime == EffTimeType.fight.ToString()) {
                // 战斗时
                if (GameState == CombatEum.FightUserState.Fight.GetHashCode()) {
                    return true;
                }
                return false;
            } else if (_fightTime == EffTimeType.war_stage.ToString()) {
                // 战争阶段 大阶段
                if (GameState == CombatEum.FightUserState.Fight.GetHashCode()) {
                    return true;
                }
                return false;
            } else if (_fightTime == EffTimeType.action_stage.ToString()) {
                // 行动阶段 大阶段
                if (GameState >= 1 && GameState <= CombatEum.FightUserState.ActStageThree.GetHashCode()) {
                    return true;
                }
                return false;
            } else if (_fightTime == EffTimeType.action_stage_one.ToString()) {
                // 行动阶段 第一队列
                if (GameState == CombatEum.FightUserState.ActStageOne.GetHashCode()) {
                    return true;
                }
                return false;
            } else if (_fightTime == EffTimeType.action_stage_two.ToString()) {
                // 行动阶段 第二队列
                if (GameState == CombatEum.FightUserState.ActStageTwo.GetHashCode()) {
                    return true;
                }
                return false;
            } else if (_fightTime == EffTimeType.action_stage_three.ToString()) {
                // 行动阶段 第三队列
                if (GameState == CombatEum.FightUserState.ActStageThree.GetHashCode()) {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 判断 是否为 新手模式
        /// </summary>
        /// <returns></returns>
        public static bool IsNovice() {
            // True only for fightType -1, the value ToFightScene_Novice sets.
            if (fightType == -1) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 检测移动状态 行动阶段内特效效果，不计算为移动，可移动
        /// </summary>
        /// <returns>false可移动  true不可移动</returns>
        public static bool IsMoveState() {
            // Returns true ("cannot move") during any of the three action sub-stages, and plays an
            // audio cue each time it does, so calling it only to test the state still plays the
            // sound.
            if (GameState == CombatEum.FightUserState.ActStageOne.GetHashCode()
                || GameState == CombatEum.FightUserState.ActStageTwo.GetHashCode()
                || GameState == CombatEum.FightUserState.ActStageThree.GetHashCode()) {
                AudioDeviceData.PalyAudioEffect("27", "3");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only logs the phase name. gameType is not assigned here, so it has to be set separately.
        /// </summary>
        public static void SetGameType(GameType _gameType) {
            switch (_gameType) {
                case GameType.Mate:
                    FightDebug.Log(" *** 匹配阶段 *** ");
                    // 匹配阶段
                    break;
                case GameType.PREPARE:
                    FightDebug.Log(" *** 准备阶段 *** ");
                    // 准备阶段
                    break;
                case GameType.FIGHT:
                    FightDebug.Log(" *** 战斗阶段 *** ");
                    // 战斗阶段
                    break;
                case GameType.OVER:
                    FightDebug.Log(" *** 游戏结束  结算阶段 *** ");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 添加用于数据拷贝卡牌
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_cardItem"></param>
        public static void AddCopyCard(int _pos, CombatCardChild _cardItem) {
            // Registers a placeholder hand card at a position. The first card added for a position
            // is kept and later ones are ignored. _cardItem.cardData must be non-null because its
            // ID is logged before anything else.
            Debug.Log(" ---------------  AddCopyCard ---------  _pos = " + _pos);
            Debug.Log(" ---------------  AddCopyCard ---------  ID = " + _cardItem.cardData.ID);
            if (cardList_Copy == null) {
                cardList_Copy = new Dictionary<int, CombatCardChild>();
            }
            if (!cardList_Copy.ContainsKey(_pos)) {
                cardList_Copy.Add(_pos, _cardItem);
            }
        }

        /// <summary>
        /// Keeps a list per position because several troop cards can wait at the same site; the
        /// same card object is never added twice to one list. CopyCardUpdate later takes these from
        /// the front.
        /// </summary>
        public static void AddCopyCard_Troops(int _pos, CombatCardChild _cardItem) {
            Debug.Log(" ---------------  AddCopyCard_Troops ---------  _pos = " + _pos);
            Debug.Log(" ---------------  AddCopyCard_Troops ---------  ID = " + _cardItem.cardData.ID);
            if (cardList_Copy_Troops == null) {
                cardList_Copy_Troops = new Dictionary<int, List<CombatCardChild>>();
            }
            if (!cardList_Copy_Troops.ContainsKey(_pos)) {
                cardList_Copy_Troops.Add(_pos, new List<CombatCardChild>());
                cardList_Copy_Troops[_pos].Add(_cardItem);
            } else {
                if (!cardList_Copy_Troops[_pos].Contains(_cardItem)) {
                    cardList_Copy_Troops[_pos].Add(_cardItem);
                }
            }
        }

        /// <summary>
        /// 关闭卡牌数据复制
        /// </summary>
        public static void CloseCopyList() {
            // Empties both placeholder maps, creating them if null, so any placeholders still
            // waiting are discarded without receiving card data.
            Debug.Log(" ---------------  CloseCopyList ---------  ");
            if (cardList_Copy == null) {
                cardList_Copy = new Dictionary<int, CombatCardChild>();
            }
            cardList_Copy.Clear();
            if (cardList_Copy_Troops == null) {
                cardList_Copy_Troops = new Dictionary<int, List<CombatCardChild>>();
            }
            cardList_Copy_Troops.Clear();
        }

        /// <summary>
        /// 复制卡牌数据
        /// </summary>
        /// <param name="_fightCard"></param>
        /// <param name="_playerType"></param>
        /// <returns></returns>
        public static bool CopyCardUpdate(Lorlania.FightCard _fightCard, CombatEum.PlayerType _playerType) {
            // Maps the card's FieldSite to a local position with CardDataTool.GetFightSite. It
            // then fills one waiting placeholder there with data from SetAllFightCard, which also
            // creates or updates the dictionary entry, and removes that placeholder. Troop
            // placeholders are used first-in first-out: with two queued at position 3, the first
            // update fills index 0 and the second fills the card that moved up to index 0. Returns
            // false for null input or when nothing waits at that position, and then
            // SetAllFightCard is not called.
            Debug.Log(" ------------- 更新复制出来卡牌数据 ---------   _fightCard = " + _fightCard);
            if (_fightCard == null) {
                return false;
            }
            int _fightPos = CardDataTool.GetFightSite(_fightCard.FieldSite, _playerType);
            Debug.Log(" -------------  _fightPos = " + _fightPos);
            Debug.Log(" -------------  _fightCard.CardOnSite = " + _fightCard.CardOnSite);
            if (_fightCard.CardOnSite == (int)AreaType.Troops) {
                if (cardList_Copy_Troops.ContainsKey(_fightPos)) {
                    if (cardList_Copy_Troops[_fightPos] != null && cardList_Copy_Troops[_fightPos].Count > 0) {
                        Debug.Log(" -------------   0000000000 ----  ");
                        CardData _cardData1 = SetAllFightCard(_playerType, _fightCard);
                        CombatCardChild _cardChild1 = cardList_Copy_Troops[_fightPos][0];
                        _cardChild1.SetCardBaseData(_cardData1);
                        cardList_Copy_Troops[_fightPos].Remove(_cardChild1);
                        return true;
                    }
                    return false;
                }
                return false;
            } else {
                if (cardList_Copy.ContainsKey(_fightPos)) {
                    Debug.Log(" -------------   11111111111 ----  ");
                    CardData _cardData2 = SetAllFightCard(_playerType, _fightCard);
                    cardList_Copy[_fightPos].SetCardBaseData(_cardData2);
                    cardList_Copy.Remove(_fightPos);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 添加 特殊类型卡牌 ID
        /// </summary>
        /// <param name="_cid"></param>
        public static void AddSummonCard(string _cid) {
            // Adds a card id at most once, creating the list if it is null.
            if (cardList_Summon == null) {
                cardList_Summon = new List<string>();
            }
            if (!cardList_Summon.Contains(_cid)) {
                cardList_Summon.Add(_cid);
            }
        }

        /// <summary>
        /// 清除 特殊类型卡牌 ID 数据
        /// </summary>
        public static void CloseSummonList() {
            // Empties the summon list; SyncRoomData calls this at the end of every sync.
            if (cardList_Summon == null) {
                cardList_Summon = new List<string>();
            }
            cardList_Summon.Clear();
        }

        /// <summary>
        /// 是否包含在 玩家指定目标 列表中
        /// </summary>
        /// <param name="_cid"></param>
        /// <returns></returns>
        public static bool SummonCardContains(string _cid) {
            // Logs every entry before checking. A null list gives false, and so does an id that
            // was never added.
            Debug.Log(" ------------- 是否包含在玩家指定召唤类卡牌列表 ---------   _cid = " + _cid);
            if (cardList_Summon == null) {
                return false;
            }
            Debug.Log(" ------------- 是否包含在玩家指定召唤类卡牌列表 ---------   Count = " + cardList_Summon.Count);
            for (int i = 0; i < cardList_Summon.Count; i++) {
                Debug.Log(" --- cardList_Summon = " + cardList_Summon[i]);
            }
            return cardList_Summon.Contains(_cid);
        }

        /// <summary>
        /// HASocket.ParseMemory turns the bytes into a stream for the protobuf parser. Only a
        /// snapshot with a non-empty Roomid is kept. When it is kept, the effect-use records are
        /// copied at once, so CanUserEff sees them before SyncRoomData runs, while card and user
        /// data wait for SyncRoomData.
        /// </summary>
        public static void SetNewRoomData(Google.Protobuf.ByteString roomData) {
            System.IO.MemoryStream ms = HASocket.ParseMemory(roomData);
            Lorlania.RoomData _roomData = Lorlania.RoomData.Parser.ParseFrom(ms);
            FightDebug.Log(" ------------------- SetNewRoomData  --------- _roomData = " + _roomData.ToString());
            if (_roomData != null && !string.IsNullOrEmpty(_roomData.Roomid)) {
                SetNewRoomData(_roomData);
                cardTakeEffects = new List<Lorlania.CardTakeEffect>(_roomData.CardTakeEffects);
            }
        }

        /// <summary>
        /// Null input leaves the previous snapshot in place, and this overload does not refresh
        /// cardTakeEffects.
        /// </summary>
        public static void SetNewRoomData(Lorlania.RoomData roomData) {
            if (roomData != null)
                newRoomData = roomData;
        }

        /// <summary>
        /// Linear search of the snapshot's cards by Id. Returns the first match, or null when there
        /// is no snapshot or no match.
        /// </summary>
        public static Lorlania.FightCard GetNewFightCard(string _id) {
            if (newRoomData != null && newRoomData.FightCards != null) {
                for (var index = 0; index < newRoomData.FightCards.Count; ++index) {
                    if (_id == newRoomData.FightCards[index].Id) {
                        return newRoomData.FightCards[index];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 通过玩家类型获取 玩家数据
        /// </summary>
        /// <param name="_player"></param>
        /// <returns></returns>
        public static FightUser GetNewFightUser(CombatEum.PlayerType _player) {
            // For other, returns the first entry whose FightUserBase.Id differs from PlayerID; for
            // self, the first entry whose Id equals it. Returns null when there is no snapshot.
            if (newRoomData != null && newRoomData.FightUsers != null) {
                if (_player == CombatEum.PlayerType.other) {
                    for (int i = 0; i < newRoomData.FightUsers.Count; i++) {
                        if (GameStaticData.PlayerID != newRoomData.FightUsers[i].FightUserBase.Id) {
                            return newRoomData.FightUsers[i];
                        }
                    }
                }
                for (int i = 0; i < newRoomData.FightUsers.Count; i++) {
                    if (GameStaticData.PlayerID == newRoomData.FightUsers[i].FightUserBase.Id) {
                        return newRoomData.FightUsers[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 当前回合数
        /// </summary>
        /// <returns></returns>
        public static int GerCurrBoutNum() {
            // Falls back to 1 when there is no snapshot, so callers see the first round.
            if (newRoomData != null) {
                return newRoomData.Round;
            }
            return 1;
        }

        public static string GetRoomID() {
            if (newRoomData != null) {
                return newRoomData.Roomid;
            }
            return "";
        }

        /// <summary>
        /// Returns an empty string when that side's user cannot be found in the snapshot.
        /// </summary>
        public static string GetGroupID(CombatEum.PlayerType _playerType) {
            FightUser _fightUser = GetNewFightUser(_playerType);
            if (_fightUser == null) {
                return "";
            }
            return _fightUser.FightUserBase.Cgid;
        }

        /// <summary>
        /// 战斗服务器 返回的 所有数据
        /// </summary>
        public static void SyncRoomData() {
            // isUpdateData is raised for the duration of the copy. Cards are merged: existing
            // entries are updated, new ones added, and cards absent from the snapshot stay in the
            // dictionaries. Users and effect records are replaced. The summon list is cleared in
            // every case, even when there is no snapshot.
            if (newRoomData != null) {
                isUpdateData = true;
                currBoutNum = newRoomData.Round;
                SetAllFightCard(newRoomData.FightCards);
                SetFightUser(newRoomData.FightUsers);
                cardTakeEffects = new List<Lorlania.CardTakeEffect>(newRoomData.CardTakeEffects);
                isUpdateData = false;
            }
            CloseSummonList();//清理 特殊技能 数据
        }

        /// <summary>
        /// 卡牌效果生效次数统计
        /// </summary>
        /// <param name="_uid"></param>
        /// <param name="_cid"></param>
        /// <param name="_eid"></param>
        /// <returns></returns>
        public static bool CanUserEff(string _uid, string _cid, int _eid) {
            // The first matching record, in list order, decides. Records with Cd at or above 300
            // match only the exact user, card and effect. Lower ones match user and effect on any
            // card, so one record limits that effect across all the user's cards. A match allows
            // use while TakeCount < Count. Example: Cd 10, Uid u, Eid 5, Count 2, TakeCount 2
            // makes CanUserEff(u, anyCard, 5) false. No records, or no match, allows use.
            if (cardTakeEffects == null || cardTakeEffects.Count == 0) {
                return true;
            }
            for (int i = 0; i < cardTakeEffects.Count; i++) {
                // 将 >300 唯一限制
                if (cardTakeEffects[i].Cd >= 300) {
                    if (cardTakeEffects[i].Uid == _uid
                        && cardTakeEffects[i].Cid == _cid
                        && cardTakeEffects[i].Eid == _eid) {
                        if (cardTakeEffects[i].TakeCount >= cardTakeEffects[i].Count) {
                            return false;
                        } else {
                            return true;
                        }
                    }
                } else {
                    if (cardTakeEffects[i].Uid == _uid && cardTakeEffects[i].Eid == _eid) {
                        if (cardTakeEffects[i].TakeCount >= cardTakeEffects[i].Count) {
                            return false;
                        } else {
                            return true;
                        }
                    }
                }
            }
            return true; // 不包含直接 使用
        }
        /// <summary>
        /// Matches on card and effect only, ignoring user and Cd. Returns the first such record, or
        /// null.
        /// </summary>
        public static CardTakeEffect GetEffTake(string _cid, int _eid) {
            if (cardTakeEffects == null || cardTakeEffects.Count == 0) {
                return null;
            }
            for (int i = 0; i < cardTakeEffects.Count; i++) {
                if (cardTakeEffects[i].Cid == _cid && cardTakeEffects[i].Eid == _eid) {
                    return cardTakeEffects[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 设置全部玩家战斗数据
        /// </summary>
        /// <param name="_fightUser"></param>
        public static void SetFightUser(IList<FightUser> _fightUser) {
            // Copies the incoming references into a new List. Entries are then split by comparing
            // FightUserBase.Id with PlayerID. fightUser_self and fightUser_other are not cleared
            // first, so a side missing from the input keeps its earlier value.
            fightUserList = new List<FightUser>(_fightUser);
            for (int i = 0; i < fightUserList.Count; i++) {
                FightDebug.Log(" ------------------ fightUserList[i].FightUserBase.Id = " + fightUserList[i].FightUserBase.ToString());
                FightDebug.Log(" ------------------ fightUserList[i].CgCids = " + fightUserList[i].CgCids.ToString());
                FightDebug.Log(" ------------------ fightUserList[i].SquareCids = " + fightUserList[i].SquareCids.ToString());
                FightDebug.Log(" ------------------ fightUserList[i].HandCids = " + fightUserList[i].HandCids.ToString());
                FightDebug.Log(" ------------------ fightUserList[i].CemeteryCids = " + fightUserList[i].CemeteryCids.ToString());
                if (fightUserList[i].FightUserBase.Id == GameStaticData.PlayerID) {
                    fightUser_self = fightUserList[i];
                    // Owner is read from the input list at the same index, which points to the
                    // same entry because the copy keeps order.
                    if (_fightUser[i].FightUserBase.Owner == "own") {
                        senteType = CombatEum.PlayerType.self;
                    } else {
                        senteType = CombatEum.PlayerType.other;
                    }
                } else {
                    fightUser_other = fightUserList[i];
                }
            }
            FightDebug.Log(" ----------- ************** //////////  初始先手 senteType = " + senteType);
        }

        /// <summary>
        /// 获取玩家战斗数据
        /// </summary>
        /// <param name="playerType"></param>
        /// <returns></returns>
        public static FightUser GetFightUser(CombatEum.PlayerType playerType) {
            // Returns null for a null or empty list. For self it returns the first entry whose Id
            // equals PlayerID, for other the first whose Id differs, and null when none qualifies.
            if (fightUserList == null || fightUserList.Count == 0) {
                FightDebug.Log(" ------------ 匹配到玩家数据为空  ------------ ");
                return null;
            }
            FightUser _cardData = null;
            for (int i = 0; i < fightUserList.Count; i++) {
                // 战局中 玩家自身数据 uid 具有唯一性(唯一、congid也可唯一)
                if (playerType == CombatEum.PlayerType.self) {
                    if (fightUserList[i].FightUserBase.Id == GameStaticData.PlayerID) {
                        _cardData = fightUserList[i];
                        break;
                    }
                } else {
                    if (fightUserList[i].FightUserBase.Id != GameStaticData.PlayerID) {
                        _cardData = fightUserList[i];
                        break;
                    }
                }
            }
            return _cardData;
        }

        /// <summary>
        /// 获取对应玩家 卡背类型
        /// </summary>
        /// <param name="playerType"></param>
        /// <returns></returns>
        public static int GetCardBack(CombatEum.PlayerType playerType) {
            // -1 is the fallback when SetFightUser has not yet set that side's user.
            if (playerType == CombatEum.PlayerType.self) {
                if (fightUser_self == null) {
                    return -1;
                }
                return fightUser_self.FightUserBase.CardPack;
            }
            if (fightUser_other == null) {
                return -1;
            }
            return fightUser_other.FightUserBase.CardPack;
        }

        /// <summary>
        /// PlayerCard_self and PlayerCard_other are not cleared here; they are replaced when
        /// SetAllFightCard next sees a card with FieldSite 100 or 200.
        /// </summary>
        public static void AllFightListInit() {
            fightUserList = null;
            fightCardDic_self = new Dictionary<string, CardData>();
            fightCardDic_other = new Dictionary<string, CardData>();
        }

        /// <summary>
        /// 设置全部卡牌数据
        /// </summary>
        public static void SetAllFightCard(IList<FightCard> fightCard) {
            // Cards whose Uid equals PlayerID go to self and all others to other; the list must
            // not be null because its Count is read.
            for (int i = 0; i < fightCard.Count; i++) {
                if (GameStaticData.PlayerID == fightCard[i].Uid) {
                    SetAllFightCard(CombatEum.PlayerType.self, fightCard[i]);
                } else {
                    SetAllFightCard(CombatEum.PlayerType.other, fightCard[i]);
                }
            }
        }

        /// <summary>
        /// Creates a CardData on first sight and updates it in place later, returning the stored
        /// object either way. FieldSite 100 or 200 marks a player card: it gets posType Player and
        /// replaces PlayerCard_*, but is not added to the dictionary, so each later call for it
        /// builds a new CardData. Regular cards get playerType only when first created.
        /// </summary>
        public static CardData SetAllFightCard(CombatEum.PlayerType playerType, FightCard fightCard) {
            if (playerType == CombatEum.PlayerType.self) {
                if (!fightCardDic_self.ContainsKey(fightCard.Id)) {
                    CardData _cardData = new CardData(fightCard);
                    if (fightCard.FieldSite == 100 || fightCard.FieldSite == 200) {
                        _cardData.posType = AreaType.Player;
                        PlayerCard_self = _cardData;
                    } else {
                        _cardData.playerType = CombatEum.PlayerType.self;
                        fightCardDic_self.Add(fightCard.Id, _cardData);
                    }
                    return _cardData;
                } else {
                    fightCardDic_self[fightCard.Id].CardDataUpdate(fightCard);
                    return fightCardDic_self[fightCard.Id];
                }
            } else {
                if (!fightCardDic_other.ContainsKey(fightCard.Id)) {
                    CardData _cardData = new CardData(fightCard);
                    if (fightCard.FieldSite == 100 || fightCard.FieldSite == 200) {
                        _cardData.posType = AreaType.Player;
                        PlayerCard_other = _cardData;
                    } else {
                        _cardData.playerType = CombatEum.PlayerType.other;
                        fightCardDic_other.Add(fightCard.Id, _cardData);
                    }
                    return _cardData;
                } else {
                    fightCardDic_other[fightCard.Id].CardDataUpdate(fightCard);
                    return fightCardDic_other[fightCard.Id];
                }
            }
        }

        /// <summary>
        /// Searches that side's dictionary, then that side's player card. A null dictionary returns
        /// null before the player card is checked.
        /// </summary>
        public static CardData GetAllFightCard(CombatEum.PlayerType playerType, string _id) {
            if (playerType == CombatEum.PlayerType.self) {
                if (fightCardDic_self == null) {
                    return null;
                } else if (fightCardDic_self.ContainsKey(_id)) {
                    return fightCardDic_self[_id];
                } else {
                    if (PlayerCard_self != null && _id == PlayerCard_self.ID) {
                        return PlayerCard_self;
                    }
                    return null;
                }
            } else {
                if (fightCardDic_other == null) {
                    return null;
                } else if (fightCardDic_other.ContainsKey(_id)) {
                    return fightCardDic_other[_id];
                } else {
                    if (PlayerCard_other != null && _id == PlayerCard_other.ID) {
                        return PlayerCard_other;
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// 通过卡牌 ID 获取卡牌数据
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public static CardData GetAllFightCard(string _id) {
            // Search order is self dictionary, other dictionary, self player card, other player
            // card, so an ID present on both sides resolves to self.
            if (fightCardDic_self != null && fightCardDic_self.ContainsKey(_id)) {
                return fightCardDic_self[_id];
            } else if (fightCardDic_other != null && fightCardDic_other.ContainsKey(_id)) {
                return fightCardDic_other[_id];
            } else {
                if (PlayerCard_self != null && _id == PlayerCard_self.ID) {
                    return PlayerCard_self;
                } else if (PlayerCard_other != null && _id == PlayerCard_other.ID) {
                    return PlayerCard_other;
                }
            }
            return null;
        }

        /// <summary>
        /// 从 己方 或 对方 战局中 获取 role类型 PlayerCard
        /// </summary>
        /// <param name="_playerType"></param>
        /// <returns></returns>
        public static CardData GetUserCard(CombatEum.PlayerType _playerType) {
            if (_playerType == CombatEum.PlayerType.self) {
                return PlayerCard_self;
            }
            return PlayerCard_other;
        }

        /// <summary>
        /// 获取 指定玩家 玩家卡
        /// </summary>
        /// <returns></returns>
        public static List<CardData> GetPlayerLockyCard(CombatEum.PlayerType _playerType) {
            // Returns null only when the side's dictionary is null; otherwise it returns a list,
            // possibly empty. A card qualifies when its cID equals GameStaticData.LuckyID and
            // either its fightCard.Site is "2" (the area_Hand value) or, failing that, its posType
            // is Hand. Player cards are not in the dictionaries, so they are never returned.
            List<CardData> _cardData = null;
            Dictionary<string, CardData> _fightCardList = null;
            if (_playerType == CombatEum.PlayerType.self) {
                _fightCardList = fightCardDic_self;
            } else {
                _fightCardList = fightCardDic_other;
            }
            if (_fightCardList == null) {
                return _cardData;
            }
            _cardData = new List<CardData>();
            foreach (var item in _fightCardList) {
                if (item.Value != null) {
                    if (item.Value.cID == GameStaticData.LuckyID) {
                        if (item.Value.fightCard != null && item.Value.fightCard.Site == "2") {
                            if (!_cardData.Contains(item.Value)) {
                                _cardData.Add(item.Value);
                            }
                        } else {
                            if (item.Value.posType == AreaType.Hand) { // 卡手牌里的幸运儿 则为幸运儿
                                if (!_cardData.Contains(item.Value)) {
                                    _cardData.Add(item.Value);
                                }
                            }
                        }
                    }
                }
            }
            return _cardData;
        }

        /// <summary>
        /// 设置整副牌 的 技术类别 列表
        /// </summary>
        public static void CardTechInit() {
            #region 己方
            // For each card, counts how often each tech ID appears in its techList, then keeps for
            // each tech the highest count any single card reaches. Example: card A [x, x, y] gives
            // x=2, y=1, card B [x] gives x=1, so the tally is x=2, y=1. Counts are only raised,
            // never summed, so a rerun over the same cards changes nothing; CardTechReset is
            // needed to lower them. Each techList must be non-null.
            foreach (var item in fightCardDic_self) {
                Dictionary<string, int> _fightCardTechList = new Dictionary<string, int>();
                for (int i = 0; i < item.Value.techList.Length; i++) {
                    string _techID = item.Value.techList[i];
                    if (_fightCardTechList.ContainsKey(_techID)) {
                        _fightCardTechList[_techID] = _fightCardTechList[_techID] + 1;
                    } else {
                        _fightCardTechList.Add(_techID, 1);
                    }
                }
                foreach (var data in _fightCardTechList) {
                    if (!cardTechList_self.ContainsKey(data.Key)) {
                        cardTechList_self.Add(data.Key, data.Value);
                    } else if (cardTechList_self[data.Key] < data.Value) {
                        cardTechList_self[data.Key] = data.Value;
                    }
                }
            }
            #endregion
            #region 对方
            // Same per-card count and maximum for the opponent's cards, written into
            // cardTechList_other.
            foreach (var item in fightCardDic_other) {
                Dictionary<string, int> _fightCardTechList = new Dictionary<string, int>();
                for (int i = 0; i < item.Value.techList.Length; i++) {
                    string _techID = item.Value.techList[i];
                    if (_fightCardTechList.ContainsKey(_techID)) {
                        _fightCardTechList[_techID] = _fightCardTechList[_techID] + 1;
                    } else {
                        _fightCardTechList.Add(_techID, 1);
                    }
                }
                foreach (var data in _fightCardTechList) {
                    if (!cardTechList_other.ContainsKey(data.Key)) {
                        cardTechList_other.Add(data.Key, data.Value);
                    } else if (cardTechList_other[data.Key] < data.Value) {
                        cardTechList_other[data.Key] = data.Value;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns the live dictionary, so a caller's changes alter the tallies. A reference taken
        /// before CardTechReset keeps pointing at the old, emptied dictionary.
        /// </summary>
        public static Dictionary<string, int> GetCardTech(CombatEum.PlayerType playerType) {
            if (playerType == CombatEum.PlayerType.self) {
                return  cardTechList_self;
            }
            return cardTechList_other;
        }

        /// <summary>
        /// Clears the dictionaries and then replaces them, so a reference obtained earlier sees an
        /// empty dictionary that receives no later updates.
        /// </summary>
        public static void CardTechReset() {
            cardTechList_self.Clear();
            cardTechList_other.Clear();
            cardTechList_self = new Dictionary<string, int>();
            cardTechList_other = new Dictionary<string, int>();
        }

        /// <summary>
        /// 检测是否包含技术，包含返回技术数量
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="_tech"></param>
        /// <param name="_value"></param>
        /// <returns></returns>
        public static bool TestCardTech(CombatEum.PlayerType playerType, string _tech, out int _value) {
            // _value is 0 whenever false is returned. Example: with a self tally x=2,
            // TestCardTech(self, "x", out v) gives true and v=2, while an unknown tech gives false
            // and v=0.
            _value = 0;
            if (playerType == CombatEum.PlayerType.self) {
                if (cardTechList_self == null) {
                    return false;
                } else if (cardTechList_self.ContainsKey(_tech)) {
                    _value = cardTechList_self[_tech];
                    return true;
                }
            } else {
                if (cardTechList_other == null) {
                    return false;
                } else if (cardTechList_other.ContainsKey(_tech)) {
                    _value = cardTechList_other[_tech];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检测卡牌 指定生效 特效 是否已被激活
        /// </summary>
        /// <param name="_cid"></param>
        /// <param name="_effID"></param>
        /// <returns></returns>
        
        public static bool isEffActivate(string _cid, int _effID) {
            // The result depends only on whether the list stored under _cid contains _effID; an
            // empty dictionary gives false without any lookup. testEffectEvent stores
            // CardEffectShowid numbers here, so _effID is compared against those.
            foreach (var item in activateEffectList) {
                if (activateEffectList.ContainsKey(_cid)) {
                    if (activateEffectList[_cid].Contains(_effID)) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 特效 生效次数(回合)
        /// </summary>
        public static Dictionary<int, int> effRunNum_bout = new Dictionary<int, int>();

        /// <summary>
        /// 特效 生效次数(时机)
        /// </summary>
        public static Dictionary<int, int> effRunNum_time = new Dictionary<int, int>();

        /// <summary>
        /// Counts runs per effect id within a turn, starting at 1 on the first call.
        /// </summary>
        public static void SetRunNum_Bout(int _id) {
            if (!effRunNum_bout.ContainsKey(_id)) {
                effRunNum_bout.Add(_id, 1);
            } else {
                effRunNum_bout[_id]++;
            }
        }

        /// <summary>
        /// Returns false for an id with no recorded run, so SetRunNum_Bout must count an effect
        /// before this can allow it. Example: after two SetRunNum_Bout(5) calls the count is 2, so
        /// CanRun_Bout(5, 3) is true and CanRun_Bout(5, 2) is false.
        /// </summary>
        public static bool CanRun_Bout(int _id, int _num) {
            if (effRunNum_bout.ContainsKey(_id)) {
                if (effRunNum_bout[_id] >= _num) {
                    return false;
                } else {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears every turn count; after this, CanRun_Bout returns false for every id until it is
        /// counted again.
        /// </summary>
        public static void ResetRunNum_Bout() {
            effRunNum_bout.Clear();
        }

        /// <summary>
        /// Counts runs per effect id for the current timing, starting at 1 on the first call.
        /// </summary>
        public static void SetRunNum_Time(int _id) {
            if (!effRunNum_time.ContainsKey(_id)) {
                effRunNum_time.Add(_id, 1);
            } else {
                effRunNum_time[_id]++;
            }
        }

        /// <summary>
        /// Same rule as CanRun_Bout, applied to the per-timing counts: an unseen id gives false.
        /// </summary>
        public static bool CanRun_Time(int _id, int _num) {
            if (effRunNum_time.ContainsKey(_id)) {
                if (effRunNum_time[_id] >= _num) {
                    return false;
                } else {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears every timing count; after this, CanRun_Time returns false for every id until it
        /// is counted again.
        /// </summary>
        public static void ResetRunNum_Time() {
            effRunNum_time.Clear();
        }

        /// <summary>
        /// Drops every subscriber of the three events and gives each timing and area list a new
        /// empty list. The timing lists start as null, so AddEffectEvent can only add to them after
        /// this has run, normally through DataInit.
        /// </summary>
        public static void EventInit() {
            event_WarStageStart = null;
            event_Dead = null;
            event_Kill = null;
            list_ActionStageStartBefore = new List<EffData>();
            list_PlayCard = new List<EffData>();
            list_WarStageStart = new List<EffData>();
            list_WarStage = new List<EffData>();
            list_FightTime = new List<EffData>();
            list_Dead = new List<EffData>();
            list_Kill = new List<EffData>();
            list_ActionStage = new List<EffData>();
            list_Attack = new List<EffData>();
            list_Cemetery = new List<EffData>();
            list_Warp = new List<EffData>();
            list_Fight = new List<EffData>();
            list_Hand = new List<EffData>();
        }

        /// <summary>
        /// One registration made by AddEffectEvent that pairs an effect with its card. The same
        /// object can sit in one timing list, in list_ActionStage and in one area list at once, and
        /// currShowEffList compares these objects by reference.
        /// </summary>
        public class EffData {
            public System.Action<CardEffect> testEvent;
            public int effID;
            public CardEffect cardEffect;
            public CardData cardData;
            public SectorItem_Base sectorItem;
        }

        /// <summary>
        /// 添加特效生效 事件
        /// </summary>
        /// <param name="cardData"></param>
        /// <param name="cardEffect"></param>
        public static void AddEffectEvent(CardData cardData, int _effID, CardEffect cardEffect) {
            // Files a new EffData by timing and, separately, by area. The exact timing checks form
            // one chain, so at most one of those lists receives it; the timing "action_stage" is
            // what fills list_ActionStageStartBefore. A separate substring check also adds it to
            // list_ActionStage: "action_stage_two" goes only there, while "action_stage" goes to
            // both. Area "3", "4", "1" or "2" picks one area list. ActiveTime must be non-null
            // because Contains is called on it.
            EffData _effData = new EffData();
            _effData.effID = _effID;
            _effData.cardEffect = cardEffect;
            _effData.cardData = cardData;
            // 行动阶段开始前
            if (str_ActionStage == cardEffect.ActiveTime) {
                list_ActionStageStartBefore.Add(_effData);
            }
            // 打出卡牌时
            else if (str_PlayCard == cardEffect.ActiveTime) {
                list_PlayCard.Add(_effData);
            }
            // 战争阶段开始时
            else if (str_WarStageStart == cardEffect.ActiveTime) {
                list_WarStageStart.Add(_effData);
            }
            // 战斗时
            else if (str_Fight == cardEffect.ActiveTime) {
                list_FightTime.Add(_effData);
            }
            // 战争阶段时
            else if (str_WarStage == cardEffect.ActiveTime) {
                list_WarStage.Add(_effData);
            }
            // 死亡时
            else if (str_Dead == cardEffect.ActiveTime) {
                list_Dead.Add(_effData);
            }
            // 杀死时
            else if (str_Kill == cardEffect.ActiveTime) {
                list_Kill.Add(_effData);
            }
            // 攻击时
            else if (str_Attack == cardEffect.ActiveTime) {
                list_Attack.Add(_effData);
            }
            // 行动阶段
            if (cardEffect.ActiveTime.Contains(str_ActionStage)) {
                list_ActionStage.Add(_effData);
            }
            // 墓地
            if ("3" == cardEffect.ActiveArea) {
                if (!list_Cemetery.Contains(_effData)) {
                    list_Cemetery.Add(_effData);
                }
            }
            // 以太
            else if ("4" == cardEffect.ActiveArea) {
                if (!list_Warp.Contains(_effData)) {
                    list_Warp.Add(_effData);
                }
            }
            // 战场
            else if ("1" == cardEffect.ActiveArea) {
                if (!list_Fight.Contains(_effData)) {
                    list_Fight.Add(_effData);
                }
            }
            // 手牌
            else if ("2" == cardEffect.ActiveArea) {
                if (!list_Hand.Contains(_effData)) {
                    list_Hand.Add(_effData);
                }
            }
        }

        /// <summary>
        /// 检测对应生效时机
        /// </summary>
        /// <param name="_effTime"></param>
        /// <returns></returns>
        public static bool TestEffectEvent(string _effTime) {
            // Runs one evaluation pass on the list that matches _effTime, then lights the icon of
            // every shown effect and returns true when at least one is shown. A null or empty
            // timing returns false at once. A timing with no list here skips the pass, so the
            // result and icons come from whatever an earlier pass left in currShowEffList.
            if (string.IsNullOrEmpty(_effTime)) { return false; }
            if (str_ActionStage == _effTime) {
                testEffectEvent(list_ActionStageStartBefore);
            }
            else if (str_PlayCard == _effTime) {
                testEffectEvent(list_PlayCard);
            }
            else if (str_WarStageStart == _effTime) {
                testEffectEvent(list_WarStageStart);
            }
            else if (str_WarStage == _effTime) {
                testEffectEvent(list_WarStage);
            }
            else if (str_Fight == _effTime) {
                testEffectEvent(list_FightTime);
            }
            else if (str_Dead == _effTime) {
                testEffectEvent(list_Dead);
            }
            else if (str_Kill == _effTime) {
                testEffectEvent(list_Kill);
            }
            else if (str_Attack == _effTime) {
                testEffectEvent(list_Attack);
            }
            if (currShowEffList == null || currShowEffList.Count == 0) {
                return false;
            }
            for (int i = 0; i < currShowEffList.Count; i++) {
                currShowEffList[i].cardData.ActivateEffectIcon(currShowEffList[i].cardEffect);
            }
            return true;
        }

        /// <summary>
        /// Each pass starts empty: effects shown before are closed and forgotten, and every card's
        /// activation list is emptied while its key stays. Each registration with a non-empty area
        /// and remaining uses for the local player is tested with TestFightActivate_Start when its
        /// card's position agrees with its area. Passing entries store their CardEffectShowid under
        /// the card ID and are queued for display. Cemetery passes are counted per side and
        /// reported through event_effHint_cemetery, which fires even when both counts are 0.
        /// </summary>
        private static void testEffectEvent(List<EffData> effList) {
            int num_self = 0;
            int num_other = 0;
            if (currShowEffList != null) {
                for (int i = 0; i < currShowEffList.Count; i++) {
                    currShowEffList[i].cardData.CloseEffect(currShowEffList[i].cardEffect);
                }
                currShowEffList.Clear();
            }
            foreach (var item in activateEffectList) {
                item.Value.Clear();
            }
            if (effList == null) {
                return;
            }
            for (int i = 0; i < effList.Count; i++) {
                List<EffectTargetData> _targetData = new List<EffectTargetData>();
                EffData _effData = effList[i];
                if (string.IsNullOrEmpty(_effData.cardEffect.ActiveArea)) {
                    continue;
                }
                if (!CanUserEff(GameStaticData.PlayerID, _effData.cardData.ID, _effData.cardEffect.Id)) {
                    continue;
                }
                if (_effData.cardData.posType == AreaType.Fight && _effData.cardEffect.ActiveArea == "1") {   // 战场
                    if (_effData.cardData.TestFightActivate_Start(_effData.effID, out _targetData)) {
                        if (!activateEffectList.ContainsKey(_effData.cardData.ID)) {
                            activateEffectList.Add(_effData.cardData.ID, new List<int>());
                            // int.Parse requires CardEffectShowid to be numeric; a null or
                            // non-numeric value throws and ends the pass.
                            activateEffectList[_effData.cardData.ID].Add(int.Parse(_effData.cardEffect.CardEffectShowid));
                        } else {
                            activateEffectList[_effData.cardData.ID].Add(int.Parse(_effData.cardEffect.CardEffectShowid));
                        }
                        if (!currShowEffList.Contains(_effData)) {
                            currShowEffList.Add(_effData);
                        }
                    }
                }
                if (_effData.cardData.posType == AreaType.Hand && _effData.cardEffect.ActiveArea == "2") {    // 手牌
                    if (_effData.cardData.TestFightActivate_Start(_effData.effID, out _targetData)) {
                        if (!activateEffectList.ContainsKey(_effData.cardData.ID)) {
                            activateEffectList.Add(_effData.cardData.ID, new List<int>());
                            activateEffectList[_effData.cardData.ID].Add(int.Parse(_effData.cardEffect.CardEffectShowid));
                        } else {
                            activateEffectList[_effData.cardData.ID].Add(int.Parse(_effData.cardEffect.CardEffectShowid));
                        }
                        if (!currShowEffList.Contains(_effData)) {
                            currShowEffList.Add(_effData);
                        }
                    }
                } else if (_effData.cardData.posType == AreaType.Cemetery && _effData.cardEffect.ActiveArea == "3") {    // 墓地
                    if (_effData.cardData.TestFightActivate_Start(_effData.effID, out _targetData)) {
                        // Any playerType other than self counts toward num_other.
                        if (_effData.cardData.playerType == CombatEum.PlayerType.self) {
                            num_self++;
                        } else {
                            num_other++;
                        }
                        if (!activateEffectList.ContainsKey(_effData.cardData.ID)) {
                            activateEffectList.Add(_effData.cardData.ID, new List<int>());
                            activateEffectList[_effData.cardData.ID].Add(int.Parse(_effData.cardEffect.CardEffectShowid));
                        } else {
                            activateEffectList[_effData.cardData.ID].Add(int.Parse(_effData.cardEffect.CardEffectShowid));
                        }
                        if (!currShowEffList.Contains(_effData)) {
                            currShowEffList.Add(_effData);
                        }
                    }
                } else {
                    _effData.cardData.CloseEffect(_effData.cardEffect);
                }
            }
            if (event_effHint_cemetery != null) {
                event_effHint_cemetery(num_self, num_other);
            }
        }

        /// <summary>
        /// Runs testEffect_area over the cemetery, warp, field and hand lists in that order. It
        /// neither closes nor clears earlier entries, so its results add to what currShowEffList
        /// already holds.
        /// </summary>
        private static void testEffectEvent_area(string _effTime) {
            testEffect_area(_effTime, list_Cemetery);
            testEffect_area(_effTime, list_Warp);
            testEffect_area(_effTime, list_Fight);
            testEffect_area(_effTime, list_Hand);
        }

        /// <summary>
        /// Queues an entry only when its card is in the cemetery, whichever list the entry came
        /// from. An entry with no ActiveTime is queued for any timing, and one with a timing only
        /// when it equals _effTime exactly. No usage-count or activation test is made, and an entry
        /// already queued is not added again.
        /// </summary>
        private static void testEffect_area(string _effTime, List<EffData> _list) {
            for (int i = 0; i < _list.Count; i++) {
                if (_list[i].cardData.posType == AreaType.Cemetery) {
                    if (!string.IsNullOrEmpty(_list[i].cardEffect.ActiveTime)) {
                        if (_effTime == _list[i].cardEffect.ActiveTime) {
                            if (!currShowEffList.Contains(_list[i])) {
                                currShowEffList.Add(_list[i]);
                            }
                        }
                    } else {
                        if (!currShowEffList.Contains(_list[i])) {
                            currShowEffList.Add(_list[i]);
                        }
                    }
                }
            }
        }
    }
}
