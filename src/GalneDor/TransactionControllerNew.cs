/*
 * Drives a card-trading panel. It loads and wires the panel's child views, switches between a main
 * listing and four tab lists (buy, sell, favorites and own trades), and sends protobuf requests
 * whose replies fill those views through handlers registered with MainNetController. The integer
 * stateIndex records which tab or card detail is open, and button clicks, card clicks and replies
 * all read and change it, so a reply only updates the list that matches the current state.
 * Clicking a listing stores it in clickVo and requests its detail, whose reply slides in the left
 * card and the single-card view. The buy, bid and listing replies then refresh lists and show
 * message popups, while StartShowView and StartHideView fade the panel and set IsShow, which most
 * handlers check.
 */
using System.Collections.Generic;
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Zero;
using BrinoVex;
using DG.Tweening;
using LitJson;
using Lorlania;
using Google.Protobuf;

namespace GalneDor
{
    /// <summary>
    /// Derives from AView, whose IsShow, FindChild and CreatElementWithGameObject members the code
    /// below relies on for visibility, child lookup and wrapping sub-panels.
    /// </summary>
    public class TransactionControllerNew : AView
    {
        /// <summary>
        /// Assigned to this component on each OnEnable, so it refers to the most recently enabled
        /// panel.
        /// </summary>
        public static TransactionControllerNew Instance;
        /// <summary>
        /// Filled in ElementInit with two sprites: the default selector at index 0 and the selected
        /// selector at index 1.
        /// </summary>
        public List<Sprite> sortSpriteList = new List<Sprite>();
        /// <summary>
        /// Holds the grade sprites loaded in FindElement in order, img_degree_1 at index 0 through
        /// img_degree_5 at index 4; SetDegreeSprite picks from it by index.
        /// </summary>
        public List<Sprite> degreeList = new List<Sprite>();

        /// <summary>
        /// Active view: -1 before OpenTransactionView, 0 main listing only, 1 buy list, 2 card
        /// detail opened from the buy list, 3 sell list, 4 favorites, 5 card detail opened from
        /// favorites, 6 own trades. This numbering differs from the one SetBtnState uses for
        /// highlights.
        /// </summary>
        public int stateIndex = -1;

        /// <summary>
        /// Full-panel overlay that StartShowView fades out and StartHideView fades in.
        /// </summary>
        public CanvasGroup AniBgCanvas;

        public Button purchaseBtn;
        public Button cellBtn;
        public Button favoriteBtn;
        public Button transactionBtn;

        public GameObject purClickGo;
        public GameObject cellClickGo;
        public GameObject favClickGo;
        public GameObject tranClickGo;

        public Text purchaseTxt;
        public Text cellTxt;
        public Text favoriteTxt;
        public Text transactionTxt;

        public GameObject mainViewGo;
        public ScrollRect mainScroll;
        public GameObject mainContentGo;
        /// <summary>
        /// Template row that RefreshMainView clones into mainContentGo; each clone is activated and
        /// reset to unit scale explicitly.
        /// </summary>
        public GameObject mainItemGo;

        public Button changeBtn;

        public GameObject threeItemGo;
        public GameObject fourItemGo;

        public GameObject searchBgGo;
        public RectTransform searchBgRect;
        public MakeCardSearchNew_phone searchView;
        public Button resetBtn;
        public InputField nameSearchFind;

        public GameObject leftCardBg;
        public RectTransform leftCardBgRect;
        public NewCardItem cardItem;
        public ShowCardDetailView showDetailView;

        /// <summary>
        /// goumaiView and collView are both TransactionView instances, one for the buy list and one
        /// for favorites; ElementInit points their callbacks back into this controller.
        /// </summary>
        public TransactionView goumaiView;
        public TransaChushouView mycardView;
        public TransactionView collView;
        public TransaMyJiaoView jiaoyiView;
        public TransaDanKaView dankaView;
        public PoPuShangJiaViewNew shangjiaView;
        public GroundBuyPopuViewNew buyView;
        public CheckGroundPopuView checkPopuView;

        public TextMeshProUGUI mingTxt;
        public Text reTxt;
        public Text huanTxt;
        public Text resetTxt;
        public Text inputPlaceTxt;
        //搜索的锚点
        public Vector3 searchBgRectVec;
        //左边卡牌细节的锚点
        public Vector3 leftCardBgRectVec;

        //选中的时候的颜色
        public Color normalColor;
        public Color clickColor;

        /// <summary>
        /// Popup titles are looked up once by field initializers when the component instance is
        /// created, so the word table must be loaded by then. gouStr titles buy replies, shangStr
        /// listing replies and jingStr bid replies.
        /// </summary>
        private string gouStr = GameStaticData.GetWordValue(532);
        private string shangStr = GameStaticData.GetWordValue(542);
        private string jingStr = GameStaticData.GetWordValue(514);

        //主交易界面请求信息（默认为购买界面请求的信息）
        private GetGroundingRes GroundRes;
        //用户交易信息
        public GetUserGroundingRes userTransGround;
        //用户点击的商品信息
        private GodsVo clickVo;
        public bool isHaveAc;

        /// <summary>
        /// Index of the next batch of eight for RefreshMainView; batch n starts at the eligible
        /// entry whose running count is n*8. InitView and SetMainViewData reset it to 0.
        /// </summary>
        private int mainTimes;

        /// <summary>
        /// Each show/hide pair animates the same object, so every animation method kills both
        /// sequences of its pair before starting; a killed tween stops where it is and the new one
        /// moves on from the current position.
        /// </summary>
        private Sequence quenceSearchShowAni;
        private Sequence quenceSearchHideAni;
        private Sequence quenceCardDownAni;
        private Sequence quenceCardUpAni;
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;


        /// <summary>
        /// The order matters: FindElement looks up children of the loaded panel by path,
        /// ElementInit uses the references FindElement stored, and ReceiveMessage registers
        /// handlers that use all of them.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Instance = this;
            LoadResources();
            FindElement();
            ElementInit();
            ReceiveMessage();
        }
        public override void LoadResources()
        {
            base.LoadResources();
            Debug.Log("+++++++++++++++++++++TransactionControllerNew:LoadResources+++++++++++++++++++++");
            // Loads the panel prefab from its asset bundle and instantiates it; SetParent then
            // attaches this view under UIPanelMgr.
            GameObject UIPanel = ResMgr.Ins.Load<GameObject>("ui_prefab/transactionpanel.ab", "TransactionPanelNew.prefab");
            Instantiate(UIPanel);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        /// <summary>
        /// Each lookup uses a path in the panel hierarchy, so these strings must match the prefab
        /// layout; sub-panels are wrapped as their view classes through CreatElementWithGameObject.
        /// </summary>
        public void FindElement()
        {
            mingTxt = FindChild<TextMeshProUGUI>("mainleftbg/Image/title");
            reTxt = FindChild<Text>("mainrightBg/topbg/Text");
            huanTxt = FindChild<Text>("mainrightBg/topbg/changeBtn/Text");
            resetTxt = FindChild<Text>("searchBg/resetBtn/Text");
            inputPlaceTxt = FindChild<Text>("searchBg/namesearchBtn/Placeholder");

            AniBgCanvas = FindChild<CanvasGroup>("aniBg");

            purchaseBtn = FindChild<Button>("middleTpBg/purchaseBtn");
            cellBtn = FindChild<Button>("middleTpBg/cellBtn");
            favoriteBtn = FindChild<Button>("middleTpBg/favoriteBtn");
            transactionBtn = FindChild<Button>("middleTpBg/transactionBtn");

            purClickGo = FindChild("middleTpBg/purchaseBtn/clickbg");
            cellClickGo = FindChild("middleTpBg/cellBtn/clickbg");
            favClickGo = FindChild("middleTpBg/favoriteBtn/clickbg");
            tranClickGo = FindChild("middleTpBg/transactionBtn/clickbg");

            purchaseTxt = FindChild<Text>("middleTpBg/purchaseBtn/Text");
            cellTxt = FindChild<Text>("middleTpBg/cellBtn/Text");
            favoriteTxt = FindChild<Text>("middleTpBg/favoriteBtn/Text");
            transactionTxt = FindChild<Text>("middleTpBg/transactionBtn/Text");

            mainViewGo = FindChild("mainrightBg");
            mainScroll = FindChild<ScrollRect>("mainrightBg/Image/Scroll View");
            mainContentGo = FindChild("mainrightBg/Image/Scroll View/Viewport/Content");
            mainItemGo = FindChild("mainrightBg/mainItem");

            changeBtn = FindChild<Button>("mainrightBg/topbg/changeBtn");

            threeItemGo = FindChild("threeItem");
            fourItemGo = FindChild("haveCollfourItem");

            searchBgGo = FindChild("searchBg");
            searchBgRect = FindChild<RectTransform>("searchBg");
            resetBtn = FindChild<Button>("searchBg/resetBtn");
            nameSearchFind = FindChild<InputField>("searchBg/namesearchBtn");

            leftCardBg = FindChild("leftCardBg");
            leftCardBgRect = FindChild<RectTransform>("leftCardBg");
            cardItem = AView.CreatElementWithGameObject<NewCardItem>(FindChild("leftCardBg/NewCardItem"));
            showDetailView = AView.CreatElementWithGameObject<ShowCardDetailView>(FindChild("cardDetailGo"));

            goumaiView = AView.CreatElementWithGameObject<TransactionView>(FindChild("goumaiCards"));
            mycardView = AView.CreatElementWithGameObject<TransaChushouView>(FindChild("chushouCards"));
            collView = AView.CreatElementWithGameObject<TransactionView>(FindChild("collectCards"));
            jiaoyiView = AView.CreatElementWithGameObject<TransaMyJiaoView>(FindChild("jiaoyiCards"));
            dankaView = AView.CreatElementWithGameObject<TransaDanKaView>(FindChild("dankaCards"));
            shangjiaView = AView.CreatElementWithGameObject<PoPuShangJiaViewNew>(FindChild("shangjiaPopu"));
            buyView = AView.CreatElementWithGameObject<GroundBuyPopuViewNew>(FindChild("BuyPopu"));
            checkPopuView = AView.CreatElementWithGameObject<CheckGroundPopuView>(FindChild("checkPopu"));

            //这里还是选择自己加载
            for (int i = 0; i < 5; i++)
            {
                // Loop index 0 to 4 builds names img_degree_1 to img_degree_5, so list position
                // equals grade index.
                string iconStr = "img_degree_" + (i + 1) + ".png";
                Sprite degreeSprite = ResMgr.Ins.Load<Sprite>("ui_art/collectionnew.ab", iconStr);
                degreeList.Add(degreeSprite);
            }

            //筛选面板
            searchView = AView.CreatElementWithGameObject<MakeCardSearchNew_phone>(FindChild("searchBg"));
            // The filter panel is set up with mode 3, and whenever its selection changes it calls
            // SelectCardsOfNeed, which forwards the filtered cards to the list for the current
            // state.
            searchView.SetSearchIsCollOrMake(3);
            searchView.SelectCardsAc = SelectCardsOfNeed;
        }
        /// <summary>
        /// Fills texts from the word table, records panel home positions and wires callbacks and
        /// listeners; FindElement must have run first because every reference used here comes from
        /// it.
        /// </summary>
        public void ElementInit()
        {
            inputPlaceTxt.text = GameStaticData.GetWordValue(2);
            mingTxt.text = GameStaticData.GetWordValue(480);
            reTxt.text = GameStaticData.GetWordValue(485);
            huanTxt.text = GameStaticData.GetWordValue(486);

            purchaseTxt.text = GameStaticData.GetWordValue(481);
            cellTxt.text = GameStaticData.GetWordValue(482);
            favoriteTxt.text = GameStaticData.GetWordValue(483);

            transactionTxt.text = GameStaticData.GetWordValue(484);
            resetTxt.text = GameStaticData.GetWordValue(616);

            Sprite tranNeedSprite = ResMgr.Ins.Load<Sprite>("ui_art/transaction.ab", "toplistselectordefault.png");
            Sprite tranNeedSpriteDark = ResMgr.Ins.Load<Sprite>("ui_art/transaction.ab", "toplistselectorselected.png");
            sortSpriteList.Add(tranNeedSprite);
            sortSpriteList.Add(tranNeedSpriteDark);

            // Colors are given as 0 to 255 channel values divided by 255, for example normal red
            // 200/255 ≈ 0.78.
            normalColor = new Color(200 / 255f, 165 / 255f, 112 / 255f, 255 / 255f);
            clickColor = new Color(255 / 255f, 228 / 255f, 175 / 255f);

            // These record whatever anchored position the panels have at this call as their
            // on-screen targets. InitView then offsets the panels, and SearchShowAni and
            // CardDownAni move them back to these values.
            searchBgRectVec = new Vector3(searchBgRect.anchoredPosition3D.x, searchBgRect.anchoredPosition3D.y, searchBgRect.anchoredPosition3D.z);
            leftCardBgRectVec = new Vector3(leftCardBgRect.anchoredPosition3D.x, leftCardBgRect.anchoredPosition3D.y, leftCardBgRect.anchoredPosition3D.z);

            //界面初始化
            goumaiView.Ac = GouOrColClickCard;
            // goumaiView and collView both route card clicks to GouOrColClickCard, which tells
            // them apart by stateIndex; the detail callbacks open and close the shared detail
            // view.
            goumaiView.detailAc = SetCardItemDetails;
            goumaiView.closeDetailAc = CloseCardItemDetails;
            goumaiView.IsShow = false;

            mycardView.ShowShangAc = MyCardClickShangReturn;
            mycardView.ShowCardAc = ShowLeftCardData;
            mycardView.closeAc = CloseLeftCardData;
            mycardView.detailAc = SetCardItemDetails;
            mycardView.closeDetailAc = CloseCardItemDetails;
            mycardView.IsShow = false;

            collView.Ac = GouOrColClickCard;
            collView.detailAc = SetCardItemDetails;
            collView.closeDetailAc = CloseCardItemDetails;
            collView.IsShow = false;

            jiaoyiView.CloseAc = CloseLeftCardData;
            jiaoyiView.ShowCardAc = ShowLeftCardData;
            jiaoyiView.detailAc = SetCardItemDetails;
            jiaoyiView.closeDetailAc = CloseCardItemDetails;
            jiaoyiView.IsShow = false;

            dankaView.clickAc = DanKaClickBuyReturn;
            dankaView.closeAc = CloseLeftCardData;
            dankaView.IsShow = false;

            // The three popups start hidden and are opened later by replies or list callbacks.
            buyView.IsShow = false;
            shangjiaView.IsShow = false;
            checkPopuView.IsShow = false;

            //底部四个按钮
            purchaseBtn.onClick.AddListener(() =>
            {
                //需要将左边的卡牌界面先退回去
                if (leftCardBg.activeSelf)
                {
                    CloseSecondView();
                }
                // A second click on the active tab returns to state 0. The ground list is
                // re-requested to refresh the main listing, the filter panel slides out and the
                // buy list hides. From state 2 this test fails, so the else branch runs and
                // reopens the buy list.
                if (stateIndex == 1)
                {
                    stateIndex = 0;
                    SetBtnState(0);
                    SendGroundReq();
                    searchView.CloseDetailGo();
                    SearchHideAni();
                    goumaiView.StartHideView();
                }
                else
                {
                    // Any open list is hidden, and both the user's trades and the ground list are
                    // requested. The GetGroundingHandler reply, seeing state 1, builds or updates
                    // the buy list and slides in the filter panel; the trades reply is kept for
                    // the buy popup.
                    searchView.CloseDetailGo();
                    stateIndex = 1;
                    SetBtnState(1);
                    CloseShowView();
                    SendUserGroundReq();
                    SendGroundReq();
                }
            });
            cellBtn.onClick.AddListener(() =>
            {
                //需要将左边的卡牌界面先退回去
                if (leftCardBg.activeSelf)
                {
                    CloseSecondView();
                }
                // Same toggle as the buy tab. The sell list is state 3 but highlight 2, and it is
                // filled by the GetUserCanSellPackDetailHandler reply.
                if (stateIndex == 3)
                {
                    stateIndex = 0;
                    SetBtnState(0);
                    SendGroundReq();
                    searchView.CloseDetailGo();
                    SearchHideAni();
                    mycardView.StartHideView();
                }
                else
                {
                    searchView.CloseDetailGo();
                    stateIndex = 3;
                    SetBtnState(2);
                    CloseShowView();
                    SendSellPackReq();
                }
            });
            favoriteBtn.onClick.AddListener(() =>
            {
                //需要将左边的卡牌界面先退回去
                if (leftCardBg.activeSelf)
                {
                    CloseSecondView();
                }
                // Favorites are state 4 with highlight 3; both the user's trades and the favorites
                // are requested, and GetFavouriteHandler builds the list.
                if (stateIndex == 4)
                {
                    stateIndex = 0;
                    SetBtnState(0);
                    SendGroundReq();
                    searchView.CloseDetailGo();
                    SearchHideAni();
                    collView.StartHideView();
                }
                else
                {
                    searchView.CloseDetailGo();
                    stateIndex = 4;
                    SetBtnState(3);
                    CloseShowView();
                    SendUserGroundReq();
                    SendFavoriteReq();
                }
            });
            transactionBtn.onClick.AddListener(() =>
            {
                //需要将左边的卡牌界面先退回去
                if (leftCardBg.activeSelf)
                {
                    CloseSecondView();
                }
                // Own trades are state 6 with highlight 4. This tab has no filter, so the filter
                // panel slides out; GetUserGroundingHandler builds the list only while the state
                // is 6.
                if (stateIndex == 6)
                {
                    stateIndex = 0;
                    SetBtnState(0);
                    SendGroundReq();
                    searchView.CloseDetailGo();
                    SearchHideAni();
                    jiaoyiView.StartHideView();
                }
                else
                {
                    searchView.CloseDetailGo();
                    stateIndex = 6;
                    SetBtnState(4);
                    CloseShowView();
                    SearchHideAni();
                    SendUserGroundReq();
                }
            });

            //右边查看更多
            changeBtn.onClick.AddListener(() =>
            {
                // Shows the next batch of up to eight main-list entries, chosen by the mainTimes
                // value that the previous RefreshMainView left. GroundRes must already hold a
                // reply.
                ClearMainView();
                RefreshMainView(8);
            });

            //重置索引
            resetBtn.onClick.AddListener(() =>
            {
                // Clears the filter panel's data first, then ResetSelect restores the unfiltered
                // list for the current state.
                searchView.ClearData();
                ResetSelect();
            });

            nameSearchFind.onEndEdit.AddListener(delegate (string name)
            {
                // Empty text is ignored. A name goes to the list for states 1, 3 or 4, with that
                // state number as the first argument, and any other state ignores the search.
                if (!String.IsNullOrEmpty(name))
                {
                    if (stateIndex == 1)
                    {
                        goumaiView.SelectCardOfName(1, name);
                    }
                    else if (stateIndex == 3)
                    {
                        mycardView.SelectCardOfName(3, name);
                    }
                    else if (stateIndex == 4)
                    {
                        collView.SelectCardOfName(4, name);
                    }
                }
            });
        }
        /// <summary>
        /// True when every character is a digit. The pattern also matches the empty string, so ""
        /// and "42" give true, while "-1" and "4.2" give false.
        /// </summary>
        public bool IsIntgerger(string str)
        {
            string patten = @"^\d*$";
            return (Regex.IsMatch(str, patten));
        }
        //CardItem
        //购买界面
        public void GouOrColClickCard(GodsVo vo)
        {
            // Called by the buy list, the favorites list and main-list cells. From state 1 the
            // state becomes 2, and from 4 it becomes 5, so closing the card can return to the
            // right list; clicks from the main listing leave state 0. The listing goes into
            // clickVo because the detail reply reads its card data from there.
            if (stateIndex == 1)
            {
                stateIndex = 2;
            }
            else if (stateIndex == 4)
            {
                stateIndex = 5;
            }
            clickVo = vo;
            SendGroundDetailReq(vo);
        }

        //我的出售界面
        public void ShowLeftCardData(int cid)
        {
            // Resolves the card id to its base record, then to its property record through Cpid,
            // and shows it in the left card slot; stateIndex is left unchanged.
            Card cardInfo = GameStaticData.GetCardBase(cid);
            CardProperty cardPro = GameStaticData.GetCardProperty(cardInfo.Cpid);
            SetLeftCardData(cardPro, cardInfo.Icon);
        }
        //关闭左边的那张卡
        public void CloseLeftCardData()
        {
            // Undoes the change made in GouOrColClickCard: 2 goes back to 1 and 5 back to 4. In
            // state 0 the card came from the main listing, so the ground list is re-requested to
            // refresh it, and other states keep their value.
            if (stateIndex == 2)
            {
                stateIndex = 1;
            }
            else if (stateIndex == 5)
            {
                stateIndex = 4;
            }
            else if (stateIndex == 0)
            {
                SendGroundReq();
            }
            clickVo = null;
            CardUpAni();
        }

        //单卡盘界面返回的数据
        public void DanKaClickBuyReturn(GodsVo vo)
        {
            // Opens the buy popup for the chosen offer using the type of the listing in clickVo,
            // so a card detail must be open because clickVo is null otherwise. The user trade data
            // from the last GetUserGroundingHandler reply goes along.
            buyView.SetPopuWindows(clickVo.Type, vo, userTransGround);
        }
        //我的出售上架按钮
        public void MyCardClickShangReturn(BackpackVo vo, int type)
        {
            // Forwards a listing click from the sell list to the listing popup with the type that
            // list passed.
            shangjiaView.SetPopuWindows(type, vo);
        }
        //发送购买界面协议
        public void SendGroundReq()
        {
            Debug.Log("++++TransactionController   SendGroundReq: ++++  ");
            // Each request builds a protobuf message, serializes it and sends it under a handler
            // name together with the user's id and name. The reply arrives at the handler of the
            // same name registered in ReceiveMessage.
            GetGrounding groundReq = new GetGrounding();
            var bytes = MessageExtensions.ToByteArray(groundReq);
            MainNetController.Ins.SendMessage("GetGroundingHandler", groundReq, bytes, UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        //发送收藏界面协议
        public void SendFavoriteReq()
        {
            GetFavourite finishReq = new GetFavourite();
            var bytes = MessageExtensions.ToByteArray(finishReq);
            MainNetController.Ins.SendMessage("GetFavouriteHandler", finishReq, bytes, UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        //请求我的出售界面信息
        public void SendSellPackReq()
        {
            GetUserCanSellPackDetail sellReq = new GetUserCanSellPackDetail();
            var bytes = MessageExtensions.ToByteArray(sellReq);
            MainNetController.Ins.SendMessage("GetUserCanSellPackDetailHandler", sellReq, bytes, UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        //请求我的交易
        public void SendUserGroundReq()
        {
            GetUserGrounding userTranReq = new GetUserGrounding();
            var bytes = MessageExtensions.ToByteArray(userTranReq);
            MainNetController.Ins.SendMessage("GetUserGroundingHandler", userTranReq, bytes, UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        //请求以上信息的详细情况
        public void SendGroundDetailReq(GodsVo vo)
        {
            Debug.Log("+++++++++++++The Cid is:   gouOrcolList[index].godsVo.Cid    " + vo.Cid);
            GetGroundingDetail groundDetReq = new GetGroundingDetail();
            // The detail request carries the clicked listing's Cid and Type; the reply is matched
            // back to it only through clickVo.
            groundDetReq.Cid = vo.Cid;
            groundDetReq.Type = vo.Type;
            var bytes = MessageExtensions.ToByteArray(groundDetReq);
            MainNetController.Ins.SendMessage("GetGroundingDetailHandler", groundDetReq, bytes, UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        //发送上架协议，不替换已有的
        public void SendGroundCardNotRep()
        {
            // SendGroundCardNotRep passes 0 and SendGroundCardRep passes 1 to the listing popup.
            // GroundingCheckHandler hands these methods to the confirm popup as its choices.
            shangjiaView.SendGroundCard(0);
        }
        //发送上架协议，替换已有的卡牌
        public void SendGroundCardRep()
        {
            shangjiaView.SendGroundCard(1);
        }

        public void CloseShangjiaView()
        {
            // Used by GroundingCheckHandler as the confirm popup's cancel choice.
            shangjiaView.StartHideView();
        }

        //初始化主交易界面
        public void OpenTransactionView()
        {
            // Resets the state and views, clears the main listing and filter, then asks for the
            // ground list and the user's trades. IsShow is set false here, and the handlers that
            // check IsShow drop these replies unless StartShowView has set it true before they
            // arrive.
            Debug.Log("+++++++++++++++OpenTransactionView++++++++++++++++++");
            InitView();
            ClearMainView();
            searchView.ClearData();

            SendGroundReq();
            SendUserGroundReq();
            isHaveAc = false;
            IsShow = false;
        }

        //关闭下面所有界面
        public void CloseShowView()
        {
            // Hides whichever of the four tab lists is shown; the single-card view, the left card
            // and the popups are left as they are.
            if (goumaiView.IsShow)
            {
                goumaiView.StartHideView();
            }
            if (mycardView.IsShow)
            {
                mycardView.StartHideView();
            }
            if (collView.IsShow)
            {
                collView.StartHideView();
            }
            if (jiaoyiView.IsShow)
            {
                jiaoyiView.StartHideView();
            }
        }

        public void InitView()
        {
            // Calling SetBtnState with no argument uses 0, which clears every tab highlight.
            SetBtnState();
            stateIndex = 0;
            mainTimes = 0;
            clickVo = null;
            userTransGround = null;

            goumaiView.IsShow = false;
            mycardView.IsShow = false;
            collView.IsShow = false;
            jiaoyiView.IsShow = false;
            dankaView.IsShow = false;
            buyView.IsShow = false;
            shangjiaView.IsShow = false;
            checkPopuView.IsShow = false;
            showDetailView.IsShow = false;

            // Moves the filter panel 800 units left and the left card 1080 up from their recorded
            // positions, then deactivates both, so the show animations slide them in from
            // off-screen. SearchHideAni later parks the filter panel only 600 units left.
            searchBgRect.anchoredPosition3D = new Vector3(searchBgRectVec.x - 800, searchBgRectVec.y, searchBgRectVec.z);
            leftCardBgRect.anchoredPosition3D = new Vector3(leftCardBgRectVec.x, leftCardBgRectVec.y + 1080, leftCardBgRectVec.z);

            searchBgGo.SetActive(false);
            leftCardBg.SetActive(false);
        }
        //左边第二个界面关闭,只用于点击关闭第二个界面那的关闭按钮
        public void CloseSecondView()
        {
            // Hides the single-card view if shown, clears clickVo and slides the left card up. It
            // does not touch stateIndex, so the tab handlers call it before setting their own
            // state.
            if (dankaView.IsShow)
            {
                dankaView.StartHideView();
            }
            //详情界面的关闭
            clickVo = null;
            CardUpAni();
        }

        //设置底部按钮选择状态
        public void SetBtnState(int state = 0)
        {
            //0 无   1我要购买    2我要出售   3我的收藏   4交易管理  
            purClickGo.SetActive(false);
            cellClickGo.SetActive(false);
            favClickGo.SetActive(false);
            tranClickGo.SetActive(false);

            purchaseTxt.color = normalColor;
            cellTxt.color = normalColor;
            favoriteTxt.color = normalColor;
            transactionTxt.color = normalColor;

            // Every highlight and text color was reset above, so exactly one tab ends up
            // highlighted, or none for 0 and any value outside 1 to 4.
            switch (state)
            {
                case 1:
                    purClickGo.SetActive(true);
                    purchaseTxt.color = clickColor;
                    break;
                case 2:
                    cellClickGo.SetActive(true);
                    cellTxt.color = clickColor;
                    break;
                case 3:
                    favClickGo.SetActive(true);
                    favoriteTxt.color = clickColor;
                    break;
                case 4:
                    tranClickGo.SetActive(true);
                    transactionTxt.color = clickColor;
                    break;
            }
        }

        //清空主界面
        public void ClearMainView()
        {
            // Walks the children from the last index down. Destroy takes effect after the current
            // frame's update, so the children stay in place while the loop indexes them.
            for (int i = mainContentGo.transform.childCount - 1; i >= 0; i--)
            {
                Destroy(mainContentGo.transform.GetChild(i).gameObject);
            }
        }

        //设置右边的主界面数据（出现该界面比如说点击购买的时候在请求数据）
        public void SetMainViewData(GetGroundingRes checkRes)
        {
            // Keeps the reply so later batches can page through it, resets paging and redraws the
            // first batch.
            mainTimes = 0;
            GroundRes = checkRes;
            ClearMainView();
            RefreshMainView();
        }
        //刷新右边主界面
        public void RefreshMainView(int AllCount = 8/*一批刷新的个数*/)
        {
            //如果对象类型不是分解的话，每次是刷新8个
            int GroundResListCount = GroundRes.List.Count;
            int count = 0;
            int totalCount = 0;
            // Entries of Type 2 are skipped and not counted; count numbers the rest from 1. Rows
            // are created from the first entry with count >= mainTimes*8 until AllCount rows
            // exist, and the next eligible entry pushes totalCount to AllCount+1 and ends the
            // loop. With 20 eligible entries and mainTimes 0, counts 1 to 8 are shown, totalCount
            // ends at 9 and mainTimes becomes 1; the next call shows counts 8 to 15.
            for (int i = 0; i < GroundResListCount; i++)
            {
                GodsVo vo = GroundRes.List[i];
                //打破类型不创建
                if (vo.Type != 2)
                {
                    count++;
                    //如果总数在区间内，则添加item
                    if (count >= mainTimes * 8)
                    {
                        totalCount++;
                        if (totalCount > AllCount) break;
                        GameObject go = Instantiate(mainItemGo, mainContentGo.transform);
                        go.SetActive(true);
                        go.transform.localScale = Vector3.one;
                        // Main-list rows use the same callbacks as the list views, so a click here
                        // reaches GouOrColClickCard while the state is still 0.
                        TransactionMainCell cell = AView.CreatElementWithGameObject<TransactionMainCell>(go);
                        cell.Ac = GouOrColClickCard;
                        cell.detailAc = SetCardItemDetails;
                        cell.closeDetailAc = CloseCardItemDetails;
                        cell.SetData(vo);
                    }
                }
            }
            //如果当前个数小于总个数，并且时间至少是第二次创建的话，就删除item，重新进行排列
            if (totalCount < 8 && mainTimes > 0)
            {
                // A later batch that found fewer than eight rows fills up from the start of the
                // list. With 20 eligible entries and mainTimes 2, counts 16 to 20 give 5 rows, and
                // the recursive call with 3 adds counts 1 to 3; its totalCount of 4 is below 8, so
                // mainTimes stays 0 and the next batch starts over.
                mainTimes = 0;
                int newAllCount = 8 - totalCount;
                RefreshMainView(newAllCount);
            }
            else if (totalCount < 8)
            {
                // A first batch with fewer than eight rows means the whole eligible list is shown,
                // so paging stays at 0.
                mainTimes = 0;
            }
            else
            {
                // A full batch was drawn, so the next call moves on to the following eight.
                mainTimes++;
            }
        }

        //左边的卡展示
        public void SetLeftCardData(CardProperty cardPro, string iconName)
        {
            // Closes the filter panel's detail before filling the card, then shows it with its
            // full effect and slides it down.
            searchView.CloseDetailGo();
            cardItem.SetCardBaseData(cardPro, iconName);
            cardItem.SetEffShowWholeOrPart(true);
            CardDownAni();
        }

        //设置等级
        public void SetDegreeSprite(Image img, string degree, int type = 1)
        {
            // Maps the five grade names to indexes 0 to 4 in degreeList, and any other name falls
            // back to 0 like the first one. The sprite is set only when type is 1; other types
            // change nothing.
            int degreeIndex = 0;
            if (degree.Equals("原石")) { degreeIndex = 0; }
            else if (degree.Equals("黄铜")) { degreeIndex = 1; }
            else if (degree.Equals("铸银")) { degreeIndex = 2; }
            else if (degree.Equals("黄金")) { degreeIndex = 3; }
            else if (degree.Equals("宝钻")) { degreeIndex = 4; }
            else { degreeIndex = 0; }
            if (type == 1)
            {
                img.sprite = degreeList[degreeIndex];
            }
        }

        //===================================

        //重置索引
        public void ResetSelect()
        {
            // Only states 1, 3 and 4 have a filterable list; in the detail, main and own-trades
            // states nothing happens.
            if (stateIndex == 1)
            {
                goumaiView.ResetSelect(1);
            }
            else if (stateIndex == 3)
            {
                mycardView.ResetSelect(3);
            }
            else if (stateIndex == 4)
            {
                collView.ResetSelect(4);
            }
        }
        //对需求的卡牌进行筛选（多个筛选条件筛选）
        public void SelectCardsOfNeed(string version = "", string packver = "")
        {
            // The new list is replaced at once by the filter panel's result. That result is logged
            // and handed, with version and packver, to the list for the current state, and states
            // other than 1, 3 and 4 drop it.
            List<CardProperty> screenCardsList = new List<CardProperty>();
            screenCardsList = searchView.ScreenCardsInAllCards();
            Debug.Log("The screenCardsList Count is:  " + screenCardsList.Count);
            if (stateIndex == 1)
            {
                goumaiView.SelectCardsOfNeed(screenCardsList, version, packver);
            }
            else if (stateIndex == 3)
            {
                mycardView.SelectCardsOfNeed(screenCardsList, version, packver);
            }
            else if (stateIndex == 4)
            {
                collView.SelectCardsOfNeed(screenCardsList, version, packver);
            }
        }
        //搜索界面初始化    (左右方向动画)
        public void SearchShowAni()
        {
            // The panel is activated before it moves so the slide is visible, and its x returns to
            // the recorded position over 0.4 s.
            if (quenceSearchShowAni != null) { quenceSearchShowAni.Kill(); }
            if (quenceSearchHideAni != null) { quenceSearchHideAni.Kill(); }
            quenceSearchShowAni = DOTween.Sequence();
            searchBgGo.SetActive(true);
            quenceSearchShowAni.Join(searchBgRect.DOAnchorPos3DX(searchBgRectVec.x, 0.4f));
            quenceSearchShowAni.Play();
        }
        //搜索界面隐藏    (左右方向动画)
        public void SearchHideAni()
        {
            if (quenceSearchShowAni != null) { quenceSearchShowAni.Kill(); }
            if (quenceSearchHideAni != null) { quenceSearchHideAni.Kill(); }
            quenceSearchHideAni = DOTween.Sequence();
            // Slides the panel 600 units left of its home position and deactivates it only after
            // the move. If SearchShowAni kills this sequence first, the deactivation is skipped.
            quenceSearchHideAni.Join(searchBgRect.DOAnchorPos3DX(searchBgRectVec.x - 600, 0.4f));
            quenceSearchHideAni.AppendCallback(() =>
            {
                searchBgGo.SetActive(false);
            });
            quenceSearchHideAni.Play();
        }
        //card Show    (上下动画)
        public void CardDownAni()
        {
            // Activates the left card and moves its y back to the recorded position over 0.4 s.
            if (quenceCardDownAni != null) { quenceCardDownAni.Kill(); }
            if (quenceCardUpAni != null) { quenceCardUpAni.Kill(); }
            quenceCardDownAni = DOTween.Sequence();
            leftCardBg.SetActive(true);
            quenceCardDownAni.Join(leftCardBgRect.DOAnchorPos3DY(leftCardBgRectVec.y, 0.4f));
            quenceCardDownAni.Play();
        }
        //card Hide     (上下动画)
        public void CardUpAni()
        {
            // Moves the left card 1080 units above its home position, then deactivates it. A kill
            // by CardDownAni before the end skips the deactivation.
            if (quenceCardDownAni != null) { quenceCardDownAni.Kill(); }
            if (quenceCardUpAni != null) { quenceCardUpAni.Kill(); }
            quenceCardUpAni = DOTween.Sequence();
            quenceCardUpAni.Join(leftCardBgRect.DOAnchorPos3DY(leftCardBgRectVec.y + 1080, 0.4f));
            quenceCardUpAni.AppendCallback(() =>
            {
                leftCardBg.SetActive(false);
            });
            quenceCardUpAni.Play();
        }
        //详情界面设置并显示
        public void SetCardItemDetails(CardProperty cardData, string iconName)
        {
            // Closes the filter panel's own detail first so only one detail view is open, then
            // fills and opens the shared detail view.
            searchView.CloseDetailGo();
            showDetailView.SetCardProData(cardData, iconName);
        }
        //详情界面关闭
        public void CloseCardItemDetails()
        {
            showDetailView.DetailHideAni();
        }
        //================================

        //====接收信息处理==================
        public void ReceiveMessage()
        {
            //请求购买界面
            MainNetController.Ins.AddMessage("GetGroundingHandler", (MessageResponse _msg) =>
            {
                // Ignored while IsShow is false. A State of "1" means success, and every
                // successful reply redraws the main listing; in states 1 and 2 it also feeds the
                // buy list, updating it when shown or else sliding in the filter panel and
                // building it. On failure, code 101 shows a message and other codes only log.
                if (!IsShow) return;
                if (_msg.State == "1")
                {
                    Debug.Log("请求商品购买返回：GetGroundingHandler:  " + _msg.ToString());
                    // The body is copied to bytes and parsed with the generated protobuf parser,
                    // and every handler below follows the same steps.
                    byte[] bytes = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                    GetGroundingRes groundRes = GetGroundingRes.Parser.ParseFrom(ms);
                    Debug.Log("请求商品购买返回：GetGroundingHandler:  " + JsonMapper.ToJson(groundRes.ToString()));
                    SetMainViewData(groundRes);
                    if (stateIndex == 1 || stateIndex == 2)
                    {
                        searchView.ClearData();
                        if (goumaiView.IsShow)
                        {
                            goumaiView.UpdataGouMaiView(groundRes);
                        }
                        else
                        {
                            SearchShowAni();
                            goumaiView.InitGouMaiView(groundRes);
                        }
                    }

                }
                else
                {
                    if (_msg.Msg == "101")
                    {
                        string str = GameStaticData.GetWordValue(533);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, gouStr);
                    }
                    Debug.Log("++++++++++++  GetGroundingHandler  is error +++++++++");
                }
            });
            //收藏界面
            MainNetController.Ins.AddMessage("GetFavouriteHandler", (MessageResponse _msg) =>
            {
                // This handler runs whether or not IsShow is set. A successful reply clears the
                // filter and either updates the shown favorites list or builds it after sliding in
                // the filter panel.
                if (_msg.State == "1")
                {
                    Debug.Log("请求收藏界面返回：GetFavouriteHandler:  " + _msg.ToString());
                    byte[] bytes = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                    GetFavouriteRes finishRes = GetFavouriteRes.Parser.ParseFrom(ms);
                    Debug.Log("请求收藏界面返回：GetFavouriteHandler:  " + JsonMapper.ToJson(finishRes.ToString()));
                    searchView.ClearData();
                    if (collView.IsShow)
                    {
                        collView.UpdataShouCangView(finishRes);
                    }
                    else
                    {
                        SearchShowAni();
                        collView.InitShouCangView(finishRes);
                    }
                }
                else
                {
                    Debug.Log("++++++++++++  GetFavouriteHandler  is error +++++++++");
                }
            });
            //获取点击的单卡信息
            MainNetController.Ins.AddMessage("GetGroundingDetailHandler", (MessageResponse _msg) =>
            {
                if (!IsShow) return;
                if (_msg.State == "1")
                {
                    Debug.Log("请求单卡界面返回：GetGroundingDetailHandler:  " + _msg.ToString());
                    byte[] bytes = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                    GetGroundingDetailRes finishRes = GetGroundingDetailRes.Parser.ParseFrom(ms);
                    Debug.Log("请求单卡界面返回：GetGroundingDetailHandler:  " + JsonMapper.ToJson(finishRes.ToString()));
                    // Card data comes from clickVo, not from the reply. If the card was closed
                    // before the reply arrived, clickVo is null and the reply is dropped.
                    if (clickVo == null) return;
                    // Looks up the card through clickVo.Cid, slides the left card in and fills the
                    // single-card view with the reply, the listing and the last user trade data.
                    Card cardInfo = GameStaticData.GetCardBase((int)clickVo.Cid);
                    CardProperty cardPro = GameStaticData.GetCardProperty(cardInfo.Cpid);
                    SetLeftCardData(cardPro, cardInfo.Icon);
                    dankaView.InitDanKaView(finishRes, clickVo, userTransGround);
                }
                else
                {
                    Debug.Log("++++++++++++  GetGroundingDetailHandler  is error +++++++++");
                }
            });
            //请求我的出售界面返回
            MainNetController.Ins.AddMessage("GetUserCanSellPackDetailHandler", (MessageResponse _msg) =>
            {
                // IsShow is tested only after success, so failures are logged even while the panel
                // is hidden. Each successful reply rebuilds the sell list and slides in the filter
                // panel.
                if (_msg.State == "1")
                {
                    Debug.Log("交易界面请求出售界面返回：GetUserCanSellPackDetailHandler:  " + _msg.ToString());
                    if (!IsShow) return;
                    byte[] bytes = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                    GetUserCanSellPackDetailRes sellRes = GetUserCanSellPackDetailRes.Parser.ParseFrom(ms);
                    Debug.Log("请求出售界面返回：GetUserCanSellPackDetailHandler:  " + JsonMapper.ToJson(sellRes.ToString()));
                    searchView.ClearData();
                    mycardView.InitChuShouView(sellRes);
                    SearchShowAni();

                }
                else
                {
                    Debug.Log("++++++++++++  GetUserCanSellPackDetailHandler  is error +++++++++");
                }
            });
            //我的交易
            MainNetController.Ins.AddMessage("GetUserGroundingHandler", (MessageResponse _msg) =>
            {
                // Both branches store the reply in userTransGround, which the buy popup and
                // single-card view read later; in state 6 the reply also builds the own-trades
                // list.
                if (!IsShow) return;
                if (_msg.State == "1")
                {
                    Debug.Log("请求我的交易返回：GetUserGroundingHandler:  " + _msg.ToString());
                    byte[] bytes = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                    GetUserGroundingRes userGroundRes = GetUserGroundingRes.Parser.ParseFrom(ms);
                    Debug.Log("请求我的交易返回：GetUserGroundingHandler:  " + JsonMapper.ToJson(userGroundRes.ToString()));
                    if (stateIndex == 6)
                    {
                        userTransGround = userGroundRes;
                        jiaoyiView.InitJiaoYiView(userGroundRes);
                    }
                    else
                    {
                        userTransGround = userGroundRes;
                    }

                }
                else
                {
                    Debug.Log("++++++++++++  GetUserGroundingHandler  is error +++++++++");
                }
            });

            //上架界面检测专用
            MainNetController.Ins.AddMessage("GroundingCheckHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("检测上架：GroundingCheckHandler:  " + _msg.ToString());
                    byte[] bytes = _msg.MessageBody.ToByteArray();
                    MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                    GroundingCheckRes checkRes = GroundingCheckRes.Parser.ParseFrom(ms);
                    Debug.Log("检测上架：GroundingCheckHandler:  " + JsonMapper.ToJson(checkRes.ToString()));
                    // When both flags are 0, the card is listed at once with 0. With only the
                    // group flag, a type 2 confirm offers cancel or list-without-replace. With the
                    // replace flag, alone or with the group flag, a type 3 confirm also offers
                    // list-with-replace, and each prompt joins the server texts with a fixed
                    // question.
                    if (checkRes.IsHaveChangeGroup == 0 && checkRes.IsHaveReplaceCard == 0)
                    {
                        shangjiaView.SendGroundCard(0);
                    }
                    else
                    {
                        if (checkRes.IsHaveChangeGroup == 1 && checkRes.IsHaveReplaceCard == 0)
                        {
                            string str = checkRes.ChangeGroupText + " 且没有可替换的卡牌,是否上架该卡牌";
                            checkPopuView.SetPopuWindows(2, str, CloseShangjiaView, SendGroundCardNotRep);
                        }
                        else if (checkRes.IsHaveChangeGroup == 0 && checkRes.IsHaveReplaceCard == 1)
                        {
                            string str = checkRes.ReplaceCardText + " 且没有可替换的卡牌,是否上架该卡牌";
                            checkPopuView.SetPopuWindows(3, str, CloseShangjiaView, SendGroundCardNotRep, SendGroundCardRep);
                        }
                        else
                        {
                            string str = checkRes.ChangeGroupText + checkRes.ReplaceCardText + "是否上架该卡牌";
                            checkPopuView.SetPopuWindows(3, str, CloseShangjiaView, SendGroundCardNotRep, SendGroundCardRep);
                        }
                    }
                }
                else
                {
                    // Each recognised code resets the listing popup's click state and shows its
                    // message from the word table under the listing title; any other code only
                    // logs and leaves the popup as it is.
                    Debug.Log("++++++++++++  GroundingCheckHandler  is error +++++++++");
                    //如果上架已经到最高等级，则需要提示
                    if (_msg.Msg == "38")
                    {
                        shangjiaView.InitClickState();
                        string str = GameStaticData.GetWordValue(398);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, shangStr);
                    }
                    else if (_msg.Msg == "82")
                    {
                        //出售出现数据库冲突
                        shangjiaView.InitClickState();
                        string str = GameStaticData.GetWordValue(543);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, shangStr);
                    }
                    else if (_msg.Msg == "99")
                    {
                        //出售出现数据库冲突
                        shangjiaView.InitClickState();
                        string str = GameStaticData.GetWordValue(544);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, shangStr);
                    }
                }
            });
            //上架返回
            MainNetController.Ins.AddMessage("GroundingHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("请求上架返回：GroundingHandler:  " + _msg.ToString());
                    // The listed count is read from the popup before it starts hiding and passed
                    // to the sell list. The user's trades are then re-requested so userTransGround
                    // reflects the new listing.
                    int groundNum = shangjiaView.shangNum;
                    shangjiaView.StartHideView();
                    mycardView.ShangjiReturnData(groundNum);
                    SendUserGroundReq();
                    string str = GameStaticData.GetWordValue(545);
                    PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, shangStr, 3);
                }
                else
                {
                    // Failure codes and messages are the same as in GroundingCheckHandler.
                    Debug.Log("++++++++++++  GroundingHandler  is error +++++++++");
                    //如果上架已经到最高等级，则需要提示
                    if (_msg.Msg == "38")
                    {
                        shangjiaView.InitClickState();
                        string str = GameStaticData.GetWordValue(398);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, shangStr);
                    }
                    else if (_msg.Msg == "82")
                    {
                        //出售出现数据库冲突
                        shangjiaView.InitClickState();
                        string str = GameStaticData.GetWordValue(543);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, shangStr);
                    }
                    else if (_msg.Msg == "99")
                    {
                        //出售出现数据库冲突
                        shangjiaView.InitClickState();
                        string str = GameStaticData.GetWordValue(544);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, shangStr);
                    }
                }
            });

            //购买点击返回界面
            MainNetController.Ins.AddMessage("BuyCardHandler", (MessageResponse _msg) =>
            {
                if (!IsShow) return;
                if (_msg.State == "1")
                {
                    Debug.Log("请求购买返回：BuyCardHandler:  " + _msg.ToString());
                    // The single-card view's count is updated from the popup's buy amount, then
                    // the list the purchase came from is reloaded: states 1 and 2 reload the buy
                    // list, and 4 and 5 reload favorites. State 0 reloads neither, so the main
                    // listing keeps its rows.
                    dankaView.SetCardNum(buyView.buyNum);
                    if (stateIndex == 1 || stateIndex == 2)
                    {
                        SendGroundReq();
                    }
                    else if (stateIndex == 5 || stateIndex == 4)
                    {
                        SendFavoriteReq();
                    }
                    buyView.StartHideView();
                    string str = GameStaticData.GetWordValue(546);
                    PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, gouStr, 3);
                }
                else
                {
                    Debug.Log("++++++++++++  BuyCardHandler  is error +++++++++");
                    // Codes 80, 81 and 70 reset the popup so it can be used again and show their
                    // messages; other codes only log.
                    if (_msg.Msg == "80")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(534);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, gouStr);
                    }
                    else if (_msg.Msg == "81")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(535);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, gouStr);
                    }
                    else if (_msg.Msg == "70")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(536);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, gouStr);
                    }
                }

            });

            //竞拍点击返回界面
            MainNetController.Ins.AddMessage("BidCardHandler", (MessageResponse _msg) =>
            {
                // No IsShow check here. On success the single-card view records the bid price and
                // plays its card animation, then the popup hides.
                if (_msg.State == "1")
                {
                    Debug.Log("请求竞拍返回：BidCardHandler:  " + _msg.ToString());
                    dankaView.SetCardBidReturn(buyView.bidPrice);
                    dankaView.StartCardDownAni();
                    buyView.StartHideView();
                    string str = GameStaticData.GetWordValue(659);
                    PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, jingStr, 3);
                }
                else
                {
                    Debug.Log("++++++++++++  BidCardHandler  is error +++++++++");
                    // Each recognised code resets the popup and shows its message under the bid
                    // title; codes 80 and 70 reuse the buy handler's messages.
                    if (_msg.Msg == "80")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(534);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, jingStr);
                    }
                    else if (_msg.Msg == "24")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(547);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, jingStr);
                    }
                    else if (_msg.Msg == "84")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(548);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, jingStr);
                    }
                    else if (_msg.Msg == "101")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(549);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, jingStr);
                    }
                    else if (_msg.Msg == "85")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(550);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, jingStr);
                    }
                    else if (_msg.Msg == "83")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(551);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, jingStr);
                    }
                    else if (_msg.Msg == "70")
                    {
                        buyView.InitClickState();
                        string str = GameStaticData.GetWordValue(536);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, jingStr);
                    }
                }

            });

        }

        //界面显示    (渐隐动画)
        public void StartShowView()
        {
            // IsShow becomes true at once, so replies are handled from the start of the fade. The
            // overlay starts opaque, fades out over 0.5 s and is then deactivated, and the bottom
            // panel animates only when isPhoneShow is false.
            if (quenceShowAni != null) { quenceShowAni.Kill(); }
            if (quenceHideAni != null) { quenceHideAni.Kill(); }
            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1.0f;
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            if (GameStaticData.configvo.isPhoneShow == false)
            {
                MainBottomPanelView.Instance.StartUpAni();
            }
            quenceShowAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
            });
            quenceShowAni.Play();
        }

        public void StartHideView(System.Action ac = null)
        {
            // The overlay fades from transparent to opaque, starting at 0.1 s and lasting 0.5 s.
            // IsShow stays true until the end, so replies still update views during the fade, and
            // ac runs after IsShow turns false; if StartShowView kills this sequence first, ac is
            // never invoked.
            float time = 0.5f;
            if (quenceShowAni != null) { quenceShowAni.Kill(); }
            if (quenceHideAni != null) { quenceHideAni.Kill(); }
            quenceHideAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0.0f;
            quenceHideAni.Insert(0.1f, AniBgCanvas.DOFade(1, time));
            if (GameStaticData.configvo.isPhoneShow == false)
            {
                MainBottomPanelView.Instance.StartDownAni();
            }
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
                ac?.Invoke();
            });
            quenceHideAni.Play();
        }

        /// <summary>
        /// Both destroy overrides only forward to the base class.
        /// </summary>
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
