/*
 * Runs a scripted tutorial battle. On init it builds the hand, board and desktop managers, loads
 * the NoviceData step list for the current novice level and starts it with NextNovice(-1).
 * NextNovice advances noviceIndex, reads the next step and switches on its EventType code. Each
 * step either finishes at once (isNextNovice, then one NextNoviceManage), schedules the next step
 * after a delay, or waits for a card, window or click callback that calls NextNoviceManage, which
 * closes the guide window and re-enters NextNovice. After step 3002 sets
 * FightStaticData.NovivePlayerAttack, NextNovice alternates player and AI attacks until both sides
 * are tired; when steps run out, NextNoviceLevel moves on a level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using Random = UnityEngine.Random;
using Lorlania;

namespace GalneDor
{
    /// <summary>
    /// A view whose lifecycle comes from AView: OnInit builds the scene and starts the guide, and
    /// OnDestroy tears it down. Most state lives in instance fields, plus the static Self and the
    /// static FightStaticData and NoviceDataManage stores.
    /// </summary>
    public class CombatManage_Novice : BrinoVex.AView
    {
        #region 变量初始化
        /// <summary>
        /// Set in OnInit and cleared in OnDestroy. CloseNoviceWin, step 9944 and the NoviceFight
        /// attack callback reach the live instance through it, so only one instance should be
        /// active at a time.
        /// </summary>
        public static CombatManage_Novice Self;
        //
        public static bool isDrag;             //是否是拖拽
        public static bool isScroll;           //是否是鼠标左键按住滑动
        //
        public static int currBoutNum;         //当前大回合数
        /// <summary>
        /// Owner id handed to SetOperateType when the AI side takes a stage. SetOperateType
        /// compares it with GameStaticData.PlayerID, so any value that differs from the player's id
        /// sends the stage to the other side.
        /// </summary>
        public string noviceUserName = "novict007";
        // 数据
        private int countDownType = -1;     //倒计时类型  0 : 操作倒计时  1 : 备用倒计时
        /// <summary>
        /// Colour for the player's main countdown. The next field is for the player's spare
        /// countdown.
        /// </summary>
        private Color color_countDown_0 = Color.blue;
        private Color color_countDown_1 = new Color(0, 0.2f, 1);
        /// <summary>
        /// Colours for the other side's main and spare countdown. PlayCountDownAnim uses them only
        /// when no Tech or HandCard window is showing.
        /// </summary>
        private Color color_countDown_00 = Color.red;
        private Color color_countDown_01 = new Color(1, 0.2f, 0);

        // Scene 3D
        public Transform canvas_3D;

        /// <summary>
        /// Parent for the hand managers, the guide window, hint prefabs, tooltips and most panels.
        /// Several steps place new objects at sibling index childCount - 2 of this transform.
        /// </summary>
        public Transform canvas_UI;         // UI界面 
        /// <summary>
        /// Separate parent used for the exit dialog and the step 1036 game-over panel.
        /// </summary>
        public Transform canvas_UI_Win;

        /// <summary>
        /// Canvas taken from canvas_3D in OnInit. Its worldCamera is the camera that
        /// GetRendertexture, SetCameraRenderTexture and ReleaseTemporary redirect.
        /// </summary>
        private Canvas canvas3D;
        /// <summary>
        /// Canvas taken from canvas_UI in OnInit. World2UI maps world positions into its rect,
        /// which places card tooltips.
        /// </summary>
        private Canvas canvasUI;
        private Transform mainCamera;
        /// <summary>
        /// Animator on the main camera. PlayAnim_Camera sets its bool parameters, one per
        /// NoviceCamAnimName value.
        /// </summary>
        private Animator anim_mainCamera;

        private Transform SelectCamera;

        /// <summary>
        /// Looked up lazily from tran_boutMesh the first time SetActionMesh runs.
        /// </summary>
        private Animator boutMeshAnim;
        private Transform tran_boutMesh;
        private Transform tran_mesh_self;
        private Transform tran_mesh_other;

        /// <summary>
        /// Deck animators played by PlayCardGourdAnim: CardDeck1 for the player, CardDeck2 for the
        /// other side.
        /// </summary>
        private Transform CardDeck1;//回合开始卡牌区遮挡、抽屉等效果1
        private Transform CardDeck2;//回合开始卡牌区遮挡、抽屉等效果2

        /// <summary>
        /// Graveyard markers. EffectHintShow toggles child index 1 of each according to the counts
        /// raised by the FightStaticData cemetery event.
        /// </summary>
        private Transform tran_mubei_self;
        private Transform tran_mubei_other;
        /// <summary>
        /// Shown or hidden as a whole by SetBtnShow. OnInit hides it.
        /// </summary>
        private Transform tran_panelBtnList;
        public Transform tran_btn_exit;
        /// <summary>
        /// The end-turn object. It supplies the animator for the PlayTurnend methods and the world
        /// position that GetExchangeBtnPos converts to UI space.
        /// </summary>
        private Transform tran_turnend;//结束行动
        /// <summary>
        /// Particle effect whose visibility and alpha TurnendEffShow sets. It needs at least two
        /// children, and child 0 must carry a ParticleSystem.
        /// </summary>
        private Transform tran_turnend_eff;

        /// <summary>
        /// Countdown object. Its renderer material is cached in mat_countDown, and it is shown
        /// while a countdown runs.
        /// </summary>
        private Transform tran_countDown;//倒计时物体
        /// <summary>
        /// Text is looked up lazily by SetRoomID.
        /// </summary>
        private Transform tran_text_roomid;
        private Transform tran_btn_log;
        public Transform tran_btn_changescale;//改变大小
        private Transform img_back_eff;

        // panle
        public Transform tran_panlebtn;
        /// <summary>
        /// Its click handler in OnInit opens the exit dialog.
        /// </summary>
        public Transform tran_btn_btnList;
        /// <summary>
        /// Both buttons are hidden in OnInit and nothing else in this class shows them.
        /// </summary>
        private Transform tran_btn_lianjie;
        private Transform tran_btn_duankai;

        /// <summary>
        /// Material instance from the countdown renderer, cached on first use. _MainColor carries
        /// the side and type colour; _TurnTime carries the remaining fraction, from 1 down to 0.
        /// </summary>
        private Material mat_countDown;
        private Text text_roomid;           //房间号

        /// <summary>
        /// Kept so that when the main countdown ends, the spare countdown can start from its
        /// SpareDuration.
        /// </summary>
        private Lorlania.CountDown currCountDown;

        #region  管理类对象
        /// <summary>
        /// Both hand managers come from the same HandCardManage prefab in OnInit. Their names get
        /// "_self" or "_other" appended so the two can be told apart. Reset destroys both.
        /// </summary>
        public HandCardManage handCardManage_self;             //玩家手牌管理

        public HandCardManage handCardManage_other;          //AI玩家手牌管理
        //Combat
        public CombatDataManage combatDataManage;          //Combat数据管理
        public CombatCardInfo combatCardInfo;              //卡牌详解
        public CombatDesktop combatDesktop;                //桌面管理
        #region UI界面
        /// <summary>
        /// Each panel field holds the live instance while it is open. CloseWinList closes and nulls
        /// them, except the tech panel while isNoviceTech is set. Reset destroys and nulls all of
        /// them.
        /// </summary>
        public Panle_HandCard panle_HandCard;               //抽卡选择
        public Panle_SelectTech panle_SelectTech;           //选择科技界面
        public Panle_SelectCard_Alone panle_SelectCard_Alone;                     //选择单卡
        public Panle_SelectCard_Multi panle_SelectCard_Multi;                     //选择多卡
        public Panle_SelectCardFromFight panle_SelectCardFromFight;
        public Panle_SelectCardToFight panle_SelectCardToFight;

        #endregion
        #endregion
        //ui
        public CombatEum.ShowWinType showWinType = CombatEum.ShowWinType.Null;  //当前显示窗口类型
        /// <summary>
        /// Cleared by CloseWinList.
        /// </summary>
        public BrinoVex.AView currShowWin;                          //当前显示的窗口
        // 3D 界面
        public Transform FightDebug_panle_getLuckyCard;     //获得幸运卡调试界面
        public Transform FightDebug_panle_createCard;     //创建随机卡调试界面
        public Transform FightDebug_panle_takeCard;     //抽卡界面

        #region 界面物体
        private Image img_panle;
        private Image img_btnList;
        private Button btn_btnList;
        /// <summary>
        /// The only writers are BtnShowSet and the button handler. SetBtnListShowImg turns it into
        /// a sprite choice.
        /// </summary>
        private bool btnListShow = false;

        /// <summary>
        /// Created lazily by OpenNoviceWin and reused by every later step until CloseNoviceWin
        /// destroys and nulls it. Many steps call its methods right after OpenNoviceWin.
        /// </summary>
        public NoviceWin currNoviceWin;                //当前引导窗口
        /// <summary>
        /// Created by step 1019 and destroyed and nulled by steps 3001 and 3002. SetMeshBack
        /// forwards to it only while it exists.
        /// </summary>
        public NoviceWin_Schedule noviceWin_Schedule;  //新手引导进度显示
        /// <summary>
        /// Set by step 1006 before the tech panel opens, so CloseWinList, which OpenUpgradeTech
        /// calls first, keeps that panel. CloseUpgradeTech clears it.
        /// </summary>
        public bool isNoviceTech;
        #endregion

        public NoviceExces noviceExces;         //新手通关界面
        /// <summary>
        /// Replaced on every step 2001. The old reference is simply dropped.
        /// </summary>
        public NoviceWin_Full noviceExces_Full;
        /// <summary>
        /// Holds the prefab for the phone-only hint windows. Each such step nulls it before the
        /// null check, so the prefab for that step is loaded every time.
        /// </summary>
        private GameObject obj_tishi_hand;      //引导手对象
        /// <summary>
        /// Prefab for the finger-pointing effect, loaded once and then reused by steps 1003, 1007
        /// and 1008.
        /// </summary>
        private GameObject obj_tishi_call;      //引导对象手指指向对象
        /// <summary>
        /// Prefab cache for InsObj_gognji. It is loaded once and instantiated for each attack-route
        /// hint.
        /// </summary>
        private GameObject obj_tishi_gongji;    //攻击引导对象连接路线
        /// <summary>
        /// Instance of the target-slot marker created by step 1005. It is destroyed when a new 1005
        /// step starts, when the attack succeeds, and in NoviceFight.
        /// </summary>
        private GameObject obg_tishi_FightSite;
        /// <summary>
        /// Shown and hidden together with the drag in step 1005. It is destroyed on a successful
        /// attack and in NoviceFight.
        /// </summary>
        private GameObject obj_tishi_shouzhi_target;   //攻击引导对象手指指向对象
        /// <summary>
        /// Attack-route instance returned by InsObj_gognji. It is destroyed at the start of each
        /// player 1005 step, on success, and at the start of NoviceFight.
        /// </summary>
        private GameObject obj_tishi_gongjiLink;  //攻击引导连接路线
        /// <summary>
        /// Prefab cache for InsObj_shouzhi.
        /// </summary>
        private GameObject obj_tishi_shouzhi;

        #region 界面

        /// <summary>
        /// Step 1036 destroys any previous panel before it creates a new one on canvas_UI_Win.
        /// </summary>
        public Panle_GameOver panle_GameOver;
        #endregion

        /// <summary>
        /// Created lazily by aaa and reused by every later call.
        /// </summary>
        private NoviceWin_Tip noviceWin_Tip;
        /// <summary>
        /// Counter used by aaa, kept in the range 1 to 4 once aaa has run.
        /// </summary>
        private int _value = 0;
        /// <summary>
        /// Cycles _value through 1, 2, 3, 4, 1 and so on: after 4 it goes to 5, which is folded
        /// back to 1. Each call shows the tooltip with that number as both text and type, at size
        /// 400, and replays its animation.
        /// </summary>
        public void aaa()
        {
            if (noviceWin_Tip == null)
            {
                noviceWin_Tip = NoviceWin_Tip.Init(canvas_UI);
            }
            _value++;
            if (_value > 4)
            {
                _value = 1;
            }
            noviceWin_Tip.SetData(_value.ToString(), Vector3.one * 400, _value);
            noviceWin_Tip.PlayAnim();
        }

        #region  界面

        /// <summary>
        /// Created once by OpenLoadWin and moved to the last sibling so it draws above the rest of
        /// canvas_UI.
        /// </summary>
        public Panle_NetHint panle_NetHint = null;        //网络卡顿时显示提示界面
        #endregion

        /// <summary>
        /// A null check is needed because the transform is not always assigned.
        /// </summary>
        public void SetBtnShow(bool _isShow)
        {
            if (tran_panelBtnList != null)
            {
                tran_panelBtnList.gameObject.SetActive(_isShow);
            }
        }

        #endregion

        #region  新手引导数据
        //方法说明  告诉AI攻击哪个位置的对方卡牌
        //规则  对方召唤单位优先  上面的兵种优先  左侧的兵种优先
        public string[] aiFightList = new string[]{"5_1",//远程单位    //AI的5攻击你的1（ 右下方冲锋 ）
                                                    "2_5",//中排    // 当前AI位置的编号:攻击目标
                                                    "3_3",//辎重兵

                                                    "6_5",//召唤物
                                                    "1_5"};//战士


        /// <summary>
        /// Filled by GetNoviceDataList from NoviceDataManage for the current level. NoviceInit sets
        /// it back to null, and GetNoviceData then returns null, which ends the level in
        /// NextNovice.
        /// </summary>
        public List<NoviceData> noviceList = null;
        /// <summary>
        /// The step NextNovice is currently running. Callbacks created inside a step capture this
        /// field, not a copy, so they read whichever step is current when they fire.
        /// </summary>
        public NoviceData currNoviceData = null;
        /// <summary>
        /// Index of the last started step. -1 means none has run yet. Callbacks pass this value
        /// back to NextNovice, which starts step noviceIndex + 1, so step 0 is the first to run.
        /// </summary>
        public int noviceIndex = -1;

        //说明文本
        public List<GameObject> novice_PlayerSiteEffList = new List<GameObject>();      //新手玩家可操作位置的效果
        public string noviceHint_call = "将他释放在场上高亮的格子上。";
        public string noviceHint_promote = "请将荣耀军卫士拖拽到亚伦铁卫上。";
        /// <summary>
        /// Text shown on the chapter screen that NextNoviceLevel opens when more levels remain.
        /// </summary>
        public string excesStr = "现在，我们进入教程的第二章。\n在本章的教程中。我们将会逐步了解更多王座的操作机制和玩法。";

        #region _SetCard
        /// <summary>
        /// Copies of the FightCards in each hand. AddPlayerHandList adds them (deduplicated by Id),
        /// and RemovePlayerHandList removes them (by reference). ShowHandListUpdate receives the
        /// player's list to redraw the hand.
        /// </summary>
        public List<Lorlania.FightCard> playerHandList_self = new List<FightCard>();              //玩家手牌列表
        public List<Lorlania.FightCard> playerHandList_other = new List<FightCard>();             //AI玩家手牌列表
        #endregion

        #region 按钮置灰
        /// <summary>
        /// Marker placed on the slot the player must use. Steps 1003 and 1007 recreate it; it is
        /// destroyed on a successful summon, by step 1005, and in NoviceFight.
        /// </summary>
        public Novice_FightSite novice_FightSite;       //攻击引导格子
        /// <summary>
        /// GameObjects listed as attack-range markers. Several paths destroy every entry and then
        /// either clear the list or replace it.
        /// </summary>
        public List<GameObject> novice_FightSite_List;  //攻击引导范围格子

        /// <summary>
        /// Destroyed by CloseNoviceWin whenever it is set.
        /// </summary>
        public GameObject objectRawImage;

        /// <summary>
        /// Steps 1027 and 1038 destroy any old instance before creating a new one.
        /// </summary>
        public NoviceWin_InfoM noviceWin_InfoM;     // 末技介绍

        private bool isInintHand_self = true;       //是否初始手牌  自己
        private bool isInintHand_other = true;      //是否初始手牌  代表AI

        private List<GameObject> list = new List<GameObject>();

        #endregion

        #endregion

        /// <summary>
        /// Scene instance of the position-tip prefab, built lazily by SetPosTip. It has "_self" and
        /// "_other" groups, each holding fx_tishi_&lt;pos&gt; children. Step 1036 destroys it and
        /// nulls it, and the next SetPosTip builds a new one.
        /// </summary>
        private GameObject obj_insEff;
        /// <summary>
        /// The position-tip prefab. Step 1036 nulls it so the next SetPosTip reloads it.
        /// </summary>
        private GameObject _obj_eff;

        protected override void OnInit(object data)
        {
            // Self is set right after the base init so that objects created below, and callbacks
            // from them, can reach this instance.
            base.OnInit(data);
            Self = this;
            // These GetComponent calls need canvas_3D and canvas_UI to be assigned before OnInit
            // runs.
            canvas3D = canvas_3D.GetComponent<Canvas>();
            canvasUI = canvas_UI.GetComponent<Canvas>();
            tran_btn_changescale.gameObject.SetActive(false);

            Debug.Log(" ---------------------- ==============  mainCamera  = " + mainCamera);

            CardDataTool.SetCameraView(mainCamera);

            combatCardInfo = CombatCardInfo.Init(canvas_UI, this);
            combatDataManage = CombatDataManage.Init(canvas_3D, this);
            combatDesktop = CombatDesktop.Init(canvas_3D, this);
            anim_mainCamera = mainCamera.GetComponent<Animator>();


            // One prefab serves both hand managers. The other side's manager is created first, so
            // the player's manager lies above it in canvas_UI.
            var prefab = ResMgr.Ins.Load<GameObject>("combat.ab", "HandCardManage.prefab");
            handCardManage_other = BrinoVex.ViewFactory.Create<HandCardManage>(prefab, canvas_UI, this);
            handCardManage_other.gameObject.name = handCardManage_other.gameObject.name + "_other";
            handCardManage_self = BrinoVex.ViewFactory.Create<HandCardManage>(prefab, canvas_UI, this);
            handCardManage_self.gameObject.name = handCardManage_self.gameObject.name + "_self";

            this.combatCardInfo = CombatCardInfo.Init(this.canvas_UI, this);

            // Each hand manager is bound to its side's FightUser from FightStaticData and given a
            // display name.
            this.handCardManage_self.SetPlayerData(CombatEum.PlayerType.self, FightStaticData.GetFightUser(CombatEum.PlayerType.self));
            this.handCardManage_other.SetPlayerData(CombatEum.PlayerType.other, FightStaticData.GetFightUser(CombatEum.PlayerType.other));
            this.handCardManage_self.SetUserName(GameStaticData.PlayerName);
            this.handCardManage_other.SetUserName("邪恶的Boss_LC");
            // Unsubscribed again in OnDestroy, so the static event does not keep calling into a
            // destroyed view.
            FightStaticData.event_effHint_cemetery += this.EffectHintShow;


            tran_btn_lianjie.gameObject.SetActive(false);
            tran_btn_duankai.gameObject.SetActive(false);
            BtnShowSet(false);

            // Opens the exit dialog on canvas_UI_Win. The dialog's first callback restores the
            // button sprite through BtnShowSet(false).
            tran_btn_btnList.GetComponent<Button>().onClick.AddListener(() =>
            {
                Debug.Log(" -------------- 99999999999999 ------------ ");
                btnListShow = true;
                BtnShowSet(btnListShow);
                Panel_ExitGame _exitGame = Panel_ExitGame.Init(this.canvas_UI_Win, null);
                _exitGame.SetEvent(() => { BtnShowSet(false); }, null);
                _exitGame.SetBtnStr("结束引导");
            });

            // Type -1 leaves both effect children hidden and the whole effect inactive.
            TurnendEffShow(false, -1);
            tran_btn_log.gameObject.SetActive(false);

            FightDebug.Log(" ---- ********** ---------- " + GameStaticData.PlayerID);
            // NoviceInit and ResetNovice clear the step state and make the player both first mover
            // and operating side before the level's step list is loaded.
            NoviceInit();
            ResetNovice();

            // GetNoviceDataList loads the current level's steps and resets noviceIndex to -1.
            // NextNovice(-1) therefore starts step 0, and it runs synchronously before the hand
            // setup below.
            GetNoviceDataList();
            SetBtnShow(false);
            NextNovice(noviceIndex);
            // Sets the shown hands of the two desktop player areas by id. These calls run after
            // the first step has already started.
            combatDesktop.playerManage_self.SetShow_Hand("100073");
            combatDesktop.playerManage_other.SetShow_Hand("999997");



            // Starts with the player's hand list closed and both hands' show lists inactive.
            handCardManage_self.HandListAnim(false, false, null);
            handCardManage_self.SetShowListActive(false);

            handCardManage_other.SetShowListActive(false);


            // Loads the sprites for the settings button and its panel background.
            BtnListInit();

            // On the phone layout, multi-touch is turned off and up to four camera components are
            // destroyed if present: screen fade, vignette and chromatic aberration, bloom, and the
            // outline post effect.
            if (GameStaticData.configvo.isPhoneShow)
            {
                Input.multiTouchEnabled = false;
                OVRScreenFade _screenFade = mainCamera.GetComponent<OVRScreenFade>();
                if (_screenFade != null)
                {
                    UnityEngine.Object.Destroy(_screenFade);
                }
                var _vignette = mainCamera.GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>();
                if (_vignette != null)
                {
                    UnityEngine.Object.Destroy(_vignette);
                }
                var _bloom = mainCamera.GetComponent<UnityStandardAssets.ImageEffects.BloomAndFlares>();
                if (_bloom != null)
                {
                    UnityEngine.Object.Destroy(_bloom);
                }
                OutlinePostEffectCmdBuffer _outline = mainCamera.GetComponent<OutlinePostEffectCmdBuffer>();
                if (_outline != null)
                {
                    UnityEngine.Object.Destroy(_outline);
                }
            }
        }

        protected override void OnDestroy()
        {
            // Cleared first so callbacks that fire during teardown do not reach this view through
            // Self.
            Self = null;
            FightStaticData.event_effHint_cemetery -= this.EffectHintShow;
            // Reset destroys the managers and panels, and ClearMessage then drops pending messages
            // on the FightNetController singleton.
            Reset();
            BrinoVex.ASingleton<FightNetController>.Ins.ClearMessage();
            base.OnDestroy();
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // FightStaticData is reset before the views are destroyed. Each panel is destroyed
            // only if it is open, then every reference is nulled and the step state is cleared, so
            // the class holds no destroyed objects afterwards.
            FightStaticData.Reset();
            handCardManage_self.Destroy();
            handCardManage_other.Destroy();
            combatDataManage.Destroy();
            combatCardInfo.Destroy();
            if (panle_HandCard != null)
            {
                panle_HandCard.Destroy();
            }
            if (panle_SelectTech != null)
            {
                panle_SelectTech.Destroy();
            }
            if (panle_SelectCard_Alone != null)
            {
                panle_SelectCard_Alone.Destroy();
            }
            if (panle_SelectCard_Multi != null)
            {
                panle_SelectCard_Multi.Destroy();
            }
            if (panle_SelectCardFromFight != null)
            {
                panle_SelectCardFromFight.Destroy();
            }
            if (panle_SelectCardToFight != null)
            {
                panle_SelectCardToFight.Destroy();
            }
            canvas3D = null;
            canvasUI = null;
            handCardManage_self = null;
            handCardManage_other = null;
            combatDataManage = null;
            combatCardInfo = null;
            panle_HandCard = null;
            panle_SelectTech = null;
            panle_SelectCard_Alone = null;
            panle_SelectCard_Multi = null;
            panle_SelectCardFromFight = null;
            panle_SelectCardToFight = null;
            NoviceInit();
        }

        /// <summary>
        /// 重置新手先手
        /// </summary>
        public void ResetNovice()
        {
            // Makes the player both first mover and current operating side, then clears the step
            // state.
            FightStaticData.senteType = CombatEum.PlayerType.self;
            FightStaticData.operateType = CombatEum.PlayerType.self;
            NoviceInit();
        }

        private void SetRoomID(string _id)
        {
            // The Text component is looked up once, the first time a room id is set.
            if (text_roomid == null)
            {
                text_roomid = this.tran_text_roomid.GetComponent<Text>();
            }
            text_roomid.text = _id;
        }

        #region 左侧按钮列表管理

        /// <summary>
        /// 按钮列表初始化
        /// </summary>
        public void BtnListInit()
        {
            // Disables the panel background image and caches the image and button components used
            // by SetBtnListShowImg.
            tran_panlebtn.GetComponent<Image>().enabled = false;
            this.img_panle = tran_panlebtn.GetComponent<Image>();
            this.img_btnList = tran_btn_btnList.GetComponent<Image>();
            this.btn_btnList = tran_btn_btnList.GetComponent<Button>();

            this.img_btnList.sprite = ResMgr.Ins.Load<Sprite>("combat/art/win.ab", "btn_gamesetting_hover.png");
            this.img_panle.sprite = ResMgr.Ins.Load<Sprite>("combat/art/win.ab", "bgd_gamesetting_background.png");
        }

        /// <summary>
        /// 按钮状态
        /// </summary>
        /// <param name="_show"></param>
        public void BtnShowSet(bool _show)
        {
            // Keeps btnListShow and the button sprite in step.
            btnListShow = _show;
            SetBtnListShowImg(this.btnListShow);
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="_showState"></param>
        public void SetBtnListShowImg(bool _showState)
        {
            // Does nothing until BtnListInit has cached the image. True selects
            // btn_gamesetting_default and false selects btn_gamesetting_hover. Both come from the
            // same bundle and are loaded on every call.
            if (img_btnList == null)
            {
                return;
            }

            string _imgName = "btn_gamesetting_default.png";
            if (!_showState)
            {
                _imgName = "btn_gamesetting_hover.png";
            }

            Sprite _img = ResMgr.Ins.Load<Sprite>("combat/art/win.ab", _imgName);
            img_btnList.sprite = _img;
        }
        #endregion


        #region 按钮管理
        /// <summary>
        /// 激活选卡摄像机
        /// </summary>
        /// <param name="_isActivat"></param>
        public void ActivateSelectCamera(bool _isActivat)
        {
        }

        /// <summary>
        /// 修改卡牌对象的层
        /// </summary>
        /// <param name="_layer"></param>
        /// <param name="_tran"></param>
        public void SetCardLayer(int _layer, Transform _tran)
        {
            // A null transform is ignored. Only the object's own layer changes; its children keep
            // theirs.
            if (_tran == null)
            {
                return;
            }
            _tran.gameObject.layer = _layer;
        }

        #endregion

        /// <summary>
        /// Forwards to the progress window only while step 1019's window exists.
        /// </summary>
        public void SetMeshBack(bool _isShow)
        {
            if (this.noviceWin_Schedule != null)
            {
                this.noviceWin_Schedule.SetMeshBack(_isShow);
            }
        }

        /// <summary>
        /// 获取HandManage
        /// </summary>
        /// <param name="playerType"></param>
        /// <returns></returns>
        public HandCardManage GetHandManage(CombatEum.PlayerType playerType)
        {
            // Any value other than self, NULL included, returns the other side's manager.
            if (playerType == CombatEum.PlayerType.self)
            {
                return handCardManage_self;
            }
            else
            {
                return handCardManage_other;
            }
        }


        /// <summary>
        /// 打开加载窗口
        /// </summary>
        public void OpenLoadWin()
        {
            FightDebug.Log(" *-*-*--*   打开加载窗口  -- OpenLoadWin ======== panle_NetHint = " + panle_NetHint);
            // Creates the hint panel only once. A second call while the field is set only logs.
            if (panle_NetHint == null)
            {
                panle_NetHint = Panle_NetHint.Init(canvas_UI);
                panle_NetHint.transform.SetAsLastSibling();
            }
            else
            {
                FightDebug.Log(" *-*-*--*   打开加载窗口  = " + panle_NetHint);
            }
        }

        /// <summary>
        /// 关闭加载窗口
        /// </summary>
        public void CloseLoadWin()
        {
            if (panle_NetHint != null)
            {
                panle_NetHint.Destroy();
            }
        }

        /// <summary>
        /// 引导数据初始化
        /// </summary>
        public void NoviceInit()
        {
            // Clears the step list, current step and index. GetData then returns null until
            // GetNoviceDataList runs again.
            noviceList = null;
            noviceIndex = -1;
            currNoviceData = null;
        }


        /// <summary>
        /// 下一个引导关
        /// </summary>
        public void NextNoviceLevel()
        {
            // The level being finished is reported before the counter moves on. Example: finishing
            // level 2 of 3 sends "2", stores 3, and since 3 is not above 3 the chapter screen
            // opens. Finishing level 3 of 3 stores 4 and goes to the main scene with fightType 0.
            NoviceDataManage.SendNoviceStep((NoviceDataManage.noviceLevel).ToString());
            NoviceDataManage.noviceLevel++;
            NoviceDataManage.SetNoviceLevel(NoviceDataManage.noviceLevel);


            Transform _parent = this.transform.parent;
            if (NoviceDataManage.noviceLevel > NoviceDataManage.GetNoviceLevelNum())
            {
                FightStaticData.fightType = 0;
                FightStaticData.ToMainScene();
            }
            else
            {
                // The chapter screen is parented to this view's parent, so it outlives this view.
                // Its click reloads the fight scene there, and Destroy is given as its second
                // callback.
                NoviceExces _exces = NoviceExces.Init(_parent);
                _exces.PlayAnim();
                _exces.SetInfo(excesStr);
                _exces.SetClickEvent(() =>
                {
                    FightStaticData.ToFightScene(_parent);
                }, Destroy);
            }
        }
        /// <summary>
        /// 获取当前引导关数据
        /// </summary>
        public void GetNoviceDataList()
        {
            // NoviceInit runs first, so noviceIndex is back at -1 and the first NextNovice call
            // runs step 0.
            FightDebug.Log(" */ /*/*** --------- NoviceDataManage.noviceLevel = " + NoviceDataManage.noviceLevel);
            NoviceInit();
            noviceList = NoviceDataManage.GetNoviceDataFromLevel(NoviceDataManage.noviceLevel);
        }

        public void InitHand()
        {
            // The prompt's click advances to the next step.
            NoviceHand.Init(canvas_UI).SetClickEvent(() =>
            {
                NextNovice(noviceIndex);
            });
        }


        /// <summary>
        /// 获取指定指引数据
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        public NoviceData GetNoviceData(int _index)
        {
            // Returns null for a missing list or for an index at or past the end. NextNovice
            // treats null as the end of the level.
            if (noviceList == null)
            {
                return null;
            }
            if (_index >= noviceList.Count)
            {
                return null;
            }
            return noviceList[_index];
        }

        /// <summary>
        /// 打开引导界面
        /// </summary>
        /// <param name="_noviceData"></param>
        public void OpenNoviceWin(NoviceData _noviceData)
        {
            // Both hand managers are reparented first, which undoes any SetDargParent that moved
            // dragged cards under an earlier guide window.
            handCardManage_self.ResetParent(); //父物体
            handCardManage_other.ResetParent();
            if (currNoviceWin == null)
            {
                // The window is reused while it exists; only the step data is replaced.
                currNoviceWin = NoviceWin.Init(canvas_UI, this);
            }
            // 设置新手数据
            currNoviceWin.SetNoviceData(_noviceData, noviceIndex, NextNovice, 0);
            // Places the window just below the last child of canvas_UI. Example: with 10 children
            // it gets index 8, so the topmost child stays above it.
            currNoviceWin.transform.SetSiblingIndex(currNoviceWin.transform.parent.childCount - 2);
        }

        public void CloseNoviceWin()
        {
            // Tears down the window, the raw image, card info and board effects, then starts the
            // next step. This method is the completion callback that NextNoviceManage hands to the
            // closing animation.
            currNoviceWin?.Destroy();

            if (Self.objectRawImage != null)
            {
                GameObject.Destroy(Self.objectRawImage.gameObject);
            }
            CloseCardInfo();

            combatDataManage.CloseEff();
            currNoviceWin = null;
            NextNovice(noviceIndex);
        }

        /// <summary>
        /// 延时执行下一个引导
        /// </summary>
        /// <param name="_time"></param>
        public void NextNovice_Timeer(float _time)
        {
            // A delay of exactly 0 advances synchronously. Any other value schedules a single
            // advance through a DOTween delayed call, which cannot be cancelled from here.
            if (_time == 0)
            {
                NextNovice(noviceIndex);
                return;
            }
            DOVirtual.DelayedCall(_time, () =>
            {
                NextNovice(noviceIndex);
            });
        }

        /// <summary>
        /// 关闭引导窗口后执行下一个引导
        /// </summary>
        /// <param name="_delayTime"></param>
        public void NextNoviceManage(float _delayTime = 0f)
        {
            Debug.Log(" --------- ********** NextNoviceManage ----------- currNoviceWin = " + currNoviceWin);
            // When a guide window is open, the advance always happens through CloseNoviceWin. A
            // delay of 0 waits for the close animation to finish.
            if (currNoviceWin != null)
            {
                if (_delayTime == 0)
                {
                    currNoviceWin.WinCloseAnim(CloseNoviceWin);
                    return;
                }
                // A nonzero delay is raised to at least the window's close time, so the window is
                // not destroyed mid-animation. Example: a delay of 1 with _closeTime 1.5 waits 1.5
                // seconds. A delay of 2 is kept.
                if (_delayTime < currNoviceWin._closeTime)
                {
                    _delayTime = currNoviceWin._closeTime;
                }
                currNoviceWin.WinCloseAnim(null);
                DOVirtual.DelayedCall(_delayTime, CloseNoviceWin);
                return;
            }
            // With no window open, only the delay matters.
            NextNovice_Timeer(_delayTime);
        }

        /// <summary>
        /// Remembers the tech letter chosen in sub-step "1" of step 9940, so sub-step "2" can light
        /// the matching colour.
        /// </summary>
        private string xuanzekeji = "";
        private float time_hint = 10;

        /// <summary>
        /// 下一个新手指引
        /// </summary>
        /// <param name="_index">当前新手引导执行完的下表</param>
        public void NextNovice(int _index)
        {
            // Card info and board effects left over from the previous step are closed before every
            // step and every attack-phase turn.
            CloseCardInfo();
            combatDataManage.CloseEff();
            FightDebug.Log(" ---------- 下一个引导 ----------  noviceIndex = " + noviceIndex);

            // In the attack phase, the step list is not read. Each call runs one turn for
            // whichever side should act next, and noviceIndex does not move.
            if (FightStaticData.NovivePlayerAttack)
            {
                // True when every fight card of that side is tired.
                bool _playerFightAll = combatDataManage.FightCardAllTired_Novice(CombatEum.PlayerType.self);
                bool _otherFightAll = combatDataManage.FightCardAllTired_Novice(CombatEum.PlayerType.other);
                // With both sides tired, NoviceGameOver clears NovivePlayerAttack. The recursive
                // call then leaves the attack phase and resumes the step list.
                if (_playerFightAll && _otherFightAll)
                {
                    NoviceGameOver(CombatEum.PlayerType.NULL);
                    NextNovice(noviceIndex);
                    return;
                }

                // Turns alternate based on who acted last. If the other side acted, the player
                // goes next if any player card is still untired; otherwise the AI acts again.
                if (FightStaticData.operateType == CombatEum.PlayerType.other)
                {
                    if (!_playerFightAll)
                    {
                        int _value = handCardManage_self.costNum;
                        // Stage 7 is set with the player's current cost, and the player's fight
                        // cards are enabled for attacking.
                        SetOperateType(GameStaticData.PlayerID, 7, _value);
                        combatDataManage.SetFightCard(CombatEum.PlayerType.self, true);
                    }
                    else
                    {
                        int _value = handCardManage_other.costNum;
                        SetOperateType(noviceUserName, 7, _value);
                        // Disables the player's fight cards before AiFight, so only the scripted
                        // AI attack runs.
                        combatDataManage.SetFightCard(CombatEum.PlayerType.self, false);
                        AiFight();
                    }
                }
                else
                {
                    // If the player acted last, the AI goes next if it has an untired card;
                    // otherwise the player acts again.
                    if (!_otherFightAll)
                    {
                        int _value = handCardManage_other.costNum;
                        SetOperateType(noviceUserName, 7, _value);
                        combatDataManage.SetFightCard(CombatEum.PlayerType.self, false);
                        AiFight();
                    }
                    else
                    {
                        int _value = handCardManage_self.costNum;
                        SetOperateType(GameStaticData.PlayerID, 7, _value);
                        combatDataManage.SetFightCard(CombatEum.PlayerType.self, true);
                    }
                }
                return;
            }
            //新手回合是否结束
            noviceIndex = _index + 1;
            // The index comes from the argument, not the field. Callers pass noviceIndex, so a
            // call with 4 runs step 5.
            currNoviceData = GetNoviceData(noviceIndex);

            // No step at this index means the level's list is finished.
            if (currNoviceData == null)
            {
                FightDebug.Log(" --------------  引导数据为空  noviceIndex = " + noviceIndex);
                NextNoviceLevel();
            }
            else
            {
                // Steps that finish synchronously set this flag. One NextNoviceManage at the end
                // of the switch then advances. Steps that wait for input or schedule their own
                // advance leave it false.
                bool isNextNovice = false;    // 是否继续下一个引导


                CombatEum.PlayerType _playerType = CombatEum.PlayerType.NULL;
                // PlayerType "1" is the player and "2" the other side. Any other value gives NULL,
                // which GetHandManage and several helpers treat as the other side.
                if (currNoviceData.PlayerType == "1")
                {
                    _playerType = CombatEum.PlayerType.self;
                }
                else if (currNoviceData.PlayerType == "2")
                {
                    _playerType = CombatEum.PlayerType.other;
                }
                else
                {
                    _playerType = CombatEum.PlayerType.NULL;
                }

                switch (currNoviceData.EventType)
                {
                    // Opens the guide window and shows its tip. With Tip empty, TipShow goes
                    // straight to SetInfo type 1.
                    case "1001":
                        {
                            OpenNoviceWin(currNoviceData);
                            TipShow(currNoviceData, true);
                        }
                        break;
                    // Draws one card with animation. InitHandCard_Single schedules the advance
                    // itself once the draw animation is done.
                    case "1002":
                        {
                            InitHandCard_Single(_playerType, currNoviceData.EventParame, true);
                        }
                        break;

                    // EventParame is "cid_site|...". Only the first '|' part is used. Example:
                    // "c7_3|x" summons card c7 to slot 3.
                    case "1003":// 召唤卡牌 
                        {
                            var _strs01 = currNoviceData.EventParame.Split('|')[0].Split('_');
                            var _site = int.Parse(_strs01[1]);
                            // The AI summons at once and the guide continues after 1 second. On
                            // the phone layout, the card comes from the mirrored hand list instead
                            // of a hand item.
                            if (_playerType == CombatEum.PlayerType.other)
                            {
                                var _card = handCardManage_other.GetCardItem(_strs01[0]) as HandCardItem;
                                if (GameStaticData.configvo.isPhoneShow)
                                {
                                    Lorlania.FightCard _fightCard = GetPlayerHandList(CombatEum.PlayerType.other, _strs01[0]);
                                    InitFightCard(_playerType, _strs01[0], _fightCard.Cid, _site, true);
                                    handCardManage_self.RemoveHandList_phone(_strs01[0]);
                                }
                                else
                                {
                                    InitFightCard(_playerType, _strs01[0], _card.cardData.cID, _site, true);
                                    handCardManage_other.RemoveItem(_card, false);
                                    _card.Destroy();
                                }
                                NextNoviceManage(1);
                            }
                            else
                            {
                                // For the player, the guide waits for a drag of the named hand
                                // card onto the highlighted slot.
                                OpenNoviceWin(currNoviceData);

                                if (!string.IsNullOrEmpty(currNoviceData.InfoText))
                                {
                                    SetInfo(currNoviceData, 3);
                                }
                                handCardManage_self.CardListShow(false);
                                handCardManage_self.SetHandListActivate_Novice(false);

                                Transform _tran = combatDataManage.GetPosTransform(CombatEum.PlayerType.self, _site);
                                var _card = handCardManage_self.GetCardItem(_strs01[0]) as HandCardItem;
                                Debug.Log(" *************** -------------------  _cardItem = " + _card);
                                // If the card item is not shown in the hand, the panel is rebuilt
                                // and the novice item for that cid is fetched instead.
                                if (_card == null || _card.transform == null)
                                {
                                    handCardManage_self.InitCardsShowInPanelColCard();
                                    _card = handCardManage_self.GetHandItem_Novice(_strs01[0]);
                                    _card.SetOperate(true);
                                    _card.SetMoveActivate(false);
                                }
                                if (_card == null)
                                {
                                    NextNoviceManage(0);
                                }
                                _card.ShowActivate();

                                // Any old site marker is replaced by one on the target slot. It
                                // stays hidden until the drag begins.
                                novice_FightSite?.Destroy();
                                novice_FightSite = Novice_FightSite.Init(_tran);
                                novice_FightSite.SetActive(false);

                                // The pointing effect prefab is loaded once and cached.
                                if (obj_tishi_call == null)
                                {
                                    obj_tishi_call = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_xinshouzhishi_UI.prefab");
                                }

                                // The pointer is parented to the card so it follows it, at four
                                // times the size and 100 units above the card's origin.
                                GameObject _obj_tishi_zhanhuan = GameObject.Instantiate(obj_tishi_call);
                                _obj_tishi_zhanhuan.transform.parent = _card.transform;
                                _obj_tishi_zhanhuan.transform.localScale = Vector3.one * 4;
                                _obj_tishi_zhanhuan.transform.localPosition = Vector3.up * 100;

                                // The card reports the drop result here. Value 1 performs the
                                // summon; any other value puts the prompts back for another try.
                                _card.SetNoviceData(noviceIndex, currNoviceData, (value) =>
                                {
                                    combatDataManage.CloseEff();
                                    Debug.Log(" ****************** ---------  value = " + value);
                                    // On success, the order is: remove the hint, count the summon,
                                    // place the card with its 1-second call effect, take it out of
                                    // the hand view, the mirrored list and the phone list, then
                                    // advance after 1.6 seconds, which is 0.6 seconds after the
                                    // card lands.
                                    if (value == 1)
                                    {
                                        if (_obj_tishi_zhanhuan != null)
                                        {
                                            GameObject.Destroy(_obj_tishi_zhanhuan);
                                        }
                                        handCardManage_self.SetShieleAnim(false);

                                        SetBoutCallNum();
                                        InitFightCard(_playerType, _card.cardData.ID, _card.cardData.cID, _site, true);
                                        //去除手牌
                                        handCardManage_self.RemoveItem(_card, false);
                                        RemovePlayerHandList(CombatEum.PlayerType.self, _card.cardData.fightCard);
                                        handCardManage_self.ShowHandListUpdate(playerHandList_self);
                                        handCardManage_self.RemoveHandList_phone(_card.cardData.ID);
                                        NextNoviceManage(1.6f);
                                        if (novice_FightSite != null)
                                        {
                                            novice_FightSite.Destroy();
                                            novice_FightSite = null;
                                        }
                                        // "9999" is used as a clear: SetPosTip first hides every
                                        // tip child, and would show again only a child named
                                        // fx_tishi_9999.
                                        SetPosTip(true, "9999");
                                    }
                                    else
                                    {
                                        //显示高亮光圈
                                        currNoviceWin.SetLightPos_Tran(1, _card.transform.position);
                                        // A failed drop reopens the hand list and shows the
                                        // pointer again, while the site marker stays hidden.
                                        handCardManage_self.HandListAnim(true);
                                        if (_obj_tishi_zhanhuan != null)
                                        {
                                            _obj_tishi_zhanhuan.SetActive(true);
                                        }
                                        if (novice_FightSite != null)
                                        {
                                            novice_FightSite.gameObject.SetActive(false);
                                        }
                                        SetPosTip(true, "9999");
                                    }
                                });
                                // When the drag starts, child 0 of the target slot and the site
                                // marker are shown, the pointer is hidden, and the position tip
                                // moves to the target slot.
                                _card.event_noviceBegin += () =>
                                {
                                    if (_tran != null)
                                    {
                                        _tran.GetChild(0).gameObject.SetActive(true);
                                    }
                                    CloseCardInfo();
                                    //关闭状态框

                                    if (_obj_tishi_zhanhuan != null)
                                    {
                                        _obj_tishi_zhanhuan.SetActive(false);
                                    }
                                    if (novice_FightSite != null)
                                    {
                                        novice_FightSite.gameObject.SetActive(true);
                                    }

                                    if (_playerType == CombatEum.PlayerType.self)
                                    {
                                        SetPosTip(true, _strs01[1], true);
                                    }
                                    else
                                    {
                                        SetPosTip(false, currNoviceData.EventParame.Split('_')[1], true);
                                    }
                                };

                                // While the player drags, the hand is reparented under the guide
                                // window so the dragged card draws above it.
                                if (_playerType == CombatEum.PlayerType.self)
                                {
                                    handCardManage_self.SetDargParent(currNoviceWin.transform);
                                    handCardManage_self.SetShieleAnim(true);
                                }
                                // The guide window's light circle is centred on the card's current
                                // position.
                                if (currNoviceWin != null)
                                {
                                    currNoviceWin.SetLightPos_Tran(1, _card.transform.position);
                                }

                                //处理手牌动画
                                handCardManage_self.SetCardListOperate(false);
                                // Only this card is made movable, after the whole list has been
                                // made non-operable just above.
                                _card.SetCardActivateAnim(true, true);
                                _card.SetMoveActivate(true);
                                _card.SetOperate(false);
                            }
                        }
                        break;
                    // Skips this step and runs the next one right away.
                    case "1004":
                        {
                            NextNovice(noviceIndex);
                        }
                        break;
                    // EventParame is "atk_target|...". The target is a slot on the other side, or
                    // 0 for a range attack. A third '|' part puts the step into skip mode.
                    case "1005": // 召唤卡牌  指引攻击
                        {
                            var _strs00 = currNoviceData.EventParame.Split('|');
                            var _strs00_0 = _strs00[0].Split('_');
                            //召唤点
                            var _atkSite = int.Parse(_strs00_0[0]);
                            //攻击点
                            var _targetSite = int.Parse(_strs00_0[1]);
                            var _skip = 0;

                            if (_strs00.Length > 2)
                            {
                                _skip = 1;
                            }

                            FightDebug.Log(" -------------- ***************** _playerType = " + _playerType);
                            // For the AI, the scripted attack runs at once. NoviceFight schedules
                            // the advance.
                            if (_playerType == CombatEum.PlayerType.other)
                            {
                                CombatCardChild _atkChild = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _atkSite);
                                CombatCardChild _tarChild = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _targetSite);

                                NoviceFight(0, _atkChild, _targetSite, _tarChild);
                            }
                            else
                            {
                                // Markers left from a previous attack step are destroyed before
                                // new ones are built.
                                OpenNoviceWin(currNoviceData);
                                if (novice_FightSite != null)
                                {
                                    novice_FightSite.Destroy();
                                }
                                if (obg_tishi_FightSite != null)
                                {
                                    GameObject.Destroy(obg_tishi_FightSite);
                                }
                                if (obj_tishi_gongjiLink != null)
                                {
                                    GameObject.Destroy(obj_tishi_gongjiLink);
                                }

                                if (novice_FightSite_List != null)
                                {
                                    for (int i = 0; i < novice_FightSite_List.Count; i++)
                                    {
                                        GameObject.Destroy(novice_FightSite_List[i]);
                                    }
                                }
                                Transform _tran = combatDataManage.GetPosTransform(CombatEum.PlayerType.self, _atkSite);

                                // Lights the attacker's slot with colour 0.
                                combatDataManage.posItem_self[_atkSite].SetLightColor(0);
                                var _cambatChild = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _atkSite);
                                // A specific target gets a marker on the defender's slot: prefab
                                // 01 for slots 1 to 5 and prefab 02 for slots above 5. It stays
                                // hidden until the drag starts.
                                if (_targetSite != 0)
                                {
                                    Transform _defTran = combatDataManage.GetPosTransform(CombatEum.PlayerType.other, _targetSite);
                                    string _path = "fx_kapaigongjitishi01.prefab";
                                    if (_targetSite > 5)
                                    {
                                        _path = "fx_kapaigongjitishi02.prefab";
                                    }
                                    GameObject _obj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", _path);
                                    obg_tishi_FightSite = GameObject.Instantiate(_obj, _defTran);
                                    obg_tishi_FightSite.transform.localPosition = Vector3.zero;
                                    obg_tishi_FightSite.gameObject.SetActive(false);
                                }
                                else
                                {
                                    // Target 0 marks a range attack. Each slot listed in
                                    // MaskParam, separated by '_', gets an attack icon on the
                                    // other side. Example: "1_2_6" marks slots 1, 2 and 6.
                                    if (novice_FightSite_List != null)
                                    {
                                        for (int i = 0; i < novice_FightSite_List.Count; i++)
                                        {
                                            GameObject.Destroy(novice_FightSite_List[i]);
                                        }
                                        novice_FightSite_List = null;
                                    }

                                    if (_cambatChild != null)
                                    {
                                        int _attType = int.Parse(_cambatChild.cardData.attType);
                                    }
                                    novice_FightSite_List = new List<GameObject>();
                                    string[] _strs0 = currNoviceData.MaskParam.Split('_');
                                    foreach (string _strs0_str in _strs0)
                                    {
                                        int _site = int.Parse(_strs0_str);
                                        combatDataManage.SetPlayerAtkIcon(CombatEum.PlayerType.other, _site, true);
                                        Transform _maskTran = combatDataManage.GetCombatPlayerSite(CombatEum.PlayerType.other, _site);
                                    }
                                }

                                GameObject _obj_tishi_zhanhuan = null;
                                _obj_tishi_zhanhuan = null;
                                // The pointer effect sits at the attacker's slot. If the prefab
                                // fails to load, the step runs without it.
                                GameObject obj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_xinshouzhishi_00.prefab");
                                if (obj != null)
                                {
                                    _obj_tishi_zhanhuan = GameObject.Instantiate(obj);
                                    _obj_tishi_zhanhuan.transform.parent = _tran;
                                    _obj_tishi_zhanhuan.transform.localScale = Vector3.one;
                                    _obj_tishi_zhanhuan.transform.localPosition = Vector3.zero;
                                }


                                // Tip on the attacker slot, taken from the part before the first
                                // '_'. Example: "3_2|..." gives "3". The hand is not shown.
                                SetPosTip(true, currNoviceData.EventParame.Split('_')[0], false);
                                //创建攻击连线
                                obj_tishi_gongjiLink = InsObj_gognji(_tran, currNoviceData.Title);


                                //处理卡牌
                                if (_cambatChild != null)
                                {
                                    _cambatChild.SetRaycastTarget(true);
                                    _cambatChild.SetUser(false);
                                    _cambatChild.SetCanMove_Novice(1);
                                    _cambatChild.SetNoviceFight(_targetSite);
                                    // 设置卡牌指引
                                    _cambatChild.SetNoviceData(noviceIndex, currNoviceData, (value) =>
                                    {
                                        // On a successful attack, every attack-guide marker is
                                        // destroyed. Here the advance comes from NoviceFight, not
                                        // from this callback.
                                        if (value == 1)
                                        {
                                            if (novice_FightSite_List != null)
                                            {
                                                for (int i = 0; i < novice_FightSite_List.Count; i++)
                                                {
                                                    GameObject.Destroy(novice_FightSite_List[i]);
                                                }
                                                novice_FightSite_List.Clear();
                                            }
                                            if (obj_tishi_shouzhi_target != null)
                                            {
                                                GameObject.Destroy(obj_tishi_shouzhi_target);
                                            }
                                            if (obg_tishi_FightSite != null)
                                            {
                                                GameObject.Destroy(obg_tishi_FightSite);
                                            }
                                            if (obj_tishi_gongjiLink != null)
                                            {
                                                GameObject.Destroy(obj_tishi_gongjiLink);
                                            }
                                        }
                                        else
                                        {
                                            // On a failed drag, the guide state and pointer are
                                            // restored and the target markers are hidden again.
                                            currNoviceWin.SetNoviceType("1005", currNoviceData.InfoPos, _strs00_0[0]);
                                            if (_obj_tishi_zhanhuan != null)
                                            {
                                                _obj_tishi_zhanhuan.SetActive(true);
                                            }
                                            SetPosTip(true, currNoviceData.EventParame.Split('_')[0], false);
                                            if (novice_FightSite != null)
                                            {
                                                novice_FightSite.gameObject.SetActive(false);
                                            }
                                            if (novice_FightSite_List != null)
                                            {
                                                for (int i = 0; i < novice_FightSite_List.Count; i++)
                                                {
                                                    novice_FightSite_List[i].gameObject.SetActive(false);
                                                }
                                            }
                                            if (obj_tishi_shouzhi_target != null)
                                            {
                                                obj_tishi_shouzhi_target.SetActive(false);
                                            }
                                            if (obg_tishi_FightSite != null)
                                            {
                                                obg_tishi_FightSite.SetActive(false);
                                            }

                                            if (obj_tishi_gongjiLink != null)
                                            {
                                                obj_tishi_gongjiLink.SetActive(false);
                                            }

                                        }
                                    });
                                    _cambatChild.event_noviceBegin += () =>
                                    {
                                        // The active target selector is reparented under the guide
                                        // window so it draws above the window.
                                        if (CombatSelectTarget.currSelectTarget != null)
                                        {
                                            CombatSelectTarget.currSelectTarget.transform.parent = currNoviceWin.transform;
                                        }
                                        CloseCardInfo();
                                        if (_obj_tishi_zhanhuan != null)
                                        {
                                            _obj_tishi_zhanhuan.SetActive(false);
                                        }
                                        if (novice_FightSite != null)
                                        {
                                            novice_FightSite.gameObject.SetActive(true);
                                        }
                                        if (novice_FightSite_List != null)
                                        {
                                            for (int i = 0; i < novice_FightSite_List.Count; i++)
                                            {
                                                novice_FightSite_List[i].gameObject.SetActive(true);
                                            }
                                        }
                                        if (obj_tishi_shouzhi_target != null)
                                        {
                                            obj_tishi_shouzhi_target.SetActive(true);
                                        }
                                        // For a range attack, the tip becomes "0:atk", which
                                        // SetPosTip maps to hand children. Example: "0:3" shows
                                        // fx_shoushi_2. Otherwise the target slot is tipped.
                                        if (_strs00_0[1] == "0")
                                        {
                                            SetPosTip(false, _strs00_0[1] + ":" + _strs00_0[0], true);
                                        }
                                        else
                                        {
                                            SetPosTip(false, _strs00_0[1], true);
                                        }
                                        if (obg_tishi_FightSite != null)
                                        {
                                            obg_tishi_FightSite.SetActive(true);
                                        }

                                        if (obj_tishi_gongjiLink != null)
                                        {
                                            obj_tishi_gongjiLink.SetActive(true);
                                        }
                                    };
                                    _cambatChild.event_noviceEnd += () =>
                                    {
                                        // When the drag ends, the tip is cleared and the pointer
                                        // is hidden.
                                        SetPosTip(true, "9999");
                                        if (_obj_tishi_zhanhuan != null)
                                        {
                                            if (_obj_tishi_zhanhuan.activeSelf == true)
                                            {
                                                _obj_tishi_zhanhuan.SetActive(false);
                                            }
                                        }
                                    };

                                    // In skip mode the hints are hidden. Any attack then shows a
                                    // hint text and advances after 1 second instead of waiting for
                                    // the guided result.
                                    if (_skip == 1)
                                    {
                                        SetPosTip(true, "9999");
                                        if (_obj_tishi_zhanhuan != null && _obj_tishi_zhanhuan.activeSelf)
                                        {
                                            _obj_tishi_zhanhuan.SetActive(false);
                                        }
                                        _cambatChild.event_noviceAttack += (value) =>
                                        {
                                            FightDebug.Log(" +++++++++++++++ 无效攻击 ---------------------------------- ");
                                            OpenHint("无效攻击");
                                            NextNoviceManage(1);
                                        };
                                    }
                                }
                            }
                        }
                        break;

                    // The player opens the tech panel, and the guide continues from SetNoviceTech
                    // when a tech is chosen. For the AI the step just advances.
                    case "1006": // 选择科技 
                        {
                            //科技
                            if (_playerType == CombatEum.PlayerType.self)
                            {
                                isNoviceTech = true;
                                OpenUpgradeTech(currNoviceData);
                            }
                            else
                            {
                                isNextNovice = true;
                            }
                        }
                        break;

                    // EventParame is "from_to|...". Example: "2_7" moves the card in slot 2 to
                    // slot 7.
                    case "1007":// 移动单位 
                        {
                            var _strs00 = currNoviceData.EventParame.Split('|');
                            var _strs00_0 = _strs00[0].Split('_');
                            var _pos = int.Parse(_strs00_0[0]);
                            var _toPos = int.Parse(_strs00_0[1]);

                            //己方操作
                            if (_playerType == CombatEum.PlayerType.self)
                            {
                                //重置战斗位置
                                for (int i = 1; i < 11; i++)
                                {
                                    // Slots 1 to 10 are scanned. Every occupied slot except the
                                    // moving one is set to mode 2, so only the named card can be
                                    // dragged.
                                    if (_pos != i)
                                    {
                                        CombatCardChild _cardChild = combatDataManage.GetCardChild(_playerType, i);
                                        if (_cardChild != null)
                                        {
                                            _cardChild.SetCanMove_Novice(2);
                                        }
                                    }
                                }
                                // The destination marker is shown at once for a move, unlike the
                                // summon step, where it waits for the drag.
                                if (novice_FightSite != null)
                                {
                                    novice_FightSite.Destroy();
                                }
                                Transform _tran = combatDataManage.GetPosTransform(_playerType, _pos);
                                Transform _toTran = combatDataManage.GetPosTransform(_playerType, _toPos);

                                combatDataManage.posItem_self[_pos].SetLightColor(0);
                                novice_FightSite = Novice_FightSite.Init(_toTran);
                                novice_FightSite.gameObject.SetActive(true);


                                GameObject _obj_tishi_zhanhuan = null;
                                _obj_tishi_zhanhuan = null;
                                // The pointer prefab name is built from the step's Title. If no
                                // such prefab loads, no pointer is created.
                                GameObject obj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_xinshouzhishi_" + currNoviceData.Title + ".prefab");
                                if (obj != null)
                                {
                                    _obj_tishi_zhanhuan = GameObject.Instantiate(obj);
                                    _obj_tishi_zhanhuan.transform.parent = _tran;
                                    _obj_tishi_zhanhuan.transform.localScale = Vector3.one;
                                    _obj_tishi_zhanhuan.transform.localPosition = Vector3.zero;
                                }

                                OpenNoviceWin(currNoviceData);
                                var _cambatChild = combatDataManage.GetCardChild(_playerType, _pos);
                                _cambatChild.SetUser(false);
                                _cambatChild.SetCanMove_Novice(1);

                                GameObject _obj_tishi_move = null;
                                if (obj_tishi_call == null)
                                {
                                    obj_tishi_call = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_xinshouzhishi_UI.prefab");
                                }
                                // Screen-space pointer on canvas_UI at a fixed local position
                                // (-300, -190) and five times the size.
                                _obj_tishi_move = GameObject.Instantiate(obj_tishi_call);
                                _obj_tishi_move.transform.parent = canvas_UI;
                                _obj_tishi_move.transform.localScale = Vector3.one * 5;
                                _obj_tishi_move.transform.localPosition = new Vector3(-300, -190);
                                // On every result the card goes back to layer 9. A failed move
                                // restores the guide prompts. A successful one clears the card's
                                // guide data, hides the marker and destroys the screen pointer; it
                                // does not advance here.
                                _cambatChild.SetNoviceData(noviceIndex, currNoviceData, (value) =>
                                {
                                    CardDataTool.SetTransformLayer(_cambatChild.transform, 9);
                                    ActivateSelectCamera(false);
                                    if (value != 1)
                                    {
                                        currNoviceWin.SetNoviceType("1007", currNoviceData.InfoPos, _strs00_0[0]);
                                        if (_obj_tishi_zhanhuan != null)
                                        {
                                            _obj_tishi_zhanhuan.SetActive(true);
                                        }
                                        if (novice_FightSite != null)
                                        {
                                            novice_FightSite.gameObject.SetActive(true);
                                        }

                                        if (_obj_tishi_move != null)
                                        {
                                            _obj_tishi_move.SetActive(true);
                                        }
                                    }
                                    else
                                    {
                                        combatDataManage.CloseEff();
                                        //关闭卡牌指引引导
                                        _cambatChild.ResetNoviceData();
                                        if (novice_FightSite != null)
                                        {
                                            novice_FightSite.gameObject.SetActive(false);
                                        }
                                        //关闭卡牌指引引导
                                        if (_obj_tishi_move != null)
                                        {
                                            GameObject.Destroy(_obj_tishi_move);
                                        }
                                    }
                                });
                                // When the drag starts, the card moves to layer 4 and the window
                                // light moves to the destination slot.
                                _cambatChild.event_noviceBegin += () =>
                                {
                                    FightDebug.Log(" *********** ");
                                    ActivateSelectCamera(true);
                                    CardDataTool.SetTransformLayer(_cambatChild.transform, 4);
                                    currNoviceWin.SetLightPos_Fight(CombatEum.PlayerType.self, 1, _toPos);
                                    if (_obj_tishi_zhanhuan != null)
                                    {
                                        _obj_tishi_zhanhuan.SetActive(false);
                                    }
                                    if (novice_FightSite != null)
                                    {
                                        novice_FightSite.gameObject.SetActive(false);
                                    }
                                    //关闭卡牌指引引导
                                    if (_obj_tishi_move != null)
                                    {
                                        _obj_tishi_move.SetActive(false);
                                    }
                                };

                                //处理几点标识
                                List<int> _myList = CardDataTool.GetCanMoveSite(_cambatChild.cardData);
                                // Each occupied slot the card could move to shows a move effect.
                                // Its path comes from CardDataTool for the origin and that slot.
                                for (int i = 0; i < _myList.Count; i++)
                                {
                                    FightDebug.Log(" ------------- " + _myList[i]);
                                    string _str = CardDataTool.GetMoveEffPath(_pos, _myList[i]);

                                    var _cr = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _myList[i]);
                                    if (_cr != null)
                                    {
                                        _cr.SetMoveEff(_str);
                                    }
                                }
                            }
                            else
                            {
                                CombatCardChild _cambatChild = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _pos);
                                if (_cambatChild == null)
                                {
                                    break;
                                }
                                //处理播放移动移动动画
                                MoveCard(_cambatChild, _toPos);
                            }
                        }
                        break;

                    // Same "cid_site|..." format as the summon. A third '|' part is shown as info
                    // text when the drag begins.
                    case "1008":// 晋升卡牌 
                        {
                            var _strs00 = currNoviceData.EventParame.Split('|');
                            var _strs = _strs00[0].Split('_');
                            var _site = int.Parse(_strs[1]);
                            // The AI promotion is played like an instant summon, and the guide
                            // continues after 1 second.
                            if (_playerType == CombatEum.PlayerType.other)
                            {
                                var _card = handCardManage_other.GetCardItem(_strs[0]) as HandCardItem;
                                InitFightCard(_playerType, _strs[0], _card.cardData.cID, _site, true);
                                handCardManage_other.RemoveItem(_card, false);
                                _card.Destroy();
                                NextNoviceManage(1);
                            }
                            else
                            {
                                // The card already in the target slot is looked up before anything
                                // changes. NovicePromotion replaces it later.
                                handCardManage_self.SetShieleAnim(true);
                                CombatCardChild _child = null;
                                Transform _tran = combatDataManage.GetPosTransform(CombatEum.PlayerType.self, _site);
                                _child = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _site);

                                HandCardItem _card = handCardManage_self.GetCardItem(_strs[0]) as HandCardItem;
                                // As in the summon step, a missing card item is rebuilt, this time
                                // with its entry animation.
                                if (_card == null || _card.transform == null)
                                {
                                    handCardManage_self.InitCardsShowInPanelColCard();
                                    _card = handCardManage_self.GetHandItem_Novice(_strs[0]);
                                    _card.SetOperate(true);
                                    _card.SetMoveActivate(false);
                                    // 给手牌设置入场动画
                                    _card.SetCardActivateAnim(true);
                                }
                                // Marks the hand card as a promotion card and shows the promotion
                                // tip on the field card it will replace.
                                _card.SetPromotionData(true);
                                if (_child != null)
                                {
                                    _child.SetPromotionTip(true);
                                }

                                if (obj_tishi_call == null)
                                {
                                    obj_tishi_call = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_xinshouzhishi_UI.prefab");
                                }
                                GameObject _obj_tishi_zhanhuan = GameObject.Instantiate(obj_tishi_call);
                                _obj_tishi_zhanhuan.transform.parent = _card.transform;
                                _obj_tishi_zhanhuan.transform.localScale = Vector3.one * 4;
                                _obj_tishi_zhanhuan.transform.localPosition = Vector3.up * 100;
                                OpenNoviceWin(currNoviceData);
                                _card.SetNoviceData(noviceIndex, currNoviceData, (value) =>
                                {
                                    FightDebug.Log(" ---- value = " + value);
                                    combatDataManage.CloseEff();
                                    // On success, NovicePromotion swaps the field card. The hand
                                    // card is then removed from the item list, the mirrored list
                                    // and the phone list, and the guide continues after 1 second.
                                    if (value == 1)
                                    {
                                        if (_obj_tishi_zhanhuan != null)
                                        {
                                            GameObject.Destroy(_obj_tishi_zhanhuan);
                                        }
                                        SetPosTip(true, "9999");
                                        SetBoutCallNum();
                                        NovicePromotion(_playerType, _card.cardData.ID, _card.cardData.cID, _site);
                                        //去除手牌
                                        handCardManage_self.RemoveItem(_card, false);
                                        RemovePlayerHandList(CombatEum.PlayerType.self, _card.cardData.fightCard);
                                        handCardManage_self.ShowHandListUpdate(playerHandList_self);
                                        handCardManage_self.RemoveHandList_phone(_card.cardData.ID);
                                        handCardManage_self.SetShieleAnim(false);
                                        NextNoviceManage(1);
                                    }
                                    else
                                    {
                                        currNoviceWin.SetLightPos_Tran(1, _card.transform.position);
                                        //打开手牌列表
                                        handCardManage_self.HandListAnim(true);

                                        if (_obj_tishi_zhanhuan != null)
                                        {
                                            _obj_tishi_zhanhuan.SetActive(true);
                                        }
                                        // CloseEff at the top of this callback clears board
                                        // effects, so the promotion tip is shown again 0.1 seconds
                                        // later. DelayBack cancels any earlier pending DelayBack.
                                        DelayBack(() =>
                                        {
                                            if (_child != null)
                                            {
                                                _child.SetPromotionTip(true);
                                            }
                                        }, 0.1f);
                                    }
                                });
                                // When the drag begins, the light moves to the target slot and
                                // child 0 of that slot is shown.
                                _card.event_noviceBegin += () =>
                                {
                                    FightDebug.Log(" *********** ");
                                    currNoviceWin.SetLightPos_Fight(_playerType, 1, _site);
                                    if (_strs00.Length > 2)
                                    {
                                        currNoviceWin.SetInfo(0, _strs00[2]);
                                    }

                                    if (_tran != null)
                                    {
                                        _tran.GetChild(0).gameObject.SetActive(true);
                                    }

                                    //关闭状态框

                                    if (_obj_tishi_zhanhuan != null)
                                    {
                                        _obj_tishi_zhanhuan.SetActive(false);
                                    }
                                };
                                handCardManage_self.SetDargParent(currNoviceWin.transform);
                                if (currNoviceWin != null)
                                {
                                    currNoviceWin.SetLightPos_Tran(1, _card.transform.position);
                                }

                                // The field card in the target slot gets its highlight frame and
                                // promotion tip before the drag starts.
                                CombatCardChild _child0 = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _site);
                                _child0.SetEffShow(1);
                                _child0.SetKuang_Troops(true);
                                _child0.SetEffKuangColor(1);
                                if (_child0.tran_promotionTip != null)
                                {
                                    _child0.tran_promotionTip.gameObject.SetActive(true);
                                }

                                //处理手牌动画
                                handCardManage_self.SetCardListOperate(false);
                                _card.SetMoveActivate(true);
                                _card.SetOperate(false);
                                // The card is made movable, set non-operable, and its promotion
                                // state is shown.
                                _card.ShowPromtion_Novice();
                            }
                        }
                        break;

                    // Places a fight card from a "site:cid_cardId" string without animation, then
                    // advances.
                    case "1009": // 选择目标卡牌并攻击 
                        {
                            InitFightCard(_playerType, currNoviceData.EventParame, false);
                            isNextNovice = true;
                        }
                        break;

                    // Applies the tech string to the desktop and to the side's hand. It is also
                    // stored per side, and SetNoviceTech later appends to the player's stored
                    // value.
                    case "1010": // 科技升级
                        {
                            combatDesktop.SetTech(_playerType, currNoviceData.EventParame);
                            if (_playerType == CombatEum.PlayerType.self)
                            {
                                handCardManage_self.SetTech(currNoviceData.EventParame, true);
                                NoviceDataManage.noviceTech_self = currNoviceData.EventParame;

                            }
                            else
                            {
                                handCardManage_other.SetTech(currNoviceData.EventParame, true);
                                NoviceDataManage.noviceTech_other = currNoviceData.EventParame;
                            }

                            isNextNovice = true;
                        }
                        break;


                    case "1011": // Cost改变数值

                        // The cost hint shows only once GameState is above 0.
                        int _cost = int.Parse(currNoviceData.EventParame);
                        var _costHint = true;
                        if (FightStaticData.GameState <= 0)
                        {
                            _costHint = false;
                        }
                        combatDesktop.SetCost(_playerType, _cost, _costHint);
                        if (_playerType == CombatEum.PlayerType.self)
                        {
                            handCardManage_self.SetCost(_cost);
                        }
                        else
                        {
                            handCardManage_other.SetCost(_cost);
                        }

                        isNextNovice = true;
                        break;

                    case "1012": // 回合开始
                        {
                            // "1" passes normalised time 0 to Animator.Play, so the deck animation
                            // starts from its beginning. Any other number passes 1, which jumps to
                            // its end.
                            int _animTime_0 = int.Parse(currNoviceData.EventParame) == 1 ? 0 : 1;
                            PlayCardGourdAnim(CombatEum.PlayerType.self, _animTime_0);
                            PlayCardGourdAnim(CombatEum.PlayerType.other, _animTime_0);

                            // The step's side becomes this round's first mover before the desktop
                            // resets its round state.
                            FightStaticData.currBoutSenteType = _playerType;
                            combatDesktop.BoutInif();
                            isNextNovice = true;
                        }
                        break;

                    // Deals the whole initial hand from the step parameter, then advances.
                    case "1013": // 初始手牌
                        {
                            InitHandCard(_playerType, currNoviceData.EventParame);
                            isNextNovice = true;
                        }
                        break;

                    case "1014": // 攻击
                        {
                            string _str = currNoviceData.EventParame.Split('|')[0];
                            var _atkPos = int.Parse(_str.Split('_')[1]);
                            InitFightCard(_playerType, currNoviceData.EventParame, true);
                            // Places the card with its 1-second call effect and continues 0.6
                            // seconds after the step starts.
                            NextNoviceManage(0.6f); //
                        }
                        break;
                    case "1015": // 游戏阶段
                        {
                            // EventParame is the stage number. The operating side is set before
                            // SetOperateType, which may override it by comparing owner ids.
                            int _value = int.Parse(currNoviceData.EventParame);
                            int _cost_00 = 0;
                            combatDesktop.BoutCostEff();
                            FightStaticData.operateType = _playerType;
                            if (_playerType == CombatEum.PlayerType.self)
                            {
                                _cost_00 = handCardManage_self.costNum;
                                SetOperateType(GameStaticData.PlayerID, _value, _cost_00);
                                Debug.Log(" --------  设置游戏阶段  -----   _cost_00 = " + _cost_00);
                                Debug.Log(" --------  设置游戏阶段  -----   techStr = " + handCardManage_self.techStr);
                                handCardManage_self.CardListShowUpdate(_cost_00);
                            }
                            else
                            {
                                _cost_00 = handCardManage_other.costNum;
                                SetOperateType(noviceUserName, _value, _cost_00);
                            }

                            // Stage 1 also shows the desktop cost display.
                            if (_value == 1)
                            {
                                combatDesktop.ShowCostInit(true, false);
                            }

                            Debug.Log(" ------------  _value = " + _value);
                            // Stages above 1 wait 1.6 seconds so the stage banner can play. Stage
                            // 1 or below advances right away.
                            if (_value > 1)
                            {
                                NextNoviceManage(1.6f);
                            }
                            else
                            {
                                isNextNovice = true;
                            }
                            // BoutDataInit runs after the stage change to stop the round-start
                            // phase.
                            combatDesktop.SetTiopShow();
                            //停止回合开始阶段
                            FightStaticData.BoutDataInit();
                        }
                        break;
                    // EventParame is "stage_flag". Flag "0" makes the AI the first mover. Any
                    // other flag, or no flag, makes the player first. Example: "3_0" sets stage 3
                    // with the AI first.
                    case "1040": // 设置游戏阶段  先手
                        {
                            string[] _strs40 = currNoviceData.EventParame.Split('_');
                            int _stage = int.Parse(_strs40[0]);
                            if (_strs40.Length > 1 && _strs40[1] == "0")
                            {
                                FightStaticData.currBoutSenteType = CombatEum.PlayerType.other;
                            }
                            else
                            {
                                FightStaticData.currBoutSenteType = CombatEum.PlayerType.self;
                            }
                            FightStaticData.operateType = _playerType;
                            int _cost_40 = 0;
                            if (_playerType == CombatEum.PlayerType.self)
                            {
                                _cost_40 = handCardManage_self.costNum;
                                SetOperateType(GameStaticData.PlayerID, _stage, _cost_40);
                            }
                            else
                            {
                                _cost_40 = handCardManage_other.costNum;
                                SetOperateType(noviceUserName, _stage, _cost_40);
                            }
                            combatDesktop.ShowCostInit_Novice(true);
                            FightStaticData.BoutDataInit();
                            isNextNovice = true;
                        }
                        break;
                    case "1016":// 摄像机动画

                        // The camera animation name is parsed case-insensitively. A name that is
                        // not in NoviceCamAnimName makes Enum.Parse throw.
                        var _camAnim = (NoviceCamAnimName)Enum.Parse(typeof(NoviceCamAnimName), currNoviceData.EventParame, true);
                        PlayAnim_Camera(_camAnim);
                        NextNoviceManage(1);
                        break;
                    case "1017":// 手牌列表
                        // Slides both hand managers to the centre over 1 second. The guide
                        // continues after 1 second.
                        HandManageAnim(1f, null);
                        NextNoviceManage(1);
                        break;

                    case "1018"://晋升数据初始
                        // Only a player step sets the flag: "1" turns promotion on and anything
                        // else turns it off. An AI step just advances.
                        if (_playerType == CombatEum.PlayerType.self)
                        {
                            if (currNoviceData.EventParame == "1")
                            {
                                FightStaticData.isPromotion = true;
                            }
                            else
                            {
                                FightStaticData.isPromotion = false;
                            }
                        }
                        isNextNovice = true;
                        break;
                    case "1019":// 新手进度

                        Debug.Log(" -- 初始引导进度 -- ");
                        // The progress window is created once and reused, and steps 3001 and 3002
                        // destroy it.
                        if (noviceWin_Schedule == null)
                        {
                            noviceWin_Schedule = NoviceWin_Schedule.Init(canvas_UI);
                        }
                        noviceWin_Schedule.DataInit(currNoviceData.EventParame);

                        isNextNovice = true;
                        break;

                    case "1020":// 点击卡牌显示详情

                        OpenNoviceWin(currNoviceData);
                        // The tip and info text show only after the card preview reports back
                        // through its callback.
                        currNoviceWin.CardShow(currNoviceData.EventParame, () =>
                        {
                            Debug.Log(" =========== ------------------------------ 00000000000000000000000 ------- ");
                            currNoviceWin.ShowCardInfo(currNoviceData.EventParame);
                            TipShow(currNoviceData);
                        });
                        break;
                    case "1021":// 点击科技显示详情
                        // Shows the tip without skip.
                        OpenNoviceWin(currNoviceData);
                        TipShow(currNoviceData, false);
                        break;
                    case "1022":// 点击药水显示详情
                        OpenNoviceWin(currNoviceData);
                        // The tip follows once the tech panel reports back.
                        currNoviceWin.SetTechPanel(currNoviceData, () =>
                        {
                            Debug.Log(" =========== ------------------------------ 00000000000000000000000 ------- ");
                            this.TipShow(currNoviceData);
                        });
                        break;


                    // Phone-only hints: on the desktop layout the step is skipped. The hint is
                    // placed just below canvas_UI's last child, with its size delta zeroed.
                    case "1030": // 滑屏1
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                obj_tishi_hand = null;
                                Animator animator = null;
                                if (obj_tishi_hand == null)
                                {
                                    obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_1030.prefab");
                                }
                                GameObject _obj_tishi = GameObject.Instantiate(obj_tishi_hand);
                                _obj_tishi.transform.parent = this.canvas_UI;
                                _obj_tishi.transform.localScale = Vector3.one;
                                _obj_tishi.transform.localPosition = Vector3.zero;
                                _obj_tishi.transform.SetSiblingIndex(this.canvas_UI.childCount - 2);
                                _obj_tishi.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                                Transform _clickObj = _obj_tishi.transform.Find("tran_hint/tran_click");
                                handCardManage_self.SetShieleAnim(true);
                                // Clicking the hint hides the click target, opens the player's
                                // hand list and advances. The hint object is then destroyed.
                                AEventListener<PointerClickEventListener>.Get(_clickObj.gameObject).onEvent += (_eventData) =>
                                {
                                    _clickObj.gameObject.SetActive(false);
                                    if (handCardManage_self != null)
                                    {
                                        handCardManage_self.HandListAnim(true, true, null);
                                    }
                                    UnityEngine.Object.Destroy(_obj_tishi, 0.4f);
                                    if (animator != null)
                                    {
                                        animator.SetTrigger("toHide");
                                    }
                                    UnityEngine.Object.Destroy(_obj_tishi, 1);
                                    NextNoviceManage();
                                };
                            }
                        }
                        break;
                    // Phone-only hint that advances on click and then destroys itself.
                    case "1031": // 滑屏2
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                obj_tishi_hand = null;
                                if (obj_tishi_hand == null)
                                {
                                    obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_1031.prefab");
                                }
                                GameObject _obj_tishi = GameObject.Instantiate(obj_tishi_hand);
                                _obj_tishi.transform.parent = this.canvas_UI;
                                _obj_tishi.transform.localScale = Vector3.one;
                                _obj_tishi.transform.localPosition = Vector3.zero;
                                _obj_tishi.transform.SetSiblingIndex(this.canvas_UI.childCount - 2);
                                _obj_tishi.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                                Transform _clickObj = _obj_tishi.transform.Find("tran_hint/tran_click");
                                AEventListener<PointerClickEventListener>.Get(_clickObj.gameObject).onEvent += (_eventData) =>
                                {
                                    _clickObj.gameObject.SetActive(false);
                                    _obj_tishi.gameObject.SetActive(false);
                                    NextNoviceManage();
                                    UnityEngine.Object.Destroy(_obj_tishi);
                                };
                            }
                        }
                        break;
                    // Like step 1031, but the hint fades in over 0.4 seconds through
                    // StartShowView.
                    case "1032": // 滑屏3  白框
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                obj_tishi_hand = null;
                                if (obj_tishi_hand == null)
                                {
                                    obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_1032.prefab");
                                }
                                GameObject _obj_tishi = GameObject.Instantiate(obj_tishi_hand);
                                _obj_tishi.transform.parent = canvas_UI;
                                _obj_tishi.transform.localScale = Vector3.one;
                                _obj_tishi.transform.localPosition = Vector3.zero;
                                _obj_tishi.transform.SetSiblingIndex(this.canvas_UI.childCount - 2);
                                _obj_tishi.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                                Transform _clickObj = _obj_tishi.transform.Find("tran_hint/tran_click");
                                var _cgp = _obj_tishi.GetComponent<CanvasGroup>();

                                this.StartShowView(_cgp);
                                AEventListener<PointerClickEventListener>.Get(_clickObj.gameObject).onEvent += (_eventData) =>
                                {
                                    _clickObj.gameObject.SetActive(false);

                                    this.StartHodeView(_obj_tishi.GetComponent<CanvasGroup>());

                                    _obj_tishi.gameObject.SetActive(false);
                                    NextNoviceManage();
                                    UnityEngine.Object.Destroy(_obj_tishi);
                                };
                            }
                        }
                        break;
                    // Puts a white-frame effect on the named hand card. Any click on that card
                    // removes the frame and advances.
                    case "1033": // 白框
                        {
                            HandCardItem _card = handCardManage_self.GetCardItem(currNoviceData.EventParame) as HandCardItem;
                            if (_card == null || _card.transform == null)
                            {
                                handCardManage_self.InitCardsShowInPanelColCard();
                                _card = handCardManage_self.GetHandItem_Novice(currNoviceData.EventParame);
                                _card.SetOperate(true);
                                _card.SetMoveActivate(false);
                                _card.SetCardActivateAnim(false);
                            }

                            _card.SetPromotionData(false);

                            GameObject _obj_tishi_zhanhuan = GameObject.Instantiate(ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_xinshouzhishi_1033.prefab"));
                            _obj_tishi_zhanhuan.transform.parent = _card.transform;
                            _obj_tishi_zhanhuan.transform.localScale = Vector3.one * 4;
                            _obj_tishi_zhanhuan.transform.localPosition = Vector3.up * 100;
                            // The click listener is added on every 1033 step, so a card used by
                            // several such steps gets several listeners.
                            AEventListener<PointerClickEventListener>.Get(_card.gameObject).onEvent += (_eventData) =>
                            {
                                _obj_tishi_zhanhuan.gameObject.SetActive(false);
                                UnityEngine.Object.Destroy(_obj_tishi_zhanhuan);
                                NextNoviceManage();
                            };
                        }
                        break;
                    // The prefab has three variants, fx_xinshouzhishi_1 to _3. All are hidden,
                    // then the one named by EventParame is shown if it exists.
                    case "1034":// tip
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                obj_tishi_hand = null;
                                if (obj_tishi_hand == null)
                                {
                                    obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_1034.prefab");
                                }
                                GameObject _obj_tishi = GameObject.Instantiate(obj_tishi_hand);
                                _obj_tishi.transform.parent = canvas_UI;
                                _obj_tishi.transform.localScale = Vector3.one;
                                _obj_tishi.transform.localPosition = Vector3.zero;
                                _obj_tishi.transform.SetSiblingIndex(this.canvas_UI.childCount - 2);

                                _obj_tishi.transform.Find("tran_hint/fx_xinshouzhishi_1").gameObject.SetActive(false);
                                _obj_tishi.transform.Find("tran_hint/fx_xinshouzhishi_2").gameObject.SetActive(false);
                                _obj_tishi.transform.Find("tran_hint/fx_xinshouzhishi_3").gameObject.SetActive(false);
                                if (_obj_tishi.transform.Find("tran_hint/fx_xinshouzhishi_" + currNoviceData.EventParame) != null)
                                {
                                    _obj_tishi.transform.Find("tran_hint/fx_xinshouzhishi_" + currNoviceData.EventParame).gameObject.SetActive(true);
                                }

                                // For English, the card image is swapped, the CombatCardInfo child
                                // is hidden, and the attack and health labels are set to "ATK" and
                                // "HP".
                                if (GameStaticData.language == LanguageENUM.EN)
                                {
                                    var _clickImg = _obj_tishi.transform.Find("tran_hint/tran_cardImg");
                                    _clickImg.gameObject.SetActive(true);
                                    var _clickImg1 = _obj_tishi.transform.Find("tran_hint/CombatCardInfo");
                                    _clickImg1.gameObject.SetActive(false);
                                    var img = _obj_tishi.transform.Find("tran_hint/fx_xinshouzhishi_1/Image").GetComponent<Image>();
                                    var spriteImage = ResMgr.Ins.Load<Sprite>("fight_novice/newtetxtureen.ab", "img_newhelp_img1013.png");
                                    img.sprite = spriteImage;
                                    _obj_tishi.transform.Find("tran_hint/fx_xinshouzhishi_2/tran_text_attack").GetComponent<TextMeshProUGUI>().text = "ATK";
                                    _obj_tishi.transform.Find("tran_hint/fx_xinshouzhishi_2/tran_text_hp").GetComponent<TextMeshProUGUI>().text = "HP";
                                }
                                _obj_tishi.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                                var _cgp = _obj_tishi.GetComponent<CanvasGroup>();
                                this.StartShowView(_cgp);
                                Transform _clickObj = _obj_tishi.transform.Find("tran_hint/tran_click");
                                AEventListener<PointerClickEventListener>.Get(_clickObj.gameObject).onEvent += (_eventData) =>
                                {
                                    _clickObj.gameObject.SetActive(false);
                                    this.StartHodeView(_obj_tishi.GetComponent<CanvasGroup>());
                                    _obj_tishi.gameObject.SetActive(false);
                                    NextNoviceManage();
                                    UnityEngine.Object.Destroy(_obj_tishi);
                                };
                            }
                        }
                        break;
                    // Creates a full-screen window under this view. Its click advances the guide.
                    case "2001":// 全屏背景
                        {
                            Debug.Log(" -------- ======================== currNoviceData.ShowType " + currNoviceData.ShowType);

                            noviceExces_Full = null;
                            noviceExces_Full = NoviceWin_Full.Init(this.transform);
                            noviceExces_Full.SetClickEvent(currNoviceData, () => { NextNoviceManage(); });
                            noviceExces_Full.SetTitle(currNoviceData.Title);
                            noviceExces_Full.PlayAnim();
                        }
                        break;


                    // Guide window with the portrait dialog (SetInfo type 2).
                    case "1023":// 咨询窗口  带头像
                        OpenNoviceWin(currNoviceData);
                        SetInfo(currNoviceData, 2);
                        break;


                    // Guide window with the right-side dialog (SetInfo type 3).
                    case "1024": // 咨询窗口   右侧对话框
                        OpenNoviceWin(currNoviceData);
                        SetInfo(currNoviceData, 3);
                        break;
                    // Guide window plus the tip. ShowAttackRange always ends in TipShow.
                    case "1025":// 攻击范围示意图
                        OpenNoviceWin(currNoviceData);
                        ShowAttackRange(currNoviceData);
                        break;
                    // Title "1" hides the dialog image; any other title shows it.
                    case "1026":// 默认不带对话窗口
                        OpenNoviceWin(currNoviceData);
                        Debug.Log("currNoviceData.Title :" + currNoviceData.Title);
                        if (currNoviceData.Title == "1")
                        {
                            SetInfo(currNoviceData, 3, false);
                        }
                        else
                        {
                            SetInfo(currNoviceData, 3);
                        }
                        break;
                    // Darkens the screen around a fixed light area and shows the card info panel
                    // under the guide window. Clicking the card in slot EventParame marks it tired
                    // and advances after 0.6 seconds.
                    case "1027":  //  卡牌说明界面
                        {
                            OpenNoviceWin(currNoviceData);
                            if (noviceWin_InfoM != null)
                            {
                                noviceWin_InfoM.Destroy();
                                noviceWin_InfoM = null;
                            }
                            currNoviceWin.SetLightPos(1, new Vector2(6, 5), new Vector2(-2.1f, -1.6f), true);

                            currNoviceWin.img_light.color = new Color(0, 0, 0, 0.66f);

                            noviceWin_InfoM = NoviceWin_InfoM.Init(canvas_UI);
                            noviceWin_InfoM.SetData(currNoviceData);
                            noviceWin_InfoM.transform.SetParent(currNoviceWin.transform);
                            int _site = int.Parse(currNoviceData.EventParame);
                            CombatCardChild _combatCardItem = combatDataManage.GetCardChild(_playerType, _site);
                            if (_combatCardItem != null)
                            {
                                _combatCardItem.SetClick_Novice(() =>
                                {
                                    SetPosTip(true, "9999");
                                    _combatCardItem.SetTried(true);
                                    NextNoviceManage(0.6f);
                                });
                            }

                            // For a player card the tip shows on its slot, and child 1 of that tip
                            // is hidden if the tip instance already exists.
                            if (_playerType == CombatEum.PlayerType.self)
                            {
                                SetPosTip(true, currNoviceData.EventParame, true);
                                if (obj_insEff != null)
                                {
                                    obj_insEff.transform.Find("_self/fx_tishi_" + currNoviceData.EventParame).GetChild(1).gameObject.SetActive(false);
                                }
                            }
                            else
                            {
                                SetPosTip(false, currNoviceData.EventParame, true);
                            }
                        }
                        break;
                    // Sets the side's health display to EventParame, then advances.
                    case "1028":// 血量Icon变化
                        {
                            int _value = int.Parse(currNoviceData.EventParame);
                            combatDesktop.SetHealth(_playerType, _value);
                            isNextNovice = true;
                        }
                        break;
                    // SetInfo type 4 advances through its own callback.
                    case "1035":// 咨询窗口   左侧
                        {
                            OpenNoviceWin(currNoviceData);
                            SetInfo(currNoviceData, 4);
                        }
                        break;
                    // ShowType "1" waits for the info panel's close callback before advancing. "2"
                    // shows the panel and advances at once. Any other value just advances.
                    case "1038":// 介绍界面
                        OpenNoviceWin(currNoviceData);
                        if (noviceWin_InfoM != null)
                        {
                            noviceWin_InfoM.Destroy();
                            noviceWin_InfoM = null;
                        }
                        if (currNoviceData.ShowType == "1")
                        {
                            noviceWin_InfoM = NoviceWin_InfoM.Init(canvas_UI);
                            noviceWin_InfoM.SetData(currNoviceData, () =>
                            {
                                noviceWin_InfoM.Destroy();
                                noviceWin_InfoM = null;
                                NextNoviceManage();
                            });
                        }
                        else if (currNoviceData.ShowType == "2")
                        {
                            noviceWin_InfoM = NoviceWin_InfoM.Init(canvas_UI);
                            noviceWin_InfoM.SetData(currNoviceData);

                            NextNoviceManage(0);
                        }
                        else
                        {
                            NextNoviceManage(0);
                        }
                        break;
                    // Level end: any old game-over panel and the position-tip instance are
                    // destroyed.
                    case "1036":// 游戏结束
                        {
                            if (panle_GameOver != null)
                            {
                                panle_GameOver.Destroy();
                                panle_GameOver = null;
                            }

                            if (obj_insEff != null)
                            {
                                GameObject.Destroy(obj_insEff.gameObject);
                            }
                            // Progress is saved to the server only when GameStaticData.strpid is
                            // below 10086.
                            if (GameStaticData.strpid < 10086)
                            {
                                Debug.Log("保存当前进度:" + currNoviceData.Schedule);
                                int _step = currNoviceData.Schedule;
                                GameStaticData.SendSaveStep(_step.ToString());
                            }

                            // Both tip references are nulled so the next SetPosTip rebuilds the
                            // prefab and its instance.
                            obj_insEff = null;

                            _obj_eff = null;
                            NoviceDataManage.NextNoviceLevel();
                            panle_GameOver = Panle_GameOver.Init(canvas_UI_Win, this);
                            panle_GameOver.SetData(currNoviceData, null);
                        }
                        break;
                    // EventParame is "mode|slots". Mode "0" shows attack icons on the listed AI
                    // slots. Example: "0|1_3" marks slots 1 and 3. Any other mode clears every
                    // attack icon on the AI side.
                    case "1039":
                        {
                            Debug.Log(" ------------------- 00 ");
                            string[] _strs01_39 = currNoviceData.EventParame.Split('|');
                            Debug.Log(" ------------------- 11 ");
                            if (_strs01_39[0] == "0")
                            {
                                Debug.Log(" ------------------- 22 ");
                                if (novice_FightSite_List != null)
                                {
                                    for (int i = 0; i < novice_FightSite_List.Count; i++)
                                    {
                                        GameObject.Destroy(novice_FightSite_List[i]);
                                    }
                                    novice_FightSite_List = null;
                                }

                                Debug.Log(" ------------------- 33 ");
                                novice_FightSite_List = new List<GameObject>();
                                // The effect prefab is loaded only to decide whether to mark
                                // slots; the marking itself uses SetPlayerAtkIcon.
                                GameObject _obj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_gongjitishi.prefab");
                                if (_obj != null)
                                {
                                    string[] _strs_zhankai = _strs01_39[1].Split('_');
                                    for (int i = 0; i < _strs_zhankai.Length; i++)
                                    {
                                        combatDataManage.SetPlayerAtkIcon(CombatEum.PlayerType.other, int.Parse(_strs_zhankai[i]), true);
                                    }
                                }
                                Debug.Log(" ------------------- 44 ");
                            }
                            else
                            {
                                combatDataManage.ClosePlayerAtkIcon(CombatEum.PlayerType.other);
                            }
                            isNextNovice = true;
                        }
                        break;
                    // Starts free play: operation is allowed and the guide window's buttons are
                    // turned off. For the player, a desktop click callback advances the guide.
                    case "3001":// 开启PLAY  阶段
                        {
                            Debug.Log(" -------------- 引导半ai开关 -------- 3001 ------");

                            FightStaticData.NovivePlayerOperate = true;
                            FightStaticData.CanOperation = true;
                            if (currNoviceWin != null)
                            {
                                currNoviceWin.SetBtnActive(false);
                            }

                            HintTime();
                            if (_playerType == CombatEum.PlayerType.self)
                            {
                                combatDesktop.SetNoviceClickEvent(NextNoviceManage);
                                handCardManage_self.SetCardListOperate_Phone(true);
                            }
                            if (noviceWin_Schedule != null)
                            {
                                noviceWin_Schedule.DesWin();
                                noviceWin_Schedule = null;
                            }
                        }
                        break;
                    // Switches NextNovice into the attack phase and lets the AI attack first.
                    case "3002":// 开启Fight  阶段
                        {
                            if (noviceWin_Schedule != null)
                            {
                                noviceWin_Schedule.DesWin();
                                noviceWin_Schedule = null;
                            }
                            FightStaticData.NovivePlayerAttack = true;
                            AiFight();
                        }
                        break;
                    // Shows the result dialog only if the step's side matches the side
                    // NoviceGameOver recorded. Otherwise the step is skipped.
                    case "3003":// 游戏结束
                        {
                            Debug.Log(" ---------------------  _playerType = " + _playerType);
                            Debug.Log(" ---------------------  settleType = " + settleType);
                            if (_playerType == settleType)
                            {
                                OpenNoviceWin(currNoviceData);
                                SetInfo(currNoviceData, 2);
                            }
                            else
                            {
                                NextNoviceManage(0);
                            }
                        }
                        break;

                    // Plays one card effect animation. CsrdEffActivate schedules the advance.
                    case "4001":// 播放卡牌效果动画
                        {
                            Debug.Log(" ---------------------  卡牌效果激活  -----");
                            CsrdEffActivate(_playerType, currNoviceData);
                        }
                        break;
                    // Applies a scripted card effect to target slots. CsrdEffTarget schedules the
                    // advance.
                    case "4002":// 卡牌效果对目标作用
                        {
                            Debug.Log(" ---------------------  卡牌效果激活  -----");
                            CsrdEffTarget(_playerType, currNoviceData);
                        }
                        break;
                    // Phone-only. EventParame "1" shows only part 1 of the rule picture, and "2"
                    // shows parts 1 and 2.
                    case "9939": // 攻击出血逻辑 -- 规则说明
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                obj_tishi_hand = null;
                                if (obj_tishi_hand == null)
                                {
                                    obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_9939.prefab");
                                }
                                GameObject _obj_tishi = GameObject.Instantiate(obj_tishi_hand);
                                _obj_tishi.transform.parent = canvas_UI;
                                _obj_tishi.transform.localScale = Vector3.one;
                                _obj_tishi.transform.localPosition = Vector3.zero;
                                _obj_tishi.transform.SetSiblingIndex(this.canvas_UI.childCount - 2);
                                _obj_tishi.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                                if (GameStaticData.language == LanguageENUM.EN)
                                {
                                    var img = _obj_tishi.transform.Find("2").GetComponent<Image>();
                                    var spriteImage = ResMgr.Ins.Load<Sprite>("fight_novice/newtetxtureen.ab", "img_newhelp_img2205.png");
                                    img.sprite = spriteImage;
                                }
                                Transform _clickObj = _obj_tishi.transform.Find("tran_hint/tran_click");
                                AEventListener<PointerClickEventListener>.Get(_clickObj.gameObject).onEvent += (_eventData) =>
                                {
                                    _clickObj.gameObject.SetActive(false);
                                    _obj_tishi.gameObject.SetActive(false);
                                    NextNoviceManage();
                                    UnityEngine.Object.Destroy(_obj_tishi);
                                };

                                if (currNoviceData.EventParame == "1")
                                {
                                    _obj_tishi.transform.Find("1").gameObject.SetActive(true);
                                    _obj_tishi.transform.Find("2").gameObject.SetActive(false);
                                }
                                else if (currNoviceData.EventParame == "2")
                                {
                                    _obj_tishi.transform.Find("1").gameObject.SetActive(true);
                                    _obj_tishi.transform.Find("2").gameObject.SetActive(true);
                                }
                            }
                        }
                        break;
                    // Phone-only, in three sub-steps chosen by the first '_' part. "0" shows the
                    // base view. "1_X" records tech letter X and highlights its unselected colour.
                    // "2_1" or "2_2" shows the remembered colour and a yes or no target.
                    case "9940":// 攻击出血逻辑 -- 参数区分
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                obj_tishi_hand = null;
                                Transform _clickObj = null;
                                if (obj_tishi_hand == null)
                                {
                                    // The Chinese prefab is used only for LanguageENUM.CH; every
                                    // other language gets the _en variant.
                                    if (GameStaticData.language == LanguageENUM.CH)
                                    {
                                        obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_9940.prefab");
                                    }
                                    else
                                    {
                                        obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_9940_en.prefab");
                                    }
                                }
                                GameObject _obj_tishi = GameObject.Instantiate(obj_tishi_hand);
                                _obj_tishi.transform.parent = canvas_UI;
                                _obj_tishi.transform.localScale = Vector3.one;
                                _obj_tishi.transform.localPosition = Vector3.zero;
                                _obj_tishi.transform.SetSiblingIndex(this.canvas_UI.childCount - 2);
                                _obj_tishi.GetComponent<RectTransform>().sizeDelta = Vector2.zero;

                                _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_blue").gameObject.SetActive(false);
                                string _value = currNoviceData.EventParame.Split('_')[0];
                                // The click target depends on the sub-step and its second
                                // parameter. A listener is attached only when a target was found.
                                switch (_value)
                                {
                                    case "0":
                                        _obj_tishi.transform.Find("0").gameObject.SetActive(true);
                                        _obj_tishi.transform.Find("1").gameObject.SetActive(false);
                                        _obj_tishi.transform.Find("2").gameObject.SetActive(false);
                                        _clickObj = _obj_tishi.transform.Find("0/tran_hint/tran_click");
                                        break;
                                    case "1":
                                        _obj_tishi.transform.Find("0").gameObject.SetActive(true);
                                        _obj_tishi.transform.Find("1").gameObject.SetActive(true);
                                        _obj_tishi.transform.Find("2").gameObject.SetActive(false);

                                        // Kept in xuanzekeji, so a later "2" sub-step can light
                                        // the same colour.
                                        xuanzekeji = currNoviceData.EventParame.Split('_')[1];
                                        _obj_tishi.transform.Find("1/O").gameObject.SetActive(false);
                                        _obj_tishi.transform.Find("1/F").gameObject.SetActive(false);
                                        _obj_tishi.transform.Find("1/E").gameObject.SetActive(false);
                                        _obj_tishi.transform.Find("1/M").gameObject.SetActive(false);
                                        _obj_tishi.transform.Find("1/H").gameObject.SetActive(false);
                                        _obj_tishi.transform.Find("1/B").gameObject.SetActive(false);
                                        if (!string.IsNullOrEmpty(currNoviceData.EventParame.Split('_')[1]))
                                        {
                                            string _t = currNoviceData.EventParame.Split('_')[1];
                                            _obj_tishi.transform.Find("1/" + currNoviceData.EventParame.Split('_')[1]).gameObject.SetActive(true);
                                            _clickObj = _obj_tishi.transform.Find("1/" + currNoviceData.EventParame.Split('_')[1] + "/tran_hint/tran_click");

                                            switch (_t)
                                            {
                                                case "O":
                                                    _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_weixuanze_blue").gameObject.SetActive(true);
                                                    break;
                                                case "F":
                                                    _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_weixuanze_green").gameObject.SetActive(true);
                                                    break;
                                                case "E":
                                                    _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_weixuanze_red").gameObject.SetActive(true);
                                                    break;
                                                case "M":
                                                    _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_weixuanze_purple").gameObject.SetActive(true);
                                                    break;
                                                case "H":
                                                    _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_weixuanze_yellow").gameObject.SetActive(true);
                                                    break;
                                                case "B":
                                                    _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_weixuanze_white").gameObject.SetActive(true);
                                                    break;
                                            }
                                        }
                                        break;
                                    case "2":
                                        _obj_tishi.transform.Find("0").gameObject.SetActive(true);
                                        switch (xuanzekeji)
                                        {
                                            case "O":
                                                _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_blue").gameObject.SetActive(true);
                                                break;
                                            case "F":
                                                _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_green").gameObject.SetActive(true);
                                                break;
                                            case "E":
                                                _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_red").gameObject.SetActive(true);
                                                break;
                                            case "M":
                                                _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_purple").gameObject.SetActive(true);
                                                break;
                                            case "H":
                                                _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_yellow").gameObject.SetActive(true);
                                                break;
                                            case "B":
                                                _obj_tishi.transform.Find("0/fx_xuanze/fx_xuanzekeji_white").gameObject.SetActive(true);
                                                break;
                                        }
                                        _obj_tishi.transform.Find("1").gameObject.SetActive(false);
                                        _obj_tishi.transform.Find("2").gameObject.SetActive(true);
                                        _obj_tishi.transform.Find("2/yes").gameObject.SetActive(false);
                                        _obj_tishi.transform.Find("2/no").gameObject.SetActive(false);

                                        if (!string.IsNullOrEmpty(currNoviceData.EventParame.Split('_')[1]))
                                        {
                                            string _t = currNoviceData.EventParame.Split('_')[1];
                                            switch (_t)
                                            {
                                                case "1":
                                                    _obj_tishi.transform.Find("2/yes").gameObject.SetActive(true);
                                                    _clickObj = _obj_tishi.transform.Find("2/yes/tran_hint/tran_click");
                                                    break;
                                                case "2":
                                                    _obj_tishi.transform.Find("2/no").gameObject.SetActive(true);
                                                    _clickObj = _obj_tishi.transform.Find("2/no/tran_hint/tran_click");
                                                    break;
                                            }
                                        }
                                        break;
                                }
                                if (_clickObj != null)
                                {
                                    AEventListener<PointerClickEventListener>.Get(_clickObj.gameObject).onEvent += (_eventData) =>
                                    {
                                        _clickObj.gameObject.SetActive(false);
                                        _obj_tishi.gameObject.SetActive(false);
                                        NextNoviceManage();
                                        UnityEngine.Object.Destroy(_obj_tishi);
                                    };
                                }
                            }
                        }
                        break;
                    // Phone-only. Mode "1" closes the player's hand list, "0" opens it, and
                    // "2_cid" opens it with that card marked for promotion. Each mode advances
                    // when the hand animation ends.
                    case "9941":// 橙色卡牌归位
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                if (handCardManage_self != null)
                                {
                                    if (currNoviceData.EventParame.Split('_')[0] == "1")
                                    {
                                        handCardManage_self.HandListAnim(false, true, () =>
                                        {
                                            NextNoviceManage();
                                        });
                                    }
                                    else if (currNoviceData.EventParame.Split('_')[0] == "0")
                                    {
                                        if (handCardManage_self.gameObject != null)
                                        {
                                            handCardManage_self.gameObject.SetActive(true);
                                        }
                                        handCardManage_self.HandListAnim(true, true, () =>
                                        {
                                            NextNoviceManage();
                                        });
                                    }
                                    else if (currNoviceData.EventParame.Split('_')[0] == "2")
                                    {
                                        if (handCardManage_self.gameObject != null)
                                        {
                                            handCardManage_self.gameObject.SetActive(true);
                                        }
                                        HandCardItem _card = handCardManage_self.GetCardItem(currNoviceData.EventParame.Split('_')[1]) as HandCardItem;
                                        if (_card == null || _card.transform == null)
                                        {
                                            handCardManage_self.InitCardsShowInPanelColCard();
                                            _card = handCardManage_self.GetHandItem_Novice(currNoviceData.EventParame.Split('_')[1]);
                                            _card.SetMoveActivate(false);
                                            _card.SetCardActivateAnim(true);
                                        }
                                        _card.SetPromotionData(true);
                                        handCardManage_self.HandListAnim(true, true, () =>
                                        {
                                            NextNoviceManage();
                                        });
                                    }
                                }
                            }
                        }
                        break;
                    // Phone-only rule picture. English swaps the image sprite before the hint is
                    // shown.
                    case "9942": // 攻击出血逻辑 -- 规则说明
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                obj_tishi_hand = null;
                                if (obj_tishi_hand == null)
                                {
                                    obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_9942.prefab");
                                }
                                GameObject _obj_tishi = GameObject.Instantiate(obj_tishi_hand);
                                _obj_tishi.transform.parent = canvas_UI;
                                _obj_tishi.transform.localScale = Vector3.one;
                                _obj_tishi.transform.localPosition = Vector3.zero;
                                _obj_tishi.transform.SetSiblingIndex(this.canvas_UI.childCount - 2);
                                _obj_tishi.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                                if (GameStaticData.language == LanguageENUM.EN)
                                {
                                    var img = _obj_tishi.transform.Find("Image").GetComponent<Image>();
                                    var spriteImage = ResMgr.Ins.Load<Sprite>("fight_novice/newtetxtureen.ab", "img_newhelp_img2206.png");
                                    img.sprite = spriteImage;
                                }

                                Transform _clickObj = _obj_tishi.transform.Find("tran_hint/tran_click");
                                AEventListener<PointerClickEventListener>.Get(_clickObj.gameObject).onEvent += (_eventData) =>
                                {
                                    _clickObj.gameObject.SetActive(false);
                                    _obj_tishi.gameObject.SetActive(false);
                                    NextNoviceManage();
                                    UnityEngine.Object.Destroy(_obj_tishi);
                                };
                            }
                        }
                        break;
                    // Like step 1032, but the fade-out runs on the cached CanvasGroup.
                    case "9943": // 滑屏4  白框
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                obj_tishi_hand = null;
                                if (obj_tishi_hand == null)
                                {
                                    obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_9943.prefab");
                                }
                                GameObject _obj_tishi = GameObject.Instantiate(obj_tishi_hand);
                                _obj_tishi.transform.parent = canvas_UI;
                                _obj_tishi.transform.localScale = Vector3.one;
                                _obj_tishi.transform.localPosition = Vector3.zero;
                                _obj_tishi.transform.SetSiblingIndex(this.canvas_UI.childCount - 2);
                                _obj_tishi.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                                Transform _clickObj = _obj_tishi.transform.Find("tran_hint/tran_click");

                                var cgp = _obj_tishi.GetComponent<CanvasGroup>();
                                this.StartShowView(cgp);

                                AEventListener<PointerClickEventListener>.Get(_clickObj.gameObject).onEvent += (_eventData) =>
                                {
                                    _clickObj.gameObject.SetActive(false);
                                    this.StartHodeView(cgp);

                                    _obj_tishi.gameObject.SetActive(false);
                                    NextNoviceManage();
                                    UnityEngine.Object.Destroy(_obj_tishi);
                                };
                            }
                        }
                        break;


                    #region  引导img调整   panle_07_toturia
                    // EventParame is "side_list", with list entries "flag:pos" separated by ','.
                    // Side "1" is the player. Flag "1" shows the hand. Each SetPosTip call first
                    // hides every tip, so only the last entry stays visible. The guide advances at
                    // once.
                    case "9944":// 持续引导文本和img  文本动态
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                if (currNoviceData.EventParame.Split('_')[0] == "1")
                                {
                                    string[] _params = currNoviceData.EventParame.Split('_')[1].Split(',');
                                    for (int i = 0; i < _params.Length; i++)
                                    {
                                        string _str = _params[i];
                                        if (_str.Split(':')[0] == "1")
                                        {
                                            Self.SetPosTip(true, _str.Split(':')[1], true);
                                        }
                                        else
                                        {
                                            Self.SetPosTip(true, _str.Split(':')[1], false);
                                        }
                                    }
                                }
                                else
                                {
                                    string[] _params = currNoviceData.EventParame.Split('_')[1].Split(',');
                                    for (int i = 0; i < _params.Length; i++)
                                    {
                                        string _str = _params[i];
                                        if (_str.Split(':')[0] == "1")
                                        {
                                            Self.SetPosTip(false, _str.Split(':')[1], true);
                                        }
                                        else
                                        {
                                            Self.SetPosTip(false, _str.Split(':')[1], false);
                                        }
                                    }
                                }
                                NextNoviceManage();
                            }
                        }
                        break;
                        #endregion


                    // Phone-only. The first '_' part hides ("0") or shows ("1") the "back" layer.
                    // The second part names the sprite img_newhelp_img<part>, taken from the
                    // English bundle for English. The image stays hidden if no such sprite loads.
                    case "9945": // 光圈指引  主要示意炮口区  召唤消耗    玩家图鉴    牌库区     行动力     回合末科技    希格斯科技    单位详情    单位可攻击区域
                        {
                            if (!GameStaticData.configvo.isPhoneShow)
                            {
                                NextNoviceManage(0);
                            }
                            else
                            {
                                obj_tishi_hand = null;
                                if (obj_tishi_hand == null)
                                {
                                    obj_tishi_hand = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "NoviceWin_9945.prefab");
                                }
                                GameObject _obj_tishi = GameObject.Instantiate(obj_tishi_hand);
                                _obj_tishi.transform.parent = canvas_UI;
                                _obj_tishi.transform.localScale = Vector3.one;
                                _obj_tishi.transform.localPosition = Vector3.zero;
                                _obj_tishi.transform.SetSiblingIndex(this.canvas_UI.childCount - 2);
                                _obj_tishi.GetComponent<RectTransform>().sizeDelta = Vector2.zero;
                                Transform _clickObj = _obj_tishi.transform.Find("tran_hint/tran_click");
                                _obj_tishi.transform.Find("img").gameObject.SetActive(false);
                                if (currNoviceData.EventParame.Split('_')[0] == "0")
                                {
                                    _obj_tishi.transform.Find("back").gameObject.SetActive(false);
                                }
                                else if (currNoviceData.EventParame.Split('_')[0] == "1")
                                {
                                    _obj_tishi.transform.Find("back").gameObject.SetActive(true);
                                }

                                string _str = "fight_novice/newtetxture.ab";
                                if (GameStaticData.language == LanguageENUM.EN)
                                {
                                    _str = "fight_novice/newtetxtureen.ab";
                                }

                                Sprite _img = ResMgr.Ins.Load<Sprite>(_str, "img_newhelp_img" + currNoviceData.EventParame.Split('_')[1]);
                                if (_img != null)
                                {
                                    _obj_tishi.transform.Find("img").gameObject.SetActive(true);
                                    _obj_tishi.transform.Find("img").GetComponent<Image>().sprite = _img;
                                }

                                var cgp = _obj_tishi.GetComponent<CanvasGroup>();
                                this.StartShowView(cgp);

                                AEventListener<PointerClickEventListener>.Get(_clickObj.gameObject).onEvent += (_eventData) =>
                                {
                                    _clickObj.gameObject.SetActive(false);
                                    this.StartHodeView(_obj_tishi.GetComponent<CanvasGroup>());
                                    UnityEngine.Object.Destroy(_obj_tishi);
                                    NextNoviceManage();
                                };
                            }
                        }
                        break;

                    // Marks the card in slot EventParame as tired, if there is one, and advances
                    // after 0.6 seconds.
                    case "9946":// 攻击后引导背景次序
                        {
                            CombatCardChild _tried = combatDataManage.GetCardChild(_playerType, int.Parse(currNoviceData.EventParame));
                            if (_tried != null)
                            {
                                _tried.SetTried(true);
                            }
                            NextNoviceManage(0.6f);
                        }
                        break;
                }
                Debug.Log(" -------------- isNextNovice = " + isNextNovice);
                // The single deferred advance for every step that set the flag. The steps that
                // wait or schedule themselves never reach it with true.
                if (isNextNovice)
                {
                    NextNoviceManage();
                }
            }
        }

        public void StartShowView(CanvasGroup canvasGroup)
        {
            // Both fade sequences are killed first, so only one fade runs at a time. This fade-in
            // is stored in quenceHideAni.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            this.quenceHideAni = DOTween.Sequence();
            canvasGroup.gameObject.SetActive(true);
            // Alpha is forced to 0 before the fade, so the view always fades up from fully
            // transparent over 0.4 seconds.
            canvasGroup.alpha = 0;
            this.quenceHideAni.Join(canvasGroup.DOFade(1, 0.4f));
            this.quenceHideAni.AppendCallback(() =>
            {
                canvasGroup.gameObject.SetActive(true);
            });
            this.quenceHideAni.Play();
        }

        public void StartHodeView(CanvasGroup canvasGroup)
        {
            // The fade-out is stored in quenceShowAni. Killing both sequences first stops a
            // running fade-in from fighting it.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }

            this.quenceShowAni = DOTween.Sequence();

            canvasGroup.gameObject.SetActive(true);
            canvasGroup.alpha = 1;
            this.quenceShowAni.Join(canvasGroup.DOFade(0, 0.4f));
            this.quenceShowAni.AppendCallback(() =>
            {
                // Deactivated only after the 0.4-second fade ends. Callers that destroy the object
                // right away never reach this callback.
                canvasGroup.gameObject.SetActive(false);
            });
            this.quenceShowAni.Play();
        }

        private Sequence quenceShowAni = null;
        private Sequence quenceHideAni = null;

        Tween tween_hint;
        public void HintTime()
        {
        }
        /// <summary>
        /// 停止计时
        /// </summary>
        public void StopHintTime()
        {

            // Kills and forgets the hint tween, if there is one.
            if (tween_hint != null)
            {
                tween_hint.Kill();
                tween_hint = null;
            }
        }

        public void DelayBack(Action _event, float _time)
        {
            // Only one delayed callback is pending at a time: a new call cancels the previous one.
            if (tweenBack != null)
            {
                tweenBack.Kill();
                tweenBack = null;
            }

            // A time of exactly 0 runs the callback synchronously; any other time schedules it.
            if (_time == 0)
            {
                if (_event != null)
                {
                    _event.Invoke();
                }
            }
            else
            {
                tweenBack = DOVirtual.DelayedCall(_time, () =>
                {
                    if (_event != null)
                    {
                        _event.Invoke();
                    }
                });
            }
        }
        /// <summary>
        /// The pending DelayBack tween, cancelled by the next DelayBack call.
        /// </summary>
        private Tween tweenBack;

        /// <summary>
        /// 新手引导提示文本
        /// </summary>
        /// <param name="noviceData"></param>
        /// <param name="_skip"></param>
        public void TipShow(NoviceData noviceData, bool _skip = true)
        {
            Debug.Log(" ------  提示点 ---------- noviceData.Tip = " + noviceData.Tip);
            // With no Tip, the step text shows directly. With a Tip, the text follows after the
            // window's tip finishes. With a Tip but no window, nothing is shown and nothing
            // advances.
            if (string.IsNullOrEmpty(noviceData.Tip))
            {
                SetInfo(noviceData, 1);
            }
            else
            {
                Debug.Log(" ------  提示点 ---------- currNoviceWin = " + currNoviceWin);
                if (currNoviceWin != null)
                {
                    currNoviceWin.SetTip(noviceData.Tip, _skip, () =>
                    {
                        SetInfo(noviceData, 1);
                    });
                }
            }
        }

        /// <summary>
        /// 创建攻击连线
        /// </summary>
        /// <param name="_patent"></param>
        /// <param name="_str"></param>
        /// <returns></returns>
        public GameObject InsObj_gognji(Transform _patent, string _str)
        {
            // An empty Title means no route is created, and the caller gets null.
            if (string.IsNullOrEmpty(_str))
            {
                return null;
            }
            if (obj_tishi_gongji == null)
            {
                obj_tishi_gongji = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_gongjitishiluxian.prefab");
            }
            if (obj_tishi_gongji == null)
            {
                return null;
            }
            // The route is parented 20 units forward of the slot and starts hidden. Step 1005
            // shows it when the drag begins.
            GameObject _obj_jial = GameObject.Instantiate(obj_tishi_gongji);
            _obj_jial.transform.parent = _patent;

            _obj_jial.transform.localScale = Vector3.one;
            _obj_jial.transform.localPosition = Vector3.forward * 20;
            _obj_jial.SetActive(false);
            int _allChildCount = _obj_jial.transform.childCount;
            // The Title lists child indexes separated by '_'. Example: "0_2" turns on children 0
            // and 2 of the route prefab. The others keep their prefab state.
            string[] _strs = _str.Split('_');
            foreach (string _cid in _strs)
            {
                int _id = int.Parse(_cid);
                if (_allChildCount >= _id)
                {
                    _obj_jial.transform.GetChild(_id).gameObject.SetActive(true);
                }
            }
            return _obj_jial;
        }

        /// <summary>
        /// 生成手指
        /// </summary>
        /// <param name="_patent"></param>
        /// <param name="_pos"></param>
        public GameObject InsObj_shouzhi(Transform _patent, Vector3 _pos)
        {
            // The finger prefab is loaded once. If it is missing, null is returned. Each instance
            // starts hidden at the given local position under _patent.
            if (obj_tishi_shouzhi == null)
            {
                obj_tishi_shouzhi = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "fx_shouzhi.prefab");
            }
            if (obj_tishi_shouzhi == null)
            {
                return null;
            }
            GameObject _go_shuzhi = GameObject.Instantiate(obj_tishi_shouzhi);
            _go_shuzhi.transform.parent = _patent;
            _go_shuzhi.transform.localScale = Vector3.one;
            _go_shuzhi.transform.localPosition = _pos;
            _go_shuzhi.SetActive(false);
            return _go_shuzhi;
        }

        /// <summary>
        /// 设置文本显示
        /// </summary>
        /// <param name="noviceData"></param>
        /// <param name="_type"></param>
        public void SetInfo(NoviceData noviceData, int _type, bool isShowImage = true)
        {
            Debug.Log("  -------------------  设置显示文本 ---------  noviceData.InfoText = " + noviceData.InfoText);
            // A step with neither InfoText nor Tip just advances.
            if (string.IsNullOrEmpty(noviceData.InfoText) && string.IsNullOrEmpty(noviceData.Tip))
            {
                NextNoviceManage();
            }
            else
            {
                // 没用到气泡
                if (_type == 1)
                {
                    // Types 1 to 4 choose the plain, portrait, right-side and centred dialogs. Any
                    // other type falls back to the right-side dialog. All of them need
                    // currNoviceWin to exist.
                    currNoviceWin.SetInfo(noviceData);
                }
                else if (_type == 2) // 有头像的出现
                {
                    currNoviceWin.SetInfoTip(noviceData);
                }
                else if (_type == 3)//右侧的对话框
                {
                    currNoviceWin.SetInfoR(noviceData, isShowImage);
                }
                else if (_type == 4) // 集中显示字样
                {
                    currNoviceWin.SetInfoMoJi(noviceData, () => { NextNoviceManage(); });
                }
                else
                {
                    currNoviceWin.SetInfoR(noviceData, isShowImage);
                }
            }
        }

        /// <summary>
        /// The side passed to NoviceGameOver. Step 3003 compares the step's side with it.
        /// </summary>
        public CombatEum.PlayerType settleType;
        public void NoviceGameOver(CombatEum.PlayerType _playerType)
        {
            Debug.Log(" --------------------  NoviceGameOver --- _playerType = " + _playerType);
            // Clearing both flags ends the attack phase, so the next NextNovice reads the step
            // list again.
            settleType = _playerType;
            FightStaticData.NovivePlayerAttack = false;
            FightStaticData.NovivePlayerOperate = false;
        }

        /// <summary>
        /// 设置点击提示框
        /// </summary>
        public void SetPosTip(bool isown, string pos, bool isshowhand = true, Action _event = null)
        {
            // The prefab and its single scene instance are created on first use. After step 1036
            // nulls them, they are created again.
            if (_obj_eff == null)
            {
                _obj_eff = ResMgr.Ins.Load<GameObject>("fight_novice.ab", "fx_tish_combat.prefab");
            }
            if (_obj_eff != null)
            {
                if (obj_insEff == null)
                {
                    obj_insEff = GameObject.Instantiate(_obj_eff);
                    obj_insEff.transform.localEulerAngles = Vector3.zero;
                }
            }
            // Every child and grandchild is hidden first, so each call leaves at most one tip
            // group visible.
            for (int i = 0; i < obj_insEff.transform.childCount; i++)
            {
                for (int c = 0; c < obj_insEff.transform.GetChild(i).transform.childCount; c++)
                {
                    obj_insEff.transform.GetChild(i).transform.GetChild(c).gameObject.SetActive(false);
                }

                obj_insEff.transform.GetChild(i).gameObject.SetActive(false);
            }
            if (isown)
            {
                obj_insEff.transform.Find("_self").gameObject.SetActive(true);
                // A pos of "0:n" shows the row tip fx_tishi_0 and a mix of its three hand
                // children. Example: "0:4" shows fx_shoushi_1 and fx_shoushi_2. Values of n not
                // listed show none of them.
                if (int.Parse(pos.Split(':')[0]) == 0)
                {
                    obj_insEff.transform.Find("_self/fx_tishi_0").gameObject.SetActive(true);
                    for (int i = 1; i <= 3; i++)
                    {
                        obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + i).gameObject.SetActive(false);
                    }
                    switch (int.Parse(pos.Split(':')[1]))
                    {
                        case 1:
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 3).gameObject.SetActive(true);
                            break;
                        case 2:
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 2).gameObject.SetActive(true);
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 3).gameObject.SetActive(true);
                            break;
                        case 3:
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 2).gameObject.SetActive(true);
                            break;
                        case 4:
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 1).gameObject.SetActive(true);
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 2).gameObject.SetActive(true);
                            break;
                        case 5:
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 1).gameObject.SetActive(true);
                            break;
                        case 6:
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 3).gameObject.SetActive(true);
                            break;
                        case 8:
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 2).gameObject.SetActive(true);
                            break;
                        case 10:
                            obj_insEff.transform.Find("_self/fx_tishi_0/fx_shoushi_" + 1).gameObject.SetActive(true);
                            break;
                    }
                }
                else
                {
                    // Any other pos shows fx_tishi_<pos> if that child exists, with its hand shown
                    // or hidden by isshowhand. The first ':' part must still parse as an integer.
                    if (obj_insEff.transform.Find("_self/fx_tishi_" + pos) != null)
                    {
                        obj_insEff.transform.Find("_self/fx_tishi_" + pos).gameObject.SetActive(true);

                        if (isshowhand)
                        {
                            obj_insEff.transform.Find("_self/fx_tishi_" + pos + "/fx_shoushi").gameObject.SetActive(true);
                        }
                        else
                        {
                            obj_insEff.transform.Find("_self/fx_tishi_" + pos + "/fx_shoushi").gameObject.SetActive(false);
                        }
                    }
                }
            }
            else
            {
                // Same mapping as the player's group, applied to the "_other" group.
                obj_insEff.transform.Find("_other").gameObject.SetActive(true);
                if (int.Parse(pos.Split(':')[0]) == 0)
                {
                    obj_insEff.transform.Find("_other/fx_tishi_0").gameObject.SetActive(true);
                    for (int i = 1; i <= 3; i++)
                    {
                        obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + i).gameObject.SetActive(false);
                    }
                    switch (int.Parse(pos.Split(':')[1]))
                    {
                        case 1:
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 3).gameObject.SetActive(true);
                            break;
                        case 2:
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 2).gameObject.SetActive(true);
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 3).gameObject.SetActive(true);
                            break;
                        case 3:
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 2).gameObject.SetActive(true);
                            break;
                        case 4:
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 1).gameObject.SetActive(true);
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 2).gameObject.SetActive(true);
                            break;
                        case 5:
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 1).gameObject.SetActive(true);
                            break;
                        case 6:
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 3).gameObject.SetActive(true);
                            break;
                        case 8:
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 2).gameObject.SetActive(true);
                            break;
                        case 10:
                            obj_insEff.transform.Find("_other/fx_tishi_0/fx_shoushi_" + 1).gameObject.SetActive(true);
                            break;
                    }
                }
                else if (obj_insEff.transform.Find("_other/fx_tishi_" + pos) != null)
                {
                    obj_insEff.transform.Find("_other/fx_tishi_" + pos).gameObject.SetActive(true);

                    if (isshowhand)
                    {
                        obj_insEff.transform.Find("_other/fx_tishi_" + pos + "/fx_shoushi").gameObject.SetActive(true);
                    }
                    else
                    {
                        obj_insEff.transform.Find("_other/fx_tishi_" + pos + "/fx_shoushi").gameObject.SetActive(false);
                    }
                }
            }

            // The optional callback runs after the tips are set.
            if (_event != null)
            {
                _event.Invoke();
            }
        }

        /// <summary>
        /// 显示攻击范围文本
        /// </summary>
        /// <param name="noviceData"></param>
        public void ShowAttackRange(NoviceData noviceData)
        {
            // Both branches end in TipShow. With a parameter, the slot must still parse as an
            // integer.
            if (string.IsNullOrEmpty(noviceData.EventParame))
            {
                TipShow(noviceData);
            }
            else
            {
                string[] _str = noviceData.EventParame.Split('_');
                var _position = int.Parse(_str[0]);
                if (_str.Length > 1)
                {
                    var _name = _str[1];
                }
                TipShow(noviceData);
            }
        }


        /// <summary>
        /// 初始战斗卡牌  带动画
        /// </summary>
        /// <param name="_str"></param>
        public void InitFightCard(CombatEum.PlayerType _playerType, string _str, bool _isAnim = false)
        {
            // Format "site:cid_cardId". Example: "3:c5_102" places cid "c5" with card id 102 in
            // slot 3. A part after ':' with fewer than two '_' fields is logged and ignored.
            string[] _strs = _str.Split(':');
            string[] _strs01 = _strs[1].Split('_');
            if (_strs01.Length < 2)
            {
                FightDebug.Log(" ------- 初始手牌 --- 参数不对 ---- ");
                return;
            }
            int _site = int.Parse(_strs[0]);
            int _cardID = int.Parse(_strs01[1]);

            InitFightCard(_playerType, _strs01[0], _cardID, _site, _isAnim);
        }

        /// <summary>
        /// 添加战斗卡牌
        /// </summary>
        /// <param name="_playerType"></param>
        /// <returns></returns>
        public bool InitFightCard(CombatEum.PlayerType _playerType, string _str_cid, int _cardID, int _site, bool _isAnim = false)
        {

            // The FightCard is built from novice data, marked as a fight card in this slot with
            // TriedState 1, and registered with FightStaticData before anything appears on the
            // board.
            CombatCardChild _combatChild = combatDataManage.GetCardChild(_playerType, _site);
            Lorlania.FightCard _fightcard = NoviceDataManage.GetFihgtCard(_playerType, _str_cid, _cardID);
            _fightcard.Site = ((int)AreaType.Fight).ToString();
            _fightcard.TriedState = 1;
            _fightcard.FieldSite = _site;
            CardData _data = FightStaticData.SetAllFightCard(_playerType, _fightcard);
            // The existing comment explains the return value for the animated path.
            // InitFightCard_0's own result is discarded there.
            if (_isAnim)
            {
                // With animation, the card appears on the board only after the 1 s call effect.
                // The return value is then true.
                CallCardEffect(_data, () =>
                {
                    InitFightCard_0(_playerType, _fightcard, _data, _site, _isAnim);
                });
            }
            else
            {
                return InitFightCard_0(_playerType, _fightcard, _data, _site, _isAnim);
            }

            return true;
        }
        public bool InitFightCard_0(CombatEum.PlayerType _playerType, Lorlania.FightCard _fightcard, CardData _data, int _site, bool _isAnim = false)
        {
            // An occupied slot triggers a troop merge. If neither card can take the other as a
            // troop, false is returned and nothing changes on the board.
            CombatCardChild _combatChild = combatDataManage.GetCardChild(_playerType, _site);
            if (_combatChild != null)
            {
                // The new card joins the existing one as a troop, and the existing card gains its
                // attack and defense. Example: existing 3/4 plus new 1/2 gives 4/6. With one army
                // id, the effect flies to troop slot 0.
                if (_combatChild.cardData.isAddForces() && _data.isCanForces())
                {
                    _data.posType = AreaType.Fight;

                    CombatCardChild _child = combatDataManage.InsCombatCardObj(_playerType, _combatChild.tran_TroopsList, _data);
                    Lorlania.FightCard _fightCard = _combatChild.cardData.fightCard;
                    _fightCard.TriedState = 1;
                    _fightCard.Attack += _fightcard.Attack;
                    _fightCard.Defense += _fightcard.Defense;
                    _fightCard.ArmyCids.Add(_fightcard.Id);
                    _combatChild.SetTroops(-1, _child);
                    _combatChild.cardData.CardDataUpdate(_fightCard);
                    _child.SetNoviceTried(false);
                    int _num = _combatChild.cardData.fightCard.ArmyCids.Count - 1;
                    // Count minus one is clamped so an empty army list still targets troop slot 0.
                    if (_num < 0)
                    {
                        _num = 0;
                    }
                    Transform _item = _combatChild.cardTroopsManage.GetItemTran(_combatChild.cardData.cardProperty.Forces, _num);
                    _child.ToTroopsEffShow(_combatChild.transform.position, _item.position, () =>
                    {
                        _combatChild.cardTroopsManage.SetEffShow(_combatChild.cardData.cardProperty.Forces, _num, 0);
                    });
                    return true;

                }
                else if (_data.isAddForces() && _combatChild.cardData.isCanForces())
                {
                    //1 放入战斗位置卡牌
                    _data.posType = AreaType.Fight;
                    // Reverse merge: the slot is cleared and the new card takes it, the old card
                    // becomes its troop, and the new card gains the old card's attack and defense.
                    combatDataManage.SetPosCardChild(_playerType, _site, null);
                    CombatCardChild _child = combatDataManage.SetCardToBattle(_playerType, _site, _data);
                    //2 移过来的卡牌放到出征队伍中
                    Lorlania.FightCard _fightCard = _combatChild.cardData.fightCard;
                    _fightCard.TriedState = 1;
                    _fightcard.Attack += _fightCard.Attack;
                    _fightcard.Defense += _fightCard.Defense;
                    _child.SetTroops(-1, _combatChild);
                    _child.cardData.CardDataUpdate(_fightcard);
                    _child.SetNoviceTried(false);

                    return true;
                }

                return false;
            }
            else
            {
                // An empty slot gets the card placed directly. The card cannot attack on the turn
                // it arrives.
                _data.posType = AreaType.Fight;
                _data.fightSite = _site;
                CombatCardChild _child = combatDataManage.SetCardToBattle(_playerType, _site, _data);
                _child.isCanAttack = false;
                //特效
                if (_child != null & _isAnim)
                {
                    _child.PlayAnim(CardAnimeName.CardSummon);
                    // Summon animation and effect, with the effect set to 0.7.
                    combatDataManage.InsCardSummonEff(_child.tran_cardData, _child.transform.parent, 0.7f);
                }
                return true;
            }
        }

        /// <summary>
        /// 添加手牌卡牌
        /// </summary>
        /// <param name="_playerType"></param>
        /// <returns></returns>
        public void InitHandCard(CombatEum.PlayerType _playerType, string _str)
        {
            // Format "cid_cardId|cid_cardId|...". Empty parts and parts with fewer than two '_'
            // fields are logged and skipped. Example: "a_1||b" adds only card a.
            List<Lorlania.FightCard> _cardList = null;
            HandCardManage _handManage = null;

            List<Lorlania.FightCard> _list = new List<Lorlania.FightCard>();
            if (_playerType == CombatEum.PlayerType.self)
            {
                _handManage = this.handCardManage_self;
                _cardList = playerHandList_self;
            }
            else
            {
                _handManage = handCardManage_other;
                _cardList = playerHandList_other;
            }

            string[] _str_0 = _str.Split('|');
            for (int i = 0; i < _str_0.Length; i++)
            {
                if (string.IsNullOrEmpty(_str_0[i]))
                {
                    FightDebug.Log(" --- i = " + i + " ---- 初始手牌 --- 参数为空 ----");
                    continue;
                }
                string[] _strs01 = _str_0[i].Split('_');
                if (_strs01.Length < 2)
                {
                    FightDebug.Log(" --- i = " + i + " ---- 初始手牌 --- 参数不对 ---- ");
                    continue;
                }

                int _cardID = int.Parse(_strs01[1]);
                Lorlania.FightCard _fightCard = NoviceDataManage.GetFihgtCard(_playerType, _strs01[0], _cardID);

                CardData _carddata = new CardData(_fightCard);
                //卡牌放到手牌区域
                _carddata.posType = AreaType.Hand;
                _carddata.playerType = _playerType;
                // The desktop layout adds hand items; the phone layout adds entries to the phone
                // list, which InitCardsShow turns into cards afterwards.
                if (!GameStaticData.configvo.isPhoneShow)
                {
                    _handManage.AddItem(_carddata);
                }
                else
                {
                    _handManage.AddHandList_phone(_carddata);
                }

                AddPlayerHandList(_playerType, _fightCard);
            }

            if (GameStaticData.configvo.isPhoneShow)
            {
                _handManage.InitCardsShow();
                _handManage.SetHandListActivate_Novice(false);
            }

            // The hand is left closed and redrawn from the mirrored list for that side.
            _handManage.CardListShow(false);
            _handManage.ShowHandListUpdate(_cardList);
        }

        /// <summary>
        /// 添加 1 张手牌
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_str"></param>
        public void InitHandCard_Single(CombatEum.PlayerType _playerType, string _str, bool _isAnim = false)
        {
            // Format "cid_cardId". Fewer than two fields is logged and ignored, and the guide does
            // not advance from this call.
            string[] _strs = _str.Split('_');
            if (_strs.Length < 2)
            {
                FightDebug.Log(" ------- 抽卡 --- 参数不对 ---- ");
                return;
            }
            int _cardID = int.Parse(_strs[1]);
            Lorlania.FightCard _fightCard = NoviceDataManage.GetFihgtCard(_playerType, _strs[0], _cardID);
            CardData _carddata = new CardData(_fightCard);
            _carddata.posType = AreaType.Hand;
            _carddata.playerType = _playerType;


            HandCardItem _handCard = null;
            List<Lorlania.FightCard> _cardList = null;
            HandCardManage _handManage = null;
            List<Lorlania.FightCard> _list = new List<Lorlania.FightCard>();
            _list.Add(_fightCard);
            if (_playerType == CombatEum.PlayerType.self)
            {
                _handManage = handCardManage_self;
                _cardList = playerHandList_self;

                // Player cards are always added to the phone list as well, so it stays in step
                // with the hand items on both layouts.
                _handManage.AddHandList_phone(_carddata);

                if (FightStaticData.NovivePlayerOperate)
                {
                    HintTime();
                }
            }
            else
            {
                _handManage = handCardManage_other;
                _cardList = playerHandList_other;


                if (FightStaticData.NovivePlayerOperate)
                {
                    StopHintTime();
                }
            }
            // Hand items exist only on the desktop layout. On the phone layout _handCard stays
            // null.
            if (!GameStaticData.configvo.isPhoneShow)
            {
                _handCard = _handManage.AddItem(_carddata) as HandCardItem;
            }

            AddPlayerHandList(_playerType, _fightCard);

            // When the player is operating, the phone layout redraws its panel. The desktop layout
            // makes the new card movable and highlighted, but not operable.
            if (FightStaticData.operateType == CombatEum.PlayerType.self)
            {
                if (GameStaticData.configvo.isPhoneShow)
                {
                    _handManage.CardListShow(false);
                    _handManage.ShowHandListUpdate(_cardList);
                    _handManage.SetHandListActivate_Novice(false);
                    _handManage.InitCardsShowInPanelColCard();
                }
                else
                {
                    _handCard.SetMoveActivate(true);
                    _handCard.SetEffShow(0);
                    _handCard.SetEffKuangColor(1);
                    _handCard.SetOperate(false);

                }
            }


            Debug.Log(" ************** ---- _isAnim = " + _isAnim);
            // On the phone layout, the advance is timed to 2 seconds while the card flies into the
            // hand. On the desktop layout it runs from the end of the 0.6-second draw animation.
            if (_isAnim)
            {
                if (GameStaticData.configvo.isPhoneShow)
                {
                    NextNovice_Timeer(2f);
                    _handManage.PhoneToHandList(_playerType, _carddata);
                }
                else
                {
                    _handCard.PlayToHandAnim(() =>
                    {
                        _handCard.SetMoveActivate(true);
                        _handManage.SetPosiztionByDistance(false);
                        _handManage.CardListShowUpdate(_handCard);
                        NextNovice(noviceIndex);
                    }, 0.6f);
                }
            }
        }

        // 添加玩家手牌列表
        public void AddPlayerHandList(CombatEum.PlayerType _playerType, Lorlania.FightCard _fightCard)
        {
            // A card whose Id is already in that side's list is ignored. NULL matches neither
            // branch, so it adds nothing.
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (playerHandList_self == null)
                {
                    playerHandList_self = new List<FightCard>();
                }

                for (int i = 0; i < playerHandList_self.Count; i++)
                {
                    if (playerHandList_self[i].Id == _fightCard.Id)
                    {
                        return;
                    }
                }
                playerHandList_self.Add(_fightCard);
            }
            else if (_playerType == CombatEum.PlayerType.other)
            {
                if (playerHandList_other == null)
                {
                    playerHandList_other = new List<FightCard>();
                }

                for (int i = 0; i < playerHandList_other.Count; i++)
                {
                    if (playerHandList_other[i].Id == _fightCard.Id)
                    {
                        return;
                    }
                }

                playerHandList_other.Add(_fightCard);
            }
        }

        //获取可操作的卡牌
        public Lorlania.FightCard GetPlayerHandList(CombatEum.PlayerType _playerType, string _cid)
        {
            // Linear search by Id. Returns null if the list is missing or holds no such Id.
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (playerHandList_self == null)
                {
                    return null;
                }

                for (int i = 0; i < playerHandList_self.Count; i++)
                {
                    if (playerHandList_self[i].Id == _cid)
                    {
                        return playerHandList_self[i];
                    }
                }
            }
            else if (_playerType == CombatEum.PlayerType.other)
            {
                if (playerHandList_other == null)
                {
                    return null;
                }

                for (int i = 0; i < playerHandList_other.Count; i++)
                {
                    if (playerHandList_other[i].Id == _cid)
                    {
                        return playerHandList_other[i];
                    }
                }
            }

            return null;
        }

        public void RemovePlayerHandList(CombatEum.PlayerType _playerType, Lorlania.FightCard _fightCard)
        {
            // Removal is by reference, so a different FightCard object with the same Id stays in
            // the list. Every type other than self uses the other side's list.
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (playerHandList_self == null)
                {
                    return;
                }
                if (playerHandList_self.Contains(_fightCard))
                {
                    playerHandList_self.Remove(_fightCard);
                }
            }
            else
            {
                if (playerHandList_other == null)
                {
                    return;
                }
                if (playerHandList_other.Contains(_fightCard))
                {
                    playerHandList_other.Remove(_fightCard);
                }
            }
        }

        /// <summary>
        /// 晋升
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_site"></param>
        public void NovicePromotion(CombatEum.PlayerType _playerType, string _str_cid, int _cardID, int _site)
        {
            // The old card in the slot must exist; its hero status and transform are read below.
            CombatCardChild _old_advanceItem = combatDataManage.GetCardChild(_playerType, _site);
            Lorlania.FightCard _fightCard = NoviceDataManage.GetFihgtCard(_playerType, _str_cid, _cardID);
            _fightCard.Site = ((int)AreaType.Fight).ToString();

            // Promoting from a hero adds +1 attack and +1 defense to the new card.
            if (_old_advanceItem.cardData.isHero())
            {
                _fightCard.Attack += 1;
                _fightCard.Defense += 1;
            }
            CardData _newData = new CardData(_fightCard);
            _newData.posType = AreaType.Fight;
            // The new card is created under the same parent as the old one and given the same slot
            // index. It cannot attack this turn.
            CombatCardChild _new_advanceItem = combatDataManage.InsCombatCardObj(_playerType, _old_advanceItem.transform.parent, _newData);
            //保持位置不变
            _new_advanceItem.SetPosIndex(_site);
            _new_advanceItem.ParentCardChild = null;
            _new_advanceItem.isCanAttack = false;
            _new_advanceItem.SetUser(true);

            //更新Combat管理数据
            if (combatDataManage.cardList_self.ContainsKey(_site))
            {
                combatDataManage.cardList_self.Remove(_site);
            }
            combatDataManage.cardList_self.Add(_site, _new_advanceItem);
            //处理进化特效
            combatDataManage.InsEff_Promotion(_old_advanceItem.transform.parent);
            // Promotion receives the old card before it is destroyed.
            _new_advanceItem.Promotion(_old_advanceItem);
            _old_advanceItem.Destroy();
        }

        /// <summary>
        /// 新手引导做的执行攻击效果
        /// </summary>
        /// <param name="_type"></param>
        /// <param name="combatCardChild"></param>
        /// <param name="selectPos"></param>
        /// <param name="selectCardItem"></param>
        public void NoviceFight(int _type, CombatCardChild combatCardChild, int selectPos, CombatCardChild selectCardItem)
        {
            FightDebug.Log("   新手引导  攻击处理  =========== selectPos = " + selectPos);
            // The attacker leaves guide mode and loses its attack right away. All damage is worked
            // out here, before the animation, and applied in the animation callback.
            combatCardChild.ResetNoviceData();
            combatCardChild.isCanAttack = false;
            //关闭选中对象
            if (obj_tishi_gongjiLink != null)
            {
                GameObject.Destroy(obj_tishi_gongjiLink);
            }

            Hurt _hurt_f = null;
            Hurt _hurt = new Hurt();
            Hurt _hurt_fs = null;
            Hurt _hurt_t = null;
            _hurt.Type = 1;
            _hurt.Num = combatCardChild.cardData.Attack;

            // State 1 when the target's health is above the attack, State 2 otherwise. Example:
            // attack 3 against health 5 gives State 1; attack 3 against health 3 gives State 2.
            if (selectCardItem != null)
            {
                if (selectCardItem.mHealth > _hurt.Num)
                {
                    _hurt.State = 1;
                    selectCardItem.cardData.fightCard.DeadState = 1;
                    selectCardItem.cardData.fightCard.Site = ((int)AreaType.Cemetery).ToString();
                }
                else
                {
                    _hurt.State = 2;
                    selectCardItem.cardData.fightCard.DeadState = 2;
                    selectCardItem.cardData.fightCard.Site = ((int)AreaType.Fight).ToString();
                }
            }
            CombatCardChild selectCardItem_fs = null;

            // For a type 0 attack by a card with trait "1", the leftover damage carries to slot
            // selectPos + 5 on the target side. Example: attack 5 against front health 3 sends 2
            // to the slot behind.
            if (_type == 0 && !string.IsNullOrEmpty(combatCardChild.cardData.cardProperty.Trait) && Array.IndexOf(combatCardChild.cardData.traitList, "1") >= 0)
            {
                selectCardItem_fs = combatDataManage.GetCardChild(selectCardItem.playerType, selectPos + 5);
                _hurt_fs = new Hurt();
                _hurt_fs.Type = 1;
                _hurt_fs.Num = combatCardChild.cardData.Attack - selectCardItem.mHealth;

                if (selectCardItem_fs != null)
                {
                    if (selectCardItem_fs.mHealth > _hurt_fs.Num)
                    {
                        _hurt_fs.State = 1;
                        selectCardItem_fs.cardData.fightCard.DeadState = 2;
                        selectCardItem_fs.cardData.fightCard.Site = ((int)AreaType.Cemetery).ToString();
                    }
                    else
                    {
                        _hurt_fs.State = 2;
                        selectCardItem_fs.cardData.fightCard.DeadState = 2;
                        selectCardItem_fs.cardData.fightCard.Site = ((int)AreaType.Fight).ToString();
                    }
                }

            }

            //反馈计算
            if (selectPos != 0 && combatCardChild.cardData.attType != "2" && selectCardItem != null && selectCardItem.cardData.attType != "2")
            {
                _hurt_f = new Hurt();
                _hurt_f.Type = 1;
                _hurt_f.Num = selectCardItem.cardData.Attack;
                if (combatCardChild.cardData.Health > _hurt_f.Num)
                {
                    _hurt_f.State = 1;
                    combatCardChild.cardData.fightCard.DeadState = 1;
                    combatCardChild.cardData.fightCard.Site = ((int)AreaType.Cemetery).ToString();
                    Debug.Log(" -------------  " + combatCardChild.troopsList);
                    // If the attacker has troops, retaliation is reduced by the first troop's
                    // health, and that troop is removed later. Example: retaliation 4 with a troop
                    // of health 1 leaves 3 for the attacker.
                    if (combatCardChild.troopsList != null && combatCardChild.troopsList.Count > 0)
                    {
                        _hurt_t = new Hurt();
                        _hurt_t.Type = 1;
                        _hurt_t.State = 2;
                        _hurt_t.Num = selectCardItem.cardData.Attack;
                        _hurt_f.Num -= combatCardChild.troopsList[0].mHealth;
                    }
                }
                else
                {
                    _hurt_f.State = 2;
                    combatCardChild.cardData.fightCard.DeadState = 2;
                    combatCardChild.cardData.fightCard.Site = ((int)AreaType.Fight).ToString();
                }
            }

            combatCardChild.InsEff_Attack_Novice(selectCardItem);
            combatCardChild.AttackAnim(selectPos, null, null, () =>
            {
                Self.SetPosTip(true, "9999");
                // Type 1 has no target card: the damage goes to the opposing player through the
                // desktop, which then settles it.
                if (_type == 1)
                {
                    //单挑攻击对方
                    if (combatCardChild.playerType == CombatEum.PlayerType.self)
                    {
                        combatDesktop.SetPlyerHurt(CombatEum.PlayerType.other, _hurt);
                        combatDataManage.InsPlayerHit(CombatEum.PlayerType.other, selectPos, combatCardChild.cardData.attType);
                    }
                    else
                    {
                        combatDesktop.SetPlyerHurt(CombatEum.PlayerType.self, _hurt);
                        combatDataManage.InsPlayerHit(CombatEum.PlayerType.self, selectPos, combatCardChild.cardData.attType);
                    }
                    combatDesktop.HurtCompute();
                }
                else
                {
                    //选定目标攻击
                    selectCardItem.SetHurtList(_hurt);

                    selectCardItem.HurtCompute(false);
                    if (selectCardItem_fs != null)
                    {
                        selectCardItem_fs.SetHurtList(_hurt_fs);
                        selectCardItem_fs.HurtCompute(false);
                    }
                    if (_hurt_f != null)
                    {
                        combatCardChild.SetHurtList(_hurt_f);
                        combatCardChild.HurtCompute(false);
                    }
                    Debug.Log(" -------------------  " + _hurt_t);


                    // The troop is taken out of the attacker's army and its attack is subtracted
                    // from the attacker's temporary attack before it is removed from the board.
                    if (_hurt_t != null)
                    {
                        Debug.Log(" -------------------  " + combatCardChild.troopsList[0]);
                        var _troops = combatCardChild.troopsList[0];
                        var _cardData = combatCardChild.cardData;
                        _cardData.fightCard.ArmyCids.Remove(_troops.cardData.ID);
                        _cardData.attack_temp -= _troops.cardData.Attack;
                        if (_hurt_t.State == 2)
                        {
                            _cardData.fightCard.DeadState = 2;
                            _cardData.fightCard.Site = ((int)AreaType.Cemetery).ToString();
                        }
                        combatCardChild.CardDataUpdate(_cardData);
                        combatDataManage.CardDie(_troops);
                    }
                }
                // The attacker ends tired in both the normal and the guide sense, so AiFight and
                // FightCardAllTired_Novice skip it.
                combatCardChild.SetTried(true);
                combatCardChild.SetNoviceTried(true);
            });

            if (novice_FightSite != null)
            {
                novice_FightSite.Destroy();
                novice_FightSite = null;
            }

            combatDataManage.CloseEff();

            // The advance is scheduled when the attack starts, not when its animation ends, so the
            // next step begins 1.6 seconds later either way.
            NextNoviceManage(1.6f);

            if (novice_FightSite_List != null)
            {
                for (int i = 0; i < novice_FightSite_List.Count; i++)
                {
                    GameObject.Destroy(novice_FightSite_List[i]);
                }
                novice_FightSite_List.Clear();
            }

            if (obj_tishi_shouzhi_target != null)
            {
                GameObject.Destroy(obj_tishi_shouzhi_target);
            }
            if (obg_tishi_FightSite != null)
            {
                GameObject.Destroy(obg_tishi_FightSite);
            }
        }

        /// <summary>
        /// 设置科技
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="_str"></param>
        public void SetTech(CombatEum.PlayerType playerType, string _str)
        {
            // Applies a tech string to one side's hand only; the desktop is not touched here.
            if (playerType == CombatEum.PlayerType.self)
            {
                handCardManage_self.SetTech(_str, true);
            }
            else
            {
                handCardManage_other.SetTech(_str, true);
            }
        }

        /// <summary>
        /// 卡牌移动
        /// </summary>
        /// <param name="_combatChild"></param>
        /// <param name="_pos"></param>
        public void MoveCard(CombatCardChild _combatChild, int _pos)
        {
            // Moves the card on the board, updates its FightCard to the new field slot, and locks
            // it in mode 2 so it cannot be dragged again. The guide continues after 1.6 seconds.
            combatDataManage.ConvertCradPos(_combatChild.posIndex, _combatChild, _pos);

            CardData _data = _combatChild.cardData;
            Lorlania.FightCard _fightCard = _data.fightCard;
            _fightCard.FieldSite = _pos;
            _fightCard.Site = ((int)AreaType.Fight).ToString();
            _combatChild.SetCanMove_Novice(2);
            _data.CardDataUpdate(_fightCard);
            NextNoviceManage(1.6f);
        }

        /// <summary>
        /// 召唤单位
        /// </summary>
        public void NoviceSummon()
        {
        }

        /// <summary>
        /// 上一阵型的可攻击区域显示
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_pos"></param>
        public void SetEffKuangShow(CombatEum.PlayerType _playerType, int _pos)
        {
            // Slots up to 5 scan slots 1 to 5; slots above 5 scan 6 to 10, skipping the card's own
            // slot. Example: pos 7 marks occupied slots among 6, 8, 9 and 10 with the attack path
            // from CardDataTool.
            int _attackType = 1;
            if (_pos > 5)
            {
                _attackType = 6;
            }

            string _str = CardDataTool.GetCardAttPath(_pos);
            for (int i = 0; i < 5; i++)
            {
                int _site = i + _attackType;
                if (_pos == _site)
                {
                    continue;
                }
                CombatCardChild _tmp = combatDataManage.GetCardChild(_playerType, _site);
                if (_tmp != null)
                {
                    _tmp.SetMoveEff(_str);
                }
            }
        }


        /// <summary>
        /// 显示卡牌详解
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_cid"></param>
        public void ShowNoviceCardInfo(CombatEum.PlayerType _playerType, string _cid)
        {
            FightDebug.Log(" ************** -------------------- 显示卡牌详情  新手引导用 ---- _cid = " + _cid);
            // Plays the pointer-enter animation on the named hand card. Nothing happens if no such
            // card item exists.
            HandCardItem _handItem = null;
            if (_playerType == CombatEum.PlayerType.self)
            {
                _handItem = handCardManage_self.GetCardItem(_cid) as HandCardItem;
            }
            else
            {
                _handItem = handCardManage_other.GetCardItem(_cid) as HandCardItem;
            }
            FightDebug.Log(" ------------- _handItem = " + _handItem);
            if (_handItem != null)
            {
                _handItem.PointerEnterAnim(true);
            }
        }

        /// <summary>
        /// 播放卡牌效果动画
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_noviceData"></param>
        public void CsrdEffActivate(CombatEum.PlayerType _playerType, NoviceData _noviceData)
        {
            Debug.Log(" ------------  卡牌参数  效果ID  错误 ---  strs = " + _noviceData.EventParame);
            // Format "slot_effectId". A missing card or effect advances at once; otherwise the
            // effect animation plays and the guide continues after 1.6 seconds.
            string[] _strs = _noviceData.EventParame.Split('_');
            int _effId = int.Parse(_strs[1]);
            CombatCardChild _cardItem = combatDataManage.GetCardChild(_playerType, _strs[0]);
            Debug.Log(" ------------  卡牌参数  ---  cardItem = " + _cardItem);
            if (_cardItem == null)
            {
                Debug.Log(" ------------  卡牌参数错误 ---  strs = " + _strs);
                NextNoviceManage();
            }
            else
            {
                CombatCardChild_EffItem _cardEffItem = _cardItem.GetEffItem(_effId);
                if (_cardEffItem == null)
                {
                    Debug.Log(" ------------  卡牌参数  效果ID  错误 ---  strs = " + _strs);
                    NextNoviceManage();
                }
                else
                {
                    _cardEffItem.UserAnim();
                    NextNoviceManage(1.6f);
                }
            }
        }

        /// <summary>
        /// 播放卡牌效果对目标生效
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_noviceData"></param>
        public void CsrdEffTarget(CombatEum.PlayerType _playerType, NoviceData _noviceData)
        {
            Debug.Log(" ------------  卡牌参数  效果ID  错误 ---  strs = " + _noviceData.EventParame);
            // Format "slots_cid,eid,aid_hurts", where each group is split on ','. Example:
            // "1,2_c5,3,4_2,1" applies effect (c5, 3, 4) to slots 1 and 2, with hurt values "2"
            // and "1". Param holds the whole third group.
            string[] _strs = _noviceData.EventParame.Split('_');
            string[] _formStrs = _strs[0].Split(',');
            string[] _effStrs = _strs[1].Split(',');
            string[] _hurtStrs = _strs[2].Split(',');

            FightEffectAction fightEffectAction = new FightEffectAction();
            fightEffectAction.Cid = _effStrs[0];
            fightEffectAction.Eid = int.Parse(_effStrs[1]);
            fightEffectAction.Aid = int.Parse(_effStrs[2]);
            fightEffectAction.Param = _strs[2];
            for (int i = 0; i < _formStrs.Length; i++)
            {
                CombatCardChild _cardItem = combatDataManage.GetCardChild(_playerType, _formStrs[i]);
                if (_cardItem != null)
                {
                    _cardItem.AddState_Novict(fightEffectAction, _hurtStrs);
                }
            }

            NextNoviceManage(1.6f);
        }

        #region  调整手牌位置
        private RectTransform rectTran_handManageSelf;
        private RectTransform rectTran_handManageOther;
        public void HandManageRectTranInit()
        {
            // Both RectTransforms are looked up once and reused.
            if (this.rectTran_handManageSelf == null)
            {
                this.rectTran_handManageSelf = this.handCardManage_self.transform.GetComponent<RectTransform>();
            }
            if (this.rectTran_handManageOther == null)
            {
                this.rectTran_handManageOther = this.handCardManage_other.transform.GetComponent<RectTransform>();
            }
        }

        /// <summary>
        /// 1 after HandManageAnim and 0 after HandManageAnim_Back. HandManageAnimReset uses it to
        /// move back only when needed.
        /// </summary>
        private int handManageAnimState = 0;

        public void HandManageAnim(float _time, Action _event)
        {
            // Both hand managers get centred anchors and the full canvas size, then slide to (0,
            // 96, -260) over _time. Only the player's tween invokes the callback.
            Vector2 _com_sizeDelta = canvas_UI.GetComponent<RectTransform>().sizeDelta;

            this.handManageAnimState = 1;
            HandManageRectTranInit();
            this.rectTran_handManageSelf.anchorMin = Vector2.one * 0.5f;
            this.rectTran_handManageSelf.anchorMax = Vector2.one * 0.5f;
            this.rectTran_handManageSelf.sizeDelta = _com_sizeDelta;
            this.rectTran_handManageSelf.DOLocalMove(new Vector3(0, 96f, -260), _time).onComplete = () =>
            {
                if (_event != null)
                {
                    _event.Invoke();
                }
            };




            this.rectTran_handManageOther.anchorMin = Vector2.one * 0.5f;
            this.rectTran_handManageOther.anchorMax = Vector2.one * 0.5f;
            this.rectTran_handManageOther.sizeDelta = _com_sizeDelta;
            this.rectTran_handManageOther.DOLocalMove(new Vector3(0, 96f, -260), _time);
        }

        public void HandManageAnim_Back(float _time)
        {
            // Slides both managers back to the origin. Only when the tween ends are the anchors
            // stretched again and the size delta zeroed, so the layout does not jump mid-move.
            this.handManageAnimState = 0;
            HandManageRectTranInit();
            this.rectTran_handManageSelf.DOLocalMove(Vector3.zero, _time).onComplete = () =>
            {
                this.rectTran_handManageSelf.anchorMin = Vector2.zero;
                this.rectTran_handManageSelf.anchorMax = Vector2.one;
                this.rectTran_handManageSelf.sizeDelta = Vector2.zero;
            };

            this.rectTran_handManageOther.DOLocalMove(Vector3.zero, _time).onComplete = () =>
            {
                this.rectTran_handManageOther.anchorMin = Vector2.zero;
                this.rectTran_handManageOther.anchorMax = Vector2.one;
                this.rectTran_handManageOther.sizeDelta = Vector2.zero;
            };
        }

        public void HandManageAnimReset(float _time)
        {
            // Avoids replaying the return tween when the managers are already in place.
            if (this.handManageAnimState != 0)
            {
                HandManageAnim_Back(_time);
            }
        }

        #endregion

        #region 摄像机动画

        public void PlayAnim_Camera(NoviceCamAnimName _animName)
        {
            // The Animator is looked up again if it is missing. Without one, nothing plays.
            Debug.Log(" -------- 摄像机动画 --- MainCamera = " + mainCamera);
            if (anim_mainCamera == null)
            {
                anim_mainCamera = mainCamera.GetComponent<Animator>();
            }
            if (anim_mainCamera == null)
            {
                return;
            }
            // toIdel turns every camera bool off except itself and moves the hand managers back
            // over 0.8 seconds.
            if (_animName == NoviceCamAnimName.toIdel)
            {
                anim_mainCamera.SetBool(NoviceCamAnimName.toIdel.ToString(), true);
                anim_mainCamera.SetBool(NoviceCamAnimName.toCost.ToString(), false);
                anim_mainCamera.SetBool(NoviceCamAnimName.toCost_D.ToString(), false);
                anim_mainCamera.SetBool(NoviceCamAnimName.toFight.ToString(), false);
                anim_mainCamera.SetBool(NoviceCamAnimName.toFight_info.ToString(), false);
                anim_mainCamera.SetBool(NoviceCamAnimName.toFight_stage.ToString(), false);
                anim_mainCamera.SetBool(NoviceCamAnimName.toTech.ToString(), false);
                anim_mainCamera.SetBool(NoviceCamAnimName.toWarp.ToString(), false);
                anim_mainCamera.SetBool(NoviceCamAnimName.toExchange.ToString(), false);
                anim_mainCamera.SetBool(NoviceCamAnimName.toCemterp.ToString(), false);
                anim_mainCamera.SetBool(NoviceCamAnimName.toGroup.ToString(), false);
                HandManageAnimReset(0.8f);
            }
            else
            {
                // toCost and toFight act as toggles. When the bool is off, it is set and idle is
                // cleared. When it is already on, only the sub-view bools (toCost_D, or
                // toFight_info and toFight_stage) are cleared. Any other name is set with idle
                // cleared.
                if (_animName == NoviceCamAnimName.toCost)
                {
                    FightDebug.Log(" *********** ------------ toCost = " + anim_mainCamera.GetBool(NoviceCamAnimName.toCost.ToString()));
                    if (anim_mainCamera.GetBool(NoviceCamAnimName.toCost.ToString()) == false)
                    {
                        anim_mainCamera.SetBool(NoviceCamAnimName.toIdel.ToString(), false);
                        anim_mainCamera.SetBool(_animName.ToString(), true);
                    }
                    else
                    {
                        anim_mainCamera.SetBool(NoviceCamAnimName.toCost_D.ToString(), false);

                    }
                }
                else if (_animName == NoviceCamAnimName.toFight)
                {
                    if (anim_mainCamera.GetBool(NoviceCamAnimName.toFight.ToString()) == false)
                    {
                        anim_mainCamera.SetBool(NoviceCamAnimName.toIdel.ToString(), false);
                        anim_mainCamera.SetBool(_animName.ToString(), true);
                    }
                    else
                    {
                        anim_mainCamera.SetBool(NoviceCamAnimName.toFight_info.ToString(), false);
                        anim_mainCamera.SetBool(NoviceCamAnimName.toFight_stage.ToString(), false);
                    }
                }
                else
                {
                    anim_mainCamera.SetBool(NoviceCamAnimName.toIdel.ToString(), false);
                    anim_mainCamera.SetBool(_animName.ToString(), true);
                }
            }
        }
        #endregion




        #region 科技相关
        //打开升级科技界面
        public void OpenUpgradeTech(NoviceData _noviceData)
        {
            FightDebug.Log(" -------------- 打开升级科技界面 ------- OpenUpgradeTech ");
            // Open windows are closed first. The tech panel survives when isNoviceTech is set, and
            // the null check below then skips creating a new one.
            CloseWinList();//刷新处理
            Lorlania.FightUser _fightPlayer = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
            if (_fightPlayer != null)
            {
                // A tech string with 7 or more '|' parts counts as full, and no panel opens.
                // Example: "A|B|C" has 3 parts, so the panel opens if none exists.
                string[] _strs = _fightPlayer.FightUserBase.Tech.Split('|');
                if (_strs.Length >= 7)
                {
                    FightDebug.Log(" -----------  科技升满了  获取幸运币  ");
                }
                else
                {
                    if (panle_SelectTech == null)
                    {
                        showWinType = CombatEum.ShowWinType.Tech;
                        panle_SelectTech = Panle_SelectTech.Init(canvas_UI);
                        panle_SelectTech.WinAnim(1);
                        panle_SelectTech.SetNoviceData(_noviceData, noviceIndex, SetNoviceTech);
                        // The guide window is moved just below the top child so it stays above the
                        // new tech panel.
                        currNoviceWin.transform.SetSiblingIndex(currNoviceWin.transform.parent.childCount - 2);
                    }
                }
            }
            else
            {
                FightDebug.Log(" *******************  panle_SelectTech = " + panle_SelectTech);
                if (panle_SelectTech == null)
                {
                    showWinType = CombatEum.ShowWinType.Tech;
                    panle_SelectTech = Panle_SelectTech.Init(canvas_UI);
                    panle_SelectTech.WinAnim(1);
                    panle_SelectTech.SetNoviceData(_noviceData, noviceIndex, SetNoviceTech);
                    currNoviceWin.transform.SetSiblingIndex(currNoviceWin.transform.parent.childCount - 2);

                }
            }

        }

        //选择新手科技
        public void SetNoviceTech(string _tech)
        {
            // The chosen tech is appended with a '|' separator. Example: stored "O" plus "F" gives
            // "O|F". The combined string goes to the desktop and the hand before the guide moves
            // on.
            Debug.Log(" ------------ 玩家自由回合   选择科技 ---  _tech = " + _tech);

            Debug.Log(" ------------ 玩家自由回合   选择科技 ---   noviceTech_self = " + NoviceDataManage.noviceTech_self);

            NoviceDataManage.noviceTech_self = NoviceDataManage.noviceTech_self + "|" + _tech;
            combatDesktop.SetTech(CombatEum.PlayerType.self, NoviceDataManage.noviceTech_self);
            handCardManage_self.SetTech(NoviceDataManage.noviceTech_self, true);
            NextNovice(noviceIndex);
        }

        /// <summary>
        /// 卡牌添加到创建
        /// </summary> 
        /// <param name="_handItem"></param>
        /// <param name="_toSite"></param>
        public void CardToFight(HandCardItem _handItem, int _toSite)
        {
            if (_handItem == null)
            {
                return;
            }

            // Cost is deducted and clamped at zero. Example: a cost of 3 with 2 available leaves
            // 0.
            int _cost = _handItem.cardData.Cost;
            int _value = _cost;

            RemovePlayerHandList(CombatEum.PlayerType.self, _handItem.cardData.fightCard);
            // The hand list entry is removed before the summon is tried. If InitFightCard
            // returns false, the hand item is put back.
            if (InitFightCard(CombatEum.PlayerType.self, _handItem.cardData.ID, _handItem.cardData.cID, _toSite, true))
            {
                SetBoutCallNum();
                handCardManage_self.RemoveItem(_handItem, false);

                if (!GameStaticData.configvo.isPhoneShow)
                {
                    _handItem.Destroy();
                    handCardManage_self.SetHandListActivate_Novice(false);
                }

                if (_handItem.playerType == CombatEum.PlayerType.self)
                {
                    _value = handCardManage_self.costNum - _cost;

                    if (_value < 0)
                    {
                        _value = 0;
                    }

                    handCardManage_self.SetCost(_value);
                }
                else
                {
                    _value = handCardManage_other.costNum - _cost;

                    if (_value < 0)
                    {
                        _value = 0;
                    }
                    handCardManage_other.SetCost(_value);
                }

                //设置cost
                combatDesktop.SetCost(_handItem.playerType, _value);

                handCardManage_self.RemoveHandList_phone(_handItem.cardData.ID);
                handCardManage_self.InitCardsShowInPanelColCard();
                handCardManage_self.ShowHandListUpdate(playerHandList_self);
            }
            else
            {
                _handItem.SetOldPos(false, false);
            }
            // On the phone layout, the hand panel is rebuilt again 0.2 seconds later, whether or
            // not the summon succeeded.
            if (GameStaticData.configvo.isPhoneShow)
            {
                DG.Tweening.DOVirtual.DelayedCall(0.2f, () =>
                {
                    handCardManage_self.InitCardsShowInPanelColCard();
                });
            }
            combatDataManage.CloseEff();
        }




        /// <summary>
        /// 关闭科技列表
        /// </summary>
        public void CloseUpgradeTech()
        {
            // Clears the tech-guide flag, detaches the 3D camera from any render texture, and
            // destroys the tech panel.
            isNoviceTech = false;
            ReleaseTemporary();
            if (panle_SelectTech != null)
            {
                panle_SelectTech.Destroy();
                panle_SelectTech = null;
            }
        }
        #endregion
        #region 结算


        /// <summary>
        /// 打开结算页面
        /// </summary>
        public Panle_GameOver OpenGameOver(Lorlania.Settle _settle)
        {
            // Unlike step 1036, this panel goes on canvas_UI and is not stored in panle_GameOver.
            Panle_GameOver _panle = Panle_GameOver.Init(canvas_UI, this);
            _panle.SetData(_settle);
            return _panle;
        }
        #endregion

        /// <summary>
        /// 关闭所有窗口
        /// </summary>
        public void CloseWinList()
        {
            // Closes every open selection window without animation. The tech panel is kept while
            // isNoviceTech is set. Operation, drag, scroll and open-window flags are reset.
            FightDebug.Log(" =============  CloseWinList  --- 关闭窗口  所有打开的窗口 ---------- ");

            FightDebug.Log(" **********-------------- panle_SelectTech = " + panle_SelectTech);

            if (!isNoviceTech && panle_SelectTech != null)
            {
                panle_SelectTech.CloseWin(false);
                panle_SelectTech = null;
            }

            if (panle_HandCard != null)
            {
                panle_HandCard.CloseWin(false);
            }


            if (panle_SelectCard_Alone != null)
            {
                panle_SelectCard_Alone.CloseWin(false);
            }
            if (panle_SelectCard_Multi != null)
            {
                panle_SelectCard_Multi.CloseWin(false);
            }
            if (panle_SelectCardFromFight != null)
            {
                panle_SelectCardFromFight.CloseWin(false);
            }
            if (panle_SelectCardToFight != null)
            {
                panle_SelectCardToFight.CloseWin(false);
            }




            panle_HandCard = null;
            panle_SelectCard_Alone = null;
            panle_SelectCard_Multi = null;
            panle_SelectCardFromFight = null;
            panle_SelectCardToFight = null;
            showWinType = CombatEum.ShowWinType.Null;
            currShowWin = null;

            FightStaticData.CanOperation = true;
            FightStaticData.isOpenSelectWin = false;
            FightStaticData.isDrag = false;

            FightStaticData.isScroll = false;
        }


        #region  墓地  mubeiUI_self
        /// <summary>
        /// 墓地更新处理
        /// </summary>
        /// <param name="_self"></param>
        /// <param name="_other"></param>
        private void EffectHintShow(int _self, int _other)
        {
            // Child 1 of each graveyard marker is shown while its count is above zero.
            if (this.tran_mubei_self != null)
            {
                if (_self > 0)
                {
                    this.tran_mubei_self.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    this.tran_mubei_self.GetChild(1).gameObject.SetActive(false);
                }
            }
            if (this.tran_mubei_other != null)
            {
                if (_other > 0)
                {
                    this.tran_mubei_other.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    this.tran_mubei_other.GetChild(1).gameObject.SetActive(false);
                }
            }
        }
        #endregion


        /// <summary>
        /// 设置回合动画
        /// </summary>
        /// <param name="_playerID"></param>
        /// <param name="_type"> 0 : boutMesh_idel  ; 1 : boutMesh_first ; 2 : boutMesh_self -or- boutMesh_other</param>
        public void SetActionMesh(string _playerID, int _type)
        {
            // The player's own id chooses the self animations; any other id chooses the other
            // side's.
            if (this.boutMeshAnim == null)
            {
                this.boutMeshAnim = tran_boutMesh.GetComponent<Animator>();
            }

            if (_type == 0)
            {
                this.boutMeshAnim.Play("boutMesh_idel", 0);
            }
            else
            {
                if (GameStaticData.PlayerID == _playerID)
                {
                    if (_type == 1)
                    {
                        this.boutMeshAnim.Play("boutMesh_first_self", 0);
                    }
                    else
                    {
                        this.boutMeshAnim.Play("boutMesh_self", 0);
                    }
                }
                else
                {
                    if (_type == 1)
                    {
                        this.boutMeshAnim.Play("boutMesh_first_other", 0);
                    }
                    else
                    {
                        this.boutMeshAnim.Play("boutMesh_other", 0);
                    }
                }
            }
        }

        public void PlayCardGourdAnim(CombatEum.PlayerType _playerType, float _animTime = 0)
        {
            // _animTime is the normalised start time for Animator.Play: 0 starts from the
            // beginning, 1 starts at the end.
            if (_playerType == CombatEum.PlayerType.self)
            {
                if (CardDeck1 != null)
                {
                    CardDeck1.gameObject.SetActive(true);
                    CardDeck1.GetComponent<Animator>().Play("CardDeckStartSelf", 0, _animTime);
                }
            }
            else
            {
                if (CardDeck2 != null)
                {
                    CardDeck2.gameObject.SetActive(true);
                    CardDeck2.GetComponent<Animator>().Play("CardDeckStartEnemy", 0, _animTime);
                }
            }
        }
        /// <summary>
        /// 设置回合召唤单位计数
        /// </summary>
        public void SetBoutCallNum()
        {
            // Counts a summon for this round and hides the summon hint on the desktop.
            FightStaticData.currBoutCallNum++;

            combatDesktop.SetTiopShow_Summon(false);
        }

        /// <summary>
        /// 行动动画
        /// </summary>
        private Animator turnendAnim;
        /// <summary>
        /// The Animator is looked up once, and the state plays only if one was found.
        /// </summary>
        public void PlayTurnendAnim()
        {
            if (this.turnendAnim == null)
            {
                this.turnendAnim = tran_turnend.GetComponent<Animator>();
            }
            if (this.turnendAnim != null)
            {
                this.turnendAnim.Play("Click", 0);
            }
        }
        /// <summary>
        /// 按住行动动画
        /// </summary>
        public void PlayTurnendAnim_Pressed()
        {
            if (this.turnendAnim == null)
            {
                this.turnendAnim = tran_turnend.GetComponent<Animator>();
            }
            if (this.turnendAnim != null)
            {
                this.turnendAnim.Play("EndturnPressed", 0);
            }
        }

        /// <summary>
        /// 抬起行动动画
        /// </summary>
        public void PlayTurnendAnim_Released()
        {
            if (this.turnendAnim == null)
            {
                this.turnendAnim = tran_turnend.GetComponent<Animator>();
            }
            if (this.turnendAnim != null)
            {
                this.turnendAnim.Play("EndturnReleased", 0);
            }
        }

        /// <summary>
        /// 行动完成特效
        /// </summary>
        /// <param name="_show"></param>
        /// <param name="_type"> 1 最强 ; 0 普通  ; -1 强制关闭</param>
        public void TurnendEffShow(bool _show, int _type)
        {
            // Type 1 shows both effect children at alpha 0.24. Every other type, including -1,
            // hides them at alpha 0.12. _show alone decides whether the effect is active.
            if (this.tran_turnend_eff != null)
            {
                this.tran_turnend_eff.gameObject.SetActive(_show);
                var _effMain_Particle = this.tran_turnend_eff.GetComponent<ParticleSystem>().main;
                var _effMain_child_particle = this.tran_turnend_eff.GetChild(0).GetComponent<ParticleSystem>().main;
                var _eff_coLor = _effMain_Particle.startColor.color;
                if (_type == 1)
                {
                    _eff_coLor.a = 0.24f;
                    this.tran_turnend_eff.GetChild(0).gameObject.SetActive(true);
                    this.tran_turnend_eff.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _eff_coLor.a = 0.12f;
                    this.tran_turnend_eff.GetChild(0).gameObject.SetActive(false);
                    this.tran_turnend_eff.GetChild(1).gameObject.SetActive(false);
                }
                ParticleSystem.MinMaxGradient _eff_coLorGradient = new ParticleSystem.MinMaxGradient(_eff_coLor);
                // ParticleSystem.MainModule is a struct that forwards to the particle system, so
                // assigning startColor on these copies changes the live effects.
                _effMain_Particle.startColor = _eff_coLorGradient;
                _effMain_child_particle.startColor = _eff_coLorGradient;
            }
        }

        public void SetCountDown(Lorlania.CountDown _countDown, int _time = 0)
        {
            // Elapsed main time is Duration minus SpareDuration. Example: 30 and 10 give 20. A
            // nonzero _time replaces the tween length but not the total used for the fill.
            int _currTime = _countDown.Duration - _countDown.SpareDuration;
            int _tmp = _currTime;


            if (_time != 0)
            {
                _tmp = _time;
            }

            // The player's own countdown always plays. The other side's plays only while a window
            // other than HandCard, Tech or Null is shown.
            if (GameStaticData.PlayerID == _countDown.Uid)
            {
                currCountDown = _countDown;
                PlayCountDownAnim(CombatEum.PlayerType.self, _currTime, _tmp, 0);
                return;
            }
            //启动计时
            if (this.showWinType != CombatEum.ShowWinType.HandCard && this.showWinType != CombatEum.ShowWinType.Tech && this.showWinType != CombatEum.ShowWinType.Null)
            {
                currCountDown = _countDown;
                PlayCountDownAnim(CombatEum.PlayerType.other, _currTime, _tmp, 0);
            }
        }

        /// <summary>
        /// 播放倒计时动画
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_allTime"></param>
        /// <param name="_time"></param>
        /// <param name="_type"> 0 : 操作倒计时  1 : 备用倒计时</param>
        public void PlayCountDownAnim(CombatEum.PlayerType _playerType, float _allTime, float _time, int _type)
        {
            FightDebug.Log(" ++  播放倒计时动画  ---------------- PlayCountDownAnim ------- _allTime = " + _allTime);
            // A total of zero or less closes the windows and stops the countdown instead of
            // animating.
            if (_allTime <= 0)
            {
                FightDebug.Log(" ************ --------------- 倒计时时间 为 0 ");
                CloseWinList(); //刷新处理
                CountDownStop();
            }
            else
            {
                countDownType = _type;
                if (this.tran_countDown != null)
                {
                    if (this.mat_countDown == null)
                    {
                        this.mat_countDown = this.tran_countDown.GetComponent<Renderer>().material;
                    }
                    Color _color = Color.white;
                    FightDebug.Log(" ++ ---------------- PlayCountDownAnim ------- mat_countDown = " + mat_countDown);
                    if (this.mat_countDown != null)
                    {
                        if (_type == 0)
                        {
                            _color = color_countDown_0;
                        }
                        else if (_type == 1)
                        {
                            _color = color_countDown_1;
                        }
                        else
                        {
                            _color = Color.white;
                        }

                        // The other side's colours replace the player's only when no Tech or
                        // HandCard window is showing.
                        if (this.showWinType != CombatEum.ShowWinType.Tech && this.showWinType != CombatEum.ShowWinType.HandCard)
                        {
                            if (_playerType == CombatEum.PlayerType.other)
                            {
                                if (_type == 0)
                                {
                                    _color = color_countDown_00;
                                }
                                else if (_type == 1)
                                {
                                    _color = color_countDown_01;
                                }
                                else
                                {
                                    _color = Color.white;
                                }
                            }
                        }

                        mat_countDown.SetColor("_MainColor", _color);
                    }
                    CountDownAnim(_playerType, _allTime, _time);
                    this.tran_countDown.gameObject.SetActive(true);
                }
            }
        }

        Tween countDownTween;
        public void CountDownAnim(CombatEum.PlayerType playerType, float _allTime, float _time)
        {
            // Nothing runs until the material exists, and any running countdown tween is killed
            // first.
            if (this.mat_countDown == null)
            {
                return;
            }

            if (this.countDownTween != null)
            {
                this.countDownTween.Kill();
                this.countDownTween = null;
            }
            FightDebug.Log(" ------------ *******  _time = " + _time);

            List<int> _numList = new List<int>();
            float _begin = _time;

            // A popup shows once at timeHint seconds (20 for HandCard, otherwise 10) and once at
            // each of 5, 4, 3, 2 and 1. _numList stops repeats.
            int timeHint = 15;

            switch (this.showWinType)
            {
                case CombatEum.ShowWinType.Tech:
                    timeHint = 10;
                    break;
                case CombatEum.ShowWinType.HandCard:
                    timeHint = 20;
                    break;
                default:
                    timeHint = 10;
                    break;
            }
            this.countDownTween = DOTween.To((System.Single value) =>
            {
                // The value is rounded to two decimals and then ceiled. Example: 4.996 rounds to
                // 5.00 and gives 5; 4.2 gives 5.
                value = (float)Math.Round(value, 2);
                int _curr = Mathf.CeilToInt(value);
                if (!_numList.Contains(_curr))
                {
                    if (timeHint == _curr)
                    {
                        _numList.Add(_curr);
                        UI_CountDown.Init(this.canvas_UI).SetHurtValue(_curr);
                    }
                    else
                    {
                        if (_curr <= 5 && _curr != 0)
                        {
                            _numList.Add(_curr);
                            UI_CountDown.Init(this.canvas_UI).SetHurtValue(_curr);
                        }
                    }
                }
                // The fill is remaining over total. Example: _allTime 20 with 10 left gives
                // _TurnTime 0.5.
                float _turnTime = value / _allTime;
                this.mat_countDown.SetFloat("_TurnTime", _turnTime);
            }, _begin, 0, _time).SetEase(Ease.Linear);
            this.countDownTween.onComplete = () =>
            {
                FightDebug.Log("倒计时结束  countDownType = " + countDownType);
                FightDebug.Log("倒计时结束  showWinType = " + showWinType);
                // A Tech or HandCard window is told that time ran out before everything closes.
                if (showWinType == CombatEum.ShowWinType.Tech)
                {
                    if (this.panle_SelectTech != null)
                    {
                        this.panle_SelectTech.CountDown();
                    }
                    CloseWinList(); //刷新处理
                    CountDownStop();
                }
                else if (showWinType == CombatEum.ShowWinType.HandCard)
                {
                    if (panle_HandCard != null)
                    {
                        panle_HandCard.CountDown();
                    }
                    CloseWinList(); //刷新处理
                    CountDownStop();
                }
                else
                {
                    //处理方案
                    if (countDownType == 0)
                    {
                        FightDebug.Log("备用时间  countDownResponse.SpareDuration = " + currCountDown.SpareDuration);
                        PlayCountDownAnim(playerType, currCountDown.SpareDuration, currCountDown.SpareDuration, 1);
                    }
                    else
                    {
                        CloseWinList(); //刷新处理
                        CountDownStop();
                    }
                }
            };
        }

        public void CountDownStop()
        {
            // Kills the tween, resets the fill, hides the countdown object, resets the current
            // board card, and redraws the player's hand.
            FightDebug.Log(" ---------------- 倒计时停止 --------------");
            if (this.countDownTween != null)
            {
                this.countDownTween.Kill();
                this.countDownTween = null;
            }

            if (this.mat_countDown != null)
            {
                this.mat_countDown.SetFloat("_TurnTime", 0);
            }

            if (this.tran_countDown != null)
            {
                this.tran_countDown.gameObject.SetActive(false);
            }

            combatDataManage.ResetCurrCard(true);
            handCardManage_self.SetPosiztionByDistance(false);
        }

        /// <summary>
        /// 显示制作选择目标
        /// </summary>
        public CombatSelectTarget OpenSelectTarget(Vector3 _pos, int _type = 2)
        {
            // Creates a target selector starting from a world position.
            FightDebug.Log(" ----------------- 攻击选择目标 ------------ ");
            CombatSelectTarget _panle = CombatSelectTarget.Init(canvas_UI, _type, this);
            _panle.SetStartPos(_pos);
            return _panle;
        }

        /// <summary>
        /// 显示制作选择目标
        /// </summary>
        public CombatSelectTarget OpenSelectTarget_UI(Vector3 _pos, int _type = 2)
        {
            // Same as OpenSelectTarget, but the start position is given in UI space.
            FightDebug.Log(" ----------------- 卡牌进场 ------------ ");
            CombatSelectTarget _panle = CombatSelectTarget.Init(canvas_UI, _type, this);
            _panle.SetStartPos_UI(_pos);
            return _panle;
        }
        #region  选择单张卡牌
        /// <summary>
        /// 显示选择单张卡牌窗口
        /// </summary>
        public Panle_SelectCard_Base OpenSelectCard_Alone(IList<string> _idList, Action<int, List<SectorItem_Base>> _event)
        {
            // This overload does not close other windows first, unlike the CardData overload
            // below.
            panle_SelectCard_Alone = Panle_SelectCard_Alone.Init(canvas_UI, null);
            panle_SelectCard_Alone.selectType = SelectType.NULL;
            panle_SelectCard_Alone.SetData(SelectType.Alone, _idList, _event);
            return this.panle_SelectCard_Alone;
        }
        #endregion        

        /// <summary>
        /// 设置当前阶段
        /// </summary>
        /// <param name="_ownerUid"></param>
        /// <param name="_stageType"></param>
        /// <param name="_cost"></param>
        private void SetOperateType(string _ownerUid, int _stageType, int _cost)
        {
            // GameState is written before the desktop is told. SetStage receives the operating
            // side from before this call's owner check.
            FightDebug.Log(" ------------------ 当前操作 operateType = " + FightStaticData.operateType);
            FightStaticData.GameState = _stageType;
            combatDesktop.SetStage(FightStaticData.operateType, _stageType);
            if (GameStaticData.PlayerID == _ownerUid)
            {
                FightStaticData.operateType = CombatEum.PlayerType.self;
                // Stages 2 to 4 and the PlayFight stage show a stage banner for the player. The
                // turn-end effect is updated only on the player's turn.
                if ((_stageType >= 2) && (_stageType <= 4))
                {
                    UI_Bout.Init(this.canvas_UI, this).SetData(_stageType);
                }
                else if (_stageType == (int)RoundStatus.PlayFight)
                {
                    UI_Bout.Init(this.canvas_UI, this).SetData(_stageType);
                }
                SetTurnendEffShow();
            }
            else
            {
                FightStaticData.operateType = CombatEum.PlayerType.other;
            }

            // Move stages tint the cost display for the operating side. Fight and other stages
            // clear the tint.
            if (FightStaticData.IsMoveState())
            {
                showWinType = CombatEum.ShowWinType.Move;

                combatDesktop.SetCostMat(FightStaticData.operateType);
            }
            else if (FightStaticData.GameState == (int)RoundStatus.PlayFight)
            {
                showWinType = CombatEum.ShowWinType.Fight;
                combatDesktop.SetCostMat(CombatEum.PlayerType.NULL);
            }
            else
            {
                combatDesktop.SetCostMat(CombatEum.PlayerType.NULL);
            }

            // Attack effects show for both sides during PlayFight. Outside it they are hidden and
            // guide tiredness is reset.
            if (FightStaticData.GameState == (int)RoundStatus.PlayFight)
            {
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.self, true);
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.other, true);
            }
            else
            {
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.self, false);
                combatDataManage.CardAttackEffUpdate(CombatEum.PlayerType.other, false);
                combatDataManage.SetNoviceTried(false);
            }
            combatDesktop.SetPlayTurnend();
        }

        /// <summary>
        /// 设置行动按钮状态
        /// </summary>
        public void SetTurnendEffShow()
        {
            // The effect shows at normal strength during move stages. During PlayFight it shows
            // unless both isAttack and isOpenSelectWin are set. It is off in other stages and on
            // the other side's turn.
            if (FightStaticData.operateType == CombatEum.PlayerType.self)
            {
                if (FightStaticData.IsMoveState())
                {
                    TurnendEffShow(true, 0);
                }
                else if (FightStaticData.GameState == (int)RoundStatus.PlayFight)
                {
                    if (!FightStaticData.isAttack || !FightStaticData.isOpenSelectWin)
                    {
                        TurnendEffShow(true, 0);
                    }
                    else
                    {
                        TurnendEffShow(false, -1);
                    }
                }
                else
                {
                    TurnendEffShow(false, -1);
                }
            }
            else
            {
                TurnendEffShow(false, -1);
            }
        }

        public void UpdatePlayerCost(CombatEum.PlayerType _playerType, int _value)
        {

            // Keeps the hand's cost and the desktop's cost display in step.
            if (_playerType == CombatEum.PlayerType.self)
            {
                handCardManage_self.SetCost(_value);
            }
            else
            {
                handCardManage_other.SetCost(_value);
            }
            combatDesktop.SetCost(_playerType, _value);
        }

        #region  抽幸运卡
        public Panle_HandCard OpenPanleHandCard(IList<Lorlania.FightCard> _cardList)
        {
            // Opens the lucky-card draw panel and marks HandCard as the window type, which the
            // countdown logic reads.
            panle_HandCard = Panle_HandCard.Init(canvas_UI, this);
            panle_HandCard.SetDataInit(_cardList);
            showWinType = CombatEum.ShowWinType.HandCard;
            return panle_HandCard;
        }
        #endregion
        /// <summary>
        /// 关闭
        /// </summary>
        public void CloseWin()
        {
            // Destroys the single and multi selection panels if present; the fields keep their
            // references.
            if (panle_SelectCard_Alone != null)
            {
                panle_SelectCard_Alone.Destroy();
            }
            if (panle_SelectCard_Multi != null)
            {
                panle_SelectCard_Multi.Destroy();
            }
        }

        #region  选择单张卡牌
        public Panle_SelectCard_Base OpenSelectCard_Alone(int _fightPos, List<CardData> _idList, Lorlania.CardEffect _eff, Action<int, List<SectorItem_Base>> _event)
        {
            // Each overload closes the open selection panels before creating a new one.
            CloseWin();
            panle_SelectCard_Alone = Panle_SelectCard_Alone.Init(canvas_UI, null);
            panle_SelectCard_Alone.SetData(SelectType.Alone, _fightPos, _idList, _eff, _event);
            return this.panle_SelectCard_Alone;
        }
        #endregion
        #region  选择多张卡牌
        public Panle_SelectCard_Base OpenSelectCard_Multi(List<string> _idList, Lorlania.CardEffect _eff, Action<int, List<SectorItem_Base>> _event = null)
        {
            CloseWin();
            panle_SelectCard_Multi = Panle_SelectCard_Multi.Init(canvas_UI, this);
            panle_SelectCard_Multi.SetData(SelectType.Multi, _idList, _eff, _event);
            return this.panle_SelectCard_Multi;
        }

        public Panle_SelectCard_Base OpenSelectCard_Multi(int _fightPos, List<CardData> _idList, Lorlania.CardEffect _eff, Action<int, List<SectorItem_Base>> _event = null)
        {
            CloseWin();
            panle_SelectCard_Multi = Panle_SelectCard_Multi.Init(canvas_UI, this);
            panle_SelectCard_Multi.SetData(SelectType.Multi, _fightPos, _idList, _eff, _event);
            return this.panle_SelectCard_Multi;
        }

        public Panle_SelectCard_Base OpenSelectCard_Multi(int _fightPos, int _index, EffectTargetData effectTargetData, Lorlania.CardEffect _eff, Action<int, List<SectorItem_Base>> _event = null)
        {
            CloseWin();
            panle_SelectCard_Multi = Panle_SelectCard_Multi.Init(canvas_UI, this);
            panle_SelectCard_Multi.SetData(SelectType.Multi, _fightPos, _index, effectTargetData, _eff, _event);
            return this.panle_SelectCard_Multi;
        }

        #endregion

        /// <summary>
        /// 打开移动方式选择窗口
        /// </summary>
        public Panel_MoveTypeSelect OpenMoveTypeSelect(Action _event_cancel, Action _event_troops, Action _event_move)
        {
            // Closes the open selection panels, then shows the three-choice move window.
            CloseWin();
            Panel_MoveTypeSelect _panel = Panel_MoveTypeSelect.Init(canvas_UI, this);
            _panel.SetEvent(_event_cancel, _event_troops, _event_move);
            return _panel;
        }

        /// <summary>
        /// 获取手牌卡牌
        /// </summary>
        /// <param name="playerType"></param>
        /// <returns></returns>
        public HandCardItem GetHandCardItem(CombatEum.PlayerType playerType, string _id)
        {
            // Any side other than self or other returns null.
            if (playerType == CombatEum.PlayerType.self)
            {
                return this.handCardManage_self.GetCardItem(_id) as HandCardItem;
            }
            else if (playerType == CombatEum.PlayerType.other)
            {
                return this.handCardManage_other.GetCardItem(_id) as HandCardItem;
            }
            return null;
        }
        /// <summary>
        /// 添加手牌卡牌
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="cardData"></param>
        public void AddHandCard(CombatEum.PlayerType playerType, CardData cardData)
        {
            // The card item plays its move-to-hand animation with a time of 1 and no callback.
            if (playerType == CombatEum.PlayerType.self)
            {
                HandCardItem _card = this.handCardManage_self.AddItem(cardData) as HandCardItem;
                _card.PlayToHandAnim(null, 1);
            }
            else if (playerType == CombatEum.PlayerType.other)
            {
                HandCardItem _card = this.handCardManage_other.AddItem(cardData) as HandCardItem;
                _card.PlayToHandAnim(null, 1);
            }
        }

        /// <summary>
        /// 获取战斗区域卡牌
        /// </summary>
        /// <param name="_cardData"></param>
        /// <returns></returns>
        public SectorItem_Base GetCardChild(CardData _cardData)
        {
            // A fight card with CardOnSite 0 is looked up by slot; otherwise it is found among
            // that slot's troops by ID. Hand cards go through the hand managers, and any other
            // area returns null.
            if (_cardData.posType == AreaType.Fight)
            {
                if (_cardData.fightCard.CardOnSite == 0)
                {
                    return combatDataManage.GetCardChild(_cardData.playerType, _cardData.fightSite);
                }
                else
                {
                    return combatDataManage.GetCardChildFromTroops(_cardData.playerType, _cardData.fightSite, _cardData.ID);
                }
            }
            else if (_cardData.posType == AreaType.Hand)
            {
                return GetHandCardItem(_cardData.playerType, _cardData.ID);
            }
            return null;
        }
        /// <summary>
        /// 玩家受伤
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="_hurt"></param>
        public void SetPlyerHurt(CombatEum.PlayerType playerType, Hurt _hurt)
        {
        }

        /// <summary>
        /// 玩家受伤
        /// </summary>
        /// <param name="playerType"></param>
        /// <param name="_hurt"></param>
        public void SetPlyerHurt(CombatEum.PlayerType playerType, int _hurt, HurtAnimType hurtAnim)
        {
        }

        /// <summary>
        /// 受伤结算
        /// </summary>
        public void HurtCompute()
        {
        }



        /// <summary>
        /// 打开提示窗口
        /// </summary>
        /// <param name="_str"></param>
        public void OpenHint(string _str)
        {
            // Shows a short hint on canvas_UI with the values 2 and 0.
            UI_HintText.Init(this.canvas_UI).SetHint(_str, 2, 0);
        }

        /// <summary>
        /// 能否晋升
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_handCardData"></param>
        /// <returns></returns>
        public bool CanPromotion(CombatEum.PlayerType _playerType, CardData _handCardData)
        {
            // Returns false, and logs, when the data manager is gone, for example after Reset.
            if (combatDataManage == null)
            {
                FightDebug.Log(" ----------- 能否晋升 -- CanPromotion  === combatDataManage = null ");
                return false;
            }
            return this.combatDataManage.CanPromotion(_playerType, _handCardData);
        }
        public List<PromotionData> GetPromotionList(CombatEum.PlayerType _playerType, CardData _handCardData)
        {
            // Returns null, and logs, when the data manager is gone.
            if (combatDataManage == null)
            {
                FightDebug.Log(" ----------- 获取可以晋升列表 -- GetPromotionList  === combatDataManage = null ");
                return null;
            }
            return this.combatDataManage.GetPromotionList(_playerType, _handCardData);
        }

        /// <summary>
        /// 从战场选择目标
        /// </summary>
        public void SelectTargetFromFight(string _title, Action<CardData> callEvent, Action _cancelEvent = null)
        {
            // Any open board selection is closed before a new one opens.
            if (panle_SelectCardFromFight != null)
            {
                panle_SelectCardFromFight.CloseWin(false);
            }
            panle_SelectCardFromFight = Panle_SelectCardFromFight.Init(canvas_UI, this);
            panle_SelectCardFromFight.SetTitle(_title);
            panle_SelectCardFromFight.SetData(callEvent, _cancelEvent);
        }

        public void CallCardEffect(CardData _carddata, Action _event)
        {
            // The card flies for 1 second before the callback runs. The flying panel is destroyed
            // after 2 seconds, so it outlasts the callback.
            float _totalTime = 1;
            CardMoveManage _panle = CardMoveManage.Init(3, this.canvas_3D, null);
            _panle.SetData(_carddata);
            _panle.MDestroy(_totalTime + 1);
            DOVirtual.DelayedCall(_totalTime, () =>
             {
                 if (_event != null)
                 {
                     _event.Invoke();
                 }
             });
        }


        public void SetCurrBoutSente(int _stageNum)
        {
            // Only stage 1 picks the first mover. Odd rounds keep senteType and even rounds give
            // it to the opponent. Example: round 3 with the player first keeps the player; round 4
            // gives the AI. A NULL senteType leaves it unchanged.
            if (_stageNum != 1)
            {
                FightDebug.Log(" ------------------  不是初始回合 ");
                return;
            }
            FightDebug.Log(" *********************  ------------------  FightStaticData.GerCurrBoutNum = " + FightStaticData.GerCurrBoutNum());
            int _num = FightStaticData.GerCurrBoutNum() % 2;
            FightDebug.Log(" *********************  ------------------  _num = " + _num);
            FightDebug.Log(" *********************  ------------------  FightStaticData.senteType = " + FightStaticData.senteType);
            if (_num == 1)
            {
                FightStaticData.currBoutSenteType = FightStaticData.senteType;
            }
            else
            {
                if (FightStaticData.senteType == CombatEum.PlayerType.self)
                {
                    FightStaticData.currBoutSenteType = CombatEum.PlayerType.other;
                }
                else if (FightStaticData.senteType == CombatEum.PlayerType.other)
                {
                    FightStaticData.currBoutSenteType = CombatEum.PlayerType.self;
                }
            }
            combatDataManage.BoutInif();
        }

        /// <summary>
        /// 对手AI查询攻击玩家逻辑
        /// </summary>
        public void AiFight()
        {
            Debug.Log(" ------------------  AI攻击玩家逻辑 ---------- ");
            // The first list entry whose attack can run is used, and nothing more happens in this
            // call.
            for (int i = 0; i < aiFightList.Length; i++)
            {
                string[] _values = aiFightList[i].Split('_');
                int _value_0 = int.Parse(_values[0]);
                int _value_1 = int.Parse(_values[1]);

                if (CardToAttack(_value_0, _value_1))
                {
                    Debug.Log(" ------------  AI攻击玩家逻辑 --- 0000000000000 --- _value_0 = " + _value_0);
                    HintTime();
                    return;
                }
            }

            // If no listed attack can run, the first untired AI card is marked tired and the next
            // turn starts. With none left, nothing happens.
            foreach (var v in combatDataManage.cardList_other)
            {
                if (v.Value.noviceTried == false)
                {
                    v.Value.SetTried(true);
                    v.Value.SetNoviceTried(true);
                    NextNovice(noviceIndex);
                    HintTime();
                    return;
                }
            }
        }

        /// <summary>
        /// AI攻击规则    AI卡牌对玩家攻击逻辑
        /// </summary>
        /// <param name="_fromPos"></param>
        /// <param name="_atkPos"></param>
        public bool CardToAttack(int _fromPos, int _atkPos)
        {
            Debug.Log(" ------------ 攻击玩家位置  CardToAttack ----- _fromPos = " + _fromPos);
            Debug.Log(" ------------ 攻击玩家位置  CardToAttack ----- _atkPos = " + _atkPos);
            CombatCardChild _atk = null;

            // An attack needs an AI card in the slot that is not yet tired.
            _atk = combatDataManage.GetCardChild(CombatEum.PlayerType.other, _fromPos);
            if (_atk == null)
            {
                return false;
            }

            if (_atk.noviceTried)
            {
                return false;
            }

            // Back-row targets fold onto the front row. Example: target 6 becomes 1. The front
            // slot is tried first, then the slot behind it, so "6_5" hits player slot 5, else slot
            // 10.
            if (_atkPos > 5)
            {
                _atkPos -= 5;
            }

            CombatCardChild _beAtk = null;
            //根据选择卡牌确认攻击重点
            _beAtk = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _atkPos);
            if (_beAtk == null)
            {
                _beAtk = combatDataManage.GetCardChild(CombatEum.PlayerType.self, _atkPos + 5);
            }

            // With both slots empty, the attack goes to the player directly (type 1). NoviceFight
            // skips the retaliation, which needs a target card.
            if (_beAtk == null)
            {
                NoviceFight(1, _atk, _atkPos, null);
            }
            else
            {
                NoviceFight(0, _atk, _atkPos, _beAtk);
            }
            return true;
        }


        public Vector3 GetExchangeBtnPos()
        {
            // Turn-end button position in canvas_UI's local space.
            return this.World2UI(this.tran_turnend.position);
        }

        public void ShowCardInfo(CombatCardChild combatCardData, Action beginEvent = null, Action<bool> closeEvent = null)
        {
            // Converts the card's world position into canvas_UI space and opens its info panel
            // there.
            Vector3 _uiPos = World2UI(canvasUI, combatCardData.transform.position);
            this.combatCardInfo.ShowCardInfo(_uiPos, combatCardData, beginEvent, closeEvent);
        }

        public void ShowCardInfo(InfoType _infoType, Transform _tran, CardData _cardData, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            Vector3 _uiPos = World2UI(canvasUI, _tran.position);
            this.combatCardInfo.ShowCardInfo(_infoType, _uiPos, _cardData, _beginEvent, _closeEvent);
        }
        public void ShowCardInfo(InfoType _infoType, Transform _tran, int _value, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            Vector3 _uiPos = World2UI(canvasUI, _tran.position);
            this.combatCardInfo.ShowCardInfo(_infoType, _uiPos, _value, _beginEvent, _closeEvent);
        }

        public void ShowCardInfo_Trick(InfoType _infoType, Transform _tran, string _trick, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            Vector3 _uiPos = World2UI(canvasUI, _tran.position);
            this.combatCardInfo.ShowCardInfo_Trick(_infoType, _uiPos, _trick, _beginEvent, _closeEvent);
        }

        public void ShowCardInfo_Effect(InfoType _infoType, Transform _tran, Lorlania.CardPropertyEffect _effect, Action _beginEvent, Action<bool> _closeEvent)
        {
            var _uiPos = this.World2UI(canvasUI, _tran.position);
            this.combatCardInfo.ShowCardInfo_Effect(_infoType, _uiPos, _effect, _beginEvent, _closeEvent);
        }


        public void ShowCardInfo_Hand(Vector3 _pos, Transform _tran, CardData _cardData, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            Vector3 _uiPos = World2UI(canvasUI, _tran.position);
            this.combatCardInfo.ShowCardInfo_Hand(_pos, _cardData, _beginEvent, _closeEvent);
        }

        public void ShowCardInfo_Fight(InfoType _infoType, Transform _tran, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            Vector3 _uiPos = World2UI(canvasUI, _tran.position);
            this.combatCardInfo.ShowCardInfo(_infoType, _uiPos, _beginEvent, _closeEvent);
        }

        public void ShowCardInfo(InfoType _infoType, Transform _tran, Lorlania.CardStatusShow _cardStatus, Action _beginEvent = null, Action<bool> _closeEvent = null)
        {
            Vector3 _uiPos = World2UI(canvasUI, _tran.position);
            this.combatCardInfo.ShowCardInfo(_infoType, _uiPos, _cardStatus, _beginEvent, _closeEvent);
        }

        /// <summary>
        /// 关闭详细信息
        /// </summary>
        public void CloseCardInfo()
        {
            // Needs combatCardInfo; after Reset, the field is null.
            this.combatCardInfo.CloseCardInfo();
        }

        public void CloseCardInfo_Type(InfoType _infoType)
        {
            this.combatCardInfo.CloseCardInfo_Type(_infoType);
        }

        public Vector2 GetNoiceLightUV(Canvas canvas, Transform _tran)
        {
            Vector2 _uvPos = Vector2.zero;
            var _uiPos = this.World2UI(_tran.position);

            var _spos = canvas.worldCamera.WorldToScreenPoint(_tran.position);
            FightDebug.Log(" ---------- ///////////// ************** --------- spos = " + _spos);
            return _uvPos;
        }


        public Vector3 World2UI(Vector3 _worldPos)
        {
            return World2UI(canvasUI, _worldPos);
        }


        public Vector3 World2UI(Canvas canvas, Vector3 _worldPos)
        {
            // The world point goes to the screen through Camera.main, then into the canvas rect
            // through the canvas's own camera.
            RectTransform rectTrans = canvas.GetComponent<RectTransform>();
            Vector3 screenPos = Camera.main.WorldToScreenPoint(_worldPos);
            Vector2 localPos = Vector3.zero;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTrans, screenPos, canvas.worldCamera, out localPos);
            return localPos;
        }

        public RenderTexture GetRendertexture()
        {
            // Redirects the 3D canvas camera into a new render texture.
            return GetRendertexture(canvas3D.worldCamera);
        }

        public RenderTexture GetRendertexture(Camera _camera)
        {
            // The texture matches the screen size. The camera keeps rendering into it until
            // SetCameraRenderTexture or ReleaseTemporary changes the target.
            RenderTexture renderTexture = new RenderTexture(Screen.width, Screen.height, 1);
            _camera.targetTexture = renderTexture;
            return renderTexture;
        }

        public void SetCameraRenderTexture(RenderTexture _rTexture)
        {
            // Skipped after Reset nulls canvas3D.
            if (canvas3D != null)
            {
                canvas3D.worldCamera.targetTexture = _rTexture;
            }
        }

        public void ReleaseTemporary()
        {
            // Sends the 3D camera back to the screen. CloseUpgradeTech calls this.
            if (canvas3D != null)
            {
                canvas3D.worldCamera.targetTexture = null;
            }
        }

    }
}
