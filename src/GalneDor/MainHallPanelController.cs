/*
 * Runs the game client's main hall screen. It builds the top, middle and bottom panels from the
 * loaded prefab, switches between the main tabs held in ChooseIndex (1 to 5), and opens or closes
 * many secondary views, creating most of them on first use. Server traffic goes through
 * MainNetController: the Send methods build protobuf requests, and ReceiveMessage registers one
 * handler per service name whose replies open views or update panels. Several replies are routed
 * by shared fields set just before the request, chiefly CardGroupState, ClickCardGroup, isAICombat
 * and askfriendData, so a reply acts on whatever those fields hold when it arrives. Opening a
 * secondary view usually sets the top panel title and registers a close callback under that title
 * in the top panel's reAcList.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using Zero;
using Google.Protobuf;
using System;
using DG.Tweening;
using Lorlania;

namespace GalneDor
{
    /// <summary>
    /// 主页界面
    /// </summary>
    public class MainHallPanelController : AView
	{
        /// <summary>
        /// Assigned in OnEnable, so it points at the most recently enabled main hall. The task
        /// button listener, the AI fight connection chain and several handlers reach the controller
        /// through it instead of through this.
        /// </summary>
        public static MainHallPanelController Instance;

        /// <summary>
        /// Static flag read by the reward notification handler. While it is true a reward push
        /// opens or updates the reward panel; while it is false the push closes any open reward
        /// panel instead. StartTravelAni sets it back to true and SetRewardViewSkip clears it.
        /// </summary>
        public static bool isShowRewardView = true;
        #region 通讯模块
        public Action<bool, string> connected;
        #endregion

        #region UI模块

        /// <summary>
        /// 记录 ai 连接状态
        /// </summary>
        private static bool isAiConnected;

        /// <summary>
        /// 记录 对局 连接状态
        /// </summary>
        private static bool isCombatConnected;

        /// <summary>
        /// 顶部Panel
        /// </summary>
        public MainTopPanelView topPanelView;

        /// <summary>
        /// 全局动画Panel
        /// </summary>
        Image AniBg;

        /// <summary>
        /// Fade overlay used by StartShowView and StartHideView. Init takes it from the same AniBg
        /// child as the AniBg image that StartHideAnime fades.
        /// </summary>
        public CanvasGroup AniBgCanvas;

        /// <summary>
        /// 中部的Panel
        /// </summary>
        public MainMiddlePanelView middlePanelView;

        /// <summary>
        /// 任务指引面板
        /// </summary>
        public GameObject taskGuidePanel;

        /// <summary>
        /// 任务指引按钮
        /// </summary>
        public Button taskBtn;

        /// <summary>
        /// Spine面板
        /// </summary>
        public GameObject skeletonGraphicGo;

        /// <summary>
        /// 底部的Panel
        /// </summary>
        public MainBottomPanelView bottomPanelView;

        /// <summary>
        /// 商城界面
        /// </summary>
        public StoreMainController storeMainController;

        /// <summary>
        /// 认证界面
        /// </summary>
        public FriendExamineView friendExamineView;

        /// <summary>
        /// 提现界面
        /// </summary>
        public Withdrawal withdrawal;

        /// <summary>
        /// 账单界面
        /// </summary>
        public BillPanel billPanel;

        /// <summary>
        /// 交流界面
        /// </summary>
        public CommunityController communityView;

        /// <summary>
        /// 主页的身体Transform
        /// </summary>
        private RectTransform rectTrans;

        /// <summary>
        /// 背景位置
        /// </summary>
        public RectTransform mainBg;

        /// <summary>
        /// 请求好友列表协程
        /// </summary>
        public Coroutine c;

        #region 二级界面        

        /// <summary>
        /// 社交Panel
        /// </summary>
        public FriendView friendView;

        /// <summary>
        /// 组队邀请
        /// </summary>
        public TradeFriendPopuView tradefriendPopu;

        /// <summary>
        /// 对战界面
        /// </summary>
        public ChooseDeckControllerNew choosedeckController;

        /// <summary>
        /// 匹配界面
        /// </summary>
        public MatchingPanelController matchContorller;

        /// <summary>
        /// 收藏界面
        /// </summary>
        public NewCollectionCardsPanelController collectionController;

        /// <summary>
        /// 收藏卡牌界面
        /// </summary>
        public NewCardDetailsPanelController cardDetailsController;

        /// <summary>
        /// 创建卡牌界面
        /// </summary>
        public MakeCardGroupController_phone makeCardController_Phone;

        /// <summary>
        /// 创建管理界面
        /// </summary>
        public CardGroupManageController groupManageController;

        /// <summary>
        /// 个人界面
        /// </summary>
        public UserInfoController userInfoController;

        /// <summary>
        /// 个人界面 手机
        /// </summary>
        public UserInfoController_phone userInfoController_Phone;

        /// <summary>
        /// 周免界面
        /// </summary>
        public FreeCardPanelController freeCardController;

        /// <summary>
        /// 兑换界面
        /// </summary>
        public ExchangeViewController exchangViewCon;

        /// <summary>
        /// 兑卡界面
        /// </summary>
        public ExchangeCardController exchangCardCon;

        /// <summary>
        /// 购买战令界面
        /// </summary>
        public BuyLevelPackageController buyLevelPgController;

        /// <summary>
        /// 战令弹窗购买界面
        /// </summary>
        public TaskOpenVWPopuController openVWPopuController;

        /// <summary>
        /// 战令界面
        /// </summary>
        public ValiantWritPanelController valiantController;

        /// <summary>
        /// 好友信息界面
        /// </summary>
        public OtherInfoController otherInfoView;

        /// <summary>
        /// 世界观界面
        /// </summary>
        public worldoutlookPanelController worldoutlook;

        /// <summary>
        /// 道具背包界面
        /// </summary>
        public propsbackpackPanelController propbag;

        /// <summary>
        /// 交易行界面
        /// </summary>
        public TransactionControllerNew tradeController;

        /// <summary>
        /// 任务面板界面
        /// </summary>
        public TaskPanelController taskViewController;

        /// <summary>
        /// 新手引导面板
        /// </summary>
        public FunctionGuideController guideController;

        /// <summary>
        /// Created through GameUIMgr on the first reward push that should be shown, then reused for
        /// later pushes.
        /// </summary>
        public RewardReceivePanelControler rewardController;

        /// <summary>
        /// Created lazily by OpenSetView. CloseSetView only acts while it exists and is showing.
        /// </summary>
        public SettingPanelController settingController;

        /// <summary>
        /// 冒险关卡界面
        /// </summary>
        public AdventurePanelController adventurePanelController;


        #endregion

        #endregion

        #region 记录是否处于对战状态，若是对战状态点击左上角返回按钮时 调用退出对战的接口
        /// <summary>
        /// Cleared by InitData each time the hall enters a tab.
        /// </summary>
        public bool isBattleMatch;
        #endregion
        /// <summary>
        /// Match mode recorded by OpenChooseDeckForMatch. The match result handler passes it to the
        /// matching panel when the result is an AI match. It stays -1 until a mode is chosen.
        /// </summary>
        public int matchState = -1;

        /// <summary>
        /// 判断是否是房主
        /// </summary>
        public bool isSponsor = true;

        /// <summary>
        /// Deck selection mode stored by OpenChooseDeckView. ChooseDeckViewAni turns it into a
        /// title, and CloseChooseDeckView treats 1 and 2 as friend battles that must also be
        /// cancelled.
        /// </summary>
        public int chooseStates = -1;

        /// <summary>
        /// 点击的协议状态，代码更新请求卡组数据的跳转
        /// </summary>
        public int CardGroupState;

        /// <summary>
        /// 获取的卡组数据
        /// </summary>
        public GetUserPackDetailRes PackDetailRes;

        /// <summary>
        /// 获取用户的卡组数据
        /// </summary>
        public GetUserCardGroupRes userCardGroups;

        /// <summary>
        /// 点击的卡组数据
        /// </summary>
        public UserCardGroup ClickCardGroup;

        /// <summary>
        /// 点击的记录标记
        /// </summary>
        public int ChooseIndex;

        /// <summary>
        ///判断快捷功能是否播放完成动画
        /// </summary>
        public bool isStartAni;

        /// <summary>
        /// 是否是AI对局
        /// </summary>
        public bool isAICombat;

        /// <summary>
        /// 记录好友聊天字典
        /// </summary>
        public Dictionary<string, FriendVo> frienddic = new Dictionary<string, FriendVo>();

        /// <summary>
        /// 判断是否是好友交易
        /// </summary>
        public bool isFriendTrade = false;

        /// <summary>
        /// 判断是否是点击了任务里面的VW头像
        /// </summary>
        public bool isClickVwOfTask = false;

        /// <summary>
        /// 整体移动的距离
        /// </summary>
        public float moveSpace;

        /// <summary>
        /// Static one-shot hook. SetFunNoviceEvent adds FunctionNovice to it, and StartTravelAni
        /// invokes it once and then sets it to null. Handlers are added with +=, so two
        /// SetFunNoviceEvent calls before the next StartTravelAni make FunctionNovice run twice.
        /// </summary>
        public static System.Action event_funNovice = null;

        /// <summary>
        /// 新手教程面板
        /// </summary>
        public NewPlayerTeachPanel newplayerteach = null;

        /// <summary>
        /// 功能解锁面板
        /// </summary>
        public FunctionUnlock functionunlock = null;

        /// <summary>
        /// 新手剧情面板
        /// </summary>
        public PerformPanel perform = null;

        #region 动画队列

        /// <summary>
        /// Holds the running task guide fade, so OpenTaskGuide can kill it before starting another.
        /// </summary>
        private Sequence quenAni;
        #endregion

        #region 私有数据字段

        /// <summary>
        /// 接收人工智能的消息
        /// </summary>
        private GetArtificialIntelligence _beanMain;

        /// <summary>
        /// 接收卡组的分享数据
        /// </summary>
        private GetShareCardGroupRes ShareCardRes;

        #endregion
        /// <summary>
        /// Friend on the other side of a pending trade. The AskForFriendTrade reply sets it,
        /// SendDoTradeReq reads its UserName, and the trade result handler or OpenFriendPanel clear
        /// it once the trade view has opened.
        /// </summary>
        public FriendData askfriendData;

        /// <summary>
        /// Trade secret kept when a trade is accepted while the friend panel is not showing.
        /// OpenFriendPanel hands it to the trade view and then empties it.
        /// </summary>
        public string TradeSecret;

        #region 生命周期

        /// <summary>
        /// Instance is assigned before LoadResources and Init run. ReceiveMessage comes last
        /// because its handlers use the panel views that Init creates, and it sends the first
        /// friend and notification requests straight away.
        /// </summary>
        protected override void OnEnable()
		{
			base.OnEnable();
			Instance = this;
			LoadResources();
			Init();
			ReceiveMessage();

		}
		#endregion


		/// <summary>
		/// Loads the main hall prefab from the mainhall asset bundle, instantiates it, and parents
		/// this view under the UI panel manager's object.
		/// </summary>
		public override void LoadResources()
		{
			base.LoadResources();
			if (gameObject != null)
			{
				Destroy(gameObject);
			}

			Debug.Log("+++++++++++++++++++++MainHallPanelController:LoadResources+++++++++++++++++++++");
			var prefab = ResMgr.Ins.Load<GameObject>("ui_prefab/mainhall.ab", "MainHallPanel_New.prefab");

			Instantiate(prefab);

			SetParent(this, UIPanelMgr.Ins.gameObject);

		}

		public void Init()
		{
			Debug.Log("+++++++++++++++++++++MainHallPanelController:Init+++++++++++++++++++++");
			// Each field is bound to a child of the instantiated prefab by path. A missing child
			// gives a null field, and the calls further down would then fail.
			rectTrans = transform.GetComponent<RectTransform>();

			mainBg = this.FindChild<RectTransform>("Imagebg");

            taskGuidePanel = FindChild("taskGuidePanel");
			taskBtn = this.FindChild<Button>("taskGuidePanel/Image/otherBtn");

			// Only one of the two top/bottom pairs is used. On phone the _phone pair becomes the
			// views and the desktop pair is hidden; on desktop it is the other way round.
			if (GameStaticData.configvo.isPhoneShow)
			{
				GameObject topPanel = base.FindChild("topPanel");
				GameObject bottomPanel = base.FindChild("bottomPanel");

				topPanelView = AView.CreatElementWithGameObject<MainTopPanelView>(FindChild("topPanel_phone"));
				bottomPanelView = AView.CreatElementWithGameObject<MainBottomPanelView>(FindChild("bottomPanel_phone"));

				topPanel.SetActive(false);
				bottomPanel.SetActive(false);
			}
			else
			{
                topPanelView = AView.CreatElementWithGameObject<MainTopPanelView>(FindChild("topPanel"));
                bottomPanelView = AView.CreatElementWithGameObject<MainBottomPanelView>(FindChild("bottomPanel"));

                GameObject topPanel = base.FindChild("topPanel_phone");
                GameObject bottomPanel = base.FindChild("bottomPanel_phone");

                topPanel.SetActive(false);
                bottomPanel.SetActive(false);
            }
						
			// Both chosen panels are marked shown before the middle panel and the overlay are set
			// up.
			topPanelView.IsShow = true;
			bottomPanelView.IsShow = true;

			middlePanelView = AView.CreatElementWithGameObject<MainMiddlePanelView>(FindChild("middlePanel"));

			AniBg = this.FindChild<Image>("AniBg");

			AniBgCanvas = this.FindChild<CanvasGroup>("AniBg");

			// The top panel's back actions go to ClickBlack for tab changes and to ClickRoomBlack
			// for closing secondary views.
			topPanelView.action = ClickBlack;
			topPanelView.AcRoom = ClickRoomBlack;

			// The battle tab's title. ClickBlack sets the same text when tab 1 is chosen again.
			MainTopPanelView.Instance.titleName.text = "对战";

			// Both connection flags are static, so they survive a rebuilt hall. They are reset
			// here each time Init runs.
			isAiConnected = false;
			isCombatConnected = false;

			ElementInit();

            AudioDeviceData.PlayBackBGM(false);

            // Each of these singleton views is created through GameUIMgr only while its static
            // instance is still null. When an instance already exists, the matching field here
            // keeps whatever value it had.
            if (StoreMainController.Self == null)
			{
				storeMainController = GameUIMgr.GetSingleController<StoreMainController>();
			}

			if (FriendExamineView.Instance == null)
			{
				friendExamineView = GameUIMgr.GetSingleController<FriendExamineView>();
			}

			if (Withdrawal.Instance == null)
			{
				withdrawal = GameUIMgr.GetSingleController<Withdrawal>();
			}

			if (BillPanel.Instance == null)
			{
				billPanel = GameUIMgr.GetSingleController<BillPanel>();
			}

			if (FriendView.Instance == null)
			{
				friendView = GameUIMgr.GetSingleController<FriendView>();
			}
		}

        #region 任务页面
        public void ElementInit()
		{
            // The task guide starts hidden; OpenTaskGuide fades it in later.
            taskGuidePanel.SetActive(false);

			// The task guide button only reacts on the phone layout, where it plays the click
			// effect and opens the task inventory. On desktop the listener does nothing.
			taskBtn.onClick.AddListener(delegate
			{
				if (GameStaticData.configvo.isPhoneShow)
				{
                    AudioDeviceData.PalyAudioEffect("1", "3");
                    Instance.OpenTaskInventoryViewForValiantView();
				}
			});
		}

		public bool ReturnTaskGuideIsShow()
		{
			// Uses activeSelf, so it reports the panel's own flag even when a parent object is
			// inactive.
			return taskGuidePanel.activeSelf;
		}

		/// <summary>
		/// Fades the task guide in from alpha 0 to 1 over 0.3 seconds. The previous sequence is
		/// killed without being completed, so a second call restarts the fade instead of running
		/// two tweens on the same CanvasGroup. The panel must carry a CanvasGroup component.
		/// </summary>
		public void OpenTaskGuide()
		{
            if (quenAni != null)
            {
                quenAni.Kill(false);
            }
			quenAni = DOTween.Sequence();
			CanvasGroup taskCan = taskGuidePanel.GetComponent<CanvasGroup>();
			taskCan.alpha = 0;
			taskGuidePanel.SetActive(true);

			quenAni.Join(taskCan.DOFade(1, 0.3f));
			quenAni.Play();
		}

		public void CloseTaskGuide()
		{
			// Hides the guide at once, with no fade.
			taskGuidePanel.SetActive(false);
		}
        #endregion

        #region 页面显示动画

        /// <summary>
        /// Snaps the hall to x = moveSpace, the same offset that StartReturnAni slides it to.
        /// </summary>
        public void SetControllerPos()
        {
            Debug.Log("++++++++++++++++++++++++public void SetControllerPos()Screen.width:   " + Screen.width);
            transform.localPosition = new Vector3(moveSpace, 0, 0);

        }


		public void StartTravelAni()
		{
			// Turns reward popups back on after SetRewardViewSkip may have turned them off.
			isShowRewardView = true;
			// The background goes to position 2 only for tab 2; every other tab uses position 1.
			// For example, ChooseIndex 3, 4 or 5 still calls MoveBackGroundAni(1).
			if (ChooseIndex == 1)
			{
				MainBackPanelController.Instance.MoveBackGroundAni(1);
			}
			else if (ChooseIndex == 2)
			{
                MainBackPanelController.Instance.MoveBackGroundAni(2);
			}
			else
			{
				MainBackPanelController.Instance.MoveBackGroundAni(1);

			}
            // The hall fades in through the overlay while the top panel drops in.
            StartShowView();
			topPanelView.StartDownAni();

			Debug.Log("++++++++++++++++++MainHallPanelController :  StartTravelAni():  +++++++++++++ChooseIndex:  " + ChooseIndex);

			// The bottom panel rises unless the tab shows its own full view. That is tab 4 on both
			// layouts, and also tab 5 on the phone layout.
			if (GameStaticData.configvo.isPhoneShow)
			{
				if (ChooseIndex != 4 && ChooseIndex != 5)
				{
					bottomPanelView.StartUpAni();
				}

			}
			else
			{
				if (ChooseIndex != 4)
				{
					bottomPanelView.StartUpAni();
				}
			}

			// On the personal tab the personal view animates as well: down on phone, up on
			// desktop.
			if (ChooseIndex == 5)
			{
				if (GameStaticData.configvo.isPhoneShow)
				{
					userInfoController_Phone.StartDownAni();
				}
				else
				{
					userInfoController.StartUpAni();
				}
			}

            // The queued novice hook runs once and is cleared before CheckTeach looks at the
            // tutorial step.
            if (event_funNovice != null)
            {
                event_funNovice();
                event_funNovice = null;
            }
            CheckTeach();
        }

		/// <summary>
		/// Starts a tutorial action only when stepID lies strictly between 0 and 86. Inside that
		/// range only steps 1, 6, 19, 29, 34 and 47 do anything: 1 opens the teaching panel, 19 and
		/// 34 open performance panels, and 6, 29 and 47 unlock functions 2, 3 and 8. For example,
		/// stepID 20 or 86 opens nothing.
		/// </summary>
		public void CheckTeach()
        {
			Debug.Log("当前步数ID"+ GameStaticData.stepID);
			if (GameStaticData.stepID > 0 && GameStaticData.stepID < 86)
            {
				switch(GameStaticData.stepID)
                {
					case 1:
						NewPlayerTeach(1, 0);
						break;
					case 6:
						UnlockFunction(2);
						break;
					case 19:
						NewPerform(1, 0);
						break;
					case 29:
						UnlockFunction(3);
						break;
					case 34:
						NewPerform(2, 0);
						break;
					case 47:
						UnlockFunction(8);
						break;
				}
            }
        }

		public void NewPlayerTeach(int teachid,int step)
        {
			// When NewPlayerTeachPanel.Instance is already set, the existing newplayerteach field
			// is used as it is; otherwise the panel is fetched through GameUIMgr. Afterwards
			// isFirstGame is set to 0.
			if (NewPlayerTeachPanel.Instance == null)
			{
				newplayerteach = GameUIMgr.GetSingleController<NewPlayerTeachPanel>();
			}
			newplayerteach.InitData(teachid, step);
			GameStaticData.isFirstGame = 0;
		}

		public void UnlockFunction(int funid)
        {
			// Unlike NewPlayerTeach, this checks its own field rather than a static instance
			// before fetching the unlock panel.
			if (functionunlock == null)
			{
				functionunlock = GameUIMgr.GetSingleController<FunctionUnlock>();
			}
			functionunlock.InitData(funid);
		}

		public void NewPerform(int teachid, int step)
		{
			// Same field check as UnlockFunction, done for the performance panel.
			if (perform == null)
			{
				perform = GameUIMgr.GetSingleController<PerformPanel>();
			}
			perform.InitData(teachid, step);

		}

		/// <summary>
		/// Closes whichever of the three tutorial panels currently exist. Each check stands alone,
		/// so every open one closes.
		/// </summary>
		public void CloseNewPlayerTeach()
        {
			if (NewPlayerTeachPanel.Instance != null)
				NewPlayerTeachPanel.Instance.CloseView();
			if (FunctionUnlock.Instance != null)
				FunctionUnlock.Instance.CloseView();
			if (PerformPanel.Instance != null)
				PerformPanel.Instance.CloseView();
		}


		/// <summary>
		/// Queues FunctionNovice for the next StartTravelAni.
		/// </summary>
		public void SetFunNoviceEvent()
		{
			event_funNovice += FunctionNovice;
		}

		/// <summary>
		/// 第一次登录并且进入主页之后开启引导动画
		/// </summary>
		public void FunctionNovice()
		{
			Debug.Log(" ---------------  FunctionNovice ------------- " + GameStaticData.PlayGuideDic.ContainsKey(14));

			// isFirstGame is cleared even when the guide below is not shown.
			GameStaticData.isFirstGame = 0;

			// Guide 14 is shown only when its key is not yet in PlayGuideDic and strpid is at
			// least 10086. The key is recorded and reported to the server right after opening, so
			// a later call skips it. OpenTaskGuide is passed as the guide's callback.
			if (!GameStaticData.PlayGuideDic.ContainsKey(14) && GameStaticData.strpid >= 10086)
			{
				Debug.Log(" ---------------  FunctionNovice ------------- 000 ");
				OpenFunctionGuideView(14, OpenTaskGuide);
				GameStaticData.PlayGuideDic.Add(14, 1);
				LoginRegisterPanelControler.Instance.SendCompleteGuide(14);
			}
		}

		/// <summary>
		/// 页面返回时的动画
		/// </summary>
		public void StartReturnAni()
		{
			// Slides the hall to x = moveSpace over 1.1 seconds with an OutQuart ease and hides it
			// at the end. ReturnMainUI, on the next line, is called at once, not after the slide.
			transform.DOLocalMoveX(moveSpace, 1.1f).SetEase(Ease.OutQuart).OnComplete(() =>
			{
				IsShow = false;
			});

			LoginRegisterPanelControler.Instance.ReturnMainUI();
		}

		public void OpenLoginView()
		{
			BackToLogin();
		}

		private void BackToLogin()
		{
			// Closes popups and then the current tab's own view: trade for 3, store for 4, and the
			// desktop personal view for 5.
			topPanelView.IsHaveSecondView();
			CloseSecondPopup();

			if (ChooseIndex == 3)
			{
				tradeController.StartHideView();
			}

			if (ChooseIndex == 4)
			{
				storeMainController.StartHideView();
			}

			if (ChooseIndex == 5)
			{
				if (!GameStaticData.configvo.isPhoneShow)
				{
					userInfoController.StartDownAni();
				}
			}

			// ReturnMainUI runs from the fade's completion callback, after the 0.5 second overlay
			// fade has finished.
			StartHideView(LoginRegisterPanelControler.Instance.ReturnMainUI);
            AudioDeviceData.PalyAudioEffect("2", "3");
        }

		/// <summary>
		/// 游戏启动时根据数据设置主界面数据低，
		/// </summary>
		/// <param name="loginRes"></param>
		public void SetData(LoginResponse loginRes)
		{
			// Stops the friend-list coroutine held in c before new login data is applied. On phone
			// the top panel also takes the data; on desktop only the bottom panel is filled.
			if (c != null)
			{
				StopCoroutine(c);
			}

			if (GameStaticData.configvo.isPhoneShow)
            {
				topPanelView.SetData();
				bottomPanelView.SetData(loginRes);
			}
			else
			{
				bottomPanelView.SetData(loginRes);
			}
		}

		/// <summary>
		/// 传入数据
		/// </summary>
		/// <param name="index"></param>
		public void InitData(int index)
		{
			// Resets the per-visit flags and hides every side view that exists, so entering a tab
			// starts from a clean state.
			isAICombat = false;
			isFriendTrade = false;
			isClickVwOfTask = false;
			ChooseIndex = index;
			isBattleMatch = false;

			if (storeMainController != null)
			{
				storeMainController.IsShow = false;
			}

			if (friendExamineView != null)
			{
				friendExamineView.IsShow = false;
			}

			if (withdrawal != null)
			{
				withdrawal.IsShow = false;
			}

			if (billPanel != null)
			{
				billPanel.IsShow = false;
			}

			if (friendView != null)
			{
				friendView.IsShow = false;
			}

			if (tradeController != null)
			{
				tradeController.IsShow = false;
			}

			if (userInfoController != null)
			{
				userInfoController.IsShow = false;
			}

			if (userInfoController_Phone != null)
			{
				userInfoController_Phone.IsShow = false;
			}

			// Only tabs 3 and 4 open a view of their own here. Tabs 1, 2 and 5 only initialise the
			// middle panel, and any other index skips the middle panel entirely.
			switch (ChooseIndex)
			{
				case 1:
					middlePanelView.InitView(ChooseIndex);
					break;
				case 2:
					middlePanelView.InitView(ChooseIndex);
					break;
				case 3:
					middlePanelView.InitView(ChooseIndex);

					JumpTransactionView();
					break;
				case 4:
					middlePanelView.InitView(ChooseIndex);

					Jump2Store();
					break;
				case 5:
					middlePanelView.InitView(ChooseIndex);
					break;
			}

			// Moves the hall to the end of its siblings, so it is drawn above them in the UI
			// hierarchy.
			transform.SetAsLastSibling();

			topPanelView.InitData();
			topPanelView.SetButtonData(index);

			bottomPanelView.InitData();

			bottomPanelView.SetHandBtnIsCanClick(true);

		}

        /// <summary>
        /// Brings the hall back from a fight to the battle tab. It resets state through
        /// InitData(1), closes popups, brings back the top and bottom panels and checks the
        /// tutorial.
        /// </summary>
        public void ComBatToMainView()
        {
            InitData(1);

            CloseSecondPopup();

            topPanelView.StartDownAni();
            bottomPanelView.StartUpAni();
            CheckTeach();

            // The mail check is requested only once noviceLevel has reached 8.
            if (NoviceDataManage.noviceLevel >= 8)
            {
                LoginRegisterPanelControler.Instance.SendIsHaveEmailMessage(0);
            }

            AudioDeviceData.PlayBackBGM(true);
        }

        /// <summary>
        /// Reports middlePanelView.isStartAni. Callers show a secondary view at once when it is
        /// true; otherwise they let the middle panel run OpenOtherView first, with the view's
        /// animation as the callback.
        /// </summary>
        public bool RetrunAniState()
		{
			bool bol = false;
			if (middlePanelView.isStartAni)
			{
				bol = true;
			}
			return bol;
		}

		/// <summary>
		/// Callback used after another tab's view has finished hiding. It shows the middle panel
		/// for ChooseIndex, which ClickBlack has already updated, and syncs the top buttons.
		/// </summary>
		public void SetOtherToMiddleShow()
        {
			middlePanelView.SetShowAnimater(ChooseIndex);
			topPanelView.SetButtonData(ChooseIndex);
		}

		public void SetBattleViewCallback() { }

        public void SetCollectViewCallback() { }

        /// <summary>
        /// Switches the main tab. oldIndex keeps the tab being left because the transition depends
        /// on both ends. Between tabs 1 and 2 only the middle panel animates. Leaving tab 3, 4 or 5
        /// first hides that tab's view and finishes in the hide callback. Index 5, or any value
        /// outside 1 to 4, only closes popups and updates ChooseIndex.
        /// </summary>
        public void ClickBlack(int index)
		{
			topPanelView.IsHaveSecondView();
			CloseSecondPopup();
			int oldIndex = ChooseIndex;
			ChooseIndex = index;

			Debug.Log("+++++++++++++++ClickBlack oldChooseIndex is:  " + oldIndex);

			switch (index)
			{
				case 1:
					MainTopPanelView.Instance.titleName.text = "对战";

					if (oldIndex == 2)
					{
						middlePanelView.SetShowAnimater(1);
						topPanelView.SetButtonData(1);
					}
					else
					{
						// For example, going from tab 3 to tab 1 moves the background to 1, hides
						// the trade view, and then calls SetOtherToMiddleShow. Going from tab 1 to
						// tab 1 also lands here but hides nothing.
						MainBackPanelController.Instance.MoveBackGroundAni(1);

                        if (oldIndex == 3)
						{
							tradeController.StartHideView(SetOtherToMiddleShow);
						}
						else if (oldIndex == 4)
						{
							storeMainController.StartHideView(SetOtherToMiddleShow);
						}
						else if (oldIndex == 5)
						{
							if (GameStaticData.configvo.isPhoneShow)
							{
								userInfoController_Phone.StartHideView(SetOtherToMiddleShow);
							}
							else
							{
								userInfoController.StartHideView(SetOtherToMiddleShow);
							}
						}
					}					
					break;
				case 2:
					MainTopPanelView.Instance.titleName.text = "收藏";
                    // The collection tab switches the background music before its transition
                    // starts.
                    AudioDeviceData.PlayBackBGM(false);

                    if (oldIndex == 1)
					{
						Debug.Log("Run Here");
						middlePanelView.SetShowAnimater(2);
						topPanelView.SetButtonData(2);
					}
					else
                    {
                        MainBackPanelController.Instance.MoveBackGroundAni(2);

                        if (oldIndex == 3)
						{
							tradeController.StartHideView(SetOtherToMiddleShow);
						}
						else if (oldIndex == 4)
						{
							storeMainController.StartHideView(SetOtherToMiddleShow);
						}
						else if (oldIndex == 5)
						{
							if (GameStaticData.configvo.isPhoneShow)
							{
								userInfoController_Phone.StartHideView(SetOtherToMiddleShow);
							}
							else
							{
								userInfoController.StartHideView(SetOtherToMiddleShow);
							}
						}
					}
					break;
				case 3:
                    AudioDeviceData.PlayBackBGM_JiaoYiHang(false);
                    MainBackPanelController.Instance.MoveBackGroundAni(3);

                    // From tab 1 or 2, the middle panel plays its exit before JumpTransactionView.
                    // From tab 4 or 5, the store or personal view hides first. From anywhere else,
                    // including tab 3 itself, the jump happens directly. On a repeat visit
                    // JumpTransactionView only refreshes the top buttons.
                    if (oldIndex == 1 || oldIndex == 2)
					{
						middlePanelView.OpenOtherView(JumpTransactionView, 3);
					}
					else if (oldIndex == 4)
					{
						storeMainController.StartHideView(JumpTransactionView);
					}
					else if (oldIndex == 5)
					{
						if (GameStaticData.configvo.isPhoneShow)
						{
							userInfoController_Phone.StartHideView(JumpTransactionView);
						}
						else
						{
							userInfoController.StartHideView(JumpTransactionView);
						}
					}
					else
					{
						JumpTransactionView();
					}
					middlePanelView.SetChooseState(3);
					break;

				case 4:
					// Same pattern for the store. The title is set inside Jump2Store, not here.
					if (oldIndex == 1 || oldIndex == 2)
					{
						middlePanelView.OpenOtherView(Jump2Store, 4);
					}
					else if (oldIndex == 3)
					{
						tradeController.StartHideView(Jump2Store);
					}
					else if (oldIndex == 5)
					{
						if (GameStaticData.configvo.isPhoneShow)
						{
							userInfoController_Phone.StartHideView(Jump2Store);
						}
						else
						{
							userInfoController.StartHideView(Jump2Store);
						}
					}
					else
					{
						Jump2Store();
					}
					middlePanelView.SetChooseState(4);
					break;
			}
		}

		/// <summary>
		/// Closes secondary views and popups and plays the back sound without changing ChooseIndex.
		/// </summary>
		public void ClickRoomBlack(bool haveAc = false)
		{
			topPanelView.IsHaveSecondView();
			CloseSecondPopup();
			AudioDeviceData.PalyAudioEffect("2", "3");
		}


        #region 商城

        public void Jump2Store()
		{
			// Shows the store only when it is not already visible. A missing store is created and
			// shown, and a store whose CheckEnable is false is shown and enabled. An enabled store
			// is left alone.
			if (StoreMainController.Self == null)
			{
				storeMainController = GameUIMgr.GetSingleController<StoreMainController>();
                storeMainController.StartShowView();
                MainTopPanelView.Instance.titleName.text = "商城";
            }
            else if (!storeMainController.CheckEnable())
			{
				storeMainController.StartShowView();
                storeMainController.Enable();
                MainTopPanelView.Instance.titleName.text = "商城";
            }

			// Runs on every path, so the top buttons follow tab 4 even when the store was already
			// showing.
			topPanelView.SetButtonData(4);
		}
		#endregion		

        public void CloseSecondPopup()
		{
			// Closes the friend panel only if it exists and is showing, then asks the top panel to
			// close all secondary views.
			if (friendView != null)
			{
				if (friendView.IsShow)
				{
					CloseFriendPanel();
				}
			}

			topPanelView.CloseAllSecondView();
		}

		/// <summary>
		/// 新手引导面板
		/// </summary>
		/// <param name="key"></param>
		/// <param name="ac"></param>
		public void OpenFunctionGuideView(int key, System.Action ac = null)
        {
			if (guideController == null)
			{
				guideController = GameUIMgr.GetSingleController<FunctionGuideController>();
			}
			// Moves the guide to the end of its siblings so it is drawn over views opened before
			// it. The callback is stored before SetGuideData runs.
			guideController.transform.SetAsLastSibling();
			guideController.ac = ac;
			guideController.SetGuideData(key);
        }
		#region 推理术语
		public void OpenKeywordView(System.Action ac = null)
		{//手机版
            // Instantiates the phone keyword panel under this hall only when no
            // KeywordControllerMobile exists yet. It is not shown here; KeywordViewAnime shows it.
            if (KeywordControllerMobile.Self == null)
            {
                var prefab = ResMgr.Ins.Load<GameObject>("ui_prefab/keywordprefab/KeywordPanel_phone.prefab");
                prefab = Instantiate(prefab, Instance.gameObject.transform);
                KeywordControllerMobile controller = CreateChildView<KeywordControllerMobile>(prefab);
            }

        }
        public void KeywordViewAnime()
        {
            // Requires KeywordControllerMobile.Self, so OpenKeywordView must have run first.
            KeywordControllerMobile.Self.StartShowView();

            string titleName = "术语";
            MainTopPanelView.Instance.titleName.text = titleName;
            MainTopPanelView.Instance.reAcList.Add(titleName, CloseKeywordView);
        }


        public void CloseKeywordView(bool haveAc)
        {
            // Acts only on an active keyword panel. With haveAc, closing the tab also restores the
            // surrounding panels through OtherViewToCollView.
            if (KeywordControllerMobile.Self != null)
            {
                if (KeywordControllerMobile.Self.gameObject.activeSelf)
                {
                    if (haveAc)
                    {
                        KeywordControllerMobile.Self.CloseTab(OtherViewToCollView);
                    }
                    else
                    {
                        KeywordControllerMobile.Self.CloseTab();
                    }
                }
            }
        }

        #endregion


       
        #region 任务视图        
        public void OpenTaskListView()
		{
			// Does nothing while the task list, task inventory, battle-pass popup, exchange view,
			// free card view or friend info view is open.
			if ((taskViewController != null && taskViewController.TaskListIsOpen) || (taskViewController != null && taskViewController.taskInventoryView != null && taskViewController.taskInventoryView.IsShow) || (openVWPopuController != null && openVWPopuController.IsShow) || (exchangViewCon != null && exchangViewCon.IsShow) || (freeCardController != null && freeCardController.IsShow) || (otherInfoView != null && otherInfoView.IsShow))
			{
				return;
			}
			if (taskViewController == null)
			{
				taskViewController = GameUIMgr.GetSingleController<TaskPanelController>();
			}
			// TaskListData is cleared before the task list request is sent. Until something fills
			// it again, OpenTaskInventoryView returns early.
			taskViewController.TaskListData = null;
			SendMessageTaskList();
			taskViewController.OpenTaskListView();
		}

		public void OpenAdventurePanelView()
		{
			// Needs adventurePanelController, which the adventure chapter reply creates.
			adventurePanelController.StartShowView();
		}
		public void CloseAdventurePanelView(bool haveac)
		{
			// haveac decides whether the hide also brings back the top and bottom panels through
			// OtherViewToCollView.
			if (AdventurePanelController.Instanse != null)
			{
				if (haveac)
				{
					AdventurePanelController.Instanse.StartHideView(OtherViewToCollView);
				}
				else
				{
					AdventurePanelController.Instanse.StartHideView();
				}
			}
		}

		public void CloseTaskListView()
		{
			if (taskViewController != null)
			{
				taskViewController.CloseTaskListView();
			}
		}

		public void OpenTaskInventoryViewForValiantView()
		{
			// Opens the task inventory without the guards used by OpenTaskListView and
			// OpenTaskInventoryView. It first clears TaskListData and requests a fresh task list.
			// The phone task guide button uses this path.
			if (taskViewController == null)
			{
				taskViewController = GameUIMgr.GetSingleController<TaskPanelController>();
			}
			taskViewController.TaskListData = null;
			SendMessageTaskList();
			taskViewController.OpenTaskInvertoryView();

			string titleName = "任务清单";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseTaskView);
		}

		public void OpenTaskInventoryView()
		{
			// Requires the task controller and its TaskListData, and returns while the inventory
			// or any of the listed popups is already showing.
			if (taskViewController == null || taskViewController.TaskListData == null || (taskViewController.taskInventoryView != null && taskViewController.taskInventoryView.IsShow) || (openVWPopuController != null && openVWPopuController.IsShow) || (exchangViewCon != null && exchangViewCon.IsShow) || (freeCardController != null && freeCardController.IsShow) || (otherInfoView != null && otherInfoView.IsShow))
			{
				return;
			}
			taskViewController.OpenTaskInvertoryView();

			string titleName = "任务清单";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseTaskView);
		}

		public void CloseTaskView(bool haveAc)
		{
			if (taskViewController != null)
			{
				taskViewController.CloseTaskView(haveAc);
			}
		}

		public void CloseTaskIfIsshow()
		{
			// The task list is closed directly, while the task inventory is closed through
			// topPanelView.CloseSecondView with CloseTaskView.
			if (taskViewController != null && taskViewController.taskListView != null && taskViewController.taskListView.IsShow)
			{
				CloseTaskListView();
			}
			if (taskViewController != null && taskViewController.taskInventoryView != null && taskViewController.taskInventoryView.IsShow)
			{
				topPanelView.CloseSecondView(CloseTaskView);
			}
		}
		#endregion



		#region 发送消息请求



		public void SendMessageTaskList()
		{
			// Sends an empty Message to the task list service together with the user's uid and
			// name.
			Message obj = new Message();
			MainNetController.Ins.SendMessage(ServiceEnum.GetTaskListHandler.ToString(), obj, obj.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
		}
		#endregion

		#region 设置界面

		public void OpenSetView()
		{
			// Creates the settings panel on first use, opens it, and registers CloseSetView under
			// the title just set, which is read back from the title text.
			if (settingController == null)
			{
				settingController = GameUIMgr.GetSingleController<SettingPanelController>();
			}
			settingController.OpenSetView();

			MainTopPanelView.Instance.titleName.text = "设置界面";
			MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, CloseSetView);
		}

		public void CloseSetView(bool haveAc)
		{
			if (settingController != null)
			{
				// Hides the settings, clears the top panel's settings flag, and reapplies the
				// volume through AudioDeviceData.SetVolumeSize.
				if (settingController.IsShow)
				{
					settingController.IsShow = false;
					topPanelView.isClickSet = false;
                    AudioDeviceData.SetVolumeSize();
				}
			}
		}
		#endregion
		#region 周免英雄界面


		public void OpenFreeCardView()
		{
			// Returning early while the view is showing also keeps its title from being registered
			// in reAcList a second time.
			if (freeCardController != null && freeCardController.IsShow)
			{
				return;
			}
			if (freeCardController == null)
			{
				// On first use the view is created through CreatElementWithGameObject with a null
				// GameObject. The package, popup, exchange and friend info views below are created
				// the same way.
				freeCardController = AView.CreatElementWithGameObject<FreeCardPanelController>(null);
			}
			freeCardController.InitRewardData();
			freeCardController.StartShowViewAni();

			string titleName = "周免英雄";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseFreeCardView);
		}

		public void CloseFreeCardView(bool haveAc)
		{
			if (freeCardController != null && freeCardController.IsShow)
			{
				freeCardController.StartHideViewAni(haveAc);
			}
		}

		#endregion

		#region 好友信息界面


		public void OpenFriendInfoView(GetFriendInfoRes otherInfo)
		{
			// Fills the friend info view with a GetFriendInfoHandler reply. That handler calls
			// this only when the friend panel is not showing.
			if (otherInfoView == null)
			{
				otherInfoView = AView.CreatElementWithGameObject<OtherInfoController>(null);
			}
			otherInfoView.SetUserInforData(otherInfo);
			otherInfoView.StartShowView();

			string titleName = "好友信息";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseFriendInfoView);
		}

		public void CloseFriendInfoView(bool haveAc)
		{
			if (otherInfoView != null)
			{
				if (otherInfoView.IsShow)
				{
					otherInfoView.StartHideView(null);
				}
			}
		}

		#endregion

		#region 购买战令界面

		public void OpenBuyLevelPgView(int clickType, int level = 0)
		{
			if (buyLevelPgController != null && buyLevelPgController.IsShow)
			{
				return;
			}
			if (buyLevelPgController == null)
			{
				buyLevelPgController = AView.CreatElementWithGameObject<BuyLevelPackageController>(null);
			}
			// clickType and level are passed straight to the package view; level defaults to 0.
			buyLevelPgController.InitExchangeChipData(clickType, level);
			buyLevelPgController.StartShowViewAni();

			string titleName = "购买战令";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseBuyLevelPgView);
		}

		public void CloseBuyLevelPgView(bool haveAc)
		{
			if (buyLevelPgController != null)
			{
				if (buyLevelPgController.IsShow)
				{
					buyLevelPgController.StartHideViewAni(haveAc);
				}
			}
		}

		#endregion

		public void OpenVWInTaskView()
		{
			// When the personal view is already open, this only closes the task view. Otherwise it
			// closes the task view, sets isClickVwOfTask and requests the user badges. The badge
			// reply then opens the personal view and, seeing the flag, closes any task views still
			// shown.
			if ((userInfoController != null && userInfoController.IsShow) || (userInfoController_Phone != null && userInfoController_Phone.IsShow))
			{
				MainTopPanelView.Instance.CloseSecondView(CloseTaskView);
				return;
			}

			MainTopPanelView.Instance.CloseSecondView(CloseTaskView);

			Instance.isClickVwOfTask = true;
			Instance.SendUserBadgeData();
		}

		#region 战令购买弹窗

		public void OpenVWPopuView(int clickType)
		{
			if (openVWPopuController != null && openVWPopuController.IsShow)
			{
				return;
			}
			// Same guard-then-create pattern as the free card view, with clickType forwarded to
			// the popup.
			if (openVWPopuController == null)
			{
				openVWPopuController = AView.CreatElementWithGameObject<TaskOpenVWPopuController>(null);
			}
			openVWPopuController.InitVWPopuData(clickType);
			openVWPopuController.StartShowViewAni();

			string titleName = "订阅战令";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseVWPopuView);
		}

		public void CloseVWPopuView(bool haveAc)
		{
			if (openVWPopuController != null)
			{
				if (openVWPopuController.IsShow)
				{
					openVWPopuController.StartHideViewAni();
				}
			}
		}
		#endregion
		#region 战令界面


		public void OpenVWPanelView(GetFightOrderTaskList fightOrderRes)
		{
			if (valiantController != null && valiantController.IsShow)
			{
				return;
			}
			if (valiantController == null)
			{
				valiantController = GameUIMgr.GetSingleController<ValiantWritPanelController>();
			}
			// The battle-pass friend data is requested again each time the view opens, before the
			// view is filled with the task list passed in.
			SendGetFriendData();

			valiantController.InitValiantData(fightOrderRes);
			valiantController.StartValiantUpAni();

			string titleName = "战令界面";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseVWPanelView);

		}

		public void CloseVWPanelView(bool haveAc)
		{
			if (valiantController != null && valiantController.IsShow)
			{
				valiantController.StartValiantDownAni(haveAc);
			}
		}

		#endregion
		#region 兑换界面

		public void OpenExchangeView()
		{
			if (exchangViewCon != null && exchangViewCon.IsShow)
			{
				return;
			}
			if (exchangViewCon == null)
			{
				exchangViewCon = AView.CreatElementWithGameObject<ExchangeViewController>(null);
			}
			// Loads the exchange chip data before the show animation starts.
			exchangViewCon.InitExchangeChipData();
			exchangViewCon.StartShowViewAni();

			string titleName = "兑换界面";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseExchangeView);
		}

		public void CloseExchangeView(bool haveAc)
		{
			if (exchangViewCon != null && exchangViewCon.IsShow)
			{
				exchangViewCon.StartHideViewAni(haveAc);
			}
		}

		#endregion

		public void OpenExchangeCardView(int exchangeType)
		{
			if (exchangCardCon != null && exchangCardCon.IsShow)
			{
				return;
			}
			if (exchangCardCon == null)
			{
				exchangCardCon = AView.CreatElementWithGameObject<ExchangeCardController>(null);
			}
			// exchangeType selects which exchange the card view initialises.
			exchangCardCon.InitExchangeCardData(exchangeType);
			exchangCardCon.StartShowViewAni();


			string titleName = "兑换任意卡";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseExchangeCardView);
		}

		public void CloseExchangeCardView(bool haveAc)
		{
			if (exchangCardCon != null && exchangCardCon.IsShow)
			{
				exchangCardCon.StartHideViewAni(haveAc);
			}
		}

		#region 个人界面


		public void OpenUserInfoView(GetUserBadgeRes userBadge)
		{
			// Picks the phone or desktop personal view and fills it with badge data. The data may
			// be null when the reply body was empty.
			if (GameStaticData.configvo.isPhoneShow)
			{
				if (userInfoController_Phone == null)
				{
					userInfoController_Phone = GameUIMgr.GetSingleController<UserInfoController_phone>();
				}

				userInfoController_Phone.SetUserInforData(userBadge);
			}
			else
			{
				if (userInfoController == null)
				{
					userInfoController = GameUIMgr.GetSingleController<UserInfoController>();
				}

				userInfoController.SetUserInforData(userBadge);

			}

			Debug.Log("+++++++++++++++++++++OpenUserInfoView chooseIndex is:   " + ChooseIndex);
			// How the view appears depends on the tab. On tab 5 it is shown in place at its bottom
			// position, with the bottom panel's hand button disabled. On tabs 1 and 2 the middle
			// panel exits first and UserInfoViewAni shows it. On tab 3 the trade view hides first.
			// On tab 4 it is filled but not shown.
			if (ChooseIndex == 5)
			{
				string titleName = "个人界面";
				MainTopPanelView.Instance.titleName.text = titleName;
				if (GameStaticData.configvo.isPhoneShow)
				{
					userInfoController_Phone.SetBottomPos();
				}
				else
				{
					userInfoController.SetBottomPos();
				}
				bottomPanelView.SetHandBtnIsCanClick(false);

				if (GameStaticData.configvo.isPhoneShow)
				{
					userInfoController_Phone.IsShow = true;
				}
				else
				{
					userInfoController.IsShow = true;
				}				
			}
			else if (ChooseIndex == 1 || ChooseIndex == 2)
			{
				middlePanelView.OpenOtherView(UserInfoViewAni, 0);
			}
			else if (ChooseIndex == 3)
			{
				tradeController.StartHideView(UserInfoViewAni);
			}
		}

		public void UserInfoViewAni()
		{
			// Shows the personal view for the current layout and registers CloseUserInfoView under
			// its title.
			if (GameStaticData.configvo.isPhoneShow)
			{
				userInfoController_Phone.StartShowView();
			}
			else
			{
				userInfoController.StartShowView();
			}

			string titleName = "个人界面";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseUserInfoView);
		}

		public void CloseUserInfoView(bool haveAc)
		{
			Debug.Log("++++++++++++++++++CloseUserInfoView+++++++++++++++haveAc:  " + haveAc);
			// With haveAc, the hide callback depends on the tab: tab 1 returns to the battle view
			// and tab 2 to the collection view. For other tabs, phone restores both top and bottom
			// panels, while desktop raises only the bottom panel on tab 3 and runs no callback on
			// tabs 4 and 5. Without haveAc, phone still restores both panels and desktop runs
			// none.
			if (GameStaticData.configvo.isPhoneShow)
			{
				if (userInfoController_Phone != null)
				{
					if (userInfoController_Phone.IsShow)
					{
						if (haveAc)
						{
							if (ChooseIndex == 1)
							{
								userInfoController_Phone.StartHideView(OtherViewToBattleView);
							}
							else if (ChooseIndex == 2)
							{
								userInfoController_Phone.StartHideView(OtherViewToCollView);
							}
							else if (ChooseIndex == 3)
							{
								userInfoController_Phone.StartHideView(ShowTopAndBottomView);
							}
							else
							{
								userInfoController_Phone.StartHideView(ShowTopAndBottomView);
							}
						}
						else
						{
							userInfoController_Phone.StartHideView(ShowTopAndBottomView);
						}
					}
				}
			}
			else
			{
				if (userInfoController != null)
				{
					if (userInfoController.IsShow)
					{
						if (haveAc)
						{

							if (ChooseIndex == 1)
							{
								userInfoController.StartHideView(OtherViewToBattleView);
							}
							else if (ChooseIndex == 2)
							{
								userInfoController.StartHideView(OtherViewToCollView);
							}
							else if (ChooseIndex == 3)
							{
								userInfoController.StartHideView(bottomPanelView.StartUpAni);
							}
							else
							{
								userInfoController.StartHideView(null);
							}


						}
						else
						{
							userInfoController.StartHideView(null);
						}
					}
				}
			}
		}

		/// <summary>
		/// 显示
		/// </summary>
		public void ShowTopAndBottomView()
		{
			// Brings back both the top and bottom panels after a personal view closes on the phone
			// layout.
			topPanelView.StartDownAni();
			bottomPanelView.StartUpAni();
		}
		#endregion

		#region 组卡管理视图


		public void OpenGroupsManageView(GetUserCardGroupRes userCardRes)
		{
			// userCardGroups is stored first because later replies read it, then the manage view
			// is shown directly or after the middle panel's exit, depending on RetrunAniState.
			userCardGroups = userCardRes;
			if (groupManageController == null)
			{
				groupManageController = GameUIMgr.GetSingleController<CardGroupManageController>();
			}
			groupManageController.SetGroupsData(userCardRes);
			if (RetrunAniState())
			{
				GroupsManageViewAni();
			}
			else
			{
				middlePanelView.OpenOtherView(GroupsManageViewAni, 0);
			}
		}

		//组卡管理界面动画
		public void GroupsManageViewAni()
		{
			// The close callback is stored through the reAcList indexer under the title, rather
			// than with Add as most openers here do.
			groupManageController.StartShowView();

			string titleName = "卡组构建";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList[titleName] = CloseGroupsManageView;
		}

		public void CloseGroupsManageView(bool haveAc)
		{
			if (groupManageController != null)
			{
				if (groupManageController.IsShow)
				{
					if (haveAc)
					{
						groupManageController.StartHideView(OtherViewToCollView);
					}
					else
					{
						groupManageController.StartHideView();
					}
				}
			}
		}
		#endregion

		#region 卡组制作视图
		/// <summary>
		/// 获取卡组数据
		/// </summary>
		/// <param name="userCardRes"></param>
		public void GetCardGroupData(GetUserCardGroupRes userCardRes)
		{
			// Only caches the groups for later handlers; nothing is shown.
			userCardGroups = userCardRes;
		}


		/// <summary>
		/// 刷新卡组数据
		/// </summary>
		/// <param name="userCardRes"></param>
		public void UpdateMakeCardGroupsData(GetUserCardGroupRes userCardRes)
		{
			// Requires makeCardController_Phone, which OpenMakeCardGroupView creates.
			makeCardController_Phone.UpdateUserCardGroupsAndOpenNewGroup(userCardRes);
		}

		/// <summary>
		/// 设置卡牌制作视图
		/// </summary>
		/// <param name="userCardRes"></param>
		public void OpenMakeCardGroupView(GetUserCardGroupRes userCardRes)
		{
			// PackDetailRes must already hold the collection reply. The GetUserPackDetail handler
			// stores it before calling this.
			userCardGroups = userCardRes;
			if (makeCardController_Phone == null)
			{
				makeCardController_Phone = GameUIMgr.GetSingleController<MakeCardGroupController_phone>();
			}
			makeCardController_Phone.SetMakeCardData(PackDetailRes, userCardRes);
		}


		/// <summary>
		/// 卡组管理界面跳转制作卡组视图
		/// </summary>
		public void OpenMakeCardGroupViewOfColl()
		{
			// Requires collectionController. The editor appears from its OpenOtherView callback.
			collectionController.OpenOtherView(MakeCardGroupViewAni);
		}

		/// <summary>
		/// 卡组管理界面跳卡牌制作界面
		/// </summary>
		public void MakeCardGroupViewAni()
		{
			makeCardController_Phone.StartShowView();

			string titleName = "卡组编辑";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseMakeCardGroupView);
		}

		public void CloseMakeCardGroupView(bool haveAc)
		{
			if (makeCardController_Phone != null)
			{
				// The editor's data is cleared before it hides, so the next opening starts empty.
				if (makeCardController_Phone.IsShow)
				{
					makeCardController_Phone.ClearData();
					makeCardController_Phone.StartHideView();
				}
			}
		}

		#endregion
		#region 卡组选择视图


		/// <summary>
		/// 卡组选择界面设置数据
		/// </summary>
		/// <param name="userCardRes"></param>
		/// <param name="chooseStates"></param>
		public void OpenChooseDeckView(GetUserCardGroupRes userCardRes, int chooseStates)
		{
			// Closes the friend panel first, then stores the mode in chooseStates before the deck
			// view is filled, because ChooseDeckViewAni and CloseChooseDeckView read it later.
			if (friendView != null)
			{
				if (friendView.IsShow)
				{
					CloseFriendPanel();
				}
			}

			if (choosedeckController == null)
			{
				choosedeckController = GameUIMgr.GetSingleController<ChooseDeckControllerNew>();
			}

			this.chooseStates = chooseStates;
			choosedeckController.SetCardGroupData(userCardRes, chooseStates);
			if (RetrunAniState())
			{
				ChooseDeckViewAni();
			}
			else
			{
				middlePanelView.OpenOtherView(ChooseDeckViewAni, 0);
			}
		}


		/// <summary>
		/// 打开卡组选择界面
		/// </summary>
		public void ChooseDeckViewAni()
		{
			choosedeckController.StartShowView();
			string titleName = "";

			// Title by mode: 1 and any unlisted value give the friend battle title, 5 gives
			// matching, 6 gives ranked, and 7 gives player versus AI.
			if (chooseStates == 1)
			{
				titleName = "好友对战";
			}else if (chooseStates == 5)
			{
				titleName = "匹配对战";
			}else if (chooseStates == 6)
			{
				titleName = "排位对战";
			}else if (chooseStates == 7)
			{
				titleName = "人机对战";
			}else
			{
				titleName = "好友对战";
			}
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseChooseDeckView);
		}

		/// <summary>
		/// 关闭卡组选择界面
		/// </summary>
		public void CloseChooseDeckView(bool haveAc)
		{
			
			if (choosedeckController != null)
			{
				// With haveAc, hiding returns to the battle view through OtherViewToBattleView.
				if (choosedeckController.IsShow)
				{
					if (haveAc)
					{
						choosedeckController.StartHideView(OtherViewToBattleView);
					}
					else
					{
						choosedeckController.StartHideView();
					}

					// For friend battle modes 1 and 2, closing also cancels the battle. If the
					// friend battle popup is showing, it answers the invitation with false and
					// hides the popup; otherwise it sends QuitFriendBattleRequest for this user.
					if (chooseStates == 1 || chooseStates == 2)
					{
						Debug.Log("取消好友对战");
						if (FriendBattlePopuController.Instance != null && FriendBattlePopuController.Instance.IsShow)
						{
							FriendBattlePopuController.Instance.IsAgreeAddFriendSendMessage(false);
							FriendBattlePopuController.Instance.IsShow = false;
						}
						else
						{
							QuitFriendBattleRequest request = new QuitFriendBattleRequest();
							request.UserName = UserInfoModel.Instance.userName;
							MainNetController.Ins.SendMessage(ServiceEnum.QuitFriendBattleHandler.ToString(), request, request.ToByteArray());
						}		
					}
				}
			}
		}


		#endregion

		#region 卡牌收藏界面

		/// <summary>
		/// 设置收藏界面数据
		/// </summary>
		/// <param name="getUserPack"></param>
		public void OpenCollectView(GetUserPackDetailRes getUserPack)
		{
			// Only fills the collection with pack data; CollectViewAni shows it.
			if (collectionController == null)
			{
				collectionController = GameUIMgr.GetSingleController<NewCollectionCardsPanelController>();
			}
			collectionController.SetCardData(getUserPack);
		}

		/// <summary>
		/// 显示收藏界面
		/// </summary>
		public void CollectViewAni()
		{
            // Closes the loading overlay opened for the collection request, then shows the view.
            GameUIMgr.GetSingleController<LoadingController>().CloseView(null);

            collectionController.StartShowView();

			string titleName = "卡牌收藏";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseCollectView);
		}

		public void CloseCollectView(bool haveAc)
		{
			if (collectionController != null)
			{
				if (collectionController.IsShow)
				{
					if (haveAc)
					{
						collectionController.StartHideView(OtherViewToCollView);
					}
					else
					{
						collectionController.StartHideView();
					}
				}
			}
		}
		#endregion

		#region 卡牌详情界面


		public void OpenCardDetailsView(CardProperty cardData, string cardIcon)
		{
			// Card details are shown at once, with no middle panel transition and no title entry.
			if (cardDetailsController == null)
			{
				cardDetailsController = GameUIMgr.GetSingleController<NewCardDetailsPanelController>();
			}
			cardDetailsController.InitCardsData(cardData, cardIcon);
			cardDetailsController.StartShowView();
		}

		public void CardDetailsViewAni()
		{

		}

		public void CloseCardDetailsView(bool haveAc)
		{
			if (cardDetailsController != null)
			{
				if (cardDetailsController.IsShow)
				{
					// haveAc is passed on to the details view's own hide.
					cardDetailsController.StartHideView(haveAc);
				}
			}
		}
		#endregion

		#region 世界观

		public void OpenWorldView()
		{
			// The world outline panel is instantiated under this hall only once. The phone prefab
			// path or the desktop asset bundle is chosen by layout, and WorldViewAni shows the
			// result.
			if (WorldOutlineTotalController.Self == null)
			{
				GameObject cardItemPre = null;
				if (GameStaticData.configvo.isPhoneShow)
				{
					cardItemPre = ResMgr.Ins.Load<GameObject>("ui_prefab/worldwidepanel_phone/worldoutlookPanel_phone.prefab");
				}
				else
				{
					cardItemPre = ResMgr.Ins.Load<GameObject>("ui_prefab/temppanel.ab", "worldoutlookPanel.prefab");
				}
                cardItemPre = GameObject.Instantiate(cardItemPre, this.gameObject.transform);
                // This local c hides the coroutine field of the same name inside this block.
                var c = CreateChildView<WorldOutlineTotalController>(cardItemPre);
				c.CreateAView(cardItemPre);
			}
		}

		public void WorldViewAni()
		{
			WorldOutlineTotalController.Self.StartShowView();

			string titleName = "世界观";
			MainTopPanelView.Instance.titleName.text = titleName;
			MainTopPanelView.Instance.reAcList.Add(titleName, CloseWorldView);
		}

		public void CloseWorldView(bool haveAc)
		{
			if (WorldOutlineTotalController.Self != null)
			{
				// Acts only on an active panel. With haveAc, closing the tab restores the
				// surrounding panels through OtherViewToCollView.
				if (WorldOutlineTotalController.Self.gameObject.activeSelf)
				{
					if (haveAc)
					{
						WorldOutlineTotalController.Self.CloseTab(OtherViewToCollView);
					}
					else
					{
						WorldOutlineTotalController.Self.CloseTab();
					}
				}
			}
		}


		public void JumpTransactionView()
		{
			// Same pattern as Jump2Store: the trade view is created and shown on first use, shown
			// again when hidden, and left alone when visible. The top buttons are set to tab 3
			// every time.
			if (tradeController == null)
			{
				tradeController = GameUIMgr.GetSingleController<TransactionControllerNew>();
                MainTopPanelView.Instance.titleName.text = "拍卖行";
                tradeController.OpenTransactionView();
                tradeController.StartShowView();
            }
            else if (!tradeController.IsShow)
			{
                MainTopPanelView.Instance.titleName.text = "拍卖行";
                tradeController.OpenTransactionView();
                tradeController.StartShowView();
            }
            topPanelView.SetButtonData(3);
        }

		#endregion

		#region 道具背包界面

		public void OpenPropbagView()
		{
			if (propbag == null)
			{
				propbag = GameUIMgr.GetSingleController<propsbackpackPanelController>();
			}
			// Asks the server for the user's props and initialises the bag; PropbagViewAni shows
			// it later.
			LoginRegisterPanelControler.Instance.SendUserPropMessage();
			propbag.Init();
		}

		public void PropbagViewAni()
		{
			// Closes the loading overlay left open while the props were requested.
			GameUIMgr.GetSingleController<LoadingController>().CloseView(null);
			propbag.StartShowView();
			string titleName = "道具背包";
			MainTopPanelView.Instance.titleName.text = titleName;
			// Registers the close callback only if the title is not yet in reAcList, so showing
			// the bag again does not add the key twice.
			if (!MainTopPanelView.Instance.reAcList.ContainsKey("道具背包"))
				MainTopPanelView.Instance.reAcList.Add(titleName, ClosePropbagView);
		}

		public void ClosePropbagView(bool haveAc)
		{
			if (propbag != null)
			{
				if (propbag.IsShow)
				{
					if (haveAc)
					{
						propbag.StartHideView(OtherViewToCollView);
					}
					else
					{
						propbag.StartHideView();
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Brings the hall back after a secondary view closes. On phone the top panel drops back
		/// in; on both layouts the bottom panel rises and the middle panel runs StartHideAniBgAni.
		/// </summary>
		public void OtherViewToBattleView()
		{
			if (GameStaticData.configvo.isPhoneShow)
			{
				topPanelView.StartDownAni();
			}

			bottomPanelView.StartUpAni();

			middlePanelView.StartHideAniBgAni();
		}

		/// <summary>
		/// Same steps as the parameterless overload, but haveDelay is passed to the middle panel.
		/// </summary>
		public void OtherViewToBattleView(bool haveDelay = false)
		{
			if (GameStaticData.configvo.isPhoneShow)
			{
				topPanelView.StartDownAni();
			}

			bottomPanelView.StartUpAni();

			middlePanelView.StartHideAniBgAni(haveDelay);
		}

		/// <summary>
		/// Same body as OtherViewToBattleView. Most close methods pass it as their restore
		/// callback.
		/// </summary>
		public void OtherViewToCollView()
		{
			if (GameStaticData.configvo.isPhoneShow)
			{
				topPanelView.StartDownAni();
			}

			bottomPanelView.StartUpAni();

			middlePanelView.StartHideAniBgAni();
		}
		
		/// <summary>
		/// Overload that passes haveDelay to StartHideAniBgAni.
		/// </summary>
		public void OtherViewToCollView(bool haveDelay = false)
		{
			if (GameStaticData.configvo.isPhoneShow)
			{
				topPanelView.StartDownAni();
			}

			bottomPanelView.StartUpAni();

			middlePanelView.StartHideAniBgAni(haveDelay);
		}

		#endregion

		#region 卡组研究发发送协议请求

		/// <summary>
		/// 发送获取收藏数据的请求
		/// </summary>
		/// <param name="index"></param>
		public void SendMessageOfGetCollection(int index = 0)
		{
			// CardGroupState is set before sending because the GetUserPackDetail reply picks its
			// action from it. 2 opens the collection, 4 and 5 open the deck editor, 7 only fills
			// the collection, 9 builds a deck from a share string, and 10 refreshes the editor's
			// collection.
			CardGroupState = index;

			GetUserPackDetail request = new GetUserPackDetail();

			request.Uid = UserInfoModel.Instance.uid;
			request.Owner = "0";
			Debug.Log("GetUserPackDetailHandler:  " + request.ToString());
			MainNetController.Ins.SendMessage(ServiceEnum.GetUserPackDetailHandler.ToString(), request, request.ToByteArray());
		}

		/// <summary>
		/// 双击卡组获取卡组数据
		/// </summary>
		/// <param name="cardGroup"></param>
		/// <param name="index"></param>
		public void SendCollectionOfDoubleClick(UserCardGroup cardGroup, int index = 0)
		{
			// Same request as SendMessageOfGetCollection, but it also keeps the clicked group in
			// ClickCardGroup and opens a loading overlay. State 5 reads ClickCardGroup in the
			// reply.
			CardGroupState = index;
			ClickCardGroup = cardGroup;

			GameUIMgr.GetSingleController<LoadingController>().OpenView("");

			GetUserPackDetail request = new GetUserPackDetail();

			request.Uid = UserInfoModel.Instance.uid;
			request.Owner = "0";
			Debug.Log("GetUserPackDetailHandler:  " + request.ToString());
			MainNetController.Ins.SendMessage(ServiceEnum.GetUserPackDetailHandler.ToString(), request, request.ToByteArray());
		}

		/// <summary>
		/// 发送获取卡组卡牌的请求
		/// </summary>
		public void SendMessageToCardMesOfCardGroup(UserCardGroup cardGroup, int index = 0)
		{
			// The reply handler reads CardGroupState. 6 copies the cards into a new group, and
			// SelectOtherGroup closes the loading overlay. Every state except 6 loads the cards
			// into the deck editor.
			CardGroupState = index;
			ClickCardGroup = cardGroup;

			GetCardFromCardGroup getCards = new GetCardFromCardGroup();
			getCards.CardGroupId = cardGroup.Id;

			Debug.Log("The SendMessageToCardMesOfCardGroup cardGroup is:   " + cardGroup.Id);
			MainNetController.Ins.SendMessage(ServiceEnum.GetCardFromCardGroupHandler.ToString(), getCards, getCards.ToByteArray());
		}

		/// <summary>
		/// 请求发送卡组数据包
		/// 刷新卡组列表
		/// </summary>
		/// <param name="GetCards"></param>
		public void SendNewCardsGroupToGroups(GetCardFromCardGroupRes GetCards)
		{
			// Builds a copy of ClickCardGroup's cards under a generated name, so userCardGroups
			// and ClickCardGroup must already be set.
			AddNewCardGroup addNewGroups = new AddNewCardGroup();

			addNewGroups.Tech = ClickCardGroup.Tech;

			string oldGroupName = "默认卡组";
			// num starts at 1 and grows by one for each group whose name contains 默认卡组. With
			// groups named 默认卡组, 默认卡组2 and another, num ends at 3 and the copy is called 默认卡组3.
			// The test is a substring match, so 默认卡组12 also counts.
			int num = 1;
			for (int i = 0; i < userCardGroups.List.Count; i++)
			{
				if (userCardGroups.List[i].Name.Contains(oldGroupName))
				{
					num++;
				}
			}

			oldGroupName = oldGroupName + num.ToString();

			addNewGroups.Name = oldGroupName;
			addNewGroups.Uid = UserInfoModel.Instance.uid;
			Debug.Log("+++++++++++++++++++The count is:  " + GetCards.CardGroupBackpacks.Count);
			// Every card entry of the source group is added to the new group as it stands.
			for (int i = 0; i < GetCards.CardGroupBackpacks.Count; i++)
			{
				addNewGroups.CardGroupBackpacks.Add(GetCards.CardGroupBackpacks[i]);
			}

			MainNetController.Ins.SendMessage(ServiceEnum.AddNewCardGroupHandler.ToString(), addNewGroups, addNewGroups.ToByteArray());
		}
		#endregion
		#region 用户徽章数据

		public void SendUserBadgeData()
		{
			// The badge reply handler opens the personal view from this request.
			GetUserBadge request = new GetUserBadge();
			request.Uid = UserInfoModel.Instance.uid;
			Debug.Log("Getd The GetUserBadgeHandler  ");
			MainNetController.Ins.SendMessage(ServiceEnum.GetUserBadgeHandler.ToString(), request, request.ToByteArray());
		}

		#endregion

		#region 发送战令任务和好友数据

		public void SendGetFightOrderData()
		{
			// Like the other requests in this region, it sends an empty Message along with the
			// user's uid and name.
			Message request = new Message();
			MainNetController.Ins.SendMessage(ServiceEnum.GetFightOrderTaskListHandler.ToString(), request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
		}

		public void SendGetFriendData()
		{
			Message request = new Message();
			MainNetController.Ins.SendMessage(ServiceEnum.GetFightOrderFriendsHandler.ToString(), request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
		}

		public void SendGetAdventureUserChapter()
		{
			// The reply creates and shows the adventure panel.
			Message request = new Message();
			MainNetController.Ins.SendMessage(ServiceEnum.GetAdventureUserChapterHandler.ToString(), request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
		}



		#endregion

		#region 跳转选组界面后 调用匹配接口

		/// <summary>
		/// 跳转选组界面后 调用匹配接口
		/// </summary>
		/// <param name="state"></param>
		public void OpenChooseDeckForMatch(int state)
		{
			// Records the match mode here and on the login controller and requests the user's card
			// groups. isFightReqGroup is set on the login controller after the request has gone
			// out.
			matchState = state;
			LoginRegisterPanelControler.Instance.chooseState = state;
			//根据类型做数据处理
			LoginRegisterPanelControler.Instance.SendGetUserCardGroup();
			LoginRegisterPanelControler.Instance.isFightReqGroup = true;
		}

		#endregion

		#region 公共方法

		public void CloseCoroutine()
		{
			// Stops the coroutine held in c, if any.
			if (c != null)
			{
				StopCoroutine(c);
			}
		}

		#endregion

		#region 社交Panel

		public void CloseFriendPanel()
		{
			if (friendView != null)
			{
				friendView.IsShow = false;
			}
		}

		public void OpenFriendPanel()
		{
			// Does nothing when friendView has not been created.
			if (friendView != null)
			{
				friendView.ShowFriendView();
				topPanelView.isClickFriend = true;

				bottomPanelView.ClearData();

				topPanelView.isClickFriend = true;

				// A trade agreed while the panel was closed opens now; an invitation still waiting keeps its friend.
				if (!string.IsNullOrEmpty(TradeSecret))
				{
					friendView.OpenFriendTradeView(TradeSecret, askfriendData);
					TradeSecret = "";
					askfriendData = null;
				}
			}
		}

		/// <summary>
		/// 打开聊天界面
		/// </summary>
		public void OpenFriendPanelChat(List<ImHismsg> HismsgList, ImHismsg hismsg)
		{
			// Creates the friend view if needed. Guide 6 opens only when its key is missing from
			// PlayGuideDic and strpid is at least 10086, and it is recorded and reported at once
			// so it shows a single time.
			if (friendView == null)
			{
				friendView = GameUIMgr.GetSingleController<FriendView>();
			}

			if (!GameStaticData.PlayGuideDic.ContainsKey(6) && GameStaticData.strpid >= 10086)
			{
				OpenFunctionGuideView(6);
				GameStaticData.PlayGuideDic.Add(6, 1);
				LoginRegisterPanelControler.Instance.SendCompleteGuide(6);
			}
		}
		#endregion


		#region 交易请求弹窗

		public void OpenTradeFriendPopu(FriendData friendData)
		{
			// The trade invitation popup is created on first use and reused afterwards.
			if (tradefriendPopu == null)
				tradefriendPopu = GameUIMgr.GetSingleController<TradeFriendPopuView>();

			tradefriendPopu.OpenPopuView(friendData);
		}

		public void SendDoTradeReq(int isAgree)
		{
			// Answers the pending invitation for askfriendData, which must not be null. isAgree is
			// sent as text, and the result handler treats a reply of 1 as accepted.
			Lorlania.DoFriendTrade friendTraderes = new Lorlania.DoFriendTrade();
			friendTraderes.FriendUserName = askfriendData.UserName;
			friendTraderes.Reply = isAgree.ToString();
			MainNetController.Ins.SendMessage(ServiceEnum.DoFriendTradeHandler.ToString(), friendTraderes, friendTraderes.ToByteArray());
		}
		#endregion

		/// <summary>
		/// 好友邀请
		/// </summary>
		public void SendFriendHandler()
		{
			// The GetFriendHandler reply rebuilds frienddic and fills the friend view.
			GetFriend getFriend = new GetFriend();
			Debug.Log("getFriend:" + getFriend);
			MainNetController.Ins.SendMessage(ServiceEnum.GetFriendHandler.ToString(), getFriend, getFriend.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
		}

		public void Call_GetAIHandler(MessageResponse obj)
		{
			Debug.Log("匹配对战 ： GetArtificialIntelligenceHandler obj :" + obj.ToString());

			// On state 1, the reply body is parsed into _beanMain, which holds the fight server
			// address, and the connection chain starts. The AI combat branch opens a loading
			// overlay first; the other branch does the same work without it.
			if (obj.State == "1")
			{
				if (isAICombat)
				{
					// HASocket.ParseMemory turns the message body into a stream for the protobuf
					// parser.
					MemoryStream socketData = HASocket.ParseMemory(obj.MessageBody);

					_beanMain = GetArtificialIntelligence.Parser.ParseFrom(socketData);

					Debug.Log(_beanMain);

					GameUIMgr.GetSingleController<LoadingController>().OpenView("");

					GameStaticData.IsWatchCombat = false;
					CombatMessageManage.Init(LinkFightSocket);

				}
				else
				{
					MemoryStream socketData = HASocket.ParseMemory(obj.MessageBody);

					_beanMain = GetArtificialIntelligence.Parser.ParseFrom(socketData);

					Debug.Log(_beanMain);

					GameStaticData.IsWatchCombat = false;
					CombatMessageManage.Init(LinkFightSocket);

				}
			}
			else if (obj.State == "2")
			{
				// On state 2, AI combat shows a popup with texts from the word table. Otherwise
				// the matching panel is reset: the top panel goes to match stage 1, the panel is
				// hidden and its cancel coroutine is stopped.
				if (isAICombat)
				{
					var str1 = GameStaticData.GetWordValue(350);
					var str2 = GameStaticData.GetWordValue(351);
					PublicMethodUtils.Instance.SetPopupWindows(1, str1, null, null, str2, 4);
				}
				else
				{
					if (MatchingPanelController.Instance == null)
					{
						// The static MatchingPanelController.Instance and the matchContorller
						// field are filled separately, so both point to a controller before the
						// reset below.
						MatchingPanelController.Instance = GameUIMgr.GetSingleController<MatchingPanelController>();
					}

					if (Instance.matchContorller == null)
					{
						Instance.matchContorller = GameUIMgr.GetSingleController<MatchingPanelController>();
					}

					Instance.topPanelView.SetMatchSatae(1);
					MatchingPanelController.Instance.startMatchResultRes = null;

					MatchingPanelController.Instance.gameObject.SetActive(false);
					MatchingPanelController.Instance.StopCancleBattleCoroutine();
					GameStaticData.IsAICombat = false;
				}				
			}
		}
		public void LinkFightSocket()
		{
			// Connection chain for an AI fight. This queues AICombatMessageInit through
			// Loom.RunAsync. That re-initialises CombatMessageManage with CombatMessageInitAI,
			// which connects FightNetController to the address in _beanMain with
			// SendAgreeUserReadyBattleRequestAI as its callback.
			Loom.RunAsync(() =>
			{
				AICombatMessageInit();
			});

		}

		public void AICombatMessageInit()
		{
			CombatMessageManage.Init(CombatMessageInitAI);
		}

		public void CombatMessageInitAI()
		{
			// Skips the connection when no main hall instance is set. _beanMain must already come
			// from Call_GetAIHandler.
			if (Instance != null)
			{
				FightNetController.Ins.OnInit(_beanMain.CombatIp, _beanMain.CombatPort, Instance.SendAgreeUserReadyBattleRequestAI);
			}
		}
		//第一次发消息
		private void SendAgreeUserReadyBattleRequestAI()
		{
			// First message on the fight connection. It marks the game as an AI combat and sends
			// the chosen deck, race and level.
			GameStaticData.IsAICombat = true;
			AiBattleRequest aiBattleRequest = new AiBattleRequest();
			// UserCardGroupid is read as id|type. For "abc|2", Mycgid is "abc" and Cgtype is 2. A
			// value without '|', or with a non-numeric second part, makes this throw.
			aiBattleRequest.Mycgid = ChooseDeckControllerNew.Instance.UserCardGroupid.Split('|')[0];
			aiBattleRequest.Cgtype = int.Parse(ChooseDeckControllerNew.Instance.UserCardGroupid.Split('|')[1]);
			aiBattleRequest.Feature = (uint)ChooseDeckControllerNew.Instance.choiceRace;
			aiBattleRequest.Level = (uint)ChooseDeckControllerNew.Instance.choicelevel;

			// MatchType is 19 when isAICombat is set and 9 otherwise.
			if (isAICombat)
			{
				aiBattleRequest.MatchType = 19;
			}
			else
			{
				aiBattleRequest.MatchType = 9;
			}
			Debug.Log(" aiBattleRequest.MatchType:" + aiBattleRequest.MatchType);
			FightNetController.Ins.SendMessage(ServiceEnum.AiBattleHandler, aiBattleRequest);
		}

		/// <summary>
		/// 轮盘界面调用
		/// </summary>
		public void SetRewardViewSkip()
        {
			// Makes later reward pushes close the reward panel instead of showing it, until
			// StartTravelAni sets the flag back.
			isShowRewardView = false;
        }

		public void SureInputCardGroupClick(string str)
		{
			// Turns a pasted share string into a deck. GetStringByString decodes it, ParseJson
			// reads the result into ShareCardRes, and the collection is requested with state 9 so
			// the reply opens the editor filled from ShareCardRes. A string that does not yield
			// valid JSON makes ParseJson throw before the request is sent.
			GameUIMgr.GetSingleController<LoadingController>().OpenView("");
			var exportStr = PublicGizpUtils.Instance.GetStringByString(str);
			Debug.Log("The exportStr is:  " + exportStr);
			ShareCardRes = GetShareCardGroupRes.Parser.ParseJson(exportStr);
			Debug.Log("分享卡组：GetShareCardGroupHandler111:  " + LitJson.JsonMapper.ToJson(ShareCardRes.ToString()));

			SendMessageOfGetCollection(9);
		}
		#region 监听 web
		/// <summary>
		/// Registers one handler per service name, then sends the initial friend list, friend
		/// request and unread-count requests. Handlers act only on State "1", except where a branch
		/// below handles failure. Most copy MessageBody into a byte array and parse it with the
		/// matching protobuf type.
		/// </summary>
		public void ReceiveMessage()
		{
			//匹配对战
			MainNetController.Ins.AddMessage(ServiceEnum.GetArtificialIntelligenceHandler.ToString(), Call_GetAIHandler);

			//更新玩家信息 					
			MainNetController.Ins.AddMessage(ServiceEnum.UpdateUserInfoHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{

					Debug.Log("请求更新玩家头像昵称：UpdateUserInfoHandler:  " + _msg.ToString());
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					// The parsed info updates the user model. The nickname is also copied to
					// GameStaticData.PlayerName before both panels refresh.
					var updateUserInfoRes = UpdateUserInfoRes.Parser.ParseFrom(stream);
					Debug.Log("请求更新玩家头像昵称：UpdateUserInfoHandler:  " + LitJson.JsonMapper.ToJson(updateUserInfoRes.ToString()));
					UserInfoModel.Instance.UpDateUserInfo(updateUserInfoRes);

					GameStaticData.PlayerName = updateUserInfoRes.NickName;

					bottomPanelView.UpDateUserInfo();
					topPanelView.UpDateUserInfo();
				}
				else
				{
					Debug.Log("++++++++++++  UpdateUserInfoHandler  is error +++++++++");
				}

			});

			//游戏一开始请求用户信息。
			MainNetController.Ins.AddMessage(ServiceEnum.GetUserInfoHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					Debug.Log("请求更新玩家数据：GetUserInfoHandler:  " + _msg.ToString());
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var userInfoRes = GetUserInfo.Parser.ParseFrom(stream);
					Debug.Log("请求更新玩家数据：GetUserInfoHandler:  " + LitJson.JsonMapper.ToJson(userInfoRes.ToString()));
					// UpDateUserInfo takes no argument, so the parsed GetUserInfo is used here
					// only for logging.
					bottomPanelView.UpDateUserInfo();
					topPanelView.UpDateUserInfo();
				}
				else
				{
					Debug.Log("++++++++++++  GetUserInfoHandler  is error +++++++++");
				}

			});


			//获取玩家 好友列表
			MainNetController.Ins.AddMessage(ServiceEnum.GetFriendHandler.ToString(), (_msg) =>
			{
				Debug.Log("好友列表：GetFriendHandler:  " + _msg.ToString());
				// The dictionary is cleared before the state check, so a failed reply leaves it
				// empty. It is keyed by user name, as the search and the popup look it up.
				frienddic.Clear();
				if (_msg.State == "1")
				{
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var getFriendRes = GetFriendRes.Parser.ParseFrom(stream);
					Debug.Log("好友列表：GetFriendHandler:  " + LitJson.JsonMapper.ToJson(getFriendRes.ToString()));
					foreach (var f in getFriendRes.List)
					{
						Debug.Log("我的好友 ：" + f.NickName);
						// Duplicate user names keep the first entry in frienddic.
						if (!frienddic.ContainsKey(f.UserName))
						{
							frienddic.Add(f.UserName, f);
						}
					}
					friendView.SetData(getFriendRes);
				}
				else
				{
					Debug.Log("++++++++++++  GetFriendHandler  is error +++++++++");
				}
			});

			//接收聊天listener
			MainNetController.Ins.AddMessage(ServiceEnum.ChatHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					Debug.Log("监听别人给我发消息：ChatHandler:  ");
					// A chat message is parsed only when the friend view is missing or hidden.
					if (friendView == null || !friendView.IsShow)
					{
						byte[] b = _msg.MessageBody.ToByteArray();
						MemoryStream stream = new MemoryStream(b, 0, b.Length);
						ChatRes chatRes = ChatRes.Parser.ParseFrom(stream);
					}
				}
				else
				{
					Debug.Log("++++++++++++  ChatHandler  is error +++++++++");
				}
			});

			//开始匹配监听区
			MainNetController.Ins.AddMessage(ServiceEnum.StartMatchResultHandler.ToString(), (_msg) =>
			{
				Debug.Log("StartMatchResultHandler _msg.State :" + _msg.State);

				if (_msg.State == "1")
				{
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var analysis = StartMatchResultResponse.Parser.ParseFrom(stream);

					// With isOpenCheat on, the result's Expand field is shown in the top panel's
					// circle text.
					if (GameStaticData.configvo.isOpenCheat)
					{
						Instance.topPanelView.SetCircleNumMessageTxt(Instance.topPanelView.CircleNumMessageTxt,analysis.Expand);//放入测试
					}

					Debug.Log("匹配结果：StartMatchResultHandler:  " + LitJson.JsonMapper.ToJson(analysis.ToString()));


					// The top panel moves to match stage 2 and the matching panel is created if
					// needed, for either match type.
					topPanelView.SetMatchSatae(2);

					if (matchContorller == null)
					{
						matchContorller = GameUIMgr.GetSingleController<MatchingPanelController>();
					}

					//判断是人机对战的显示判断
					if (analysis.MatchType == "9")
					{
						// MatchType "9" is the AI match case. The top panel timer restarts at 0,
						// IsAICombat is set, and the matching panel gets the stored matchState and
						// the chosen deck name. Any other type opens the normal matching view with
						// IsAICombat cleared.
						Instance.topPanelView.time1.Start(0);
						GameStaticData.IsAICombat = true;

						if (Instance.matchContorller == null)
						{
							Instance.matchContorller = GameUIMgr.GetSingleController<MatchingPanelController>();
						}

						Instance.matchContorller.OpenAISetData(Instance.matchState, ChooseDeckControllerNew.Instance.UserCardGroupName, analysis);
					}
					else
					{
						GameStaticData.IsAICombat = false;

						matchContorller.OpenAndSetData(analysis);
					}
				}

			});

			//收集区监听
			MainNetController.Ins.AddMessage(ServiceEnum.GetUserPackDetailHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var getUserPackDetailRes = GetUserPackDetailRes.Parser.ParseFrom(stream);
					Debug.Log("请求收藏数据返回：GetUserPackDetailHandler:  " + LitJson.JsonMapper.ToJson(getUserPackDetailRes.ToString()));
					// PackDetailRes is stored for every state before the state-specific work
					// below.
					PackDetailRes = getUserPackDetailRes;


					// State 2 shows the collection, either at once or after the middle panel's
					// exit.
					if (CardGroupState == 2)
					{
						OpenCollectView(getUserPackDetailRes);
						if (RetrunAniState())
						{
							CollectViewAni();
						}
						else
						{
							middlePanelView.OpenOtherView(CollectViewAni, 0);
						}
					}
					else if (CardGroupState == 4)
					{
						// States 4, 5 and 9 open the editor through groupManageController, which
						// must already exist.
						OpenMakeCardGroupView(userCardGroups);
						groupManageController.OpenOtherView(MakeCardGroupViewAni);
					}
					else if (CardGroupState == 5)
					{
						OpenMakeCardGroupView(userCardGroups);
						groupManageController.OpenOtherView(MakeCardGroupViewAni);
						// State 5 also loads ClickCardGroup and requests its cards, passing 5 on
						// so the card reply fills the editor.
						makeCardController_Phone.InitChooseGroupOfData(ClickCardGroup);
						SendMessageToCardMesOfCardGroup(ClickCardGroup, CardGroupState);
					}
					else if (CardGroupState == 7)
					{

						OpenCollectView(getUserPackDetailRes);
					}
					else if (CardGroupState == 9)
					{

						OpenMakeCardGroupView(userCardGroups);
						groupManageController.OpenOtherView(MakeCardGroupViewAni);
						Debug.Log("分享卡组：GetShareCardGroupHandler:  " + LitJson.JsonMapper.ToJson(ShareCardRes.ToString()));
						// State 9 builds a new group from ShareCardRes with States "0" and fills
						// the editor with the shared cards, with no further request.
						ClickCardGroup = new UserCardGroup();
						ClickCardGroup.Tech = ShareCardRes.Tech;
						ClickCardGroup.Name = ShareCardRes.CardGroupName;
						ClickCardGroup.States = "0";
						makeCardController_Phone.InitChooseGroupOfData(ClickCardGroup);
						makeCardController_Phone.InitAlReadyHaveGroupCards(ShareCardRes.CardGroupBackpacks);

					}
					else if (CardGroupState == 10)
					{
						// State 10 only refreshes the editor's collection data.
						makeCardController_Phone.UpdateCollData(getUserPackDetailRes);
					}
				}
				else
				{
					Debug.Log("++++++++++++  GetUserPackDetailHandler  is error +++++++++");
				}
			});

			//卡牌组收集监听 -- 收藏数据返回
			MainNetController.Ins.AddMessage(ServiceEnum.GetCardFromCardGroupHandler.ToString(), (_msg) =>
			{

				if (_msg.State == "1")
				{
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var getCardFromCardGroupRes = GetCardFromCardGroupRes.Parser.ParseFrom(stream);
					Debug.Log("请求单个卡组的数据返回：GetCardFromCardGroupHandler:  " + LitJson.JsonMapper.ToJson(getCardFromCardGroupRes.ToString()));
					Debug.Log("请求单个卡组的数据返回:  " + CardGroupState);
					// State 6 copies the cards into a new group and returns, so the editor is not
					// touched.
					if (CardGroupState == 6)
					{
						SendNewCardsGroupToGroups(getCardFromCardGroupRes);
						return;
					}
					else if (CardGroupState == (int)MainHallCardGroup.SelectOtherGroup)
					{
						GameUIMgr.GetSingleController<LoadingController>().CloseView(null);

					}
					// Every other state, SelectOtherGroup included, loads the cards into the
					// editor.
					makeCardController_Phone.InitAlReadyHaveGroupCards(getCardFromCardGroupRes.CardGroupBackpacks);

				}
				else
				{
					Debug.Log("++++++++++++  GetCardFromCardGroupHandler  is error +++++++++");
				}
			});

			//卡牌组收集监听 -- 收集数据返回
			MainNetController.Ins.AddMessage(ServiceEnum.AddNewCardGroupHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					Debug.Log("请求卡组组卡返回：AddNewCardGroupHandler:  " + _msg.ToString());
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var addNewCardGroup = AddNewCardGroupRes.Parser.ParseFrom(stream);
					Debug.Log("请求卡组组卡返回：AddNewCardGroupHandler:  " + LitJson.JsonMapper.ToJson(addNewCardGroup.ToString()));
					// State 6, the copy case, appends the new group to userCardGroups and
					// refreshes the manage view locally without another request.
					if (CardGroupState == 6)
					{
						UserCardGroup userCardGroup = new UserCardGroup();
						userCardGroup.Id = addNewCardGroup.CardGroupId;
						userCardGroup.Name = addNewCardGroup.CardGroupName;
						userCardGroup.Tech = addNewCardGroup.Tech;
						userCardGroup.States = addNewCardGroup.States;
						userCardGroups.List.Add(userCardGroup);
						groupManageController.CopyGroupRes(userCardGroups.List);
					}
					else if (makeCardController_Phone.ReturnClickMakeState())
					{
						SendGetUserCardGroup(1);
						topPanelView.CloseSecondView(CloseCollectView);
						topPanelView.CloseSecondView(CloseMakeCardGroupView);

						PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(353), null, null, GameStaticData.GetWordValue(55), 3);
					}
					else
					{
						SendGetUserCardGroup(8);
					}
				}
				else
				{
					Debug.Log("++++++++++++  AddNewCardGroupHandler  is error +++++++++");
				}
			});

			//卡牌组组卡监听 -- 卡组管理数据返回
			MainNetController.Ins.AddMessage(ServiceEnum.DeleteCardGroupHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					Debug.Log("请求删除卡组返回：DeleteCardGroupHandler:  " + _msg.ToString());

					// The manage view removes the deleted group itself; the reply body is not
					// read.
					groupManageController.DeleteCardGroupRes();

				}
				else
				{
					Debug.Log("++++++++++++  DeleteCardGroupHandler  is error +++++++++");
				}
			});

			//请求角标数据返回
			MainNetController.Ins.AddMessage(ServiceEnum.GetUserBadgeHandler.ToString(), (_msg) =>
			{
				Debug.Log("请求自己佩戴的徽章：GetUserBadgeHandler:  " + _msg.ToString());
				if (_msg.State == "1")
				{
					byte[] b = _msg.MessageBody.ToByteArray();
					// An empty body opens the personal view with null badge data instead of being
					// parsed.
					if(b.Length == 0)
                    {
						GetUserBadgeRes getUserBadgeRes = null;
						OpenUserInfoView(getUserBadgeRes);

					}else
                    {
						MemoryStream stream = new MemoryStream(b, 0, b.Length);
						var getUserBadgeRes = GetUserBadgeRes.Parser.ParseFrom(stream);
						Debug.Log("请求自己佩戴的徽章：GetUserBadgeHandler:  " + LitJson.JsonMapper.ToJson(getUserBadgeRes.ToString()));
						OpenUserInfoView(getUserBadgeRes);
					}
					

					// isClickVwOfTask, set by OpenVWInTaskView and cleared by InitData, makes this
					// reply also close any task views.
					if (isClickVwOfTask)
					{
						CloseTaskIfIsshow();
					}
				}
				else
				{
					Debug.Log("++++++++++++  GetUserBadgeHandler  is error +++++++++");
				}
			});

			//系统设置界面数据请求返回
			MainNetController.Ins.AddMessage(ServiceEnum.SystemSettingHandler.ToString(), (_msg) =>
			{
				Debug.Log("请求设置设置信息返回：SystemSettingHandler:  " + _msg.ToString());
				if (_msg.State == "1")
				{
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var systemSettingRes = SystemSettingRes.Parser.ParseFrom(stream);
					Debug.Log("请求设置设置信息返回：SystemSettingHandler:  " + LitJson.JsonMapper.ToJson(systemSettingRes.ToString()));


					// The stored settings object is created on the first reply; volume, window,
					// quality and friend options are then copied into it.
					if (UserInfoModel.Instance.systemSetRes == null)
					{
						UserInfoModel.Instance.systemSetRes = new TGameSystemSetting();
					}

					//赋值声音
					UserInfoModel.Instance.systemSetRes.MainValume = systemSettingRes.MainValume;
					UserInfoModel.Instance.systemSetRes.EffectValume = systemSettingRes.EffectValume;
					UserInfoModel.Instance.systemSetRes.BackValume = systemSettingRes.BackValume;
                    AudioDeviceData.SetVolumeSize();

					//是否是全屏，和分辨率 并赋值
					if (GameStaticData.configvo.isPhoneShow)
					{
						// Phone keeps the current screen size and forces full screen. Desktop
						// applies the saved window mode and resolution.
						Screen.SetResolution(Screen.width, Screen.height, true);
					}
					else
					{
						UserInfoModel.Instance.systemSetRes.WindowSize = systemSettingRes.WindowSize;
						//0全屏 1窗口
						if (int.Parse(systemSettingRes.WindowSize) < 1)
						{
							// Any WindowSize below 1, not only 0, gives full screen. Resolving is
							// an index into PublicMethodUtils.powerList, whose entry is split at
							// '*' into width and height; for example, an entry "1280*720" gives
							// SetResolution(1280, 720, true). Non-numeric fields make int.Parse
							// throw.
							UserInfoModel.Instance.systemSetRes.Resolving = systemSettingRes.Resolving;
							string[] sw = PublicMethodUtils.powerList[int.Parse(systemSettingRes.Resolving)].Split('*');
							Screen.SetResolution(int.Parse(sw[0]), int.Parse(sw[1]), true);
						}
						else
						{
							UserInfoModel.Instance.systemSetRes.Resolving = systemSettingRes.Resolving;
							string[] sw = PublicMethodUtils.powerList[int.Parse(systemSettingRes.Resolving)].Split('*');
							Screen.SetResolution(int.Parse(sw[0]), int.Parse(sw[1]), false);
						}
					}

					//赋值画质等级
					UserInfoModel.Instance.systemSetRes.PictureQuality = systemSettingRes.PictureQuality;
					// PictureQuality is used directly as the Unity quality level index; true
					// applies expensive changes at once.
					QualitySettings.SetQualityLevel(int.Parse(systemSettingRes.PictureQuality), true);

					//好友相关
					UserInfoModel.Instance.systemSetRes.AllowAdd = systemSettingRes.AllowAdd;
					UserInfoModel.Instance.systemSetRes.AllowView = systemSettingRes.AllowView;
					UserInfoModel.Instance.systemSetRes.Shows = systemSettingRes.Shows;

					// The settings view closes only after the server has confirmed the change.
					MainTopPanelView.Instance.CloseSecondView(CloseSetView);

				}
				else
				{
					Debug.Log("++++++++++++  SystemSettingHandler  is error +++++++++");
				}
			});






			//发送交易邀请请求处理结果
			MainNetController.Ins.AddMessage(ServiceEnum.AskForFriendTradeHandler.ToString(), (_msg) =>
			{
				Debug.Log("+++++++++++++AskForFriendTradeHandler:发送好友交易请求++++++++++++++++++");
				if (_msg.State == "1")
				{
					Debug.Log("发送好友交易请求：AskForFriendTradeHandler:  " + _msg.ToString());
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var result = AskForFriendTradeRes.Parser.ParseFrom(stream);
					// The body is parsed before its length is checked. A non-empty body names the
					// friend who asked, so their data is stored and the invitation popup opens. An
					// empty body clears askfriendData and sets isFriendTrade when the friend view
					// exists.
					if (b.Length != 0)
					{
						askfriendData = new FriendData();
						askfriendData.UserName = result.FriendUserName;
						askfriendData.NickName = result.FriendName;
						askfriendData.headPicture = result.FriendHeadPicture;
						askfriendData.online = "online";
						OpenTradeFriendPopu(askfriendData);
					}
					else
					{
						askfriendData = null;
						if (friendView != null)
						{
							isFriendTrade = true;
						}
					}
				}
				else
				{
					var str = GameStaticData.GetWordValue(268);

					if (_msg.Msg == "22")  //22：你们不是好友
					{
						PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(286), null, null, str, 4);
					}
					if (_msg.Msg == "5")   // : 你即将刷新服务器，无法交易
					{
						PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(285), null, null, str, 4);
					}
					if (_msg.Msg == "8")  // : 你不在内侧服，不可交易
					{
						PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(284), null, null, str, 4);
					}

					// On failure, the friend view's ask flag is reset and the pending friend is
					// cleared, whatever the error code.
					if (friendView != null && friendView.IsShow)
					{
						friendView.relationView.isClickAsk = false;
					}
					askfriendData = null;
					Debug.Log("++++++++++++  AskForFriendTradeHandler  is error +++++++++");
				}
			});

			//接收别人的交易结果 发送结果处理回复
			MainNetController.Ins.AddMessage(ServiceEnum.DoFriendTradeHandler.ToString(), (_msg) =>
			{
				Debug.Log("+++++++++++++DoFriendTradeHandler:处理好友交易请求++++++++++++++++++");
				string ruleStr = GameStaticData.GetWordValue(268);
				if (_msg.State == "1")
				{
					Debug.Log("处理好友交易请求：DoFriendTradeHandler:  " + _msg.ToString());
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var result = DoFriendTradeRes.Parser.ParseFrom(stream);
					Debug.Log("处理好友交易请求：DoFriendTradeHandler:  " + LitJson.JsonMapper.ToJson(result.ToString()));
					// A reply of 1 is handled as accepted; int.Parse throws on a non-numeric
					// reply.
					if (int.Parse(result.Reply) == 1)
					{
						isFriendTrade = true;
						topPanelView.CloseMatchTiming();

						// With no stored askfriendData, the friend comes from the reply and the
						// trade view opens at once.
						if (askfriendData == null)
						{
							askfriendData = new FriendData();
							askfriendData.UserName = result.FriendUserName;
							askfriendData.NickName = result.FriendName;
							askfriendData.headPicture = result.FriendHeadPicture;
							askfriendData.online = "online";
							friendView.OpenFriendTradeView(result.TradeSecret, askfriendData);

							TradeSecret = "";
							askfriendData = null;
						}
						else
						{
							// With stored data, the trade view opens now if the friend view is
							// showing. Otherwise the secret is kept in TradeSecret, the friend
							// list is requested and the friend panel opened, and OpenFriendPanel
							// then starts the trade with that secret.
							if (friendView != null && friendView.IsShow)
							{
								friendView.OpenFriendTradeView(result.TradeSecret, askfriendData);
								TradeSecret = "";
								askfriendData = null;
							}
							else
							{
								TradeSecret = result.TradeSecret;
								SendFriendHandler();
								OpenFriendPanel();
							}
						}
					}
					else
					{
						// Any other reply clears the trade state. When a friend name is present,
						// it also shows a popup with that name.
						isFriendTrade = false;
						askfriendData = null;							
						if (!string.IsNullOrEmpty(result.FriendName))
						{
							if (friendView != null)
							{
								friendView.relationView.isClickAsk = false;//修改为false说明完成
							}
							var str = result.FriendName + GameStaticData.GetWordValue(283);
							PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, ruleStr, 4);
						}
					}
				}
				else
				{
					// A failed reply clears isFriendTrade and shows a popup for each known error
					// code; other codes are only logged.
					isFriendTrade = false;

					if (_msg.Msg == "5")  // : 你即将刷新服务器，无法交易
					{
						PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(285), null, null, ruleStr, 4);
					}
					if (_msg.Msg == "8")  // : 你不在内侧服，不可交易
					{
						PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(284), null, null, ruleStr, 4);
					}
					if (_msg.Msg == "9")  // : 好友不在内侧服，不可交易
					{
						PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(288), null, null, ruleStr, 4);
					}
					if (_msg.Msg == "22")  // : 你们不是好友
					{
						PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(286), null, null, ruleStr, 4);
					}
					Debug.Log("++++++++++++  DoFriendTradeHandler  is error +++++++++");
				}
			});


            //请求好友的角标和用户信息返回
            MainNetController.Ins.AddMessage(ServiceEnum.GetFriendInfoHandler.ToString(), (_msg) =>
			{
				Debug.Log("获取好友信息：GetFriendInfoHandler:  " + _msg.ToString());
				if (_msg.State == "1")
				{
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var getFriendInfoRes = GetFriendInfoRes.Parser.ParseFrom(stream);

					Debug.Log("获取好友信息：GetFriendInfoHandler:  " + LitJson.JsonMapper.ToJson(getFriendInfoRes.ToString()));

					// Friend info goes to the relation view while the friend panel is showing, and
					// to the separate friend info view otherwise.
					if (friendView != null && friendView.IsShow)
					{
						friendView.relationView.SetUserInforData(getFriendInfoRes);
					}
					else
					{
						OpenFriendInfoView(getFriendInfoRes);
					}
				}
				else
				{
					Debug.Log("++++++++++++获取好友信息  GetFriendInfoHandler  is error +++++++++");
				}
			});

			//战令服务相关协议
			//订阅战令是否自动续费
			MainNetController.Ins.AddMessage(ServiceEnum.SubscribeSetHandler.ToString(), (_msg) =>
			{
				Debug.Log("订阅战令是否自动续费：SubscribeSetHandler:  " + _msg.ToString());
				if (_msg.State == "1")
				{
					// A successful subscription setting closes the battle-pass popup through the
					// top panel.
					MainTopPanelView.Instance.CloseSecondView(CloseVWPopuView);
				}
				else
				{
					Debug.Log("++++++++++++订阅战令是否自动续费  SubscribeSetHandler  is error +++++++++");
				}
			});

			//冒险奖励关卡请求返回
			MainNetController.Ins.AddMessage(ServiceEnum.GetAdventureUserChapterHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var getUserBadgeRes = GetAdventureUserChapterResponse.Parser.ParseFrom(stream);
					// Adds the unlocked chapters to AdventureData, creates the adventure panel
					// under this hall on first use, initialises it, and shows it either at once or
					// after the middle panel's exit.
					AdventureData.GetSinglton().AddUnlockData(getUserBadgeRes.List);


					if (AdventurePanelController.Instanse == null)
					{
						GameObject prefab = ResMgr.Ins.Load<GameObject>("ui_prefab/adventureprefab/AdventurePanel.prefab");
						prefab = GameObject.Instantiate(prefab, this.transform);
						adventurePanelController = CreatElementWithGameObject<AdventurePanelController>(prefab);
					}
					adventurePanelController.InitData();
					if (RetrunAniState())
					{
						OpenAdventurePanelView();
					}
					else
					{
						middlePanelView.OpenOtherView(OpenAdventurePanelView, 0);
					}
					// The close callback is added under its title each time a chapter reply
					// arrives.
					MainTopPanelView.Instance.reAcList.Add("冒险关卡", CloseAdventurePanelView);
				}
			});

			//奖励推送
			MainNetController.Ins.AddMessage(ServiceEnum.SendRewardNotifyHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var rewardNotifResponse = SendRewardNotifyRes.Parser.ParseFrom(stream);
					Debug.Log("成就等奖励：SendRewardNotifyHandler:  " + LitJson.JsonMapper.ToJson(rewardNotifResponse.ToString()));
					//打开成就界面 
					//轮盘
					if (isShowRewardView)
                    {
						// The reward panel is created on first use and reused for later pushes.
						if (rewardController == null)
						{
							rewardController = GameUIMgr.GetSingleController<RewardReceivePanelControler>();
						}

						// While the pack-opening result screen is open, the reward is handed to
						// that screen instead of being shown here.
						if (ResultCardsPanelControllerMobile.Instance != null && ResultCardsPanelControllerMobile.Instance.isOpenPack)
						{
							ResultCardsPanelControllerMobile.Instance.rewardReceivePanelControler = rewardController;
							ResultCardsPanelControllerMobile.Instance.notifyRes = rewardNotifResponse;
						}
						else
						{
							//以下方法，任何时候都可以直接调用打开
							if (rewardController.IsShow)
                            {
								// Otherwise an open reward panel is updated in place and a closed
								// one is filled and opened.
								rewardController.UpdataRewardData(rewardNotifResponse);
                            }
							else
                            {
								rewardController.SetRewardData(rewardNotifResponse);
							}
						}						
					}
					else
					{
						// With reward popups turned off, an open reward panel is closed.
						if (rewardController != null && rewardController.IsShow)
                        {
							rewardController.CloseView();
						}
					}					
				}
			});

			//获取分享数据数据请求返回
			MainNetController.Ins.AddMessage(ServiceEnum.GetShareCardGroupHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					Debug.Log("分享卡组：GetShareCardGroupHandler:  " + _msg.ToString());
					byte[] b = _msg.MessageBody.ToByteArray();
					MemoryStream stream = new MemoryStream(b, 0, b.Length);
					var result = GetShareCardGroupRes.Parser.ParseFrom(stream);
					Debug.Log("分享卡组：GetShareCardGroupHandler:  " + LitJson.JsonMapper.ToJson(result.ToString()));

					// The response's ToString text, which Google.Protobuf formats as JSON, is
					// passed through GZipCompressString to make the share string.
					var outPutStr = PublicGizpUtils.Instance.GZipCompressString(result.ToString());
					Debug.Log("The importStr is:  " + outPutStr);
                    // The round trip only decodes and parses the string back for the log. A
                    // failure is logged and the share popup still opens with outPutStr.
                    try
                    {
                        //制作 根据字符结果返回卡组
                        var exportStr = PublicGizpUtils.Instance.GetStringByString(outPutStr);
                        Debug.Log("The exportStr is:  " + exportStr);
                        GetShareCardGroupRes groups = GetShareCardGroupRes.Parser.ParseJson(exportStr);
                        Debug.Log("分享卡组：GetShareCardGroupHandler111:  " + LitJson.JsonMapper.ToJson(groups.ToString()));
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError(ex.Message);
                    }
					groupManageController.SetOpenPopuView(outPutStr);
                }
            });



			//添加好友和删除好友通知
			MainNetController.Ins.AddMessage(ServiceEnum.NotifyAddFriendHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
                {
					var socketData = HASocket.ParseMemory(_msg.MessageBody);
					var bean = NotifyAddFriend.Parser.ParseFrom(socketData);
					// The pending friend request count updates the bottom panel on every
					// successful push. A new requester is added to the examine view only while
					// that view is showing.
					bottomPanelView.UpdateFriendExamine(bean.AddFriendCnt);
					if (bean.User != null)
					{
						if (friendExamineView != null && friendExamineView.IsShow)
						{
							friendExamineView.AddItem(bean.User);
						}
                    }
                    
				}
			});

			MainNetController.Ins.AddMessage(ServiceEnum.NotifyAllowFriendHandler.ToString(), (_msg) =>
			{
                if (_msg.State == "1")
				{
					var socketData = HASocket.ParseMemory(_msg.MessageBody);
					var bean = NotifyAllowFriend.Parser.ParseFrom(socketData);
					// An accepted friend is added to friendView's list and removed from the
					// examine view by user name.
					if (friendView != null)
					{
						friendView.friendVoList.Add(bean.Vo);
					}
					
					if (friendExamineView != null && friendExamineView.IsShow)
					{
						friendExamineView.RemoveItem(bean.Vo.UserName);
					}
				}
			});

			//好友在线状态通知
			MainNetController.Ins.AddMessage(ServiceEnum.NotifyFriendStatesHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					var socketData = HASocket.ParseMemory(_msg.MessageBody);
					var bean = NotifyFriendStates.Parser.ParseFrom(socketData);
					if (friendView != null)
					{
						// Online state changes are passed to the friend view only when it exists.
						friendView.ChangeStates(bean);
					}
				}
			});

			//未读消息数量通知
			MainNetController.Ins.AddMessage(ServiceEnum.NotifyNotReadMsgCntHandler.ToString(), (_msg) =>
			{
				if (_msg.State == "1")
				{
					var socketData = HASocket.ParseMemory(_msg.MessageBody);
					var bean = NotifyNotReadMsgCnt.Parser.ParseFrom(socketData);
					// The unread message count goes straight to the bottom panel.
					bottomPanelView.UpdateNotReadMsgCnt(bean.NotReadMsgCnt);
				}
			});

			// The first requests are sent only after every handler is registered, so their replies
			// are caught. One empty Message is serialised for both notification requests.
			SendFriendHandler();

			Message request = new Message();
			MainNetController.Ins.SendMessage(ServiceEnum.NotifyAddFriendHandler.ToString(), request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
			MainNetController.Ins.SendMessage(ServiceEnum.NotifyNotReadMsgCntHandler.ToString(), request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
		}

		public void SendGetUserCardGroup(int state = 0)
		{
			// CardGroupState is set before the user's card groups are requested. The
			// AddNewCardGroup handler uses states 1 and 8 here.
			CardGroupState = state;
			GetUserCardGroup request = new GetUserCardGroup();
			request.UserName = UserInfoModel.Instance.userName;

			MainNetController.Ins.SendMessage(ServiceEnum.GetUserCardGroupHandler.ToString(), request, request.ToByteArray());
		}
		#endregion
		public void SendIsHaveEmailMessage()
		{
			Debug.Log("请求获取最新邮件");
			// Asks the server whether new mail exists for this user.
			GetIsHaveEmailRequest request = new GetIsHaveEmailRequest();
			request.UserName = UserInfoModel.Instance.userName;

			MainNetController.Ins.SendMessage(ServiceEnum.GetIsHaveEmailHandler.ToString(), request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
		}

		#region 动效功能

		/// <summary>
		/// Fades the AniBg image up to opaque over 1 second. DOComplete first finishes any tween
		/// still running on it, and a zero-length fade sets alpha to 0. The 1-second fade starts
		/// from that fade's completion; when it ends, the callback runs and the image is
		/// deactivated while still opaque.
		/// </summary>
		public void StartHideAnime(System.Action ac = null)
		{
			AniBg.gameObject.SetActive(true);

			AniBg.DOComplete();

			AniBg.DOFade(0, 0).onComplete += delegate
			{
				AniBg.DOFade(1, 1).onComplete += () =>
				{
					ac?.Invoke();
					AniBg.gameObject.SetActive(false);
				};
			};
		}

		#region 淡入淡出切换

		private Sequence quenceShowAni;
		private Sequence quenceHideAni;

		/// <summary>
		/// Reveals the hall: the overlay starts fully opaque, fades to 0 over 0.5 seconds, and is
		/// then switched off. Both sequences are killed first, so a show that interrupts a hide, or
		/// the reverse, leaves only one tween driving AniBgCanvas.
		/// </summary>
		public void StartShowView()
		{
			if (quenceShowAni != null)
			{
				quenceShowAni.Kill(false);
			}

			if (quenceHideAni != null)
			{
				quenceHideAni.Kill(false);
			}

			quenceShowAni = DOTween.Sequence();

			AniBgCanvas.gameObject.SetActive(true);
			AniBgCanvas.alpha = 1;

			// IsShow becomes true before the fade starts, so the hall is live while the overlay is
			// still clearing.
			IsShow = true;

			quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));

			quenceShowAni.AppendCallback(() =>
			{
				AniBgCanvas.gameObject.SetActive(false);
			});
			quenceShowAni.Play();

		}

		/// <summary>
		/// Covers the hall: the overlay fades from 0 to 1 over 0.5 seconds. The callback then runs
		/// before IsShow is cleared and the overlay switched off, so the callback still sees the
		/// hall as shown.
		/// </summary>
		public void StartHideView(System.Action ac = null)
		{
			if (quenceShowAni != null)
			{
				quenceShowAni.Kill(false);
			}

			if (quenceHideAni != null)
			{
				quenceHideAni.Kill(false);
			}

			quenceHideAni = DOTween.Sequence();

			AniBgCanvas.gameObject.SetActive(true);
			AniBgCanvas.alpha = 0;

			quenceHideAni.Join(AniBgCanvas.DOFade(1, 0.5f));

			quenceHideAni.AppendCallback(() =>
			{
				ac?.Invoke();
				IsShow = false;
				AniBgCanvas.gameObject.SetActive(false);
			});

			quenceHideAni.Play();
		}
		#endregion
		#endregion

		/// <summary>
		/// Tears down the sub-views this hall may have created. Most are created lazily, so their
		/// calls use ?. to skip any that were never opened. base.OnDestroyGO runs last, after the
		/// children.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			topPanelView.OnDestroyGO();

			friendView?.OnDestroyGO();
			tradefriendPopu?.OnDestroyGO();
			matchContorller?.OnDestroyGO();
			collectionController?.OnDestroyGO();
			choosedeckController?.OnDestroyGO();
			cardDetailsController?.OnDestroyGO();
			makeCardController_Phone?.OnDestroyGO();
			groupManageController?.OnDestroyGO();
			userInfoController?.OnDestroyGO();
			userInfoController_Phone?.OnDestroyGO();
			settingController?.OnDestroyGO();
			freeCardController?.OnDestroyGO();
			buyLevelPgController?.OnDestroyGO();
			openVWPopuController?.OnDestroyGO();
			valiantController?.OnDestroyGO();
			otherInfoView?.OnDestroyGO();
			exchangViewCon?.OnDestroyGO();
			exchangCardCon?.OnDestroyGO();
			worldoutlook?.OnDestroyGO();
			propbag?.OnDestroyGO();
			tradeController?.OnDestroyGO();
			taskViewController?.OnDestroyGO();
			guideController?.OnDestroyGO();
			rewardController?.OnDestroyGO();			
			base.OnDestroyGO();
		}
	}
}
