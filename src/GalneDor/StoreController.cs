/*
 * Runs a store screen whose child views stay in static fields, so later instances reuse them. On
 * enable, Init loads and parents the store prefab, finds its child UI and registers handlers for
 * server messages. It also creates the child views and wires four side-bar buttons that switch
 * sub-panels with a fade. Card-pack responses are parsed, merged into display lists and split into
 * stone and diamond cards versus bronze, silver and gold. The split coroutines then deal them into
 * local packs or boxes and, usually after an overlay fade, hand them to DrawMainController and the
 * result panel. IsSecond and nowPanel hold which panel shows, and running card totals grow across
 * responses.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using System;
using BrinoVex;
using Zero;
using TMPro;

namespace GalneDor
{
    /// <summary>
    /// Init assigns this instance to the static Self and to the static view fields, so only the
    /// latest enabled instance is reachable through them.
    /// </summary>
    public class StoreController : AView
    {
        public static StoreController Self;

        /// <summary>
        /// Faded out by BlackScreenIE after BlackIn forces it visible.
        /// </summary>
        public Image blackScreen;

        /// <summary>
        /// Seconds for the fade-out of the panel being left in SecondSensePopUp; selectedEase
        /// shapes that same tween.
        /// </summary>
        private readonly float animeTime_move = 0.8f;
        private readonly Ease selectedEase = Ease.InOutQuart;

        /// <summary>
        /// The `new` modifier hides an inherited member of the same name; code in this class uses
        /// this Button field.
        /// </summary>
        public new Button prePack;
        public Button mainPack;
        public Button items;
        public Button goldStore;
        /// <summary>
        /// Marker moved onto the last clicked side-bar button; ResetBarPos hides it again.
        /// </summary>
        GameObject arrow;

        /// <summary>
        /// Roots of the five store sub-panels; they are toggled active rather than destroyed, and
        /// nowPanel always points at one of them or at this object.
        /// </summary>
        public GameObject storeMainObj;
        public GameObject prePackObj;
        public GameObject itemDetailObj;
        public GameObject packageObj;
        public GameObject goldStoreObj;

        /// <summary>
        /// Side-bar labels, filled in Init from the GameStaticData word table by id.
        /// </summary>
        public TextMeshProUGUI leftTxt1;
        public TextMeshProUGUI leftTxt2;
        public TextMeshProUGUI leftTxt3;
        public TextMeshProUGUI leftTxt4;

        /// <summary>
        /// These views are created once in Init only while null, so re-enabling the store or a new
        /// instance reuses the existing ones.
        /// </summary>
        public static StoreMainViewMobile storeMainView;
        public static StoreView prePackView;
        public static MainPackViewMobile mainPackView;
        public static StoreView packageView;
        public static GoldStoreViewMobile goldStoreView;
        public static PrePackDetailView prePackDetailView;
        public static PackDetailViewMobile packDetailView;
        /// <summary>
        /// Unlike the other static views, this one is recreated on every Init and again in the
        /// non-hiding branch of AsyncSeprateCardPacks.
        /// </summary>
        public static ResultCardsPanelControllerMobile resultPackController;

        /// <summary>
        /// Full-screen overlay whose alpha the show and hide sequences tween; it is active only
        /// while a tween runs.
        /// </summary>
        public CanvasGroup AniBgCanvas;
        GameObject DetailBar;
        /// <summary>
        /// Input blocker shown by ScreenCoverIE or BlockerActive and hidden when a card-pack
        /// response arrives.
        /// </summary>
        Image blocker;

        public RectTransform UICanvas;
        /// <summary>
        /// Seconds for the black-screen fade and the default blocker time in BlackIn.
        /// </summary>
        const float durateion = 2;

        /// <summary>
        /// Panel currently on screen; SecondSensePopUp fades it out on the next switch and then
        /// replaces it with the target.
        /// </summary>
        public static GameObject nowPanel;

        /// <summary>
        /// False while the store main panel shows; the first side-bar click sets it and registers a
        /// back action, BackToStoreMainPanel clears it.
        /// </summary>
        public static bool IsSecond;
        /// <summary>
        /// Shared generator for diamond substitution and every ShuffleList call.
        /// </summary>
        System.Random random = new System.Random();

        /// <summary>
        /// Merged results of gift-pack responses; in this class it is only added to, through
        /// CheckResurtSame, so the same Cid keeps summing across responses.
        /// </summary>
        public List<Lorlania.OpenPackResult> giveCardresultShow = new List<OpenPackResult>(); //赠送卡包ui显示
        /// <summary>
        /// Running totals over every handled purchase, gift and guide response; this class only
        /// writes them.
        /// </summary>
        StringBuilder diaList = new StringBuilder();
        int goldnum;
        int silvernum;
        int bronzenum;
        int stonenum;


        /// <summary>
        /// Order matters: LoadResources instantiates the store prefab into gameObject before any
        /// child lookup, and the views are created before ResetBarPos and AddButtonListener use the
        /// buttons and arrow.
        /// </summary>
        void Init()
        {
            LoadResources();
            Self = this;
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            blackScreen = FindChild<Image>("BlackScreen");
            blocker = FindChild<Image>("Blocker");
            // Puts the blocker on the "UI" sorting layer so it can cover the store content; it
            // stays hidden until BlackIn starts the timed cover.
            blocker.GetComponent<Canvas>().sortingLayerName = "UI";
            blocker.gameObject.SetActive(false);
            UICanvas = ILContent.UICanvas.GetComponent<RectTransform>();
            // Starts the black-screen fade and a two-second blocker, since BlackIn with no
            // argument falls back to durateion.
            BlackIn();
            prePack = FindChild<Button>("SlideBar/LeftBar/Bg/PreDeck/Button");
            mainPack = FindChild<Button>("SlideBar/LeftBar/Bg/MainPack/Button");
            items = FindChild<Button>("SlideBar/LeftBar/Bg/Items/Button");
            goldStore = FindChild<Button>("SlideBar/LeftBar/Bg/GoldStore/Button");

            arrow = FindChild("SlideBar/LeftBar/Bg/Arrow");

            storeMainObj = FindChild<RectTransform>("StoreMain").gameObject;
            prePackObj = FindChild<RectTransform>("PreDeck").gameObject;
            itemDetailObj = FindChild<RectTransform>("ItemDetail").gameObject;
            packageObj = FindChild<RectTransform>("Package").gameObject;
            goldStoreObj = FindChild<RectTransform>("GoldStore").gameObject;
            DetailBar = FindChild<RectTransform>("DetailBar").gameObject;

            leftTxt1 = FindChild<TextMeshProUGUI>("SlideBar/LeftBar/Bg/PreDeck/Text (TMP)");
            leftTxt2 = FindChild<TextMeshProUGUI>("SlideBar/LeftBar/Bg/MainPack/Text (TMP)");
            leftTxt3 = FindChild<TextMeshProUGUI>("SlideBar/LeftBar/Bg/Items/Text (TMP)");
            leftTxt4 = FindChild<TextMeshProUGUI>("SlideBar/LeftBar/Bg/GoldStore/Text (TMP)");
            // Labels come from the word table by numeric id.
            leftTxt1.text = GameStaticData.GetWordValue(154);
            leftTxt2.text = GameStaticData.GetWordValue(155);
            leftTxt3.text = GameStaticData.GetWordValue(156);
            leftTxt4.text = GameStaticData.GetWordValue(157);


            // The arrow stays hidden until a side-bar button is clicked.
            arrow.SetActive(false);

            {//Add Message Event
                // Registers handlers by service name; each handler parses the message body and
                // branches on the response State string.
                MainNetController.Ins.AddMessage(ServiceEnum.GetStoreItemHandler.ToString(), Call_GetStoreItemHandler);
                MainNetController.Ins.AddMessage(ServiceEnum.InGamePurchaseHandler.ToString(), Call_PurchaseResult);
                MainNetController.Ins.AddMessage(ServiceEnum.PurchaseCardPackHandler.ToString(), Call_PurchaseCardPackAsync);
                MainNetController.Ins.AddMessage(ServiceEnum.SteamPurchaseHandler.ToString(), Call_SteamPurchaseHandler);
                // Only State "1" is handled; State "0" and any other value are ignored for these
                // three services.
                MainNetController.Ins.AddMessage("UserOpenCardPackHandler", _msg =>
                {
                    if (_msg.State == "0")
                    {
                    }
                    else if (_msg.State == "1")
                    {
                        Call_GiveCardPackAsync(_msg);
                    }
                });

                MainNetController.Ins.AddMessage("GetAutoOpenCardPackResultHandler", _msg =>
                 {
                     if (_msg.State == "0")
                     {
                     }
                     else if (_msg.State == "1")
                     {
                         CallAutoCardPack(_msg);
                     }
                 });

                MainNetController.Ins.AddMessage("GuideOpenCardPackHandler", _msg =>
                {
                    if (_msg.State == "0")
                    {
                    }
                    else if (_msg.State == "1")
                    {
                        Call_GuideOpenCardPackAsync(_msg);
                    }
                });
            }


            // Each child view is created only when its static field is null, so repeated enables
            // do not build duplicates.
            if (storeMainView == null )
            {
                storeMainView = CreateChildView<StoreMainViewMobile>("StoreMain");
            }
            if (prePackView == null)
            {
                prePackView = CreateChildView<StoreView>("PreDeck");
                prePackView.curViewType = StoreView.ViewType.prePack;
            }
            if (mainPackView == null )
            {
                mainPackView = CreateChildView<MainPackViewMobile>("ItemDetail");

            }
            if (packageView == null )
            {
                packageView = CreateChildView<StoreView>("Package");
                packageView.curViewType = StoreView.ViewType.other;
            }
            if (goldStoreView == null )
            {
                goldStoreView = CreateChildView<GoldStoreViewMobile>("GoldStore");
            }
            if (packDetailView == null )
            {
                packDetailView = CreateChildView<PackDetailViewMobile>(DetailBar);

            }
            if (prePackDetailView == null )
            {
                prePackDetailView = CreateChildView<PrePackDetailView>("DetailShowBar");
            }
            // This view is not stored here; its own static Self is what decides whether it needs
            // creating.
            if(ItemDetailViewMobile.Self == null)
            {
                CreateChildView<ItemDetailViewMobile>("ItemShowBar");
            }

            // The result panel wrapper is rebuilt on every Init, replacing whatever controller the
            // static field held.
            resultPackController = CreatElementWithGameObject<ResultCardsPanelControllerMobile>(FindChild("ResultCardsPanel_phone"));

            // With IsSecond false, the first side-bar click fades from storeMainObj instead of
            // this value.
            nowPanel = this.gameObject;
            // Every sub-panel starts hidden; StartShowView later activates storeMainObj.
            storeMainObj.SetActive(false);
            prePackObj.SetActive(false);
            itemDetailObj.SetActive(false);
            goldStoreObj.SetActive(false);
            packageObj.SetActive(false);



            ResetBarPos();
            AddButtonListener();

            FindChild<Canvas>("SlideBar").sortingLayerName = "UI";

            // IsShow stays false until StartShowView runs.
            IsNeedUpdate = true;
            IsShow = false;
        }

        /// <summary>
        /// Loads the result panel prefab, instantiates the draw view under ILContent and wraps it
        /// as a child view, then instantiates the store panel into gameObject and parents it under
        /// MainHallPanel_New.
        /// </summary>
        public override void LoadResources()
        {
            base.LoadResources();
            ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone.ab", "ResultCardsPanel_phone.prefab");

            var ob4 = Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone.ab", "DrawMain_phone.prefab"), ILContent.Self.gameObject.transform);
            CreateChildView<DrawMainController>(ob4);

            var obj3 = ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone.ab", "StorePanel_phone.prefab");
            gameObject = Instantiate(obj3);
            SetParent(this, UIPanelMgr.Ins.GetChildGameObject("MainHallPanel_New"));
        }

        /// <summary>
        /// Init runs on every enable, so the lookups, handler registration and view setup repeat
        /// each time the object is enabled.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Init();
        }

        /// <summary>
        /// Requests the store items; the reply reaches Call_GetStoreItemHandler, which refreshes
        /// data and then clicks mainPack.
        /// </summary>
        public void Enable()
        {
            base.OnEnable();
            MainNetController.Ins.SendMessage<Message>(ServiceEnum.GetStoreItemHandler);
            ResetBarPos();
        }

        /// <summary>
        /// Hides the four listed sub-panels, resets the side bar and shows the main panel's bar
        /// buttons so the next visit starts clean.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            var disables = new List<GameObject> { storeMainObj, prePackObj, itemDetailObj, goldStoreObj };
            foreach (var item in disables)
            {
                item.SetActive(false);
            }

            ResetBarPos();
            StoreMainViewMobile.Self.ShowBarButtons();
        }

        /// <summary>
        /// The four handlers share one pattern. From the main panel, they close an open friends
        /// list, fade from storeMainObj, push BackToStoreMainPanel keyed by the current title text
        /// and set IsSecond. Otherwise they fade from nowPanel. Then the clicked button is disabled
        /// and the arrow moved onto it.
        /// </summary>
        protected void AddButtonListener()
        {
            prePack.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (!IsSecond)
                {
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow == true)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                    SecondSensePopUp(storeMainObj, prePackObj);
                    // The back action is keyed by the title text at click time;
                    // BackToStoreMainPanel is what returns to the main panel and clears IsSecond.
                    MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
                    IsSecond = true;
                }
                else
                {
                    SecondSensePopUp(nowPanel, prePackObj);
                }
                SetButtonState(prePack);
                arrow.transform.position = prePack.transform.position;
                arrow.SetActive(true);
            });
            mainPack.onClick.AddListener(() =>
            {
                if (!IsSecond)
                {
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow == true)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                    SecondSensePopUp(storeMainObj, itemDetailObj);
                    MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
                    IsSecond = true;
                }
                else
                {
                    SecondSensePopUp(nowPanel, itemDetailObj);
                }
                SetButtonState(mainPack);
                arrow.transform.position = mainPack.transform.position;
                arrow.SetActive(true);
            });
            items.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (!IsSecond)
                {
                    if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow == true)
                    {
                        MainTopPanelView.Instance.isClickFriend = false;
                        FriendsListPanelController.Instance.IsShow = false;
                    }
                    SecondSensePopUp(storeMainObj, packageObj);
                    MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
                    IsSecond = true;
                }
                else
                {
                    SecondSensePopUp(nowPanel, packageObj);
                }
                SetButtonState(items);
                arrow.transform.position = items.transform.position;
                arrow.SetActive(true);
            });
            goldStore.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                // The gold store opens only when configvo.isOpenCheat is set; otherwise a popup is
                // shown, yet the button state and arrow below still change.
                if (GameStaticData.configvo.isOpenCheat)
                {
                    if (!IsSecond)
                    {
                        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow == true)
                        {
                            MainTopPanelView.Instance.isClickFriend = false;
                            FriendsListPanelController.Instance.IsShow = false;
                        }
                        SecondSensePopUp(storeMainObj, goldStoreObj);
                        MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
                        IsSecond = true;
                    }
                    else
                    {
                        SecondSensePopUp(nowPanel, goldStoreObj);
                    }
                }
                else
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(413), null, null, GameStaticData.GetWordValue(405));
                }
                SetButtonState(goldStore);
                arrow.transform.position = goldStore.transform.position;
                arrow.SetActive(true);
            });
        }

        void Call_GetStoreItemHandler(MessageResponse obj)
        {
            // Responses are ignored while the store object is inactive.
            if (!gameObject.activeSelf) { return; }
            var memoryStream = HASocket.ParseMemory(obj.MessageBody);

            // Protobuf parse of the stored item list; the items are copied into a new list before
            // being handed to StoreData.
            var response = GetStoreItem.Parser.ParseFrom(memoryStream);
            var temp = new List<InGameItem>(response.Items);
            Debug.Log(memoryStream);
            Debug.Log(response);
            Debug.Log(temp);

            StoreData.GetSingleton().UpdateData(temp);
            StoreView.UpdateData();
            // Opening the main pack panel by simulating a click reuses the button handler's panel
            // switch and bar state.
            mainPack.onClick.Invoke();
        }

        void Call_PurchaseResult(MessageResponse obj)
        {
            // Ignored while the store object is inactive; the body is parsed before the state is
            // known.
            if (!gameObject.activeSelf) { return; }
            var memoryStream = HASocket.ParseMemory(obj.MessageBody);

            var response = InGamePurchaseResponse.Parser.ParseFrom(memoryStream);
            // State "1" is success: sound, popup and, when the response carries a new item, an
            // in-place replacement of that store entry.
            if (obj.State == "1")
            {
                AudioDeviceData.PalyAudioEffect("14", "3");
                PublicMethodUtils.Instance.SetPopupWindows(1, $"{GameStaticData.GetWordValue(411)}", null, null, "", 3);
                AudioDeviceData.PalyAudioEffect("14", "3");
                if (response.Neoitem != null)
                {
                    UpdateStoreItem(response.Neoitem);
                }

            }

            // States "12" and "13" each show their own word-table popup; any other state shows
            // nothing.
            if (obj.State == "12")
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(363), null, null, "", 4);
            }

            if (obj.State == "13")
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(362), null, null, "", 4);
            }
        }

        /// <summary>
        /// Unlike the purchase handler, this one runs even when the store is inactive. The blocker
        /// is dropped first so a failure never leaves input covered.
        /// </summary>
        void Call_PurchaseCardPackAsync(MessageResponse obj)
        {
            var memoryStream = HASocket.ParseMemory(obj.MessageBody);

            var response = PurchaseCardPackResponse.Parser.ParseFrom(memoryStream);

            BlockerDeActive();
            if (obj.State == "1")
            {
                // resuList gets every tier concatenated from diamond down to stone. Clone copies
                // the repeated field along with each message in it, so the Num decrements made
                // later by the split coroutines do not change what the result panel shows.
                var resuList = new List<Lorlania.OpenPackResult>();
                if (resultPackController != null)
                { //获得全部卡片内容
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewDiamondCards.Clone()));
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewGoldCards.Clone()));
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewSilverCards.Clone()));
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewBronzeCards.Clone()));
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewStoneCards.Clone()));
                }

                // Diamond cids are appended as comma-terminated text; the other tiers only add
                // their Num to running totals.
                foreach (var item in response.ResultPackage.NewDiamondCards)
                {
                    diaList.Append(item.Cid).Append(",");
                }
                foreach (var item1 in response.ResultPackage.NewGoldCards)
                {
                    goldnum = goldnum + (int)item1.Num;
                }
                foreach (var item2 in response.ResultPackage.NewSilverCards)
                {
                    silvernum = silvernum + (int)item2.Num;
                }
                foreach (var item3 in response.ResultPackage.NewBronzeCards)
                {
                    bronzenum = bronzenum + (int)item3.Num;
                }
                foreach (var item4 in response.ResultPackage.NewStoneCards)
                {
                    stonenum = stonenum + (int)item4.Num;
                }

                // Packtype 1 is split into packs, 2 into boxes; any other pack type gets totals
                // updated but nothing displayed.
                if (response.ResultPackage.Packtype == 1)
                {
                    //普通卡包发送
                    var HighCard = new List<OpenPackResult>(); //高级存储
                    // These lists hold the response's own messages, not clones, so the coroutines
                    // decrement Num on ResultPackage entries directly.
                    HighCard.AddRange(response.ResultPackage.NewBronzeCards);
                    HighCard.AddRange(response.ResultPackage.NewSilverCards);
                    HighCard.AddRange(response.ResultPackage.NewGoldCards);

                    var LowCard = new List<OpenPackResult>(); //低级存储
                    LowCard.AddRange(response.ResultPackage.NewStoneCards);
                    // All diamond cards collapse into one placeholder with Cid 0 whose Num is
                    // their total: diamonds with Num 2 and 1 give a placeholder Num of 3. Each
                    // placeholder copy is later swapped for a real diamond drawn from
                    // NewDiamondCards.
                    OpenPackResult diamond = new OpenPackResult();
                    diamond.Cid = 0;
                    diamond.Num = 0;
                    foreach (var item in response.ResultPackage.NewDiamondCards)
                    { //抽卡出的钻石卡都加在num里面
                        diamond.Num = diamond.Num + item.Num;
                    }
                    // With no diamonds the placeholder is left out, so the later swap never draws
                    // from an empty diamond list.
                    if (diamond.Num != 0)
                    {
                        LowCard.Add(diamond);
                    }
                    StartCoroutine(AsyncSeprateCardPacks(LowCard, response.ResultPackage, HighCard, resuList));
                }
                else if (response.ResultPackage.Packtype == 2)
                {
                    //盒子发送
                    var HighCard = new List<OpenPackResult>(); //高级存储
                    HighCard.AddRange(response.ResultPackage.NewBronzeCards);
                    HighCard.AddRange(response.ResultPackage.NewSilverCards);
                    HighCard.AddRange(response.ResultPackage.NewGoldCards);
                    var LowCard = new List<OpenPackResult>(); // 低级存储
                    LowCard.AddRange(response.ResultPackage.NewStoneCards);
                    OpenPackResult diamond = new OpenPackResult();
                    diamond.Cid = 0;
                    diamond.Num = 0;
                    foreach (var item in response.ResultPackage.NewDiamondCards)
                    { //抽卡出的钻石卡都加在num里面
                        diamond.Num = diamond.Num + item.Num;
                    }
                    if (diamond.Num != 0)
                    {
                        LowCard.Add(diamond);
                    }
                    StartCoroutine(AsyncSeprateCardBox(LowCard, response.ResultPackage, HighCard, resuList));
                }
            }
            else if (obj.State == "0")
            {
                // State "0" clears the result panel's open flag, shows a failure popup and closes
                // the loading view; other non-success states only close the loading view.
                ResultCardsPanelControllerMobile.Instance.isOpenPack = false;
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(410), null, null, "", 4);
                GameUIMgr.GetSingleController<LoadingController>().CloseView(null);
            }
            else
            {
                GameUIMgr.GetSingleController<LoadingController>().CloseView(null);
            }
        }

        void Call_SteamPurchaseHandler(MessageResponse obj)
        {
            // The body is parsed only on success; the wallet text is refreshed from the response
            // and the popup appends the response's description to a word-table prefix.
            if (obj.State == "1")
            {
                var memoryStream1 = HASocket.ParseMemory(obj.MessageBody);

                var response1 = SteamPurchaseResponse.Parser.ParseFrom(memoryStream1);
                MainBottomPanelView.Instance.SetTextByWallet(response1.UserWallet);
                AudioDeviceData.PalyAudioEffect("11", "3");
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(408) + response1.Description, null, null, "", 3);
                AudioDeviceData.PalyAudioEffect("11", "3");
            }
            else
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(409), null, null, "", 4);

            }
        }
        /// <summary>
        /// Only reached for State "1", which the registering lambda checks. The remaining card-pack
        /// count is stored before anything else so the zero check below sees this response's value.
        /// </summary>
        void Call_GiveCardPackAsync(MessageResponse obj)
        {
            var memoryStream = HASocket.ParseMemory(obj.MessageBody);
            var response = UserOpenCardPackRes.Parser.ParseFrom(memoryStream);
            BlockerDeActive();
            UserInfoModel.Instance.cardPackCnt = response.CardPackCnt;

            if (resultPackController != null)
            { //获得全部卡片内容
                // CheckResurtSame merges by Cid into the shared list, so a card from any tier, or
                // from an earlier gift response, adds to the existing entry instead of appending a
                // second one.
                CheckResurtSame(giveCardresultShow, new List<OpenPackResult>(response.ResultPackage.NewDiamondCards.Clone()));
                CheckResurtSame(giveCardresultShow, new List<OpenPackResult>(response.ResultPackage.NewGoldCards.Clone()));
                CheckResurtSame(giveCardresultShow, new List<OpenPackResult>(response.ResultPackage.NewSilverCards.Clone()));
                CheckResurtSame(giveCardresultShow, new List<OpenPackResult>(response.ResultPackage.NewBronzeCards.Clone()));
                CheckResurtSame(giveCardresultShow, new List<OpenPackResult>(response.ResultPackage.NewStoneCards.Clone()));
            }

            foreach (var item in response.ResultPackage.NewDiamondCards)
            {
                diaList.Append(item.Cid).Append(",");
            }
            foreach (var item1 in response.ResultPackage.NewGoldCards)
            {
                goldnum = goldnum + (int)item1.Num;
            }
            foreach (var item2 in response.ResultPackage.NewSilverCards)
            {
                silvernum = silvernum + (int)item2.Num;
            }
            foreach (var item3 in response.ResultPackage.NewBronzeCards)
            {
                bronzenum = bronzenum + (int)item3.Num;
            }
            foreach (var item4 in response.ResultPackage.NewStoneCards)
            {
                stonenum = stonenum + (int)item4.Num;
            }

            // Only Packtype 1 is split; for other pack types the merged list and totals still
            // change but nothing is shown.
            if (response.ResultPackage.Packtype == 1)
            {
                //普通卡包发送
                var HighCard = new List<OpenPackResult>(); //高级存储
                HighCard.AddRange(response.ResultPackage.NewBronzeCards);
                HighCard.AddRange(response.ResultPackage.NewSilverCards);
                HighCard.AddRange(response.ResultPackage.NewGoldCards);
                var LowCard = new List<OpenPackResult>(); //低级存储
                LowCard.AddRange(response.ResultPackage.NewStoneCards);
                OpenPackResult diamond = new OpenPackResult();
                diamond.Cid = 0;
                diamond.Num = 0;
                foreach (var item in response.ResultPackage.NewDiamondCards)
                { //抽卡出的钻石卡都加在num里面
                    diamond.Num = diamond.Num + item.Num;
                }
                if (diamond.Num != 0)
                {
                    LowCard.Add(diamond);
                }
                Debug.Log("UserInfoModel.Instance.cardPackCnt :" + UserInfoModel.Instance.cardPackCnt);
                // When no gift packs remain, the merged list is shown right away, before the split
                // coroutine runs. The coroutine later sets it again unless phone show and gift
                // pack are both active.
                if (UserInfoModel.Instance.cardPackCnt == 0)
                {
                    resultPackController.SetCardData(giveCardresultShow);
                    resultPackController.IsShow = true;
                    Debug.Log("打开所有卡包" + giveCardresultShow.Count);
                }

                StartCoroutine(AsyncSeprateCardPacks(LowCard, response.ResultPackage, HighCard, giveCardresultShow));
            }
        }
        /// <summary>
        /// Merges every result package of the auto-open reply by Cid into one list and shows it at
        /// once, with no pack splitting, fade or totals update.
        /// </summary>
        void CallAutoCardPack(MessageResponse obj)
        {
            var memoryStream = HASocket.ParseMemory(obj.MessageBody);
            var response = GetAutoOpenCardPackResult.Parser.ParseFrom(memoryStream);
            BlockerDeActive();
            var resuList = new List<OpenPackResult>();

            for (int i = 0; i < response.ResultPackage.Count; i++)
            {
                if (resultPackController != null)
                { //获得全部卡片内容
                    CheckResurtSame(resuList, new List<OpenPackResult>(response.ResultPackage[i].NewDiamondCards.Clone()));
                    CheckResurtSame(resuList, new List<OpenPackResult>(response.ResultPackage[i].NewGoldCards.Clone()));
                    CheckResurtSame(resuList, new List<OpenPackResult>(response.ResultPackage[i].NewSilverCards.Clone()));
                    CheckResurtSame(resuList, new List<OpenPackResult>(response.ResultPackage[i].NewBronzeCards.Clone()));
                    CheckResurtSame(resuList, new List<OpenPackResult>(response.ResultPackage[i].NewStoneCards.Clone()));
                }
            }
            resultPackController.SetCardData(resuList);
            resultPackController.IsShow = true;
        }

        /// <summary>
        /// Mirrors the purchase handler but ignores Packtype and always splits into packs. It
        /// passes ishide false, so the packs and result panel appear without the overlay fade.
        /// </summary>
        void Call_GuideOpenCardPackAsync(MessageResponse obj)
        {
            var memoryStream = HASocket.ParseMemory(obj.MessageBody);
            var response = GuideOpenCardPack.Parser.ParseFrom(memoryStream);
            BlockerDeActive();
            if (obj.State == "1")
            {
                var resuList = new List<Lorlania.OpenPackResult>();
                if (resultPackController != null)
                { //获得全部卡片内容
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewDiamondCards.Clone()));
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewGoldCards.Clone()));
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewSilverCards.Clone()));
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewBronzeCards.Clone()));
                    resuList.AddRange(new List<OpenPackResult>(response.ResultPackage.NewStoneCards.Clone()));
                }

                foreach (var item in response.ResultPackage.NewDiamondCards)
                {
                    diaList.Append(item.Cid).Append(",");
                }
                foreach (var item1 in response.ResultPackage.NewGoldCards)
                {
                    goldnum = goldnum + (int)item1.Num;
                }
                foreach (var item2 in response.ResultPackage.NewSilverCards)
                {
                    silvernum = silvernum + (int)item2.Num;
                }
                foreach (var item3 in response.ResultPackage.NewBronzeCards)
                {
                    bronzenum = bronzenum + (int)item3.Num;
                }
                foreach (var item4 in response.ResultPackage.NewStoneCards)
                {
                    stonenum = stonenum + (int)item4.Num;
                }

                var HighCard = new List<OpenPackResult>(); //高级存储
                HighCard.AddRange(response.ResultPackage.NewBronzeCards);
                HighCard.AddRange(response.ResultPackage.NewSilverCards);
                HighCard.AddRange(response.ResultPackage.NewGoldCards);
                var LowCard = new List<OpenPackResult>(); //低级存储
                LowCard.AddRange(response.ResultPackage.NewStoneCards);
                OpenPackResult diamond = new OpenPackResult();
                diamond.Cid = 0;
                diamond.Num = 0;
                foreach (var item in response.ResultPackage.NewDiamondCards)
                { //抽卡出的钻石卡都加在num里面
                    diamond.Num = diamond.Num + item.Num;
                }
                if (diamond.Num != 0)
                {
                    LowCard.Add(diamond);
                }
                StartCoroutine(AsyncSeprateCardPacks(LowCard, response.ResultPackage, HighCard, resuList, false));
            }
        }

        /// <summary>
        /// 拆包过程开始
        /// </summary>
        /// <returns></returns>
        IEnumerator AsyncSeprateCardPacks(List<OpenPackResult> LowerCard, OpenPackResultPackage ResultPackage, List<OpenPackResult> HigherCard, List<OpenPackResult> resultShow, bool ishide = true)
        {
            // Deals the cards into local packs, shuffles the pack order and hands it to the draw
            // view, then fills and shows the result panel. GameStaticData.strpid chooses the path:
            // GetCardPackLocal grouping or repeated RandomNum draws of four low and two high
            // cards. Every diamond substitution consumes ResultPackage.NewDiamondCards.
            if (GameStaticData.strpid < 10086)
            {
                List<CardPackLocal> cardPacks = new List<CardPackLocal>();
                cardPacks = GetCardPackLocal(LowerCard, HigherCard);
                // Each Cid 0 key stands for any diamond and is swapped for a drawn real diamond cid.
                foreach (CardPackLocal pack in cardPacks)
                {
                    for (int k = 0; k < pack.cards.Count; k++)
                    {
                        if (pack.cards[k] == "0")
                        {
                            // Next's upper bound is exclusive, so rd is a valid index. Each pick
                            // takes one copy and drops the entry at zero, so diamonds Num 1 and 2
                            // cover exactly three placeholders.
                            int rd = random.Next(0, ResultPackage.NewDiamondCards.Count);
                            pack.cards[k] = ResultPackage.NewDiamondCards[rd].Cid.ToString();
                            ResultPackage.NewDiamondCards[rd].Num = ResultPackage.NewDiamondCards[rd].Num - 1;
                            if (ResultPackage.NewDiamondCards[rd].Num == 0)
                            {
                                ResultPackage.NewDiamondCards.RemoveAt(rd);
                            }
                        }
                    }
                }
                // Yields one frame between building the packs and the fade.
                yield return null;

                ShuffleList(ref cardPacks);
                // With ishide the hand-off waits for the overlay fade in HideAnimeView; the guide
                // path skips the fade and rebuilds the result controller before using it.
                if (ishide)
                {
                    HideAnimeView(() =>
                    {
                        // Closing the loading view passes StartUpAni as its callback.
                        GameUIMgr.GetSingleController<LoadingController>().CloseView(MainTopPanelView.Instance.StartUpAni);
                        DrawMainController.Self.SetPack(cardPacks); //生成卡包
                        // Result data is replaced unless phone show is on and the current draw is
                        // a gift pack; in that case the list set earlier by the gift handler
                        // stays.
                        if (!GameStaticData.configvo.isPhoneShow || !DrawMainController.Self.openPackViewMobile.isGivePack)
                        {
                            resultPackController.SetCardData(resultShow); //新的一批卡带逻辑
                        }
                        resultPackController.IsShow = true;
                    });
                }
                else
                {
                    GameUIMgr.GetSingleController<LoadingController>().CloseView(MainTopPanelView.Instance.StartUpAni);
                    DrawMainController.Self.SetPack(cardPacks); //生成卡包
                    resultPackController = CreatElementWithGameObject<ResultCardsPanelControllerMobile>(FindChild("ResultCardsPanel_phone"));
                    resultPackController.SetCardData(resultShow); //新的一批卡带逻辑
                    resultPackController.IsShow = true;
                }
            }
            else
            {
                List<CardPackLocal> cardPacks = new List<CardPackLocal>();
                // Loops until both pools are empty; count is recomputed after each pack because
                // drawn entries are removed once their Num reaches zero.
                int count = LowerCard.Count + HigherCard.Count;
                while (count != 0)
                {
                    CardPackLocal cardPack = new CardPackLocal();
                    //低
                    var ran = RandomNum(ref LowerCard, 4);
                    if (ran != null)
                    {
                        List<OpenPackResult> remList = new List<OpenPackResult>();

                        foreach (var item in ran)
                        {
                            // A Cid 0 entry is the diamond placeholder and is swapped for a real
                            // diamond cid.
                            if (LowerCard[item].Cid != 0)
                            {
                                cardPack.cards.Add(LowerCard[item].Cid.ToString());
                            }
                            else
                            {
                                int rd = random.Next(0, ResultPackage.NewDiamondCards.Count);
                                cardPack.cards.Add(ResultPackage.NewDiamondCards[rd].Cid.ToString());
                                ResultPackage.NewDiamondCards[rd].Num = ResultPackage.NewDiamondCards[rd].Num - 1;
                                if (ResultPackage.NewDiamondCards[rd].Num == 0)
                                {
                                    ResultPackage.NewDiamondCards.RemoveAt(rd);
                                }
                            }
                            // Entries that reach zero are collected and removed after the loop,
                            // because removing inside it would shift the indexes that ran still
                            // points at.
                            LowerCard[item].Num = LowerCard[item].Num - 1;
                            if (LowerCard[item].Num == 0)
                            {
                                remList.Add(LowerCard[item]);
                            }
                        }

                        foreach (var rem in remList)
                        {
                            LowerCard.Remove(rem);
                        }
                    }
                    //高
                    ran.Clear();
                    ran = RandomNum(ref HigherCard, 2);
                    if (ran != null)
                    {
                        List<OpenPackResult> remList = new List<OpenPackResult>();

                        foreach (var item in ran)
                        {
                            // A high entry with Cid 0 is consumed without adding a card to the
                            // pack.
                            if (HigherCard[item].Cid != 0)
                            {
                                cardPack.cards.Add(HigherCard[item].Cid.ToString());
                            }

                            HigherCard[item].Num = HigherCard[item].Num - 1;
                            if (HigherCard[item].Num == 0)
                            {
                                remList.Add(HigherCard[item]);
                            }
                        }

                        foreach (var rem in remList)
                        {
                            HigherCard.Remove(rem);
                        }
                    }
                    // Shuffling mixes the high cards in among the low ones; the pack order is
                    // shuffled again after the loop.
                    ShuffleList(ref cardPack.cards);
                    cardPacks.Add(cardPack);
                    count = LowerCard.Count + HigherCard.Count;
                }
                yield return null;
                ShuffleList(ref cardPacks);
                HideAnimeView(() =>
                {
                    GameUIMgr.GetSingleController<LoadingController>().CloseView(MainTopPanelView.Instance.StartUpAni);
                    DrawMainController.Self.SetPack(cardPacks); //生成卡包
                    if (!GameStaticData.configvo.isPhoneShow || !DrawMainController.Self.openPackViewMobile.isGivePack)
                    {
                        resultPackController.SetCardData(resultShow); //新的一批卡带逻辑
                    }
                    resultPackController.IsShow = true;
                });
            }
        }

        /// <summary>
        /// 拆盒子
        /// </summary>
        /// <param name="LowerCard"></param>
        /// <param name="ResultPackage"></param>
        /// <param name="HigherCard"></param>
        /// <param name="resultShow"></param>
        /// <returns></returns>
        IEnumerator AsyncSeprateCardBox(List<OpenPackResult> LowerCard, OpenPackResultPackage ResultPackage, List<OpenPackResult> HigherCard, List<OpenPackResult> resultShow)
        {
            // Builds boxes of 15 packs each, drawing four low and two high cards per pack with
            // RandomNum until both pools are empty. A box always gets 15 packs, so once the pools
            // run out its remaining packs hold no cards. Packs within a box and the boxes
            // themselves are shuffled before the fade hands them to the draw view.
            List<CardBoxLocal> cardBox = new List<CardBoxLocal>();
            int count = LowerCard.Count + HigherCard.Count;
            while (count != 0)
            {
                List<CardPackLocal> cardPackList = new List<CardPackLocal>();
                // Reset per box: once a diamond placeholder is drawn, later packs in the same box
                // pass skipDiamond, so the diamond guarantee in RandomNum gives at most one forced
                // diamond per box.
                var HavechanceOnce = false;
                for (int i = 0; i < 15; i++)
                {
                    CardPackLocal cardPack = new CardPackLocal();
                    //低
                    var ran = RandomNum(ref LowerCard, 4, HavechanceOnce);
                    if (ran != null)
                    {
                        List<OpenPackResult> remList = new List<OpenPackResult>();

                        foreach (var item in ran)
                        {
                            if (LowerCard[item].Cid != 0)
                            {
                                cardPack.cards.Add(LowerCard[item].Cid.ToString());
                            }
                            else
                            {
                                // This diamond draw turns off the guarantee for the remaining
                                // packs of the current box.
                                HavechanceOnce = true;
                                int rd = random.Next(0, ResultPackage.NewDiamondCards.Count);
                                cardPack.cards.Add(ResultPackage.NewDiamondCards[rd].Cid.ToString());
                                ResultPackage.NewDiamondCards[rd].Num = ResultPackage.NewDiamondCards[rd].Num - 1;
                                if (ResultPackage.NewDiamondCards[rd].Num == 0)
                                {
                                    ResultPackage.NewDiamondCards.RemoveAt(rd);
                                }
                            }
                            // Zero-count entries are removed only after the loop so the indexes in
                            // ran stay valid.
                            LowerCard[item].Num = LowerCard[item].Num - 1;
                            if (LowerCard[item].Num == 0)
                            {
                                remList.Add(LowerCard[item]);
                            }
                        }

                        foreach (var rem in remList)
                        {
                            LowerCard.Remove(rem);
                        }
                    }
                    //高
                    ran.Clear();
                    ran = RandomNum(ref HigherCard, 2);
                    if (ran != null)
                    {
                        List<OpenPackResult> remList = new List<OpenPackResult>();

                        foreach (var item in ran)
                        {
                            if (HigherCard[item].Cid != 0)
                            {
                                cardPack.cards.Add(HigherCard[item].Cid.ToString());
                            }

                            HigherCard[item].Num = HigherCard[item].Num - 1;
                            if (HigherCard[item].Num == 0)
                            {
                                remList.Add(HigherCard[item]);
                            }
                        }

                        foreach (var rem in remList)
                        {
                            HigherCard.Remove(rem);
                        }
                    }
                    ShuffleList(ref cardPack.cards);
                    cardPackList.Add(cardPack);
                }
                CardBoxLocal cardBoxLocal = new CardBoxLocal();
                cardBoxLocal.cardPacks = cardPackList;
                // Packs are shuffled inside each box, and then the order of the boxes is shuffled
                // as well.
                ShuffleList(ref cardBoxLocal.cardPacks);
                cardBox.Add(cardBoxLocal);
                count = LowerCard.Count + HigherCard.Count;
            }
            yield return null;
            ShuffleList(ref cardBox);
            HideAnimeView(() =>
            {
                GameUIMgr.GetSingleController<LoadingController>().CloseView(MainTopPanelView.Instance.StartUpAni);
                DrawMainController.Self.SetBox(cardBox); //生成盒子

                // Unlike the pack path, result data is always replaced here, and StartUpAni is
                // called directly besides being passed to CloseView.
                resultPackController.SetCardData(resultShow); //新的一批卡带逻辑
                MainTopPanelView.Instance.StartUpAni();
                resultPackController.IsShow = true;
            });
        }


        void UpdateStoreItem(InGameItem neoItem)
        {
            // Replaces every stored item whose Id matches; the loop keeps going after a match.
            // Each replacement refreshes StoreView and then the view for the item's Sort: 1 main
            // pack, 2 pre-pack, 4 package, and 5 or anything else no extra view.
            for (var i = 0; i < StoreData.GetSingleton().items.Count; i++)
            {
                if (StoreData.GetSingleton().items[i].Id == neoItem.Id)
                {
                    StoreData.GetSingleton().items[i] = neoItem;
                    Debug.Log("neoItem:" + neoItem);
                    Debug.Log("neoItem.Sort:" + neoItem.Sort);
                    StoreView.UpdateData();
                    switch (neoItem.Sort)
                    {//更新对应列表
                        case 5://Bundle
                            break;

                        case 1://主卡包
                            mainPackView.UpdateItems();
                            break;
                        case 2://预卡包
                            prePackView.RefreshView();
                            break;
                        case 4:
                            packageView.RefreshView();
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        public static void BDLC(InGameItem neoItem)
        {
            // Acts only on the item with Id 20. It toggles the LimitCover child of the scene
            // object named "Shop_20" when both exist. When the item is limited it also re-requests
            // the store items.
            if (neoItem.Id == 20)
            {
                Debug.Log("neoItem.Limited:" + neoItem.Limited);
                if (neoItem.Limited == true)
                {
                    if (GameObject.Find("Shop_20") != null && GameObject.Find("Shop_20").transform.Find("LimitCover") != null)
                    {
                        GameObject.Find("Shop_20").transform.Find("LimitCover").gameObject.SetActive(true);
                    }
                    MainNetController.Ins.SendMessage<Message>(ServiceEnum.GetStoreItemHandler);
                }
                else
                {
                    if (GameObject.Find("Shop_20") != null && GameObject.Find("Shop_20").transform.Find("LimitCover") != null)
                    {
                        GameObject.Find("Shop_20").transform.Find("LimitCover").gameObject.SetActive(false);
                    }
                }
            }
        }
        /// <summary>
        /// Both sequences are killed before either is rebuilt, so only one overlay tween runs.
        /// Kill(false) stops a sequence without completing it, so its callbacks (IsShow reset, the
        /// passed action) do not run.
        /// </summary>
        Sequence quenceShowAni;
        Sequence quenceHideAni;
        /// <summary>
        /// IsShow is set before the overlay fades from opaque to clear over 0.5 s. After that the
        /// store BGM is stopped, the main panel shown and a limited-time shop request sent with the
        /// user's id and name.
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
            IsShow = true;

            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;
            quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));
            quenceShowAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
            });
            quenceShowAni.Play();

            AudioDeviceData.StopStoreBackActionBGM();
            storeMainObj.SetActive(true);


            Message message = new Message();
            message.ServiceName = "GetLimitedTimeShopUserItemListHandler";
            message.UserId = UserInfoModel.Instance.uid;
            message.UserName = UserInfoModel.Instance.userName;
            MainNetController.Ins.SendMessage<Message>("GetLimitedTimeShopUserItemListHandler", message, "");
        }

        /// <summary>
        /// The overlay fades from clear to opaque over 0.5 s. Only then does IsShow turn false and
        /// the callback run; if another show or hide starts first, neither happens.
        /// </summary>
        public void StartHideView(Action ac = null)
        {
            var duration = 0.5f;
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
            quenceHideAni.Join(AniBgCanvas.DOFade(1, duration));
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
                ac?.Invoke();
            });
            quenceHideAni.Play();

        }

        /// <summary>
        /// Same fade as StartHideView but leaves IsShow alone. The split coroutines hand off their
        /// packs in its callback, which is lost if StartShowView or StartHideView kills the
        /// sequence first.
        /// </summary>
        public void HideAnimeView(Action ac = null)
        {
            var duration = 0.5f;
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
            quenceHideAni.Join(AniBgCanvas.DOFade(1, duration));
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                ac?.Invoke();
            });
            quenceHideAni.Play();

        }

        public void SecondSensePopUp(GameObject from, GameObject to)
        {
            // The target is shown at once while the old panel fades, so the two overlap for
            // animeTime_move seconds.
            if (!to.gameObject.activeSelf)
            {
                to.SetActive(true);
            }
            // The store main view's own object is never faded here; a from object without a
            // CanvasGroup also stays active.
            if (from != StoreMainViewMobile.Self.gameObject)
            {
                CanvasGroup group = from.GetComponent<CanvasGroup>();
                if (group != null)
                {
                    // DOComplete finishes any fade still running on this group, firing its
                    // onComplete, before a new one starts.
                    group.DOComplete();
                    group.alpha = 1;
                    group.DOFade(0, animeTime_move).SetEase(selectedEase).onComplete += () =>
                    {
                        // Alpha is restored to 1 after deactivation so the panel is opaque the
                        // next time it is shown.
                        group.gameObject.SetActive(false);
                        group.alpha = 1;
                    };
                }
            }
            // nowPanel becomes the target even when no fade ran.
            nowPanel = to;
        }

        public void BackToStoreMainPanel(bool haveAc)
        {
            // Fades out whichever sub-panel is current, shows the main panel, clears IsSecond so
            // the next side-bar click registers a back action again, and re-enables all side-bar
            // buttons.
            SecondSensePopUp(nowPanel, storeMainObj);
            IsSecond = false;
            ResetBarPos();
        }

        void SetButtonState(Button button)
        {
            // Re-enables all four buttons, then disables only the clicked one so its panel cannot
            // be re-entered while shown.
            prePack.interactable = true;
            mainPack.interactable = true;
            items.interactable = true;
            goldStore.interactable = true;

            button.interactable = false;
        }

        /// <summary>
        /// reset arrow pos and button state
        /// </summary>
        public void ResetBarPos()
        {
            // Called on enable, disable and return to the main panel, so no button stays disabled
            // once its sub-panel is left.
            prePack.interactable = true;
            mainPack.interactable = true;
            items.interactable = true;
            goldStore.interactable = true;
            arrow.SetActive(false);
        }

        /// <summary>
        /// 黑屏+控制点击时间
        /// </summary>
        public void BlackIn(float time = 0)
        {
            // Alpha is forced to 1 only when it is exactly 0. The fade and the blocker run as
            // separate coroutines, and a time of 0 falls back to durateion, so BlackIn() covers
            // input for about 2 seconds.
            if (blackScreen.color.a == 0)
            {
                var mColor = blackScreen.color;
                mColor.a = 1;
                blackScreen.color = mColor;
            }
            if (!blackScreen.gameObject.activeSelf)
            {
                blackScreen.gameObject.SetActive(true);
            }
            StartCoroutine(BlackScreenIE());

            if (time == 0) { time = durateion; }
            StartCoroutine(ScreenCoverIE(time));
        }

        /// <summary>
        /// 黑屏
        /// </summary>
        /// <returns></returns>
        IEnumerator BlackScreenIE()
        {
            // Alpha moves linearly from 1 toward 0.001 over durateion seconds of frame time; after
            // 1 of 2 seconds it is about 0.5. The object is deactivated once the time runs out.
            float startTime = 0;
            while (startTime < durateion)
            {
                Color mColor = blackScreen.color;
                mColor.a = Mathf.Lerp(1, 0.001f, startTime / durateion);
                blackScreen.color = mColor;
                startTime += Time.deltaTime;
                yield return null;
            }
            blackScreen.gameObject.SetActive(false);
        }

        /// <summary>
        /// 点击事件协程
        /// </summary>
        /// <param name="duration"></param>
        /// <returns></returns>
        IEnumerator ScreenCoverIE(float duration)
        {
            // The test is <=, so even a duration of 0 keeps the blocker up for one frame. Time is
            // summed from deltaTime, so the cover tracks scaled game time.
            float passedTime = 0;
            blocker.gameObject.SetActive(true);
            while (passedTime <= duration)
            {
                passedTime += Time.deltaTime;
                yield return null;
            }
            blocker.gameObject.SetActive(false);
        }

        public void BlockerActive()
        {
            // Manual controls; the card-pack handlers call BlockerDeActive, so a response can lift
            // a timed cover early.
            blocker.gameObject.SetActive(true);
        }

        public void BlockerDeActive()
        {
            blocker.gameObject.SetActive(false);
        }

        /// <summary>
        /// 跳转金币商店（处理直播页面）
        /// </summary>
        public void JumpToGoldStore()
        {
            // The main hall is called with argument 4 before the click is simulated, so the gold
            // store's gate and bar state apply as for a real click.
            MainHallPanelController.Instance.ClickBlack(4);
            goldStore.onClick.Invoke();
        }

        /// <summary>
        /// 跳转卡柜（处理直播页面）
        /// </summary>
        public void JumpToCardBox()
        {
            // Same as JumpToGoldStore but opens the main pack panel through its button handler.
            MainHallPanelController.Instance.ClickBlack(4);
            mainPack.onClick.Invoke();
        }


        /// <summary>
        /// 检查卡片是不是重复，如果重复直接相加（主要是因为赠送卡包把结果分开，卡片合起来）
        /// </summary>
        /// <param name="result"></param>
        public void CheckResurtSame(List<Lorlania.OpenPackResult> result, List<Lorlania.OpenPackResult> backList)
        {
            // Merges backList into result by Cid: a match adds its Num to the existing entry,
            // otherwise the entry object itself is appended. For example, result [Cid 5, Num 1]
            // and backList [Cid 5, Num 2; Cid 7, Num 1] give [5: 3, 7: 1]. Repeats inside backList
            // merge too, because appended entries become searchable.
            for (int i = 0; i < backList.Count; i++)
            {
                if (!CheckResurtIsContent(result, backList[i]))
                {
                    result.Add(backList[i]);
                }
            }
        }

        /// <summary>
        /// 判断resultshow是否含有
        /// </summary>
        /// <param name="result"></param>
        /// <param name="resurt"></param>
        public bool CheckResurtIsContent(List<Lorlania.OpenPackResult> result, Lorlania.OpenPackResult resurt)
        {
            // Returns true at the first entry with the same Cid and adds the incoming Num to it,
            // so this check also performs the merge.
            for (int i = 0; i < result.Count; i++)
            {
                if (result[i].Cid == resurt.Cid)
                {
                    result[i].Num += resurt.Num;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获得卡包排序展示
        /// </summary>
        /// <param name="LowerCard"></param>
        /// <param name="HigherCard"></param>
        /// <returns></returns>
        public List<CardPackLocal> GetCardPackLocal(List<OpenPackResult> LowerCard, List<OpenPackResult> HigherCard)
        {
            // Expands each entry into Num copies of its Cid string and shuffles each list by
            // random Guid ordering. A placeholder with Num 3 becomes three "0" strings that the
            // caller later swaps for real diamonds.
            int allNum = 0;//卡片总数判断卡片大卡还是小卡
            List<String> lowCardList = new List<string>();
             foreach(OpenPackResult oracDto in LowerCard)
            {
                for(int i = 1; i <= oracDto.Num; i++)
                {
                    lowCardList.Add(oracDto.Cid.ToString());
                    allNum = allNum + 1;
                }
            }
            lowCardList = lowCardList.OrderBy(i => Guid.NewGuid()).ToList();

            List<String> highCardList = new List<string>();
            foreach (OpenPackResult intData in HigherCard)
            {
                for (int i = 1; i <= intData.Num; i++)
                {
                    highCardList.Add(intData.Cid.ToString());
                    allNum = allNum + 1;
                }
            }
            highCardList = highCardList.OrderBy(i => Guid.NewGuid()).ToList();

            List<CardPackLocal> cardPackLocalList = new List<CardPackLocal>();
            // Integer division: 16 cards give 2 packs, and fewer than 12 give at most 1, which
            // takes the single-pack branch.
            int bagNum = allNum / 6;//卡包数量
            if (bagNum > 1)
            {//有超过一包的情况
                // Building packs from one high card plus five low cards is done only when there
                // are no more high cards than packs. Otherwise every card is dealt in turn across the packs.
                if (highCardList.Count <= bagNum)
                { //保证大卡数量少与等于卡包数
                    // Pack i takes high card i and low cards 5i to 5i+4. For example, 2 high and
                    // 10 low give two packs of six, using every low card.
                    for (int i = 0; i < highCardList.Count; i++)
                    { //一张大卡加5张小卡不重复组合卡包
                        CardPackLocal pk = new CardPackLocal();
                        pk.cards.Add(highCardList[i]);
                        for (int j = 0; j < 5; j++)
                        {
                            pk.cards.Add(lowCardList[j + i * 5]);
                        }
                        cardPackLocalList.Add(pk);
                    }
                }
                else
                {
                    // Round-robin dealing: with 2 packs, high cards 0 and 2 go to pack 0 and 1 and
                    // 3 to pack 1, and the low cards alternate the same way.
                    for (int i = 0; i < bagNum; i++)
                    {
                        cardPackLocalList.Add(new CardPackLocal());
                    }
                    for (int i = 0; i < highCardList.Count; i++)
                    {
                        cardPackLocalList[i % bagNum].cards.Add(highCardList[i]);
                    }
                    for (int i = 0; i < lowCardList.Count; i++)
                    {
                        cardPackLocalList[i % bagNum].cards.Add(lowCardList[i]);
                    }
                }
            }
            else
            {
                // Below two packs everything goes into one pack, low cards first; an empty input
                // still yields one pack with no cards.
                CardPackLocal pk = new CardPackLocal();
                foreach (string low in lowCardList)
                {
                    pk.cards.Add(low);
                }
                foreach (string high in highCardList)
                {
                    pk.cards.Add(high);
                }
                cardPackLocalList.Add(pk);
            }
            return cardPackLocalList;
        }



        /// <summary>
        /// Picks num indexes from the pool with no randomness, despite the name. The list is sorted
        /// in place, largest Num first, and callers index it in that order. Up to num distinct
        /// non-diamond indexes are taken, and the diamond placeholder then takes the last slot
        /// unless skipped. Repeats of entries with Num above 1 fill any gap.
        /// </summary>
        List<int> RandomNum(ref List<OpenPackResult> ipen, int num, bool skipDiamond = false)
        {
            List<int> result = new List<int>();

            int temp = 0;

            foreach (var item in ipen)
            {
                temp += (int)item.Num;
            }

            // When the pool holds fewer than num copies in total, the request shrinks to what is
            // left. For example, a pool with Num values 2 and 1 fills a request for 4 with 3 picks.
            if (temp < num) { num = temp; }
            {
                //高數量優先 且沒有重複
                ipen.Sort((OpenPackResult left, OpenPackResult right) => { return (int)(right.Num - left.Num); });

                //從一個開始
                for (int i = 0; i < ipen.Count; i++)
                {
                    // Diamond placeholders are skipped here and added only by the guarantee step
                    // below.
                    if (ipen[i].Cid != 0)
                    {
                        result.Add(i);
                        if (result.Count == num) { break; }
                    }
                }
                int diaIndex = -1;
                for (int i = 0; i < ipen.Count; i++)
                {
                    if (ipen[i].Cid == 0)
                    {
                        diaIndex = i;
                        break;
                    }
                }
                //保證钻石卡的出現
                if (!skipDiamond && diaIndex != -1)
                {
                    // With the list full, the last non-diamond pick gives way to the diamond, so a
                    // guaranteed pick never makes the result longer than num.
                    if (result.Count == num)
                    {
                        result.RemoveAt(num - 1);
                    }
                    result.Add(diaIndex);
                }


                //卡片數量一定足夠的時候彌補重複
                if (result.Count < num)
                {
                    // Each entry adds at most Num minus 1 repeats, since one copy was already
                    // picked. Pool A 3, C 2, B 1 with num 4 gives [0, 1, 2, 0], and the caller's
                    // decrements then leave A at 1.
                    for (int i = 0; i < ipen.Count && result.Count < num; i++)
                    {
                        if (ipen[i].Num > 1)
                        {
                            for (int j = 1; j < ipen[i].Num && result.Count < num; j++)
                            {
                                result.Add(i);
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Permutes the list in place: it copies the items, clears the list, then moves random
        /// items back one by one. Remove drops the first equal item, which is harmless for repeated
        /// strings because the copies are equal.
        /// </summary>
        void ShuffleList<T>(ref List<T> list)
        {
            List<T> templist = new List<T>(list);
            list.Clear();
            while (templist.Count > 0)
            {
                var ran = templist[random.Next(0, templist.Count)];
                list.Add(ran);
                templist.Remove(ran);
            }
        }
    }//class
}//namespace
