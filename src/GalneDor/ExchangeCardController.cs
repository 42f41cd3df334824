/*
 * Runs a card-exchange panel: it collects the cards of the current card version whose rarity
 * matches the exchange type, narrows them with filter toggles (desktop) or the phone top panels,
 * pages them through a fixed set of slots, and sends a ChipExchange request for the picked card
 * and count. allHaveCardList is the unfiltered base, currentCardsList the filtered view, and
 * changeIndex the current page; every filter change rebuilds currentCardsList from allHaveCardList
 * and redraws from page 0. OnEnable binds the view, wires listeners and registers the reply
 * handler; InitExchangeCardData must then run to fill the lists and reset state before
 * StartShowViewAni shows the panel. The exchange reply lowers the affordable count and clamps the
 * chosen amount.
 */
using DG.Tweening;
using LitJson;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Google.Protobuf;
using static GalneDor.GameStaticData;
using Zero;
using TMPro;
using Lorlania;
using BrinoVex;

namespace GalneDor
{
    public class ExchangeCardController : AView
    {
        /// <summary>
        /// Static handle set in OnEnable, so it points at the most recently enabled instance.
        /// </summary>
        public static ExchangeCardController Instance;
        public CanvasGroup AniBgCanvas;
        public GameObject exCardBgGo;
        public GameObject topPanel;
        public GameObject top_phoneGo;
        public GameObject topShowGo;

        public TextMeshProUGUI versionTxt;

        /// <summary>
        /// Desktop filter buttons, bound only when configvo.isPhoneShow is false; child 0 of each
        /// button is toggled as its "selected" marker.
        /// </summary>
        public Button orderBtn, freeBtn, huangxieBtn;
        public Button honorBtn, xinyangBtn, mofaBtn;
        public Button cost1NumBtn, cost2NumBtn, cost3NumBtn;
        public Button cost4NumBtn, cost5NumBtn, cost6NumBtn;
        public Button trait1Btn, trait2Btn, trait3Btn;
        public Button mode1Btn, mode2Btn;
        public Button deatil01Btn, deatil02Btn, deatil03Btn, deatil04Btn;
        public TMP_InputField searchInput;
        public Button searchBtn;

        public ExchangeCardTop_phone cardTop_phone;
        public ExchangeCardTopShow_phone cardTopSHow_phone;

        public Button leftBtn, rightBtn;
        public GameObject cardGo;
        /// <summary>
        /// Slot parents under the card content; their count is the page size stored in
        /// allCardsCount.
        /// </summary>
        public List<GameObject> cardParentList = new List<GameObject>();

        public Image rdCardImg;
        public Text cardNum;
        public NewCardItem cardDetail;

        public NewCardItem choiceCard;
        public Button cutBtn, addBtn;
        public Text buyNum;
        public Text needExplainTxt;
        public Button buyBtn;

        /// <summary>
        /// Selected tech letters; ScreenCardsInAllCards ANDs every entry, but the button handlers
        /// clear the list before adding, so it holds at most one letter.
        /// </summary>
        List<char> choosetech = new List<char>();
        /// <summary>
        /// Trait, mode and type selections hold at most one value each, and only element 0 is read
        /// when filtering.
        /// </summary>
        List<string> choosetrait = new List<string>();
        List<string> chooseMode = new List<string>();
        List<string> choosetype = new List<string>();
        public List<VWExchangeCardItem> cardItemList = new List<VWExchangeCardItem>();
        /// <summary>
        /// Base set for filtering: cards of cardVersion whose rarity matches exchangeType, filled
        /// by GetCurrentVersionCards.
        /// </summary>
        List<Lorlania.Card> allHaveCardList = new List<Lorlania.Card>();
        /// <summary>
        /// Filtered subset of allHaveCardList in the same order; page p shows indices
        /// p*allCardsCount up to (p+1)*allCardsCount-1.
        /// </summary>
        public List<Lorlania.Card> currentCardsList = new List<Lorlania.Card>();

        /// <summary>
        /// Slots per page, taken from the child count of the card content in FindElement.
        /// </summary>
        int allCardsCount;
        /// <summary>
        /// Zero-based page index into currentCardsList; filter handlers reset it to 0.
        /// </summary>
        public int changeIndex;

        bool isedition;
        public bool isorder, isfree, ishuangxie, ishonor, isxinyang, ismofa;
        public bool is1cost, is2cost, is3cost, is4cost, is5cost, is6cost;
        public bool istrait1, istrait2, istrait3;
        public bool ismode1, ismode2;
        public bool isdeatil01, isdeatil02, isdeatil03, isdeatil04;

        /// <summary>
        /// 0 means no cost filter; 1 to 5 match that cost exactly, 6 matches cost 6 or more.
        /// </summary>
        int chooseCost;

        public Vector2 middleRectVec;
        /// <summary>
        /// Key sent in the request and compared with the reply's ExchangeType, so only replies for
        /// the current exchange kind update the panel.
        /// </summary>
        public string exchangeTypeKey = "";
        /// <summary>
        /// 1 and 2 select the first two kinds; any other value is handled as the third kind
        /// everywhere in this class.
        /// </summary>
        public int exchangeType = 0;
        /// <summary>
        /// Base id of the picked card; 0 means nothing picked and the buy button does nothing.
        /// </summary>
        public int cardId = 0;
        /// <summary>
        /// Set when a request is sent and cleared by the reply handler, so a second click cannot
        /// send again while one is pending.
        /// </summary>
        public bool isClickBuy = false;
        /// <summary>
        /// How many cards the player's chips can pay for; the add button cannot raise the count
        /// above it.
        /// </summary>
        public int haveArbCount = 0;
        /// <summary>
        /// Evaluated by the field initializer when the component is constructed.
        /// </summary>
        string duiStr = GameStaticData.GetWordValue(557);
        Sequence panelUpQuence;
        Sequence panelDownQuence;
        /// <summary>
        /// Order matters: the prefab must exist before FindElement binds children, and ElementInit
        /// uses the buttons FindElement found.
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

        /// <summary>
        /// Chooses the phone or desktop prefab from configvo.isPhoneShow, instantiates it and
        /// parents this view under UIPanelMgr.
        /// </summary>
        public override void LoadResources()
        {
            base.LoadResources();
            if (gameObject != null)
            {
                Destroy(gameObject);
            }
            GameObject expanelObj = null;
            if (GameStaticData.configvo.isPhoneShow)
            {
                expanelObj = ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", "ExchangeCardPanel_phone.prefab");
            }
            else
            {
                expanelObj = ResMgr.Ins.Load<GameObject>("ui_prefab/valiantpanel.ab", "ExchangeCardPanel.prefab");
            }
            Instantiate(expanelObj);
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        /// <summary>
        /// Binds the shared middle, left and right parts in both layouts; only the top filter area
        /// differs between phone and desktop.
        /// </summary>
        public void FindElement()
        {
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            exCardBgGo = FindChild("exCardBg");
            topShowGo = FindChild("exCardBg/topshow_phone");
            topPanel = FindChild("exCardBg/toppanel");
            top_phoneGo = FindChild("exCardBg/toppanel_phone");
            // The phone show panel starts hidden in both layouts; on phone it is opened later
            // through ShowTopPanel.
            topShowGo.SetActive(false);
            if (GameStaticData.configvo.isPhoneShow)
            {
                topPanel.SetActive(false);
                top_phoneGo.SetActive(true);
                cardTop_phone = CreatElementWithGameObject<ExchangeCardTop_phone>(FindChild("exCardBg/toppanel_phone"));
                cardTopSHow_phone = CreatElementWithGameObject<ExchangeCardTopShow_phone>(FindChild("exCardBg/topshow_phone"));
                // Both phone panels refilter through SelectCardsOfNeed; the top panel opens the
                // show panel through ShowTopPanel, and the show panel pushes its choice back into
                // the top panel through TopSetDataPanel.
                cardTop_phone.SelectCardsAc = SelectCardsOfNeed;
                cardTop_phone.initTopShowAc = ShowTopPanel;
                cardTopSHow_phone.SelectCardsAc = SelectCardsOfNeed;
                cardTopSHow_phone.initTopShowAc = TopSetDataPanel;
            }
            else
            {
                topPanel.SetActive(true);
                top_phoneGo.SetActive(false);
                versionTxt = FindChild<TextMeshProUGUI>("exCardBg/toppanel/editionTxt");
                orderBtn = FindChild<Button>("exCardBg/toppanel/orderBtn");
                freeBtn = FindChild<Button>("exCardBg/toppanel/freeBtn");
                huangxieBtn = FindChild<Button>("exCardBg/toppanel/huangxieBtn");
                honorBtn = FindChild<Button>("exCardBg/toppanel/honorBtn");
                xinyangBtn = FindChild<Button>("exCardBg/toppanel/xinyangBtn");
                mofaBtn = FindChild<Button>("exCardBg/toppanel/mofaBtn");

                searchInput = FindChild<TMP_InputField>("exCardBg/toppanel/findInput");
                searchBtn = FindChild<Button>("exCardBg/toppanel/searchBtn");

                cost1NumBtn = FindChild<Button>("exCardBg/toppanel/oneNumbtn");
                cost2NumBtn = FindChild<Button>("exCardBg/toppanel/tweNumbtn");
                cost3NumBtn = FindChild<Button>("exCardBg/toppanel/threeNumbtn");
                cost4NumBtn = FindChild<Button>("exCardBg/toppanel/fourNumbtn");
                cost5NumBtn = FindChild<Button>("exCardBg/toppanel/fiveNumbtn");
                cost6NumBtn = FindChild<Button>("exCardBg/toppanel/sixNumbtn");

                trait1Btn = FindChild<Button>("exCardBg/toppanel/trait01Btn");
                trait2Btn = FindChild<Button>("exCardBg/toppanel/trait02Btn");
                trait3Btn = FindChild<Button>("exCardBg/toppanel/trait03Btn");

                mode1Btn = FindChild<Button>("exCardBg/toppanel/fightMode01Btn");
                mode2Btn = FindChild<Button>("exCardBg/toppanel/fightMode02Btn");

                deatil01Btn = FindChild<Button>("exCardBg/toppanel/detail01Btn");
                deatil02Btn = FindChild<Button>("exCardBg/toppanel/detail02Btn");
                deatil03Btn = FindChild<Button>("exCardBg/toppanel/detail03Btn");
                deatil04Btn = FindChild<Button>("exCardBg/toppanel/detail04Btn");
            }


            leftBtn = FindChild<Button>("exCardBg/middlePanel/leftBtn");
            rightBtn = FindChild<Button>("exCardBg/middlePanel/rightBtn");
            var content = FindChild("exCardBg/middlePanel/cardContent");
            // The page size comes from the prefab layout, so adding or removing slot children
            // changes how many cards a page holds.
            allCardsCount = content.transform.childCount;
            for (int i = 0; i < content.transform.childCount; i++)
            {
                GameObject item = content.transform.GetChild(i).gameObject;
                cardParentList.Add(item);
            }

            rdCardImg = FindChild<Image>("exCardBg/leftbg/rdcard");
            cardNum = FindChild<Text>("exCardBg/leftbg/rdcard/Text");

            cardDetail = CreatElementWithGameObject<NewCardItem>(FindChild("exCardBg/leftbg/NewCardItem"));

            choiceCard = CreatElementWithGameObject<NewCardItem>(FindChild("exCardBg/right/groupbg/NewCardItem"));
            cutBtn = FindChild<Button>("exCardBg/right/leftBtn");
            addBtn = FindChild<Button>("exCardBg/right/rightBtn");
            buyNum = FindChild<Text>("exCardBg/right/numtxt");
            needExplainTxt = FindChild<Text>("exCardBg/right/needTech");
            buyBtn = FindChild<Button>("exCardBg/right/buyBtn");
        }
        /// <summary>
        /// Loads the card item prefab used for slots and wires every button; the filter listeners
        /// are added only on desktop, where those buttons exist.
        /// </summary>
        public void ElementInit()
        {
            cardGo = ResMgr.Ins.Load<GameObject>("ui_prefab/makecardgroup.ab", "NewCardItem.prefab");
            if (!GameStaticData.configvo.isPhoneShow)
            {
                // Pattern shared by all six tech buttons: clicking a selected button unselects it
                // and removes its letter; clicking another first clears the whole group so only
                // one letter stays, then adds its own. Each click returns to page 0 and refilters.
                orderBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (isorder)
                    {
                        isorder = false;
                        orderBtn.transform.GetChild(0).gameObject.SetActive(false);
                        choosetech.Remove('O');
                    }
                    else
                    {
                        SetTechIsSingleChoice();
                        isorder = true;
                        orderBtn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetech.Add('O');
                    }
                    SelectCardsOfNeed();
                });

                freeBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (isfree)
                    {
                        isfree = false;
                        freeBtn.transform.GetChild(0).gameObject.SetActive(false);
                        choosetech.Remove('F');
                    }
                    else
                    {
                        SetTechIsSingleChoice();
                        isfree = true;
                        freeBtn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetech.Add('F');
                    }
                    SelectCardsOfNeed();
                });

                huangxieBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (ishuangxie)
                    {
                        ishuangxie = false;
                        huangxieBtn.transform.GetChild(0).gameObject.SetActive(false);
                        choosetech.Remove('E');
                    }
                    else
                    {
                        SetTechIsSingleChoice();
                        ishuangxie = true;
                        huangxieBtn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetech.Add('E');
                    }
                    SelectCardsOfNeed();
                });

                honorBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (ishonor)
                    {
                        ishonor = false;
                        honorBtn.transform.GetChild(0).gameObject.SetActive(false);
                        choosetech.Remove('H');
                    }
                    else
                    {
                        SetTechIsSingleChoice();
                        ishonor = true;
                        honorBtn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetech.Add('H');
                    }
                    SelectCardsOfNeed();
                });

                xinyangBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (isxinyang)
                    {
                        isxinyang = false;
                        xinyangBtn.transform.GetChild(0).gameObject.SetActive(false);
                        choosetech.Remove('B');
                    }
                    else
                    {
                        SetTechIsSingleChoice();
                        isxinyang = true;
                        xinyangBtn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetech.Add('B');
                    }
                    SelectCardsOfNeed();
                });

                mofaBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (ismofa)
                    {
                        ismofa = false;
                        mofaBtn.transform.GetChild(0).gameObject.SetActive(false);
                        choosetech.Remove('M');
                    }
                    else
                    {
                        SetTechIsSingleChoice();
                        ismofa = true;
                        mofaBtn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetech.Add('M');
                    }
                    SelectCardsOfNeed();
                });

                // Card-type buttons follow the same single-choice pattern with choosetype; the
                // fourth button stores "5", which ScreenCardsInAllCards maps to type1='2'.
                deatil01Btn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (isdeatil01)
                    {
                        isdeatil01 = false;
                        choosetype.Remove("1");
                        deatil01Btn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetDeatilIsSingleChoice();
                        isdeatil01 = true;
                        deatil01Btn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetype.Add("1");
                    }
                    SelectCardsOfNeed();
                });
                deatil02Btn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (isdeatil02)
                    {
                        isdeatil02 = false;
                        choosetype.Remove("2");
                        deatil02Btn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetDeatilIsSingleChoice();
                        isdeatil02 = true;
                        deatil02Btn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetype.Add("2");
                    }
                    SelectCardsOfNeed();
                });
                deatil03Btn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (isdeatil03)
                    {
                        isdeatil03 = false;
                        choosetype.Remove("3");
                        deatil03Btn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetDeatilIsSingleChoice();
                        // Only this type button logs on selection; its value "3" makes the query
                        // match type2 of 3 or more.
                        Debug.Log("The deatil03Btn.onClick");
                        isdeatil03 = true;
                        deatil03Btn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetype.Add("3");
                    }
                    SelectCardsOfNeed();
                });
                deatil04Btn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (isdeatil04)
                    {
                        isdeatil04 = false;
                        choosetype.Remove("5");
                        deatil04Btn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetDeatilIsSingleChoice();
                        isdeatil04 = true;
                        deatil04Btn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetype.Add("5");
                    }
                    SelectCardsOfNeed();
                });

                // Mode buttons store "1" or "2", which the query compares with column type3 and
                // combines with type1='1'.
                mode1Btn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (ismode1)
                    {
                        ismode1 = false;
                        chooseMode.Remove("1");
                        mode1Btn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetHeroIsSingleChoice();
                        ismode1 = true;
                        mode1Btn.transform.GetChild(0).gameObject.SetActive(true);
                        chooseMode.Add("1");
                    }
                    SelectCardsOfNeed();
                });

                mode2Btn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (ismode2)
                    {
                        ismode2 = false;
                        chooseMode.Remove("2");
                        mode2Btn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetHeroIsSingleChoice();
                        ismode2 = true;
                        mode2Btn.transform.GetChild(0).gameObject.SetActive(true);
                        chooseMode.Add("2");
                    }
                    SelectCardsOfNeed();
                });

                // Trait buttons store "1" to "3"; the query matches a trait equal to the value or
                // containing the value followed by "|".
                trait1Btn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (istrait1)
                    {
                        istrait1 = false;
                        choosetrait.Remove("1");
                        trait1Btn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetTraitIsSingleChoice();
                        istrait1 = true;
                        trait1Btn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetrait.Add("1");
                    }
                    SelectCardsOfNeed();
                });

                trait2Btn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (istrait2)
                    {
                        istrait2 = false;
                        choosetrait.Remove("2");
                        trait2Btn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetTraitIsSingleChoice();
                        istrait2 = true;
                        trait2Btn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetrait.Add("2");
                    }
                    SelectCardsOfNeed();
                });

                trait3Btn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (istrait3)
                    {
                        istrait3 = false;
                        choosetrait.Remove("3");
                        trait3Btn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetTraitIsSingleChoice();
                        istrait3 = true;
                        trait3Btn.transform.GetChild(0).gameObject.SetActive(true);
                        choosetrait.Add("3");
                    }
                    SelectCardsOfNeed();
                });

                // Cost buttons toggle chooseCost between 0 (off) and their own value; the sixth
                // stores 6, which the query treats as 6 or more.
                cost1NumBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (is1cost)
                    {
                        is1cost = false;
                        chooseCost = 0;
                        cost1NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetCostIsSingleChoice();
                        is1cost = true;
                        cost1NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                        chooseCost = 1;
                    }
                    SelectCardsOfNeed();
                });

                cost2NumBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (is2cost)
                    {
                        is2cost = false;
                        chooseCost = 0;
                        cost2NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetCostIsSingleChoice();
                        is2cost = true;
                        cost2NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                        chooseCost = 2;
                    }
                    SelectCardsOfNeed();
                });

                cost3NumBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (is3cost)
                    {
                        is3cost = false;
                        chooseCost = 0;
                        cost3NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetCostIsSingleChoice();
                        is3cost = true;
                        cost3NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                        chooseCost = 3;
                    }
                    SelectCardsOfNeed();
                });

                cost4NumBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (is4cost)
                    {
                        is4cost = false;
                        chooseCost = 0;
                        cost4NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetCostIsSingleChoice();
                        is4cost = true;
                        cost4NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                        chooseCost = 4;
                    }
                    SelectCardsOfNeed();
                });

                cost5NumBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (is5cost)
                    {
                        is5cost = false;
                        chooseCost = 0;
                        cost5NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetCostIsSingleChoice();
                        is5cost = true;
                        cost5NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                        chooseCost = 5;
                    }
                    SelectCardsOfNeed();
                });

                cost6NumBtn.onClick.AddListener(() =>
                {
                    changeIndex = 0;
                    if (is6cost)
                    {
                        is6cost = false;
                        chooseCost = 0;
                        cost6NumBtn.transform.GetChild(0).gameObject.SetActive(false);
                    }
                    else
                    {
                        SetCostIsSingleChoice();
                        is6cost = true;
                        cost6NumBtn.transform.GetChild(0).gameObject.SetActive(true);
                        chooseCost = 6;
                    }
                    SelectCardsOfNeed();
                });
            }

            // Steps back one page only while above page 0, then redraws with the flip animation.
            leftBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (changeIndex > 0)
                {
                    changeIndex--;
                    InitCardsShowInPanel(false);
                }
            });

            // Advances only when cards exist past the current page: with 8 slots and 20 cards, on
            // page 1 20 > 16 holds and page 2 shows cards 16 to 19; on page 2 20 > 24 fails.
            rightBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (currentCardsList.Count > (changeIndex + 1) * allCardsCount)
                {
                    changeIndex++;
                    InitCardsShowInPanel(false);
                }
            });

            // Does nothing until a card has been picked; the count never drops below 1 here.
            cutBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (choiceCard.IsShow == false)
                {
                    return;
                }
                // buyNum is only ever written by this class with an integer, so parsing it back
                // gives the current count.
                var count = int.Parse(buyNum.text);
                if (count > 1)
                {
                    count--;
                    buyNum.text = count.ToString();
                    needExplainTxt.text = "需要消耗" + count + "张任意卡";
                }
            });

            // Raises the count up to haveArbCount, the number of cards the player can afford.
            addBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (choiceCard.IsShow == false)
                {
                    return;
                }
                var count = int.Parse(buyNum.text);
                if (count < haveArbCount)
                {
                    count++;
                    buyNum.text = count.ToString();
                    needExplainTxt.text = "需要消耗" + count + "张任意卡";
                }
            });

            // Refuses when the count is 0, no card is picked, or a request is still pending;
            // isClickBuy is set before sending and cleared in the ChipExchangeHandler reply.
            buyBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (int.Parse(buyNum.text) == 0 || cardId == 0 || isClickBuy == true)
                {
                    return;
                }
                isClickBuy = true;
                SendMessageExchangCard();
            });
        }

        /// <summary>
        /// Opens the phone show panel with the phone selection indices and the current
        /// exchangeType.
        /// </summary>
        public void ShowTopPanel(int selecttechnnum, int selectcostnnum, int selectfightmodennum, int selectdetailnnum, string editionTxt)
        {
            cardTopSHow_phone.IsShow = true;
            cardTopSHow_phone.InitData(selecttechnnum, selectcostnnum, selectfightmodennum, selectdetailnnum, editionTxt, exchangeType);
        }
        /// <summary>
        /// Copies the show panel's selection back into the phone top panel.
        /// </summary>
        public void TopSetDataPanel(int selecttechnnum, int selectcostnnum, int selectfightmodennum, int selectdetailnnum)
        {
            cardTop_phone.SetTopData(selecttechnnum, selectcostnnum, selectfightmodennum, selectdetailnnum);
        }
        /// <summary>
        /// Builds the request from exchangeTypeKey, cardId and the count in buyNum, serializes it
        /// with protobuf and sends it under "ChipExchangeHandler", the same name ReceiveMessage
        /// listens on, with the user's uid and name.
        /// </summary>
        public void SendMessageExchangCard()
        {
            ChipExchange chipExchange = new ChipExchange();
            chipExchange.ExchangeType = exchangeTypeKey;
            chipExchange.Cid = cardId;
            chipExchange.Cnum = int.Parse(buyNum.text);
            MainNetController.Ins.SendMessage<ChipExchange>("ChipExchangeHandler", chipExchange, chipExchange.ToByteArray(), BrinoVex.UserInfoModel.Instance.uid, BrinoVex.UserInfoModel.Instance.userName);
        }
        #region 技能和卡牌类型选择

        /// <summary>
        /// Clears every tech flag, letter and marker; callers then select one button, which makes
        /// the group behave like radio buttons that can also be all off. Like the other clearers,
        /// used only on desktop paths where these buttons are bound.
        /// </summary>
        public void SetTechIsSingleChoice()
        {
            choosetech.Clear();
            isorder = false;
            isfree = false;
            ishuangxie = false;
            ishonor = false;
            isxinyang = false;
            ismofa = false;
            orderBtn.transform.GetChild(0).gameObject.SetActive(false);
            freeBtn.transform.GetChild(0).gameObject.SetActive(false);
            huangxieBtn.transform.GetChild(0).gameObject.SetActive(false);
            honorBtn.transform.GetChild(0).gameObject.SetActive(false);
            xinyangBtn.transform.GetChild(0).gameObject.SetActive(false);
            mofaBtn.transform.GetChild(0).gameObject.SetActive(false);
        }
        /// <summary>
        /// Clears every card-type selection and marker; same single-choice role as the tech
        /// clearer.
        /// </summary>
        public void SetDeatilIsSingleChoice()
        {
            choosetype.Clear();
            isdeatil01 = false;
            isdeatil02 = false;
            isdeatil03 = false;
            isdeatil04 = false;
            deatil01Btn.transform.GetChild(0).gameObject.SetActive(false);
            deatil02Btn.transform.GetChild(0).gameObject.SetActive(false);
            deatil03Btn.transform.GetChild(0).gameObject.SetActive(false);
            deatil04Btn.transform.GetChild(0).gameObject.SetActive(false);
        }
        /// <summary>
        /// Clears both mode selections and markers.
        /// </summary>
        public void SetHeroIsSingleChoice()
        {
            chooseMode.Clear();
            ismode1 = false;
            ismode2 = false;
            mode1Btn.transform.GetChild(0).gameObject.SetActive(false);
            mode2Btn.transform.GetChild(0).gameObject.SetActive(false);
        }
        /// <summary>
        /// Clears all three trait selections and markers.
        /// </summary>
        public void SetTraitIsSingleChoice()
        {
            choosetrait.Clear();
            istrait1 = false;
            istrait2 = false;
            istrait3 = false;
            trait1Btn.transform.GetChild(0).gameObject.SetActive(false);
            trait2Btn.transform.GetChild(0).gameObject.SetActive(false);
            trait3Btn.transform.GetChild(0).gameObject.SetActive(false);
        }

        /// <summary>
        /// Clears the cost filter back to 0 and all six cost markers.
        /// </summary>
        public void SetCostIsSingleChoice()
        {
            chooseCost = 0;
            is1cost = false;
            is2cost = false;
            is3cost = false;
            is4cost = false;
            is5cost = false;
            is6cost = false;
            cost1NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost2NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost3NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost4NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost5NumBtn.transform.GetChild(0).gameObject.SetActive(false);
            cost6NumBtn.transform.GetChild(0).gameObject.SetActive(false);
        }
        #endregion

        /// <summary>
        /// Appends to allHaveCardList and currentCardsList, so callers clear both first, as
        /// InitExchangeCardData does. A card is kept when its Cversion equals cardVersion and its
        /// property's ReraDegree equals the rarity name chosen by exchangeType (1, 2, or anything
        /// else for the third).
        /// </summary>
        public void GetCurrentVersionCards()
        {
            var total_cardsList = GetCardBaseList();
            for (int i = 0; i < total_cardsList.Count; i++)
            {
                if (total_cardsList[i].Cversion == cardVersion)
                {
                    var propData = GetCardProperty(total_cardsList[i].Cpid);
                    string needrate = "";
                    if (exchangeType == 1)
                    {
                        needrate = "黄铜";
                    }
                    else if (exchangeType == 2)
                    {
                        needrate = "铸银";
                    }
                    else
                    {
                        needrate = "黄金";
                    }
                    if (propData.ReraDegree.Equals(needrate))
                    {
                        allHaveCardList.Add(total_cardsList[i]);
                        currentCardsList.Add(total_cardsList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a WHERE clause group by group, each group joined with AND when any earlier group
        /// was added. Example: tech 'O' with cost 3 gives "SELECT * FROM card_property WHERE (tech
        /// LIKE '%O%') AND (cost=3)". Only the search text is passed as parameters.
        /// </summary>
        public List<CardProperty> ScreenCardsInAllCards()
        {
            string sqlStr = " WHERE";
            List<object> sqlArgs = new List<object>();
            if (choosetech.Count != 0)
            {
                for (int i = 0; i < choosetech.Count; i++)
                {
                    if (i == 0)
                    {
                        sqlStr += " (tech LIKE '%" + choosetech[i].ToString() + "%'";
                    }
                    else
                    {
                        sqlStr += " AND tech LIKE '%" + choosetech[i].ToString() + "%'";
                    }
                }
                sqlStr += ")";
            }

            if (choosetype.Count != 0)
            {
                if (choosetech.Count != 0)
                {
                    sqlStr += " AND";
                }
                // "5" filters on type1 alone; "3" keeps type1='1' with type2 of 3 or more; the
                // remaining values need type1='1' and an equal type2.
                if (choosetype[0].Equals("5"))//异闻
                {
                    sqlStr += " (type1='2')";
                }
                else if (choosetype[0].Equals("3"))//皇室
                {
                    sqlStr += " (type1='1') AND (type2>=" + choosetype[0] + ")";
                }
                else//商贸
                {
                    sqlStr += " (type1='1') AND (type2='" + choosetype[0] + "')";
                }
            }

            if (chooseMode.Count != 0)
            {
                if (choosetech.Count != 0 || choosetype.Count != 0)
                {
                    sqlStr += " AND";
                }
                // Mode filtering also forces type1='1', so combining it with type "5" (type1='2')
                // matches nothing.
                sqlStr += " (type1='1') AND (type3='" + chooseMode[0] + "')";
            }

            if (choosetrait.Count != 0)
            {
                if (choosetech.Count != 0 || choosetype.Count != 0 || chooseMode.Count != 0)
                {
                    sqlStr += " AND";
                }
                sqlStr += " (trait LIKE '%" + choosetrait[0] + "|%' OR trait='" + choosetrait[0] + "')";
            }

            if (chooseCost != 0)
            {
                if (choosetech.Count != 0 || choosetype.Count != 0 || chooseMode.Count != 0 || choosetrait.Count != 0)
                {
                    sqlStr += " AND";
                }
                Debug.Log("The chooseCost is:   " + chooseCost);
                // Cost 6 matches 6 and above; 1 to 5 match exactly.
                if (chooseCost == 6)
                {
                    sqlStr += " (cost>= " + chooseCost + ")";
                }
                else
                {
                    sqlStr += " (cost=" + chooseCost + ")";
                }
            }

            // Searches name and feature with the trimmed text wrapped in % wildcards; when
            // GetTrait gives something other than "0", cards with that exact trait also match.
            // Empty text or text flagged by IsSensitiveWord is cleared and not searched.
            if (!string.IsNullOrEmpty(searchInput.text) && IsSensitiveWord(searchInput.text) == false)
            {
                if (choosetech.Count != 0 || choosetype.Count != 0 || chooseMode.Count != 0 || choosetrait.Count != 0 || chooseCost != 0)
                {
                    sqlStr += " AND";
                }
                else if (choosetech.Count != 0)
                {
                    sqlStr += " AND";
                }
                sqlStr += " (NAME LIKE ?";
                sqlArgs.Add("%" + searchInput.text.Trim() + "%");
                sqlStr += " OR FEATURE LIKE ?";
                sqlArgs.Add("%" + searchInput.text.Trim() + "%");
                Debug.Log("searchInput.text.Trim():" + searchInput.text.Trim());
                var trait = GetTrait(searchInput.text.Trim());
                if (trait != "0")
                {
                    sqlStr += " OR trait = ?)";
                    sqlArgs.Add(trait);
                }
                else
                {
                    sqlStr += ")";
                }
            }
            else
            {
                searchInput.text = "";
            }
            // With no filter and no search text the WHERE clause is dropped and the whole table is
            // returned.
            if (choosetech.Count == 0 && choosetype.Count == 0 && chooseMode.Count == 0 && choosetrait.Count == 0 && chooseCost == 0 && string.IsNullOrEmpty(searchInput.text))
            {
                sqlStr = "";
            }
            sqlStr = "SELECT * FROM card_property" + sqlStr;
            Debug.Log("+++++++++ The Select SQL is:  " + sqlStr);
            return db.Query<CardProperty>(sqlStr, sqlArgs.ToArray());
        }

        /// <summary>
        /// Resets to page 0, gets the matching property rows from the active filter source (the
        /// phone show panel if open, else the phone top panel, else this class), and keeps each
        /// card of allHaveCardList whose property id appears in them, in allHaveCardList order.
        /// </summary>
        public void SelectCardsOfNeed()
        {
            changeIndex = 0;
            List<CardProperty> screenCardsList;
            if (GameStaticData.configvo.isPhoneShow)
            {
                if (cardTopSHow_phone.IsShow)
                {
                    screenCardsList = cardTopSHow_phone.ScreenCardsInAllCards();
                }
                else
                {
                    screenCardsList = cardTop_phone.ScreenCardsInAllCards();
                }
            }
            else
            {
                screenCardsList = ScreenCardsInAllCards();
            }
            Debug.Log("The screenCardsList Count is:  " + screenCardsList.Count);
            // A new list replaces the old one, so no stale cards remain from the previous filter.
            currentCardsList = new List<Lorlania.Card>();
            for (int i = 0; i < allHaveCardList.Count; i++)
            {
                var poProperty = GetCardProperty(allHaveCardList[i].Cpid);
                for (int j = 0; j < screenCardsList.Count; j++)
                {
                    if (poProperty.Id == screenCardsList[j].Id)
                    {
                        currentCardsList.Add(allHaveCardList[i]);
                        break;
                    }
                }
            }
            Debug.Log("The currentCardsList Count is:  " + currentCardsList.Count);
            // Redraws with isFirst false, so visible slots play CardShowAni instead of being set
            // directly.
            InitCardsShowInPanel(false);
        }

        /// <summary>
        /// Entry point for each opening of the panel: resets page, picked card and pending flag,
        /// clears filters in the active layout, rebuilds the card lists, draws page 0 without
        /// animation, then sets the exchange key, icon and affordable count. It ends with IsShow
        /// false; StartShowViewAni shows the panel.
        /// </summary>
        public void InitExchangeCardData(int exchangeType)
        {
            this.exchangeType = exchangeType;
            changeIndex = 0;
            cardId = 0;
            isClickBuy = false;
            // Required before GetCurrentVersionCards, which only appends.
            allHaveCardList.Clear();
            currentCardsList.Clear();
            if (GameStaticData.configvo.isPhoneShow)
            {
                cardTop_phone.InitTopData();
                cardTopSHow_phone.IsShow = false;
            }
            else
            {
                SetTechIsSingleChoice();
                SetDeatilIsSingleChoice();
                SetHeroIsSingleChoice();
                SetTraitIsSingleChoice();
                SetCostIsSingleChoice();
                versionTxt.text = GetCardVersion_CN(cardVersion);
            }
            GetCurrentVersionCards();
            InitCardsShowInPanel(true);

            if (exchangeType == 1)
            {
                exchangeTypeKey = GlobalValKays.copper_chip_cover_card;
            }
            else if (exchangeType == 2)
            {
                exchangeTypeKey = GlobalValKays.silver_chip_cover_card;
            }
            else
            {
                exchangeTypeKey = GlobalValKays.gold_chip_cover_card;
            }
            SetreCard();
            // Affordable cards are chips divided by the per-card price from globalVarConfigDic
            // with integer division: 250 chips at 100 per card gives 2.
            var haveMcdeCount = 0;
            if (exchangeType == 1)
            {
                haveMcdeCount = int.Parse(UserInfoModel.Instance.copperChip) / globalVarConfigDic[GlobalValKays.copper_chip_cover_card];
            }
            else if (exchangeType == 2)
            {
                haveMcdeCount = int.Parse(UserInfoModel.Instance.silverChip) / globalVarConfigDic[GlobalValKays.silver_chip_cover_card];
            }
            else
            {
                haveMcdeCount = int.Parse(UserInfoModel.Instance.goldChip) / globalVarConfigDic[GlobalValKays.gold_chip_cover_card];
            }
            cardNum.text = "拥有" + haveMcdeCount + "张任意卡";
            haveArbCount = haveMcdeCount;

            // The count stays 0 until a card is clicked, which keeps the buy button inactive.
            buyNum.text = "0";
            needExplainTxt.text = "需要消耗0张任意卡";
            cardDetail.IsShow = false;
            choiceCard.IsShow = false;
            IsShow = false;
        }
        /// <summary>
        /// Picks the icon for the exchange kind; any value other than 2 or 3 keeps the first icon.
        /// </summary>
        public void SetreCard()
        {
            string iconName = "btn_goldtask_rdcard1.png";
            switch (exchangeType)
            {
                case 1:
                    iconName = "btn_goldtask_rdcard1.png";
                    break;
                case 2:
                    iconName = "btn_goldtask_rdcard2.png";
                    break;
                case 3:
                    iconName = "btn_goldtask_rdcard3.png";
                    break;
            }
            rdCardImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/valiantwritart.ab", iconName);
        }
        /// <summary>
        /// Fills the slots of page changeIndex. When the page start lies inside currentCardsList,
        /// each slot gets the card at changeIndex*allCardsCount+i or is hidden past the end;
        /// otherwise all slots are hidden and changeIndex steps back one.
        /// </summary>
        public void InitCardsShowInPanel(bool isFirst)
        {
            if (currentCardsList.Count > changeIndex * allCardsCount)
            {
                for (int i = 0; i < allCardsCount; i++)
                {
                    int indexId = changeIndex * allCardsCount + i;
                    // Slot items are created lazily the first time slot i is needed and reused on
                    // every later draw, so cardItemList can hold fewer items than there are slots.
                    if (cardItemList.Count - 1 < i)
                    {
                        VWExchangeCardItem cardItem = CreatElementWithGameObject<VWExchangeCardItem>(Instantiate(cardGo));
                        cardItem.SetParent(cardParentList[i]);
                        cardItem.SetPosition();
                        // Phone layout scales items to 0.3, desktop to 0.2.
                        if (configvo.isPhoneShow)
                        {
                            cardItem.transform.localScale = Vector3.one * 0.3f;
                        }
                        else
                        {
                            cardItem.transform.localScale = Vector3.one * 0.2f;
                        }
                        // Clicking picks the card, and the detail callbacks show or hide the large
                        // preview on the left.
                        cardItem.acDetails = ClickExchangeCards;
                        cardItem.detailAc = SetCardItemDetails;
                        cardItem.closeDetailAc = CloseCardItemDetails;
                        cardItemList.Add(cardItem);
                    }
                    if (currentCardsList.Count > indexId)
                    {
                        var cardData = GetCardProperty(currentCardsList[indexId].Cpid);

                        // The first draw after InitExchangeCardData sets data directly; later
                        // draws go through CardShowAni.
                        if (isFirst == true)
                        {
                            cardItemList[i].SetCardBaseData(cardData, currentCardsList[indexId].Icon);
                            cardItemList[i].IsShow = true;
                        }
                        else
                        {
                            cardItemList[i].CardShowAni(cardData, currentCardsList[indexId].Icon, false);
                        }
                    }
                    else
                    {
                        cardItemList[i].IsShow = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < allCardsCount; i++)
                {
                    // Guards against slots whose item was never created, for example when the
                    // first draw had an empty list.
                    if (cardItemList.Count > i)
                    {
                        cardItemList[i].IsShow = false;
                    }
                }
                // With an empty list on page 0, 0 > 0 fails and changeIndex becomes -1; the left
                // button then ignores it, and the next filter change resets it to 0.
                changeIndex--;
            }
        }
        /// <summary>
        /// Ignored when no card is affordable. Otherwise shows the picked card, resolves its base
        /// id from the property id and icon through GetCardBase, and sets the count to 1.
        /// </summary>
        public void ClickExchangeCards(Lorlania.CardProperty cardData, string cardIconName)
        {
            if (haveArbCount == 0)
            {
                return;
            }
            choiceCard.IsShow = true;
            choiceCard.SetCardBaseData(cardData, cardIconName);
            cardId = GetCardBase(cardData.Id, cardIconName).Id;
            buyNum.text = "1";
            needExplainTxt.text = "需要消耗1张任意卡";
        }


        /// <summary>
        /// Swaps the rarity card image for the full preview of the hovered card; only cardData and
        /// iconName are used.
        /// </summary>
        public void SetCardItemDetails(CardProperty cardData, string iconName, GameObject go = null, bool iscollent = false, string name = "")
        {
            rdCardImg.gameObject.SetActive(false);
            cardDetail.SetCardBaseData(cardData, iconName);
            cardDetail.SetEffShowWholeOrPart(true);
            cardDetail.IsShow = true;
        }
        /// <summary>
        /// Reverses SetCardItemDetails: hides the preview and shows the rarity card image again.
        /// </summary>
        public void CloseCardItemDetails()
        {
            rdCardImg.gameObject.SetActive(true);
            cardDetail.IsShow = false;
        }

        /// <summary>
        /// Registers the reply handler once per enable. Replies are processed only when State is
        /// "1" and the panel is shown; anything else is just logged, and the pending flag is then
        /// reset by the next InitExchangeCardData.
        /// </summary>
        public void ReceiveMessage()
        {

            MainNetController.Ins.AddMessage("ChipExchangeHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "1" && IsShow)
                {
                    Debug.Log("发送碎片兑换返回：ChipExchangeHandler:  " + _msg.ToString());
                    var buf = _msg.MessageBody.ToByteArray();
                    MemoryStream stream = new MemoryStream(buf, 0, buf.Length);
                    // The body is parsed as ChipExchangeRes, the protobuf reply to the
                    // ChipExchange sent above.
                    ChipExchangeRes res = ChipExchangeRes.Parser.ParseFrom(stream);
                    Debug.Log("发送碎片兑换返回：ChipExchangeHandler:  " + JsonMapper.ToJson(res.ToString()));
                    // Cleared before the type check, so a reply for another exchange kind still
                    // unlocks the buy button.
                    isClickBuy = false;
                    if (exchangeTypeKey.Equals(res.ExchangeType))
                    {
                        // Example: 3 affordable, 3 requested and res.Cnum 3 leaves 0, so the clamp
                        // below sets the count to 0 and the buy button stops sending.
                        haveArbCount -= res.Cnum;

                        string descStr = "";
                        if (exchangeType == 1)
                        {
                            if (GameStaticData.language == LanguageENUM.CH)
                            {
                                descStr = "您已成功购买 <color=green>" + res.Cnum + "</color> 张铜卡";
                            }
                            else
                            {
                                descStr = "You have successfully purchased <color=green>" + res.Cnum + "</color> Copper cards";
                            }
                        }
                        else if (exchangeType == 2)
                        {
                            if (GameStaticData.language == LanguageENUM.CH)
                            {
                                descStr = "您已成功购买 <color=green>" + res.Cnum + "</color> 张银卡";
                            }
                            else
                            {
                                descStr = "You have successfully purchased <color=green>" + res.Cnum + "</color> Silver cards";
                            }
                        }
                        else
                        {
                            if (GameStaticData.language == LanguageENUM.CH)
                            {
                                descStr = "您已成功购买 <color=green>" + res.Cnum + "</color> 张金卡";
                            }
                            else
                            {
                                descStr = "You have successfully purchased <color=green>" + res.Cnum + "</color> gold cards";
                            }
                        }
                        // The message follows the exchange kind and the game language, Chinese or
                        // otherwise English.
                        PublicMethodUtils.Instance.SetPopupWindows(1, descStr, null, null, GetWordValue(557), 3, false);
                        cardNum.text = "拥有" + haveArbCount + "张任意卡";
                        isClickBuy = false;
                        if (haveArbCount < int.Parse(buyNum.text))
                        {
                            buyNum.text = haveArbCount.ToString();
                            needExplainTxt.text = "需要消耗" + haveArbCount + "张任意卡";
                        }
                    }
                }
                else
                {
                    Debug.Log("++++++++++++发送碎片升级返回  ChipExchangeHandler  is error +++++++++");
                }
            });
        }

        /// <summary>
        /// Kills both running sequences first so an unfinished hide cannot later run its callback
        /// and set IsShow false. Shows the panel under an opaque overlay that fades to 0 over 0.5 s
        /// with InQuart, then deactivates the overlay.
        /// </summary>
        public void StartShowViewAni()
        {
            if (panelDownQuence!=null)
            {
                panelDownQuence.Kill();
            }
            if (panelUpQuence != null)
            {
                panelUpQuence.Kill();
            }
            panelUpQuence = DOTween.Sequence();
            IsShow = true;
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 1;
            exCardBgGo.SetActive(true);
            panelUpQuence.Join(AniBgCanvas.DOFade(0, 0.5f).SetEase(Ease.InQuart));
            panelUpQuence.AppendCallback(delegate
            {
                AniBgCanvas.gameObject.SetActive(false);
            });
            panelUpQuence.Play();
        }
        /// <summary>
        /// Fades the overlay from 0 to opaque. With haveac it fades in over 0.3 s, turns off the
        /// panel at 0.3 s, fades back out from 0.3 to 0.6 s, then ends; without it, it fades in
        /// over 0.5 s and leaves exCardBgGo active. Either way the final callback hides the overlay
        /// and sets IsShow false.
        /// </summary>
        public void StartHideViewAni(bool haveac = false)
        {
            if (panelDownQuence != null)
            {
                panelDownQuence.Kill();
            }
            if (panelUpQuence != null)
            {
                panelUpQuence.Kill();
            }
            panelDownQuence = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;
            float f = 0.5f;
            if (haveac)
            {
                f = 0.3f;
                panelDownQuence.Join(AniBgCanvas.DOFade(1, f));
                panelDownQuence.InsertCallback(f, () =>
                {
                    exCardBgGo.SetActive(false);
                });
                panelDownQuence.Insert(0.3f, AniBgCanvas.DOFade(0, f));
            }
            else
            {
                panelDownQuence.Join(AniBgCanvas.DOFade(1, f));
            }
            panelDownQuence.AppendCallback(delegate
            {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
            });
            panelDownQuence.Play();
        }

        /// <summary>
        /// IsNeedUpdate is cleared before the base teardown and the GameObject removal.
        /// </summary>
        public override void OnDestroyGO()
        {
            IsNeedUpdate = false;
            base.OnDestroyGO();
            DestoryGameObject();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
