/*
 * Drives the phone deck-building screen: it instantiates its panel prefab, wires buttons and
 * toggles, and keeps one deck under edit in step with the player's collection. GetAllCardsData
 * splits the backpack into per-Cpid lists of owned, unowned and baseline counts; SelectCardsOfNeed
 * filters them into currentCardsPidList, which a recycling grid draws through UpdateColFunc.
 * ClickBackPackCard adds copies by taking them out of haveCardsBackDic and recording them in
 * chooseCardsDic and a deck item, while ClickGroupCardOfCard reverses that. Copies the player
 * lacks live in GrayCardsDic as separate gray items. SendCardsToGroups posts chooseCardsDic with
 * the gray counts merged in, and isClickMake stops the save buttons from starting a second
 * request.
 */
using LitJson;
using Lorlania;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Zero;
using BrinoVex;
using System.IO;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;
using TMPro;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace GalneDor
{
public class MakeCardGroupController_phone : AView
{
    /// <summary>
    /// Set to the last enabled view in OnEnable, so code outside the class can reach the screen
    /// without a reference.
    /// </summary>
    public static MakeCardGroupController_phone Instance;


    public ScrollRect colCardScroll;
    public GameObject colCardContent;
    /// <summary>
    /// Recycling grid over the collection row. It calls UpdateColFunc for each slot it fills, and
    /// maxIndex sets how many slots exist.
    /// </summary>
    public GridAndLoop colCardGrid;

    /// <summary>
    /// Fades opposite to techgroupCan, so ShowTechAni and HideTechAni cross-fade between the deck
    /// area and the tech picker.
    /// </summary>
    public CanvasGroup makegroupCan;
     public ScrollRect makeScroll;
    public GameObject makeContentGo;
    /// <summary>
    /// Holding parent outside the deck row. Deck items are moved here just before Destroy so they
    /// leave makeContentGo at once. It is also handed to the overview view.
    /// </summary>
    public GameObject desCardParent;
    public Text allNumTxt;
    public Text personNumTxt;
    public Text fightNumTxt;
    public Button noFinishBtn;
    public Button finishBtn;
    /// <summary>
    /// Same child as groupBtn: SetTechImg swaps this frame sprite, and the same object acts as the
    /// button that opens the deck list.
    /// </summary>
    public Image techKuangImg;
    public Image techImg;
    public Button groupBtn;
    public Button changeNameBtn;
    public TextMeshProUGUI groupNameTxt;
    public TMP_InputField groupNameInput;
    public Button makeCardBtn;

    public GameObject techgroupGo;
    public CanvasGroup techgroupCan;
    public Button makeTechBtn;
    public Toggle techOrderTog, techFreeTog, techEvilTog, techHonorTog, techFaithTog, techMagicTog;

    public GameObject cardgroupGo;
    public CanvasGroup cardgroupCan;
    public Button cardGroupBtn;
    public ScrollRect groupScroll;
    public GameObject groupContentGo;
    public GameObject groupdetailGo;

    public Button overviewBtn;

    /// <summary>
    /// Single flying cards for feedback. moveGroupCardItem plays at a deck item's position after an
    /// add, and moveColCardItem plays at a grid item's position after a removal.
    /// </summary>
    public NewCardItem moveGroupCardItem;
    public NewCardItem moveColCardItem;
    public ShowCardDetailView showDetailView;
    /// <summary>
    /// Filter panel. SelectCardsColAc points back at SelectCardsOfNeed, and ScreenCardsInAllCards
    /// supplies the card properties that pass its filters.
    /// </summary>
    public MakeCardSearchNew_phone searchController;

    /// <summary>
    /// Deck under edit. An empty Id marks a new deck: OpenUIState gives it a default name, and
    /// SendCardsToGroups leaves CardGroupId unset.
    /// </summary>
    public Lorlania.UserCardGroup currentGroup = new Lorlania.UserCardGroup();

    /// <summary>
    /// Raw backpack from the server. The counts that change during editing are copies in
    /// haveCardsBackDic, not these entries.
    /// </summary>
    public RepeatedField<CardBackPackVo> AllHaveCards = new RepeatedField<CardBackPackVo>();
    /// <summary>
    /// Cpid to variant list for every listable card. Its lists are the same instances as those in
    /// haveCardsBackDic or noHaveCardsBackDic, so changes to available counts show here too.
    /// </summary>
    public Dictionary<int, List<CardBackPackVo>> AllCardsBackDic = new Dictionary<int, List<CardBackPackVo>>();
    /// <summary>
    /// Cpid to the player's variants with the counts still available. Entries are copies of the
    /// backpack counts, lowered as cards go into the deck and raised as they come out. Num and
    /// FlashNum of -1 mark a weekly free card the player does not own.
    /// </summary>
    public Dictionary<int, List<CardBackPackVo>> haveCardsBackDic = new Dictionary<int, List<CardBackPackVo>>();
    /// <summary>
    /// Cpid to zero-count entries for catalog cards of which the player owns no variant.
    /// </summary>
    public Dictionary<int, List<CardBackPackVo>> noHaveCardsBackDic = new Dictionary<int, List<CardBackPackVo>>();
    /// <summary>
    /// Baseline for haveCardsBackDic. It holds the backpack entries themselves plus the same -1
    /// weekly entries, added in the same order, so index j names the same variant in both lists.
    /// ClickGroupCardOfCard relies on this to work out how many owned copies are in the deck.
    /// </summary>
    public Dictionary<int, List<CardBackPackVo>> haveStaticCardsDic = new Dictionary<int, List<CardBackPackVo>>();
    /// <summary>
    /// Display order of the grid. realIndex in UpdateColFunc indexes this list, while
    /// currentCardsBackDic supplies the variants for each Cpid.
    /// </summary>
    public List<int> currentCardsPidList = new List<int>();
    public Dictionary<int, List<CardBackPackVo>> currentCardsBackDic = new Dictionary<int, List<CardBackPackVo>>();
    public Dictionary<int, CardProperty> currentCardPropDic = new Dictionary<int, CardProperty>();

    /// <summary>
    /// Grid items keyed by 1-based slot number. The same number starts each item's GameObject name
    /// (slot_cpid), and a recycled slot overwrites its key.
    /// </summary>
    public Dictionary<int, NewColCardItem_make> cardItemParentDic = new Dictionary<int, NewColCardItem_make>();

    /// <summary>
    /// Player's saved decks. ClickGroupButton indexes List by the position each deck cell was built
    /// with.
    /// </summary>
    Lorlania.GetUserCardGroupRes userCardGroups = new Lorlania.GetUserCardGroupRes();

    /// <summary>
    /// Card lines of a loaded deck as the server sent them. BildSchirmShowCards splits them into
    /// owned, free and gray counts.
    /// </summary>
    public RepeatedField<CardGroupBackpack> currentGroupCards = new RepeatedField<CardGroupBackpack>();

    /// <summary>
    /// Card Id to the copies the deck holds: Num owned, FreeNum weekly free, FlashNum the flash
    /// share of Num. Together with GrayCardsDic, this is what SendCardsToGroups posts.
    /// </summary>
    public Dictionary<int, CardGroupBackpack> chooseCardsDic = new Dictionary<int, CardGroupBackpack>();
    /// <summary>
    /// Card Id to copies the deck wants but the player lacks; for a variant whose Type is not 1,
    /// the normal card's Id is used. These copies count toward CardsNums and show as their own gray
    /// deck item.
    /// </summary>
    public Dictionary<int, CardGroupBackpack> GrayCardsDic = new Dictionary<int, CardGroupBackpack>();
    
    /// <summary>
    /// Deck items in the same order as makeContentGo's children. Code always adds to the first
    /// non-gray item of a Cpid before creating one. Gray items are looked up separately by
    /// ReturnCardIsGrayWeek.
    /// </summary>
    public List<NewGroupCardItem> groupCardItemList = new List<NewGroupCardItem>();
    /// <summary>
    /// Includes gray copies. At 50 or more finishBtn shows instead of noFinishBtn, and
    /// ClickBackPackCard keeps the total at 80 or below.
    /// </summary>
    private int CardsNums = 0;//当前添加的卡牌数量
    /// <summary>
    /// Six buckets each, rebuilt by RefreshCurve: copies by number of techs here, and copies by
    /// cost in costList.
    /// </summary>
    List<int> techNumList = new List<int>();//卡组总次数
    List<int> costList = new List<int>();//消耗数

    /// <summary>
    /// Set before a save popup or request and cleared by CancelClickFinish. While it is set,
    /// SendCardsToGroups skips its own loading view.
    /// </summary>
    private bool isClickMake = false;//真正点击了合成或者存储
    /// <summary>
    /// Card from the gray-card popup or from a purchase. The compose response and
    /// BuyCardReturnOfEndManage read it, and the latter clears it.
    /// </summary>
    public Card ClickCard;//去获取合成的卡牌数据
    public bool isClickGroup = false;//自动还是点击获取载入卡牌
    private int norCardNum = 0;//专家和产品的数量
    private int perCardNum = 0;//能力的数量
    private int figCardNum = 0;//角色的数量
    /// <summary>
    /// Deck picked in the deck list, held until the popup choice. ClickOpenNewGroup reads its Id
    /// and then clears it.
    /// </summary>
    public UserCardGroup clickGroup;

    string zuStr = GameStaticData.GetWordValue(647);//"保存组建卡组中"
    string heStr = GameStaticData.GetWordValue(530);//"卡组合成中"

    /// <summary>
    /// Filled by AddSprite. Index 0 is the empty-slot sprite, and 1 to 6 follow the tech letters O,
    /// F, E, H, B, M in the order SetTechImg reads them.
    /// </summary>
    public List<Sprite> groupTechList = new List<Sprite>();
    public List<Sprite> groupTechKuangList = new List<Sprite>();

    public GameObject cardGo, groupCardGo;
    public CanvasGroup AniBgCanvas;
    public TextMeshProUGUI ka1Txt, ke1Txt, ka2Txt, ke2Txt;
    public Text zongTxt, wanTxt, nowanTxt;

    public MakeChoiceCardView choiceCardView;
    public MakeNoCardPopuView noCardPopuView;
    public MakeStoreView makeStoreView;
    public ComposeCardView composeView;
    public MakeTransactionView transactionView;
    public MakeShowAllGroupCardView showAllGroupCardView;

    /// <summary>
    /// Kept so a new filter or a reset can stop a pending recount or scroll reset before starting
    /// another.
    /// </summary>
    Coroutine ReckonCardCor, UpdateScrollCor;

    #region 打开界面

    /// <summary>
    /// Order matters: FindChild needs the instantiated prefab, ElementInit needs the found
    /// references, and the network handlers are registered last.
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
        // Loads the panel prefab from its asset bundle and instantiates it. SetParent then places
        // this view under the UI panel root.
        var go = ResMgr.Ins.Load<GameObject>("ui_prefab/makecardgroup.ab", "MakeCardGroupPanelNew_phone.prefab");

        Instantiate(go);
        SetParent(this, UIPanelMgr.Ins.gameObject);
    }

    public void FindElement()
    {
        AniBgCanvas = FindChild<CanvasGroup>("AniBg");

        colCardContent = FindChild("topColCards/cardContent/Viewport/Content");
        colCardScroll = FindChild<ScrollRect>("topColCards/cardContent");
        // The grid wraps the same Content object as colCardContent. Grid slots are therefore the
        // children that ReckonCardGroupNums and the click handlers walk by name.
        colCardGrid = CreatElementWithGameObject<GridAndLoop>(FindChild("topColCards/cardContent/Viewport/Content"));

        makegroupCan = FindChild<CanvasGroup>("MakeGroup/makeGroupCon");
        makeScroll = FindChild<ScrollRect>("MakeGroup/makeGroupCon");
        makeContentGo = FindChild("MakeGroup/makeGroupCon/Viewport/Content");
        desCardParent = FindChild("MakeGroup/groupCarditemGo");
        allNumTxt = FindChild<Text>("btnsImgGo/rightBg/cardgo/allImg/allnumTxt");
        personNumTxt = FindChild<Text>("btnsImgGo/rightBg/cardgo/personImg/personTxt");
        fightNumTxt = FindChild<Text>("btnsImgGo/rightBg/cardgo/battleImg/battleTxt");
        noFinishBtn = FindChild<Button>("btnsImgGo/rightBg/nofinishBtn");
        finishBtn = FindChild<Button>("btnsImgGo/rightBg/finishBtn");
        techKuangImg = FindChild<Image>("btnsImgGo/clicktech/techBtn");
        techImg = FindChild<Image>("btnsImgGo/clicktech/techBtn/techtype");
        groupBtn = FindChild<Button>("btnsImgGo/clicktech/techBtn");
        changeNameBtn = FindChild<Button>("btnsImgGo/clicktech/changeNameBtn");
        groupNameTxt = FindChild<TextMeshProUGUI>("btnsImgGo/clicktech/changeNameBtn/groupName");
        groupNameInput = FindChild<TMP_InputField>("btnsImgGo/clicktech/changeNameBtn/groupInp");
        makeCardBtn = FindChild<Button>("MakeGroup/makecardbtn");

        techgroupGo = FindChild("techgroupGo");
        techgroupCan = FindChild<CanvasGroup>("techgroupGo");
        makeTechBtn = FindChild<Button>("techgroupGo/Image/maketechbtn");

        techOrderTog = FindChild<Toggle>("techgroupGo/Image/techPanel/content/orderBtn");
        techFreeTog = FindChild<Toggle>("techgroupGo/Image/techPanel/content/freeBtn");
        techEvilTog = FindChild<Toggle>("techgroupGo/Image/techPanel/content/evilBtn");
        techHonorTog = FindChild<Toggle>("techgroupGo/Image/techPanel/content/honorBtn");
        techFaithTog = FindChild<Toggle>("techgroupGo/Image/techPanel/content/faithBtn");
        techMagicTog = FindChild<Toggle>("techgroupGo/Image/techPanel/content/magicBtn");

        cardgroupGo = FindChild("cardgroupGo");
        cardgroupCan = FindChild<CanvasGroup>("cardgroupGo");
        cardGroupBtn = FindChild<Button>("cardgroupGo");
        groupScroll = FindChild<ScrollRect>("cardgroupGo/cardgroupPanel");
        groupContentGo = FindChild("cardgroupGo/cardgroupPanel/Viewport/Content");
        groupdetailGo = FindChild("cardgroupGo/groupdetails");

        overviewBtn = FindChild<Button>("btnsImgGo/rightBg/overviewBtn");


        showDetailView = CreatElementWithGameObject<ShowCardDetailView>(FindChild("cardDetailGo"));
        moveGroupCardItem = CreatElementWithGameObject<NewCardItem>(FindChild("MakeGroup/moveCardGo/makeNewCardItem"));
        moveColCardItem = CreatElementWithGameObject<NewCardItem>(FindChild("moveCardGo/colNewCardItem"));
        searchController = CreatElementWithGameObject<MakeCardSearchNew_phone>(FindChild("leftFindPanel"));
        // Mode 1 puts the search panel in deck-building use. Its filter changes come back through
        // SelectCardsOfNeed with version, pack and ownership choices.
        searchController.SetSearchIsCollOrMake(1);
        searchController.SelectCardsColAc = SelectCardsOfNeed;
        choiceCardView = CreatElementWithGameObject<MakeChoiceCardView>(FindChild("ChoiceCardViewPanel"));
        noCardPopuView = CreatElementWithGameObject<MakeNoCardPopuView>(FindChild("popuview"));
        makeStoreView = CreatElementWithGameObject<MakeStoreView>(FindChild("PreDeckView"));
        composeView = CreatElementWithGameObject<ComposeCardView>(FindChild("ComposeViewPanel"));
        transactionView = CreatElementWithGameObject<MakeTransactionView>(FindChild("Transactionview"));
        showAllGroupCardView = CreatElementWithGameObject<MakeShowAllGroupCardView>(FindChild("AllGroupCardView"));

        ka1Txt = FindChild<TextMeshProUGUI>("techgroupGo/Image/maketechbtn/Text1");
        ke1Txt = FindChild<TextMeshProUGUI>("techgroupGo/Image/maketechbtn/Text2");
        ka2Txt = FindChild<TextMeshProUGUI>("MakeGroup/makecardbtn/Text1");
        ke2Txt = FindChild<TextMeshProUGUI>("MakeGroup/makecardbtn/Text2");

        zongTxt = FindChild<Text>("btnsImgGo/rightBg/overviewBtn/groupName");
        wanTxt = FindChild<Text>("btnsImgGo/rightBg/finishBtn/Text");
        nowanTxt = FindChild<Text>("btnsImgGo/rightBg/nofinishBtn/Text");
    }

    public void ElementInit()
    {
        // Sprites and texts come first; the grid then gets its prefabs and size, and every button
        // and toggle gets its handler.
        AddSprite();
        SetTextLanguage();

        cardGo = ResMgr.Ins.Load<GameObject>("ui_prefab/makecardgroup.ab", "NewColCardItem_make.prefab");
        groupCardGo = ResMgr.Ins.Load<GameObject>("ui_prefab/makecardgroup.ab", "newGroupCardItem.prefab");
        // Grid slots use the collection card prefab at 193 by 317. maxIndex stays 0, so nothing is
        // drawn until a filter sets the count.
        colCardGrid.SetGridData(cardGo, new Vector2(193, 317), 20, 1, 2, colCardScroll, true, 0.6f);
        colCardGrid.onInitializeAc = UpdateColFunc;
        colCardGrid.maxIndex = 0;

        // The listener takes the begin-drag event to close the card detail, then hands the event
        // on to the ScrollRect so dragging still scrolls.
        colCardScroll.gameObject.AddComponent<PointerBeginDragEventListener>().onEvent += ColScrollBeginDragCallBack;
        makeScroll.gameObject.AddComponent<PointerBeginDragEventListener>().onEvent += MakeScrollBeginDragCallBack;

        groupBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");

            // Opening the deck list also closes the search detail and any rename in progress,
            // rebuilds the cells and fades the list in.
            searchController.CloseDetailGo();
            InitNameState();
            OpenCardGroups();
            ShowGroupAni();
        });

        noFinishBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");

            // Saving an unfinished deck needs a tech; without one the tap does nothing.
            if (currentGroup == null || string.IsNullOrEmpty(currentGroup.Tech))
                return;

            searchController.CloseDetailGo();
            // The flag is set before the popup so a second tap cannot stack another. The popup's
            // first action, CancelClickFinish, clears it again, and the second saves.
            if (!isClickMake)
            {
                isClickMake = true;
                string str = GameStaticData.GetWordValue(354);
                PublicMethodUtils.Instance.SetPopupWindows(2, str, CancelClickFinish, SendCardsToGroups, zuStr,1,false);
            }
        });

        finishBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            searchController.CloseDetailGo();
            if (!isClickMake)
            {
                isClickMake = true;
                // A full deck that still has gray cards asks first, because SendCardsToGroups adds
                // those missing copies into the saved lines.
                if (GrayCardsDic.Count > 0)
                {
                    string str = GameStaticData.GetWordValue(529);
                    PublicMethodUtils.Instance.SetPopupWindows(2, str, CancelClickFinish, SendCardsToGroups, zuStr,1,false);
                    return;
                }
                // With no gray cards the save goes out at once, with isClickMake still set, so no
                // extra loading view opens.
                SendCardsToGroups();
            }
        });

        changeNameBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // Renaming needs a current name, which OpenUIState gives every new deck.
            if (string.IsNullOrEmpty(currentGroup.Name))
                return;

            AudioDeviceData.PalyAudioEffect("1", "3");
            groupNameTxt.gameObject.SetActive(false);
            groupNameInput.gameObject.SetActive(true);
            groupNameInput.text = groupNameTxt.text;
            groupNameInput.ActivateInputField();
        });

        groupNameInput.onEndEdit.AddListener((string name) =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            groupNameInput.gameObject.SetActive(false);
            groupNameTxt.gameObject.SetActive(true);
            // An empty or blocked name leaves currentGroup.Name untouched and restores its text on
            // screen.
            if (string.IsNullOrEmpty(name) || GameStaticData.IsSensitiveWord(name))
            {
                groupNameTxt.text = currentGroup.Name;
                return;
            }
            groupNameTxt.text = name;
            currentGroup.Name = name;
        });

        overviewBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // The overview needs at least one deck item and a tech. CloseShowAllGroupViewReturn is
            // passed in to put the items back under makeContentGo afterwards.
            if (groupCardItemList.Count > 0 && !string.IsNullOrEmpty(currentGroup.Tech))
            {
                showAllGroupCardView.InitAllGroupCard(CardsNums, norCardNum, perCardNum, figCardNum, currentGroup.Tech, desCardParent, techNumList, costList, groupCardItemList, CloseShowAllGroupViewReturn);
            }
        });

        makeCardBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // Reopens the tech picker. For a deck with no Id, this also regenerates its default
            // name.
            InitNameState();
            OpenUIState(1);
        });

        makeTechBtn.onClick.AddListener(() =>
        {
            AudioDeviceData.PalyAudioEffect("1", "3");
            // This button cannot close the picker until a tech has been chosen.
            if (string.IsNullOrEmpty(currentGroup.Tech))
                return;

            InitNameState();
            HideTechAni();
        });

        techOrderTog.onValueChanged.AddListener((bool b) =>
        {
            // Only the switch to on acts. OpenUIState turning every toggle off also fires this
            // with false, which is ignored.
            if (b)
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClickTechBtn("O");
            }
        });

        techFreeTog.onValueChanged.AddListener((bool b) =>
        {
            if (b)
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClickTechBtn("F");
            }
        });

        techEvilTog.onValueChanged.AddListener((bool b) =>
        {
            if (b)
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClickTechBtn("E");
            }
        });

        techHonorTog.onValueChanged.AddListener((bool b) =>
        {
            if (b)
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClickTechBtn("H");
            }
        });

        techFaithTog.onValueChanged.AddListener((bool b) =>
        {
            if (b)
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClickTechBtn("B");
            }
        });

        techMagicTog.onValueChanged.AddListener((bool b) =>
        {
            if (b)
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                ClickTechBtn("M");
            }
        });

        cardGroupBtn.onClick.AddListener(() =>
        {
            // The deck list's backdrop is itself the button that closes the list.
            HideGroupAni();
        });
    }

    private void AddSprite()
    {
        // Index order is fixed here and read by SetTechImg. The same empty-slot sprite starts both
        // lists, so index 0 means no tech in each.
        Sprite techsp = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "btn_deckselectbox.png");
        groupTechList.Add(techsp);
        Sprite spOTech = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgO.png");
        groupTechList.Add(spOTech);
        Sprite spFTech = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgF.png");
        groupTechList.Add(spFTech);
        Sprite spETech = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgE.png");
        groupTechList.Add(spETech);
        Sprite spHTech = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgH.png");
        groupTechList.Add(spHTech);
        Sprite spBTech = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgB.png");
        groupTechList.Add(spBTech);
        Sprite spMTech = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgM.png");
        groupTechList.Add(spMTech);

        Sprite techkuangsp = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "btn_deckselectbox.png");
        groupTechKuangList.Add(techkuangsp);
        Sprite spOKuang = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgO_kuang.png");
        groupTechKuangList.Add(spOKuang);
        Sprite spFKuang = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgF_kuang.png");
        groupTechKuangList.Add(spFKuang);
        Sprite spEKuang = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgE_kuang.png");
        groupTechKuangList.Add(spEKuang);
        Sprite spHKuang = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgH_kuang.png");
        groupTechKuangList.Add(spHKuang);
        Sprite spBKuang = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgB_kuang.png");
        groupTechKuangList.Add(spBKuang);
        Sprite spMKuang = ResMgr.Ins.Load<Sprite>("ui_art/makecardgroup.ab", "img_deckimgM_kuang.png");
        groupTechKuangList.Add(spMKuang);
    }

    public void SetTextLanguage()
    {
        ka1Txt.text = GameStaticData.GetWordValue(14);
        ke1Txt.text = GameStaticData.GetWordValue(197);
        ka2Txt.text = GameStaticData.GetWordValue(14);
        ke2Txt.text = GameStaticData.GetWordValue(197);

        zongTxt.text = GameStaticData.GetWordValue(11);
        wanTxt.text = GameStaticData.GetWordValue(12);
        nowanTxt.text = GameStaticData.GetWordValue(13);
    }
    public void ColScrollBeginDragCallBack(UnityEngine.EventSystems.PointerEventData data)
    {
        searchController.CloseDetailGo();
        colCardScroll.OnBeginDrag(data);
    }
    public void MakeScrollBeginDragCallBack(UnityEngine.EventSystems.PointerEventData data)
    {
        searchController.CloseDetailGo();
        makeScroll.OnBeginDrag(data);
    }

    /// <summary>
    /// Recounts every deck item, gray ones included, into type totals and cost and tech buckets. It
    /// then writes the totals and, if the overview is open, updates it.
    /// </summary>
    public void RefreshCurve()
    {
        norCardNum = 0;
        perCardNum = 0;
        figCardNum = 0;
        techNumList.Clear();
        costList.Clear();
        // Both lists are replaced with six zeroed buckets, so the indexes below are always in
        // range.
        costList = new List<int>() { 0, 0, 0, 0, 0, 0 };
        techNumList = new List<int>() { 0, 0, 0, 0, 0, 0 };
        if (groupCardItemList.Count > 0)
        {

            for (int i = 0; i < groupCardItemList.Count; i++)
            {
                NewGroupCardItem item = groupCardItemList[i];
                CardProperty card = item.cardData;
                int num = item.GetCardNum();
                // Type1 "1" with Type2 "1" or "2" goes to norCardNum, other Type1 "1" cards to
                // perCardNum, and every other Type1 to figCardNum.
                if (card.Type1.Equals("1"))
                {
                    if (card.Type2.Equals("1") || card.Type2.Equals("2"))
                    {
                        norCardNum += num;
                    }
                    else
                    {
                        perCardNum += num;
                    }
                }
                else
                {
                    figCardNum += num;
                }

                // Cost buckets put 0 or 1 in slot 0, 2 to 5 in slot cost minus 1, and 6 and up in
                // slot 5. For example, a cost of 3 adds to costList[2].
                if (card.Cost <= 1)
                {
                    costList[0] += num;
                }
                else if (card.Cost >= 6)
                {
                    costList[5] += num;
                }
                else
                {
                    costList[card.Cost - 1] += num;
                }

                string[] techs = card.Tech.Split('|');

                // A card with n techs counts in slot n (bar tech0 to tech5); Split gives one empty
                // part for a card with no tech, which counts in slot 0, and six or more techs share
                // slot 5, as costs of six or more do.
                techNumList[string.IsNullOrEmpty(card.Tech) ? 0 : Mathf.Min(techs.Length, 5)] += num;

            }
            // personNumTxt shows the two Type1 "1" counts together, and fightNumTxt shows the
            // rest; for example, 20 and 10 with 15 show 30 and 15.
            SetCardType2Nums(norCardNum + perCardNum, figCardNum);
        }
        else
        {
            SetCardType2Nums(0, 0);
        }


        // The overview keeps its own copy of the figures, so it is refreshed only while shown.
        if (showAllGroupCardView.IsShow)
        {
            showAllGroupCardView.UpdateGroupNumberData(CardsNums, norCardNum, perCardNum, figCardNum, techNumList, costList);
        }
    }

    public void SetCardType2Nums(int knight, int tower)
    {
        personNumTxt.text = knight.ToString();
        fightNumTxt.text = tower.ToString();
    }
    public int ReturnCardNums()
    {
        return CardsNums;
    }

    /// <summary>
    /// 50 is the line between the two save buttons: 49 shows noFinishBtn, while 50 or more shows
    /// finishBtn.
    /// </summary>
    public void SetCardNumbers()
    {
        if (CardsNums < 50)
        {
            ShowFinishBtn(false);
            allNumTxt.text = CardsNums.ToString();
        }
        else
        {
            ShowFinishBtn(true);
            allNumTxt.text = CardsNums.ToString();
        }
    }

    public void ShowFinishBtn(bool isFinish)
    {
        if (isFinish)
        {
            finishBtn.gameObject.SetActive(true);
            noFinishBtn.gameObject.SetActive(false);
        }
        else
        {
            finishBtn.gameObject.SetActive(false);
            noFinishBtn.gameObject.SetActive(true);
        }
    }

    public void InitNameState()
    {
        groupNameInput.gameObject.SetActive(false);
        groupNameTxt.gameObject.SetActive(true);
    }

    /// <summary>
    /// Picking a tech closes the picker straight away and updates the frame and icon.
    /// </summary>
    public void ClickTechBtn(string str)
    {
        InitNameState();
        currentGroup.Tech = str;
        HideTechAni();
        SetTechImg();
    }
    #endregion
    #region 数据处理

    /// <summary>
    /// Rebuilds the deck list cells from userCardGroups, giving each cell its list index for
    /// ClickGroupButton. With an empty list the old cells are left in place.
    /// </summary>
    public void OpenCardGroups()
    {
        if (userCardGroups.List.Count > 0)
        {
            // Children are destroyed from the last index down.
            for (int i = groupContentGo.transform.childCount - 1; i >= 0; i--)
            {
                UnityEngine.Object.Destroy(groupContentGo.transform.GetChild(i).gameObject);
            }
            Debug.Log("The userCardGroups.List Count is:   " + userCardGroups.List.Count);
            for (int i = 0; i < userCardGroups.List.Count; i++)
            {

                UserCardGroup group = new UserCardGroup();

                group = userCardGroups.List[i];

                GameObject go = GameObject.Instantiate(groupdetailGo, groupContentGo.transform);
                go.transform.localScale = Vector3.one;

                CreatElementWithGameObject<MakeGroupGroupCell>(go).SetGroupData(group, i, ClickGroupButton);
            }
        }
    }

    public void ClickGroupButton(int index)
    {
        // The index refers to the list as it was when the cells were built, so userCardGroups must
        // not change between OpenCardGroups and the tap.
        clickGroup = userCardGroups.List[index];

        // Picking the deck that is already open only shows a notice. clickGroup is dropped so
        // nothing later loads it.
        if (!string.IsNullOrEmpty(currentGroup.Id) && currentGroup.Id.Equals(clickGroup.Id))
        {
            clickGroup = null;
            string str = GameStaticData.GetWordValue(355);
            PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, zuStr, 1, false);
        }
        else
        {
            HideGroupAni();
            string str = GameStaticData.GetWordValue(356);
            // Switching decks asks first. The first action, ClickOpenNewGroup, loads the picked
            // deck without saving; the second goes through ClickHoldGroupOfGroupView, which saves
            // the current deck.
            PublicMethodUtils.Instance.SetPopupWindows(2, str, ClickOpenNewGroup, ClickHoldGroupOfGroupView, zuStr, 2, false);
        }
    }

    public void ClickGroupCallBack(Lorlania.UserCardGroup curGroup)
    {
        currentGroup = curGroup;
        SetTechImg();
    }

    /// <summary>
    /// Rebuilds the grid's Cpid list from the search panel's results in their order, narrows it by
    /// version and pack, redraws the grid and schedules a recount. The defaults show owned cards
    /// with no version or pack filter.
    /// </summary>
    public void SelectCardsOfNeed(string version= "", string packver = "", int allIndex = 1)
    {
        List<CardProperty> screenCardsList = new List<CardProperty>();
        screenCardsList = searchController.ScreenCardsInAllCards();
        Debug.Log("The screenCardsList Count is:  " + screenCardsList.Count);
        //allIndex 0:时间显示全部卡牌 1:时间显示已有卡牌 2：时间显示未有卡牌
        currentCardsBackDic = new Dictionary<int, List<CardBackPackVo>>();
        currentCardsPidList.Clear();
        currentCardsPidList = new List<int>();
        // The chosen source dictionary decides membership, so a card the search passes but that
        // source lacks is dropped.
        if (allIndex == 0)
        {
            Debug.Log("The AllCardsIconDic is:  " + AllCardsBackDic.Count);
            for (int i = 0; i < screenCardsList.Count; i++)
            {
                int id = screenCardsList[i].Id;
                if (AllCardsBackDic.ContainsKey(id))
                {
                    currentCardsPidList.Add(id);
                    currentCardsBackDic.Add(id, AllCardsBackDic[id]);
                }
            }
        }
        else if (allIndex == 1)
        {
            for (int i = 0; i < screenCardsList.Count; i++)
            {
                int id = screenCardsList[i].Id;
                if (haveCardsBackDic.ContainsKey(id))
                {
                    currentCardsPidList.Add(id);
                    currentCardsBackDic.Add(id, haveCardsBackDic[id]);
                }
            }
        }
        else
        {
            for (int i = 0; i < screenCardsList.Count; i++)
            {
                int id = screenCardsList[i].Id;
                if (noHaveCardsBackDic.ContainsKey(id))
                {
                    currentCardsPidList.Add(id);
                    currentCardsBackDic.Add(id, noHaveCardsBackDic[id]);
                }
            }
        }

        // A Cpid stays if some base card with that Cpid has a Cversion starting with version and
        // other than "999999". The fixed all-versions string, like an empty one, skips this step,
        // and the break keeps each Cpid once.
        if (!string.IsNullOrEmpty(version) && !version.Equals("全部版本"))
        {
            Dictionary<int, List<CardBackPackVo>> versionDic = new Dictionary<int, List<CardBackPackVo>>();
            List<int> versionList = new List<int>();
            List<Card> baseList = GameStaticData.GetCardBaseList();
            for (int i = 0; i < currentCardsPidList.Count; i++)
            {
                for (int j = 0; j < baseList.Count; j++)
                {
                    int cid = currentCardsPidList[i];
                    if ( cid == baseList[j].Cpid && baseList[j].Cversion.StartsWith(version) && !baseList[j].Cversion.Equals("999999"))
                    {
                        versionList.Add(cid);
                        versionDic.Add(cid, currentCardsBackDic[cid]);
                        break;
                    }
                }
            }
            currentCardsPidList = versionList;
            currentCardsBackDic = versionDic;
        }
        // Compares the fourth dot-separated part of Cversion, so a Cversion of "a.b.c.d" matches
        // packver "d". Cversion "999999" never matches.
        if (!string.IsNullOrEmpty(packver) && !packver.Equals("全部类型"))
        {
            Dictionary<int, List<CardBackPackVo>> packverDic = new Dictionary<int, List<CardBackPackVo>>();
            List<int> packverList = new List<int>();
            List<Card> baseList = GameStaticData.GetCardBaseList();
            for (int i = 0; i < currentCardsPidList.Count; i++)
            {
                for (int j = 0; j < baseList.Count; j++)
                {
                    int cid = currentCardsPidList[i];
                    if ( cid == baseList[j].Cpid && !baseList[j].Cversion.Equals("999999") && baseList[j].Cversion.Split('.')[3].Equals(packver))
                    {
                        packverList.Add(cid);
                        packverDic.Add(cid, currentCardsBackDic[cid]);
                        break;
                    }
                }
            }
            currentCardsPidList = packverList;
            currentCardsBackDic = packverDic;
        }
        Debug.Log("The currentCardsBackDic Count is:  " + currentCardsBackDic.Count);
        // The grid is redrawn first. StartReckonCard then waits 0.3 s before recounting, so the
        // grid items exist when it runs.
        InitCardsShowInPanel(false);

        StartReckonCard();
    }

    public void SetMakeCardData(GetUserPackDetailRes packRes, GetUserCardGroupRes userCardGroup)
    {
        // Entry point for a new deck: everything is reset, the collection is rebuilt and shown,
        // and OpenUIState(1) opens the tech picker and names the deck.
        ClearData();
        currentGroup = new UserCardGroup();
        userCardGroups = userCardGroup;
        AllHaveCards = packRes.List;

        GetAllCardsData(AllHaveCards);//获取所有卡数据(组卡排序 所有卡排序)
        SelectCardsOfNeed();//筛选卡组执行方法
        OpenUIState(1);

        // IsShow is cleared here; StartShowView sets it again when the screen fades in.
        IsShow = false;

        // With no deck items this writes zeros to the type texts. A Tech that matches no letter
        // shows the empty-slot frame.
        RefreshCurve();
        SetTechImg();
    }

    //第一次更新卡牌列表
    public void UpdateCollData(GetUserPackDetailRes packRes)
    {
        // Rebuilds from a fresh backpack in a fixed order. Counts are remade, cards already in the
        // deck are taken out again, and the filter is reapplied. Only then is ClickCard placed, so
        // its copies are not counted twice.
        AllHaveCards = packRes.List;
        GetAllCardsData(AllHaveCards);

        BildGroupSchirmShowCards();
        searchController.SelectCardsOfNeed();

        BuyCardReturnOfEndManage();

        GameUIMgr.GetSingleController<LoadingController>().CloseView(null);
    }

    public void InitAlReadyHaveGroupCards(RepeatedField<CardGroupBackpack> GetCards)
    {
        // Loads a saved deck. The tech picker closes, available counts reset from AllHaveCards,
        // and BildSchirmShowCards splits the deck lines. The grid is then drawn with the deck's
        // copies already removed, and the deck items are built last.
        OpenUIState(2);
        currentGroupCards = GetCards;

        GetAllCardsData(AllHaveCards);

        BildSchirmShowCards();
        SelectCardsOfNeed();//筛选卡组执行方法
        haveCardsInTheChooseCards();
    }
    //进入卡组系统
    public void InitChooseGroupOfData(UserCardGroup theCardGroup)
    {
        // The editor is emptied before the new deck becomes currentGroup and its tech image is
        // set.
        ClearSearchTerm();

        ClickGroupCallBack(theCardGroup);
    }
    //清除筛选区域录入的搜索条件
    public void ClearSearchTerm()
    {
        // Pending coroutines stop first so a recount or scroll reset cannot run against the
        // cleared deck.
        if (ReckonCardCor != null)
            StopCoroutine(ReckonCardCor);

        if (UpdateScrollCor != null)
            StopCoroutine(UpdateScrollCor);

        searchController.ClearData();

        // Deck state and every sub-view return to empty. The collection dictionaries and
        // cardItemParentDic stay, unlike in ClearData.
        chooseCardsDic.Clear();
        GrayCardsDic.Clear();
        groupCardItemList.Clear();
        ClearMakeConGo();
        showDetailView.IsShow = false;
        choiceCardView.IsShow = false;
        noCardPopuView.IsShow = false;
        makeStoreView.IsShow = false;
        composeView.IsShow = false;
        transactionView.IsShow = false;
        showAllGroupCardView.IsShow = false;
        moveGroupCardItem.IsShow = false;
        moveColCardItem.IsShow = false;
        isClickMake = false;
        CardsNums = 0;
        InitNameState();
        SetCardNumbers();
    }

    #endregion
    #region 界面处理
    //找到需要选择的卡牌、还不够正式牌的卡牌变成闪卡

    public void BildSchirmShowCards()
    {
        // Each saved deck line is split three ways: owned copies go to chooseCardsDic Num and
        // FlashNum, weekly free copies to FreeNum, and missing copies to GrayCardsDic. Owned
        // copies also leave haveCardsBackDic. Variants whose Type is not 1 use owned normal copies
        // first, before counting the rest as free or gray.
        for (int i = 0; i < currentGroupCards.Count; i++)
        {
            Card cardBase = GameStaticData.GetCardBase(currentGroupCards[i].Cid);

            int cpid = cardBase.Cpid;
            Card normalCardBase = null;
            if (int.Parse(cardBase.Type) != 1)
            {
                normalCardBase = GameStaticData.GetNormalCardBase(cardBase.Cpid);
            }
            // allNum is what the deck line asks for; Num 2 and FreeNum 1 give 3.
            int allNum = currentGroupCards[i].Num + currentGroupCards[i].FreeNum;
            // Every weekly free card gets a Cpid entry in GetAllCardsData. The else branch below
            // is therefore for Cpids with nothing owned and nothing free, which go gray in full.
            if (haveCardsBackDic.ContainsKey(cpid))
            {
                int haveNum = 0;
                int flaseHaveNum = currentGroupCards[i].FlashNum;
                for (int j = 0; j < haveCardsBackDic[cardBase.Cpid].Count; j++)
                {
                    if (cardBase.Id == haveCardsBackDic[cardBase.Cpid][j].Cid)
                    {
                        haveNum = haveCardsBackDic[cardBase.Cpid][j].Num;
                        // haveNum is the owned count of this exact variant, capped at allNum. The
                        // flash count is capped by the line, by owned flash copies and by haveNum,
                        // and a -1 placeholder zeroes both.
                        if (haveNum > allNum)
                        {
                            haveNum = allNum;
                        }
                        if (haveCardsBackDic[cardBase.Cpid][j].FlashNum < flaseHaveNum)
                        {
                            flaseHaveNum = haveCardsBackDic[cardBase.Cpid][j].FlashNum;
                        }
                        if (flaseHaveNum > haveNum)
                        {
                            flaseHaveNum = haveNum;
                        }
                        if (haveNum != -1)
                        {
                            break;
                        }
                        else
                        {
                            haveNum = 0;
                            flaseHaveNum = 0;
                            break;
                        }
                    }
                }

                //　　1.拥有的卡组减少所以配置中的卡牌
                int lenth = haveCardsBackDic[cpid].Count;
                for (int j = 0; j < lenth; j++)
                {
                    CardBackPackVo haveVO = haveCardsBackDic[cpid][j];
                    if (cardBase.Id == haveVO.Cid)
                    {
                        // Owned copies used by the deck leave the available counts.
                        haveVO.Num -= haveNum;
                        haveVO.FlashNum -= flaseHaveNum;
                        break;
                    }
                }
                //　　2.拥有的卡组增加要选用的卡组中(因为本周免费卡管理器暂不更新)
                bool isWeek = false;
                // A card is weekly free only during the free period, and only when it or its
                // normal version is in the weekly list.
                if (GameStaticData.SystemTime < UserInfoModel.Instance.fightOrderEndtime && GameStaticData.weekFreeCardInfo != null)
                {
                    for (int j = 0; j < GameStaticData.weekFreeCardInfo.WeekFreeCards.Count; j++)
                    {
                        if (GameStaticData.weekFreeCardInfo.WeekFreeCards[j].Cid == cardBase.Id|| (normalCardBase != null && GameStaticData.weekFreeCardInfo.WeekFreeCards[j].Cid == normalCardBase.Id))
                        {
                            isWeek = true;
                            break;
                        }
                    }
                }
                if (chooseCardsDic.ContainsKey(cardBase.Id))
                {
                    chooseCardsDic[cardBase.Id].Num += haveNum;
                    chooseCardsDic[cardBase.Id].FlashNum += flaseHaveNum;
                }
                else
                {
                    if (haveNum != 0)
                    {
                        CardGroupBackpack group = new CardGroupBackpack();
                        group.Cid = cardBase.Id;
                        group.Num = haveNum;
                        group.FreeNum = 0;
                        group.FlashNum = flaseHaveNum;
                        chooseCardsDic.Add(cardBase.Id, group);
                    }
                }
                // num is the shortfall. For example, 3 asked and 1 owned of a normal card that is
                // not weekly free puts Num 1 in chooseCardsDic and 2 in GrayCardsDic.
                int num = allNum - haveNum;
                if (num > 0)
                {
                    if (normalCardBase == null)
                    {
                        if (isWeek)
                        {
                            if (chooseCardsDic.ContainsKey(cardBase.Id))
                            {
                                chooseCardsDic[cardBase.Id].FreeNum += num;
                            }
                            else
                            {
                                CardGroupBackpack group = new CardGroupBackpack();
                                group.Cid = cardBase.Id;
                                group.Num = 0;
                                group.FreeNum = num;
                                group.FlashNum = 0;
                                chooseCardsDic.Add(cardBase.Id, group);
                            }
                        }
                        else
                        {
                            if (GrayCardsDic.ContainsKey(cardBase.Id))
                            {
                                GrayCardsDic[cardBase.Id].Num += num;
                            }
                            else
                            {
                                CardGroupBackpack group = new CardGroupBackpack();
                                group.Cid = cardBase.Id;
                                group.Num = num;
                                group.FreeNum = 0;
                                group.FlashNum = 0;
                                GrayCardsDic.Add(cardBase.Id, group);
                            }
                        }
                    }
                    else
                    {
                        // For a variant, owned normal copies fill the shortfall first, capped at
                        // num, with a -1 placeholder counting as 0. Only what is left becomes free
                        // or gray under the normal card's Id.
                        int nornalHaveNum = 0;
                        for (int j = 0; j < lenth; j++)
                        {
                            CardBackPackVo haveVO = haveCardsBackDic[cpid][j];
                            if (normalCardBase.Id == haveVO.Cid)
                            {
                                nornalHaveNum = haveCardsBackDic[cardBase.Cpid][j].Num;
                                if (nornalHaveNum > num)
                                {
                                    nornalHaveNum = num;
                                }
                                if (nornalHaveNum == -1)
                                {
                                    nornalHaveNum = 0;
                                }
                                haveCardsBackDic[cardBase.Cpid][j].Num -= nornalHaveNum;
                                break;
                            }
                        }
                        if (chooseCardsDic.ContainsKey(normalCardBase.Id))
                        {
                            chooseCardsDic[normalCardBase.Id].Num += nornalHaveNum;
                        }
                        else
                        {
                            if (nornalHaveNum != 0)
                            {
                                CardGroupBackpack group = new CardGroupBackpack();
                                group.Cid = normalCardBase.Id;
                                group.Num = nornalHaveNum;
                                group.FreeNum = 0;
                                group.FlashNum = 0;
                                chooseCardsDic.Add(normalCardBase.Id, group);
                            }
                        }
                        num = num - nornalHaveNum;
                        if (num != 0)
                        {
                            if (isWeek)
                            {
                                if (chooseCardsDic.ContainsKey(normalCardBase.Id))
                                {
                                    chooseCardsDic[normalCardBase.Id].FreeNum += num;
                                }
                                else
                                {
                                    CardGroupBackpack group = new CardGroupBackpack();
                                    group.Cid = normalCardBase.Id;
                                    group.Num = 0;
                                    group.FreeNum = num;
                                    group.FlashNum = 0;
                                    chooseCardsDic.Add(normalCardBase.Id, group);
                                }
                            }
                            else
                            {
                                if (GrayCardsDic.ContainsKey(normalCardBase.Id))
                                {
                                    GrayCardsDic[normalCardBase.Id].Num += num;
                                }
                                else
                                {
                                    CardGroupBackpack group = new CardGroupBackpack();
                                    group.Cid = normalCardBase.Id;
                                    group.Num = num;
                                    group.FreeNum = 0;
                                    group.FlashNum = 0;
                                    GrayCardsDic.Add(normalCardBase.Id, group);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Nothing of this Cpid is owned or free, so the whole line goes gray, under the
                // normal card's Id when the card is a variant.
                if (normalCardBase != null)
                {
                    if (GrayCardsDic.ContainsKey(normalCardBase.Id))
                    {
                        GrayCardsDic[normalCardBase.Id].Num += allNum;
                    }
                    else
                    {
                        CardGroupBackpack group = new CardGroupBackpack();
                        group.Cid = normalCardBase.Id;
                        group.Num = allNum;
                        group.FreeNum = 0;
                        group.FlashNum = 0;
                        GrayCardsDic.Add(normalCardBase.Id, group);
                    }
                }
                else
                {
                    if (GrayCardsDic.ContainsKey(cardBase.Id))
                    {
                        GrayCardsDic[cardBase.Id].Num += allNum;
                    }
                    else
                    {
                        CardGroupBackpack group = new CardGroupBackpack();
                        group.Cid = cardBase.Id;
                        group.Num = allNum;
                        group.FreeNum = 0;
                        group.FlashNum = 0;
                        GrayCardsDic.Add(cardBase.Id, group);
                    }
                }
            }
        }
    }

    public void BildGroupSchirmShowCards()
    {
        // After counts are rebuilt from a fresh backpack, every copy already chosen for the deck
        // is taken out of the available counts again, for both Num and FlashNum. Cpids no longer
        // owned are skipped.
        List<CardGroupBackpack> groupList = chooseCardsDic.Values.ToList();
        for (int i = 0; i < groupList.Count; i++)
        {
            CardGroupBackpack group = groupList[i];
            Card card = GameStaticData.GetCardBase(group.Cid);
            int cpid = card.Cpid;
            if (haveCardsBackDic.ContainsKey(cpid))
            {
                int num = group.Num;
                int flishNum = group.FlashNum;
                int lenth = haveCardsBackDic[cpid].Count;
                for (int j = 0; j < lenth; j++)
                {
                    CardBackPackVo haveVO = haveCardsBackDic[cpid][j];
                    if (card.Id == haveVO.Cid)
                    {
                        haveVO.Num -= num;
                        haveVO.FlashNum -= flishNum;
                    }
                }
            }
        }
    }

    public void BildNewSchirmShowCards()
    {}

    public void haveCardsInTheChooseCards()
    {
        // Builds deck items from chooseCardsDic and then GrayCardsDic. CardsNums is added to, not
        // set, so it must start from the zero that ClearSearchTerm or ClearData leaves.
        List<CardGroupBackpack> groupList = chooseCardsDic.Values.ToList();
        for (int i = 0; i < groupList.Count; i++)
        {
            CardGroupBackpack group = groupList[i];
            Card card = GameStaticData.GetCardBase(group.Cid);
            int num = group.Num + group.FreeNum;
            CardsNums += num;
            bool isHave = false;
            for (int j = 0; j < groupCardItemList.Count; j++)
            {
                if (groupCardItemList[j].showCard.Cpid == card.Cpid)
                {
                    if (!groupCardItemList[j].ReturnCardIsGrayWeek())
                    {
                        isHave = true;
                        // Flash copies and plain copies go into the same item as two updates,
                        // flash first.
                        if (group.FlashNum != 0)
                        {
                            groupCardItemList[j].CardDataUpdate(card, group.FlashNum, true);
                            groupCardItemList[j].CardDataUpdate(card, num - group.FlashNum, false);
                        }
                        else
                        {
                            groupCardItemList[j].CardDataUpdate(card, num, false);
                        }
                        break;
                    }
                }
            }
            if (!isHave)
            {
                if (group.FlashNum != 0)
                {
                    // A new item is created with the flash copies, and the plain rest is added to
                    // it as the list's last entry.
                    SetCardToGroup(card, group.FlashNum, true, false, -1);
                    groupCardItemList[groupCardItemList.Count - 1].CardDataUpdate(card, num - group.FlashNum, false);
                }
                else
                {
                    SetCardToGroup(card, num, false, false, -1);
                }
            }
        }

        List<CardGroupBackpack> grayGroupList = GrayCardsDic.Values.ToList();
        for (int i = 0; i < grayGroupList.Count; i++)
        {
            CardGroupBackpack group = grayGroupList[i];
            Card card = GameStaticData.GetCardBase(group.Cid);
            int num = group.Num;
            CardsNums += num;
            bool isHave = false;
            for (int j = 0; j < groupCardItemList.Count; j++)
            {
                if (groupCardItemList[j].showCard.Cpid == card.Cpid)
                {
                    if (groupCardItemList[j].ReturnCardIsGrayWeek())
                    {
                        isHave = true;
                        groupCardItemList[j].CardDataUpdate(card, num, false);
                        break;
                    }
                }
            }
            // A new gray item goes right after the non-gray item of the same Cpid, because
            // SetCardToGroup inserts at findIndex plus 1. With no such item it goes at the end.
            // SetCardCanvas(true) is then called on that new item.
            if (!isHave)
            {
                int findIndex = -1;
                for (int j = 0; j < groupCardItemList.Count; j++)
                {
                    if (groupCardItemList[j].showCard.Cpid == card.Cpid)
                    {
                        if (!groupCardItemList[j].ReturnCardIsGrayWeek())
                        {
                            findIndex = j;
                            break;
                        }
                    }
                }
                SetCardToGroup(card, num, false, false, findIndex);
                if (findIndex == -1)
                {
                    groupCardItemList[groupCardItemList.Count - 1].SetCardCanvas(true);
                }
                else
                {
                    groupCardItemList[findIndex + 1].SetCardCanvas(true);
                }

            }
        }
        // Counts, full-card marks on the grid and charts are refreshed once all items exist.
        SetCardNumbers();
        ReckonCardGroupNums();
        RefreshCurve();
    }

    public void haveNewCardsInTheChooseCards()
    {}

    public void StartReckonCard()
    {
        // Restarts the delayed recount, so a burst of filter changes recounts once, 0.3 s after
        // the last.
        if (ReckonCardCor != null)
            StopCoroutine(ReckonCardCor);

        ReckonCardCor = StartCoroutine(ReckonCardGroup());
    }

    public IEnumerator ReckonCardGroup()
    {
        yield return new WaitForSeconds(0.3f);
        ReckonCardGroupNums();
    }
    public void ReckonCardGroupNums()
    {
        // Grid children are named slot_cpid. The walk stops at the first inactive child, so active
        // children must come first.
        int count = colCardContent.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            GameObject go = colCardContent.transform.GetChild(i).gameObject;
            if (go.activeSelf)
            {
                string[] strs = go.name.Split('_');
                int useNum = 0;
                for (int j = 0; j < groupCardItemList.Count; j++)
                {
                    // Only the first non-gray deck item whose cardData.Id equals the Cpid from the
                    // name is counted.
                    if (int.Parse(strs[1]) == groupCardItemList[j].cardData.Id)
                    {
                        if (!groupCardItemList[j].ReturnCardIsGrayWeek())
                        {
                            useNum += groupCardItemList[j].GetCardNum();
                            break;
                        }
                    }
                }
                // A Cpid at its NumLimit gets SetCardIsCanClick(true) on its grid item. This path
                // only sets the mark; ClickGroupCardOfCard clears it. For example, "5_1203" with 3
                // copies in the deck and NumLimit 3 marks cardItemParentDic[5].
                if (useNum == GameStaticData.GetCardProperty(int.Parse(strs[1])).NumLimit)
                {
                    if (cardItemParentDic.ContainsKey(int.Parse(strs[0])))
                    {
                        cardItemParentDic[int.Parse(strs[0])].SetCardIsCanClick(true);

                    }
                }
            }
            else
            {
                break;
            }
        }
    }

    public void SetCardToGroup(Card card, int num, bool isFlash = false, bool haveAni = true, int index = -1)
    {
        // Creates one deck item under makeContentGo, wired to this view's detail, clear, gray-card
        // and removal handlers.
        GameObject gouo = GameObject.Instantiate(groupCardGo);
        gouo.name = "groupCardItem";
        NewGroupCardItem item = CreatElementWithGameObject<NewGroupCardItem>(gouo);
        item.SetParent(makeContentGo);
        item.IsShow = true;
        CardProperty cardPro = GameStaticData.GetCardProperty(card.Cpid);
        item.transform.localScale = Vector3.one;
        item.SetCardBaseData(card, num, isFlash, SetCardItemDetails, CloseCardItemDetails, ClickCardCleanCardsState, ClickNoCardReturn, ClickGroupCardOfCard, ClickGroupCardOfCardHaveList);
        // Loading a deck passes false, so those items appear without the show animation.
        if (haveAni)
        {
            item.CardShowAni();
        }
        // index -1 appends. Otherwise the item goes right after index in both the list and the
        // hierarchy, keeping the two in the same order.
        if (index == -1)
        {
            groupCardItemList.Add(item);
        }
        else
        {
            item.transform.SetSiblingIndex(index + 1);
            groupCardItemList.Insert(index + 1, item);
        }
        // The layout is rebuilt at once, so callers can read the new item's position in the same
        // frame.
        LayoutRebuilder.ForceRebuildLayoutImmediate(makeContentGo.GetComponent<RectTransform>());
    }

    #endregion
    #region 数据界面更新

    public void OpenUIState(int index)
    {
        // 1 opens the tech picker with every toggle off, and 2 closes it. Other values do nothing.
        if (index == 1)
        {
            techOrderTog.isOn = false; techFreeTog.isOn = false; techEvilTog.isOn = false;
            techHonorTog.isOn = false; techFaithTog.isOn = false; techMagicTog.isOn = false;
            ShowTechAni();
            // A new deck gets the language's base name plus one more than the number of saved
            // decks whose name contains it. Saved decks "…1" and "…2" give "…3". States is set to
            // "0".
            if (currentGroup == null || string.IsNullOrEmpty(currentGroup.Id))
            {
                string name = "";
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    name = "默认卡组";
                }
                else
                {
                    name = "NewCardGroup";
                }

                int num = 1;
                for (int i = 0; i < userCardGroups.List.Count; i++)
                {
                    if (userCardGroups.List[i].Name.Contains(name) && !string.IsNullOrEmpty(userCardGroups.List[i].Id))
                    {
                        num = num + 1;
                    }
                }
                name += num.ToString();
                currentGroup.Name = name;
                currentGroup.States = "0";
            }
            InitNameState();
        }
        else if (index == 2)
        {
            HideTechAni();
        }
    }

    public void SetTechImg()
    {

        if (string.IsNullOrEmpty(currentGroup.Name))
        {
            groupNameTxt.text = "";
        }
        else
        {
            groupNameTxt.text = currentGroup.Name;
        }

        techImg.gameObject.SetActive(true);
        // Tech letters map to sprite indexes 1 to 6. Any other value hides the icon and shows the
        // empty-slot frame.
        if (currentGroup.Tech.Equals("O"))
        {
            techImg.sprite = groupTechList[1];
            techKuangImg.sprite = groupTechKuangList[1];
        }
        else if (currentGroup.Tech.Equals("F"))
        {
            techImg.sprite = groupTechList[2];
            techKuangImg.sprite = groupTechKuangList[2];
        }
        else if (currentGroup.Tech.Equals("E"))
        {
            techImg.sprite = groupTechList[3];
            techKuangImg.sprite = groupTechKuangList[3];
        }
        else if (currentGroup.Tech.Equals("H"))
        {
            techImg.sprite = groupTechList[4];
            techKuangImg.sprite = groupTechKuangList[4];
        }
        else if (currentGroup.Tech.Equals("B"))
        {
            techImg.sprite = groupTechList[5];
            techKuangImg.sprite = groupTechKuangList[5];
        }
        else if (currentGroup.Tech.Equals("M"))
        {
            techImg.sprite = groupTechList[6];
            techKuangImg.sprite = groupTechKuangList[6];
        }
        else
        {
            techImg.gameObject.SetActive(false);
            techKuangImg.sprite = groupTechKuangList[0];
        }
    }

    #endregion
    #region 卡牌搜索

    //获取用户所有卡牌的
    public void GetAllCardsData(RepeatedField<CardBackPackVo> haveCardList)
    {
        // Rebuilds the per-Cpid dictionaries from the backpack in three passes: owned variants,
        // then weekly free placeholders, then the rest of the catalog as unowned.
        currentCardPropDic = GameStaticData.GetcardPropDic();
        AllCardsBackDic.Clear();
        haveCardsBackDic.Clear();
        noHaveCardsBackDic.Clear();
        haveStaticCardsDic.Clear();
        currentCardsPidList.Clear();
        for (int i = 0; i < haveCardList.Count; i++)
        {
            CardBackPackVo vo = haveCardList[i];
            Card card = GameStaticData.GetCardBase((int)vo.Cid);
            if (card != null && card.Id <= 50000 && !card.Cversion.Equals("999999"))//测试卡不参与排序
            {

                // The first variant of a Cpid creates its lists. One list goes into both
                // haveCardsBackDic and AllCardsBackDic, and the Cpid joins currentCardsPidList.
                if (!haveCardsBackDic.ContainsKey(card.Cpid))
                {
                    List<CardBackPackVo> voList = new List<CardBackPackVo>();
                    haveCardsBackDic.Add(card.Cpid, voList);
                    currentCardsPidList.Add(card.Cpid);
                    AllCardsBackDic.Add(card.Cpid, voList);


                    List<CardBackPackVo> staticVoList = new List<CardBackPackVo>();
                    haveStaticCardsDic.Add(card.Cpid, staticVoList);
                }
                // The backpack entry itself is the baseline, and a copy with the same counts is
                // the one that later changes. Both lists grow together, so their positions match.
                haveStaticCardsDic[card.Cpid].Add(vo);
                CardBackPackVo backPackVO = new CardBackPackVo();

                backPackVO.Cid = vo.Cid;
                backPackVO.Num = vo.Num;
                backPackVO.FlashNum = vo.FlashNum;
                haveCardsBackDic[card.Cpid].Add(backPackVO);
            }
        }

        // During the free period, each weekly card the player lacks gets a -1 entry in both lists,
        // which later code reads as free. Its Cpid also joins the owned set, keeping it out of
        // noHaveCardsBackDic.
        if (GameStaticData.SystemTime < UserInfoModel.Instance.fightOrderEndtime && GameStaticData.weekFreeCardInfo != null)
        {
            for (int i = 0; i < GameStaticData.weekFreeCardInfo.WeekFreeCards.Count; i++)
            {
                Card card = GameStaticData.GetCardBase(GameStaticData.weekFreeCardInfo.WeekFreeCards[i].Cid);
                if (!haveCardsBackDic.ContainsKey(card.Cpid))
                {
                    List<CardBackPackVo> voList = new List<CardBackPackVo>();
                    haveCardsBackDic.Add(card.Cpid, voList);
                    currentCardsPidList.Add(card.Cpid);
                    AllCardsBackDic.Add(card.Cpid, voList);


                    List<CardBackPackVo> staticVoList = new List<CardBackPackVo>();
                    haveStaticCardsDic.Add(card.Cpid, staticVoList);
                }
                List<CardBackPackVo> list = haveCardsBackDic[card.Cpid];
                bool isHave = false;
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].Cid == card.Id)
                    {
                        isHave = true;
                        break;
                    }
                }
                if (!isHave)
                {
                    CardBackPackVo staticVO = new CardBackPackVo();
                    staticVO.Cid = card.Id;
                    staticVO.Num = -1;
                    staticVO.FlashNum = -1;
                    haveStaticCardsDic[card.Cpid].Add(staticVO);
                    CardBackPackVo backPackVO = new CardBackPackVo();

                    backPackVO.Cid = card.Id;
                    backPackVO.Num = -1;
                    backPackVO.FlashNum = -1;
                    haveCardsBackDic[card.Cpid].Add(backPackVO);
                }
            }
        }

        List<Card> baseList = GameStaticData.GetCardBaseList();
        for (int i = 0; i < baseList.Count; i++)
        {
            // Catalog cards are listed as unowned, with zero counts, only when no variant of their
            // Cpid is owned or free.
            if (baseList[i].Id <= 50000 && !baseList[i].Cversion.Equals("999999") && (!haveCardsBackDic.ContainsKey(baseList[i].Cpid)))
            {

                if (!noHaveCardsBackDic.ContainsKey(baseList[i].Cpid))
                {
                    List<CardBackPackVo> voList = new List<CardBackPackVo>();
                    noHaveCardsBackDic.Add(baseList[i].Cpid, voList);
                    AllCardsBackDic.Add(baseList[i].Cpid, voList);
                }
                CardBackPackVo backPackVO = new CardBackPackVo();

                backPackVO.Cid = baseList[i].Id;
                backPackVO.Num = 0;
                backPackVO.FlashNum = 0;
                noHaveCardsBackDic[baseList[i].Cpid].Add(backPackVO);
            }
        }
        Debug.Log("The HaveCardList count is:  " + haveCardsBackDic.Count);
        // Until a filter runs, the grid source is the owned dictionary object itself.
        currentCardsBackDic = haveCardsBackDic;
    }

    //更新界面展示的卡牌
    public void InitCardsShowInPanel(bool isFirst)
    {
        // The grid is rebuilt at once. While the view shows, it is rebuilt again at the end of the
        // frame, with the scroll back at the start and scrolling off until
        // InitCardsShowInPanelColCard turns it on. While hidden, it is simply rebuilt a second
        // time.
        InitCardsShowInPanelColCard();
        if (IsShow)
        {
            if (UpdateScrollCor != null)
                StopCoroutine(UpdateScrollCor);

            UpdateScrollCor = StartCoroutine(OnUpdateScroll());
        }
        else
        {
            InitCardsShowInPanelColCard();
        }
    }

    IEnumerator OnUpdateScroll()
    {
        yield return new WaitForEndOfFrame();
        colCardScroll.horizontalNormalizedPosition = 0;
        colCardScroll.enabled = false;
        colCardGrid.ClearPosAndChild();
        InitCardsShowInPanelColCard();
    }

    public void InitCardsShowInPanelColCard()
    {
        colCardGrid.ClearPosAndChild();
        // maxIndex takes the filtered count, and RePosition lays out the slots, which then call
        // UpdateColFunc.
        colCardGrid.maxIndex = currentCardsBackDic.Count;
        colCardGrid.RePosition();
        colCardScroll.enabled = true;
    }

    //刷新卡牌展示列表回调
    public void UpdateColFunc(GameObject item, int wrapIndex, int realIndex)
    {
        // Slots beyond the filtered count are ignored. realIndex 4 with Cpid 1203 names the item
        // "5_1203" and stores it under key 5.
        if (realIndex >= currentCardsBackDic.Count || item == null)
            return;

        int cpid = currentCardsPidList[realIndex];
        CardProperty card = GameStaticData.GetCardProperty(cpid);
        int num = realIndex + 1;
        item.name = num + "_" + cpid;
        NewColCardItem_make colCardItem = CreatElementWithGameObject<NewColCardItem_make>(item.gameObject);

        colCardItem.SetCardData(currentCardsBackDic[cpid], SetCardItemDetails, CloseCardItemDetails, ClickCardCleanCardsState, ClickNoCardReturn, ClickBackPackCard, ClickColCardOfCardHaveList);
        colCardItem.InitClickNumOfPhone();
        colCardItem.IsShow = true;
        // A recycled slot replaces the earlier item under its key.
        if (!cardItemParentDic.ContainsKey(num))
        {
            cardItemParentDic.Add(num, colCardItem);
        }
        else
        {
            cardItemParentDic[num] = colCardItem;
        }
        // Copies in the Cpid's non-gray deck item decide whether the slot starts marked full.
        int useNum = 0;
        for (int j = 0; j < groupCardItemList.Count; j++)
        {
            if (cpid == groupCardItemList[j].cardData.Id)
            {
                if (!groupCardItemList[j].ReturnCardIsGrayWeek())
                {
                    useNum += groupCardItemList[j].GetCardNum();
                    break;
                }
            }
        }
        if (useNum == card.NumLimit)
        {
            colCardItem.SetCardIsCanClick(true);
        }
    }

    //选中的卡牌
    public void SetCardItemDetails(Card card, bool isFlash)
    {
        // The detail shows the Cpid's properties with this variant's icon and flash state.
        CardProperty pro = GameStaticData.GetCardProperty(card.Cpid);
        showDetailView.SetCardProData(pro, card.Icon);
        showDetailView.SetCardIsFlash(card, isFlash);
    }

    //隐藏CardDetails
    public void CloseCardItemDetails()
    {
        showDetailView.DetailHideAni();
    }

    //点击卡组关闭选中卡牌
    public void ClickCardCleanCardsState()
    {
        // Clears the phone selection state on every deck item and every registered grid item.
        searchController.CloseDetailGo();
        if (groupCardItemList.Count > 0)
        {
            for (int i = 0; i < groupCardItemList.Count; i++)
            {
                groupCardItemList[i].SetClickPhoneState(false);
            }
        }
        foreach (KeyValuePair<int, NewColCardItem_make> kv in cardItemParentDic)
        {
            NewColCardItem_make go = kv.Value;
            // Registered grid items may outlive their object, so each is checked before use.
            if (go.gameObject!=null)
            {
                go.SetClickPhoneState(false);
            }
        }
    }
    //点击卡组卡牌 打开卡组对应的卡牌详情进行使用
    public void ClickGroupCardOfCardHaveList(List<CardBackPackVo> voList, System.Action<Card, int, bool> clickReturnAc)
    {
        // The choice view lists the item's variants, and a pick there comes back to
        // ClickGroupCardOfCard.
        choiceCardView.SetCardDataOfGroup(voList, SetCardItemDetails, CloseCardItemDetails, clickReturnAc, ClickGroupCardOfCard);
    }
    public void ClickGroupCardOfCard(Card card, int num, bool isFlash = false)
    {
        AudioDeviceData.PalyAudioEffect("52", "3");
        // Removes num copies of one variant from the deck. The emptied non-gray item goes, the
        // copies return to the available counts split between owned and free, and chooseCardsDic
        // drops the same split.
        CardsNums -= num;

        for (int j = 0; j < groupCardItemList.Count; j++)
        {
            if (!groupCardItemList[j].ReturnCardIsGrayWeek())
            {
                if (groupCardItemList[j].cardData.Id == card.Cpid)
                {
                    NewGroupCardItem item = groupCardItemList[j];
                    // The item's count is read as already lowered, so an item at 0 is removed.
                    if (item.GetCardNum() == 0)
                    {
                        // Destroy only takes effect at the end of the frame, so moving the item
                        // out of makeContentGo first takes it out of the layout and child list at
                        // once.
                        item.transform.SetParent(desCardParent.transform, false);
                        item.OnDestroyGO();
                        Destroy(item.gameObject);
                        groupCardItemList.RemoveAt(j);
                        break;
                    }
                    break;
                }
            }
        }
        int freeNum = 0;
        int normalNum = 0;
        // haveStaticCardsDic and haveCardsBackDic are walked with one index, which relies on both
        // holding the same variants in the same order.
        if (haveStaticCardsDic[card.Cpid].Count > 0)
        {
            int length = haveStaticCardsDic[card.Cpid].Count;
            for (int j = 0; j < length; j++)
            {
                if (haveCardsBackDic[card.Cpid][j].Cid == card.Id)
                {
                    // A -1 placeholder means the copies were weekly free, so all of them come off
                    // FreeNum.
                    if (haveCardsBackDic[card.Cpid][j].Num == -1)
                    {
                        freeNum = num;
                    }
                    else
                    {
                        // difNum is how many owned copies the deck holds. With 2 owned and none
                        // left, removing 3 gives difNum 2: 2 return as owned and 1 comes off
                        // FreeNum.
                        int difNum = haveStaticCardsDic[card.Cpid][j].Num - haveCardsBackDic[card.Cpid][j].Num;

                        if (difNum >= num)
                        {
                            normalNum = num;
                            haveCardsBackDic[card.Cpid][j].Num += num;
                            if (isFlash)
                            {
                                haveCardsBackDic[card.Cpid][j].FlashNum += num;
                            }
                        }
                        else
                        {
                            freeNum = num - difNum;
                            normalNum = difNum;
                            haveCardsBackDic[card.Cpid][j].Num += difNum;
                            if (isFlash)
                            {
                                haveCardsBackDic[card.Cpid][j].FlashNum += num;
                            }
                        }

                    }
                    // If the Cpid is in the current filter, its grid item is found by the slot
                    // number in its name. The item is refreshed, unmarked as full and used as the
                    // target of the move animation.
                    if (currentCardsBackDic.ContainsKey(card.Cpid))
                    {
                        int count = colCardContent.transform.childCount;
                        for (int k = 0; k < count; k++)
                        {
                            string[] strs = colCardContent.transform.GetChild(k).gameObject.name.Split('_');
                            if (cardItemParentDic.ContainsKey(int.Parse(strs[0])))
                            {
                                NewColCardItem_make colCard = cardItemParentDic[int.Parse(strs[0])];
                                if (colCard.cardPro.Id == card.Cpid)
                                {
                                    colCard.SetUpdataCardData(currentCardsBackDic[card.Cpid]);
                                    colCard.SetCardIsCanClick(false);
                                    moveColCardItem.SetCardBaseData(GameStaticData.GetCardProperty(card.Cpid), card.Icon);
                                    moveColCardItem.ClickCardmoveAnimation(colCard.cardItem.transform.position, false);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        Debug.Log("++++++++++++The currentCardsBackDic count is:  " + currentCardsBackDic.Count);
                    }
                    break;

                }
            }
        }
        // chooseCardsDic must hold card.Id here. The entry goes once both Num and FreeNum reach 0.
        chooseCardsDic[card.Id].FreeNum -= freeNum;
        chooseCardsDic[card.Id].Num -= normalNum;
        if (isFlash)
        {
            chooseCardsDic[card.Id].FlashNum -= num;
        }
        if (chooseCardsDic[card.Id].Num == 0 && chooseCardsDic[card.Id].FreeNum == 0)
        {
            chooseCardsDic.Remove(card.Id);
        }
        SetCardNumbers();
        RefreshCurve();
    }

    //点击卡牌展示列表卡牌 打开卡牌展示列表中对应的卡牌详情进行使用
    public void ClickColCardOfCardHaveList(List<CardBackPackVo> voList, System.Action<Card, int, bool, bool> clickReturnAc)
    {
        // The choice view lists the grid item's variants, and a pick there comes back to
        // ClickBackPackCard.
        choiceCardView.SetCardDataOfCol(voList, SetCardItemDetails, CloseCardItemDetails, clickReturnAc, ClickBackPackCard);
    }

    public void ClickBackPackCard(Card car, int num, bool isflash, System.Action<Card, int, bool,bool> acItem = null, System.Action<Card, int, bool, bool> acItem2 = null)
    {
        Debug.Log("+++++++++++++++++++ClickBackPackCard car.Icon :  " + car.Icon);
        // Adds up to num copies of a variant from the grid. The amount is limited by the room left
        // in the non-gray item and by the deck cap. Copies go to a new or existing item, are
        // booked as owned or free, and replace gray copies of the same normal card.
        AudioDeviceData.PalyAudioEffect("51", "3");

        bool isHave = false;
        int haveNum = 0;
        for (int i = 0; i < groupCardItemList.Count; i++)
        {
            if (car.Cpid == groupCardItemList[i].cardData.Id)
            {
                if (!groupCardItemList[i].ReturnCardIsGrayWeek())
                {
                    haveNum = groupCardItemList[i].GetCardNum();
                    break;
                }
            }
        }

        CardProperty card = GameStaticData.GetCardProperty(car.Cpid);
        int cutNum = 0;
        // A card already at NumLimit adds nothing. A click on it then drops its gray remainder, if
        // any, from the deck and from the count.
        if (haveNum == card.NumLimit)
        {
            Card normalCar = car;
            if (int.Parse(normalCar.Type) != 1)
            {
                normalCar = GameStaticData.GetNormalCardBase(normalCar.Cpid);
            }
            if (GrayCardsDic.ContainsKey(normalCar.Id))
            {
                CardsNums -= GrayCardsDic[normalCar.Id].Num;
                GrayCardsDic.Remove(normalCar.Id);
                for (int i = 0; i < groupCardItemList.Count; i++)
                {
                    if (normalCar.Cpid == groupCardItemList[i].cardData.Id)
                    {
                        if (groupCardItemList[i].ReturnCardIsGrayWeek())
                        {
                            NewGroupCardItem item = groupCardItemList[i];
                            item.transform.SetParent(desCardParent.transform, false);
                            item.OnDestroyGO();
                            Destroy(item.gameObject);
                            groupCardItemList.RemoveAt(i);
                            break;
                        }
                    }
                }
                SetCardNumbers();
                RefreshCurve();
            }
            return;
        }
        else
        {
            cutNum = card.NumLimit - haveNum;
        }

        if ((cutNum + CardsNums) > 80) //当前界面不可超过80张卡
        {
            cutNum = 80 - CardsNums;
        }

        // With NumLimit 3, haveNum 1, CardsNums 79 and num 2, the room is 2, the cap cuts it to 1,
        // and the minimum with num keeps 1.
        if (cutNum >= num)
        {
            cutNum = num;
        }
        int groupInex = 0;
        for (int i = 0; i < groupCardItemList.Count; i++)
        {
            if (groupCardItemList[i].showCard.Cpid == car.Cpid)
            {
                if (!groupCardItemList[i].ReturnCardIsGrayWeek())
                {
                    isHave = true;
                    groupCardItemList[i].CardDataUpdate(car, cutNum, isflash);
                    groupInex = i;
                    break;
                }
            }
        }
        if (!isHave)
        {
            SetCardToGroup(car, cutNum, isflash);
            groupInex = groupCardItemList.Count - 1;
        }

        // acItem and acItem2 learn whether the add filled the card to NumLimit.
        if (acItem != null)
        {
            if (haveNum + cutNum == card.NumLimit)
            {
                acItem(car, cutNum, isflash,true);
                if (acItem2 != null)
                {
                    acItem2(car, cutNum, isflash, true);
                }
            }
            else
            {
                acItem(car, cutNum, isflash, false);
                if (acItem2 != null)
                {
                    acItem2(car, cutNum, isflash, false);
                }
            }
            
        }
        
        if (!chooseCardsDic.ContainsKey(car.Id))
        {        
            CardGroupBackpack group = new CardGroupBackpack();
            group.Cid = car.Id;
            group.Num = 0;
            group.FreeNum = 0;
            group.FlashNum = 0;
            chooseCardsDic.Add(car.Id, group);
        }
        // allNum sums the baseline counts of all variants of the Cpid, -1 placeholders included.
        // All cutNum copies are booked as free if this variant is a placeholder or that total does
        // not exceed what the deck already held. Otherwise they are booked as owned, and flash
        // ones also go into FlashNum.
        int allNum = 0;
        for (int j = 0; j < haveStaticCardsDic[car.Cpid].Count; j++)
        {
            allNum += haveStaticCardsDic[car.Cpid][j].Num;
        }
        for (int j = 0; j < haveCardsBackDic[car.Cpid].Count; j++)
        {
            if (haveCardsBackDic[car.Cpid][j].Cid == car.Id)
            {
                if (haveCardsBackDic[car.Cpid][j].Num == -1 || allNum <= haveNum)
                {
                    chooseCardsDic[car.Id].FreeNum += cutNum;
                }
                else
                {
                    chooseCardsDic[car.Id].Num += cutNum;
                    if (isflash)
                    {
                        chooseCardsDic[car.Id].FlashNum += cutNum;
                    }
                }
                break;
            }
        }

        Card nCar = car;
        if (int.Parse(nCar.Type) != 1)
        {
            nCar = GameStaticData.GetNormalCardBase(nCar.Cpid);
        }
        // Real copies replace gray ones of the normal card one for one. With 2 gray and 1 added,
        // GrayCardsDic drops to 1, CardsNums loses 1 here and gains 1 below, and the gray item
        // loses 1, going away at 0.
        if (GrayCardsDic.ContainsKey(nCar.Id))
        {

            int nn = GrayCardsDic[nCar.Id].Num;
            if (nn > cutNum)
            {
                nn = cutNum;
            }
            CardsNums -= nn;
            GrayCardsDic[nCar.Id].Num -= nn;
            if (GrayCardsDic[nCar.Id].Num == 0)
            {
                GrayCardsDic.Remove(nCar.Id);
            }
            for (int i = 0; i < groupCardItemList.Count; i++)
            {
                if (nCar.Cpid == groupCardItemList[i].cardData.Id)
                {
                    if (groupCardItemList[i].ReturnCardIsGrayWeek())
                    {
                        groupCardItemList[i].ClickGroupCardReturn(nCar, nn, false);
                        if (groupCardItemList[i].GetCardNum() == 0)
                        {
                            NewGroupCardItem item = groupCardItemList[i];
                            item.transform.SetParent(desCardParent.transform, false);
                            item.OnDestroyGO();
                            Destroy(item.gameObject);
                            groupCardItemList.RemoveAt(i);
                            break;
                        }
                        break;
                    }
                }
            }
        }

        CardsNums += cutNum;
        SetCardNumbers();

        // Layout is rebuilt first so positions are current, and a new last item scrolls the row to
        // its end.
        LayoutRebuilder.ForceRebuildLayoutImmediate(makeContentGo.GetComponent<RectTransform>());
        if (groupInex == (groupCardItemList.Count - 1))
        {
            makeScroll.horizontalNormalizedPosition = 1;
        }

        // groupX is the item's x inside the viewport. The fly-in plays only when that x lies above
        // 10 and more than 20 short of the viewport's width.
        float groupX = groupCardItemList[groupInex].transform.localPosition.x + makeContentGo.transform.localPosition.x;
        if (groupX > 10)
        {
            if (groupX <(makeScroll.GetComponent<RectTransform>().rect.width-20))
            {
                moveGroupCardItem.SetCardBaseData(card, car.Icon);
                moveGroupCardItem.ClickCardmoveAnimation(groupCardItemList[groupInex].cardItem.transform.position, true);
            }
        }

        RefreshCurve();
    }
    public void ClickGroupCardOfCard(int num, string str, System.Action<Card, int, bool> Ac)
    {
    }

    public void ClickBackPackCard(int num, string str)
    {
    }

    //未闪卡牌点击回调
    public void ClickNoCardReturn(Card card, bool isClickGroup)
    {
        // Remembers the card and whether the tap came from the deck, then opens the popup; its
        // choice returns to ClickNoCardPopuReturn.
        ClickCard = card;
        this.isClickGroup = isClickGroup;

        noCardPopuView.SetCardPopu(card, isClickGroup, ClickNoCardPopuReturn);


    }

    public void ClickNoCardPopuReturn(Card card, int state, bool isClickGroup)
    {
        ClickCard = card;
        this.isClickGroup = isClickGroup;
        // State 0 removes this Cpid's gray item, subtracting its count, and removes the
        // GrayCardsDic entry for this card Id.
        if (state == 0)
        {
            int num = 0;
            for (int i = 0; i < groupCardItemList.Count; i++)
            {
                if (ClickCard.Cpid == groupCardItemList[i].cardData.Id)
                {
                    if (groupCardItemList[i].ReturnCardIsGrayWeek())
                    {
                        NewGroupCardItem item = groupCardItemList[i];
                        num = item.GetCardNum();
                        item.transform.SetParent(desCardParent.transform, false);
                        item.OnDestroyGO();
                        Destroy(item.gameObject);
                        groupCardItemList.RemoveAt(i);
                        break;
                    }
                }
            }
            CardsNums -= num;

            SetCardNumbers();
            if (GrayCardsDic.ContainsKey(ClickCard.Id))
            {
                GrayCardsDic.Remove(ClickCard.Id);
            }
            RefreshCurve();
        }
        else if (state == 1)//点击了合成  获得合成卡牌需要的数据
        {
            // The answer arrives in the GetUserCardNumHandler registered in ReceiveMessage, which
            // reads ClickCard.
            SendCardNum(ClickCard.Id);
        }
        else if (state == 2)//点击了购买当前卡牌 
        {

            // Both purchase views get BuyYuReturn. The loading view opened here is closed by
            // UpdateCollData.
            transactionView.SetBuyCardView(ClickCard, BuyYuReturn);
            GameUIMgr.GetSingleController<LoadingController>().OpenView("");
        }
        else  //点击了购买更高品相
        {
            makeStoreView.OpenPreDeck(ClickCard, BuyYuReturn);
        }
    }

    public void BuyYuReturn(Lorlania.Card buyCard)
    {
        // Keeps the gained card in ClickCard and asks the main hall for a fresh collection.
        // BuyCardReturnOfEndManage, which UpdateCollData runs after the rebuild, uses ClickCard to
        // put the new copies into the deck.
        ClickCard = buyCard;
        GameUIMgr.GetSingleController<LoadingController>().OpenView(GameStaticData.GetWordValue(683));
        MainHallPanelController.Instance.SendMessageOfGetCollection(10);
    }

    #endregion

    #region 操作处理
    //给卡组添加卡牌数据

    public void SendCardNum(int cardID)
    {
        GetUserCardNum cardSum = new GetUserCardNum();
        cardSum.Cid = cardID;
        // Asks the server for the player's count of one card, sent with the user's id and name.
        MainNetController.Ins.SendMessage<GetUserCardNum> ("GetUserCardNumHandler", cardSum,cardSum.ToByteArray(),UserInfoModel.Instance.uid,UserInfoModel.Instance.userName);
    }

    public void BuyCardReturnOfEndManage()
    {
        // Places newly gained copies of ClickCard. What is now available of that exact variant
        // goes into the deck, up to the room left below NumLimit in the non-gray item, and
        // replaces gray copies. A card already at NumLimit is left alone, and ClickCard is cleared
        // on every path.
        if (ClickCard != null && haveCardsBackDic.ContainsKey(ClickCard.Cpid))
        {
            bool haveCard = false;
            int num = 0;
            for (int j = 0; j < haveCardsBackDic[ClickCard.Cpid].Count; j++)
            {
                CardBackPackVo vo = haveCardsBackDic[ClickCard.Cpid][j];
                if (ClickCard.Id == vo.Cid)
                {
                    if (vo.Num > 0)
                    {
                        haveCard = true;
                        num = vo.Num;
                    }
                    break;
                }
            }

            bool isGroup = false;
            for (int j = 0; j < groupCardItemList.Count; j++)
            {
                Card card = groupCardItemList[j].showCard;
                if (card.Cpid == ClickCard.Cpid)
                {
                    if (!groupCardItemList[j].ReturnCardIsGrayWeek())
                    {
                        CardProperty cardPro = GameStaticData.GetCardProperty(card.Cpid);
                        int useNum = groupCardItemList[j].GetCardNum();
                        if (useNum == cardPro.NumLimit)
                        {
                            isGroup = true;
                        }
                        else
                        {
                            int lastNum = cardPro.NumLimit - useNum;
                            if (num > lastNum)
                            {
                                num = lastNum;
                            }

                        }
                        break;
                    }
                }
            }

            if (haveCard && !isGroup) //需要购买的卡牌为卡组所需要的卡牌且还有剩余数量
            {
                // This runs after BildGroupSchirmShowCards, so vo.Num is what remains beyond the
                // deck's copies.
                for (int j = 0; j < haveCardsBackDic[ClickCard.Cpid].Count; j++)
                {
                    CardBackPackVo vo = haveCardsBackDic[ClickCard.Cpid][j];
                    if (ClickCard.Id == vo.Cid)
                    {
                        if (vo.Num > 0)
                        {
                            vo.Num -= num;
                        }
                        break;
                    }
                }

                int length = colCardContent.transform.childCount;
                for (int k = 0; k < length; k++)
                {
                    string[] strs = colCardContent.transform.GetChild(k).gameObject.name.Split('_');
                    if (cardItemParentDic.ContainsKey(int.Parse(strs[0])))
                    {
                        NewColCardItem_make colCard = cardItemParentDic[int.Parse(strs[0])];
                        if (colCard.cardPro.Id == ClickCard.Cpid)
                        {
                            colCard.SetUpdataCardData(haveCardsBackDic[ClickCard.Cpid]);
                            break;
                        }
                    }
                }



                CardProperty cardPro2 = GameStaticData.GetCardProperty(ClickCard.Cpid);
                int useNum2 = 0;
                bool isCardGoHave = false;//卡组是否有该张卡（判断锁定null）
                for (int j = 0; j < groupCardItemList.Count; j++)
                {
                    if (groupCardItemList[j].showCard.Cpid == ClickCard.Cpid)
                    {
                        if (!groupCardItemList[j].ReturnCardIsGrayWeek())
                        {
                            isCardGoHave = true;
                            groupCardItemList[j].CardDataUpdate(ClickCard, num, false);

                            useNum2 = j;
                            break;
                        }

                    }
                }
                if (!isCardGoHave)
                {
                    //数据更新界面也更新了//卡组中添加灰卡
                    SetCardToGroup(ClickCard, num);
                    useNum2 = groupCardItemList.Count - 1;
                }

                Card cardz = ClickCard;
                if (int.Parse(cardz.Type) != 1)
                {
                    cardz = GameStaticData.GetNormalCardBase(cardz.Cpid);
                }

                // A full item needs no gray remainder, so the gray item is removed outright.
                // Otherwise it is lowered by num through the normal card and removed at 0. With
                // NumLimit 3, 1 in the deck, 2 gray and 2 bought, the item reaches 3, the gray
                // item goes, and GrayCardsDic's 2 are cleared as CardsNums loses 2 and gains 2.
                if (groupCardItemList[useNum2].GetCardNum() == cardPro2.NumLimit)
                {
                    for (int i = 0; i < groupCardItemList.Count; i++)
                    {
                        if (ClickCard.Cpid == groupCardItemList[i].cardData.Id)
                        {
                            if (groupCardItemList[i].ReturnCardIsGrayWeek())
                            {
                                NewGroupCardItem item = groupCardItemList[i];
                                item.transform.SetParent(desCardParent.transform, false);
                                item.OnDestroyGO();
                                Destroy(item.gameObject);
                                groupCardItemList.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < groupCardItemList.Count; i++)
                    {
                        if (ClickCard.Cpid == groupCardItemList[i].cardData.Id)
                        {
                            if (groupCardItemList[i].ReturnCardIsGrayWeek())
                            {
                                groupCardItemList[i].ClickGroupCardReturn(cardz, num, false);
                                if (groupCardItemList[i].GetCardNum() == 0)
                                {
                                    NewGroupCardItem item = groupCardItemList[i];
                                    item.transform.SetParent(desCardParent.transform, false);
                                    item.OnDestroyGO();
                                    Destroy(item.gameObject);
                                    groupCardItemList.RemoveAt(i);
                                    break;
                                }
                                break;
                            }
                        }
                    }
                }
                if (GrayCardsDic.ContainsKey(cardz.Id))
                {
                    int nn = GrayCardsDic[cardz.Id].Num;
                    if (nn > num)
                    {
                        nn = num;
                    }
                    GrayCardsDic[cardz.Id].Num -= nn;
                    if (GrayCardsDic[cardz.Id].Num <= 0)
                    {
                        GrayCardsDic.Remove(cardz.Id);
                    }
                    CardsNums -= nn;
                }


                // Bought copies always count as owned.
                if (!chooseCardsDic.ContainsKey(ClickCard.Id))
                {
                    CardGroupBackpack backPack2 = new CardGroupBackpack();
                    backPack2.Cid = ClickCard.Id;
                    backPack2.Num = 0;
                    backPack2.FreeNum = 0;
                    backPack2.FlashNum = 0;
                    chooseCardsDic.Add(ClickCard.Id, backPack2);
                }
                chooseCardsDic[ClickCard.Id].Num += num;
                CardsNums += num;
                SetCardNumbers();
                RefreshCurve();
            }
        }
        ClickCard = null;
    }

    public void CloseShowAllGroupViewReturn()
    {
        // Callback of the overview: returns every deck item to makeContentGo at scale one.
        for (int i = 0; i < groupCardItemList.Count; i++)
        {
            NewGroupCardItem item = groupCardItemList[i];
            item.SetParent(makeContentGo);
            item.transform.localScale = Vector3.one;

        }
    }

    //重新排序刷新卡牌展示列表
    public void ChangeColCardOrder(int cid)
    {
        //卡牌数据重新排序
        Card card = GameStaticData.GetCardBase(cid);
        // Moves a Cpid to the front of the grid. The pid list decides display order, and the
        // dictionary is rebuilt with that Cpid first. A Cpid outside the current filter is only
        // logged.
        if (currentCardsBackDic.ContainsKey(card.Cpid))
        {
            //刷新列卡展示
            List<CardBackPackVo> voList = new List<CardBackPackVo>();
            voList = currentCardsBackDic[card.Cpid];
            Dictionary<int, List<CardBackPackVo>> newCardDic = new Dictionary<int, List<CardBackPackVo>>();
            newCardDic.Add(card.Cpid, voList);
            foreach (KeyValuePair<int, List<CardBackPackVo>> kv in currentCardsBackDic)
            {
                if (!newCardDic.ContainsKey(kv.Key))
                {
                    newCardDic.Add(kv.Key, kv.Value);
                }
            }
            currentCardsBackDic = newCardDic;
            currentCardsPidList.Remove(card.Cpid);
            currentCardsPidList.Insert(0, card.Cpid);
            InitCardsShowInPanel(false);
        }
        else
        {
            Debug.Log("**************您没有这张卡：" + card.CardName);
        }
    }

    //卡组中的卡牌重新排序
    public void ChangeGroupCardOrder(int cid)
    {
        Card card2 = GameStaticData.GetCardBase(cid);
        CardProperty pro = GameStaticData.GetCardProperty(card2.Cpid);
        // Moves the first item of the Cpid, gray or not, to the front of both the list and the
        // hierarchy, then scrolls to the start.
        for (int i = 0; i < groupCardItemList.Count; i++)
        {
            if (card2.Cpid == groupCardItemList[i].cardData.Id)
            {
                NewGroupCardItem item = groupCardItemList[i];
                item.gameObject.transform.SetAsFirstSibling();
                groupCardItemList.RemoveAt(i);
                groupCardItemList.Insert(0, item);
                break;
            }
        }
        makeScroll.horizontalNormalizedPosition = 0;

    }

    public void UpdateUserCardGroupsAndOpenNewGroup(GetUserCardGroupRes userCardRes)
    {
        // Refreshes the deck list, then opens clickGroup, which must still be set.
        userCardGroups = userCardRes;
        ClickOpenNewGroup();
    }

    public void ClickHoldGroupOfGroupView()
    {
        // Saves before switching, asking first when the deck is under 50 cards or has gray cards.
        // In those popups the first action switches without saving, and the second saves.
        // isClickMake is not touched here.
        if (CardsNums < 50)
        {
            string str = GameStaticData.GetWordValue(354);
            PublicMethodUtils.Instance.SetPopupWindows(2, str, ClickOpenNewGroup, SendCardsToGroups, zuStr,1,true);
        }
        else
        {
            if (GrayCardsDic.Count > 0)
            {
                string str = GameStaticData.GetWordValue(529);
                PublicMethodUtils.Instance.SetPopupWindows(2, str, ClickOpenNewGroup, SendCardsToGroups, zuStr,1,true);
                return;
            }
            SendCardsToGroups();
        }
    }

    public void ClickOpenNewGroup()
    {
        // Empties the editor, adopts clickGroup as currentGroup and shows loading. It then sets
        // the main hall state and asks the server for the deck's cards. clickGroup must be set,
        // and it is cleared at the end.
        InitChooseGroupOfData(clickGroup);
        GameUIMgr.GetSingleController<LoadingController>().OpenView("");
        MainHallPanelController.Instance.CardGroupState = (int)MainHallCardGroup.SelectOtherGroup;

        GetCardFromCardGroup group = new GetCardFromCardGroup();
        group.CardGroupId = clickGroup.Id;
        MainNetController.Ins.SendMessage<GetCardFromCardGroup>("GetCardFromCardGroupHandler", group, group.ToByteArray(), "", "");
        clickGroup = null;
    }

    public bool ReturnClickMakeState()
    {
        return isClickMake;
    }

    public void CancelClickFinish()
    {
        isClickMake = false;
    }

    public void SendCardsToGroups()
    {
        // Loading shows only when the save did not come through the finish buttons, which set
        // isClickMake.
        if (!isClickMake)
        {
            GameUIMgr.GetSingleController<LoadingController>().OpenView("");
        }
        AddNewCardGroup group = new AddNewCardGroup();

        group.Tech = currentGroup.Tech;
        group.Name = currentGroup.Name;
        group.Uid = UserInfoModel.Instance.uid;
        // A new deck is sent without a CardGroupId.
        if (!string.IsNullOrEmpty(currentGroup.Id))
        {
            group.CardGroupId = currentGroup.Id;
        }
        List<string> strs = new List<string>();
        foreach (KeyValuePair<int, CardGroupBackpack> kv in chooseCardsDic)
        {
            // Gray counts are added into the matching chooseCardsDic entry, which changes in
            // place; Num 1 with 2 gray sends a line with Num 3.
            if (GrayCardsDic.ContainsKey(kv.Key))
            {
                kv.Value.Num += GrayCardsDic[kv.Key].Num;
            }
            Card card = GameStaticData.GetCardBase(kv.Value.Cid);
            group.CardGroupBackpacks.Add(kv.Value);
        }
        MainNetController.Ins.SendMessage<AddNewCardGroup>("AddNewCardGroupHandler", group, group.ToByteArray(), "", "");
    }

    public void ClearData()
    {
        // Full reset of coroutines, search panel, picker and list panels, every dictionary
        // including the collection and grid registry, counters, flags and sub-views.
        if (ReckonCardCor != null)
            StopCoroutine(ReckonCardCor);

        if (UpdateScrollCor != null)
            StopCoroutine(UpdateScrollCor);


        searchController.ClearData();
        techgroupGo.SetActive(false);
        cardgroupGo.SetActive(false);
        AniBgCanvas.gameObject.SetActive(false);
        AllCardsBackDic.Clear();
        haveCardsBackDic.Clear();
        noHaveCardsBackDic.Clear();
        haveStaticCardsDic.Clear();

        currentGroupCards.Clear();

        chooseCardsDic.Clear();
        GrayCardsDic.Clear();
        groupCardItemList.Clear();
        cardItemParentDic.Clear();
        InitNameState();
        ClearMakeConGo();
        CardsNums = 0;
        personNumTxt.text = "0";
        fightNumTxt.text = "0";
        allNumTxt.text = "0";
        showDetailView.IsShow = false;
        choiceCardView.IsShow = false;
        noCardPopuView.IsShow = false;
        makeStoreView.IsShow = false;
        composeView.IsShow = false;
        transactionView.IsShow = false;
        showAllGroupCardView.IsShow = false;
        moveGroupCardItem.IsShow = false;
        moveColCardItem.IsShow = false;
        isClickMake = false;
        isClickGroup = false;
        ClickCard = null;
        clickGroup = null;
        // With CardsNums at 0 this leaves noFinishBtn showing.
        SetCardNumbers();
    }

    public void ClearMakeConGo()
    {
        // Goes from the last child down. Each child is moved out before Destroy so makeContentGo
        // is empty at once and new items can be added in the same frame.
        for (int i = makeContentGo.transform.childCount - 1; i >= 0; i--)
        {
            Transform tr = makeContentGo.transform.GetChild(i);
            tr.SetParent(desCardParent.transform, false);
            UnityEngine.Object.Destroy(tr.gameObject);
        }
    }

    #endregion

    #region 网络返回处理
    public override void M_Update()
    {
        base.M_Update();

    }
    //卡牌合成所需要的数据返回
    public void ReceiveMessage()
    {
        MainNetController.Ins.AddMessage("GetUserCardNumHandler", (MessageResponse _msg) =>
        {
            // Ignored while this view is hidden or a purchase view is open.
            if (!IsShow || (IsShow && transactionView.IsShow))
                return;

            if (_msg.State == "1")
            {
                Debug.Log("玩家通过卡牌ID获取数量：GetUserCardNumHandler:  " + _msg.ToString());
                byte[] bytes = _msg.MessageBody.ToByteArray();
                MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
                GetUserCardNumRes resp = GetUserCardNumRes.Parser.ParseFrom(stream);
                Debug.Log("玩家通过卡牌ID获取数量：GetUserCardNumHandler:  " + JsonMapper.ToJson(resp.ToString()));
                // The request came from state 1 of ClickNoCardPopuReturn, so ClickCard is the card
                // to compose, and BindNum goes to the compose view.
                CardProperty card = GameStaticData.GetCardProperty(ClickCard.Cpid);
                composeView.SetComposeData(resp.BindNum, card, ClickCard.Icon);
            }
            else
            {
                Debug.Log("++++++++++++  GetUserCardNumHandler  is error +++++++++");
            }
        });

        MainNetController.Ins.AddMessage("UserSynthesisCardHandler", (MessageResponse _msg) =>
        {
            // Ignored while this view is hidden.
            if (!IsShow)
                return;

            if (_msg.State == "1")
            {
                Debug.Log("合成卡牌返回：UserSynthesisCardHandler:  " + _msg.ToString());
                byte[] bytes = _msg.MessageBody.ToByteArray();
                MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length);
                UserSynthesisCardResponse resp = UserSynthesisCardResponse.Parser.ParseFrom(stream);
                Debug.Log("合成卡牌返回：UserSynthesisCardHandler:  " + JsonMapper.ToJson(resp.ToString()));

                // After composing, the collection is refreshed the same way as after a purchase.
                composeView.CloseComposeAni();
                BuyYuReturn(ClickCard);
            }
            else
            {
                // Error codes 34, 41 and 43 each get a popup; others are only logged.
                if (_msg.Msg == "34")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(378), null, null, heStr,4);
                }
                else if (_msg.Msg == "41")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(387), null, null, heStr,4);
                }
                else if (_msg.Msg == "43")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(388), null, null, heStr,4);
                }
                Debug.Log("++++++++++++  UserSynthesisCardHandler  is error +++++++++");
            }
        });
    }
    #endregion


    #region 动画

    /// <summary>
    /// Running fades are kept so each show or hide can kill its counterpart first, and the two
    /// never fight over the same alpha.
    /// </summary>
    Sequence techShowAni;
    Sequence techHideAni;
    Sequence groupShowAni;
    Sequence groupHideAni;
    public void ShowTechAni()
    {
        if (techShowAni != null)
            techShowAni.Kill(false);

        if (techHideAni != null)
            techHideAni.Kill(false);


        techShowAni = DOTween.Sequence();

        techgroupGo.SetActive(true);
        techgroupCan.alpha = 0;
        // The deck area and the picker cross-fade over 0.5 s, with the picker starting at alpha 0.
        techShowAni.Join(makegroupCan.DOFade(0, 0.5f));
        techShowAni.Join(techgroupCan.DOFade(1, 0.5f));

        techShowAni.Play();
    }
    public void HideTechAni()
    {
        if (techShowAni != null)
            techShowAni.Kill(false);

        if (techHideAni != null)
            techHideAni.Kill(false);


        techHideAni = DOTween.Sequence();

        techHideAni.Join(makegroupCan.DOFade(1, 0.5f));
        techHideAni.Join(techgroupCan.DOFade(0, 0.5f));
        // Deactivation waits for the fade to end.
        techHideAni.AppendCallback(() =>
        {
            techgroupGo.SetActive(false);
        });
        techHideAni.Play();
    }

    public void ShowGroupAni()
    {
        if (groupShowAni != null)
            groupShowAni.Kill(false);

        if (groupHideAni != null)
            groupHideAni.Kill(false);

        groupShowAni = DOTween.Sequence();

        cardgroupGo.SetActive(true);
        // Layout is rebuilt before the scroll position resets, so the reset applies to the new
        // content size.
        LayoutRebuilder.ForceRebuildLayoutImmediate(groupContentGo.GetComponent<RectTransform>());
        groupScroll.horizontalNormalizedPosition = 0;
        cardgroupCan.alpha = 0;
        groupShowAni.Join(cardgroupCan.DOFade(1, 0.5f));

        groupShowAni.Play();
    }

    public void HideGroupAni()
    {
        if (groupShowAni != null)
            groupShowAni.Kill(false);

        if (groupHideAni != null)
            groupHideAni.Kill(false);

        groupHideAni = DOTween.Sequence();

        groupHideAni.Join(cardgroupCan.DOFade(0, 0.5f));
        groupHideAni.AppendCallback(() =>
        {
            cardgroupGo.SetActive(false);
        });
        groupHideAni.Play();
    }

    Sequence quenceShowAni;
    Sequence quenceHideAni;
    public void StartShowView()
    {
        if (quenceShowAni != null)
            quenceShowAni.Kill(false);

        if (quenceHideAni != null)
            quenceHideAni.Kill(false);



        quenceShowAni = DOTween.Sequence();
        // Shows the screen by closing loading, marking it shown at once and fading the cover out
        // over 0.5 s.
        GameUIMgr.GetSingleController<LoadingController>().CloseView(null);
        IsShow = true;
        AniBgCanvas.gameObject.SetActive(true);
        AniBgCanvas.alpha = 1;
        quenceShowAni.Join(AniBgCanvas.DOFade(0, 0.5f));

        quenceShowAni.AppendCallback(() =>
        {
            AniBgCanvas.gameObject.SetActive(false);

            // Guide 20 opens once, when it is not yet recorded and strpid is at least 10086. It is
            // then recorded locally and with the server.
            if (!GameStaticData.PlayGuideDic.ContainsKey(20) && GameStaticData.strpid >= 10086)
            {
                MainHallPanelController.Instance.OpenFunctionGuideView(20);
                GameStaticData.PlayGuideDic.Add(20, 1);
                LoginRegisterPanelControler.Instance.SendCompleteGuide(20);
            }
        });
        quenceShowAni.Play();
    }

    public void StartHideView(System.Action ac = null)
    {
        float anmTime = 0.5f;

        // Hides with isHide set, so IsShow becomes false when the fade ends.
        HideAni(ac, anmTime, true);
    }

    public void OpenOtherView(System.Action ac = null)
    {

        // Same cover fade, but the screen stays marked shown.
        HideAni(ac, 0.5f);
    }

    public void HideAni(System.Action ac = null, float Anitime = 0, bool isHide = false)
    {
        if (quenceShowAni != null)
            quenceShowAni.Kill(false);

        if (quenceHideAni != null)
            quenceHideAni.Kill(false);

        quenceHideAni = DOTween.Sequence();

        // The cover fades in from 0.1 s over Anitime, then hides; IsShow clears if isHide is set,
        // and ac runs. Anitime defaults to 0, an immediate fade.
        AniBgCanvas.alpha = 0;
        AniBgCanvas.gameObject.SetActive(true);

        quenceHideAni.Insert(0.1f, AniBgCanvas.DOFade(1, Anitime));

        quenceHideAni.AppendCallback(() =>
        {
            AniBgCanvas.gameObject.SetActive(false);
            if (isHide)
            {
                IsShow = false;
            }
            if (ac != null)
                ac();
        });

        quenceHideAni.Play();
    }

    #endregion

    public override void OnDestroyGO()
    {
        base.OnDestroyGO();
    }
    protected override void OnInit(object data)
    {
        base.OnInit(data);
    }
    protected override void OnDisable()
    {
        base.OnDisable();
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
}
