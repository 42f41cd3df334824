/*
 * Runs the mobile store screen. It loads and parents the store prefab, finds its five panel roots
 * and child views, registers network handlers, and turns server card-pack results into packs or
 * boxes dealt locally for the drawing screen. OnEnable calls Init, which has to load resources
 * before it looks up children, and child views held in static fields are created once and then
 * reused. The pack-opening handlers parse the message body. Most of them tally counts and split
 * the cards into a bronze/silver/gold list and a stone list with one merged diamond entry of Cid
 * 0, then start a coroutine that deals those lists into CardPackLocal groups. On most paths the
 * coroutine then fades AniBgCanvas through HideAnimeView, and the fade's callback hands the packs
 * to DrawMainController and fills the result panel.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// Most references are static, so every instance shares them. Init reassigns the panel
    /// GameObjects and resultPackController each time it runs, but it only creates the static child
    /// views while they are still null.
    /// </summary>
    public class StorePanelViewMobile : AView
    {
        /// <summary>
        /// Points at the instance whose Init ran most recently.
        /// </summary>
        public static StorePanelViewMobile Self;

        /// <summary>
        /// One generator drives the diamond substitution, the higher-card picks and ShuffleList, so
        /// all dealing randomness comes from here.
        /// </summary>
        private System.Random random = new System.Random();

        /// <summary>
        /// Running merge of cards from successive UserOpenCardPackHandler responses. Entries with
        /// an equal Cid are combined by adding Num, and nothing in this class empties the list, so
        /// totals keep growing across responses.
        /// </summary>
        public List<Lorlania.OpenPackResult> giveCardresultShow = new List<Lorlania.OpenPackResult>();

        /// <summary>
        /// Instance of StorePanel_phone created in LoadResources. Init makes it this view's
        /// gameObject.
        /// </summary>
        public GameObject thisGo;

        /// <summary>
        /// The five panel roots (storeMain, preDeck, itemDetail, goldStore, package) are found by
        /// name in Init. ShowPanel and CloseAllPanel work only against these five.
        /// </summary>
        public static GameObject storeMain;

        public static GameObject preDeck;

        public static GameObject itemDetail;

        public static GameObject goldStore;

        public static GameObject package;

        /// <summary>
        /// This and the other static child views are created in Init only while null, so they
        /// outlive the instance that made them.
        /// </summary>
        public static StoreMainViewMobile storeMainView;

        public static StoreView prePackView;

        public static PreDeckViewMobile preDeckView;

        public static MainPackViewMobile mainPackView;

        public static GoldStoreViewMobile goldStoreView;

        public static PackageViewMobile packageView;

        public static OpenPackView openPackView;
        public static ResultCardListPanelController_phone openPackResult;

        /// <summary>
        /// Unlike the guarded child views, this controller is recreated on every Init and again in
        /// the non-hiding branch of AsyncSeprateCardPacks.
        /// </summary>
        public static ResultCardsPanelControllerMobile resultPackController;

        public static PrePackDetailView prePackDetailView;

        public static GiftPackViewMobile giftPackView;

        public static GameObject giftPack;

        /// <summary>
        /// Created lazily the first time OpenCardDetailsView runs.
        /// </summary>
        public StoreOpenPackDetailController storeOpenPackDetail;
        /// <summary>
        /// Full-screen fade layer shared by the show, hide and hide-animation sequences. It is
        /// activated for each fade and deactivated when the fade completes.
        /// </summary>
        public CanvasGroup AniBgCanvas;

        public static StoreUIFxViewMobile storeUIFxView;

        public static GameObject nowPanel;

        public static PackDetailViewMobile packDetailView;

        /// <summary>
        /// Hidden in Init and toggled with Tab in M_Update. After a card-pack purchase it shows the
        /// running tallies from CountOpenedCards.
        /// </summary>
        private UnityEngine.UI.Text Debugtext;

        /// <summary>
        /// Container passed to PackDetailViewMobile in Init.
        /// </summary>
        private GameObject DetailBar;
        //屏蔽屏
        private Image blocker;

        public static bool IsSecond;

        /// <summary>
        /// goldnum, silvernum, bronzenum and stonenum are running card totals added to by
        /// CountOpenedCards. Nothing here resets them, so they accumulate for the life of the
        /// instance.
        /// </summary>
        private int goldnum;

        private int silvernum;

        private int bronzenum;

        private int stonenum;

        /// <summary>
        /// Diamond card ids in the order they were opened, each followed by a comma, e.g. "12,40,".
        /// </summary>
        private System.Text.StringBuilder diaList = new System.Text.StringBuilder();
        /// <summary>
        /// Both sequences are killed before any new fade starts, so only one AniBgCanvas fade runs
        /// at a time and a cancelled fade never fires its callback.
        /// </summary>
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        /// <summary>
        /// Init runs on every enable, so resource loading, the handler registrations and the
        /// store-item request are repeated each time the component is enabled.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            Init();
        }
        public void Init()
        {
            // LoadResources instantiates thisGo, so it has to come before the assignment below
            // that makes thisGo the view's gameObject.
            LoadResources();
            gameObject = thisGo;
            Self = this;
            // The panel counts as hidden until StartShowView sets IsShow.
            IsShow = false;
            // Each of these lookups expects a child with exactly that name. The .gameObject access
            // throws if a RectTransform lookup comes back null.
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            storeMain = FindChild<RectTransform>("StoreMain").gameObject;
            preDeck = FindChild<RectTransform>("PreDeck").gameObject;
            itemDetail = FindChild<RectTransform>("ItemDetail").gameObject;
            goldStore = FindChild<RectTransform>("GoldStore").gameObject;
            package = FindChild<RectTransform>("Package").gameObject;
            DetailBar = FindChild<RectTransform>("DetailBar").gameObject;
            giftPack = FindChild("GiftPack");

            Debugtext = this.FindChild<UnityEngine.UI.Text>("DebugText");
            // The debug overlay starts hidden. Tab shows it through M_Update.
            Debugtext.gameObject.SetActive(false);

            // The handler is registered before the request on the next line goes out, so the reply
            // has a receiver.
            MainNetController.Ins.AddMessage(Lorlania.ServiceEnum.GetStoreItemHandler.ToString(), Call_GetStoreItemHandler);
            MainNetController.Ins.SendMessage(Lorlania.ServiceEnum.GetStoreItemHandler);
            // Purchase, card-pack purchase and Steam purchase replies are routed to their Call_
            // methods. Each method checks State itself.
            MainNetController.Ins.AddMessage(Lorlania.ServiceEnum.InGamePurchaseHandler.ToString(), Call_PurchaseResult);
            MainNetController.Ins.AddMessage(Lorlania.ServiceEnum.PurchaseCardPackHandler.ToString(), Call_PurchaseCardPackAsync);
            MainNetController.Ins.AddMessage(Lorlania.ServiceEnum.SteamPurchaseHandler.ToString(), Call_SteamPurchaseHandler);
            // The three handlers registered by name dispatch only on State "1". State "0" and any
            // other value are dropped without feedback.
            MainNetController.Ins.AddMessage("UserOpenCardPackHandler", (_msg) =>
            {
                if (_msg.State != "0")
                {
                    if (_msg.State == "1")
                    {
                        Call_GiveCardPackAsync(_msg);
                    }
                }
            });
            MainNetController.Ins.AddMessage("GetAutoOpenCardPackResultHandler", (_msg) =>
            {
                if (_msg.State != "0")
                {
                    if (_msg.State == "1")
                    {
                        CallAutoCardPack(_msg);
                    }
                }
            });
            MainNetController.Ins.AddMessage("GuideOpenCardPackHandler", (_msg) =>
            {
                if (_msg.State != "0")
                {
                    if (_msg.State == "1")
                    {
                        Call_GuideOpenCardPackAsync(_msg);
                    }
                }
            });

            // Each guarded child view is created only once across all instances, because the
            // static field keeps it after this instance is gone.
            if (storeMainView == null)
            {
                storeMainView = CreateChildView<StoreMainViewMobile>("StoreMain");
            }

            if (prePackView == null)
            {
                prePackView = CreateChildView<StoreView>("PreDeck");
            }

            if (mainPackView == null)
            {
                mainPackView = CreateChildView<MainPackViewMobile>("ItemDetail");
            }

            if (goldStoreView == null)
            {
                goldStoreView = CreateChildView<GoldStoreViewMobile>("GoldStore");
            }

            if (packageView == null)
            {
                packageView = CreateChildView<PackageViewMobile>("Package");
            }

            // The UI effects view is attached to the panel root itself, not to a named child.
            if (storeUIFxView == null)
            {
                storeUIFxView = CreateChildView<StoreUIFxViewMobile>(gameObject);
            }

            if (packDetailView == null)
            {
                packDetailView = CreateChildView<PackDetailViewMobile>(DetailBar);
            }

            if (prePackDetailView == null)
            {
                prePackDetailView = CreateChildView<PrePackDetailView>("DetailShowBar");
            }

            if (giftPackView == null)
            {
                giftPackView = CreateChildView<GiftPackViewMobile>(giftPack);
            }

            // Recreated without a null guard, so each Init replaces the previous controller
            // reference.
            resultPackController = CreatElementWithGameObject<ResultCardsPanelControllerMobile>(FindChild("ResultCardsPanel_phone"));

            // The guard is ItemDetailViewMobile.Self rather than a field, and the created view is
            // not stored here.
            if (ItemDetailViewMobile.Self == null)
            {
                CreateChildView<ItemDetailViewMobile>("ItemShowBar");
            }
            nowPanel = this.gameObject;

            // All five panel roots start inactive. Call_GetStoreItemHandler later reactivates
            // storeMain through ShowPanel.
            storeMain.SetActive(false);
            preDeck.SetActive(false);
            itemDetail.SetActive(false);
            goldStore.SetActive(false);
            package.SetActive(false);

            IsNeedUpdate = true;

        }

        /// <summary>
        /// Builds the detail controller on first use, then passes it the card's properties and
        /// icon. The two dictionary arguments are not read here.
        /// </summary>
        public void OpenCardDetailsView(Dictionary<int, List<string>> currentCardsIconDic, Dictionary<int, List<int>> currentCardsNumDic, Lorlania.CardProperty cardData, string cardIcon)
        {
            if (storeOpenPackDetail == null)
            {
                storeOpenPackDetail = CreateChildView<StoreOpenPackDetailController>("OpenPackCardDetailsPanel");
            }
            storeOpenPackDetail.InitCardsData(cardData, cardIcon);
        }

        /// <summary>
        /// Steam purchase reply. The body is parsed only for State "1". On success the wallet
        /// display is updated, and a popup shows word 408 followed by the server's description,
        /// with the same audio effect played before and after it. Any other state shows word 409 as
        /// a failure popup.
        /// </summary>
        private void Call_SteamPurchaseHandler(Lorlania.MessageResponse obj)
        {
            if (obj.State == "1")
            {
                System.IO.MemoryStream memory = HASocket.ParseMemory(obj.MessageBody);
                Lorlania.SteamPurchaseResponse _beanMain = Lorlania.SteamPurchaseResponse.Parser.ParseFrom(memory);
                MainBottomPanelView.Instance.SetTextByWallet(_beanMain.UserWallet);

                AudioDeviceData.PalyAudioEffect("11", "3");
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(408) + _beanMain.Description, null, null, "", 3, false);
                AudioDeviceData.PalyAudioEffect("11", "3");
            }
            else
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(409), null, null, "", 4, false);
            }

        }

        /// <summary>
        /// Splits an already-received result package and starts the matching dealing coroutine:
        /// Packtype 1 goes to AsyncSeprateCardPacks, Packtype 2 to AsyncSeprateCardBox, and any
        /// other type does nothing. Unlike the Call_ handlers, it neither tallies counts nor
        /// releases the blocker.
        /// </summary>
        public void CardPackAnimeShow(Lorlania.OpenPackResultPackage resultPackage)
        {
            Debug.Log("收到消息");
            List<Lorlania.OpenPackResult> ListAllResult = new List<Lorlania.OpenPackResult>();
            if (resultPackController != null)
            {
                // The display list is built from Clone() copies, while LowerCard and HigherCard
                // below add the package's own entries. The dealing coroutines count those entries'
                // Num down, and the copies keep the original counts for the result panel. If
                // resultPackController is null, the display list stays empty.
                ListAllResult.AddRange(new List<Lorlania.OpenPackResult>(resultPackage.NewDiamondCards.Clone()));
                ListAllResult.AddRange(new List<Lorlania.OpenPackResult>(resultPackage.NewGoldCards.Clone()));
                ListAllResult.AddRange(new List<Lorlania.OpenPackResult>(resultPackage.NewSilverCards.Clone()));
                ListAllResult.AddRange(new List<Lorlania.OpenPackResult>(resultPackage.NewBronzeCards.Clone()));
                ListAllResult.AddRange(new List<Lorlania.OpenPackResult>(resultPackage.NewStoneCards.Clone()));
            }
            if (resultPackage.Packtype == 1)
            {
                List<Lorlania.OpenPackResult> LowerCard = new List<Lorlania.OpenPackResult>();
                LowerCard.AddRange(resultPackage.NewBronzeCards);
                LowerCard.AddRange(resultPackage.NewSilverCards);
                LowerCard.AddRange(resultPackage.NewGoldCards);
                List<Lorlania.OpenPackResult> HigherCard = new List<Lorlania.OpenPackResult>();
                HigherCard.AddRange(resultPackage.NewStoneCards);
                // All diamond entries collapse into one placeholder with Cid 0. For example,
                // diamonds {Cid 12, Num 1} and {Cid 40, Num 2} give {Cid 0, Num 3}. The dealing
                // code later swaps each Cid 0 card for a real diamond drawn from the package.
                Lorlania.OpenPackResult dia = new Lorlania.OpenPackResult();
                dia.Cid = 0;
                dia.Num = 0;
                foreach (Lorlania.OpenPackResult diaitem in resultPackage.NewDiamondCards)
                {
                    dia.Num += diaitem.Num;
                }
                if (dia.Num != 0)
                { HigherCard.Add(dia); }

                // HigherCard is passed as the coroutine's first argument and LowerCard as its
                // third. The copies are shallow, so the entries inside are still the package's
                // own.
                StartCoroutine(AsyncSeprateCardPacks(new List<Lorlania.OpenPackResult>(HigherCard), resultPackage, new List<Lorlania.OpenPackResult>(LowerCard), new List<Lorlania.OpenPackResult>(ListAllResult)));
            }
            else if (resultPackage.Packtype == 2)
            {
                List<Lorlania.OpenPackResult> LowerCard = new List<Lorlania.OpenPackResult>();
                LowerCard.AddRange(resultPackage.NewBronzeCards);
                LowerCard.AddRange(resultPackage.NewSilverCards);
                LowerCard.AddRange(resultPackage.NewGoldCards);
                List<Lorlania.OpenPackResult> HigherCard = new List<Lorlania.OpenPackResult>();
                HigherCard.AddRange(resultPackage.NewStoneCards);
                Lorlania.OpenPackResult dia = new Lorlania.OpenPackResult();
                dia.Cid = 0;
                dia.Num = 0;
                foreach (Lorlania.OpenPackResult diaitem in resultPackage.NewDiamondCards)
                {
                    dia.Num += diaitem.Num;
                }
                if (dia.Num != 0)
                { HigherCard.Add(dia); }
                Debug.Log("开启携程");
                // The box path takes the same argument order as the pack path: the stone and
                // diamond list first, bronze/silver/gold third.
                StartCoroutine(AsyncSeprateCardBox(new List<Lorlania.OpenPackResult>(HigherCard), resultPackage, new List<Lorlania.OpenPackResult>(LowerCard), new List<Lorlania.OpenPackResult>(ListAllResult)));
            }
        }

        /// <summary>
        /// Auto-open reply. It merges every result package into one list by Cid through
        /// CheckResurtSame and shows the result panel directly, with no local pack dealing and no
        /// count tally.
        /// </summary>
        private void CallAutoCardPack(Lorlania.MessageResponse obj)
        {

            System.IO.MemoryStream memory = HASocket.ParseMemory(obj.MessageBody);
            Lorlania.GetAutoOpenCardPackResult _beanMain = Lorlania.GetAutoOpenCardPackResult.Parser.ParseFrom(memory);
            // Releases the input blocker before the results are shown.
            StoreUIFxViewMobile.Self.BlockerDeActive();
            List<Lorlania.OpenPackResult> resultShow = new List<Lorlania.OpenPackResult>();
            for (int i = 0; i < _beanMain.ResultPackage.Count; i++)
            {
                if (resultPackController != null)
                {
                    CheckResurtSame(resultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage[i].NewDiamondCards.Clone()));
                    CheckResurtSame(resultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage[i].NewGoldCards.Clone()));
                    CheckResurtSame(resultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage[i].NewSilverCards.Clone()));
                    CheckResurtSame(resultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage[i].NewBronzeCards.Clone()));
                    CheckResurtSame(resultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage[i].NewStoneCards.Clone()));
                }
            }
            resultPackController.SetCardData(resultShow);
            resultPackController.IsShow = true;
        }

        /// <summary>
        /// Merges backList into result by Cid. An unseen Cid is appended, and a seen Cid adds its
        /// Num to the existing entry. Example: result {7:1} and backList {7:2},{9:1} give
        /// {7:3},{9:1}. Entries appended earlier in the same call also take part, so duplicates
        /// inside backList merge too.
        /// </summary>
        public void CheckResurtSame(List<Lorlania.OpenPackResult> result, List<Lorlania.OpenPackResult> backList)
        {
            for (int i = 0; i < backList.Count; i++)
            {
                if (!CheckResurtIsContent(result, backList[i]))
                {
                    result.Add(backList[i]);
                }
            }
        }

        /// <summary>
        /// Linear search for the first entry with the same Cid. On a match it adds the incoming Num
        /// into that entry, changing the list's element in place, and returns true. It returns
        /// false for an empty list or no match, and the caller then appends.
        /// </summary>
        public bool CheckResurtIsContent(List<Lorlania.OpenPackResult> result, Lorlania.OpenPackResult resurt)
        {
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
        /// Open-owned-packs reply. It stores the remaining pack count and merges the cards into the
        /// shared giveCardresultShow. Only Packtype 1 is dealt into packs, and other types are only
        /// merged and tallied.
        /// </summary>
        private void Call_GiveCardPackAsync(Lorlania.MessageResponse obj)
        {
            UnityEngine.Debug.Log("打开所有卡包收到");
            System.IO.MemoryStream memory = HASocket.ParseMemory(obj.MessageBody);
            Lorlania.UserOpenCardPackRes _beanMain = Lorlania.UserOpenCardPackRes.Parser.ParseFrom(memory);
            StoreUIFxViewMobile.Self.BlockerDeActive();
            // The server's remaining pack count, read below to decide whether this was the last
            // pack.
            UserInfoModel.Instance.cardPackCnt = _beanMain.CardPackCnt;
            if (resultPackController != null)
            {
                CheckResurtSame(giveCardresultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewDiamondCards.Clone()));
                CheckResurtSame(giveCardresultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewGoldCards.Clone()));
                CheckResurtSame(giveCardresultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewSilverCards.Clone()));
                CheckResurtSame(giveCardresultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewBronzeCards.Clone()));
                CheckResurtSame(giveCardresultShow, new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewStoneCards.Clone()));
            }
            CountOpenedCards(_beanMain.ResultPackage);
            if (_beanMain.ResultPackage.Packtype == 1)
            {
                List<Lorlania.OpenPackResult> LowerCard = BuildLowerCards(_beanMain.ResultPackage);
                List<Lorlania.OpenPackResult> HigherCard = BuildHigherCards(_beanMain.ResultPackage);
                UnityEngine.Debug.Log("UserInfoModel.Instance.cardPackCnt :" + UserInfoModel.Instance.cardPackCnt);
                // When no packs remain, the accumulated list of all opened cards is shown at once,
                // before the coroutine below sets it again after its fade.
                if (UserInfoModel.Instance.cardPackCnt == 0)
                {
                    resultPackController.SetCardData(giveCardresultShow);
                    resultPackController.IsShow = true;
                    UnityEngine.Debug.Log("打开所有卡包" + giveCardresultShow.Count);
                }
                // The shared running list is passed by reference, so the result panel receives
                // every card merged so far, not just this response's cards.
                StartCoroutine(AsyncSeprateCardPacks(HigherCard, _beanMain.ResultPackage, LowerCard, giveCardresultShow, true));
            }
        }

        /// <summary>
        /// Card-pack purchase reply. The body is parsed and the blocker released before State is
        /// checked. State "1" deals by Packtype. "0" shows word 410 and closes the loading view.
        /// Any other state only closes the loading view.
        /// </summary>
        private void Call_PurchaseCardPackAsync(Lorlania.MessageResponse obj)
        {
            System.IO.MemoryStream memory = HASocket.ParseMemory(obj.MessageBody);
            Lorlania.PurchaseCardPackResponse _beanMain = Lorlania.PurchaseCardPackResponse.Parser.ParseFrom(memory);
            StoreUIFxViewMobile.Self.BlockerDeActive();
            UnityEngine.Debug.Log(obj.State);
            if (obj.State == "1")
            {
                List<Lorlania.OpenPackResult> resultShow = new List<Lorlania.OpenPackResult>();
                if (resultPackController != null)
                {
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewDiamondCards.Clone()));
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewGoldCards.Clone()));
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewSilverCards.Clone()));
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewBronzeCards.Clone()));
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewStoneCards.Clone()));
                }
                CountOpenedCards(_beanMain.ResultPackage);
                // The debug line reports totals accumulated across every tallied response since
                // this instance was created, not just this purchase.
                Debugtext.text = string.Format("本次游戏内金卡开出{0}张,银卡开出{1}张,铜卡开出{2}张,原石开出{3}张,宝钻开出的cid为{4}", goldnum, silvernum, bronzenum, stonenum, diaList.ToString());
                if (_beanMain.ResultPackage.Packtype == 1)
                {
                    List<Lorlania.OpenPackResult> LowerCard = BuildLowerCards(_beanMain.ResultPackage);
                    List<Lorlania.OpenPackResult> HigherCard = BuildHigherCards(_beanMain.ResultPackage);
                    // Packtype 1 deals individual packs with ishide true, so the results appear
                    // only after the fade.
                    StartCoroutine(AsyncSeprateCardPacks(HigherCard, _beanMain.ResultPackage, LowerCard, resultShow, true));
                }
                else if (_beanMain.ResultPackage.Packtype == 2)
                {
                    List<Lorlania.OpenPackResult> LowerCard = BuildLowerCards(_beanMain.ResultPackage);
                    List<Lorlania.OpenPackResult> HigherCard = BuildHigherCards(_beanMain.ResultPackage);
                    // Packtype 2 groups packs into boxes of up to fifteen.
                    StartCoroutine(AsyncSeprateCardBox(HigherCard, _beanMain.ResultPackage, LowerCard, resultShow));
                }
            }
            else if (obj.State == "0")
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(410), null, null, "", 4, false);
                GameUIMgr.GetSingleController<LoadingController>().CloseView(null);
            }
            else
            {
                GameUIMgr.GetSingleController<LoadingController>().CloseView(null);
            }
        }

        /// <summary>
        /// Guided-opening reply. For State "1" it always deals individual packs, whatever Packtype
        /// is, and passes ishide false so the results appear without the fade.
        /// </summary>
        private void Call_GuideOpenCardPackAsync(Lorlania.MessageResponse obj)
        {
            System.IO.MemoryStream memory = HASocket.ParseMemory(obj.MessageBody);
            Lorlania.GuideOpenCardPack _beanMain = Lorlania.GuideOpenCardPack.Parser.ParseFrom(memory);
            StoreUIFxViewMobile.Self.BlockerDeActive();
            UnityEngine.Debug.Log("_beanMain: " + _beanMain);
            if (obj.State == "1")
            {
                List<Lorlania.OpenPackResult> resultShow = new List<Lorlania.OpenPackResult>();
                if (resultPackController != null)
                {
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewDiamondCards.Clone()));
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewGoldCards.Clone()));
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewSilverCards.Clone()));
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewBronzeCards.Clone()));
                    resultShow.AddRange(new List<Lorlania.OpenPackResult>(_beanMain.ResultPackage.NewStoneCards.Clone()));
                }
                CountOpenedCards(_beanMain.ResultPackage);
                List<Lorlania.OpenPackResult> LowerCard = BuildLowerCards(_beanMain.ResultPackage);
                List<Lorlania.OpenPackResult> HigherCard = BuildHigherCards(_beanMain.ResultPackage);
                StartCoroutine(AsyncSeprateCardPacks(HigherCard, _beanMain.ResultPackage, LowerCard, resultShow, false));
            }
        }

        /// <summary>
        /// Adds one response to the running tallies. For diamonds only the Cid of each entry is
        /// recorded, not its Num. For the other tiers, Num is cast to int and added to the matching
        /// total.
        /// </summary>
        private void CountOpenedCards(Lorlania.OpenPackResultPackage resultPackage)
        {
            foreach (Lorlania.OpenPackResult item in resultPackage.NewDiamondCards)
            {
                diaList.Append(item.Cid).Append(",");
            }
            foreach (Lorlania.OpenPackResult item in resultPackage.NewGoldCards)
            {
                goldnum += (int)item.Num;
            }
            foreach (Lorlania.OpenPackResult item in resultPackage.NewSilverCards)
            {
                silvernum += (int)item.Num;
            }
            foreach (Lorlania.OpenPackResult item in resultPackage.NewBronzeCards)
            {
                bronzenum += (int)item.Num;
            }
            foreach (Lorlania.OpenPackResult item in resultPackage.NewStoneCards)
            {
                stonenum += (int)item.Num;
            }
        }

        /// <summary>
        /// Lower tier in bronze, silver, gold order. The list holds the package's own entries, so
        /// later Num decrements change the package.
        /// </summary>
        private List<Lorlania.OpenPackResult> BuildLowerCards(Lorlania.OpenPackResultPackage resultPackage)
        {
            List<Lorlania.OpenPackResult> LowerCard = new List<Lorlania.OpenPackResult>();
            LowerCard.AddRange(resultPackage.NewBronzeCards);
            LowerCard.AddRange(resultPackage.NewSilverCards);
            LowerCard.AddRange(resultPackage.NewGoldCards);
            return LowerCard;
        }

        /// <summary>
        /// Higher tier: stone entries plus at most one Cid 0 diamond placeholder whose Num is the
        /// sum of all diamond Nums. No placeholder is added when that sum is zero.
        /// </summary>
        private List<Lorlania.OpenPackResult> BuildHigherCards(Lorlania.OpenPackResultPackage resultPackage)
        {
            List<Lorlania.OpenPackResult> HigherCard = new List<Lorlania.OpenPackResult>();
            HigherCard.AddRange(resultPackage.NewStoneCards);
            Lorlania.OpenPackResult dia = new Lorlania.OpenPackResult();
            dia.Cid = 0;
            dia.Num = 0;
            foreach (Lorlania.OpenPackResult diaitem in resultPackage.NewDiamondCards)
            {
                dia.Num += diaitem.Num;
            }
            if (dia.Num != 0)
            { HigherCard.Add(dia); }
            return HigherCard;
        }

        /// <summary>
        /// Expands both lists into one string key per card copy and groups the keys into packs. A
        /// Num of 0 yields no keys. The first list's keys and the second list's keys are each
        /// shuffled on their own before grouping.
        /// </summary>
        public List<CardPackLocal> GetCardPackLocal(List<Lorlania.OpenPackResult> LowerCard, List<Lorlania.OpenPackResult> HigherCard)
        {
            int allcardCount = 0;
            List<string> lowerKeys = new List<string>();
            List<string> HigherKeys = new List<string>();

            foreach (Lorlania.OpenPackResult item in LowerCard)
            {
                for (int i = 1; i <= item.Num; i++)
                {
                    lowerKeys.Add(item.Cid.ToString());
                    allcardCount += 1;
                }
            }

            // Ordering by a fresh Guid per element gives a random permutation of the keys.
            lowerKeys = lowerKeys.OrderBy(i => Guid.NewGuid()).ToList();

            foreach (Lorlania.OpenPackResult item in HigherCard)
            {
                for (int i = 1; i <= item.Num; i++)
                {
                    HigherKeys.Add(item.Cid.ToString());
                    allcardCount += 1;
                }
            }
            List<CardPackLocal> cardPacks = new List<CardPackLocal>();

            HigherKeys = HigherKeys.OrderBy(i => Guid.NewGuid()).ToList();
            // Integer division: 11 keys give boxnum 1, which takes the single-pack branch, while
            // 12 keys give 2.
            int boxnum = allcardCount / 6;
            if (boxnum > 1)
            {
                // One higher key and five lower keys make a pack when there are at most boxnum
                // higher keys. Otherwise every key is dealt in turn across the packs.
                if (HigherKeys.Count <= boxnum)
                {
                    // Example: 2 second-list keys and 10 first-list keys give 12 keys, boxnum 2
                    // and 2 ≤ 2. Pack 0 gets S0 plus F0..F4, and pack 1 gets S1 plus F5..F9. Index
                    // j + i * 5 needs at least five first-list keys per second-list key.
                    for (int i = 0; i < HigherKeys.Count; i++)
                    {
                        CardPackLocal cardPack = new CardPackLocal();
                        cardPack.cards.Add(HigherKeys[i]);
                        for (int j = 0; j < 5; j++)
                        {
                            cardPack.cards.Add(lowerKeys[j + i * 5]);
                        }
                        cardPacks.Add(cardPack);
                    }
                }
                else
                {
                    // Round-robin dealing. Example: 3 second-list keys and 9 first-list keys give
                    // boxnum 2. Pack 0 gets S0, S2, F0, F2, F4, F6, F8 and pack 1 gets S1, F1, F3,
                    // F5, F7, so pack sizes can differ.
                    for (int i = 0; i < boxnum; i++)
                    {
                        cardPacks.Add(new CardPackLocal());
                    }
                    for (int i = 0; i < HigherKeys.Count; i++)
                    {
                        cardPacks[i % boxnum].cards.Add(HigherKeys[i]);
                    }
                    for (int i = 0; i < lowerKeys.Count; i++)
                    {
                        cardPacks[i % boxnum].cards.Add(lowerKeys[i]);
                    }
                }
            }
            else
            {
                // With fewer than twelve keys everything goes into one pack: first-list keys
                // first, then second-list keys, each group in its shuffled order.
                CardPackLocal cardPack = new CardPackLocal();
                foreach (string key in lowerKeys)
                {
                    cardPack.cards.Add(key);
                }
                foreach (string key in HigherKeys)
                {
                    cardPack.cards.Add(key);
                }
                cardPacks.Add(cardPack);
            }

            return cardPacks;
        }

        /// <summary>
        /// Every caller passes the stone and diamond list as the first argument (named LowerCard)
        /// and bronze/silver/gold as the third (named HigherCard). The lists inside are mostly the
        /// package's own entries, so the dealing consumes ResultPackage's counts. ishide picks
        /// between fading first and showing at once.
        /// </summary>
        private IEnumerator AsyncSeprateCardPacks(List<Lorlania.OpenPackResult> LowerCard, Lorlania.OpenPackResultPackage ResultPackage, List<Lorlania.OpenPackResult> HigherCard
            , List<Lorlania.OpenPackResult> resultShow,bool ishide = true)
        {
            // The two branches deal differently: the first groups shuffled keys through
            // GetCardPackLocal, and the second builds packs one at a time with RandomNum.
            if (GameStaticData.strpid < 10086)
            {
                List<CardPackLocal> cardPacks = new List<CardPackLocal>();

                // The first argument's keys are grouped as GetCardPackLocal's first list, and the
                // third argument's as its second.
                cardPacks = GetCardPackLocal(LowerCard, HigherCard);
                // Each Cid 0 key stands for any diamond and is swapped for a drawn real diamond cid.
                foreach (CardPackLocal pack in cardPacks)
                {
                    for (int k = 0; k < pack.cards.Count; k++)
                    {
                        if (pack.cards[k] == "0")
                        {
                            // The draw is uniform over the diamond entries still left, not
                            // weighted by their Num.
                            int index = random.Next(0, ResultPackage.NewDiamondCards.Count);
                            pack.cards[k] = ResultPackage.NewDiamondCards[index].Cid.ToString();
                            // Decrementing and removing exhausted entries keeps the random index
                            // in range and makes the number of substituted diamonds match the real
                            // diamond counts.
                            ResultPackage.NewDiamondCards[index].Num -= 1;
                            if (ResultPackage.NewDiamondCards[index].Num == 0)
                            {
                                ResultPackage.NewDiamondCards.RemoveAt(index);
                            }
                        }
                    }
                }
                // The dealing above runs in the first frame. Shuffling and the UI hand-off run
                // after the coroutine resumes on the next frame.
                yield return null;
                ShuffleList<CardPackLocal>(ref cardPacks);
                if (ishide)
                {
                    // The packs and results are handed over inside the fade's completion callback.
                    // If another fade kills this sequence first, the hand-off does not happen.
                    HideAnimeView(() => {
                        GameUIMgr.GetSingleController<LoadingController>().CloseView(MainTopPanelView.Instance.StartUpAni);
                        DrawMainController.Self.SetPack(cardPacks);
                        // Result data is set unless the phone-show option is on and the current
                        // opening is a give-pack one. IsShow is set in both cases.
                        if(!GameStaticData.configvo.isPhoneShow || DrawMainController.Self.openPackViewMobile.isGivePack == false)
                        {
                            resultPackController.SetCardData(resultShow);
                        }
                        resultPackController.IsShow = true;
                    });
                }
                else
                {
                    GameUIMgr.GetSingleController<LoadingController>().CloseView(MainTopPanelView.Instance.StartUpAni);
                    DrawMainController.Self.SetPack(cardPacks);
                    // The controller is recreated here before use, replacing the one made in Init.
                    resultPackController = CreatElementWithGameObject<ResultCardsPanelControllerMobile>(FindChild("ResultCardsPanel_phone"));
                    resultPackController.SetCardData(resultShow);
                    resultPackController.IsShow = true;
                }

            }
            else
            {
                List<CardPackLocal> cardPacks = new List<CardPackLocal>();

                // Allnum counts remaining entries, not cards, and drops only as exhausted entries
                // are removed from either list.
                int Allnum = LowerCard.Count + HigherCard.Count;
                while (Allnum != 0)
                {
                    CardPackLocal cardPack = new CardPackLocal();
                    // Returns null when fewer than five distinct entries are left while higher
                    // entries remain. The pack then gets only the higher card.
                    List<int> indexs = RandomNum(ref LowerCard, HigherCard.Count > 0 ? 5 : 1);
                    if (indexs != null)
                    {
                        List<Lorlania.OpenPackResult> removeResult = new List<Lorlania.OpenPackResult>();
                        foreach (var item in indexs)
                        {
                            // A Cid 0 entry is the merged diamond placeholder. It is replaced by a
                            // random remaining real diamond, which is decremented and removed when
                            // used up.
                            if (LowerCard[item].Cid != 0)
                            {
                                uint curCid = LowerCard[item].Cid;
                                cardPack.cards.Add(curCid.ToString());
                            }
                            else
                            {
                                int index = random.Next(0, ResultPackage.NewDiamondCards.Count);
                                cardPack.cards.Add(ResultPackage.NewDiamondCards[index].Cid.ToString());
                                ResultPackage.NewDiamondCards[index].Num -= 1;
                                if (ResultPackage.NewDiamondCards[index].Num == 0)
                                {
                                    ResultPackage.NewDiamondCards.RemoveAt(index);
                                }
                            }
                            // Exhausted entries are collected and removed after the loop, because
                            // indexs refers to positions in the current order and removing during
                            // the loop would shift them.
                            LowerCard[item].Num -= 1;
                            if (LowerCard[item].Num == 0)
                            {
                                removeResult.Add(LowerCard[item]);
                            }
                        }
                        foreach (var item in removeResult)
                        {
                            LowerCard.Remove(item);
                        }
                    }
                    // Each pack takes one card from a random entry of the third argument's list
                    // while any remain.
                    if (HigherCard.Count > 0)
                    {
                        int index1 = random.Next(0, HigherCard.Count);
                        cardPack.cards.Add(HigherCard[index1].Cid.ToString());
                        HigherCard[index1].Num -= 1;
                        if (HigherCard[index1].Num == 0)
                        {
                            HigherCard.RemoveAt(index1);
                        }
                    }
                    // Shuffling the pack keeps the card from the third argument's list from always
                    // sitting last.
                    ShuffleList<string>(ref cardPack.cards);
                    cardPacks.Add(cardPack);
                    Allnum = LowerCard.Count + HigherCard.Count;
                }
                yield return null;

                ShuffleList<CardPackLocal>(ref cardPacks);

                HideAnimeView(() => {
                    GameUIMgr.GetSingleController<LoadingController>().CloseView(MainTopPanelView.Instance.StartUpAni);
                    DrawMainController.Self.SetPack(cardPacks);
                    if (!GameStaticData.configvo.isPhoneShow || DrawMainController.Self.openPackViewMobile.isGivePack == false)
                    {
                        resultPackController.SetCardData(resultShow);
                    }
                    resultPackController.IsShow = true;
                });
            }
        }

        /// <summary>
        /// Generic in-game purchase reply. State "1" plays the effect, shows word 411 and refreshes
        /// the returned item if present. States "12" and "13" show words 363 and 362. Other states
        /// produce no feedback.
        /// </summary>
        private void Call_PurchaseResult(Lorlania.MessageResponse obj)
        {
            System.IO.MemoryStream memory = HASocket.ParseMemory(obj.MessageBody);
            Lorlania.InGamePurchaseResponse _beanMain = Lorlania.InGamePurchaseResponse.Parser.ParseFrom(memory);
            UnityEngine.Debug.Log(obj.State);
            if (obj.State == "1")
            {
                UnityEngine.Debug.Log("_beanMain:" + _beanMain);
                AudioDeviceData.PalyAudioEffect("14", "3");
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(411), null, null, "", 3, false);
                AudioDeviceData.PalyAudioEffect("14", "3");
                UnityEngine.Debug.Log("_beanMain.Neoitem:" + _beanMain.Neoitem);
                if (_beanMain.Neoitem != null)
                {
                    // Calls the private overload that takes an item, not the empty public
                    // UpdateStoreItem.
                    UpdateStoreItem(_beanMain.Neoitem);
                }
            }
            if (obj.State == "12")
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(363), null, null, "", 4, false);
            }
            if (obj.State == "13")
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(362), null, null, "", 4, false);
            }
        }

        /// <summary>
        /// Shows word 412 as a popup of type 1.
        /// </summary>
        public void Not4Use()
        {
            PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(412), null, null, "", 1, false);

        }

        /// <summary>
        /// Loads three store prefabs without instantiating them, creates the DrawMain_phone
        /// instance under ILContent's object with its DrawMainController, then instantiates
        /// StorePanel_phone into thisGo and parents this view under MainHallPanel_New. Since Init
        /// calls this on every enable, each enable creates new DrawMain and store instances.
        /// </summary>
        public override void LoadResources()
        {
            base.LoadResources();
            ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone.ab", "ResultCardsPanel_phone.prefab");
            ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab.ab", "DrawCard.prefab");
            ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab.ab", "StorePanel.prefab");
            var draw = GameObject.Instantiate(ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone.ab", "DrawMain_phone.prefab"), ILContent.Self.gameObject.transform);
            CreateChildView<DrawMainController>(draw);
            var storeRes = ResMgr.Ins.Load<GameObject>("ui_prefab/storeprefab_phone.ab", "StorePanel_phone.prefab");
            thisGo = Instantiate(storeRes);

            SetParent(this, UIPanelMgr.Ins.GetChildGameObject("MainHallPanel_New"));
        }

        /// <summary>
        /// Store item list reply. It has no State check. The items are copied into StoreData and
        /// the store main panel is activated.
        /// </summary>
        private void Call_GetStoreItemHandler(Lorlania.MessageResponse obj)
        {
            System.IO.MemoryStream memory = HASocket.ParseMemory(obj.MessageBody);
            Lorlania.GetStoreItem _beanMain = Lorlania.GetStoreItem.Parser.ParseFrom(memory);
            List<Lorlania.InGameItem> infos = new List<Lorlania.InGameItem>(_beanMain.Items);
            UnityEngine.Debug.Log(memory);
            UnityEngine.Debug.Log(_beanMain);
            UnityEngine.Debug.Log(infos);
            StoreData.GetSingleton().UpdateData(infos);
            ShowPanel(storeMain);
        }

        public void UpdateStoreItem()
        {

        }

        /// <summary>
        /// Hides the base Enable and calls base.OnEnable directly, so this class's OnEnable, and
        /// with it Init, is not run. It only re-requests the store items.
        /// </summary>
        public new void Enable()
        {
            base.OnEnable();
            MainNetController.Ins.SendMessage(Lorlania.ServiceEnum.GetStoreItemHandler);
        }

        /// <summary>
        /// Deactivates storeMain, preDeck, itemDetail and goldStore after the base disable.
        /// </summary>
        public new void Disable()
        {
            base.OnDisable();
            List<GameObject> gos = new List<GameObject>();
            gos.Add(storeMain);
            gos.Add(preDeck);
            gos.Add(itemDetail);
            gos.Add(goldStore);
            foreach (GameObject go in gos)
            {
                go.SetActive(false);
            }
        }

        /// <summary>
        /// Switches the main hall to tab 4, then invokes the gold-store button's onClick as if it
        /// had been clicked.
        /// </summary>
        public void JumpToGoldStore()
        {
            MainHallPanelController.Instance.ClickBlack(4);
            StoreUIFxViewMobile.Self.GoldStore.onClick.Invoke();
        }

        /// <summary>
        /// Same switch to tab 4, then a simulated click on the main-pack button.
        /// </summary>
        public void JumpToCardBox()
        {
            MainHallPanelController.Instance.ClickBlack(4);
            StoreUIFxViewMobile.Self.MainPack.onClick.Invoke();
        }

        /// <summary>
        /// Fades AniBgCanvas from opaque to clear over 0.5 s and deactivates it at the end. IsShow
        /// is set at the start, not after the fade. It also switches to the store music and
        /// requests the limited-time shop item list for the current user.
        /// </summary>
        public void StartShowView()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceShowAni = DOTween.Sequence();
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1f;
            quenceShowAni.Join(AniBgCanvas.DOFade(0f, 0.5f));
            quenceShowAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
            });
            quenceShowAni.Play();
            AudioDeviceData.PlayBackBGM_Store(false);
            Lorlania.Message messageResponse = new Lorlania.Message();
            messageResponse.ServiceName = "GetLimitedTimeShopUserItemListHandler";
            messageResponse.UserId = UserInfoModel.Instance.uid;
            messageResponse.UserName = UserInfoModel.Instance.userName;
            MainNetController.Ins.SendMessage("GetLimitedTimeShopUserItemListHandler", messageResponse);
        }

        /// <summary>
        /// Reverse fade, from clear to opaque over 0.5 s. IsShow is cleared and ac is run only when
        /// the fade completes, so a later fade that kills this one also cancels ac.
        /// </summary>
        public void StartHideView(Action ac = null)
        {
            float time = 0.5f;
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceHideAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0f;
            quenceHideAni.Join(AniBgCanvas.DOFade(1f, time));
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
            AudioDeviceData.StopStoreBackActionBGM();
            AudioDeviceData.PlayBackBGM(false);
        }

        /// <summary>
        /// Same fade as StartHideView but without touching IsShow or the music. The dealing
        /// coroutines use it to delay the result hand-off until the screen is covered.
        /// </summary>
        public void HideAnimeView(Action ac = null)
        {
            float time = 0.5f;
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill();
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill();
            }
            quenceHideAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0f;
            quenceHideAni.Join(AniBgCanvas.DOFade(1f, time));
            quenceHideAni.AppendCallback(() =>
            {
                AniBgCanvas.gameObject.SetActive(false);
                if (ac != null)
                {
                    ac();
                }
            });
            quenceHideAni.Play();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Deactivates all five panel roots. The static fields are filled by Init, so this needs
        /// Init to have run first.
        /// </summary>
        public static void CloseAllPanel()
        {
            List<GameObject> gos = new List<GameObject>();
            gos.Add(storeMain);
            gos.Add(preDeck);
            gos.Add(itemDetail);
            gos.Add(goldStore);
            gos.Add(package);
            foreach (GameObject go in gos)
            {
                go.SetActive(false);
            }
        }

        /// <summary>
        /// Activates the object only if it is one of the five panel roots and returns whether it
        /// did. The other panels are left as they are.
        /// </summary>
        public static bool ShowPanel(GameObject @object)
        {
            List<GameObject> gos = new List<GameObject>();
            gos.Add(storeMain);
            gos.Add(preDeck);
            gos.Add(itemDetail);
            gos.Add(goldStore);
            gos.Add(package);

            if (gos.Contains(@object))
            {
                @object.SetActive(true);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when ipen has fewer entries than num. Otherwise it returns up to five
        /// indexes chosen by largest Num, not at random, and the callers' shuffles add the
        /// randomness. num only sets the minimum entry count, so even with num 1 up to five indexes
        /// come back.
        /// </summary>
        private List<int> RandomNum(ref List<Lorlania.OpenPackResult> ipen, int num, bool skipDiamond = false)
        {
            List<int> indexs = new List<int>();
            if (ipen.Count < num)
            {
                return null;
            }

            // The sort reorders the caller's list in place, so the returned indexes refer to the
            // new order. List.Sort is unstable, so entries with equal Num may come out in any
            // order.
            ipen.Sort(delegate (Lorlania.OpenPackResult left, Lorlania.OpenPackResult right) { return (int)(right.Num - left.Num); });

            for (int i = 0; i < ipen.Count; i++)
            {
                if (ipen[i].Cid != 0)
                {
                    indexs.Add(i);
                    if (indexs.Count == 5)
                    {
                        break;
                    }
                }
            }
            // Example: Nums [4,3,3,2,1,1] with the Cid 0 entry at index 2. The first five non-zero
            // picks are 0,1,3,4,5, and the diamond replaces 5, giving 0,1,3,4,2. With skipDiamond
            // set, the placeholder is never picked.
            int diaIndex = -1;
            for (int i = 0; i < ipen.Count; i++)
            {
                if (ipen[i].Cid == 0)
                {
                    diaIndex = i;
                    break;
                }
            }
            if (!skipDiamond && diaIndex != -1)
            {
                if (indexs.Count == 5)
                {
                    indexs.RemoveAt(4);
                }
                indexs.Add(diaIndex);
            }
            return indexs;
        }

        /// <summary>
        /// Replaces every StoreData item with a matching Id and refreshes the view for its Sort: 1
        /// refreshes the main pack view, 2 the pre-deck view, 4 goes to BDLC, and 5 and other
        /// values refresh nothing. The loop keeps scanning after a match.
        /// </summary>
        private void UpdateStoreItem(Lorlania.InGameItem neoItem)
        {
            for (int i = 0; i < StoreData.GetSingleton().items.Count; i++)
            {
                if (StoreData.GetSingleton().items[i].Id == neoItem.Id)
                {
                    StoreData.GetSingleton().items[i] = neoItem;
                    UnityEngine.Debug.Log("neoItem:" + neoItem);
                    UnityEngine.Debug.Log("neoItem.Sort:" + neoItem.Sort);
                    switch (neoItem.Sort)
                    {
                        case 5:

                            continue;
                        case 1:
                            mainPackView.UpdateItems();
                            break;
                        case 2:
                            PreDeckViewMobile.Self.isRefresh = true;
                            preDeckView.UpdateData();
                            break;
                        case 4:
                            BDLC(neoItem);
                            break;
                        default:
                            break;
                    }
                }

            }
        }

        /// <summary>
        /// Acts only on item Id 20. It shows the LimitCover under the Shop_20 object when Limited
        /// is set and hides it otherwise. A limited item also triggers a fresh store-item request.
        /// GameObject.Find only finds active objects, so nothing is toggled while Shop_20 is
        /// inactive.
        /// </summary>
        public static void BDLC(Lorlania.InGameItem neoItem)
        {


            if (neoItem.Id == 20)
            {
                UnityEngine.Debug.Log("neoItem.Limited:" + neoItem.Limited);
                if (neoItem.Limited)
                {
                    if (UnityEngine.GameObject.Find("Shop_20") != null && UnityEngine.GameObject.Find("Shop_20").transform.Find("LimitCover") != null)
                    {
                        UnityEngine.GameObject.Find("Shop_20").transform.Find("LimitCover").gameObject.SetActive(true);
                    }

                    MainNetController.Ins.SendMessage(Lorlania.ServiceEnum.GetStoreItemHandler);
                }
                else
                {
                    if (UnityEngine.GameObject.Find("Shop_20") != null && UnityEngine.GameObject.Find("Shop_20").transform.Find("LimitCover") != null)
                    {
                        UnityEngine.GameObject.Find("Shop_20").transform.Find("LimitCover").gameObject.SetActive(false);
                    }

                }

            }
        }

        /// <summary>
        /// Rebuilds the list in place by repeatedly picking a random remaining element. Remove
        /// deletes the first equal element, which for equal strings gives the same result.
        /// </summary>
        private void ShuffleList<T>(ref List<T> list)
        {
            List<T> _tmpList = new List<T>(list);
            list.Clear();

            while (_tmpList.Count > 0)
            {
                T pick = _tmpList[random.Next(0, _tmpList.Count)];
                list.Add(pick);
                _tmpList.Remove(pick);
            }
        }

        /// <summary>
        /// Deals the lists into boxes of up to fifteen packs each, using RandomNum as the pack
        /// branch above does. skipDiamond resets for each box and turns on after a diamond is
        /// dealt, so each box gets at most one diamond.
        /// </summary>
        private IEnumerator AsyncSeprateCardBox(List<Lorlania.OpenPackResult> LowerCard, Lorlania.OpenPackResultPackage ResultPackage, List<Lorlania.OpenPackResult> HigherCard, List<Lorlania.OpenPackResult> resultShow)
        {
            List<CardBoxLocal> cardBox = new List<CardBoxLocal>();
            while (LowerCard.Count + HigherCard.Count != 0)
            {
                List<CardPackLocal> cardPacks = new List<CardPackLocal>();
                bool skipDiamond = false;
                for (int i = 0; i < 15; i++)
                {
                    CardPackLocal cardPack = new CardPackLocal();
                    // With entries left in the first list, each pack asks for five distinct
                    // entries from the third. Once the first is empty, one is enough to continue.
                    List<int> indexs = RandomNum(ref LowerCard, HigherCard.Count > 0 ? 5 : 1, skipDiamond);
                    if (indexs != null)
                    {
                        List<Lorlania.OpenPackResult> removeResult = new List<Lorlania.OpenPackResult>();
                        foreach (var item in indexs)
                        {
                            if (LowerCard[item].Cid != 0)
                            {
                                uint curCid = LowerCard[item].Cid;
                                cardPack.cards.Add(curCid.ToString());
                            }
                            else
                            {
                                skipDiamond = true;
                                int index = random.Next(0, ResultPackage.NewDiamondCards.Count);
                                cardPack.cards.Add(ResultPackage.NewDiamondCards[index].Cid.ToString());
                                ResultPackage.NewDiamondCards[index].Num -= 1;
                                if (ResultPackage.NewDiamondCards[index].Num == 0)
                                {
                                    ResultPackage.NewDiamondCards.RemoveAt(index);
                                }
                            }
                            LowerCard[item].Num -= 1;
                            if (LowerCard[item].Num == 0)
                            {
                                removeResult.Add(LowerCard[item]);
                            }
                        }
                        foreach (var item in removeResult)
                        {
                            LowerCard.Remove(item);
                        }
                    }

                    // The higher card is only drawn while higher entries are left.
                    if (HigherCard.Count > 0)
                    {
                        int index1 = random.Next(0, HigherCard.Count);
                        cardPack.cards.Add(HigherCard[index1].Cid.ToString());

                        HigherCard[index1].Num -= 1;
                        if (HigherCard[index1].Num == 0)
                        {
                            HigherCard.RemoveAt(index1);
                        }
                    }
                    // An empty pack means both lists ran out, so the box is closed early with the
                    // packs it has.
                    if (cardPack.cards.Count == 0)
                    {
                        break;
                    }
                    ShuffleList<string>(ref cardPack.cards);
                    cardPacks.Add(cardPack);
                }

                CardBoxLocal caraBox = new CardBoxLocal();
                caraBox.cardPacks = cardPacks;

                ShuffleList<CardPackLocal>(ref caraBox.cardPacks);

                cardBox.Add(caraBox);
            }
            // As with packs, the grouping runs in the first frame and the UI hand-off runs on the
            // next frame.
            yield return null;
            ShuffleList<CardBoxLocal>(ref cardBox);
            HideAnimeView(() => {
                GameUIMgr.GetSingleController<LoadingController>().CloseView(MainTopPanelView.Instance.StartUpAni);
                DrawMainController.Self.SetBox(cardBox);
                // Unlike the pack path, result data is set unconditionally, and StartUpAni is also
                // called directly besides being passed to CloseView.
                resultPackController.SetCardData(resultShow);
                MainTopPanelView.Instance.StartUpAni();
                resultPackController.IsShow = true;
            });
        }

        /// <summary>
        /// Tab toggles the debug tally text each frame it is pressed.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            if (Input.GetKeyDown(KeyCode.Tab))
            {
                Debugtext.gameObject.SetActive(!Debugtext.gameObject.activeSelf);
            }
        }
    }
}
