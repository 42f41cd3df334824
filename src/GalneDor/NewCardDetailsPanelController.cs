//显示卡牌的详细通用界面控制器
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using DG.Tweening;
using TMPro;
using LitJson;
using Google.Protobuf;
using Lorlania;

using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// 卡牌详细游戏控制器
    /// </summary>
    public class NewCardDetailsPanelController : AView
    {
        /// <summary>
        /// Holds the controller that was enabled most recently. OnEnable overwrites it, so if more
        /// than one instance is alive, only the last one enabled can be reached through this field.
        /// </summary>
        public static NewCardDetailsPanelController Instance = null;

        /// <summary>
        /// An overlay that UpdateNewCardDetail and StartHideView fade in and out to cover the panel
        /// while its contents are rebuilt or hidden. It is deactivated again at the end of each of
        /// those sequences.
        /// </summary>
        public CanvasGroup AniBgCanvas;
        public Button closeBtn;
        public CanvasGroup panelCanvas;
        public Button panelBtn;
        public GameObject leftBgGo;
        public GameObject rightBgGo;
        public Button modeBtn;
        public CanvasGroup flashCan;
        public Button flashBtn;
        public Text flashnameTxt;
        public CanvasGroup composeCan;
        public Button composeBtn;
        public Text composenameTxt;
        public CanvasGroup resolveCan;
        public Button resolveBtn;
        public Text resolvenameTxt;
        public Button effBtn;
        public CanvasGroup extractCan;
        public Button extractBtn;
        public Text extractTxt;
        /// <summary>
        /// The card face on the left. SetCardFlash gives its img_icon either a flash prefab as a
        /// child or a flash material, and ClearCardGo removes both.
        /// </summary>
        public NewCardItem cardView;
        /// <summary>
        /// The card's UI layer and its effect-info layer, each paired with the CanvasGroup below.
        /// SetCardShowEff deactivates the objects after a fade-out and reactivates them before a
        /// fade-in.
        /// </summary>
        public GameObject cardUIGo;
        public GameObject cardEffGo;
        public CanvasGroup cardUiGoCanvas;
        public CanvasGroup cardEffGoCanvas;
        public ScrollRect explainScroll;
        /// <summary>
        /// Parent of the rows in the right-hand list. InitCardsData and SetCardXieDai append clones
        /// of effItem here, and ClearRightGo removes every child except the first.
        /// </summary>
        public GameObject explainContent;
        /// <summary>
        /// Row template cloned for each promotion, effect and trait entry. The code relies on its
        /// child order: child 1 holds the effect icon at its own child 0, child 2 is the trait
        /// icon, child 4 the name text and child 5 the detail text.
        /// </summary>
        public GameObject effItem;
        public TextMeshProUGUI allNumTxt;
        public Text bindNumTxt;
        public Text nobindNumTxt;
        public TextMeshProUGUI flashNumTxt;
        public TextMeshProUGUI limitNumTxt;
        /// <summary>
        /// Sub-panels wrapped around children of the loaded panel in FindElement. InitData and
        /// StartHideView set the IsShow of each to false.
        /// </summary>
        public PlatFlashView flashView;
        public ResolveCardView resolveView;
        public ComposeCardView composeView;
        public ChoiceCardView choiceView;
        public ExtractCardView extractView;
        //----------------------language------------
        public Text qieTxt;
        public Text yuanTxt;
        public Text xiangTxt;
        public Text shuTxt;
        public Text bangTxt;
        public Text jiaoTxt;
        public Text dongTxt;
        public Text gouTxt;

        /// <summary>
        /// Counts for the card currently shown, filled by the GetUserCardNumHandler reply. InitData
        /// replaces it with a fresh instance, so every field reads -1 until a reply for the current
        /// card has been handled.
        /// </summary>
        private DetailcardNum thisCardNums = new DetailcardNum();
        /// <summary>
        /// Popup titles, looked up when the controller object is constructed. The word table must
        /// already be loaded by then, and a later language change does not update these strings.
        /// </summary>
        private string duStr = GameStaticData.GetWordValue(515);
        private string zhiStr = GameStaticData.GetWordValue(30);
        private string fenStr = GameStaticData.GetWordValue(35);
        private string tiStr = GameStaticData.GetWordValue(776);
        /// <summary>
        /// Invoked with the card id, the total count and the flash count. It is only called from
        /// the count reply that follows RefreshCollectionCards, because that method sets istrust
        /// for exactly one reply.
        /// </summary>
        public System.Action<int, int, int> turnAc;//id,数量，镀闪数量

        private bool isCanResolve = false;
        /// <summary>
        /// Set by ClickCardReturn. While it is true, the total, bound and unbound labels show 0,
        /// including after a count reply arrives.
        /// </summary>
        private bool isFlash = false;//是否是镀闪显示
        //动画
        private Sequence quenceCardShowAni;
        private Sequence quenceupdateAni;
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;

        /// <summary>
        /// Flipped by effBtn. True hides the card's UI and effect-info layers and false shows them;
        /// InitData resets it to false for each new card.
        /// </summary>
        public bool ShowEff = false;
        Lorlania.CardProperty cardPro;
        Lorlania.Card showCar;
        private GameObject flashGo;
        /// <summary>
        /// Set only by RefreshCollectionCards. It is cleared by the count reply that consumes it
        /// and by InitData.
        /// </summary>
        private bool istrust;
        #region service logic
        /// <summary>
        /// The order matters here. The prefab must exist before FindElement looks up its children,
        /// and the fields must be found before ElementInit attaches listeners to them.
        /// ReceiveMessage registers the network handlers through AddMessage on every enable.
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
            // The bundle path and prefab name must match the built asset bundle; every path used
            // in FindElement is relative to this prefab's hierarchy.
            var prefab = Zero.ResMgr.Ins.Load<UnityEngine.GameObject>("ui_prefab/cardsdetailspanel.ab", "CardDetailsPanel.prefab");
            var go = Instantiate(prefab) as GameObject;
            SetParent(this, UIPanelMgr.Ins.gameObject);
        }

        /// <summary>
        /// Fills the public fields from the loaded panel by child path. Each path must match the
        /// prefab hierarchy exactly, including names such as "Text (1)" and "Scroll View".
        /// </summary>
        public void FindElement()
        {

            AniBgCanvas = FindChild<CanvasGroup>("AniBg");

            closeBtn = FindChild<Button>("closeBtn");
            // panelCanvas and panelBtn are taken from the root object itself. panelBtn serves as
            // the whole-panel click that closes the view.
            panelCanvas = gameObject.GetComponent<CanvasGroup>();
            panelBtn = gameObject.GetComponent<Button>();
            leftBgGo = FindChild("leftbtnBg");
            rightBgGo = FindChild("rightBg");
            modeBtn = FindChild<Button>("leftbtnBg/modebg");
            flashCan = FindChild<CanvasGroup>("leftbtnBg/flashBtn");
            flashBtn = FindChild<Button>("leftbtnBg/flashBtn");
            flashnameTxt = FindChild<Text>("leftbtnBg/flashBtn/Text");
            composeCan = FindChild<CanvasGroup>("leftbtnBg/composeBtn");
            composeBtn = FindChild<Button>("leftbtnBg/composeBtn");
            composenameTxt = FindChild<Text>("leftbtnBg/composeBtn/Text");
            resolveCan = FindChild<CanvasGroup>("leftbtnBg/resolveBtn");
            resolveBtn = FindChild<Button>("leftbtnBg/resolveBtn");
            resolvenameTxt = FindChild<Text>("leftbtnBg/resolveBtn/Text");
            effBtn = FindChild<Button>("leftbtnBg/xianshibg");

            extractCan = FindChild<CanvasGroup>("leftbtnBg/extractBtn");
            extractBtn = FindChild<Button>("leftbtnBg/extractBtn");
            extractTxt = FindChild<Text>("leftbtnBg/extractBtn/Text");


            //--------------detailparent-----
            explainScroll = FindChild<ScrollRect>("rightBg/Scroll View");
            explainContent = FindChild("rightBg/Scroll View/Viewport/Content");
            effItem = FindChild("rightBg/effItem");
            allNumTxt = FindChild<TMPro.TextMeshProUGUI>("rightBg/Scroll View/Viewport/Content/detailbg/allbg/allNum");
            bindNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/bindbg/bindNum");
            nobindNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/bindbg/nobindNum");
            flashNumTxt = FindChild<TMPro.TextMeshProUGUI>("rightBg/Scroll View/Viewport/Content/detailbg/numlimitbg/flashNum");
            limitNumTxt = FindChild<TMPro.TextMeshProUGUI>("rightBg/Scroll View/Viewport/Content/detailbg/numlimitbg/limitnum");

            // The card's two layers are looked up twice, once as GameObject and once as
            // CanvasGroup. SetCardShowEff needs the first to toggle activity and the second to
            // fade.
            cardUIGo = FindChild("NewCardItem/tran_CardData/tran_CardUI");
            cardEffGo = FindChild("NewCardItem/tran_CardData/tran_CardEffInfo");
            cardUiGoCanvas = FindChild<CanvasGroup>("NewCardItem/tran_CardData/tran_CardUI");
            cardEffGoCanvas = FindChild<CanvasGroup>("NewCardItem/tran_CardData/tran_CardEffInfo");
            // Wraps children that already exist in the panel as AView elements instead of loading
            // separate prefabs.
            cardView = AView.CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
            flashView = AView.CreatElementWithGameObject<PlatFlashView>(FindChild("FlashViewPanel"));
            resolveView = AView.CreatElementWithGameObject<ResolveCardView>(FindChild("ResolveViewPanel"));
            composeView = AView.CreatElementWithGameObject<ComposeCardView>(FindChild("ComposeViewPanel"));
            choiceView = AView.CreatElementWithGameObject<ChoiceCardView>(FindChild("ChoiceCardViewPanel"));
            extractView = AView.CreatElementWithGameObject<ExtractCardView>(FindChild("ExtractViewPanel"));
            //----------------------language------------
            qieTxt = FindChild<Text>("leftbtnBg/modebg/Text");
            yuanTxt = FindChild<Text>("leftbtnBg/xianshibg/Text");
            xiangTxt = FindChild<Text>("rightBg/Image/Text");
            shuTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/allbg/Text");
            bangTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/bindbg/Text (1)");
            jiaoTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/bindbg/Text (3)");
            dongTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/numlimitbg/Text");
            gouTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/numlimitbg/Text1");
        }

        /// <summary>
        /// Sets the localized labels and wires the buttons. The flash and mode handlers read
        /// cardPro, showCar and thisCardNums when clicked, so they only work after InitCardsData
        /// has run for a card.
        /// </summary>
        public void ElementInit()
        {
            //-界面文本切换
            SetTextLanguage();

            // The close button and a click on the panel background both go through the same
            // fade-out in CloseDetailView.
            closeBtn.onClick.AddListener(delegate ()
            {
                CloseDetailView();
            });
            panelBtn.onClick.AddListener(delegate ()
            {
                CloseDetailView();
            });

            // Opens the choice view with the current card and flash mode; the choice view reports
            // the user's pick through ClickCardReturn.
            modeBtn.onClick.AddListener(() =>
            {
                choiceView.SetFlashData(showCar, isFlash, ClickCardReturn);
            });
            //--------功能按键绑定
            flashBtn.onClick.AddListener(delegate ()
            {
                //镀闪
                if (thisCardNums.flashNum >= cardPro.NumLimit)
                {
                    string dustr = GameStaticData.GetWordValue(516);
                    PublicMethodUtils.Instance.SetPopupWindows(1, dustr, null, null, duStr, 4, false);
                    return;
                }
                // Hands the flash view the current flashed and total counts, the property row and
                // the icon name from the base card.
                flashView.SetFlashData(thisCardNums.flashNum, thisCardNums.allnum, cardPro, showCar.Icon);
            });
            extractBtn.onClick.AddListener(delegate ()
            {
                // Opens a loading view first. The GetNftCardHandler reply closes it whether the
                // request succeeds or fails.
                GameUIMgr.GetSingleController<LoadingController>().OpenView("");
                SendCardToken();
            });
            effBtn.onClick.AddListener(delegate ()
            {
                // The flag is toggled before the call because SetCardShowEff reads the new value.
                ShowEff = !ShowEff;
                SetCardShowEff();
            });
        }

        #endregion

        #region Element init
        /// <summary>
        /// Fills the static labels from the word table using fixed ids. It is called once from each
        /// ElementInit.
        /// </summary>
        public void SetTextLanguage()
        {
            qieTxt.text = GameStaticData.GetWordValue(441);
            yuanTxt.text = GameStaticData.GetWordValue(444);
            xiangTxt.text = GameStaticData.GetWordValue(4);
            shuTxt.text = GameStaticData.GetWordValue(3);
            bangTxt.text = GameStaticData.GetWordValue(445);
            jiaoTxt.text = GameStaticData.GetWordValue(446);
            dongTxt.text = GameStaticData.GetWordValue(447);
            gouTxt.text = GameStaticData.GetWordValue(448);
        }
        /// <summary>
        /// Callback from the choice view. It stores the chosen mode, removes any flash visuals,
        /// then rewrites the count labels from the cached counts; the flash label reads
        /// flashed/limit, e.g. "1/3". In flash mode it applies the flash look and zeroes the three
        /// count labels, as the count reply also does.
        /// </summary>
        public void ClickCardReturn(int cid, bool isFlash)
        {
            this.isFlash = isFlash;
            // Clearing first means that switching back to normal mode leaves a plain card, and
            // switching into flash mode does not stack a second prefab on the icon.
            ClearCardGo();
            allNumTxt.text = thisCardNums.allnum.ToString();
            bindNumTxt.text = thisCardNums.bindNum.ToString();
            nobindNumTxt.text = thisCardNums.nobindNum.ToString();
            flashNumTxt.text = thisCardNums.flashNum.ToString() + "/" + cardPro.NumLimit.ToString();

            if (isFlash)
            {
                SetCardFlash();
                allNumTxt.text = "0";
                bindNumTxt.text = "0";
                nobindNumTxt.text = "0";
            }
        }

        public void FindAndInitCards(Lorlania.Card card)
        {
        }

        //初始化通用卡牌数据  cardData 卡牌属性
        public void InitCardsData(Lorlania.CardProperty cardData, string iconName)
        {
            // InitCardsData sets IsShow to false before any data is reset. The count reply handler
            // ignores replies while IsShow is false, so a caller must set IsShow back to true
            // before the reply can update the labels. UpdateNewCardDetail does this right after
            // calling this method.
            IsShow = false;
            // InitData runs before cardPro is replaced and clears the previous card's rows, so
            // every row below is appended fresh.
            InitData();
            cardPro = cardData;
            limitNumTxt.text = cardPro.NumLimit.ToString();
            // The flash, compose and resolve buttons, and the id sent for counts, are decided by
            // showCar, not by cardData.
            showCar = GameStaticData.GetCardBase(cardData.Id, iconName);
            // The count request goes out here. The button states set below are provisional: the
            // reply overwrites the flash, resolve and extract buttons.
            SendCardNum(showCar.Id);
            //------------按键
            if (int.Parse(showCar.Flashplatingtype) > 0)
            {
                flashBtn.enabled = true;
                flashnameTxt.text = GameStaticData.GetWordValue(442);
                flashCan.alpha = 1;
            }
            else
            {
                flashBtn.enabled = false;
                flashnameTxt.text = GameStaticData.GetWordValue(442);
                flashCan.alpha = 0.5f;
            }
            if (int.Parse(showCar.Maketype) > 0)
            {
                composeBtn.enabled = true;
                composenameTxt.text = GameStaticData.GetWordValue(26);
                composeCan.alpha = 1;
            }
            else
            {
                composeBtn.enabled = false;
                composenameTxt.text = GameStaticData.GetWordValue(27);
                composeCan.alpha = 0.5f;
            }
            if (int.Parse(showCar.Breakdowntype) > 0)
            {
                resolveBtn.enabled = true;
                resolvenameTxt.text = GameStaticData.GetWordValue(28);
                resolveCan.alpha = 1;
            }
            else
            {
                resolveBtn.enabled = false;
                resolvenameTxt.text = GameStaticData.GetWordValue(29);
                resolveCan.alpha = 0.5f;
            }

            // Extract is disabled for these two rarity values. The count reply keeps this block
            // and also disables extract when there are no unbound copies.
            if (cardPro.ReraDegree.Equals("原石") || cardPro.ReraDegree.Equals("黄铜"))
            {
                extractBtn.enabled = false;
                extractTxt.text = GameStaticData.GetWordValue(734);
                extractCan.alpha = 0.5f;
            }
            else
            {
                extractBtn.enabled = true;
                extractTxt.text = GameStaticData.GetWordValue(734);
                extractCan.alpha = 1;
            }

            //------------设置卡牌显示
            cardView.SetCardBaseData(cardData, iconName);
            // Applies the ShowEff value that InitData reset to false, so a newly set card starts
            // with its UI and effect layers active and fading in.
            SetCardShowEff();
            //发光条件显示
            if (!string.IsNullOrEmpty(cardData.PromotionRequire))
            {
                GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                efftime.SetActive(true);
                efftime.transform.localScale = Vector3.one;
                // Promotion rows use the effect icon slot (child 1) and hide the trait slot (child
                // 2), like effect rows.
                Image effimgGo = efftime.transform.GetChild(1).GetChild(0).GetComponent<Image>();
                effimgGo.transform.parent.gameObject.SetActive(true);
                effimgGo.sprite = Zero.ResMgr.Ins.Load<Sprite>("newcard/efficon.ab", "btn_cardeff_jinsheng.png");
                efftime.transform.GetChild(2).gameObject.SetActive(false);
                TextMeshProUGUI timeTxt = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                TextMeshProUGUI timeDes = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                // The name shows the promotion class level, and GetPromotionData builds the detail
                // text from PromotionRequire.
                timeTxt.text = CardDataTool.GetLevelProm(cardPro.PromotionClass);
                timeDes.text = GetPromotionData();

            }
            //----------------卡牌技能显示
            if (!string.IsNullOrEmpty(cardData.EffectId))
            {
                //--------------特殊效果-----------
                var splitData = cardData.EffectId.Split(',');
                // EffectId is a comma-separated list of numeric effect ids. For example, "5,12"
                // yields two rows in that order. Each token goes through int.Parse, so a blank
                // token, such as one after a trailing comma, throws. Ids with no effect data are
                // skipped without adding a row.
                for (int i = 0; i < splitData.Length; i++)
                {
                    var thsiData = splitData[i];
                    var effData = GameStaticData.GetCardPropEff(int.Parse(thsiData));
                    if (effData != null)
                    {
                        // The feature string is separated by '|'. Only its first token picks the
                        // icon, after mapping through CardDataTool.GetEffName.
                        var newDataArr = effData.EffectFeature.Split('|');
                        var showStr = CardDataTool.GetEffName(newDataArr[0]);
                        GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                        efftime.SetActive(true);
                        efftime.transform.localScale = Vector3.one;
                        Image effimgGo = efftime.transform.GetChild(1).GetChild(0).GetComponent<Image>();
                        effimgGo.transform.parent.gameObject.SetActive(true);
                        //值是13/14/15/16/17
                        if (showStr == "13" || showStr == "14" || showStr == "15" || showStr == "16" || showStr == "17")
                        {
                            effimgGo.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong.png");
                        }//值是8
                        else if (showStr == "8")
                        {
                            effimgGo.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu.png");
                        }
                        else if (showStr == "9")
                        {
                            effimgGo.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa.png");
                        }
                        else if (showStr == "7")
                        {
                            effimgGo.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                        }
                        else if (showStr == "10")
                        {
                            effimgGo.transform.parent.gameObject.SetActive(false);

                        }
                        else if (showStr == "12" || showStr == "25")
                        {
                            effimgGo.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                        }
                        // Effect rows keep the trait slot hidden; only the icon in child 1 is
                        // shown.
                        efftime.transform.GetChild(2).gameObject.SetActive(false);
                        TextMeshProUGUI _name = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                        TextMeshProUGUI _detail = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();

                        // The name joins every feature token, each followed by two spaces, so
                        // "A|B" gives "A  B  ". The icon is always picked from the Chinese feature
                        // list, while for other languages the name uses the EffectFeatureEn
                        // tokens.
                        string andstr3 = "";
                        if (GameStaticData.language == LanguageENUM.CH)
                        {
                            _detail.text = effData.Effect;
                            for (int u = 0; u < newDataArr.Length; u++)
                            {
                                andstr3 += newDataArr[u] + "  ";
                            }
                        }

                        else
                        {
                            _detail.text = effData.EffectEn;
                            var newDataArr1 = effData.EffectFeatureEn.Split('|');
                            for (int u = 0; u < newDataArr1.Length; u++)
                            {
                                andstr3 += newDataArr1[u] + "  ";
                            }
                        }
                        _name.text = andstr3;
                    }
                }

            }

            //--------char------
            SetCardXieDai();
        }

        /// <summary>
        /// Appends one trait row per matching rule, in a fixed order: the type row, the NumLimit
        /// row, the extra row for Type1 1 with Type2 1, the Forces bonus, Armor, Sundry, then the
        /// listed traits. The rules are checked independently, so one card can get several rows.
        /// Trait rows show the slot at child 2 and hide child 1, the reverse of effect rows.
        /// GetTraitExpName fills each row's texts from a tag id.
        /// </summary>
        public void SetCardXieDai()
        {
            if (cardPro.Type1.Equals("1"))
            {
                GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                efftime.SetActive(true);
                efftime.transform.localScale = Vector3.one;
                Image effimgGo = efftime.transform.GetChild(2).GetComponent<Image>();
                efftime.transform.GetChild(1).gameObject.SetActive(false);
                effimgGo.gameObject.SetActive(true);
                // Type2 of 1 or 2 uses tag 13 and its sprite; any other Type2 falls to tag 14.
                if (cardPro.Type2.Equals("1") || cardPro.Type2.Equals("2"))//防御被动
                {
                    effimgGo.sprite = Zero.ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_01.png");
                    TextMeshProUGUI _name1 = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                    TextMeshProUGUI _detail1 = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                    GetTraitExpName(13, _name1, _detail1);
                }
                else
                {//进攻被动
                    effimgGo.sprite = Zero.ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_02.png");
                    TextMeshProUGUI _name = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                    TextMeshProUGUI _detail = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                    GetTraitExpName(14, _name, _detail);
                }
            }
            else if (cardPro.Type1.Equals("2"))//技能被动
            {
                // A Type1 of 2 gets a single row with tag 15. Type1 values other than 1 and 2 add
                // no type row.
                GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                efftime.SetActive(true);
                efftime.transform.localScale = Vector3.one;
                Image effimgGo = efftime.transform.GetChild(2).GetComponent<Image>();
                efftime.transform.GetChild(1).gameObject.SetActive(false);
                effimgGo.gameObject.SetActive(true);
                effimgGo.sprite = Zero.ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_03.png");
                TextMeshProUGUI _name = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                TextMeshProUGUI _detail = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(15, _name, _detail);
            }

            //-----添加限制出场数量资料   numlimite 
            if (cardPro.NumLimit > 0 && cardPro.NumLimit != 3)
            {
                GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                efftime.SetActive(true);
                efftime.transform.localScale = Vector3.one;
                Image effimgGo = efftime.transform.GetChild(2).GetComponent<Image>();
                efftime.transform.GetChild(1).gameObject.SetActive(false);
                effimgGo.gameObject.SetActive(true);
                TextMeshProUGUI numtxt = effimgGo.transform.GetChild(1).GetComponent<TextMeshProUGUI>();
                effimgGo.gameObject.SetActive(true);
                numtxt.gameObject.SetActive(true);
                numtxt.text = (cardPro.NumLimit).ToString();
                effimgGo.sprite = Zero.ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop06.png");

                TextMeshProUGUI _name = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                TextMeshProUGUI _detail = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(21, _name, _detail);
            }
            // This rule is separate from the first Type1 rule, so a card with Type1 1 and Type2 1
            // gets both the tag 13 row and this tag 16 row.
            if (cardPro.Type1.Equals("1") && cardPro.Type2.Equals("1"))
            {
                GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                efftime.SetActive(true);
                efftime.transform.localScale = Vector3.one;
                Image effimgGo = efftime.transform.GetChild(2).GetComponent<Image>();
                efftime.transform.GetChild(1).gameObject.SetActive(false);
                effimgGo.gameObject.SetActive(true);
                effimgGo.sprite = Zero.ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_01.png");
                TextMeshProUGUI _name = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                TextMeshProUGUI _detail = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(16, _name, _detail);
            }
            //------------添加不同派系获得AT+X的卡牌特征  force >0
            if (cardPro.Forces > 0)
            {
                GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                efftime.SetActive(true);
                efftime.transform.localScale = Vector3.one;
                Image effimgGo = efftime.transform.GetChild(2).GetComponent<Image>();
                efftime.transform.GetChild(1).gameObject.SetActive(false);
                Image numIMg = effimgGo.transform.GetChild(0).GetComponent<Image>();
                effimgGo.gameObject.SetActive(true);
                numIMg.gameObject.SetActive(true);

                effimgGo.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop04_01.png");

                string pngname = "img_cardrightpropnum0" + cardPro.Forces + ".png";
                numIMg.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", pngname);

                TextMeshProUGUI _name = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                TextMeshProUGUI _detail = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(17, _name, _detail);
                //把描述中的X替换为派系数值
                string oldStr = _detail.text;
                string newStr = oldStr.Replace("X", cardPro.Forces.ToString());
                _detail.text = newStr;
            }
            //--------Armor>0
            if (!string.IsNullOrEmpty(cardPro.Armor) && int.Parse(cardPro.Armor) > 0)
            {
                GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                efftime.SetActive(true);
                efftime.transform.localScale = Vector3.one;
                Image effimgGo = efftime.transform.GetChild(2).GetComponent<Image>();
                efftime.transform.GetChild(1).gameObject.SetActive(false);
                effimgGo.gameObject.SetActive(true);
                effimgGo.sprite = Zero.ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_03.png");
                TextMeshProUGUI _name = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                TextMeshProUGUI _detail = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(18, _name, _detail);
            }
            //--------Sundry>0
            if (!string.IsNullOrEmpty(cardPro.Sundry) && int.Parse(cardPro.Sundry) > 0)
            {
                GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                efftime.SetActive(true);
                efftime.transform.localScale = Vector3.one;
                Image effimgGo = efftime.transform.GetChild(2).GetComponent<Image>();
                efftime.transform.GetChild(1).gameObject.SetActive(false);
                effimgGo.gameObject.SetActive(true);
                effimgGo.sprite = Zero.ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_04.png");
                TextMeshProUGUI _name = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                TextMeshProUGUI _detail = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                GetTraitExpName(19, _name, _detail);
            }
            //---------------------specity-专属限制
            if (!string.IsNullOrEmpty(cardPro.Trait))
            {
                // Trait is a '|' list of numeric tag ids. Every id other than 11 gets a row whose
                // sprite name and texts both come from that id. For example, "4|11|7" yields rows
                // for 4 and 7, with sprites "img_cardrightprop03_4.png" and
                // "img_cardrightprop03_7.png".
                string[] tartis = cardPro.Trait.Split('|');
                string[] numTait = cardPro.TraitNum.Split('|');
                for (int i = 0; i < tartis.Length; i++)
                {
                    if (int.Parse(tartis[i]) != 11)
                    {
                        //--------添加专属特征--------
                        GameObject efftime = UnityEngine.GameObject.Instantiate(effItem, explainContent.transform) as GameObject;
                        efftime.SetActive(true);
                        efftime.transform.localScale = Vector3.one;
                        Image effimgGo = efftime.transform.GetChild(2).GetComponent<Image>();
                        efftime.transform.GetChild(1).gameObject.SetActive(false);
                        effimgGo.gameObject.SetActive(true);

                        string pngstr = "img_cardrightprop03_" + tartis[i] + ".png";
                        Image imgITem = efftime.GetComponent<Image>();
                        effimgGo.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", pngstr);
                        TextMeshProUGUI _name = efftime.transform.GetChild(4).GetComponent<TextMeshProUGUI>();
                        TextMeshProUGUI _detail = efftime.transform.GetChild(5).GetComponent<TextMeshProUGUI>();
                        GetTraitExpName(int.Parse(tartis[i]), _name, _detail);
                    }

                }
            }


        }

        public void GetTraitExpName(int _id, TextMeshProUGUI nameTxt, TextMeshProUGUI detailTxt)
        {
            // The language is CH: Chinese name and detail are used. Any other language uses the
            // English fields of the same tag.
            var specialData = GameStaticData.GetSpecialAbility_Tag(_id);
            if (GameStaticData.language == LanguageENUM.CH)
            {
                nameTxt.text = specialData.Name;
                detailTxt.text = specialData.Detail;
            }
            else
            {
                nameTxt.text = specialData.Nameen;
                detailTxt.text = specialData.Detailen;
            }
        }
        public string GetPromotionData()
        {
            // PromotionRequire has the form "type:data". Type 1 data is "level-targetA|targetB",
            // and type 2 data is a single target used as is. For example, "1:2-A|B" gives promNum
            // 2 with targets A and B, and the English text becomes "Promote from any
            // characteristic of " + GetLevelProm(2) + " to <A> or <B> ". Any other type returns an
            // empty string. A type 1 string without '-' fails when reading pDataStr[1].
            string detailTxt = "";
            var promDa = cardPro.PromotionRequire.Split(':');
            int trantype = int.Parse(promDa[0]);
            int promNum = 0;
            List<string> promTarget = new List<string>();
            switch (trantype)
            {
                case 1:
                    string[] pDataStr = promDa[1].Split('-');
                    string[] sstPromModel = pDataStr[1].Split('|');
                    promNum = int.Parse(pDataStr[0]);
                    promTarget = new List<string>(sstPromModel);
                    break;
                case 2:
                    promTarget = new List<string>();
                    promTarget.Add(promDa[1]);
                    break;
                default:
                    break;
            }

            // For type 2, promNum stays 0, and only the type 1 texts include combg.
            string combg = CardDataTool.GetLevelProm(promNum);
            if (trantype == 1)
            {
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    detailTxt = "由任意" + combg + "的特征为<";
                    for (int i = 0; i < promTarget.Count; i++)
                    {
                        if (i > 0)
                        {
                            // Targets are wrapped in angle brackets. The separator closes one
                            // bracket and opens the next, so the targets [A, B] become "<A>或<B>".
                            detailTxt = detailTxt + ">或<";
                        }
                        detailTxt += promTarget[i];
                    }
                    detailTxt += ">晋升";
                }
                else
                {
                    detailTxt = "Promote from any characteristic of " + combg + " to <";
                    for (int i = 0; i < promTarget.Count; i++)
                    {
                        if (i > 0)
                        {
                            detailTxt = detailTxt + "> or <";
                        }
                        detailTxt += promTarget[i];
                    }
                    detailTxt += "> ";
                }
            }
            if (trantype == 2)
            {
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    detailTxt = "由";
                    for (int i = 0; i < promTarget.Count; i++)
                    {
                        if (i > 0)
                        {
                            detailTxt = detailTxt + "或";
                        }
                        detailTxt += promTarget[i];
                    }
                    detailTxt += "晋升";
                }
                else
                {
                    detailTxt = "Promoted by ";
                    for (int i = 0; i < promTarget.Count; i++)
                    {
                        if (i > 0)
                        {
                            detailTxt = detailTxt + " or ";
                        }
                        detailTxt += promTarget[i];
                    }
                }
            }
            return detailTxt;
        }
        /// <summary>
        /// 设置特效和ICon的切换
        /// </summary>
        public void SetCardShowEff()
        {
            // Hiding fades both layers to 0 over 0.3 s and deactivates them only when the fade
            // ends. Showing activates them first, so the fade back to 1 is visible. The previous
            // sequence is killed first, so a quick second click reverses the fade from the current
            // alpha.
            if (quenceCardShowAni != null)
            {
                quenceCardShowAni.Kill(false);
            }
            quenceCardShowAni = DOTween.Sequence();
            if (ShowEff)
            {
                quenceCardShowAni.Join(cardUiGoCanvas.DOFade(0f, 0.3f));
                quenceCardShowAni.Join(cardEffGoCanvas.DOFade(0f, 0.3f));
                quenceCardShowAni.AppendCallback(delegate ()
                {
                    cardUIGo.SetActive(!ShowEff);
                    cardEffGo.SetActive(!ShowEff);
                });

            }
            else
            {
                cardUIGo.SetActive(!ShowEff);
                cardEffGo.SetActive(!ShowEff);
                quenceCardShowAni.Join(cardUiGoCanvas.DOFade(1f, 0.3f));
                quenceCardShowAni.Join(cardEffGoCanvas.DOFade(1f, 0.3f));
            }
            quenceCardShowAni.Play();
        }

        public void InitData()
        {
            // Resets per-card state: kills every stored sequence, creates fresh counts at -1, sets
            // the flash, compose and resolve buttons back to enabled, clears the rows, hides every
            // sub-panel, clears the flags and removes flash visuals. InitCardsData then sets the
            // real button states.
            ClearQuence();
            ShowEff = false;
            thisCardNums = new DetailcardNum();
            composeBtn.enabled = true;
            resolveBtn.enabled = true;
            flashBtn.enabled = true;
            flashnameTxt.text = GameStaticData.GetWordValue(442);
            composenameTxt.text = GameStaticData.GetWordValue(26);
            resolvenameTxt.text = GameStaticData.GetWordValue(28);
            extractTxt.text = GameStaticData.GetWordValue(734);
            flashCan.alpha = 1;
            composeCan.alpha = 1;
            resolveCan.alpha = 1;

            // Must run before InitCardsData appends rows, since it destroys every appended child
            // of the list.
            ClearRightGo();

            flashView.IsShow = false;
            composeView.IsShow = false;
            resolveView.IsShow = false;
            choiceView.IsShow = false;
            extractView.IsShow = false;

            isFlash = false;
            istrust = false;
            isCanResolve = false;
            ClearCardGo();
        }

        /// <summary>
        /// Removes the flash prefab instance and the flash material from the card icon. It is
        /// called before each flash change and when the view closes.
        /// </summary>
        public void ClearCardGo()
        {
            //clear flashGo
            if (flashGo != null)
            {
                GameObject.Destroy(flashGo);
            }
            cardView.img_icon.material = null;
        }

        public void SetCardFlash()
        {

            //clear flashGo
            if (flashGo != null)
            {
                GameObject.Destroy(flashGo);
            }
            cardView.img_icon.material = null;
            //set Flash
            switch (showCar.Flashplatingtype)
            {
                case "1":
                    GameObject pre = ResMgr.Ins.Load<GameObject>("flashcard.ab", showCar.Flashplatingicon);
                    flashGo = GameObject.Instantiate(pre);
                    // Assigning transform.parent keeps the world position, so the prefab's own
                    // local position and scale are copied back afterwards.
                    flashGo.transform.parent = cardView.img_icon.transform;
                    flashGo.transform.localPosition = pre.transform.localPosition;
                    flashGo.transform.localScale = pre.transform.localScale;
                    break;
                case "2":
                    cardView.img_icon.material = ResMgr.Ins.Load<Material>("ui_art/resolvecard/flashcardeffect.ab", "GreatCard.mat");
                    break;
            }

            //------------layer重设
            if (flashGo != null)
            {
                // The flash prefab is drawn by Renderers rather than UI graphics. Each one is
                // moved to the UI sorting layer at order 101 so its draw order is set against the
                // UI by sorting order.
                foreach (Renderer childR in flashGo.GetComponentsInChildren<Renderer>())
                {
                    childR.sortingLayerName = "UI";
                    childR.sortingOrder = 101;
                }
            }
        }

        public void ClearQuence()
        {
            // Kills all four stored sequences without completing them. The fields keep their
            // references; each setup method creates new sequences.
            if (quenceupdateAni != null)
            {
                quenceupdateAni.Kill(false);
            }
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            if (quenceCardShowAni != null)
            {
                quenceCardShowAni.Kill(false);
            }
        }


        public void CloseResolveView()
        {
            // Popup callback for a failed breakdown; it only resets the resolve view's click
            // state.
            resolveView.SetResolveClickState();
        }
        public void RefreshResolveView()
        {
            // Popup callback after a successful breakdown. It resets clicks, closes the resolve
            // animation, and asks for fresh counts if the collection view is open.
            resolveView.SetResolveClickState();
            resolveView.CloseResolveAni();
            RefreshCollectionCards();
        }
        public void CloseComposeView()
        {
            // Closes the compose animation, then requests fresh counts when the collection view is
            // open.
            composeView.CloseComposeAni();
            RefreshCollectionCards();
        }
        public void RefreshCollectionCards()//收藏界面的视图刷新
        {
            // Acts only when the main hall's collection controller exists and is shown. It then
            // flags the next count reply so that turnAc receives the new totals.
            if (MainHallPanelController.Instance.collectionController != null && MainHallPanelController.Instance.collectionController.IsShow)
            {
                istrust = true;
                SendCardNum(showCar.Id);//重新获得卡牌数据   刷新卡牌数据，收藏视图刷新
            }
        }
        public void ClearRightGo()
        {
            // Walks the children backwards and stops before index 0, so the first child survives
            // and every appended row is destroyed. Destroy takes effect at the end of the frame,
            // so childCount does not change during the loop.
            for (int i = explainContent.transform.childCount - 1; i > 0; i--)
            {
                GameObject.Destroy(explainContent.transform.GetChild(i).gameObject);
            }
        }
        #endregion
        //--------------------------数据处理-----

        public int GetDebris(int typeNum)
        {
            // The column is chosen by rarity, and typeNum maps to the dictionary key: 1 maps to 0,
            // 2 to 3, 3 to 1, and anything else to 2. For example, typeNum 2 on a card of the
            // third rarity checked here returns breakDownDic[3].Silver. A rarity that matches none
            // of the five returns 0.
            int dir = 0;
            if (cardPro.ReraDegree == "原石")
            {
                if (typeNum == 1)
                {
                    dir = GameStaticData.breakDownDic[0].Stone;
                }
                else if (typeNum == 2)
                {
                    dir = GameStaticData.breakDownDic[3].Stone;
                }
                else if (typeNum == 3)
                {
                    dir = GameStaticData.breakDownDic[1].Stone;
                }
                else
                {
                    dir = GameStaticData.breakDownDic[2].Stone;
                }
            }
            else
            if (cardPro.ReraDegree == "黄铜")
            {
                if (typeNum == 1)
                {
                    dir = GameStaticData.breakDownDic[0].Copper;
                }
                else if (typeNum == 2)
                {
                    dir = GameStaticData.breakDownDic[3].Copper;
                }
                else if (typeNum == 3)
                {
                    dir = GameStaticData.breakDownDic[1].Copper;
                }
                else
                {
                    dir = GameStaticData.breakDownDic[2].Copper;
                }
            }
            else
            if (cardPro.ReraDegree == "铸银")
            {
                if (typeNum == 1)
                {
                    dir = GameStaticData.breakDownDic[0].Silver;
                }
                else if (typeNum == 2)
                {
                    dir = GameStaticData.breakDownDic[3].Silver;
                }
                else if (typeNum == 3)
                {
                    dir = GameStaticData.breakDownDic[1].Silver;
                }
                else
                {
                    dir = GameStaticData.breakDownDic[2].Silver;
                }
            }
            else
            if (cardPro.ReraDegree == "黄金")
            {
                if (typeNum == 1)
                {
                    dir = GameStaticData.breakDownDic[0].Gold;
                }
                else if (typeNum == 2)
                {
                    dir = GameStaticData.breakDownDic[3].Gold;
                }
                else if (typeNum == 3)
                {
                    dir = GameStaticData.breakDownDic[1].Gold;
                }
                else
                {
                    dir = GameStaticData.breakDownDic[2].Gold;
                }
            }
            else
            if (cardPro.ReraDegree == "宝钻")
            {
                if (typeNum == 1)
                {
                    dir = GameStaticData.breakDownDic[0].Diamond;
                }
                else if (typeNum == 2)
                {
                    dir = GameStaticData.breakDownDic[3].Diamond;
                }
                else if (typeNum == 3)
                {
                    dir = GameStaticData.breakDownDic[1].Diamond;
                }
                else
                {
                    dir = GameStaticData.breakDownDic[2].Diamond;
                }
            }
            return dir;
        }

        public int GetCardAllNum(int cid)
        {
            // Returns the cached total of bound plus unbound copies, or -1 before the first reply
            // for the current card.
            return thisCardNums.allnum;
        }

        public int GetCardFlashNum()
        {
            return thisCardNums.flashNum;
        }
        public void SendCardNum(int cardID)
        {
            // Asks the server for the counts of a card id. The answer comes back through the
            // GetUserCardNumHandler registered in ReceiveMessage.
            GetUserCardNum getUserCard = new GetUserCardNum();
            getUserCard.Cid = cardID;
            ASingleton<MainNetController>.Ins.SendMessage("GetUserCardNumHandler", getUserCard, getUserCard.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        public void SendCardNum()
        {
            // Sends the id of the card shown. Having no parameters, it fits the popup callback
            // slot used for withdraw error 120.
            GetUserCardNum getUserCard = new GetUserCardNum();
            getUserCard.Cid = showCar.Id;
            ASingleton<MainNetController>.Ins.SendMessage("GetUserCardNumHandler", getUserCard, getUserCard.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        public void SendCardToken()
        {
            // Requests the card's NFT token data. The reply opens the extract view with the cached
            // counts.
            GetNftCard getNftCard = new GetNftCard();
            getNftCard.Cid = showCar.Id;
            ASingleton<MainNetController>.Ins.SendMessage("GetNftCardHandler", getNftCard, getNftCard.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        //------------收到消息
        public void ReceiveMessage()
        {
            //----------获取卡牌数量--------
            ASingleton<MainNetController>.Ins.AddMessage("GetUserCardNumHandler", (_msg) =>
            {
                // Count replies are dropped while the panel is not shown; see InitCardsData for
                // when IsShow is false. Only State "1" is parsed.
                if (!IsShow) return;
                if (_msg.State == "1")//获得消息成功
                {
                    Debug.Log("玩家通过卡牌ID获取数量：GetUserCardNumHandler:  " + _msg.ToString());
                    byte[] _mo = _msg.MessageBody.ToByteArray();
                    MemoryStream memoryStream1 = new MemoryStream(_mo, 0, _mo.Length);
                    GetUserCardNumRes rScoreRes = GetUserCardNumRes.Parser.ParseFrom(memoryStream1);
                    Debug.Log("玩家通过卡牌ID获取数量：GetUserCardNumHandler:  " + JsonMapper.ToJson(rScoreRes.ToString()));
                    // The total is bound plus unbound. Flashed copies are kept in a separate count
                    // and are not added, so 2 bound, 3 unbound and 1 flashed shows a total of 5
                    // and a flash count of "1/limit".
                    // Replies are shared by every request for any card. A reply for a card that is
                    // no longer shown must not change the counts, labels or buttons here.
                    if ((int)rScoreRes.Cid == showCar.Id)
                    {
                        thisCardNums.allnum = (int)rScoreRes.BindNum + (int)rScoreRes.NotBindNum;
                        thisCardNums.bindNum = (int)rScoreRes.BindNum;
                        thisCardNums.nobindNum = (int)rScoreRes.NotBindNum;
                        thisCardNums.flashNum = (int)rScoreRes.FlashNum;

                        allNumTxt.text = thisCardNums.allnum.ToString();
                        bindNumTxt.text = thisCardNums.bindNum.ToString();
                        nobindNumTxt.text = thisCardNums.nobindNum.ToString();
                        flashNumTxt.text = thisCardNums.flashNum.ToString() + "/" + cardPro.NumLimit.ToString();
                        if (isFlash)
                        {
                            allNumTxt.text = "0";
                            bindNumTxt.text = "0";
                            nobindNumTxt.text = "0";
                        }
                        //--------按钮判断coloar
                        if (thisCardNums.allnum == 0)
                        {
                            // Resolve needs at least one copy; a total of 0 disables it.
                            resolveBtn.enabled = false;
                            resolveCan.alpha = 0.5f;
                        }
                        else
                        {
                            resolveBtn.enabled = true;
                            resolveCan.alpha = 1;
                        }
                        // Flash needs a copy and room under the limit. With NumLimit 3, a flashNum
                        // of 2 and a total of 4 keep the button enabled, while a flashNum of 3 or
                        // a total of 0 disables it.
                        if (thisCardNums.flashNum >= cardPro.NumLimit || thisCardNums.allnum == 0)
                        {
                            flashBtn.enabled = false;
                            flashnameTxt.text = GameStaticData.GetWordValue(442);
                            flashCan.alpha = 0.5f;
                        }
                        else
                        {
                            flashBtn.enabled = true;
                            flashnameTxt.text = GameStaticData.GetWordValue(442);
                            flashCan.alpha = 1;
                        }
                        // Whenever a count reply for this card arrives, the extract button is
                        // switched on only for unbound copies of a rarity that InitCardsData does
                        // not block.
                        if (thisCardNums.nobindNum == 0 || cardPro.ReraDegree.Equals("原石") || cardPro.ReraDegree.Equals("黄铜"))
                        {
                            extractBtn.enabled = false;
                            extractTxt.text = GameStaticData.GetWordValue(734);
                            extractCan.alpha = 0.5f;
                        }
                        else
                        {
                            extractBtn.enabled = true;
                            extractTxt.text = GameStaticData.GetWordValue(734);
                            extractCan.alpha = 1;
                        }
                        // istrust clears itself here, so only the first count reply after
                        // RefreshCollectionCards invokes turnAc. A null turnAc is skipped.
                        if (istrust)
                        {
                            istrust = false;
                            turnAc?.Invoke(showCar.Id, thisCardNums.allnum, thisCardNums.flashNum);
                        }
                    }
                }
                else
                {
                    Debug.Log("++++++++++++  GetUserCardNumHandler  is error +++++++++");
                }
            });
            //----------请求NFT状态值--------
            ASingleton<MainNetController>.Ins.AddMessage("GetNftCardHandler", (_msg) =>
            {
                // This reply is handled even when the panel is hidden. The loading view is closed
                // before the state check, so it closes on both outcomes.
                GameUIMgr.GetSingleController<LoadingController>().CloseView();
                if (_msg.State == "1")//获得消息成功
                {
                    Debug.Log("获取NFT卡牌Tokenid集合：GetNftCardHandler:  " + _msg.ToString());
                    byte[] _mo = _msg.MessageBody.ToByteArray();
                    MemoryStream memoryStream1 = new MemoryStream(_mo, 0, _mo.Length);
                    GetNftCardRes rScoreRes = GetNftCardRes.Parser.ParseFrom(memoryStream1);
                    Debug.Log("获取NFT卡牌Tokenid集合：GetNftCardHandler:  " + JsonMapper.ToJson(rScoreRes.ToString()));

                    // The cached counts are passed as they are; if no count reply has arrived for
                    // this card yet, they are still -1.
                    extractView.SetExtractData(rScoreRes, thisCardNums.allnum, thisCardNums.nobindNum, thisCardNums.flashNum);
                }
                else
                {
                    // Error codes 2, 73 and 99 map to the same words as in the withdraw reply. Any
                    // other code is only logged.
                    if (_msg.Msg == "2")
                    {
                        string str = GameStaticData.GetWordValue(266);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "73")
                    {
                        string str = GameStaticData.GetWordValue(764);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "99")
                    {
                        string str = GameStaticData.GetWordValue(544);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    Debug.Log("++++++++++++  GetNftCardHandler  is error +++++++++");
                }
            });
            //------------提取NFT猛兽到账中----WithdrawNftCardHandler
            ASingleton<MainNetController>.Ins.AddMessage("WithdrawNftCardHandler", (_msg) =>
            {
                // The withdraw reply is also handled while the panel is hidden, and it reads
                // showCar, so a card must have been set. On success, it requests fresh counts for
                // the card shown and closes the extract animation; the count reply then recomputes
                // the buttons.
                if (_msg.State == "1")//获得消息成功
                {
                    Debug.Log("提取NFT卡牌返回：WithdrawNftCardHandler:  " + _msg.ToString());
                    //------------请求更新卡牌数量---------
                    SendCardNum(showCar.Id);
                    extractView.CloseComposeAni();
                }
                else
                {
                    // A refused withdrawal frees the extract panel's confirm and background again.
                    extractView.clickExtract = false;
                    if (_msg.Msg == "2")
                    {
                        string str = GameStaticData.GetWordValue(266);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "73")
                    {
                        string str = GameStaticData.GetWordValue(764);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "99")
                    {
                        string str = GameStaticData.GetWordValue(544);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "116")
                    {
                        // Codes 116 and 117 show the same word, differing only in their prefix.
                        string str = "DD " + GameStaticData.GetWordValue(733);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "117")
                    {
                        string str = "CP " + GameStaticData.GetWordValue(733);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "118")
                    {
                        string str = GameStaticData.GetWordValue(535);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "119")
                    {
                        string str = GameStaticData.GetWordValue(773);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "120")
                    {
                        // Code 120 also closes the extract animation and gives the popup the
                        // parameterless SendCardNum as its callback, so fresh counts can be
                        // requested from the popup.
                        string str = GameStaticData.GetWordValue(774);
                        extractView.CloseComposeAni();
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, SendCardNum, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "667")
                    {
                        string str = GameStaticData.GetWordValue(768);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "668")
                    {
                        string str = GameStaticData.GetWordValue(775);
                        PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, tiStr, 4, false);
                    }
                    Debug.Log("++++++++++++  WithdrawNftCardHandler  is error +++++++++");
                }
            });
            //--------------UserSynthesisCardResponse合成卡牌返回
            ASingleton<MainNetController>.Ins.AddMessage("UserSynthesisCardHandler", (_msg) =>
            {
                // On success, the synthesis reply is only parsed and logged. Failures with codes
                // 34, 41 and 43 show popups titled with zhiStr; any other code is only logged.
                if (!IsShow) return;
                if (_msg.State == "1")//获得消息成功
                {
                    Debug.Log("合成卡牌返回：UserSynthesisCardHandler:  " + _msg.ToString());
                    byte[] _mo = _msg.MessageBody.ToByteArray();
                    MemoryStream memoryStream1 = new MemoryStream(_mo, 0, _mo.Length);
                    UserSynthesisCardResponse rScoreRes = UserSynthesisCardResponse.Parser.ParseFrom(memoryStream1);
                    Debug.Log("合成卡牌返回：UserSynthesisCardHandler:  " + JsonMapper.ToJson(rScoreRes.ToString()));
                    string content = GameStaticData.GetWordValue(386) + " " + rScoreRes.Num + " cards of " + GameStaticData.GetCardPropLangName(cardPro.Id);


                }
                else
                {
                    if (_msg.Msg == "34")
                    {
                        string dustr = GameStaticData.GetWordValue(378);
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, null, null, zhiStr, 4, false);
                    }
                    else if (_msg.Msg == "41")
                    {
                        string nodust = GameStaticData.GetWordValue(387);
                        PublicMethodUtils.Instance.SetPopupWindows(1, nodust, null, null, zhiStr, 4, false);
                    }
                    else if (_msg.Msg == "43")
                    {
                        string nodustm = GameStaticData.GetWordValue(388);
                        PublicMethodUtils.Instance.SetPopupWindows(1, nodustm, null, null, zhiStr, 4, false);
                    }
                    Debug.Log("++++++++++++  UserSynthesisCardHandler  is error +++++++++");
                }
            });
            //-------------分解反馈---------UserBreakDownCardHandler
            ASingleton<MainNetController>.Ins.AddMessage("UserBreakDownCardHandler", (_msg) =>
            {
                // On success, the breakdown reply plays a sound and shows the dust gained, passing
                // RefreshResolveView to the popup. Codes 38 and 39 pass CloseResolveView instead.
                // Other failure codes show nothing.
                if (!IsShow) return;
                if (_msg.State == "1")//获得消息成功
                {
                    byte[] _mo = _msg.MessageBody.ToByteArray();
                    MemoryStream memoryStream1 = new MemoryStream(_mo, 0, _mo.Length);
                    UserBreakDownCardResponse rScoreRes = UserBreakDownCardResponse.Parser.ParseFrom(memoryStream1);
                    Debug.Log("UserBreakDownCardHandler:  " + JsonMapper.ToJson(rScoreRes.ToString()));
                    AudioDeviceData.PalyAudioEffect("50", "4");
                    if (GameStaticData.language == LanguageENUM.CH)
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, "你分解获得:" + rScoreRes.GetDust + "碎片", RefreshResolveView, null, fenStr, 3, false);
                    }
                    else
                    {
                        string dustr = "You decompose to get " + rScoreRes.GetDust + " pieces";
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, RefreshResolveView, null, fenStr, 3, false);
                    }
                }
                else
                {
                    if (_msg.Msg == "38")
                    {
                        string nodust = GameStaticData.GetWordValue(393);
                        PublicMethodUtils.Instance.SetPopupWindows(1, nodust, CloseResolveView, null, fenStr, 4, false);
                    }
                    else if (_msg.Msg == "39")
                    {
                        string nodustm = GameStaticData.GetWordValue(394);
                        PublicMethodUtils.Instance.SetPopupWindows(1, nodustm, CloseResolveView, null, fenStr, 4, false);
                    }
                }
            });

            //-------------镀闪反馈---------UserFlashingCardHandler
            ASingleton<MainNetController>.Ins.AddMessage("UserFlashingCardHandler", (_msg) =>
            {
                // The flashing reply is handled even when the panel is hidden. Codes 116 and 117
                // use the tiStr title, while the other failure codes use duStr.
                Debug.Log("UserBreakDownCardHandler:  " + _msg.ToString());
                if (_msg.State == "1")//获得消息成功
                {
                    byte[] _mo = _msg.MessageBody.ToByteArray();
                    MemoryStream memoryStream1 = new MemoryStream(_mo, 0, _mo.Length);
                    UserFlashingCardResponse rScoreRes = UserFlashingCardResponse.Parser.ParseFrom(memoryStream1);
                    Debug.Log("UserBreakDownCardHandler:  " + JsonMapper.ToJson(rScoreRes.ToString()));
                    AudioDeviceData.PalyAudioEffect("49", "4");
                    if (GameStaticData.language == LanguageENUM.CH)
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(1, "你已成功镀闪" + rScoreRes.Num.ToString() + "张" + cardPro.Name, RefreshCollectionCards, null, "卡牌镀闪", 3, false);
                    }
                    else
                    {
                        string dustr = GameStaticData.GetWordValue(517) + " " + rScoreRes.Num + " cards of " + GameStaticData.GetCardPropLangName(cardPro.Id);
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, RefreshCollectionCards, null, duStr, 3, false);
                    }
                    // The flashed count is raised locally by the reply's Num instead of waiting
                    // for a count reply. For example, 1 flashed plus Num 2 shows "3/limit"; the
                    // popup's RefreshCollectionCards can fetch the server counts later when the
                    // collection view is open.
                    thisCardNums.flashNum += (int)rScoreRes.Num;
                    flashNumTxt.text = thisCardNums.flashNum.ToString() + "/" + cardPro.NumLimit.ToString();
                    flashView.CloseFlashAni();
                    //--------更改钱币-----

                    LoginRegisterPanelControler.Instance.SendUserPropMessage();

                }
                else
                {

                    if (_msg.Msg == "34")
                    {
                        string dustr = GameStaticData.GetWordValue(378);
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, null, null, duStr, 4, false);
                    }
                    else if (_msg.Msg == "28")
                    {
                        string dustr = GameStaticData.GetWordValue(518);
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, null, null, duStr, 4, false);
                    }
                    else if (_msg.Msg == "32")
                    {
                        string dustr = GameStaticData.GetWordValue(519);
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, null, null, duStr, 4, false);
                    }
                    else if (_msg.Msg == "41")
                    {
                        string dustr = GameStaticData.GetWordValue(520);
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, null, null, duStr, 4, false);
                    }
                    else if (_msg.Msg == "42")
                    {
                        string dustr = GameStaticData.GetWordValue(521);
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, null, null, duStr, 4, false);
                    }
                    else if (_msg.Msg == "43")
                    {
                        string duji = GameStaticData.GetWordValue(388);
                        PublicMethodUtils.Instance.SetPopupWindows(1, duji, null, null, duStr, 4, false);
                    }
                    else if (_msg.Msg == "116")
                    {
                        string dustr = "DD " + GameStaticData.GetWordValue(733);
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, null, null, tiStr, 4, false);
                    }
                    else if (_msg.Msg == "117")
                    {
                        string dustr = "CP " + GameStaticData.GetWordValue(733);
                        PublicMethodUtils.Instance.SetPopupWindows(1, dustr, null, null, tiStr, 4, false);
                    }
                }
            });
        }
        #region Animation Part
        /// <summary>
        /// 更新动画--并且相应数据
        /// </summary>
        /// <param name="cardData"></param>
        public void UpdateNewCardDetail(Lorlania.CardProperty cardData, string iconName)
        {
            // Timeline: from 0 to 0.3 s the overlay fades in; at 0.3 s the content is rebuilt
            // behind it; from 0.3 to 0.6 s the overlay fades out with InQuart; then it is
            // deactivated. quenceCardShowAni is not killed here, because InitData does that during
            // the rebuild.
            if (quenceupdateAni != null)
            {
                quenceupdateAni.Kill(false);
            }
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceupdateAni = DOTween.Sequence();
            AniBgCanvas.gameObject.SetActive(true);
            // Alpha starts at 0 so the overlay fades in from invisible even if an earlier sequence
            // was killed halfway.
            AniBgCanvas.alpha = 0;
            var fadeTime = 0.3f;
            quenceupdateAni.Join(AniBgCanvas.DOFade(1, fadeTime));
            quenceupdateAni.InsertCallback(fadeTime, delegate ()
            {
                // The running update sequence is kept out of reach of ClearQuence during the rebuild.
                var runningAni = quenceupdateAni;
                // Without this, InitData would kill this sequence during its own callback, so the
                // fade-out and the final deactivation would not run.
                quenceupdateAni = null;
                InitCardsData(cardData, iconName);
                quenceupdateAni = runningAni;
                // IsShow is set only after the rebuild, so the count reply requested inside
                // InitCardsData is accepted once it arrives.
                IsShow = true;
                explainScroll.verticalNormalizedPosition = 1;
            });
            quenceupdateAni.Insert(fadeTime, AniBgCanvas.DOFade(0, fadeTime).SetEase(Ease.InQuart));
            // Appended after the fade-out that ends at 0.6 s, so the overlay is deactivated only
            // when it is fully transparent.
            quenceupdateAni.AppendCallback(delegate ()
            {
                AniBgCanvas.gameObject.SetActive(false);
            });
            quenceupdateAni.Play();
        }
        public void StartShowView()
        {
            // Kills the other stored sequences, marks the panel as shown at once, then fades it in
            // over 0.3 s. No card data is loaded here; that is done by InitCardsData or
            // UpdateNewCardDetail.
            if (quenceupdateAni != null)
            {
                quenceupdateAni.Kill(false);
            }
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();
            // The fade starts from invisible even if a close fade had stopped halfway.
            panelCanvas.alpha = 0;
            IsShow = true;
            explainScroll.verticalNormalizedPosition = 1;
            quenceShowAni.Join(panelCanvas.DOFade(1, 0.3f).SetEase(Ease.InQuart));
            quenceShowAni.AppendCallback(delegate ()
            {
                // The scroll reset is repeated after the fade so the list sits at the top once the
                // panel is fully visible.
                explainScroll.verticalNormalizedPosition = 1;
            });
            quenceShowAni.Play();

        }

        public void CloseDetailView()
        {
            // The closing fade is not kept in any sequence field, so the kills in the other
            // methods do not stop it. IsShow turns false only when it completes after 0.3 s.
            if (quenceupdateAni != null)
            {
                quenceupdateAni.Kill(false);
            }
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            ClearCardGo();
            panelCanvas.DOFade(0, 0.3f).OnComplete(delegate ()
            {
                IsShow = false;
            });
        }

        //关闭动画
        public void StartHideView(bool haveAni)
        {
            // With haveAni, the overlay fades in over 0.3 s, the panel sides and every sub-view
            // are hidden at 0.3 s, and the overlay fades out from 0.3 s. Without it, the overlay
            // only fades in over 0.5 s. Both paths end by deactivating the overlay and setting
            // IsShow to false.
            if (quenceupdateAni != null)
            {
                quenceupdateAni.Kill(false);
            }
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceHideAni = DOTween.Sequence();
            ClearCardGo();
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;
            var fadeTime = 0.5f;

            if (haveAni)
            {
                fadeTime = 0.3f;
                quenceHideAni.Join(AniBgCanvas.DOFade(1, fadeTime));
                quenceHideAni.InsertCallback(fadeTime, delegate ()
                {
                    leftBgGo.SetActive(false);
                    rightBgGo.SetActive(false);
                    cardView.IsShow = false;
                    resolveView.IsShow = false;
                    flashView.IsShow = false;
                    choiceView.IsShow = false;
                    composeView.IsShow = false;
                    extractView.IsShow = false;
                });
                // Inserted at 0.3 s, the moment the hide callback runs, so the overlay is fully
                // opaque when the parts disappear; the sequence lasts 0.6 s in total.
                quenceHideAni.Insert(0.3f, AniBgCanvas.DOFade(0, fadeTime));
            }
            else
            {
                quenceHideAni.Join(AniBgCanvas.DOFade(1, fadeTime));
            }
            // Appended after every inserted part, so it runs at 0.6 s with animation and at 0.5 s
            // without.
            quenceHideAni.AppendCallback(delegate ()
            {
                AniBgCanvas.gameObject.SetActive(false);
                IsShow = false;
            });
            quenceHideAni.Play();
        }

        #endregion

        #region common

        /// <summary>
        /// These lifecycle overrides only forward to AView; setup happens in OnEnable.
        /// </summary>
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
        /// <summary>
        /// Per-card counts, where -1 means no reply yet for the current card. The count reply fills
        /// all four fields together, and the flash reply raises only flashNum.
        /// </summary>
        protected class DetailcardNum
        {
            public int allnum = -1;
            public int bindNum = -1;
            public int nobindNum = -1;
            public int flashNum = -1;
        }
        #endregion



    }
}
