/*
 * Drives a deck-picking screen that is shared by four battle modes: friend, match, ladder and AI,
 * each identified by a ChatChannelTypeEnum value held in openState. OnEnable loads the panel
 * prefab, FindElement binds every child widget by path, and ElementInit fills in localized labels,
 * records the panels' resting positions and wires the listeners. An outside caller then passes a
 * deck list and a mode to SetCardGroupData. That call clears the previous session, switches the
 * left panel to fit the mode and builds one cell per usable deck. Clicking a cell stores
 * chooseIndex and enables the confirm buttons, which send a mode-specific request and play the
 * fade-out. The ladder leaderboard asks the server for up to 200 entries and reuses five row
 * objects as the list scrolls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lorlania;
using TMPro;
using UnityEngine;
using DG.Tweening;
using System.Linq;
using GalneDor;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Google.Protobuf;

namespace GalneDor
{
    /// <summary>
    /// Every panel change is a DOTween sequence that slides to, or fades from, positions saved in
    /// ElementInit. The isClick, isClickShowReward and isClickShowRank flags block repeated input
    /// until a sequence's completion callback clears them.
    /// </summary>
    public class ChooseDeckControllerNew : AView
    {

        /// <summary>
        /// Assigned on each OnEnable, so it refers to whichever instance was enabled most recently.
        /// </summary>
        public static ChooseDeckControllerNew Instance;
        /// <summary>
        /// Keyed by the same mode names that SetChooseTitle writes into chooseName.
        /// </summary>
        Dictionary<string, string> TitleDic = new Dictionary<string, string>();
        /// <summary>
        /// The cells here are kept in the same order as cardList, so a cell's index is also its
        /// position in cardList.
        /// </summary>
        public List<GroupCellNew> groupCellList = new List<GroupCellNew>();
        public List<RankCell> rankCellList = new List<RankCell>();
        /// <summary>
        /// Built by SetCardGroupData. ChoiseCardGroup reads it at chooseIndex.
        /// </summary>
        public List<UserCardGroup> cardList = new List<UserCardGroup>();
        /// <summary>
        /// SetChooseTitle looks this up by openState. Modes with no entry keep whatever sprite
        /// typeImg already shows.
        /// </summary>
        public Dictionary<int, Sprite> type2SpriteDic = new Dictionary<int, Sprite>();
        /// <summary>
        /// Holds a ChatChannelTypeEnum value. ClearGroupData resets it to -1, which matches no mode
        /// branch.
        /// </summary>
        public int openState = -1;//打开此页面的模式
        /// <summary>
        /// Filled by the LadderRankListHandler response and emptied by ClearRankPanel. Entries are
        /// appended, so the list must be cleared before the next request.
        /// </summary>
        public List<LadderRank> ladderList = new List<LadderRank>();
        /// <summary>
        /// The few pooled leaderboard row objects, kept in the order they are shown. OnScrollMove
        /// rotates this list instead of creating rows.
        /// </summary>
        public List<RankDetail> rankDetailList = new List<RankDetail>();
        /// <summary>
        /// Keyed by choiceRace values 1 to 4, the same numbers the race buttons assign.
        /// </summary>
        public Dictionary<int, Sprite> renjiSpriteDic = new Dictionary<int, Sprite>();
        /// <summary>
        /// Keyed by the integer value of FighterLevelConfig.Star, 1 through 9.
        /// </summary>
        public Dictionary<int, Sprite> rankSpriteDic = new Dictionary<int, Sprite>();
        /// <summary>
        /// Set by SetChooseTitle and passed to MainTopPanelView.RemoveSecondView when the screen
        /// closes.
        /// </summary>
        public string chooseName = "";
        /// <summary>
        /// Vertical pitch of one leaderboard row. Content height, row placement and the scroll
        /// thresholds in OnScrollMove are all multiples of it.
        /// </summary>
        private float itemHeight = 192.2f;
       
        #region 物体
        public CanvasGroup AniBgCanvas;

        public RectTransform leftPanelRect;
        public RectTransform rightBgRect;
        public RectTransform rightScrollRect;
        public RectTransform rewardPanelRect;
        public Button closeRewardBtn;
        public Text rightseasonName;
        public Text rightsezsonTime;
        public GameObject rewarddetails;
        public ScrollRect rewardScroll;
        public GameObject rewardContentGo;
        public GameObject groupdetailsGo;
        public ScrollRect GroupScroll;
        public GameObject groupContentGo;
        public Button cancelBtn;
        public GameObject matchGo;//匹配
        public Image typeImg;
        public TextMeshProUGUI titleTxt;
        public Text explainTxt;
        public Text warn;
        public GameObject rankBgGo;//排位
        public Image levelImg;
        public Text rankTxt;
        public Text rankLevel;
        public Toggle star1;
        public Toggle star2;
        public Toggle star3;
        public Button rewardBtn;
        public Text rewardBtnTxt;
        public Text rewardTxt;
        public Image levelBg;
        public Text warnR;
        public GameObject renjiBgGo;//人机
        public Image choiceImg;
        public Button renBtn;
        public Image renClickImg;
        public Button wangBtn;
        public Image wangClickImg;
        public Button jlingBtn;
        public Image jlingClickImg;
        public Button emoBtn;
        public Image emoClickImg;
        public Button simpleBtn;
        public Image simpleClickImg;
        public Button comBtn;
        public Image comClickImg;
        public Button diffBtn;
        public Image diffClickImg;
        public Text diffTxt;
        public Text raceTxt;

        public Button findFigBtn;
        public Button firendFigBtn;
        public Text findFigBtnTxt;
        public Text firendFigTxt;

        public Text text;
#endregion
        #region 动画
        /// <summary>
        /// Resting anchored positions captured once in ElementInit. Every show animation starts at
        /// an offset from these values and tweens back to them.
        /// </summary>
        public Vector3 leftPanelRectVec, rightBgRectVec, rightScrollRectVec, rewardPanelRectVec,rankPanelRectVec;
        public Button showRankBtn;
        public Text showRankBtnTxt;
        public Button closeRankBtn;
        public RectTransform rankPanel;
        public Text seasonName;
        public Text minRank;
        public GameObject rankContent;
        public RectTransform rankContentRect;
        public ScrollRect rankScroll;
        public GameObject rankDetail;
        //详情
        public Text userNo;
        public CircleImage userHead;
        public Text userName;
        public Image userRank;
        public Image userRankBg;
        public Text userRankNum;
        //动画
        public bool isClickShowRank;
        /// <summary>
        /// True only after a deck cell has been clicked since the last reset. The confirm handlers
        /// clear it before sending, so a double click sends one request.
        /// </summary>
        public bool isClick;
        /// <summary>
        /// -1 means no deck is selected yet, and ChoiseCardGroup then returns without sending
        /// anything.
        /// </summary>
        public int chooseIndex ;
        /// <summary>
        /// Set while the reward panel is sliding, so its open and close buttons ignore clicks until
        /// the tween callback resets it.
        /// </summary>
        public bool isClickShowReward;
        /// <summary>
        /// The button-to-value mapping in code is renBtn 1, emoBtn 2, wangBtn 3 and jlingBtn 4.
        /// </summary>
        public int choiceRace;//人机选择种族 0 没选 1 人类 2 兽族 3 亡灵 4精灵
        public int choicelevel;//人机选择程度0 没选 1 简单 2 一般 3 困难
        public string UserCardGroupid;
        public string UserCardGroupName;
        public string UserCardGroupTech;
        Sequence sequenceRaceAni;
        Sequence sequenceDegreeAni;
        Sequence sequenceShowRewardAni;
        Sequence sequenceHideRewardAni;
        Sequence quenceShowAni;
        Sequence quenceHideAni;
        /// <summary>
        /// headIndex and tailIndex are the ladderList indices shown by the first and last pooled
        /// rows. maxCount is the number of entries received.
        /// </summary>
        int headIndex;
        int tailIndex;
        int maxCount;
        Sequence sequenceShowRankAni;
        Sequence sequenceHideRankAni;
        #endregion
        /// <summary>
        /// The order is required: FindElement needs the instantiated prefab from LoadResources, and
        /// ElementInit reads the widgets that FindElement binds.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            LoadResources();
            FindElement();
            ElementInit();
        }

        /// <summary>
        /// Loads the panel prefab from the asset bundle and instantiates it before the panel is
        /// attached under the UI panel manager.
        /// </summary>
        public override void LoadResources()
        {
            base.LoadResources();
            Debug.Log("+++++++++++++++++++++FriendsListPanelController:LoadResources+++++++++++++++++++++");
            GameObject chooseDeckControllerNew =ResMgr.Ins.Load<GameObject>("ui_prefab/choosedeck.ab", "ChooseCardDeckPanelNew.prefab");
            GameObject chooseDeck = GameObject.Instantiate(chooseDeckControllerNew);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }
        #region 初始化以及各类面板的开关
        /// <summary>
        /// Each path is relative to the panel's root. Renaming a child in the prefab leaves the
        /// matching field unset, and later use of that field fails.
        /// </summary>
        public void FindElement()
        {
            //初始化
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            leftPanelRect = FindChild<RectTransform>("leftPanel");
            rightBgRect = FindChild<RectTransform>("rightPanel");
            rightScrollRect = FindChild<RectTransform>("chooseScroll");
            rewardPanelRect = FindChild<RectTransform>("rewardPanel");
            closeRewardBtn = FindChild<Button>("closeReBtn");
            rightseasonName = FindChild<Text>("rewardPanel/seasonName");
            rightsezsonTime = FindChild<Text>("rewardPanel/seasonTime");
            rewarddetails = FindChild("rewardPanel/rankdetails");
            rewardScroll = FindChild<ScrollRect>("rewardPanel/ScrollView");
            rewardContentGo = FindChild("rewardPanel/ScrollView/Viewport/Content");
            cancelBtn = FindChild<Button>("CancelBtn");
            groupdetailsGo = FindChild("rightPanel/groupdetails");
            groupContentGo = FindChild("chooseScroll/Viewport/Content");
            GroupScroll = FindChild<ScrollRect>("chooseScroll");
            matchGo = FindChild("leftPanel/pipeiBg");
            typeImg = FindChild<Image>("leftPanel/pipeiBg/type_img");
            titleTxt = FindChild <TextMeshProUGUI>("leftPanel/pipeiBg/Image/title");
            explainTxt = FindChild<Text>("leftPanel/pipeiBg/explainTxt");
            rankBgGo = FindChild("leftPanel/paiweiBg");
            levelImg = FindChild<Image>("leftPanel/paiweiBg/levelimg");
            rankTxt = FindChild<Text>("leftPanel/paiweiBg/rankTxt");
            rankLevel = FindChild<Text>("leftPanel/paiweiBg/rankLevel");
            star1 = FindChild<Toggle>("leftPanel/paiweiBg/star1");
            star2 = FindChild<Toggle>("leftPanel/paiweiBg/star2");
            star3 = FindChild<Toggle>("leftPanel/paiweiBg/star3");
            rewardBtn = FindChild<Button>("leftPanel/paiweiBg/rewardBtn");
            rewardBtnTxt = FindChild<Text>("leftPanel/paiweiBg/rewardBtn/Text");
            warn = FindChild<Text>("leftPanel/pipeiBg/Warn");
            warnR = FindChild<Text>("leftPanel/paiweiBg/Warn");
            rewardTxt = FindChild<Text>("rewardPanel/text");
            levelBg = FindChild<Image>("leftPanel/paiweiBg/type_img");
            renjiBgGo = FindChild("leftPanel/renjiBg");
            choiceImg = FindChild<Image>("leftPanel/renjiBg/type_img");
            renBtn = FindChild<Button>("leftPanel/renjiBg/rendefBtn");
            renClickImg = FindChild<Image>("leftPanel/renjiBg/rendefBtn/rencliBtn");
            wangBtn = FindChild<Button>("leftPanel/renjiBg/wangdefBtn");
            wangClickImg = FindChild<Image>("leftPanel/renjiBg/wangdefBtn/wangcliBtn");
            jlingBtn = FindChild<Button>("leftPanel/renjiBg/jlingdefBtn");
            jlingClickImg = FindChild<Image>("leftPanel/renjiBg/jlingdefBtn/jlingcliBtn");
            emoBtn = FindChild<Button>("leftPanel/renjiBg/emodefBtn");
            emoClickImg = FindChild<Image>("leftPanel/renjiBg/emodefBtn/emocliBtn");
            simpleBtn = FindChild<Button>("leftPanel/renjiBg/simpleBtn");
            simpleClickImg = FindChild<Image>("leftPanel/renjiBg/simpleBtn/simplecli");
            comBtn = FindChild<Button>("leftPanel/renjiBg/comBtn");
            comClickImg = FindChild<Image>("leftPanel/renjiBg/comBtn/comcli");
            diffBtn = FindChild<Button>("leftPanel/renjiBg/difficultBtn");
            diffClickImg = FindChild<Image>("leftPanel/renjiBg/difficultBtn/diffcli");
            diffTxt = FindChild<Text>("leftPanel/renjiBg/diffTxt");
            raceTxt = FindChild<Text>("leftPanel/renjiBg/raceTxt");
            findFigBtn = FindChild<Button>("rightPanel/FindFigBtn");
            firendFigBtn = FindChild<Button>("rightPanel/FriendFigBtn");
            findFigBtnTxt = FindChild<Text>("rightPanel/FindFigBtn/Text");
            firendFigTxt = FindChild<Text>("rightPanel/FriendFigBtn/Text");
            text = FindChild<Text>("rightPanel/Text");
            showRankBtn = FindChild<Button>("leftPanel/paiweiBg/moreBtn");
            showRankBtnTxt = FindChild<Text>("leftPanel/paiweiBg/moreBtn/Text");
            closeRankBtn = FindChild<Button>("RankPanel/closeReBtn");
            rankPanel = FindChild<RectTransform>("RankPanel");
            seasonName = FindChild<Text>("RankPanel/seasonName");
            minRank = FindChild<Text>("RankPanel/MinRank");
            rankContent = FindChild("RankPanel/ScrollView/Viewport/Content");
            rankContentRect = FindChild<RectTransform>("RankPanel/ScrollView/Viewport/Content");
            rankScroll = FindChild<ScrollRect>("RankPanel/ScrollView");
            rankDetail = FindChild("RankPanel/ScrollView/Viewport/Content/userdetails");
            userNo = FindChild<Text>("RankPanel/user/rankexp/number");
            userHead = FindChild<CircleImage>("RankPanel/user/rankexp/head");
            userName = FindChild<Text>("RankPanel/user/rankexp/userName");
            userRank = FindChild<Image>("RankPanel/user/rankexp/rank");
            userRankBg = FindChild<Image>("RankPanel/user/rankexp/rankBg");
            userRankNum = FindChild<Text>("RankPanel/user/rankexp/rankNum");
        }
        /// <summary>
        /// Depends on FindElement having run first. Besides wiring buttons, it captures the resting
        /// positions used by every slide animation and registers the leaderboard response handler.
        /// </summary>
        public void ElementInit()
        {
            rewardBtnTxt.text = GameStaticData.GetWordValue(124);
            findFigBtnTxt.text = GameStaticData.GetWordValue(125);
            firendFigTxt.text = GameStaticData.GetWordValue(85);
            text.text = GameStaticData.GetWordValue(6);
            rightseasonName.text = GameStaticData.GetWordValue(742);

            rewardTxt.text = GameStaticData.GetWordValue(127);
            // A rank above 200 is shown as "200+", and otherwise the raw rank string is shown. For
            // example, a rank of "57" shows 57 and a rank of "350" shows 200+. SetRankData applies
            // the same cap.
            showRankBtnTxt.text = GameStaticData.GetWordValue(785) + (int.Parse(UserInfoModel.Instance.rank) > 200 ? "200+" : UserInfoModel.Instance.rank);
            
            seasonName.text = GameStaticData.GetWordValue(783);
            TitleDic.Add("好友对战", @"玩家可以选择自己的牌组进行对战。 牌组的张数限定是50 - 80张。不满足张数 的牌组将不会出现在该界面。");
            TitleDic.Add("匹配对战", @"你将与同水平的其他玩家配对作战。 匹配模式适合熟悉牌组，打磨战术，完成任务，收集资源，在这个永不停歇的战场磨炼你的技艺。");
            TitleDic.Add("排位对战", @"拿出你最强大的卡组，面对更为严苛的挑战。 在天梯模式里，与和你实力相当的玩家对战，胜者将会获得点数（功勋、积分），败者则会失去点数。 只有不断胜利，才能登上巅峰。");
            TitleDic.Add("人机对战", @"玩家可以选择自己的牌组进行对战。 牌组的张数限定是50 - 80张。不满足张数 的牌组将不会出现在该界面。");


            //动画设置
            leftPanelRectVec = new Vector3(leftPanelRect.anchoredPosition3D.x, leftPanelRect.anchoredPosition3D.y, leftPanelRect.anchoredPosition3D.z);
            // These snapshots are taken before any animation moves the panels, so they are the
            // positions every show tween returns to.
            rightBgRectVec= new Vector3(rightBgRect.anchoredPosition3D.x, rightBgRect.anchoredPosition3D.y, rightBgRect.anchoredPosition3D.z);
            rightScrollRectVec =  new Vector3(rightScrollRect.anchoredPosition3D.x, rightScrollRect.anchoredPosition3D.y, rightScrollRect.anchoredPosition3D.z);
            rewardPanelRectVec = new Vector3(rewardPanelRect.anchoredPosition3D.x, rewardPanelRect.anchoredPosition3D.y, rewardPanelRect.anchoredPosition3D.z);
            rankPanelRectVec= new Vector3(rankPanel.anchoredPosition3D.x, rankPanel.anchoredPosition3D.y, rankPanel.anchoredPosition3D.z);
            // The find and friend buttons behave the same. Only one of them is visible at a time,
            // depending on the mode chosen in SetCardGroupData.
            findFigBtn.onClick.AddListener(() =>
            {
                // Guards against confirming before a deck is picked and against a second click
                // while the hide animation runs.
                if (isClick)
                {
                    isClick = false;
                    ChoiseCardGroup();
                    if (MainHallPanelController.Instance != null)
                    {
                        // When the hall exists, its OtherViewToBattleView runs as the completion
                        // callback after the fade-out.
                        StartHideView(MainHallPanelController.Instance.OtherViewToBattleView);
                    }
                    else
                    {
                        StartHideView();
                    }
                    if (MainTopPanelView.Instance != null)
                    {
                        MainTopPanelView.Instance.RemoveSecondView(chooseName);
                    }

                }
            });
            firendFigBtn.onClick.AddListener(() =>
            {
                if (isClick)
                {
                    isClick = false;
                    ChoiseCardGroup();
                    if (MainHallPanelController.Instance != null)
                    {
                        StartHideView(MainHallPanelController.Instance.OtherViewToBattleView);
                    }
                    else
                    {
                        StartHideView();
                    }
                    if (MainTopPanelView.Instance != null)
                    {
                        MainTopPanelView.Instance.RemoveSecondView(chooseName);
                    }

                }
            });
            cancelBtn.onClick.AddListener(() =>
            {
                CloseChooseView();
            });
            // The close button can only hide. The locked flag is released by the hide sequence's
            // callback.
            closeRewardBtn.onClick.AddListener(() =>
            {
                if (!isClickShowReward)
                {
                    isClickShowReward = true;
                    StartHideRewardView();
                }
            });
            // Toggles the panel: if it is already visible it slides out, otherwise it slides in.
            rewardBtn.onClick.AddListener(() =>
            {
                if (!isClickShowReward)
                {
                    isClickShowReward = true;
                    if (rewardPanelRect.gameObject.activeSelf)
                    {
                        StartHideRewardView();
                    }
                    else
                    {
                        StartShowRewardView();
                    }
                }
            });
            renBtn.onClick.AddListener(() =>
            {
                // Clicking the race that is already chosen does nothing, which avoids restarting
                // the cross-fade. The other race and difficulty buttons follow the same pattern
                // with their own values.
                if (choiceRace == 1) return;
                choiceRace = 1;
                raceTxt.text = GameStaticData.GetWordValue(136);
                ChangeRaceAni(choiceRace);
            });
            wangBtn.onClick.AddListener(() =>
            {
                if (choiceRace == 3) return;
                choiceRace = 3;
                raceTxt.text = GameStaticData.GetWordValue(137);
                ChangeRaceAni(choiceRace);
            });
            jlingBtn.onClick.AddListener(() =>
            {
                if (choiceRace == 4) return;
                choiceRace = 4;
                raceTxt.text = GameStaticData.GetWordValue(138);
                ChangeRaceAni(choiceRace);
            });
            emoBtn.onClick.AddListener(() =>
            {
                if (choiceRace == 2) return;
                choiceRace = 2;
                raceTxt.text = GameStaticData.GetWordValue(139);
                ChangeRaceAni(choiceRace);
            });
            simpleBtn.onClick.AddListener(() =>
            {
                if (choicelevel == 1) return;
                choicelevel = 1;
                diffTxt.text = GameStaticData.GetWordValue(133);
                ChangeDegreeAni(choicelevel);
            });
            comBtn.onClick.AddListener(() =>
            {
                if (choicelevel == 2) return;
                choicelevel = 2;
                diffTxt.text = GameStaticData.GetWordValue(134);
                ChangeDegreeAni(choicelevel);
            });
            diffBtn.onClick.AddListener(() =>
            {
                if (choicelevel == 3) return;
                choicelevel = 3;
                diffTxt.text = GameStaticData.GetWordValue(135);
                ChangeDegreeAni(choicelevel);
            });
            // Opening the leaderboard sends a fresh request. The rows are created later, when the
            // server's reply reaches RefreshRankPanel.
            showRankBtn.onClick.AddListener(() =>
            {
                if (!isClickShowRank)
                {
                    isClickShowRank = true;
                    if (rankPanel.gameObject.activeSelf)
                    {
                        StartHideRankView();
                    }
                    else
                    {
                        InitRankPanel();
                        StartShowRankView();
                    }
                }
            });
            // Hiding runs ClearRankPanel in its callback, so every reopen starts from an empty
            // list and refetches.
            closeRankBtn.onClick.AddListener(() => {
                if (!isClickShowRank)
                {
                    isClickShowRank = true;
                    StartHideRankView();
                }
            });
            // Every scroll change is routed to OnScrollMove, which reuses the pooled rows.
            rankScroll.onValueChanged.AddListener((Vector2 v2) => { OnScrollMove(v2); });//排行滑动

            // Keys 1 and three mode values. Match and AI share the same sprite, and the ladder
            // mode has its own.
            type2SpriteDic.Add(1, ResMgr.Ins.Load<Sprite>("ui_art/phone/img_defaultphoto_pipei.png"));
            type2SpriteDic.Add((int)ChatChannelTypeEnum.RankMatchType, ResMgr.Ins.Load<Sprite>("ui_art/phone/img_defaultphoto_pipei.png"));
            type2SpriteDic.Add((int)ChatChannelTypeEnum.LadderRankMatchType, ResMgr.Ins.Load<Sprite>("ui_art/phone/img_defaultphoto_paiwei.png"));
            type2SpriteDic.Add((int)ChatChannelTypeEnum.AIMatchType, ResMgr.Ins.Load<Sprite>("ui_art/phone/img_defaultphoto_pipei.png"));

            renjiSpriteDic.Add(1, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/renleiimg.png"));
            renjiSpriteDic.Add(2, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/emoimg.png"));
            renjiSpriteDic.Add(3, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/wanglingimg.png"));
            renjiSpriteDic.Add(4, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/jinglingimg.png"));

            rankSpriteDic.Add(1, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_rank_chess_rkA2.png"));
            rankSpriteDic.Add(2, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_rank_chess_rkB2.png"));
            rankSpriteDic.Add(3, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_rank_chess_rkB.png"));
            rankSpriteDic.Add(4, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_rank_chess_rkC2.png"));
            rankSpriteDic.Add(5, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_rank_chess_rkC.png"));
            rankSpriteDic.Add(6, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_rank_chess_rkD2.png"));
            rankSpriteDic.Add(7, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_rank_chess_rkD.png"));
            rankSpriteDic.Add(8, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_rank_chess_rkE.png"));
            rankSpriteDic.Add(9, ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_rank_chess_rkF.png"));
            // Only responses with State "1" are handled. The body is parsed as a
            // LadderRankListResponse, each entry is appended to ladderList, and the rows are
            // rebuilt. Other states are ignored.
            MainNetController.Ins.AddMessage(nameof(ServiceEnum.LadderRankListHandler), _msg =>
            {
                if (_msg.State == "1")
                {
                    byte[] array = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(array, 0, array.Length);
                    LadderRankListResponse data = LadderRankListResponse.Parser.ParseFrom(ms);
                    foreach (var item in data.List)
                    {
                        ladderList.Add(item);
                    }
                    RefreshRankPanel();
                }
            });
        }
        /// <summary>
        /// Plays the fade-out in every mode. In friend mode it also sends a QuitFriendBattleRequest
        /// for the current user and clears the friend popup's shown flag. The match modes only log.
        /// </summary>
        public void CloseChooseView()
        {
            if (MainHallPanelController.Instance != null)
            {
                StartHideView(MainHallPanelController.Instance.OtherViewToBattleView);
            }
            else
            {
                StartHideView();
            }
            if (openState == (int)ChatChannelTypeEnum.PvPType)//好友对战取消
            {
                Debug.Log("取消好友对战");
                // The popup controller is checked for null because this screen can close without
                // it ever having been created.
                if(FriendBattlePopuController.Instance!=null)FriendBattlePopuController.Instance.IsShow = false;
                QuitFriendBattleRequest quitFriend = new QuitFriendBattleRequest();
                quitFriend.UserName = UserInfoModel.Instance.userName;
                MainNetController.Ins.SendMessage(nameof(ServiceEnum.QuitFriendBattleHandler), quitFriend, quitFriend.ToByteArray(), "", "");
            }
            else if(openState == (int)ChatChannelTypeEnum.RankMatchType || openState == (int)ChatChannelTypeEnum.LadderRankMatchType)//取消匹配
            {
                Debug.Log("取消匹配");
            }
            // Removes the top bar's entry under the name set by the last SetChooseTitle call.
            if (MainTopPanelView.Instance != null)
            {
                MainTopPanelView.Instance.RemoveSecondView(chooseName);
            }
        }

        /// <summary>
        /// Sends the selected deck using the request that fits openState. Friend mode sends a
        /// StartFriendBattleRequest with the deck's id, tech and name. The match and ladder modes
        /// hand the whole UserCardGroup to the login controller. AI mode sends a request with an
        /// empty Message body.
        /// </summary>
        public void ChoiseCardGroup()
        {
            // Without a selection there is no valid cardList position, so nothing is sent.
            if (chooseIndex == -1) return;
            Debug.Log("The choose is:  " + chooseIndex);
            Debug.Log("cardList[chooseIndex]"+cardList[chooseIndex].Id);
            // The id, name and tech are copied into public fields so other components can read the
            // chosen deck after this screen hides.
            UserCardGroupid = cardList[chooseIndex].Id;
            UserCardGroupName = cardList[chooseIndex].Name;
            UserCardGroupTech = cardList[chooseIndex].Tech;
            if (openState == (int)ChatChannelTypeEnum.PvPType)//好友对战
            {
                StartFriendBattleRequest startFriendBattle = new StartFriendBattleRequest();
                startFriendBattle.UserName = UserInfoModel.Instance.userName;
                startFriendBattle.CardGroup =UserCardGroupid;
                startFriendBattle.Tech = UserCardGroupTech;
                startFriendBattle.CardGroupName = UserCardGroupName;
                MainNetController.Ins.SendMessage(nameof(ServiceEnum.StartFriendBattleHandler), startFriendBattle, startFriendBattle.ToByteArray(), "", "");
            }
            else if (openState == (int)ChatChannelTypeEnum.RankMatchType || openState == (int)ChatChannelTypeEnum.LadderRankMatchType)//匹配
            {
                LoginRegisterPanelControler.Instance.SendChooseCard(cardList[chooseIndex]);
            }
            else if(openState == (int)ChatChannelTypeEnum.AIMatchType)//人机
            {
                // In AI mode only the deck id is kept here. choiceRace and choicelevel stay in
                // this controller's public fields and are not part of the request body.
                UserCardGroupid = cardList[chooseIndex].Id;
                // The hall listens for the AI reply (MainHallPanelController.ReceiveMessage).
                MainNetController.Ins.SendMessage(ServiceEnum.GetArtificialIntelligenceHandler,new Message(), "");
            } 
        }

        /// <summary>
        /// Given to each GroupCellNew as its click callback together with its index. The callback
        /// turns on the highlight for the clicked cell only and enables the confirm buttons.
        /// </summary>
        public void ClickGroupButton(int index)
        {
            isClick = true;
            chooseIndex = index;
            for (int i = 0; i < groupCellList.Count; i++)
            {
                if (index == i)
                {
                    groupCellList[i].SetImgListhShow(true);
                }
                else
                {
                    groupCellList[i].SetImgListhShow(false);
                }
            }
        }
        /// <summary>
        /// Shows one of three left sub-panels for the mode: match and friend share matchGo, ladder
        /// uses rankBgGo, and AI uses renjiBgGo. It also sets chooseName. For other values of
        /// openState, nothing changes.
        /// </summary>
        public void SetChooseTitle()
        {
            if(openState== (int)ChatChannelTypeEnum.PvPType)//好友对战
            {
                matchGo.SetActive(true);
                rankBgGo.SetActive(false);
                renjiBgGo.SetActive(false);
                titleTxt.text = GameStaticData.GetWordValue(86); 
                chooseName = "好友对战";
                warn.text = "";
                if (type2SpriteDic.TryGetValue(openState, out Sprite sprite))
                {
                    typeImg.sprite = sprite;
                }
            }
            else if(openState== (int)ChatChannelTypeEnum.RankMatchType)//匹配
            {
                matchGo.SetActive(true);
                rankBgGo.SetActive(false);
                renjiBgGo.SetActive(false);
                titleTxt.text = GameStaticData.GetWordValue(51);
                chooseName = "匹配对战";

                // Replaces "&" in the localized text with the configured daily maximum minus
                // today's played games. For example, a maximum of 10 with 3 played gives 7.
                warn.text = GameStaticData.GetWordValue(750).Replace("&", (GameStaticData.globalVarConfigDic[GameStaticData.GlobalValKays.match_income_max_game] - UserInfoModel.Instance.normalGameToday).ToString());
                if (type2SpriteDic.TryGetValue(openState, out Sprite sprite))
                {
                    typeImg.sprite = sprite;
                }
            }
            else if(openState== (int)ChatChannelTypeEnum.LadderRankMatchType)//排位赛
            {
                chooseName = "排位对战";
                matchGo.SetActive(false);
                rankBgGo.SetActive(true);
                renjiBgGo.SetActive(false);
                // Fills the rank display and the reward list.
                SetRankData();
            }
            else if (openState == (int)ChatChannelTypeEnum.AIMatchType)
            {
                titleTxt.text = "人机对战";
                chooseName = "人机对战";
                matchGo.SetActive(false);
                rankBgGo.SetActive(false);
                renjiBgGo.SetActive(true);
                // Resets the AI choices to their defaults.
                SetAIData();
            }
        }
        #region 人机
        /// <summary>
        /// Defaults to race 1 and difficulty 1. Their highlights are fully opaque and every other
        /// highlight is transparent, which matches the end state ChangeRaceAni and ChangeDegreeAni
        /// would produce for those values.
        /// </summary>
        public void SetAIData()
        {
            choiceRace = 1;
            choicelevel = 1;
            renClickImg.color = new Color(1, 1, 1, 1);
            simpleClickImg.color = new Color(1, 1, 1, 1);
            wangClickImg.color = new Color(1, 1, 1, 0);
            jlingClickImg.color = new Color(1, 1, 1, 0);
            emoClickImg.color = new Color(1, 1, 1, 0);
            comClickImg.color = new Color(1, 1, 1, 0);
            diffClickImg.color = new Color(1, 1, 1, 0);

            diffTxt.text = GameStaticData.GetWordValue(133);
            raceTxt.text = GameStaticData.GetWordValue(136);
            choiceImg.color = new Color(1, 1, 1, 1);
            choiceImg.sprite = renjiSpriteDic[1];
            choiceImg.SetNativeSize();
        }
        #endregion
        #region 排位

        /// <summary>
        /// Looks up the player's level config, which also returns the star count through the out
        /// parameter. It then fills the left rank card and the leaderboard's own-user row, and
        /// builds one reward cell for every level config that has a non-empty Reward.
        /// </summary>
        public void SetRankData()
        {
            
            string starNum = "0";
            FighterLevelConfig fighterLevelConfig= UserInfoModel.Instance.GetFighterLevelConfigByLevel(int.Parse(UserInfoModel.Instance.level),out starNum);
            rankTxt.text = UserInfoModel.Instance.level;
            SetRankStar(int.Parse(starNum));
            rightsezsonTime.text =UserInfoModel.Instance.rankTime;
            // The background is chosen by substring: a Star containing "1" gets head3; one
            // containing "2", "4" or "6" gets head2; anything else gets head1. For example, Star
            // "5" gives head1 and Star "4" gives head2.
            if (fighterLevelConfig.Star.Contains("1"))
            {
                levelBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead3.png");
                userRankBg.sprite= ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead3.png");
            }
            else if(fighterLevelConfig.Star.Contains("2")|| fighterLevelConfig.Star.Contains("4") || fighterLevelConfig.Star.Contains("6"))
            {
                levelBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead2.png");
                userRankBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead2.png");
            }
            else
            {
                levelBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead1.png");
                userRankBg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/choosecardart/img_profile_imagehead1.png");
            }
            string level = "";
            if(string.IsNullOrEmpty(fighterLevelConfig.Description))
            {
                level = "";
            }
            else if (fighterLevelConfig.Description.Equals("1"))
            {
                level = "Ⅰ";//小一
            }
            else if (fighterLevelConfig.Description.Equals("2"))
            {
                level = "Ⅱ";
            }
            else if (fighterLevelConfig.Description.Equals("3"))
            {
                level = "Ⅲ";
            }
            else
            {
                level = "Ⅳ";
            }
            rankLevel.text = level;
            // Star is parsed as an integer and used as the key into rankSpriteDic. Star "4", for
            // example, selects the rkC2 sprite.
            levelImg.sprite = rankSpriteDic[int.Parse(fighterLevelConfig.Star)]; 
            
            userRank.sprite= rankSpriteDic[int.Parse(fighterLevelConfig.Star)];
            // The keys are copied into a list so the dictionary can be walked by position. Cells
            // are created in the dictionary's key order.
            List<int> rankKeys = GameStaticData.fighterLevelDic.Keys.ToList();
            for (int i = 0; i < GameStaticData.fighterLevelDic.Count; i++)
            {
                FighterLevelConfig config = GameStaticData.fighterLevelDic[rankKeys[i]];
                if (!string.IsNullOrEmpty(config.Reward))
                {
                    CreatRandCell(config);
                }
            }
            userNo.text = int.Parse(UserInfoModel.Instance.rank) > 200 ? "200+" : UserInfoModel.Instance.rank;

            userHead.sprite = ResMgr.Ins.Load<Sprite>("ui_art/headsmallcoin.ab", UserInfoModel.Instance.headPicture + ".png");
            userName.text = UserInfoModel.Instance.nickname;

            userRankNum.text =UserInfoModel.Instance.level;
        }
        /// <summary>
        /// Clones the reward row template into the reward scroll content. ClearGroupData destroys
        /// these clones, but not the template.
        /// </summary>
        public void CreatRandCell(FighterLevelConfig levelConfig)
        {
            RankCell rankCell = CreatElementWithGameObject<RankCell>(GameObject.Instantiate(rewarddetails, rewardContentGo.transform));
            rankCell.SetRankData(levelConfig);
            rankCell.IsShow = true;
            rankCellList.Add(rankCell);
        }
        /// <summary>
        /// All three toggles are switched off first. Values from 1 to 3 then switch on that many
        /// stars, in order, and any other value leaves them all off.
        /// </summary>
        public void SetRankStar(int starNum)
        {
            star1.isOn = false;
            star2.isOn = false;
            star3.isOn = false;
            switch(starNum)
            {
                case 0:break;
                case 1:star1.isOn = true; break;
                case 2:
                    star1.isOn = true;
                    star2.isOn = true;
                break;
                case 3:
                    star1.isOn = true;
                    star2.isOn = true;
                    star3.isOn = true;
                    break;
                default:
                    break;
            }
        }
        #endregion
        /// <summary>
        /// The order matters here. ClearGroupData resets openState to -1, so state must be assigned
        /// after it, and SetChooseTitle must run after that. With a null groupRes, the title still
        /// updates but no deck cells are built.
        /// </summary>
        public void SetCardGroupData(GetUserCardGroupRes groupRes = null, int state = -1)
        {
            Debug.Log("state :" + state);
            IsShow = false;
            ClearGroupData();
            openState = state;
            SetChooseTitle();
            if (groupRes == null) return;
            if (openState == (int)ChatChannelTypeEnum.PvPType)//好友对战
            {
                findFigBtn.gameObject.SetActive(false);
                firendFigBtn.gameObject.SetActive(true);
            }
            else if (openState == (int)ChatChannelTypeEnum.RankMatchType || openState == (int)ChatChannelTypeEnum.LadderRankMatchType)//匹配
            {
                findFigBtn.gameObject.SetActive(true);
                firendFigBtn.gameObject.SetActive(false);
            }
            else if(openState== (int)ChatChannelTypeEnum.AIMatchType)
            {
                findFigBtn.gameObject.SetActive(true);
                firendFigBtn.gameObject.SetActive(false);
            }
            else
            {
                findFigBtn.gameObject.SetActive(false);
                firendFigBtn.gameObject.SetActive(false);
            }
            // index counts the accepted decks minus one, so each cell's index equals its position
            // in cardList.
            int index=-1;
            #region 生成牌组
            for (int i = 0; i < groupRes.List.Count; i++)
            {
                UserCardGroup cardGroup = new UserCardGroup();
                cardGroup = groupRes.List[i];
                // Owned decks get the suffix "|0" and weekly free decks get "|1", so the two
                // sources stay distinct in Id.
                cardGroup.Id = cardGroup.Id + "|0";
                // index is increased for every deck and decreased again when the deck is skipped.
                index++;
                if (string.IsNullOrEmpty(cardGroup.States))
                {
                    index--;
                    continue;
                }
                else
                {
                    // Decks with empty or "0" States are always skipped, and "1" is skipped in
                    // ladder mode. For example, States "1", "0", empty, "2" in match mode give
                    // cells 0 and 1 for the first and last decks.
                    if ((!string.IsNullOrEmpty(cardGroup.States) && cardGroup.States == "0") || (!string.IsNullOrEmpty(cardGroup.States) && openState==(int)ChatChannelTypeEnum.LadderRankMatchType && cardGroup.States == "1"))
                    {
                        index--;
                        continue;
                    }
                }

                SetGroupData(groupRes.List[i], index);
                cardList.Add(cardGroup);
            }
            #endregion
            #region 周免牌组
            // Weekly free decks are added only when the current system time falls on or after the
            // start time and before the end time, and the free deck info has been loaded.
            if (GameStaticData.SystemTime < UserInfoModel.Instance.fightOrderEndtime
                && GameStaticData.SystemTime >= UserInfoModel.Instance.fightOrderStarttime
                && GameStaticData.weekFreeCardInfo != null)
            {
                for(int i = 0; i < GameStaticData.weekFreeCardInfo.WeekFreeCardGroups.Count; i++)
                {
                    UserCardGroup cardGroup = new UserCardGroup();
                    cardGroup.Id = GameStaticData.weekFreeCardInfo.WeekFreeCardGroups[i].Id.ToString()+"|1";
                    cardGroup.Name = GameStaticData.weekFreeCardInfo.WeekFreeCardGroups[i].Name+"<周免>";
                    cardGroup.Tech = GameStaticData.weekFreeCardInfo.WeekFreeCardGroups[i].Tech;
                    // Indexing continues after the owned decks, so the free decks follow them in
                    // both groupCellList and cardList.
                    index++;
                    SetGroupData(cardGroup, index);
                    cardList.Add(cardGroup);
                }                                                                         
            }
            #endregion
        }
        /// <summary>
        /// Clones the cell template into the scroll content and registers ClickGroupButton as its
        /// callback with this index.
        /// </summary>
        public void SetGroupData(UserCardGroup cardGroup, int index)
        {
            GroupCellNew groupCell= CreatElementWithGameObject<GroupCellNew>(GameObject.Instantiate(groupdetailsGo, groupContentGo.transform));
            groupCell.SetGroupData(cardGroup,index,ClickGroupButton, true);
            groupCellList.Add(groupCell);
        }
        #endregion
        #region 动画
        /// <summary>
        /// Kills any race fade that is still running, so a quick second click cannot leave two
        /// tweens fighting over the same images. It then makes the preview transparent, swaps the
        /// sprite and fades it in over 0.3 seconds, while only the chosen race's highlight fades to
        /// opaque. Any index other than 1, 2 or 3 highlights jling.
        /// </summary>
        public void ChangeRaceAni(int index)
        {
            if (sequenceRaceAni != null) sequenceRaceAni.Kill();
            sequenceRaceAni = DOTween.Sequence();
            choiceImg.color = new Color(1, 1, 1, 0);
            choiceImg.sprite = renjiSpriteDic[index];
            choiceImg.SetNativeSize();
            sequenceRaceAni.Join(choiceImg.DOColor(new Color(1, 1, 1, 1), 0.3f));
            if (index == 1)
            {
                sequenceRaceAni.Join(renClickImg.DOColor(new Color(1, 1, 1, 1), 0.3f));
                sequenceRaceAni.Join(emoClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceRaceAni.Join(wangClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceRaceAni.Join(jlingClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
            }
            else if (index == 2)
            {
                sequenceRaceAni.Join(renClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceRaceAni.Join(emoClickImg.DOColor(new Color(1, 1, 1, 1), 0.3f));
                sequenceRaceAni.Join(wangClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceRaceAni.Join(jlingClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
            }
            else if (index == 3)
            {
                sequenceRaceAni.Join(renClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceRaceAni.Join(emoClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceRaceAni.Join(wangClickImg.DOColor(new Color(1, 1, 1, 1), 0.3f));
                sequenceRaceAni.Join(jlingClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
            }
            else
            {
                sequenceRaceAni.Join(renClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceRaceAni.Join(emoClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceRaceAni.Join(wangClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceRaceAni.Join(jlingClickImg.DOColor(new Color(1, 1, 1, 1), 0.3f));
            }
            sequenceRaceAni.Play();
        }
        /// <summary>
        /// Works like ChangeRaceAni for the three difficulty highlights. Index 1 is simple, 2 is
        /// common, and any other value highlights difficult.
        /// </summary>
        public void ChangeDegreeAni(int index)
        {
            if (sequenceDegreeAni != null) sequenceDegreeAni.Kill();
            sequenceDegreeAni = DOTween.Sequence();
            if (index == 1)
            {
                sequenceDegreeAni.Join(simpleClickImg.DOColor(new Color(1, 1, 1, 1), 0.3f));
                sequenceDegreeAni.Join(comClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceDegreeAni.Join(diffClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
            }
            else if (index == 2)
            {
                sequenceDegreeAni.Join(simpleClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceDegreeAni.Join(comClickImg.DOColor(new Color(1, 1, 1, 1), 0.3f));
                sequenceDegreeAni.Join(diffClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
            }
            else
            {
                sequenceDegreeAni.Join(simpleClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceDegreeAni.Join(comClickImg.DOColor(new Color(1, 1, 1, 0), 0.3f));
                sequenceDegreeAni.Join(diffClickImg.DOColor(new Color(1, 1, 1, 1), 0.3f));
            }
            sequenceDegreeAni.Play();
        }
        /// <summary>
        /// Both reward sequences are killed first, because they tween the same anchored X. The
        /// panel then starts 1100 units right of its saved spot and slides back over 0.4 seconds.
        /// The close button appears and the lock is released only when the slide ends.
        /// </summary>
        public void StartShowRewardView()
        {
            if (sequenceShowRewardAni != null) sequenceShowRewardAni.Kill();
            if (sequenceHideRewardAni != null) sequenceHideRewardAni.Kill();
            sequenceShowRewardAni = DOTween.Sequence();
            rewardPanelRect.anchoredPosition = new Vector2(rewardPanelRectVec.x + 1100, rewardPanelRectVec.y);
            rewardPanelRect.gameObject.SetActive(true);
            sequenceShowRewardAni.Join(rewardPanelRect.DOAnchorPosX(rewardPanelRectVec.x, 0.4f));
            sequenceShowRewardAni.AppendCallback(() =>
            {
                closeRewardBtn.gameObject.SetActive(true);
                isClickShowReward = false;
            });
            sequenceShowRewardAni.Play();

        }
        /// <summary>
        /// Hides the close button right away, slides the panel 1100 units right, and only then
        /// deactivates it and releases the lock.
        /// </summary>
        public void StartHideRewardView()
        {
            if (sequenceShowRewardAni != null) sequenceShowRewardAni.Kill();
            if (sequenceHideRewardAni != null) sequenceHideRewardAni.Kill();
            sequenceHideRewardAni = DOTween.Sequence();
            closeRewardBtn.gameObject.SetActive(false);
            sequenceHideRewardAni.Join(rewardPanelRect.DOAnchorPosX(rewardPanelRectVec.x + 1100, 0.4f));
            sequenceHideRewardAni.AppendCallback(() =>
            {
                rewardPanelRect.gameObject.SetActive(false);
                isClickShowReward = false;
            });
            sequenceHideRewardAni.Play();

        }


        /// <summary>
        /// Starts with an opaque cover and the panels off-screen. Both right panels are moved to
        /// the right, by 1100 and 1200 units, and the left panel is moved 1080 units up. The cover
        /// fades out over 0.5 seconds while the three panels slide home from 0.2 to 0.6 seconds.
        /// The callback runs after the last tween, at 0.6 seconds.
        /// </summary>
        public void StartShowView()
        {
            if (quenceShowAni != null) quenceShowAni.Kill();
            if (quenceHideAni != null) quenceHideAni.Kill();
            quenceShowAni = DOTween.Sequence();
            // The cancel button stays hidden until the slide finishes, so the screen cannot be
            // closed mid-animation.
            cancelBtn.gameObject.SetActive(false);
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;
            rightBgRect.anchoredPosition = new Vector2(rightBgRectVec.x + 1100, rightBgRectVec.y);
            rightScrollRect.anchoredPosition = new Vector2(rightScrollRectVec.x + 1200, rightScrollRectVec.y);
            leftPanelRect.anchoredPosition = new Vector3(leftPanelRectVec.x, leftPanelRectVec.y + 1080, leftPanelRectVec.z);
            IsShow = true;
            
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.Insert(0.2f, leftPanelRect.DOAnchorPos3DY(leftPanelRectVec.y, 0.4f));
            quenceShowAni.Insert(0.2f, rightBgRect.DOAnchorPosX(rightBgRectVec.x, 0.4f));
            quenceShowAni.Insert(0.2f, rightScrollRect.DOAnchorPosX(rightScrollRectVec.x, 0.4f));
            quenceShowAni.AppendCallback(() =>
            {
                // Resets the deck list to its left end on every show.
                GroupScroll.horizontalNormalizedPosition = 0;
                AniBgCanvas.gameObject.SetActive(false);
                cancelBtn.gameObject.SetActive(true);
                if (openState == (int)ChatChannelTypeEnum.RankMatchType)
                {
                    // The mode's guide opens only once per guide id: 11 for match, 10 for ladder
                    // and 12 for AI. The id is recorded locally and reported to the server, and it
                    // is only opened when strpid is at least 10086.
                    if(!GameStaticData.PlayGuideDic.ContainsKey(11)&& GameStaticData.strpid >= 10086)
                    {
                        MainHallPanelController.Instance.OpenFunctionGuideView(11);
                        GameStaticData.PlayGuideDic.Add(11, 1);
                        LoginRegisterPanelControler.Instance.SendCompleteGuide(11);
                    }
                }
                else if (openState == (int)ChatChannelTypeEnum.LadderRankMatchType)
                {
                    if (!GameStaticData.PlayGuideDic.ContainsKey(10)&& GameStaticData.strpid >= 10086)
                    {
                        MainHallPanelController.Instance.OpenFunctionGuideView(10);
                        GameStaticData.PlayGuideDic.Add(10, 1);
                        LoginRegisterPanelControler.Instance.SendCompleteGuide(10);
                    }
                }
                else if(openState == (int)ChatChannelTypeEnum.AIMatchType)
                {
                    if (!GameStaticData.PlayGuideDic.ContainsKey(12)&& GameStaticData.strpid >= 10086)
                    {
                        MainHallPanelController.Instance.OpenFunctionGuideView(12);
                        GameStaticData.PlayGuideDic.Add(12, 1);
                        LoginRegisterPanelControler.Instance.SendCompleteGuide(12);
                    }
                }
            });
            quenceShowAni.Play();
        }
        /// <summary>
        /// Kills the show sequence so its completion callback cannot run after a fast close. It
        /// then fades the cover in over 0.3 seconds, marks the view hidden, and finally invokes the
        /// optional callback.
        /// </summary>
        public void StartHideView(Action ac = null)
        {
            float duration = 0.3f;
            
            if (quenceShowAni != null) quenceShowAni.Kill();
            if (quenceHideAni != null) quenceHideAni.Kill();
            quenceHideAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;
            quenceHideAni.Join(AniBgCanvas.DOFade(1, duration));
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
                if (ac != null)
                {
                    ac();
                }
            });
            quenceHideAni.Play();
        }

        /// <summary>
        /// Uses the same slide-in pattern as StartShowRewardView, but for the leaderboard panel and
        /// its own lock flag.
        /// </summary>
        public void StartShowRankView()
        {
            if (sequenceShowRankAni != null) sequenceShowRankAni.Kill();
            if (sequenceHideRankAni != null) sequenceHideRankAni.Kill();
            sequenceShowRankAni = DOTween.Sequence();
            rankPanel.anchoredPosition = new Vector2(rankPanelRectVec.x + 1100, rankPanelRectVec.y);
            rankPanel.gameObject.SetActive(true);
            sequenceShowRankAni.Join(rankPanel.DOAnchorPosX(rankPanelRectVec.x, 0.4f));
            sequenceShowRankAni.AppendCallback(() =>
            {
                closeRankBtn.gameObject.SetActive(true);
                isClickShowRank = false;
            });
            sequenceShowRankAni.Play();

        }
        /// <summary>
        /// Clears the leaderboard data only after the slide finishes, so the rows stay visible
        /// while the panel moves.
        /// </summary>
        public void StartHideRankView()
        {
            if (sequenceShowRankAni != null) sequenceShowRankAni.Kill();
            if (sequenceHideRankAni != null) sequenceHideRankAni.Kill();
            sequenceHideRankAni = DOTween.Sequence();
            closeRankBtn.gameObject.SetActive(false);
            sequenceHideRankAni.Join(rankPanel.DOAnchorPosX(rankPanelRectVec.x + 1100, 0.4f));
            sequenceHideRankAni.AppendCallback(() =>
            {
                ClearRankPanel();
                rankPanel.gameObject.SetActive(false);
                isClickShowRank = false;
            });
            sequenceHideRankAni.Play();

        }
        #endregion
        #region 排行面板
        /// <summary>
        /// Asks for the first 200 ladder entries. The registered handler fills ladderList and calls
        /// RefreshRankPanel when the reply arrives.
        /// </summary>
        public void InitRankPanel()
        {
            LadderRankListRequest ladderRankListRequest = new LadderRankListRequest();
            ladderRankListRequest.FromIndex = 0;
            ladderRankListRequest.Count = 200;
            MainNetController.Ins.SendMessage(nameof(ServiceEnum.LadderRankListHandler), ladderRankListRequest, ladderRankListRequest.ToByteArray(), "", "");
        }


        /// <summary>
        /// Sizes the scroll content for every entry, but only creates up to five row objects, at y
        /// = -itemHeight × i. With 200 entries, the content is 200 × 192.2 = 38440 high. tailIndex
        /// ends at the last row created.
        /// </summary>
        public void RefreshRankPanel()
        {
            // When fewer than 200 entries came back, the minimum shown is 0. Otherwise, it is the
            // Mmr of the last entry returned.
            minRank.text = ladderList.Count < 200
                    ? GameStaticData.GetWordValue(784) + 0
                    : GameStaticData.GetWordValue(784) + ladderList[ladderList.Count - 1].Mmr;       
            maxCount = ladderList.Count;
            rankContentRect.sizeDelta = new Vector2(rankContentRect.sizeDelta.x, itemHeight * maxCount);
            headIndex = 0;
            // With fewer than five entries, tailIndex becomes maxCount - 1, so OnScrollMove never
            // recycles a row.
            for(int i = 0; i < 5 && i < ladderList.Count; i++)
            {
                tailIndex = i;
                GameObject gameobj = GameObject.Instantiate(rankDetail, rankContent.transform);
                RankDetail detail = CreatElementWithGameObject<RankDetail>(gameobj);
                gameobj.name = i.ToString();
                gameobj.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -itemHeight * i);
                detail.SetData(ladderList[i]);
                detail.IsShow = true;
                rankDetailList.Add(detail);
            }
        }
        /// <summary>
        /// Destroys only the tracked rows. This matters because the row template rankDetail is
        /// itself a child of rankContent and must survive for the next refresh. Scroll position and
        /// content height are reset to zero.
        /// </summary>
        public void ClearRankPanel()
        {
            rankContentRect.anchoredPosition = new Vector2(0, 0);
            rankContentRect.sizeDelta = new Vector2(rankContentRect.sizeDelta.x, 0);
            foreach (var item in rankDetailList)
            {
                item.OnDestroyGO();
            }
            rankDetailList.Clear();
            ladderList.Clear();
        }
        /// <summary>
        /// Reuses the pooled rows so that they always cover the visible range, moving whole rows
        /// across each boundary in a loop, since one large scroll step can cross several rows.
        /// </summary>
        public void OnScrollMove(Vector2 v2)
        {
            if (ladderList.Count <= 0) return;
            //下滑到底
            while (rankContentRect.anchoredPosition.y > (headIndex + 1) * itemHeight && tailIndex != maxCount - 1)
            {
                headIndex++;
                tailIndex++;
                RankDetail item0 = rankDetailList[0];
                rankDetailList.RemoveAt(0);
                rankDetailList.Add(item0);
                item0.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -itemHeight * tailIndex);
                item0.gameObject.name = tailIndex.ToString();
                item0.SetData(ladderList[tailIndex]);
            }
            //上滑到顶
            while (rankContentRect.anchoredPosition.y < (headIndex) * itemHeight && headIndex != 0)
            {
                headIndex--;
                tailIndex--;

                RankDetail item0 = rankDetailList[rankDetailList.Count-1];
                rankDetailList.RemoveAt(rankDetailList.Count-1);
                rankDetailList.Insert(0, item0);
                item0.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -itemHeight * headIndex);
                item0.gameObject.name = headIndex.ToString();
                item0.SetData(ladderList[headIndex]);
            }
        }
        #endregion
        /// <summary>
        /// Resets every input flag and the mode, hides the reward and rank panels, empties the
        /// leaderboard, and destroys the generated deck and reward cells along with their lists.
        /// chooseIndex becomes -1, so a confirm does nothing until a new cell is clicked.
        /// </summary>
        public void ClearGroupData()
        {
            isClick = false;
            isClickShowReward = false;
            isClickShowRank = false;
            chooseIndex = -1;
            openState = -1;
            choiceRace = 0;
            choicelevel = 0;
            rewardPanelRect.gameObject.SetActive(false);
            rankPanel.gameObject.SetActive(false);
            ClearRankPanel();
            closeRankBtn.gameObject.SetActive(false);
            // Only clones live under these two content objects. The deck and reward templates are
            // stored elsewhere in the prefab, so clearing every child leaves them intact.
            for (int i = groupContentGo.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(groupContentGo.transform.GetChild(i).gameObject);
            }
            for (int i = rewardContentGo.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(rewardContentGo.transform.GetChild(i).gameObject);
            }
            rankCellList.Clear();
            groupCellList.Clear();
            cardList.Clear();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
    }
}
