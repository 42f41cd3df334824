/*
 * Shows the details of one card and lets the player synthesize, break down or flash-plate copies
 * of it through server requests. OnEnable loads the prefab, binds the child widgets by path, wires
 * the button listeners and registers the network reply handlers, in that order.
 * UpdateNewCardDetail or InitCardsData resets every field, rebuilds the description list on the
 * right and asks the server for the owned counts. Those counts stay at -1 until the
 * GetUserCardNumHandler reply fills them. The breakdown and flash sub-dialogs keep their choices
 * in shared fields (resolveType/resolveNum, flashType/willflashNum), and the clickResolve and
 * clickFlashCard flags freeze those choices while a request is out. The dust amounts shown in both
 * dialogs come from GetDebris, keyed by the card's ReraDegree string.
 */
using DG.Tweening;
using Google.Protobuf;
using LitJson;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using Lorlania;
using Zero;

namespace GalneDor
{
    /// <summary>
    /// Detail view for a single card. Its fields are bound at runtime by FindElement, not by the
    /// inspector, so any prefab path change has to be mirrored there.
    /// </summary>
    public class NewCardDetailsPanelController111 : AView
    {
        /// <summary>
        /// Set in OnEnable, so it points at whichever copy of the panel was enabled most recently.
        /// </summary>
        public static NewCardDetailsPanelController111 Instance;

        #region 组件
        /// <summary>
        /// Full-panel cover that UpdateNewCardDetail and StartHideView fade in, so the content can
        /// be swapped or hidden behind it, and then fade out.
        /// </summary>
        public CanvasGroup AniBgCanvas;

        public Button closeBtn;

        /// <summary>
        /// Taken from the panel root itself rather than a child. CloseDetailView fades it, and
        /// clicking the root button closes the panel just like closeBtn does.
        /// </summary>
        public CanvasGroup panelCanvas;
        public Button panelBtn;

        /// <summary>
        /// The sub-dialog roots carry both a CanvasGroup, used for the open and close fades, and a
        /// Button, which acts as a backdrop that cancels the dialog.
        /// </summary>
        public CanvasGroup resolveBgCanvas;
        public Button resolveBgBtn;
        public CanvasGroup flashBgGoCanvas;
        public Button flashBgBtn;

        public GameObject leftBgGo;
        public GameObject rightBgGo;

        public Text chipMoneyTxt;
        public CanvasGroup flashCan;
        public Button flashBtn;
        public Text flashchipTxt;

        public CanvasGroup composeCan;
        public Button composeBtn;
        public Text composechipTxt;

        public CanvasGroup resolveCan;
        public Button resolveBtn;
        public Text resolvechipTxt;

        public Button effBtn;

        /// <summary>
        /// Wrapper around the NewCardItem child, created in FindElement and filled by
        /// SetCardBaseData for the current card.
        /// </summary>
        public NewCardItem cardView;
        public GameObject cardUIGo;
        public GameObject cardEffGo;
        public CanvasGroup cardUiGoCanvas;
        public CanvasGroup cardEffGoCanvas;

        public ScrollRect explainScroll;
        public GameObject explainContent;
        /// <summary>
        /// Template object that is cloned into explainContent once for each promotion, effect or
        /// trait entry. Its children are used by index: 1 holds the effect icon (in its child 0), 2
        /// holds the trait icon, 4 the title text and 5 the body text.
        /// </summary>
        public GameObject effItem;
        //展示数量
        public Text allNumTxt;
        public Text bindNumTxt;
        public Text nobindNumTxt;
        public Text flashNumTxt;
        public Text limitNumTxt;

        //分解界面
        public GameObject resolveBg;
        /// <summary>
        /// Dims a whole column to 0.5 alpha when the player owns none of that kind of copy.
        /// </summary>
        public CanvasGroup bindbgCanvas;
        public CanvasGroup nobindbgCanvas;
        /// <summary>
        /// Each column switches between a "have" state, which shows the count, and a "click" state,
        /// which is a quantity stepper. SetResolveChoiceAni cross-fades between the two using the
        /// CanvasGroups further down.
        /// </summary>
        public GameObject bindhaveGo;
        public Button bindhaveBtn;
        public Text resbindNumTxt;

        public GameObject bindclickGo;
        public Text bindclickresolveNum;
        public Text bindclickhaveNum;
        public Button bindclickAddBtn;
        public Button bindclickDownBtn;

        public GameObject nobindhaveGo;
        public Button nobindhaveBtn;
        public Text noresbindNumTxt;

        public GameObject nobindclickGo;
        public Text nobindclickresolveNum;
        public Text nobindclickhaveNum;
        public Button nobindclickAddBtn;
        public Button nobindclickDownBtn;

        public Button resolveSureBtn;
        public Button resolveCancelBtn;
        public Text resolversureTxt;
        public CanvasGroup bindHaveGoCanvas;
        public CanvasGroup bindClickGoCanvas;
        public CanvasGroup nobindHaveGoCanvas;
        public CanvasGroup nobindClickGoCanvas;

        //闪卡界面
        public GameObject flashBgGo;
        /// <summary>
        /// Dimmed to 0.5 alpha when the matching payment route cannot be used.
        /// </summary>
        public CanvasGroup flashItemCanvas;
        public CanvasGroup flashChipCanvas;
        public Image imgIcon;
        public Image imgIconKuang;
        public Text haveflashNum;
        public GameObject flashItemhaveGo;
        public Button flashItemhaveBtn;
        public Image flashItemhaveImg;
        public Text flashItemhavetitle;
        public Text flashItemhaveNum;
        public GameObject flashItemClickGo;
        public Image flashItemClickImg;
        public Text flashItmeClickNum;
        public Button flashItemAddBtn;
        public Button flashItemDownBtn;
        public GameObject flashChiphaveGo;
        public Button flashChiphaveBtn;
        public GameObject flashChipClickGo;
        public Text flashChipClickNum;
        public Button flashChipAddBtn;
        public Button flashChipDownBtn;
        /// <summary>
        /// Only one of these two cost icons is left active: the item icon for flashType 0 or the
        /// dust icon for flashType 1.
        /// </summary>
        public Image flashUseImg;
        public Image flashUseChipImg;
        public Text flashUseTxt;
        public Button flashCancelBtn;
        public Button flashSureBtn;
        public CanvasGroup flashItemHaveCanvas;
        public CanvasGroup flashItemClickCanvas;
        public CanvasGroup flashChipHaveCanvas;
        public CanvasGroup flashChipClickCanvas;
        public CanvasGroup flashUseImgCanvas;
        public CanvasGroup flashUseChipImgCanvas;
        #endregion

        #region 数据
        /// <summary>
        /// Maps an item id to the number of entries with that id in the cached prop list. GetProps
        /// rebuilds it each time the flash dialog opens.
        /// </summary>
        public Dictionary<int, int> UserPropDic = new Dictionary<int, int>();
        /// <summary>
        /// All four counts are -1 until the count reply arrives, and InitData sets them back to -1.
        /// allnum is the bound count plus the unbound count.
        /// </summary>
        public int allnum = -1;
        public int bindNum = -1;
        public int nobindNum = -1;
        public int flashNum = -1;

        /// <summary>
        /// Toggled by effBtn. When true, SetCardShowEff fades out and hides both the card UI layer
        /// and the effect-info layer.
        /// </summary>
        public bool ShowEff = false;
        /// <summary>
        /// Assigned in InitCardsData. The listeners, GetDebris and the reply handlers all read it,
        /// so a card has to be loaded before any of them run.
        /// </summary>
        private CardProperty cardPro;
        private string iconName;

        //分解数据
        //绑定状态0、非绑定状态1
        public int resolveType = -1;
        /// <summary>
        /// Set when the breakdown confirm is pressed. While it is set, the steppers and a second
        /// send are blocked. Cancel, the backdrop, CloseResolveView, RefreshResolveView and
        /// reopening the dialog clear it.
        /// </summary>
        public bool clickResolve = false;
        /// <summary>
        /// Number of copies picked for breakdown. Zero makes the confirm button do nothing.
        /// </summary>
        public int resolveNum = 0;

        //镀闪数据
        public int flashType = -1;
        /// <summary>
        /// Guards the flash request in the same way clickResolve does. It is cleared by cancel, the
        /// backdrop, reopening the dialog or a successful flash reply.
        /// </summary>
        public bool clickFlashCard = false;
        public int willflashNum = 0;
        /// <summary>
        /// How many plating items of the item id for this card's rarity the player holds. It caps
        /// the item stepper.
        /// </summary>
        public int haveflashProp = 0;

        /// <summary>
        /// Static card base found by id and icon. It supplies the request Cid, the Cversion check
        /// and the flash-plating fields.
        /// </summary>
        private Card thisCar;
        /// <summary>
        /// Instance that SetCardFlash parents under imgIcon. It is destroyed before a replacement
        /// is made and again in InitData.
        /// </summary>
        private GameObject flashGo;

        /// <summary>
        /// Set only by RefreshCollectionCards. It makes the next count reply call turnAc once and
        /// then clears itself.
        /// </summary>
        private bool istrust = false;

        /// <summary>
        /// Called with the card id, the total owned and the flashed count after a refresh that was
        /// started while the collection view is showing.
        /// </summary>
        public Action<int, int, int> turnAc;

        /// <summary>
        /// Each sequence is kept in a field so it can be killed before a new one starts.
        /// Kill(false) stops it without completing, so appended callbacks that have not fired yet
        /// never run.
        /// </summary>
        private Sequence quenceFlashAni;
        private Sequence quenceCardShowAni;
        private Sequence quenceResolveAni;
        private Sequence quenceupdateAni;
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        #endregion

        #region 生命周期
        /// <summary>
        /// The order matters. FindElement needs the loaded prefab, ElementInit attaches listeners
        /// to the buttons FindElement found, and the reply handlers write to those same widgets.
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
        /// Loads the CardDetailsPanel prefab from its asset bundle, instantiates it, and then calls
        /// SetParent with this view and the panel manager's object.
        /// </summary>
        public override void LoadResources()
        {
            base.LoadResources();
            GameObject  goBtn = ResMgr.Ins.Load<GameObject>("ui_prefab/cardsdetailspanel.ab", "CardDetailsPanel.prefab");
            Instantiate(goBtn);
            SetParent(this,UIPanelMgr.Ins.gameObject);
        }

        /// <summary>
        /// Every path is relative and must match the prefab hierarchy. Several widgets are read
        /// twice from the same path, once as a GameObject or Button and once as a CanvasGroup for
        /// fading.
        /// </summary>
        public void FindElement()
        {
            AniBgCanvas = FindChild<CanvasGroup>("AniBg");
            closeBtn = FindChild<Button>("closeBtn");

            // The panel's own CanvasGroup and Button, not children.
            panelCanvas = GetComponent<CanvasGroup>();
            panelBtn = gameObject.GetComponent<Button>();

            resolveBgCanvas = FindChild<CanvasGroup>("resolveBg");
            resolveBgBtn = FindChild<Button>("resolveBg");
            flashBgGoCanvas = FindChild<CanvasGroup>("flashBg");
            flashBgBtn = FindChild<Button>("flashBg");

            leftBgGo = FindChild("leftbtnBg");
            rightBgGo = FindChild("rightBg");

            chipMoneyTxt = FindChild<Text>("leftbtnBg/chipNumbg/Text");
            flashCan = FindChild<CanvasGroup>("leftbtnBg/flashBtn");
            flashBtn = FindChild<Button>("leftbtnBg/flashBtn");
            flashchipTxt = FindChild<Text>("leftbtnBg/flashBtn/num");
            composeCan = FindChild<CanvasGroup>("leftbtnBg/composeBtn");
            composeBtn = FindChild<Button>("leftbtnBg/composeBtn");
            composechipTxt = FindChild<Text>("leftbtnBg/composeBtn/num");
            resolveCan = FindChild<CanvasGroup>("leftbtnBg/resolveBtn");
            resolveBtn = FindChild<Button>("leftbtnBg/resolveBtn");
            resolvechipTxt = FindChild<Text>("leftbtnBg/resolveBtn/num");
            effBtn = FindChild<Button>("leftbtnBg/xianshibg");

            explainScroll = FindChild<ScrollRect>("rightBg/Scroll View");
            explainContent = FindChild("rightBg/Scroll View/Viewport/Content");
            effItem = FindChild("rightBg/effItem");

            allNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/allbg/allNum");
            bindNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/allbg/bindNum");
            nobindNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/allbg/nobindNum");
            flashNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/flashbg/flashNum");
            limitNumTxt = FindChild<Text>("rightBg/Scroll View/Viewport/Content/detailbg/numlimitbg/limitnum");

            cardUIGo = FindChild("NewCardItem/tran_CardData/tran_CardUI");
            cardEffGo = FindChild("NewCardItem/tran_CardData/tran_CardEffInfo");
            cardUiGoCanvas = FindChild<CanvasGroup>("NewCardItem/tran_CardData/tran_CardUI");
            cardEffGoCanvas = FindChild<CanvasGroup>("NewCardItem/tran_CardData/tran_CardEffInfo");

            //分解
            resolveBg = FindChild("resolveBg");

            bindbgCanvas = FindChild<CanvasGroup>("resolveBg/bg/bindBg");
            nobindbgCanvas = FindChild<CanvasGroup>("resolveBg/bg/nobindBg");

            bindhaveGo = FindChild("resolveBg/bg/bindBg/havebtn");
            bindhaveBtn = FindChild<Button>("resolveBg/bg/bindBg/havebtn");
            resbindNumTxt = FindChild<Text>("resolveBg/bg/bindBg/havebtn/numtxt");

            bindclickGo = FindChild("resolveBg/bg/bindBg/clickbg");
            bindclickresolveNum = FindChild<Text>("resolveBg/bg/bindBg/clickbg/Text");
            bindclickhaveNum = FindChild<Text>("resolveBg/bg/bindBg/clickbg/numtxt");
            bindclickAddBtn = FindChild<Button>("resolveBg/bg/bindBg/clickbg/addBtn");
            bindclickDownBtn = FindChild<Button>("resolveBg/bg/bindBg/clickbg/downBtn");

            nobindhaveGo = FindChild("resolveBg/bg/nobindBg/havebtn");
            nobindhaveBtn = FindChild<Button>("resolveBg/bg/nobindBg/havebtn");
            noresbindNumTxt = FindChild<Text>("resolveBg/bg/nobindBg/havebtn/numtxt");

            nobindclickGo = FindChild("resolveBg/bg/nobindBg/clickbg");
            nobindclickresolveNum = FindChild<Text>("resolveBg/bg/nobindBg/clickbg/Text");
            nobindclickhaveNum = FindChild<Text>("resolveBg/bg/nobindBg/clickbg/numtxt");
            nobindclickAddBtn = FindChild<Button>("resolveBg/bg/nobindBg/clickbg/addBtn");
            nobindclickDownBtn = FindChild<Button>("resolveBg/bg/nobindBg/clickbg/downBtn");

            resolveSureBtn = FindChild<Button>("resolveBg/bg/sureBtn");
            resolveCancelBtn = FindChild<Button>("resolveBg/bg/cancelBtn");
            resolversureTxt = FindChild<Text>("resolveBg/bg/sureBtn/num");

            bindHaveGoCanvas = FindChild<CanvasGroup>("resolveBg/bg/bindBg/havebtn");
            bindClickGoCanvas = FindChild<CanvasGroup>("resolveBg/bg/bindBg/clickbg");
            nobindHaveGoCanvas = FindChild<CanvasGroup>("resolveBg/bg/nobindBg/havebtn");
            nobindClickGoCanvas = FindChild<CanvasGroup>("resolveBg/bg/nobindBg/clickbg");

            //镀闪
            flashBgGo = FindChild("flashBg");
            flashItemCanvas = FindChild<CanvasGroup>("flashBg/bg/flashItemBg");
            flashChipCanvas = FindChild<CanvasGroup>("flashBg/bg/flashChipBg");

            imgIcon = FindChild<Image>("flashBg/bg/Image/tran_img_coin");
            imgIconKuang = FindChild<Image>("flashBg/bg/Image/tran_img_kuang");
            haveflashNum = FindChild<Text>("flashBg/bg/Image/haveNum");

            flashItemhaveGo = FindChild("flashBg/bg/flashItemBg/havebtn");
            flashItemhaveBtn = FindChild<Button>("flashBg/bg/flashItemBg/havebtn");
            flashItemhaveImg = FindChild<Image>("flashBg/bg/flashItemBg/havebtn/Image");
            flashItemhavetitle = FindChild<Text>("flashBg/bg/flashItemBg/havebtn/Text");
            flashItemhaveNum = FindChild<Text>("flashBg/bg/flashItemBg/havebtn/numtxt");

            flashItemClickGo = FindChild("flashBg/bg/flashItemBg/clickbg");
            flashItemClickImg = FindChild<Image>("flashBg/bg/flashItemBg/clickbg/Image");
            flashItmeClickNum = FindChild<Text>("flashBg/bg/flashItemBg/clickbg/Text");
            flashItemAddBtn = FindChild<Button>("flashBg/bg/flashItemBg/clickbg/addBtn");
            flashItemDownBtn = FindChild<Button>("flashBg/bg/flashItemBg/clickbg/downBtn");

            flashChiphaveGo = FindChild("flashBg/bg/flashChipBg/havebtn");
            flashChiphaveBtn = FindChild<Button>("flashBg/bg/flashChipBg/havebtn");

            flashChipClickGo = FindChild("flashBg/bg/flashChipBg/clickbg");
            flashChipClickNum = FindChild<Text>("flashBg/bg/flashChipBg/clickbg/Text");
            flashChipAddBtn = FindChild<Button>("flashBg/bg/flashChipBg/clickbg/addBtn");
            flashChipDownBtn = FindChild<Button>("flashBg/bg/flashChipBg/clickbg/downBtn");

            flashUseImg = FindChild<Image>("flashBg/bg/flashimg");
            flashUseChipImg = FindChild<Image>("flashBg/bg/flashchipimg");
            flashUseTxt = FindChild<Text>("flashBg/bg/num");
            flashCancelBtn = FindChild<Button>("flashBg/bg/cancelBtn");
            flashSureBtn = FindChild<Button>("flashBg/bg/sureBtn");

            flashItemHaveCanvas = FindChild<CanvasGroup>("flashBg/bg/flashItemBg/havebtn");
            flashItemClickCanvas = FindChild<CanvasGroup>("flashBg/bg/flashItemBg/clickbg");
            flashChipHaveCanvas = FindChild<CanvasGroup>("flashBg/bg/flashChipBg/havebtn");
            flashChipClickCanvas = FindChild<CanvasGroup>("flashBg/bg/flashChipBg/clickbg");
            flashUseImgCanvas = FindChild<CanvasGroup>("flashBg/bg/flashimg");
            flashUseChipImgCanvas = FindChild<CanvasGroup>("flashBg/bg/flashchipimg");

            // Built last so that it wraps the NewCardItem child whose inner transforms were
            // fetched above.
            cardView = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
        }

        /// <summary>
        /// Wires every button. The stepper listeners edit resolveNum or willflashNum together with
        /// their labels, and the confirm listeners hand the choice to the Send methods.
        /// </summary>
        public void ElementInit()
        {
            closeBtn.onClick.AddListener(delegate
            {
                CloseDetailView();
            });

            panelBtn.onClick.AddListener(delegate
            {
                CloseDetailView();
            });
            //卡牌镀闪
            flashBtn.onClick.AddListener(delegate
            {
                InitFlashData();
            });
            //卡牌合成
            composeBtn.onClick.AddListener(delegate
            {
                // chipMoney is stored as a string and parsed on every check. If it holds less than
                // the synthesis cost for this rarity, only a warning popup is shown.
                if (int.Parse(UserInfoModel.Instance.chipMoney) < GetDebris(2))
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "粉尘不足以合成卡牌", null, null, "合成卡牌", 1, false);
                }
                else
                {
                    // Owning the limit or more bound copies asks for confirmation, with
                    // SendComposeCardNum handed to the popup instead of being called here. Before
                    // the counts load, bindNum is -1, so the request goes out directly.
                    if (bindNum >= cardPro.NumLimit)
                    {
                        PublicMethodUtils.Instance.SetPopupWindows(2, "您拥有的" + cardPro.Name + "（绑定）已到达构筑上限 是否继续合成", null, SendComposeCardNum, "合成卡牌", 1, false);
                    }
                    else
                    {
                        SendComposeCardNum();
                    }
                }
            });
            //卡牌分解
            resolveBtn.onClick.AddListener(delegate
            {
                InitResolveData();
            });
            // Flips ShowEff and re-runs the fade, so each press alternates between showing and
            // hiding the card overlays.
            effBtn.onClick.AddListener(delegate
            {
                ShowEff = !ShowEff;
                SetCardShowEff();
            });
            #region 卡牌分解
            // Picking the bound column when it is already picked does nothing, so the quantity is
            // not reset.
            bindhaveBtn.onClick.AddListener(delegate
            {
                if (resolveType == 0)
                {
                    return;
                }

                resolveType = 0;
                SetResolveChoiceAni();
                if (bindNum > 0)
                {
                    resolveNum = 1;
                    bindclickresolveNum.text = "分解1张";
                    // The first copy is priced by whether the bound count exceeds the limit. For
                    // example, with NumLimit 3 and bindNum 5 it costs GetDebris(4), but with
                    // bindNum 3 it costs GetDebris(3).
                    if (cardPro.NumLimit < bindNum)
                    {
                        resolversureTxt.text = "+" + GetDebris(4);
                    }
                    else
                    {
                        resolversureTxt.text = "+" + GetDebris(3);
                    }
                }
                else
                {
                    resolveNum = 0;
                    resolversureTxt.text = "0";
                    bindclickresolveNum.text = "分解0张";
                }
            });
            bindclickAddBtn.onClick.AddListener(delegate
            {
                if (clickResolve)
                {
                    return;
                }
                // Stops at bindNum, so the picked count never exceeds the copies the player owns.
                if (resolveNum < bindNum)
                {
                    // Prices the next copy from the copies left before it is taken. With NumLimit
                    // 3 and bindNum 5, the step from 1 to 2 checks 3 < 4 and adds GetDebris(4),
                    // and the step from 2 to 3 checks 3 < 3, which is false, so it adds
                    // GetDebris(3).
                    if (cardPro.NumLimit < bindNum - resolveNum)
                    {
                        // The label keeps a leading "+", which int.Parse accepts as a sign. The
                        // running total is therefore read back from the label text itself.
                        resolversureTxt.text = "+" + (int.Parse(resolversureTxt.text) + GetDebris(4));
                    }
                    else
                    {
                        resolversureTxt.text = "+" + (int.Parse(resolversureTxt.text) + GetDebris(3));
                    }
                    resolveNum++;
                    bindclickresolveNum.text = "分解" + resolveNum + "张";

                }
            });
            bindclickDownBtn.onClick.AddListener(delegate
            {
                if (clickResolve)
                {
                    return;
                }
                // The floor is 1. Going down to zero only happens by picking a column whose count
                // is 0.
                if (resolveNum > 1)
                {
                    resolveNum--;
                    bindclickresolveNum.text = "分解" + resolveNum + "张";

                    // Tested after the decrement, which mirrors the add step. Going from 3 back to
                    // 2 (with limit 3 and 5 owned) checks 3 < 3 and removes GetDebris(3), the same
                    // amount that was added for that copy.
                    if (cardPro.NumLimit < bindNum - resolveNum)
                    {
                        resolversureTxt.text = "+" + (int.Parse(resolversureTxt.text) - GetDebris(4));
                    }
                    else
                    {
                        resolversureTxt.text = "+" + (int.Parse(resolversureTxt.text) - GetDebris(3));
                    }
                }
            });

            // Unbound copies are priced at GetDebris(3) each, whatever the limit.
            nobindhaveBtn.onClick.AddListener(delegate
            {
                if (resolveType == 1)
                {
                    return;
                }

                resolveType = 1;
                // Passing 1 makes SetResolveChoiceAni open the unbound stepper and fold the bound
                // one back.
                SetResolveChoiceAni(1);
                if (nobindNum > 0)
                {
                    resolveNum = 1;
                    nobindclickresolveNum.text = "分解1张";
                    resolversureTxt.text = "+" + GetDebris(3);
                }
                else
                {
                    resolveNum = 0;
                    resolversureTxt.text = "0";
                    nobindclickresolveNum.text = "分解0张";
                }
            });
            nobindclickAddBtn.onClick.AddListener(delegate
            {
                if (clickResolve)
                {
                    return;
                }
                // Capped at the unbound count, like the bound column.
                if (resolveNum < nobindNum)
                {
                    resolveNum++;
                    nobindclickresolveNum.text = "分解" + resolveNum + "张";
                    resolversureTxt.text = "+" + (int.Parse(resolversureTxt.text) + GetDebris(3));
                }
            });
            nobindclickDownBtn.onClick.AddListener(delegate
            {
                if (clickResolve)
                {
                    return;
                }
                if (resolveNum > 1)
                {
                    resolveNum--;
                    nobindclickresolveNum.text = "分解" + resolveNum + "张";
                    resolversureTxt.text = "+" + (int.Parse(resolversureTxt.text) - GetDebris(3));
                }
            });

            // The first request is only the check message. Its reply decides whether the real
            // breakdown is sent at once or after a confirmation popup.
            resolveSureBtn.onClick.AddListener(delegate
            {
                if (clickResolve)
                {
                    return;
                }

                // Blocks empty sends, for example when the chosen column had 0 copies.
                if (resolveNum == 0)
                {
                    return;
                }

                clickResolve = true;
                SendUserBreakDownCardCheckMessage();
            });
            // Only the sub-dialog closes, and the selection fields stay as they are until
            // InitResolveData resets them on the next open.
            resolveCancelBtn.onClick.AddListener(delegate
            {
                clickResolve = false;
                CloseResolveAni();
            });
            resolveBgBtn.onClick.AddListener(delegate
            {
                clickResolve = false;
                CloseResolveAni();
            });
            #endregion
            #region 卡牌镀闪
            //镀闪
            flashItemhaveBtn.onClick.AddListener(delegate
            {
                if (flashType == 0)
                {
                    return;
                }

                flashType = 0;
                willflashNum = 1;
                flashItmeClickNum.text = "镀闪" + willflashNum + "张";
                flashUseTxt.text = "消耗道具：" + willflashNum;
                SetFlashChoiceAni(0);
            });
            flashItemAddBtn.onClick.AddListener(delegate
            {
                // Keeps flashed plus planned copies within the limit. With NumLimit 3 and flashNum
                // 1, going from 1 to 2 checks 1+1+1 = 3, which passes, while going from 2 to 3
                // checks 4 > 3 and stops.
                if (willflashNum + 1 + flashNum > cardPro.NumLimit)
                {
                    return;
                }

                // Cannot plan more flashes than there are plating items held.
                if (willflashNum == haveflashProp)
                {
                    return;
                }
                if (clickFlashCard)
                {
                    return;
                }

                willflashNum++;
                flashItmeClickNum.text = "镀闪" + willflashNum + "张";
                flashUseTxt.text = "消耗道具：" + willflashNum;
            });
            flashItemDownBtn.onClick.AddListener(delegate
            {
                // The quantity never goes below 1 once a route is chosen.
                if (willflashNum == 1)
                {
                    return;
                }
                if (clickFlashCard)
                {
                    return;
                }
                willflashNum--;
                flashItmeClickNum.text = "镀闪" + willflashNum + "张";
                flashUseTxt.text = "消耗道具：" + willflashNum;
            });

            // On the dust route the cost is willflashNum times GetDebris(1), for example 2 × the
            // per-copy cost after one press of add.
            flashChiphaveBtn.onClick.AddListener(delegate
            {
                if (flashType == 1)
                {
                    return;
                }

                flashType = 1;
                willflashNum = 1;
                flashChipClickNum.text = "镀闪" + willflashNum + "张";
                flashUseTxt.text = "消耗粉尘：" + willflashNum * GetDebris(1);
                SetFlashChoiceAni(1);
            });
            flashChipAddBtn.onClick.AddListener(delegate
            {
                if (willflashNum + 1 + flashNum > cardPro.NumLimit)
                {
                    return;
                }

                // Blocks a step the player could not pay for. With a per-copy cost of 100 and 250
                // dust, going from 2 to 3 checks 300 > 250 and stops.
                if ((willflashNum + 1) * GetDebris(1) > int.Parse(UserInfoModel.Instance.chipMoney))
                {
                    return;
                }
                if (clickFlashCard)
                {
                    return;
                }
                willflashNum++;
                flashChipClickNum.text = "镀闪" + willflashNum + "张";
                flashUseTxt.text = "消耗粉尘：" + willflashNum * GetDebris(1);
            });
            flashChipDownBtn.onClick.AddListener(delegate
            {
                if (willflashNum == 1)
                {
                    return;
                }
                if (clickFlashCard)
                {
                    return;
                }
                willflashNum--;
                flashChipClickNum.text = "镀闪" + willflashNum + "张";
                flashUseTxt.text = "消耗粉尘：" + willflashNum * GetDebris(1);
            });

            // Clears every flash field, so a later open starts from a clean state even if no reply
            // arrives.
            flashCancelBtn.onClick.AddListener(delegate
            {
                clickFlashCard = false;
                willflashNum = 0;
                flashType = -1;
                haveflashProp = 0;
                CloseFlashAni();
            });

            flashBgBtn.onClick.AddListener(delegate
            {
                clickFlashCard = false;
                willflashNum = 0;
                flashType = -1;
                haveflashProp = 0;
                CloseFlashAni();
            });

            // clickFlashCard is set before sending, so a second tap is ignored until a successful
            // reply or a cancel clears it.
            flashSureBtn.onClick.AddListener(delegate
            {
                if (clickFlashCard)
                {
                    return;
                }
                if (willflashNum == 0)
                {
                    return;
                }

                clickFlashCard = true;
                SendUserFlashCardMessage();
            });
            #endregion
        }
        #endregion

        #region 刷新数据
        /// <summary>
        /// Rebuilds the whole panel for one card. It resets the state, requests the counts, fills
        /// the price labels and the card view, appends promotion, effect and trait entries to the
        /// description list, and then adds the trait rows through SetCardXieDai.
        /// </summary>
        public void InitCardsData(CardProperty cardData, string iconName)
        {
            // While this is false, the reply handlers that check IsShow ignore replies.
            // UpdateNewCardDetail sets it back to true right after the rebuild.
            IsShow = false;
            InitData();

            //卡牌合成分解镀闪
            thisCar = GameStaticData.GetCardBase(cardData.Id, iconName);
            // The request uses thisCar.Id. Its reply handler reads cardPro, which is assigned on
            // the next line.
            SendCardNum();
            cardPro = cardData;
            this.iconName = iconName;

            // Shows the per-copy cost for flashing and synthesis and the per-copy gain for
            // breakdown.
            flashchipTxt.text = "-" + GetDebris(1);
            composechipTxt.text = "-" + GetDebris(2);
            resolvechipTxt.text = "+" + GetDebris(3);
            limitNumTxt.text = cardPro.NumLimit.ToString();
            chipMoneyTxt.text = UserInfoModel.Instance.chipMoney;

            // Cards with this Cversion value get synthesis and breakdown disabled and dimmed. The
            // synthesis reply also checks this value before re-enabling breakdown.
            if (thisCar.Cversion == "0.0.0.1")
            {
                composeBtn.enabled = false;
                resolveBtn.enabled = false;
                composeCan.alpha = 0.5f;
                resolveCan.alpha = 0.5f;
            }
            else
            {
                composeBtn.enabled = true;
                resolveBtn.enabled = true;
                composeCan.alpha = 1f;
                resolveCan.alpha = 1f;
            }

            cardView.SetCardBaseData(cardData, iconName);
            SetCardShowEff();

            // The promotion entry is instantiated first, so it appears above the effect entries.
            // It uses the child-1 icon and hides the child-2 trait icon.
            if (!string.IsNullOrEmpty(cardData.PromotionRequire))
            {
                GameObject go = Instantiate(effItem, explainContent.transform);
                go.SetActive(true);
                go.transform.localScale = Vector3.one;
                // Child 1 is the icon holder and its child 0 is the icon. The holder is activated
                // here because other entry kinds hide it.
                Image headIcon = go.transform.GetChild(1).GetChild(0).GetComponent<Image>();
                headIcon.transform.parent.gameObject.SetActive(true);
                headIcon.sprite = ResMgr.Ins.Load<Sprite>("newcard/efficon.ab", "btn_cardeff_jinsheng.png");
                go.transform.GetChild(2).gameObject.SetActive(false);
                go.transform.GetChild(4).GetComponent<Text>().text = CardDataTool.GetLevelProm(cardPro.PromotionClass);
                go.transform.GetChild(5).GetComponent<Text>().text = GetPromotionData();
            }
            // EffectId is a comma-separated list of effect ids. Ids that GetCardPropEff cannot
            // resolve are skipped without adding an entry.
            if (!string.IsNullOrEmpty(cardData.EffectId))
            {
                string[] strArr1 = cardData.EffectId.Split(',');
                foreach (string eff in strArr1)
                {
                    CardPropertyEffect effData = GameStaticData.GetCardPropEff(int.Parse(eff));
                    if (effData != null)
                    {
                        string[] strArr = effData.EffectFeature.Split('|');
                        // Only the first "|"-separated part of EffectFeature chooses the icon,
                        // through the code GetEffName returns for it.
                        string starEN = CardDataTool.GetEffName(strArr[0]);

                        GameObject go = Instantiate(effItem, explainContent.transform);
                        go.SetActive(true);
                        go.transform.localScale = Vector3.one;
                        Image headIcon = go.transform.GetChild(1).GetChild(0).GetComponent<Image>();
                        headIcon.transform.parent.gameObject.SetActive(true);
                        // Codes 13 to 17 share one icon, and 8, 9 and 7 each have their own. Codes
                        // 10, 12 and 25 hide the icon holder, and any other code keeps whatever
                        // sprite the template carries.
                        if (starEN == "13" || starEN == "14" || starEN == "15" || starEN == "16" || starEN == "17")
                        {
                            headIcon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "qidong.png");
                        }
                        else if (starEN == "8")
                        {
                            headIcon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chixu.png");
                        }
                        else if (starEN == "9")
                        {
                            headIcon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "chufa.png");
                        }
                        else if (starEN == "7")
                        {
                            headIcon.sprite = ResMgr.Ins.Load<Sprite>("card/efficon.ab", "guanghuan.png");
                        }
                        else if (starEN == "10")
                        {
                            headIcon.transform.parent.gameObject.SetActive(false);
                        }
                        else if (starEN == "12" || starEN == "25")
                        {
                            headIcon.transform.parent.gameObject.SetActive(false);
                        }
                        go.transform.GetChild(2).gameObject.SetActive(false);
                        Text effText = go.transform.GetChild(4).GetComponent<Text>();
                        go.transform.GetChild(5).GetComponent<Text>().text = effData.Effect;
                        string tipsStr = "";
                        // The title is built from every feature part, each followed by two spaces.
                        // For example, "a|b" becomes "a  b  ".
                        for (int i = 0; i < strArr.Length; i++)
                        {
                            tipsStr += (strArr[i] + "  ");
                        }
                        effText.text = tipsStr;
                    }
                }
            }
            SetCardXieDai();
        }

        /// <summary>
        /// Adds the trait rows to the description list. These cover the unit type from Type1/Type2,
        /// the faction from Forces, Armor, Sundry, and the listed Trait ids. Every row uses the
        /// child-2 icon with child 1 hidden, and its text comes from cardTraitExpDic.
        /// </summary>
        public void SetCardXieDai()
        {
            if (cardPro.Type1.Equals("1"))//随从
            {
                GameObject go = Instantiate(effItem, explainContent.transform);
                go.SetActive(true);
                go.transform.localScale = Vector3.one;
                go.transform.GetChild(1).gameObject.SetActive(false);
                Image headIcon = go.transform.GetChild(2).GetComponent<Image>();
                headIcon.gameObject.SetActive(true);
                // For Type2 "1" or "2" the first row shows trait 13. Type2 "1" also gets a trait
                // 16 row, which is instantiated after the first one and so appears below it.
                if (cardPro.Type2.Equals("1") || cardPro.Type2.Equals("2"))//部队 战术部队
                {
                    headIcon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_01.png");
                    if (cardPro.Type2.Equals("1"))
                    {
                        GameObject go1 = Instantiate(effItem, explainContent.transform);
                        go1.SetActive(true);
                        go1.transform.localScale = Vector3.one;
                        go1.transform.GetChild(1).gameObject.SetActive(false);
                        Image headIcon1 = go1.transform.GetChild(2).GetComponent<Image>();
                        headIcon1.gameObject.SetActive(true);
                        headIcon1.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_01.png");
                        go1.transform.GetChild(4).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[16].title;
                        go1.transform.GetChild(5).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[16].content;
                    }


                    go.transform.GetChild(4).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[13].title;
                    go.transform.GetChild(5).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[13].content;
                }
                else//单体
                {
                    headIcon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_02.png");
                    go.transform.GetChild(4).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[14].title;
                    go.transform.GetChild(5).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[14].content;
                }
            }
            else if (cardPro.Type1.Equals("2")) //英雄
            {
                GameObject go = Instantiate(effItem, explainContent.transform);
                go.SetActive(true);
                go.transform.localScale = Vector3.one;
                go.transform.GetChild(1).gameObject.SetActive(false);
                Image headIcon = go.transform.GetChild(2).GetComponent<Image>();
                headIcon.gameObject.SetActive(true);
                headIcon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop01_03.png");
                go.transform.GetChild(4).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[15].title;
                go.transform.GetChild(5).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[15].content;
            }

            // A faction row is added only for Forces above 0. A second icon nested in the trait
            // icon shows the faction number.
            if (cardPro.Forces > 0) //阵营
            {
                GameObject go = Instantiate(effItem, explainContent.transform);
                go.SetActive(true);
                go.transform.localScale = Vector3.one;
                go.transform.GetChild(1).gameObject.SetActive(false);
                Image headIcon = go.transform.GetChild(2).GetComponent<Image>();
                Image icon2 = headIcon.transform.GetChild(0).GetComponent<Image>();
                headIcon.gameObject.SetActive(true);
                icon2.gameObject.SetActive(true);
                headIcon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop04_01.png");
                // For example, Forces 3 loads "img_cardrightpropnum03.png". A two-digit value
                // would produce "img_cardrightpropnum010.png".
                string iconStr = "img_cardrightpropnum0" + cardPro.Forces + ".png";
                icon2.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", iconStr);
                go.transform.GetChild(4).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[17].title;
                go.transform.GetChild(5).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[17].content;
            }

            // Armor is a numeric string. It adds the trait 18 row only when non-empty and above 0.
            if (!string.IsNullOrEmpty(cardPro.Armor))
            {
                if (int.Parse(cardPro.Armor) > 0) //护甲
                {
                    GameObject go = Instantiate(effItem, explainContent.transform);
                    go.SetActive(true);
                    go.transform.localScale = Vector3.one;
                    go.transform.GetChild(1).gameObject.SetActive(false);
                    Image headIcon = go.transform.GetChild(2).GetComponent<Image>();
                    headIcon.gameObject.SetActive(true);
                    headIcon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_03.png");
                    go.transform.GetChild(4).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[18].title;
                    go.transform.GetChild(5).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[18].content;
                }
            }

            // Same rule as Armor, but for Sundry with trait 19.
            if (!string.IsNullOrEmpty(cardPro.Sundry))
            {
                if (int.Parse(cardPro.Sundry) > 0) //零碎
                {
                    GameObject go = Instantiate(effItem, explainContent.transform);
                    go.SetActive(true);
                    go.transform.localScale = Vector3.one;
                    go.transform.GetChild(1).gameObject.SetActive(false);
                    Image headIcon = go.transform.GetChild(2).GetComponent<Image>();
                    headIcon.gameObject.SetActive(true);
                    headIcon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", "img_cardrightprop02_04.png");
                    go.transform.GetChild(4).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[19].title;
                    go.transform.GetChild(5).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[19].content;
                }
            }

            // Trait is a "|"-separated list of trait ids. Each id picks both the icon file and the
            // cardTraitExpDic entry.
            if (!string.IsNullOrEmpty(cardPro.Trait)) // 特征
            {
                string[] strArr1 = cardPro.Trait.Split('|');
                string[] strArr2 = cardPro.TraitNum.Split('|');
                for (int i = 0; i < strArr1.Length; i++)
                {
                    // Trait id 11 never gets a row.
                    if (int.Parse(strArr1[i]) != 11)
                    {
                        GameObject go = Instantiate(effItem, explainContent.transform);
                        go.SetActive(true);
                        go.transform.localScale = Vector3.one;
                        go.transform.GetChild(1).gameObject.SetActive(false);
                        Image headIcon = go.transform.GetChild(2).GetComponent<Image>();
                        headIcon.gameObject.SetActive(true);
                        // For example, trait id 4 loads "img_cardrightprop03_4.png" and reads
                        // cardTraitExpDic[4].
                        string iconStr = "img_cardrightprop03_" + strArr1[i] + ".png";
                        Image iconImg = go.GetComponent<Image>();
                        headIcon.sprite = ResMgr.Ins.Load<Sprite>("newcard/trait.ab", iconStr);
                        go.transform.GetChild(4).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[int.Parse(strArr1[i])].title;
                        go.transform.GetChild(5).GetComponent<Text>().text = GameStaticData.cardTraitExpDic[int.Parse(strArr1[i])].content;
                    }
                }
            }
        }

        /// <summary>
        /// Turns PromotionRequire into the promotion text. Format 1, "1:3-A|B", gives a level of 3
        /// and the aliases A and B. Format 2, "2:C", gives the single alias C. Any other leading
        /// number returns an empty string.
        /// </summary>
        public string GetPromotionData()
        {
            string strData = "";
            string[] strArrData = cardPro.PromotionRequire.Split(':');
            // The part before ":" selects the format, and a non-numeric part throws.
            int PromotionType = int.Parse(strArrData[0]);
            int lv = 0;
            List<string> Alias = new List<string>();
            if (PromotionType == 1)
            {
                string[] strArrData1 = strArrData[1].Split('-');
                string[] strArrData2 = strArrData1[1].Split('|');
                lv = int.Parse(strArrData1[0]);
                Alias = new List<string>(strArrData2);
            }

            if (PromotionType == 2)
            {
                Alias = new List<string>();
                Alias.Add(strArrData[1]);
            }

            // The level text is only used by format 1. Format 2 passes level 0 but never uses the
            // result.
            string levelStr = CardDataTool.GetLevelProm(lv);
            if (PromotionType== 1)
            {
                // For format 1 with aliases A and B, the aliases come out as "<A>或<B>" between the
                // fixed prefix and suffix.
                strData = "由任意" + levelStr + "的特征为<";
                for (int i = 0; i < Alias.Count; i++)
                {
                    if (i > 0)
                    {
                        strData += ">或<";
                    }
                    strData += Alias[i];
                }
                strData += ">晋升";
            }

            if (PromotionType == 2)
            {
                // For format 2 the single alias sits between the fixed prefix and suffix, with no
                // angle brackets.
                strData = "由";
                for (int i = 0; i < Alias.Count; i++)
                {
                    if (i > 0)
                    {
                        strData += "或";
                    }
                    strData += Alias[i];
                }
                strData += "晋升";
            }

            return strData;
        }

        #endregion


        #region 卡牌镀闪

        /// <summary>
        /// Prepares and opens the flash dialog. It stops early with a popup when the card is
        /// already at its flash limit or dust cannot pay for one copy, and otherwise preselects the
        /// item route if items are held, or the dust route if not.
        /// </summary>
        public void InitFlashData()
        {
            if (quenceFlashAni != null)
            {
                quenceFlashAni.Kill(false);
            }

            // Cards already at or above the limit never open the dialog.
            if (flashNum >= cardPro.NumLimit)
            {
                flashBgGo.SetActive(false);
                PublicMethodUtils.Instance.SetPopupWindows(1, "闪卡膜已经达到合成上限", null, null, "卡牌镀闪", 4, false);
                return;
            }
            // Rebuilds UserPropDic from the cached prop list so the held-item count is current.
            GetProps();

            clickFlashCard = false;
            willflashNum = 0;
            flashType = -1;
            haveflashProp = 0;

            // Every fade canvas starts fully visible, and the chosen branch below hides the
            // canvases of its unchosen states.
            flashItemHaveCanvas.alpha = 1;
            flashItemClickCanvas.alpha = 1;
            flashChipHaveCanvas.alpha = 1;
            flashChipClickCanvas.alpha = 1;
            flashUseImgCanvas.alpha = 1;
            flashUseChipImgCanvas.alpha = 1;

            flashItemhaveGo.SetActive(true);
            flashItemClickGo.SetActive(false);
            flashChiphaveGo.SetActive(true);
            flashChipClickGo.SetActive(false);

            flashItemhaveBtn.enabled = true;
            flashItemCanvas.alpha = 1;
            flashChipCanvas.alpha = 1;
            flashChiphaveBtn.enabled = true;

            // The dialog shows the card's icon and the frame for its box id, with any flash
            // overlay added by SetCardFlash.
            imgIcon.sprite = CardDataTool.GetCardIcon<Sprite>(thisCar.Cversion, iconName, 0);
            imgIconKuang.sprite = ResMgr.Ins.Load<Sprite>("card/kuang.ab", CardDataTool.GetCardBoxID(thisCar) + ".png");

            SetCardFlash();
            haveflashNum.text = flashNum.ToString() + "/" + cardPro.NumLimit;

            // The 原石 rarity has no plating item, so only the dust check applies here. The other
            // four rarities each map to their own item id (1011 to 1014) and icons.
            if (cardPro.ReraDegree == "原石")
            {
                if (GetDebris(1) > int.Parse(UserInfoModel.Instance.chipMoney))
                {
                    flashBgGo.SetActive(false);
                    PublicMethodUtils.Instance.SetPopupWindows(1, "粉尘数量不足以镀闪此卡牌", null, null, "卡牌镀闪", 4, false);
                    return;
                }
            }
            else if (cardPro.ReraDegree == "黄铜")
            {
                flashItemhaveImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1011.png");
                flashItemClickImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1011.png");
                flashUseImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/carddetailsnew.ab", "tongitembg.png");
                // haveflashProp stays 0 when the player holds none of that item.
                if (UserPropDic.ContainsKey(1011))
                {
                    haveflashProp = UserPropDic[1011];
                }
            }
            else if (cardPro.ReraDegree == "铸银")
            {
                flashItemhaveImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1012.png");
                flashItemClickImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1012.png");
                flashUseImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/carddetailsnew.ab", "yinitembg.png");


                if (UserPropDic.ContainsKey(1012))
                {
                    haveflashProp = UserPropDic[1012];
                }
            }
            else if (cardPro.ReraDegree == "黄金")
            {
                flashItemhaveImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1013.png");
                flashItemClickImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1013.png");
                flashUseImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/carddetailsnew.ab", "jinitembg.png");

                if (UserPropDic.ContainsKey(1013))
                {
                    haveflashProp = UserPropDic[1013];
                }
            }
            else if (cardPro.ReraDegree == "宝钻")
            {
                flashItemhaveImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1014.png");
                flashItemClickImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", "1014.png");
                flashUseImg.sprite = ResMgr.Ins.Load<Sprite>("ui_art/carddetailsnew.ab", "zuanitembg.png");

                if (UserPropDic.ContainsKey(1014))
                {
                    haveflashProp = UserPropDic[1014];
                }
            }

            // Holding items opens the dialog on the item route with 1 copy picked. The dust route
            // stays selectable only if one copy is affordable.
            if (haveflashProp > 0)
            {
                if (GetDebris(1) > int.Parse(UserInfoModel.Instance.chipMoney))
                {
                    flashChiphaveBtn.enabled = false;
                    flashChipCanvas.alpha = 0.5f;
                }
                flashItemhavetitle.text = "使用镀闪道具";
                flashItemhaveNum.text = "拥有" + haveflashProp + "张";
                flashItemhaveBtn.enabled = true;
                flashItemhaveGo.SetActive(false);
                flashItemClickGo.SetActive(true);
                flashItmeClickNum.text = "镀闪1张";
                willflashNum = 1;
                flashType = 0;
                flashUseImg.gameObject.SetActive(true);
                flashUseChipImg.gameObject.SetActive(false);
                flashUseTxt.text = "消耗道具：" + willflashNum;

                flashItemHaveCanvas.alpha = 0;
                flashUseChipImgCanvas.alpha = 0;
            }
            else
            {
                // Without items, a card the player cannot pay one copy of in dust closes the
                // dialog with a popup.
                if (GetDebris(1) > int.Parse(UserInfoModel.Instance.chipMoney))
                {
                    flashBgGo.SetActive(false);
                    PublicMethodUtils.Instance.SetPopupWindows(1, "粉尘数量不足以镀闪此卡牌", null, null, "卡牌镀闪", 4, false);
                    return;
                }

                // 原石 cards show a "no item" title, and other rarities show "not owned". Either way
                // the item column is disabled and dimmed.
                if (cardPro.ReraDegree == "原石")
                {
                    flashItemhavetitle.text = "无镀闪道具";
                    flashItemhaveNum.text = "";
                }
                else
                {
                    flashItemhavetitle.text = "使用镀闪道具";
                    flashItemhaveNum.text = "未拥有";
                }


                flashItemhaveBtn.enabled = false;
                flashItemCanvas.alpha = 0.5f;

                // Preselects the dust route with one copy at GetDebris(1) dust.
                flashChiphaveGo.SetActive(false);
                flashChipClickGo.SetActive(true);
                flashChipClickNum.text = "镀闪1张";
                willflashNum = 1;
                flashType = 1;
                flashUseImg.gameObject.SetActive(false);
                flashUseChipImg.gameObject.SetActive(true);
                flashUseTxt.text = "消耗粉尘：" + GetDebris(1);

                flashChipHaveCanvas.alpha = 0;
                flashUseImgCanvas.alpha = 0;
            }

            // The dialog fades in only after every check above has passed, since each failure
            // returns before this call.
            OpenFlashAni();

        }

        /// <summary>
        /// Replaces the flash look on imgIcon. It removes the previous overlay and material first,
        /// then adds a prefab overlay for type "1", a material for type "2", or nothing for any
        /// other value.
        /// </summary>
        public void SetCardFlash()
        {
            if(flashGo!=null)
            {
                Destroy(flashGo);
            }
            imgIcon.material = null;
            if (thisCar.Flashplatingtype == "1")
            {
                GameObject go = ResMgr.Ins.Load<GameObject>("flashcard.ab", thisCar.Flashplatingicon);
                flashGo = Instantiate(go);
                // Assigning parent keeps the world position, so the local position and scale are
                // copied from the prefab afterwards to place the overlay the way the prefab
                // defines it.
                flashGo.transform.parent = imgIcon.transform;
                flashGo.transform.localPosition = go.transform.localPosition;
                flashGo.transform.localScale =go.transform.localScale;
            }
            else if (thisCar.Flashplatingtype == "2")
            {
                imgIcon.material = ResMgr.Ins.Load<Material>("ui_art/resolvecard/flashcardeffect.ab", "GreatCard.mat");
            }
        }

        /// <summary>
        /// Cross-fades from one flash route to the other. Both sides are activated first so that
        /// the fades are visible, and the side that faded out is deactivated in the appended
        /// callback after 0.3 s.
        /// </summary>
        public void SetFlashChoiceAni(int clickType = 0)
        {
            if (quenceFlashAni != null)
            {
                quenceFlashAni.Kill(false);
            }
            quenceFlashAni = DOTween.Sequence();
            if (clickType == 0)
            {
                flashItemClickGo.SetActive(true);
                flashChiphaveGo.SetActive(true);
                flashUseImg.gameObject.SetActive(true);
                // Join starts every tween at time 0, so the 0.2 s icon fades finish before the 0.3
                // s stepper fades. The callback runs at 0.3 s.
                quenceFlashAni.Join(flashItemHaveCanvas.DOFade(0, 0.3f)).Join(flashItemClickCanvas.DOFade(1, 0.3f))
                    .Join(flashChipHaveCanvas.DOFade(1, 0.3f)).Join(flashChipClickCanvas.DOFade(0, 0.3f))
                    .Join(flashUseImgCanvas.DOFade(1, 0.2f)).Join(flashUseChipImgCanvas.DOFade(0, 0.2f))
                    .AppendCallback(() =>
                 {
                     flashItemhaveGo.SetActive(false);
                     flashChipClickGo.SetActive(false);
                     flashUseChipImg.gameObject.SetActive(false);
                 });

            }
            else
            {
                flashItemhaveGo.SetActive(true);
                flashChipClickGo.SetActive(true);
                flashUseChipImg.gameObject.SetActive(true);
                quenceFlashAni.Join(flashItemHaveCanvas.DOFade(1, 0.3f)).Join(flashItemClickCanvas.DOFade(0, 0.3f))
                    .Join(flashChipHaveCanvas.DOFade(0, 0.3f)).Join(flashChipClickCanvas.DOFade(1, 0.3f))
                    .Join(flashUseImgCanvas.DOFade(0, 0.2f)).Join(flashUseChipImgCanvas.DOFade(1, 0.2f))
                    .AppendCallback(() =>
                    {
                        flashItemClickGo.SetActive(false);
                        flashChiphaveGo.SetActive(false);
                        flashUseImg.gameObject.SetActive(false);

                    });
            }
            quenceFlashAni.Play();

        }

        /// <summary>
        /// Shows or hides the card's UI and effect layers. Hiding fades to 0 and then deactivates,
        /// while showing activates first and then fades in, so each fade stays visible.
        /// </summary>
        public void SetCardShowEff()
        {
            if (quenceCardShowAni != null)
            {
                quenceCardShowAni.Kill(false);
            }
            quenceCardShowAni = DOTween.Sequence();
            if (ShowEff)
            {
                quenceCardShowAni.Join(cardUiGoCanvas.DOFade(0, 0.3f)).Join(cardEffGoCanvas.DOFade(0, 0.3f))
                    .AppendCallback(() =>
                    {
                        cardUIGo.SetActive(!ShowEff);
                        cardEffGo.SetActive(!ShowEff);
                    });
            }
            else
            {
                cardUIGo.SetActive(!ShowEff);
                cardEffGo.SetActive(!ShowEff);
                quenceCardShowAni.Join(cardUiGoCanvas.DOFade(1, 0.3f)).Join(cardEffGoCanvas.DOFade(1, 0.3f));
            }
            quenceCardShowAni.Play();
        }

        #endregion

        #region 卡牌分解

        /// <summary>
        /// Opens the breakdown dialog with nothing picked. Both columns show their counts, an empty
        /// column is disabled, and choosing a column fills the reward label.
        /// </summary>
        public void InitResolveData()
        {
            if (quenceResolveAni != null)
            {
                quenceResolveAni.Kill(false);
            }

            // This also catches counts that are still -1 before the count reply, so the dialog
            // only opens once the player is known to own a copy.
            if (bindNum <= 0 && nobindNum <= 0)
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, "您没有该卡牌", null, null, "分解卡牌", 1, false);
                return;
            }

            bindHaveGoCanvas.alpha = 1;
            bindClickGoCanvas.alpha = 0;
            nobindHaveGoCanvas.alpha = 1;
            nobindClickGoCanvas.alpha = 0;
            bindhaveGo.SetActive(true);
            bindclickGo.SetActive(false);
            nobindhaveGo.SetActive(true);
            nobindclickGo.SetActive(false);
            clickResolve = false;
            resbindNumTxt.text = "拥有" + bindNum + "张";
            bindclickhaveNum.text = "拥有" + bindNum + "张";
            noresbindNumTxt.text = "拥有" + nobindNum + "张";
            nobindclickhaveNum.text = "拥有" + nobindNum + "张";
            if (bindNum == 0)
            {
                bindhaveBtn.enabled = false;
                bindbgCanvas.alpha = 0.5f;
            }
            else
            {
                bindhaveBtn.enabled = true;
                bindbgCanvas.alpha = 1;
            }

            if (nobindNum == 0)
            {
                nobindhaveBtn.enabled = false;
                nobindbgCanvas.alpha = 0.5f;
            }
            else
            {
                nobindhaveBtn.enabled = true;
                nobindbgCanvas.alpha = 1;
            }

            // The label is left empty until a column is chosen, and the stepper listeners parse it
            // only after that choice has set it to a number.
            resolversureTxt.text = "";
            resolveType = -1;
            resolveNum = 0;
            OpenResolveAni();
        }

        /// <summary>
        /// Works like SetFlashChoiceAni for the two breakdown columns. The chosen column's stepper
        /// fades in, the other column returns to its count view, and the hidden objects are
        /// deactivated after 0.3 s.
        /// </summary>
        public void SetResolveChoiceAni(int clickType = 0)
        {
            if (quenceResolveAni != null)
            {
                quenceResolveAni.Kill(false);
            }
            quenceResolveAni = DOTween.Sequence();
            if (clickType == 0)
            {
                bindclickGo.SetActive(true);
                nobindhaveGo.SetActive(true);
                quenceResolveAni.Join(bindHaveGoCanvas.DOFade(0, 0.3f)).Join(bindClickGoCanvas.DOFade(1, 0.3f))
                    .Join(nobindHaveGoCanvas.DOFade(1, 0.3f)).Join(nobindClickGoCanvas.DOFade(0, 0.3f))
                    .AppendCallback(() =>
                    {
                        bindhaveGo.SetActive(false);
                        nobindclickGo.SetActive(false);

                    });
            }
            else
            {
                bindhaveGo.SetActive(true);
                nobindclickGo.SetActive(true);
                quenceResolveAni.Join(bindHaveGoCanvas.DOFade(1, 0.3f)).Join(bindClickGoCanvas.DOFade(0, 0.3f))
                    .Join(nobindHaveGoCanvas.DOFade(0, 0.3f)).Join(nobindClickGoCanvas.DOFade(1, 0.3f))
                    .AppendCallback(() =>
                    {
                        bindclickGo.SetActive(false);
                        nobindhaveGo.SetActive(false);

                    });
            }
            quenceResolveAni.Play();
        }
        #endregion

        /// <summary>
        /// Returns every field to its unloaded state, closes both sub-dialogs, stops every stored
        /// sequence and clears the previous card's description entries and flash overlay.
        /// InitCardsData calls it first for this reason.
        /// </summary>
        public void InitData()
        {
            ClearQuence();
            resolveBg.SetActive(false);
            flashBgGo.SetActive(false);

            ShowEff = false;

            allnum = -1;
            bindNum = -1;
            nobindNum = -1;
            flashNum = -1;


            clickResolve = false;

            resolveType = -1;
            resolveNum = 0;

            //镀闪数据
            clickFlashCard = false;

            willflashNum = 0;
            flashType = -1;
            haveflashProp = 0;

            flashBtn.enabled = true;
            flashCan.alpha = 1;

            ClearRightGo();
            if(flashGo!=null)
            {
                Destroy(flashGo);
            }
            istrust = false;
        }

        /// <summary>
        /// Only the stored sequences are killed. The dialog open and close tweens in OpenResolveAni
        /// and the others are not stored, so they run to the end.
        /// </summary>
        public void ClearQuence()
        {
            if (quenceupdateAni != null)
            {
                quenceupdateAni.Kill(false);
            }
            if(quenceShowAni!=null)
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
            if (quenceFlashAni != null)
            {
                quenceFlashAni.Kill(false);
            }
            if (quenceResolveAni != null)
            {
                quenceResolveAni.Kill(false);
            }
        }

        #region 当前界面刷新
        /// <summary>
        /// Used as the dismiss callback of breakdown popups, so that a new breakdown can be
        /// confirmed after an error.
        /// </summary>
        public void CloseResolveView()
        {
            clickResolve = false;
        }

        /// <summary>
        /// Called after a successful breakdown. It closes the dialog at once, without a fade, and
        /// reloads the counts.
        /// </summary>
        public void RefreshResolveView()
        {
            clickResolve = false;
            resolveBg.SetActive(false);
            RefreshCollectionCards();
        }

        /// <summary>
        /// Reloads the counts only while the collection view is showing. istrust makes that reply
        /// pass the new counts to turnAc.
        /// </summary>
        public void RefreshCollectionCards()
        {
            if (MainHallPanelController.Instance.collectionController != null)
            {
                if (MainHallPanelController.Instance.collectionController.IsShow)
                {
                    istrust = true;
                    SendCardNum();
                }
            }
        }
        #endregion
        #region 右侧界面数据
        /// <summary>
        /// Goes from the last child down to index 1, so the first child of explainContent survives
        /// every rebuild and only appended entries are destroyed.
        /// </summary>
        public void ClearRightGo()
        {
            for (int i = explainContent.transform.childCount - 1; i > 0; i--)
            {
                Destroy(explainContent.transform.GetChild(i).gameObject);
            }
        }

        #endregion
        #region 数据获取
        /// <summary>
        /// Looks up a dust amount in breakDownDic. typeNum 1, 2 and 3 read entries 0, 3 and 1, and
        /// any other typeNum reads entry 2. The field read is the one for the card's rarity.
        /// </summary>
        public int GetDebris(int typeNum)//1-镀闪 2-合成 3-分解得到 4-分解除0限
        {
            int num = 0;
            if (cardPro.ReraDegree == "原石")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Stone;
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Stone;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Stone;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Stone;
                }
            }
            else if (cardPro.ReraDegree == "黄铜")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Copper;
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Copper;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Copper;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Copper;
                }
            }
            else if (cardPro.ReraDegree == "铸银")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Silver;
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Silver;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Silver;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Silver;
                }
            }
            else if (cardPro.ReraDegree == "黄金")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Gold;
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Gold;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Gold;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Gold;
                }
            }
            else if (cardPro.ReraDegree == "宝钻")
            {
                if (typeNum == 1)
                {
                    num = GameStaticData.breakDownDic[0].Diamond;
                }
                else if (typeNum == 2)
                {
                    num = GameStaticData.breakDownDic[3].Diamond;
                }
                else if (typeNum == 3)
                {
                    num = GameStaticData.breakDownDic[1].Diamond;
                }
                else
                {
                    num = GameStaticData.breakDownDic[2].Diamond;
                }
            }
            // A rarity string that matches none of the five branches returns 0.
            return num;
        }

        /// <summary>
        /// Counts prop entries by ItemId, adding 1 for each entry in the list. Three entries with
        /// id 1011 give UserPropDic[1011] = 3. A missing or empty response leaves the dictionary
        /// empty.
        /// </summary>
        public void GetProps()
        {
            UserPropDic.Clear();
            if (LoginRegisterPanelControler.Instance.getUserPropResponse != null && LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count > 0)
            {
                for (int i = 0; i < LoginRegisterPanelControler.Instance.getUserPropResponse.List.Count; i++)
                {
                    PropVo data = LoginRegisterPanelControler.Instance.getUserPropResponse.List[i];
                    if (!UserPropDic.ContainsKey((int)data.ItemId))
                    {
                        UserPropDic.Add((int)data.ItemId, 1);
                    }
                    else
                    {
                        UserPropDic[(int)data.ItemId] += 1;
                    }
                }
            }
        }

        #endregion
        #region 发送消息
        /// <summary>
        /// Sends the flash request only when a route and a positive quantity are chosen. Otherwise
        /// it shows a popup.
        /// </summary>
        public void SendUserFlashCardMessage()
        {
            if (willflashNum > 0 && flashType > -1)
            {
                UserFlashingCardRequest req = new UserFlashingCardRequest();
                req.Cid = thisCar.Id;
                // The request's Type is the reverse of flashType: the item route (flashType 0)
                // sends 1 and the dust route (flashType 1) sends 0.
                if (flashType == 0)//道具
                {
                    req.Type = 1;
                }
                else//粉尘
                {
                    req.Type = 0;
                }
                req.Num = willflashNum;
                MainNetController.Ins.SendMessage("UserFlashingCardHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
            else
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, "你没有要镀闪的卡牌", null, null, "卡牌镀闪", 4, false);
            }
        }

        /// <summary>
        /// Sends the pre-breakdown check with one entry, made of the card id and resolveNum, placed
        /// in the bound or unbound list according to resolveType.
        /// </summary>
        public void SendUserBreakDownCardCheckMessage()
        {
            if (resolveNum > 0 && resolveType > -1)
            {
                UserBreakDownCardCheckRequest req = new UserBreakDownCardCheckRequest();
                CardBackPackVo item = new CardBackPackVo();
                item.Cid = thisCar.Id;
                item.Num = resolveNum;

                if (resolveType == 0)
                {
                    req.BindCardList.Add(item);
                }
                else { req.NotBindCardList.Add(item); }
                MainNetController.Ins.SendMessage("UserBreakDownCardCheckHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
            else
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, "你没有要分解的卡牌", null, null, "卡牌分解", 4, false);
            }
        }

        /// <summary>
        /// Builds the same single entry as the check, but targets the handler that performs the
        /// breakdown. It is reached from the check reply or from its confirmation popup.
        /// </summary>
        public void SendUserBreakDownCardMessage()
        {
            if (resolveNum > 0 && resolveType > -1)
            {
                UserBreakDownCardRequest req = new UserBreakDownCardRequest();
                CardBackPackVo item = new CardBackPackVo();
                item.Cid = thisCar.Id;
                item.Num = resolveNum;

                if (resolveType == 0)
                {
                    req.BindCardList.Add(item);
                }
                else { req.NotBindCardList.Add(item); }
                MainNetController.Ins.SendMessage("UserBreakDownCardHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            }
            else
            {
                PublicMethodUtils.Instance.SetPopupWindows(1, "你没有要分解的卡牌", null, null, "卡牌分解", 4, false);
            }
        }

        /// <summary>
        /// Asks the server to synthesize one copy of this card. The reply handler adds exactly one
        /// bound copy to the local counts.
        /// </summary>
        public void SendComposeCardNum()
        {
            UserSynthesisCardRequest req = new UserSynthesisCardRequest();
            req.Cid = thisCar.Id;
            req.Type = 0;
            MainNetController.Ins.SendMessage("UserSynthesisCardHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        /// <summary>
        /// Requests the bound, unbound and flashed counts for the current card. The reply handler
        /// writes them into the count fields and labels.
        /// </summary>
        public void SendCardNum()
        {
            GetUserCardNum req = new GetUserCardNum();
            req.Cid = thisCar.Id;
            MainNetController.Ins.SendMessage("GetUserCardNumHandler", req, req.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }
        #endregion
        #region 接收消息
        /// <summary>
        /// Registers the reply handlers. The check, breakdown and user-info handlers ignore replies
        /// while IsShow is false, and the count, synthesis and flash handlers have no such test.
        /// </summary>
        public void ReceiveMessage()
        {
            //通卡牌ID获取数量
            MainNetController.Ins.AddMessage("GetUserCardNumHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("玩家通过卡牌ID获取数量：GetUserCardNumHandler:  " + _msg);
                    byte[] data = _msg.MessageBody.ToByteArray();
                    MemoryStream _ms = new MemoryStream(data, 0, data.Length);
                    GetUserCardNumRes res = GetUserCardNumRes.Parser.ParseFrom(_ms);
                    Debug.Log("玩家通过卡牌ID获取数量：GetUserCardNumHandler:  " + JsonMapper.ToJson(res.ToString()));
                    // The total is bound plus unbound. Flashed copies are tracked on their own
                    // against NumLimit.
                    allnum = (int)res.BindNum + (int)res.NotBindNum;
                    bindNum = (int)res.BindNum;
                    nobindNum = (int)res.NotBindNum;
                    flashNum = (int)res.FlashNum;

                    allNumTxt.text = allnum.ToString();
                    bindNumTxt.text = bindNum.ToString();
                    nobindNumTxt.text = nobindNum.ToString();
                    flashNumTxt.text = flashNum + "/" + cardPro.NumLimit;

                    // Breakdown is disabled when nothing is owned. Within this handler it is never
                    // re-enabled.
                    if (allnum == 0)
                    {
                        resolveBtn.enabled = false;
                        resolveCan.alpha = 0.5f;
                    }
                    if (flashNum >= cardPro.NumLimit)
                    {
                        flashBtn.enabled = true;
                        flashCan.alpha = 1;
                    }
                    // Only a refresh started by RefreshCollectionCards reaches turnAc, and the
                    // flag is cleared so the next ordinary reload does not call it.
                    if (istrust)
                    {
                        istrust = false;
                        if (turnAc != null)
                        {
                            turnAc(cardPro.Id, allnum, flashNum);
                        }                        

                    }
                }
                else
                {
                    Debug.Log("++++++++++++  GetUserCardNumHandler  is error +++++++++");
                }
            });

            // On success the local counts go up by one bound copy instead of being re-requested,
            // and breakdown is re-enabled unless the card has the Cversion value that blocks it.
            // On failure a popup names the reason for the codes 34, 41 and 43.
            MainNetController.Ins.AddMessage("UserSynthesisCardHandler", (MessageResponse _msg) =>
            {
                if (_msg.State == "1")
                {
                    Debug.Log("合成卡牌返回：UserSynthesisCardHandler:  " + _msg);
                    byte[] data = _msg.MessageBody.ToByteArray();
                    MemoryStream _ms = new MemoryStream(data, 0, data.Length);
                    UserSynthesisCardResponse res = UserSynthesisCardResponse.Parser.ParseFrom(_ms);
                    Debug.Log("合成卡牌返回：UserSynthesisCardHandler:  " + JsonMapper.ToJson(res.ToString()));
                    allnum = allnum + 1;
                    bindNum = bindNum + 1;
                    allNumTxt.text = allnum.ToString();
                    bindNumTxt.text = bindNum.ToString();
                    if (!thisCar.Cversion.Equals("0.0.0.1"))
                    {
                        resolveBtn.enabled = true;
                        resolveCan.alpha = 1;
                    }
                    // This keeps the collection view's numbers in step when it is showing.
                    RefreshCollectionCards();
                    return;
                }
                if (_msg.Msg == "34")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "选择的卡牌不存在", null, null, "卡牌合成", 4, false);
                }
                else if (_msg.Msg == "41")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "此卡牌不能合成", null, null, "卡牌合成", 4, false);
                }
                else if (_msg.Msg == "43")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "你的熔铸碎片数量不足", null, null, "卡牌合成", 4, false);
                }
                Debug.Log("++++++++++++  UserSynthesisCardHandler  is error +++++++++");
            });

            // Reply to the pre-breakdown check. If it lists no affected card groups the breakdown
            // is sent at once, and otherwise the player has to confirm.
            MainNetController.Ins.AddMessage("UserBreakDownCardCheckHandler", (MessageResponse _msg) =>
            {
                if (!IsShow)
                {
                    return;
                }
                if (_msg.State == "1")
                {
                    byte[] data = _msg.MessageBody.ToByteArray();
                    MemoryStream _ms = new MemoryStream(data, 0, data.Length);
                    UserBreakDownCardCheckResponse res = UserBreakDownCardCheckResponse.Parser.ParseFrom(_ms);
                    Debug.Log("UserBreakDownCardCheckHandler:  " + JsonMapper.ToJson(res.ToString()));

                    if (string.IsNullOrEmpty(res.ChangeGroupText))
                    {
                        SendUserBreakDownCardMessage();
                    }
                    else
                    {
                        // For example, "A@B" becomes "|A|B" in the confirmation text.
                        string str = "";
                        string[] strArr = res.ChangeGroupText.Split('@');
                        foreach (string groupName in strArr)
                        {
                            str = str + "|" + groupName;
                        }

                        // Passes CloseResolveView and SendUserBreakDownCardMessage as the popup's
                        // two callbacks, so the breakdown request is only sent from the popup.
                        PublicMethodUtils.Instance.SetPopupWindows(2,"你受影响的卡组为:" + str + "，你是否确定继续分解？", CloseResolveView, SendUserBreakDownCardMessage, "卡牌分解", 1, false);
                    }
                }
                else if (_msg.Msg == "34")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "选择的卡牌不存在", CloseResolveView, null, "卡牌分解", 4, false);
                }
                else if (_msg.Msg == "38")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "玩家卡牌数量不足", CloseResolveView, null, "卡牌分解", 4, false);
                }
                else if (_msg.Msg == "40")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "包含不能分解的卡牌", CloseResolveView, null, "卡牌分解", 4, false);
                }
                else if (_msg.Msg == "41")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "此卡牌不能被分解", CloseResolveView, null, "卡牌分解", 4, false);
                }
            });

            // On success it plays a sound and shows the dust gained, with RefreshResolveView as
            // the popup callback, so the dialog closes and the counts reload from there.
            MainNetController.Ins.AddMessage("UserBreakDownCardHandler", (MessageResponse _msg) =>
            {
                if (!IsShow)
                {
                    return;
                }
                if (_msg.State == "1")
                {
                    byte[] data = _msg.MessageBody.ToByteArray();
                    MemoryStream _ms = new MemoryStream(data, 0, data.Length);
                    UserBreakDownCardResponse res = UserBreakDownCardResponse.Parser.ParseFrom(_ms);
                    Debug.Log("UserBreakDownCardHandler:  " + JsonMapper.ToJson(res.ToString()));

                    AudioDeviceData.PalyAudioEffect("50", "4");
                    PublicMethodUtils.Instance.SetPopupWindows(1, "你分解获得:" + res.GetDust + "碎片",RefreshResolveView,null,"卡牌分解", 3, false);
                }
                else if(_msg.Msg=="38")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "玩家分解列表为空", CloseResolveView, null, "卡牌分解", 4, false);
                }
                else if (_msg.Msg == "39")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "包含不能分解的卡牌", CloseResolveView, null, "卡牌分解", 4, false);
                }
            });

            // On success the flashed count goes up by the number the server reports, the flash
            // dialog closes and the player's props are requested again. The next open of the
            // dialog then rebuilds UserPropDic through GetProps.
            MainNetController.Ins.AddMessage("UserFlashingCardHandler", (MessageResponse _msg) =>
            {
                Debug.Log("UserBreakDownCardHandler:  " + _msg);
                if (_msg.State == "1")
                {
                    byte[] data = _msg.MessageBody.ToByteArray();
                    MemoryStream _ms = new MemoryStream(data, 0, data.Length);
                    UserFlashingCardResponse res = UserFlashingCardResponse.Parser.ParseFrom(_ms);
                    Debug.Log("UserBreakDownCardHandler:  " + JsonMapper.ToJson(res.ToString()));

                    AudioDeviceData.PalyAudioEffect("49", "4");
                    PublicMethodUtils.Instance.SetPopupWindows(1, "你已成功镀闪" + res.Num + "张" + cardPro.Name, RefreshCollectionCards, null, "卡牌镀闪", 3, false);
                    // Only a successful reply clears the guard here.
                    clickFlashCard = false;

                    flashNum = flashNum + res.Num;
                    flashNumTxt.text = flashNum + "/" + cardPro.NumLimit;

                    haveflashNum.text = flashNum + "/" + cardPro.NumLimit;

                    flashBgGo.SetActive(false);
                    LoginRegisterPanelControler.Instance.SendUserPropMessage();

                }
                else if (_msg.Msg == "34")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "选择的卡牌不存在", null, null, "卡牌镀闪", 4, false);
                }
                else if (_msg.Msg == "28")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "玩家道具数量不足", null, null, "卡牌镀闪", 4, false);
                }
                else if (_msg.Msg == "32")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "镀闪道具不存在", null, null, "卡牌镀闪", 4, false);
                }
                else if (_msg.Msg == "41")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "此卡牌不能被镀闪", null, null, "卡牌镀闪", 4, false);
                }
                else if (_msg.Msg == "42")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "此卡牌已达到镀闪上限", null, null, "卡牌镀闪", 4, false);
                }
                else if (_msg.Msg == "43")
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, "你的熔铸碎片数量不足", null, null, "卡牌镀闪", 4, false);
                }
            });

            // Updates the dust label from the user-info reply while the panel is shown. An empty
            // Dust value shows "0".
            MainNetController.Ins.AddMessage("GetUserInfoHandler", (MessageResponse _msg) =>
            {
                if (!IsShow)
                {
                    return;
                }
                if (_msg.State == "1")
                {
                    Debug.Log("获取玩家信息：GetUserInfoHandler:  " + _msg);
                    byte[] data = _msg.MessageBody.ToByteArray();
                    MemoryStream _ms = new MemoryStream(data, 0, data.Length);
                    GetUserInfo res = GetUserInfo.Parser.ParseFrom(_ms);
                    Debug.Log("获取玩家信息：GetUserInfoHandler:  " + JsonMapper.ToJson(res.ToString()));

                    if(string.IsNullOrEmpty(res.UserVo.Dust))
                    {
                        chipMoneyTxt.text = "0";
                        return;
                    }

                    // Drops the fractional part, so "125.50" shows as "125".
                    chipMoneyTxt.text = int.Parse(res.UserVo.Dust.Split('.')[0]).ToString();
                }
                else
                {
                    Debug.Log("++++++++++++  GetUserInfoHandler  is error +++++++++");
                }
            });
        }
        #endregion
        #region 卡牌预览UI控制

        /// <summary>
        /// Changes the shown card behind the cover. The cover fades in for 0.3 s, the panel is
        /// rebuilt at 0.3 s, and the cover fades out by 0.6 s and is then deactivated.
        /// </summary>
        public void UpdateNewCardDetail(CardProperty cardData, string iconName)
        {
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
            AniBgCanvas.alpha = 0;
            float aniTime = 0.3f;
            quenceupdateAni.Join(AniBgCanvas.DOFade(1, aniTime));
            quenceupdateAni.InsertCallback(aniTime, () =>
            {
                // The running update sequence is kept out of reach of ClearQuence during the rebuild.
                var runningAni = quenceupdateAni;
                quenceupdateAni = null;
                InitCardsData(cardData, iconName);
                // Restored after InitCardsData, so that StartShowView, CloseDetailView and
                // StartHideView can still kill the remaining fade-out.
                quenceupdateAni = runningAni;
                IsShow = true;
                explainScroll.verticalNormalizedPosition = 1;
            });
            // Insert places the fade-out at 0.3 s, after the rebuild callback. AppendCallback then
            // runs at the end of the sequence, 0.6 s.
            quenceupdateAni.Insert(aniTime, AniBgCanvas.DOFade(0, aniTime).SetEase(Ease.InQuart))
            .AppendCallback(() =>
             {
                 AniBgCanvas.gameObject.SetActive(false);
             });
            quenceupdateAni.Play();
        }

        /// <summary>
        /// The tween is not stored, so calling this again or closing while it runs starts a second
        /// tween on the same canvas.
        /// </summary>
        public void OpenResolveAni()
        {
            resolveBgCanvas.alpha = 0;
            resolveBg.SetActive(true);
            resolveBgCanvas.DOFade(1, 0.3f).SetEase(Ease.InQuart);
        }

        /// <summary>
        /// Deactivates the dialog only when the fade completes.
        /// </summary>
        public void CloseResolveAni()
        {
            resolveBgCanvas.DOFade(0, 0.3f).OnComplete(() =>
            {
                resolveBg.SetActive(false);
            });
        }

        public void OpenFlashAni()
        {
            flashBgGoCanvas.alpha = 0;
            flashBgGo.SetActive(true);
            flashBgGoCanvas.DOFade(1, 0.3f).SetEase(Ease.InQuart);
        }

        public void CloseFlashAni()
        {
            flashBgGoCanvas.DOFade(0, 0.3f).OnComplete(() =>
            {
                flashBgGo.SetActive(false);
            });
        }

        /// <summary>
        /// IsShow is set at the start of the fade, so gated reply handlers work at once. The scroll
        /// is reset to the top both now and after the fade.
        /// </summary>
        public void StartShowView()
        {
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
            panelCanvas.alpha = 0;
            IsShow = true;
            explainScroll.verticalNormalizedPosition = 1;
            quenceShowAni.Join(panelCanvas.DOFade(1, 0.3f).SetEase(Ease.InQuart))
                .AppendCallback(() =>
                {
                    explainScroll.verticalNormalizedPosition = 1;
                });
            quenceShowAni.Play();
        }

        /// <summary>
        /// IsShow turns false only when the fade ends, so the gated reply handlers still run during
        /// the 0.3 s fade.
        /// </summary>
        public void CloseDetailView()
        {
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

            panelCanvas.DOFade(0, 0.3f).OnComplete(() =>
            {
                IsShow = false;
            });
        }

        /// <summary>
        /// Hides the panel behind the cover. With haveAni the cover fades in for 0.3 s, the side
        /// panels, card and dialogs are hidden, and the cover fades out again. Without it the cover
        /// fades in for 0.5 s and is then deactivated.
        /// </summary>
        public void StartHideView(bool haveAni)
        {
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
            AniBgCanvas.gameObject.SetActive(true);
            AniBgCanvas.alpha = 0;
            float aniTime = 0.5f;
            // IsShow becomes false only in the final callback, at 0.6 s here or 0.5 s in the other
            // branch.
            if (haveAni)
            {
                aniTime = 0.3f;
                quenceHideAni.Join(AniBgCanvas.DOFade(1, aniTime)).InsertCallback(aniTime, () =>
                 {
                     leftBgGo.SetActive(false);
                     rightBgGo.SetActive(false);
                     cardView.IsShow = false;
                     resolveBg.SetActive(false);
                     flashBgGo.SetActive(false);
                 });
                quenceHideAni.Insert(aniTime, AniBgCanvas.DOFade(0, aniTime))
                .AppendCallback(() =>
                {
                    AniBgCanvas.gameObject.SetActive(false);
                    IsShow = false;
                });
            }
            else
            {
                // This branch leaves leftBgGo, rightBgGo and the card view active.
                quenceHideAni.Join(AniBgCanvas.DOFade(1, aniTime))
              .AppendCallback(() =>
              {
                  AniBgCanvas.gameObject.SetActive(false);
                  IsShow = false;
              });
            }

            quenceHideAni.Play();
        }
        #endregion
        /// <summary>
        /// These lifecycle overrides only pass through to AView.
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

    }

}
