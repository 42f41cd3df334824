/*
 * Drives the combat scene: it keeps a static Self reference to the live instance, caches the 3D
 * and UI canvases, builds the sub-managers (card data, desktop, audio, two hand-card managers,
 * card info) and then picks one of four start paths: replay spectating, live spectating, a fresh
 * fight, or a reconnection. It also tracks registries of hand cards and battlefield cards, and
 * fields for every popup panel. CloseWinList closes all popups and restores the operation flags in
 * FightStaticData. Reset destroys the sub-views and nulls their references, and OnDestroy calls
 * it. OnInit has to run first, because the other methods rely on the managers and camera
 * components it sets up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using Lorlania;
using DG.Tweening;
using BrinoVex;

namespace GalneDor
{
    //
    // 战场管理类
    //
    public partial class CombatManage : AView
    {
        //单例
        public static CombatManage Self;

        //是否拖拽中
        public static bool isDrag;
        //是否滚动中
        public static bool isScroll;

        //当前回合数
        public static int currBoutNum;

        //是否 新手战斗
        public static bool noviceState;

        //触发事件-新手引导
        public static Action event_novice;

        //场景 主摄像机
        public Transform mainCamera;
        //UI摄像机
        public Camera camera3D;
        //界面 2D
        public Transform canvas_3D;
        //战场界面
        public Transform canvas_UI;
        //界面 2D
        public Transform canvas_UI_Win;
        //3D canvas
        public Canvas canvas3D;
        //UI canvas
        public Canvas canvasUI;
        //摄像机动画
        Animator anim_cam;
        //卡组动画
        public Transform CardDeck1;
        /// <summary>
        /// CardDeck1 belongs to the self player and CardDeck2 to the opponent. PlayCardGourdAnim
        /// chooses between them by player type.
        /// </summary>
        public Transform CardDeck2;

        //展示卡牌动画窗口
        public Transform tran_animCardManage;
        //我方幕布雾
        public Transform tran_mubei_self;
        //对方幕布雾
        public Transform tran_mubei_other;
        //PanelButtonList
        public Transform tran_panelBtnList;
        //排行界面
        public Transform tran_btn_exit;
        //回合等待界面
        public Transform tran_turnend;
        //倒计时界面
        public Transform tran_countDown;
        //房间号
        public Transform tran_text_roomid;
        //记录按钮
        public Transform tran_btn_log;
        //改变比例尺 按钮
        public Transform tran_btn_changescale;
        //按钮组 panel
        public Transform tran_panlebtn;
        //按钮组 打开按钮
        public Transform tran_btn_btnList;
        //3D界面   摄像机 专门用于小兵 播放序列帧时
        public Transform SelectCamera;

        //战斗结束，按钮不能操作 的 屏幕遮罩
        public Transform tran_screenMask;
        //连接按钮
        public Transform tran_btn_lianjie;
        //断开按钮
        public Transform tran_btn_duankai;

        //倒计时 材质球
        public Material mat_countDown;
        //房间编号
        public Text text_roomid;

        //当前倒计时时间
        public CountDown currCountDown;
        //与计时动画
        public Tween countDownTween;

        //动画卡牌管理
        public AnimCardManage animCardManage;
        //手牌
        public HandCardManage handCardManage_self;
        /// <summary>
        /// Both hand-card managers are built from the same prefab in OnInit and are told apart only
        /// by the "_self" or "_other" suffix added to their GameObject names.
        /// </summary>
        public HandCardManage handCardManage_other;
        //卡牌数据  管理类 （转移自己和对方）
        public CombatDataManage combatDataManage;
        //主场卡牌 卡牌 详细信息
        public CombatCardInfo combatCardInfo;

        //弹框 _ 手牌卡牌
        public Panle_HandCard panle_HandCard;
        //弹框 _ 手牌卡牌 列表
        public Panle_HandCardList panle_HandCardList;
        //弹框 _ 卡牌预览
        public Panle_CardInfo panle_CardInfo;
        //弹框 _ 科技选择
        public Panle_SelectTech panle_SelectTech;
        //弹框 _ 升级科技
        public Panle_UpdateTech panle_UpdateTech;
        //战场桌面相关
        public CombatDesktop combatDesktop;
        //弹框 _ 选择单个卡牌
        public Panle_SelectCard_Alone panle_SelectCard_Alone;
        //弹框 _ 选择多个卡牌
        public Panle_SelectCard_Multi panle_SelectCard_Multi;
        //弹框 _ 指定 选 战场卡牌（从战场上选择卡牌）
        public Panle_SelectCardFromFight panle_SelectCardFromFight;
        //弹框 _ 指定 选 战场卡牌（从战场上选择卡牌）  -- 疲惫的
        public Panle_SelectCardFromFightTired panle_SelectCardFromFightTired;
        //弹框 _ 指定 选 战场卡牌（选择棋子上场）
        public Panle_SelectCardToFight panle_SelectCardToFight;
        //弹框 _ 框选   多选  每种选几个
        public Panle_SelectCardAreaMulti panle_SelectCardAreaMulti;
        //弹框 _ 剧情对白
        public Panel_PlotManage panel_PlotManage;
        //弹框 _ 选部队中的卡牌
        public Panle_SelectTroopCard panle_SelectTroopCard;
        //弹框 _ 放卡牌 到部与中
        public Panle_ToTroopCard panle_ToTroopCard;

        //音效管理类
        public FightAudioManage fightAudioManage;

        //日志打印工具
        public Panle_DebugTool panle_DebugTool;

        //当前打开的界面类型
        public CombatEum.ShowWinType showWinType = CombatEum.ShowWinType.Null;

        //当前打开界面
        public AView currShowWin;

        //摄像机抖动动画
        private RFX4_CameraShake camShake;

        //测试相关界面
        //获取幸运币
        public Transform debug_panle_getLuckyCard;
        //制作卡牌
        public Transform debug_panle_createCard;
        //测试 抽卡
        public Transform debug_panle_takeCard;

        //断线重连值
        public bool isReconnectAiNet;

        //主灯光   MainLight
        public GameObject MainLight;
        //Light
        public Light main_light;
        //动态光动画
        private Sequence tweenLight;

        //按钮组背景
        private Image img_panle;
        /// <summary>
        /// BtnListInit fills these. SetBtnListShowImg returns early while img_btnList is still
        /// null, so calling it before BtnListInit does nothing.
        /// </summary>
        private Image img_btnList;
        private Button btn_btnList;
        /// <summary>
        /// Tracks whether the button list is shown. BtnShowSet keeps this flag, the toggle sprite
        /// and the debug tool's visibility in step.
        /// </summary>
        private bool btnListShow = false;

        //测试 当前科技 卡牌
        public CardData currEffCard;

        //开场  动画
        private GameObject statrAnimObj;

        /// <summary>
        /// 网络提示界面
        /// </summary>
        public Panle_NetHint panle_NetHint;

        //新手训练数据
        public List<NoviceData> noviceList;

        //当前新手数据
        public NoviceData currNoviceData;
        //新手 提示类 窗口
        public NoviceWin currNoviceWin;
        public NoviceWin_InfoM noviceWin_InfoM;

        //三个必放卡牌携带的  场景转换  粒子系统
        public GameObject objEff_summon_1;
        public GameObject objEff_summon_2;
        public GameObject objEff_summon_3;


        #region ******* 战场中相关 方法  ************

        /// <summary>
        /// 增加 手牌 收藏
        /// </summary>
        public void AddHandCardList(HandCardItem _item)
        {
            // The list is created lazily, so items can be registered before any other setup has
            // made it.
            if (list_currHandCard == null)
            {
                list_currHandCard = new List<HandCardItem>();
            }
            // Adding an item that is already registered does nothing, so each item appears at most
            // once.
            if (!list_currHandCard.Contains(_item))
            {
                list_currHandCard.Add(_item);
            }
        }
        /// <summary>
        /// 移除 手牌
        /// </summary>
        public void RemoveHandCardList(HandCardItem _item)
        {
            // A null list means nothing was ever registered, so there is nothing to remove.
            if (list_currHandCard != null)
            {
                if (list_currHandCard.Contains(_item))
                {
                    list_currHandCard.Remove(_item);
                }
            }
        }
        /// <summary>
        /// 移除 手牌
        /// </summary>
        public void RemoveHandCardList(string _id)
        {
            // A null or empty id matches nothing and is ignored.
            if (string.IsNullOrEmpty(_id))
            {
                return;
            }
            if (list_currHandCard == null)
            {
                return;
            }
            // Scans by cardData.ID and removes only the first match; the break stops the loop
            // straight after Remove has shifted the list.
            for (int i = 0; i < list_currHandCard.Count; i++)
            {
                if (_id == list_currHandCard[i].cardData.ID)
                {
                    list_currHandCard.Remove(list_currHandCard[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// 清理 在场 手牌
        /// </summary>
        public void ClearHandList()
        {
            if (list_currHandCard == null)
            {
                return;
            }
            // Each non-null view is destroyed before Clear runs, so the visuals go away along with
            // the entries. The list is left empty rather than null and can be reused.
            for (int i = 0; i < list_currHandCard.Count; i++)
            {
                if (list_currHandCard[i] != null)
                {
                    list_currHandCard[i].Destroy();
                }
            }
            list_currHandCard.Clear();
        }


        /// <summary>
        /// 增加 在场卡牌
        /// </summary>
        public void AddCombatCardList(CombatCardChild _item)
        {
            // A null item is rejected here, so this path never adds a null entry to the
            // battlefield list.
            if (_item == null)
            {
                return;
            }
            if (list_currChildCard == null)
            {
                list_currChildCard = new List<CombatCardChild>();
            }
            if (!list_currChildCard.Contains(_item))
            {
                list_currChildCard.Add(_item);
            }
        }
        /// <summary>
        /// 移除 在场卡牌
        /// </summary>
        public void RemoveCombatCardList(CombatCardChild _item)
        {
            if (_item == null)
            {
                return;
            }
            // While the list is still null, nothing has been registered and the call is a no-op.
            if (list_currChildCard != null)
            {
                if (list_currChildCard.Contains(_item))
                {
                    list_currChildCard.Remove(_item);
                }
            }
        }
        /// <summary>
        /// 移除 在场卡牌
        /// </summary>
        public void RemoveCombatCardList(string _id)
        {
            // A null or empty id is ignored.
            if (string.IsNullOrEmpty(_id))
            {
                return;
            }
            if (list_currChildCard == null)
            {
                return;
            }
            // Linear search by cardData.ID; only the first card with that ID is removed, and any
            // later duplicates stay.
            for (int i = 0; i < list_currChildCard.Count; i++)
            {
                if (_id == list_currChildCard[i].cardData.ID)
                {
                    list_currChildCard.Remove(list_currChildCard[i]);
                    break;
                }
            }
        }


        /// <summary>
        /// 清理 在场卡牌
        /// </summary>
        public void ClearCombatCardList()
        {
            if (list_currChildCard == null)
            {
                return;
            }
            // Destroys every remaining battlefield card view, then empties the list without
            // discarding it.
            for (int i = 0; i < list_currChildCard.Count; i++)
            {
                if (list_currChildCard[i] != null)
                {
                    list_currChildCard[i].Destroy();
                }
            }
            list_currChildCard.Clear();
        }


        #endregion ******* 战场中相关 方法  ************


        //设置样摄像机 FOV值
        public void SetCameraView(Transform _tran)
        {
            // The field of view scales inversely with the screen aspect relative to 16:9. At 16:9
            // it is 31. At 4:3 (1.333) it is 31*1.778/1.333 ≈ 41.3, which is clamped to 34. At
            // 21:9 (2.333) it is about 23.6, which is raised to 31.
            float _aspect = 16f / 9f;
            float _OSTZ = 31f * _aspect / ((float)Screen.width / (float)Screen.height);
            if (_OSTZ > 34f)
            {
                _OSTZ = 34f;
            }
            if (_OSTZ < 31f)
            {
                _OSTZ = 31f;
            }
            // If the transform has no Camera component, the computed value is discarded.
            Camera _cam = _tran.GetComponent<Camera>();
            if (_cam != null)
            {
                _cam.fieldOfView = _OSTZ;
            }
        }

        // 初始化 方法
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="data"></param>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Self is assigned before any sub-manager is created, so static access to this
            // instance works from here until OnDestroy clears it.
            Self = this;
            canvas3D = canvas_3D.GetComponent<Canvas>();
            canvasUI = canvas_UI.GetComponent<Canvas>();
            // SrartAnim and CamShake use the camera Animator cached here.
            anim_cam = mainCamera.GetComponent<Animator>();

            CardDataTool.SetCameraView(mainCamera);

            // Data, desktop and audio managers are parented under the 3D canvas. The hand-card
            // managers and card info go under the UI canvas.
            combatDataManage = CombatDataManage.Init(canvas_3D, this);
            combatDesktop = CombatDesktop.Init(canvas_3D, this);
            animCardManage = CreateChildView<AnimCardManage>(tran_animCardManage.gameObject, this);

            fightAudioManage = FightAudioManage.Init(canvas_3D, this);

            // One prefab load serves both hand managers. The opponent's is created first, then the
            // player's.
            GameObject g = ResMgr.Ins.Load<GameObject>("combat.ab", "HandCardManage.prefab");
            handCardManage_other = ViewFactory.Create<HandCardManage>(g, canvas_UI, this);
            handCardManage_other.gameObject.name = handCardManage_other.gameObject.name + "_other";

            handCardManage_self = ViewFactory.Create<HandCardManage>(g, canvas_UI, this);
            handCardManage_self.gameObject.name = handCardManage_self.gameObject.name + "_self";
            combatCardInfo = CombatCardInfo.Init(canvas_UI, this);

            //战斗 音效
            fightAudioManage.PlayAudio(1);
            AudioDeviceData.StopBGM();


            // Spectating splits two ways. A replay hides the scale button and requests room data.
            // A live watch shows the scale button and registers spectator message handlers. Only a
            // real fight goes through AddMessage and the reconnection check.
            if (GameStaticData.IsWatchCombat)
            {
                if (GameStaticData.IsWatchVideo)
                {
                    tran_btn_changescale.gameObject.SetActive(false);
                    WatchVideoProtoTools.GetRoomData();
                }
                else
                {
                    tran_btn_changescale.gameObject.SetActive(true);
                    //监听 战场相关消息
                    WatchCombatProtoTools.WatchCombatMessageInit();
                }
            }
            else
            {
                tran_btn_changescale.gameObject.SetActive(false);
                //添加 消息 回调方法
                AddMessage();
                FightDebug.Log(" ************* -------------- FightStaticData.reconnection = " + FightStaticData.reconnection);
                //断线重连相关
                if (FightStaticData.reconnection == null)
                {
                    if (noviceState == false)
                    {
                        //开场动画
                        SrartAnim(Send_FightReadyHandler);
                    }
                    handCardManage_self.SetPlayerData(CombatEum.PlayerType.self, FightStaticData.GetFightUser(CombatEum.PlayerType.self));
                    handCardManage_other.SetPlayerData(CombatEum.PlayerType.other, FightStaticData.GetFightUser(CombatEum.PlayerType.other));
                    combatDesktop.PlayerDataInit(FightStaticData.fightUserList, false);
                    this.SetCurrBoutSente(1);

                    FightCardInit(CombatEum.PlayerType.self, FightStaticData.GetFightUser(CombatEum.PlayerType.self));
                    FightCardInit(CombatEum.PlayerType.other, FightStaticData.GetFightUser(CombatEum.PlayerType.other));
                }
                else
                {
                    // On reconnection, player data is assigned, then FightStaticData.DataInit
                    // runs. The saved room state is applied only when the reconnection message's
                    // Operuid equals this player's ID; otherwise it is only logged.
                    handCardManage_self.SetPlayerData(CombatEum.PlayerType.self, FightStaticData.GetFightUser(CombatEum.PlayerType.self));
                    handCardManage_other.SetPlayerData(CombatEum.PlayerType.other, FightStaticData.GetFightUser(CombatEum.PlayerType.other));
                    //断线重连 3 这时数据刷新完
                    FightStaticData.DataInit();

                    if (GameStaticData.PlayerID == FightStaticData.reconnctionMessage.Operuid)
                    {
                        SetRoomData(FightStaticData.reconnection);
                    }
                    else
                    {
                        FightDebug.Log("  断线重连  玩家id  不是自己  ");
                    }
                }
            }
            //各类型相关
            FightStaticData.event_effHint_cemetery += EffectHintShow;

            // These listeners are added on each OnInit. They sit on buttons owned by this view.
            tran_btn_log.GetComponent<Button>().onClick.AddListener(() =>
            {
                OpenPanleLog();
            });
            tran_btn_changescale.GetComponent<Button>().onClick.AddListener(() =>
            {
                WatchCombatProtoTools.ChangeScale();
            });
            AddMessage_Debug();
            BtnListInit();
            // When the cheat config is on, the debug tool is created hidden and the two extra
            // buttons trigger a simulated network error or a socket close. Otherwise both buttons
            // are hidden.
            if (GameStaticData.configvo.isOpenCheat)
            {
                GameStaticData.IsFightDebug = 1;
                panle_DebugTool = Panle_DebugTool.Init(canvas_UI_Win, this);
                panle_DebugTool.gameObject.SetActive(false);

                tran_btn_lianjie.GetComponent<Button>().onClick.AddListener(() =>
                {
                    //模拟端口
                    FightNetController.Ins.NetError();
                });

                tran_btn_duankai.GetComponent<Button>().onClick.AddListener(() =>
                {
                    //模拟端口
                    FightNetController.Ins.CloseSocket();
                });
            }
            else
            {
                tran_btn_lianjie.gameObject.SetActive(false);
                tran_btn_duankai.gameObject.SetActive(false);
            }

            //摄像机抖动 动画
            camShake = mainCamera.GetComponent<RFX4_CameraShake>();
            // The light is looked up by scene object name. If none is found, the light setup here
            // is skipped and SetMainLightColor returns early later.
            MainLight = GameObject.Find("MainLight");
            if (MainLight != null)
            {
                main_light = MainLight.GetComponent<Light>();
                // It starts from the self-side colour and angle, the same values SetMainLightColor
                // uses for PlayerType.self.
                main_light.color = color_mainLight_1;
                main_light.transform.localEulerAngles = angle_mainLight_1;
                main_light.intensity = 2f;
            }

            // Tutorial mode prepares the guide, loads its step data and then shows the step at the
            // current noviceIndex.
            if (noviceState)
            {
                //测试用 拖出 执行新手 引导
                NoviceInit();
                GetNoviceDataList();

                NextNovice(noviceIndex);
            }

        }

        /// <summary>
        /// 销毁方法
        /// </summary>
        protected override void OnDestroy()
        {
            // Self is cleared first, so static callers stop seeing this instance while teardown
            // runs.
            Self = null;

            FightStaticData.event_effHint_cemetery -= EffectHintShow;

            Reset();
            // The message handlers are cleared and the socket is closed, so no more network
            // callbacks reach the scene.
            FightNetController.Ins.ClearMessage();
            FightNetController.Ins.CloseSocket();
            // noviceState is static, so it is reset here to keep the next combat from starting in
            // tutorial mode.
            noviceState = false;
            base.OnDestroy();
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // The countdown tween is killed first, so it cannot fire into views that are destroyed
            // below.
            if (countDownTween != null)
            {
                countDownTween.Kill();
                countDownTween = null;
            }
            FightStaticData.Reset();


            // Each existing sub-view is destroyed. The references are nulled afterwards so later
            // null checks treat them as gone.
            if (handCardManage_self != null)
            {
                handCardManage_self.Destroy();
            }
            if (handCardManage_other != null)
            {
                handCardManage_other.Destroy();
            }
            if (combatDataManage != null)
            {
                combatDataManage.Destroy();
            }
            if (combatCardInfo != null)
            {
                combatCardInfo.Destroy();
            }

            if (panle_HandCard != null)
            {
                panle_HandCard.Destroy();
            }

            if (panle_SelectTech != null)
            {
                panle_SelectTech.Destroy();
            }
            if (panle_UpdateTech != null)
            {
                panle_UpdateTech.Destroy();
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
            if (panle_SelectCardAreaMulti != null)
            {
                panle_SelectCardAreaMulti.Destroy();
            }

            if (combatDesktop != null)
            {
                combatDesktop.Destroy();
            }
            if (panle_SelectTroopCard != null)
            {
                panle_SelectTroopCard.Destroy();
            }
            if (panle_ToTroopCard != null)
            {
                panle_ToTroopCard.Destroy();
            }

            if (panle_CardInfo != null)
            {
                panle_CardInfo.Destroy();
            }

            // Nulling these fields lets repeated Reset calls pass the null checks above without
            // destroying anything twice.
            canvas3D = null;
            canvasUI = null;

            handCardManage_self = null;
            handCardManage_other = null;
            combatDataManage = null;
            combatCardInfo = null;

            panle_HandCard = null;
            panle_SelectTech = null;
            panle_UpdateTech = null;
            panle_SelectCard_Alone = null;
            panle_SelectCard_Multi = null;
            panle_SelectCardFromFight = null;
            panle_SelectCardToFight = null;
            panle_SelectCardAreaMulti = null;
            panle_SelectTroopCard = null;
            panle_ToTroopCard = null;
            panle_CardInfo = null;
        }

        /// <summary>
        /// 设置 房间编号
        /// </summary>
        /// <param name="_id"></param>
        public void SetRoomID(string _id)
        {
            // The Text component is fetched on first use and reused after that.
            if (text_roomid == null)
            {
                text_roomid = tran_text_roomid.GetComponent<Text>();
            }
            text_roomid.text = _id;
        }

        public void BtnListInit()
        {
            // The panel is reparented under the window canvas and moved to the last sibling, so it
            // draws above the other UI under that canvas.
            btnListShow = false;
            tran_panlebtn.SetAsLastSibling();
            tran_panelBtnList.parent = canvas_UI_Win;
            tran_panelBtnList.SetAsLastSibling();

            img_panle = tran_panlebtn.GetComponent<Image>();
            img_btnList = tran_btn_btnList.GetComponent<Image>();
            btn_btnList = tran_btn_btnList.GetComponent<Button>();
            img_btnList.sprite = ResMgr.Ins.Load<Sprite>("combat/art/win.ab", "btn_gamesetting_hover.png");
            img_panle.sprite = ResMgr.Ins.Load<Sprite>("combat/art/win.ab", "bgd_gamesetting_background.png");
            // The toggle marks the list shown and opens the exit dialog. That dialog's event hides
            // the list again, and the debug tool is kept on top.
            btn_btnList.onClick.AddListener(() =>
            {
                btnListShow = true;
                BtnShowSet(btnListShow);
                Panel_ExitGame.Init(canvas_UI_Win).SetEvent(() =>
                {
                    BtnShowSet(false);
                });
                if (panle_DebugTool != null)
                {
                    panle_DebugTool.transform.SetAsLastSibling();
                }
            });
            // Clicking the panel area itself closes the list.
            AEventListener<PointerClickEventListener>.Get(tran_panelBtnList.gameObject).onEvent += (a) =>
            {
                btnListShow = false;
                BtnShowSet(btnListShow);
            };
        }

        /// <summary>
        /// 按钮组 开关
        /// </summary>
        /// <param name="_show"></param>
        public void BtnShowSet(bool _show)
        {
            // This is where the flag, the toggle sprite and the debug tool's visibility are set
            // together. The debug tool is moved to the last sibling each time so it stays on top.
            btnListShow = _show;
            SetBtnListShowImg(btnListShow);
            if (panle_DebugTool != null)
            {
                panle_DebugTool.gameObject.SetActive(btnListShow);
                panle_DebugTool.transform.SetAsLastSibling();
            }
        }

        /// <summary>
        /// 按钮组 开关  按钮 
        /// </summary>
        /// <param name="_showState"></param>
        public void SetBtnListShowImg(bool _showState)
        {
            if (img_btnList == null)
            {
                return;
            }
            // Shown uses the default sprite and hidden uses the hover sprite. The sprite is loaded
            // from the bundle on every call.
            string imgPath = "btn_gamesetting_default.png";
            if (!_showState)
            {
                imgPath = "btn_gamesetting_hover.png";
            }
            Sprite spr_path = ResMgr.Ins.Load<Sprite>("combat/art/win.ab", imgPath);
            img_btnList.sprite = spr_path;
        }


        /// <summary>
        /// 开场 动画
        /// </summary>
        public void SrartAnim(Action _event)
        {
            // The effect prefab is loaded once and cached. Each call then creates a new instance
            // under the 3D canvas at the origin.
            if (statrAnimObj == null)
            {

                statrAnimObj = ResMgr.Ins.Load<GameObject>("combat/art/fx/prafab.ab", "kaichang_jian.prefab");

            }
            GameObject _effStart = GameObject.Instantiate(statrAnimObj);
            _effStart.transform.parent = canvas_3D;
            _effStart.transform.localPosition = Vector3.zero;
            // The effect instance is activated 3.8 s after it is created.
            DOVirtual.DelayedCall(3.8f, () =>
            {
                _effStart.SetActive(true);
            });

            // The camera Animator is re-enabled here, since CamShake turns it off, and then the
            // intro camera trigger fires.
            anim_cam.enabled = true;
            if (anim_cam != null)
            {
                anim_cam.SetTrigger("toAnim");
            }
            // After 7 s the effect instance is destroyed and the callback runs. In OnInit that
            // callback is Send_FightReadyHandler, so the ready message goes out only after the
            // intro.
            DOVirtual.DelayedCall(7f, () =>
            {
                GameObject.Destroy(_effStart);
                if (_event != null)
                {
                    _event();
                }
            });
        }


        //播放  村机抖动动画  动画==== 
        public void CamShake()
        {
            // Without the shake component, nothing happens.
            if (camShake == null)
            {
                return;
            }
            // The camera Animator is turned off before the shake and is not turned back on here;
            // SrartAnim re-enables it.
            if (anim_cam != null)
            {
                anim_cam.enabled = false;
            }
            camShake.enabled = true;
            // The shake component stays enabled for 1.4 s.
            DOVirtual.DelayedCall(1.4f, () =>
            {
                camShake.enabled = false;
            });
        }


        /// <summary>
        /// 打开加载等待界面
        /// </summary>
        public void OpenLoadWin()
        {
            FightDebug.Log(" *-*-*--*   打开加载窗口  -- OpenLoadWin ======== panle_NetHint = " + panle_NetHint);
            // At most one network hint panel exists. A second call while it is open only logs.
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
        /// 关闭加载等待界面
        /// </summary>
        public void CloseLoadWin()
        {
            // Destroying the panel and nulling the field lets the next OpenLoadWin create a fresh
            // one.
            if (panle_NetHint != null)
            {
                panle_NetHint.Destroy();
                panle_NetHint = null;
            }
        }

        //设置 场景灯光颜色
        public void SetMainLightColor(CombatEum.PlayerType _playerType)
        {
            Debug.Log(" ----- 设置战场  主灯光颜色 ----   _playerType = " + _playerType);
            // With no scene light found in OnInit, nothing is tweened.
            if (MainLight == null)
            {
                return;
            }

            if (main_light == null)
            {
                main_light = MainLight.GetComponent<Light>();
            }
            // Self uses colour and angle set 1, and other uses set 2.
            Color _color = color_mainLight_1;
            Vector3 _angle = angle_mainLight_1;
            if (_playerType == CombatEum.PlayerType.other)
            {
                _color = color_mainLight_2;
                _angle = angle_mainLight_2;
            }
            // Any running light tween is killed first, so an earlier colour or rotation change
            // cannot keep playing against the new one.
            if (tweenLight != null)
            {
                tweenLight.Kill();
                tweenLight = null;
            }
            // Join makes the 0.6 s colour change and the 1 s rotation start together inside one
            // sequence.
            tweenLight = DOTween.Sequence();
            tweenLight.Join(main_light.DOColor(_color, 0.6f));
            tweenLight.Join(MainLight.transform.DORotate(_angle, 1f));
        }

        /// <summary>
        /// 打开 科技界面
        /// </summary>
        public void OpenUpgradeTech()
        {
            FightDebug.Log(" -------------- 打开升级科技界面 ------- OpenUpgradeTech ");
            AudioDeviceData.PalyAudioEffect("20", "3");
            // CloseWinList nulls panle_SelectTech, so the null checks below pass on every call.
            CloseWinList();
            FightUser _fightUser = FightStaticData.GetNewFightUser(CombatEum.PlayerType.self);
            if (_fightUser != null)
            {
                // Tech is a '|'-separated string. Seven or more segments count as maxed: for
                // example "a|b|c|d|e|f|g" splits into 7, so the lucky-money request is sent
                // instead of opening the panel.
                if ((_fightUser.FightUserBase.Tech.Split('|')).Length >= 7)
                {
                    FightDebug.Log(" -----------  科技升满了  获取幸运币  ");
                    //科技到最高级时，打开宝箱界面，发送协议
                    FightNetController.Ins.SendMessage<Message>(ServiceEnum.GetLuckyMoneyHandler, null);
                }
                else
                {
                    if (panle_SelectTech == null)
                    {
                        showWinType = CombatEum.ShowWinType.Tech;

                        // In spectator mode the panel is never created here, so it stays null and
                        // the WinAnim call below is skipped.
                        if (!GameStaticData.IsWatchCombat)
                        {
                            panle_SelectTech = Panle_SelectTech.Init(canvas_UI);
                        }

                        // The tutorial step advances after the panel is created and before its
                        // opening animation plays.
                        if (noviceState)
                        {
                            NextNovice(noviceIndex);
                        }
                        if (panle_SelectTech != null)
                        {
                            panle_SelectTech.WinAnim(1);
                        }
                    }
                }
            }
            else
            {
                // With no self fight user, the panel opens without the maxed-tech check or a
                // tutorial step.
                FightDebug.Log(" *******************  panle_SelectTech = " + panle_SelectTech);
                if (panle_SelectTech == null)
                {
                    showWinType = CombatEum.ShowWinType.Tech;

                    if (!GameStaticData.IsWatchCombat)
                    {
                        panle_SelectTech = Panle_SelectTech.Init(canvas_UI);
                    }
                    if (panle_SelectTech != null)
                    {
                        panle_SelectTech.WinAnim(1);
                    }
                }
            }
        }

        /// <summary>
        /// 打开 升级单位窗口
        /// </summary>
        public void OpenUpdateTech(Action<string> _eventCall)
        {
            // Any existing upgrade panel is destroyed first, so at most one exists and it carries
            // the newest callback.
            if (panle_UpdateTech != null)
            {
                panle_UpdateTech.Destroy();
                panle_UpdateTech = null;
            }
            panle_UpdateTech = Panle_UpdateTech.Init(canvas_UI);
            panle_UpdateTech.SetCallEvent(_eventCall);
            panle_UpdateTech.WinAnim(1);
        }

        /// <summary>
        ///  关闭升级提示
        /// </summary>
        /// <param name="_playerType"></param>
        public void CloseCardTip(CombatEum.PlayerType _playerType)
        {
            // The card dictionary is chosen by side, and the promotion tip is cleared on every
            // non-null card in it. A null dictionary leaves the cards unchanged.
            Dictionary<int, CombatCardChild> _combatCardDataDic = null;
            if (_playerType == CombatEum.PlayerType.self)
            {
                _combatCardDataDic = this.combatDataManage.cardList_self;
            }
            else
            {
                _combatCardDataDic = this.combatDataManage.cardList_other;
            }
            if (_combatCardDataDic == null)
            {
                return;
            }
            foreach (var item in _combatCardDataDic)
            {
                if (item.Value != null)
                {
                    item.Value.SetPromotionTip(false);
                }
            }

        }
        /// <summary>
        /// 结算 窗口
        /// </summary>
        public Panle_GameOver OpenGameOver(Settle _settle)
        {
            // The result panel is created under the window canvas and returned to the caller. It
            // is not stored in a field, so CloseWinList and Reset leave it alone.
            Panle_GameOver _panleGameOver = Panle_GameOver.Init(canvas_UI_Win, this);
            _panleGameOver.SetData(_settle);
            return _panleGameOver;
        }


        /// <summary>
        /// 关闭打开的所有窗口
        /// </summary>
        public void CloseWinList()
        {
            FightDebug.Log(" =============  CloseWinList  --- 关闭窗口  所有打开的窗口 ---------- ");
            FightDebug.Log(" **********-------------- panle_SelectTech = " + panle_SelectTech);
            // Each open popup is closed with CloseWin(false) before its reference is dropped
            // below.
            if (panle_SelectTech != null)
            {
                panle_SelectTech.CloseWin(false);
            }
            if (panle_UpdateTech != null)
            {
                panle_UpdateTech.CloseWin(false);
            }
            if (panle_HandCard != null)
            {
                panle_HandCard.CloseWin(false);
            }

            //选择相关   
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
            if (panle_SelectCardFromFightTired != null)
            {
                panle_SelectCardFromFightTired.CloseWin(false);
            }
            if (panle_SelectCardToFight != null)
            {
                panle_SelectCardToFight.CloseWin(false);
            }
            if (panle_SelectCardAreaMulti != null)
            {
                panle_SelectCardAreaMulti.CloseWin(false);
            }
            if (panle_SelectTroopCard != null)
            {
                panle_SelectTroopCard.CloseWin(false);
            }
            //放卡牌 到部队 窗口
            if (panle_ToTroopCard != null)
            {
                panle_ToTroopCard.CloseWin(false);
            }

            if (panle_CardInfo != null)
            {
                panle_CardInfo.CloseWin(false);
            }

            // The references are nulled whether or not a panel was open, so the next open call
            // always builds a new panel.
            panle_SelectTech = null;
            panle_UpdateTech = null;
            panle_HandCard = null;

            panle_SelectCard_Alone = null;
            panle_SelectCard_Multi = null;
            panle_SelectCardFromFight = null;
            panle_SelectCardFromFightTired = null;
            panle_SelectCardToFight = null;

            panle_SelectTroopCard = null;
            panle_ToTroopCard = null;

            panle_CardInfo = null;

            // Clearing the window type and current window means no popup is recorded as open.
            showWinType = CombatEum.ShowWinType.Null;
            currShowWin = null;


            // The tired-card highlight is hidden through CombatDataManage's static instance, and
            // only while that instance exists.
            if (CombatDataManage.Self != null)
            {
                CombatDataManage.Self.HideFightTired();
            }

            // These flags are restored so that input, dragging and scrolling work again after a
            // selection window has blocked them.
            FightStaticData.CanOperation = true;
            FightStaticData.isOpenSelectWin = false;
            FightStaticData.isDrag = false;
            FightStaticData.isScroll = false;
        }

        /// <summary>
        /// 墓地 效果 提示 显示
        /// </summary>
        /// <param name="_self"></param>
        /// <param name="_other"></param>
        public void EffectHintShow(int _self, int _other)
        {
            //当前玩家方
            if (tran_mubei_self != null)
            {
                // Child index 1 of each curtain is the hint object. A positive count shows it, and
                // zero or a negative count hides it. For example, (2, 0) shows the self hint and
                // hides the opponent's.
                if (_self > 0)
                {
                    tran_mubei_self.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    tran_mubei_self.GetChild(1).gameObject.SetActive(false);
                }
            }
            //对方玩家方
            if (tran_mubei_other != null)
            {
                if (_other > 0)
                {
                    tran_mubei_other.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    tran_mubei_other.GetChild(1).gameObject.SetActive(false);
                }
            }
        }



        /// <summary>
        /// 卡组 动画
        /// </summary>
        /// <param name="_playerType"></param>
        public void PlayCardGourdAnim(CombatEum.PlayerType _playerType, float _animTime = 0f)
        {
            // _animTime is passed as Animator.Play's normalized start time: 0 plays from the
            // beginning and 0.5 starts halfway through the deck clip.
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
        /// 设置 召唤次数
        /// </summary>
        public void SetBoutCallNum()
        {
            // The per-bout summon counter is increased first. Then the desktop summon hint is
            // hidden and the self hand manager's SetCallNum runs.
            FightStaticData.currBoutCallNum++;
            combatDesktop.SetTiopShow_Summon(false);
            handCardManage_self.SetCallNum();
        }

        /// <summary>
        /// 设置 监管数值
        /// </summary>
        public void SetUserCost(CombatEum.PlayerType _playerType, int _cost)
        {
            // The cost goes to that side's hand manager, and the desktop is updated for either
            // side.
            if (_playerType == CombatEum.PlayerType.self)
            {
                handCardManage_self.SetCost(_cost);
            }
            else{
                handCardManage_other.SetCost(_cost);
            }
            this.combatDesktop.SetCost(_playerType, _cost);
        }


        /// <summary>
        ///  设置 战力值
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_type"></param>
        public void SetPlayerAttackIcon(CombatEum.PlayerType _playerType,int _type)
        {
            // The attack icon type goes to that side's player display on the desktop.
            if (_playerType == CombatEum.PlayerType.self)
            {
                combatDesktop.playerManage_self.SetAttackIcon(_type);
            }
            else{
                combatDesktop.playerManage_other.SetAttackIcon(_type);
            }
        }

        /// <summary>
        /// 设置 玩家 战场相关数据
        /// </summary>
        /// <param name="_fightUsers"></param>
        public void SetFightData(IList<FightUser> _fightUsers,bool isUpdateHp=true)
        {
            // The users are stored in FightStaticData first, so the GetFightUser calls below
            // return the new data. Both hand managers and the desktop then receive them.
            FightStaticData.SetFightUser(_fightUsers);
            FightUser _fightUserSelf = FightStaticData.GetFightUser(CombatEum.PlayerType.self);
            FightUser _fightUserOther = FightStaticData.GetFightUser(CombatEum.PlayerType.other);
            this.handCardManage_self.SetFightUser(_fightUserSelf);
            this.handCardManage_other.SetFightUser(_fightUserOther);

            this.combatDesktop.SetFightUser(CombatEum.PlayerType.self, _fightUserSelf);
            this.combatDesktop.SetFightUser(CombatEum.PlayerType.other, _fightUserOther);

            // Passing isUpdateHp = false updates the stored users without running the desktop's
            // player-data sync.
            if (isUpdateHp)
            {
                this.combatDesktop.SyncPlayerData(false);
            }
        }

        /// <summary>
        /// 初始化战场上的卡牌  （初始部队和携带卡牌）
        /// </summary>
        /// <param name="_playerType"></param>
        /// <param name="_fightUser"></param>
        public void FightCardInit(CombatEum.PlayerType _playerType,FightUser _fightUser)
        {
            Debug.Log(" -----------  初始化战场初始卡牌 -- " + _playerType);
            // A null user places no cards.
            if (_fightUser == null)
            {
                return;
            }
            // SquareCids lists this player's card ids. Each one is resolved through
            // FightStaticData before its location code is checked.
            for (int i = 0; i < _fightUser.SquareCids.Count; i++)
            {
                CardData _cardData = FightStaticData.GetAllFightCard(_fightUser.SquareCids[i]);

                //  0=手牌，1=棋盘，2=墓地，3=卡组，4=混沌区，5=星舰，6=（绑定于）部队上
                if (_cardData.fightCard.CardOnSite == 0 || _cardData.fightCard.CardOnSite == 1)
                {
                    CombatCardChild _combatCardData = combatDataManage.SetCardToBattle(_playerType,_cardData.fightSite, _cardData);
                    _combatCardData.SetTroopsData(_cardData.fightCard.ArmyCids);
                    if (_cardData.tiredState == 2)
                    {
                        _combatCardData.SetTried(true);
                    }
                }
                else if (_cardData.fightCard.CardOnSite == 6)
                {
                    Debug.Log(" ----- 初始化战场初始卡牌 --   部队  单位 -------- ");
                    
                }
                else
                {
                    Debug.Log(" ----- 初始化战场初始卡牌 --  非 部队  携带单位 -------- ");
                }
            }
        }
    }
}
