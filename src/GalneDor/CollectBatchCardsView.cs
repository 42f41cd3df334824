/*
 * Builds and drives a dialog that lists the surplus copies of cards in the player's backpack and
 * lets the player break them down in bulk, either from the bound or from the unbound set.
 * SetBatchCardsData fills per-rarity lists and counters for both sets, then shows the bound set
 * with "all" selected. The bind and unbind buttons switch the set, and the rarity buttons narrow
 * the choice. Each switch re-runs SetButtonsState, SetBatchData, InitShowNumState and the
 * InitDebrisOf* pair against the shared isBind and clickType fields. The sure button sends a check
 * request built from GetBackPackVoList. SendUserBreakDownCardMessage sends the actual break-down
 * request, and the canvas group fades in and out through two DOTween sequences.
 */
using System.Collections.Generic;
using BrinoVex;
using Lorlania;
using Google.Protobuf;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace GalneDor
{
    public class CollectBatchCardsView : AView
    {
        /// <summary>
        /// Canvas group on the root object; BatchShowAni and BatchHideAni fade its alpha to show
        /// and hide the whole dialog.
        /// </summary>
        public CanvasGroup batchCanvas;

        /// <summary>
        /// Tabs that switch between the bound and unbound card sets; each clickgo child is the
        /// highlight object for the active tab.
        /// </summary>
        public Button bindBtn;
        public Button nobindBtn;
        public GameObject bindClickGo;
        public GameObject nobindClickGo;

        /// <summary>
        /// Shows the chip yield: the whole set's total, or the selected rarity's count times its
        /// per-card value from breakDownDic.
        /// </summary>
        public Text allchipTxt;
        public Text allcardTxt;

        public Text zuanTxt;
        public Text jinTxt;
        public Text yinTxt;
        public Text tongTxt;
        public Text shiTxt;

        /// <summary>
        /// Rarity filter buttons; each sits on the same object as the matching Numbg canvas group
        /// that dims it when disabled.
        /// </summary>
        public Button allBtn;
        public Button zuanBtn;
        public Button jinBtn;
        public Button yinBtn;
        public Button tongBtn;
        public Button shiBtn;
        public GameObject allClickGo;
        public GameObject zuanClickGo;
        public GameObject jinClickGo;
        public GameObject yinClickGo;
        public GameObject tongClickGo;
        public GameObject shiClickGo;

        public Button sureBtn;
        public Button cancelBtn;
        public Button closeBtn;

        //选中的碎片类型框
        public CanvasGroup allNumbgCan;
        public CanvasGroup zuanNumbgCan;
        public CanvasGroup jinNumbgCan;
        public CanvasGroup yinNumbgCan;
        public CanvasGroup tongNumbgCan;
        public CanvasGroup shiNumbgCan;

        /// <summary>
        /// Each bg/Txt pair is one yield panel in the expbg row; its text shows the per-card value
        /// for one rarity and its alpha marks whether that rarity is part of the current choice.
        /// </summary>
        public CanvasGroup yuanbgCan;
        public Text huoyuanTxt;
        public CanvasGroup tongbgCan;
        public Text huotongTxt;
        public CanvasGroup yinbgCan;
        public Text huoyinTxt;
        public CanvasGroup jinbgCan;
        public Text huojinTxt;
        public CanvasGroup zuanbgCan;
        public Text huozuanTxt;

        public Text nameTxt;

        /// <summary>
        /// Static labels, filled once with localized words in SetTextLanguage.
        /// </summary>
        public Text bindText;
        public Text bindClickText;
        public Text nobindText;
        public Text nobindClickText;
        public Text xiyouText;
        public Text fenText;
        public Text alleTxt;
        public Text zuanText;
        public Text jinText;
        public Text yinText;
        public Text tongText;
        public Text shiText;
        public Text sureText;
        public Text huotext;

        /// <summary>
        /// Total chips the bound set yields: the sum of each surplus count times its rarity's value
        /// from breakDownDic[2].
        /// </summary>
        private int bindallChip = 0;

        /// <summary>
        /// Surplus copies per rarity in the bound set; a rarity button is disabled when its count
        /// is zero.
        /// </summary>
        private int bindzuanNum = 0;
        private int bindjinNum = 0;
        private int bindyinNum = 0;
        private int bindtongNum = 0;
        private int bindshiNum = 0;

        /// <summary>
        /// Unbound counterparts of the counters above; these use breakDownDic[1] values instead of
        /// [2].
        /// </summary>
        private int nobindallChip = 0;

        private int nobindzuanNum = 0;
        private int nobindjinNum = 0;
        private int nobindyinNum = 0;
        private int nobindtongNum = 0;
        private int nobindshiNum = 0;

        /// <summary>
        /// bindresolveList holds every surplus entry of the bound set, and each per-rarity list
        /// holds the same entry objects again for its rarity. An entry whose ReraDegree matches
        /// none of the five strings lands only in the resolve list and adds to no count or total.
        /// </summary>
        public List<CardBackPackVo> bindresolveList = new List<CardBackPackVo>();
        public List<CardBackPackVo> bindzuanList = new List<CardBackPackVo>();
        public List<CardBackPackVo> bindjinList = new List<CardBackPackVo>();
        public List<CardBackPackVo> bindyinList = new List<CardBackPackVo>();
        public List<CardBackPackVo> bindtongList = new List<CardBackPackVo>();
        public List<CardBackPackVo> bindshiList = new List<CardBackPackVo>();

        /// <summary>
        /// Unbound counterparts of the lists above, filled the same way from NotBindCardList.
        /// </summary>
        public List<CardBackPackVo> nobindresolveList = new List<CardBackPackVo>();
        public List<CardBackPackVo> nobindzuanList = new List<CardBackPackVo>();
        public List<CardBackPackVo> nobindjinList = new List<CardBackPackVo>();
        public List<CardBackPackVo> nobindyinList = new List<CardBackPackVo>();
        public List<CardBackPackVo> nobindtongList = new List<CardBackPackVo>();
        public List<CardBackPackVo> nobindshiList = new List<CardBackPackVo>();

        /// <summary>
        /// true when the bound set is shown; picks which counters, lists and breakDownDic key every
        /// other method reads.
        /// </summary>
        private bool isBind;
        /// <summary>
        /// Selected rarity: 0 is all, 1 shi, 2 tong, 3 yin, 4 jin, 5 zuan. The same mapping is used
        /// in SetButtonsState, InitDebrisOf* and GetBackPackVoList.
        /// </summary>
        private int clickType = 0;

        /// <summary>
        /// Set once the sure button has sent its check request; until ClearBatchView or
        /// CloseBatchView resets it, every tab, filter, cancel and close click is ignored.
        /// </summary>
        private bool isClickSure = false;

        /// <summary>
        /// Kept so that each show or hide can kill the other tween before starting, which keeps two
        /// fades from fighting over the alpha.
        /// </summary>
        private Sequence detailShowAni;
        private Sequence detailHideAni;

        /// <summary>
        /// Localized word fetched once at field initialization and passed as the last argument to
        /// both popups.
        /// </summary>
        private string fenStr = GameStaticData.GetWordValue(35);

        /// <summary>
        /// Looks up the child references before wiring listeners, because ElementInit dereferences
        /// every field that FindElement assigns.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }

        /// <summary>
        /// Resolves every UI reference by its hierarchy path under this object, so renaming or
        /// moving a child in the prefab breaks the matching lookup.
        /// </summary>
        public void FindElement()
        {
            batchCanvas = gameObject.GetComponent<CanvasGroup>();
            allchipTxt = this.FindChild<Text>("Image/allchipTxt");
            allcardTxt = this.FindChild<Text>("Image/allbg/allcardTxt");
            zuanTxt = this.FindChild<Text>("Image/zuanbg/zuanNum");
            // The count text under each rarity bg is named zuanNum, not only under zuanbg, so
            // these paths differ only in the bg name.
            jinTxt = this.FindChild<Text>("Image/jinbg/zuanNum");
            yinTxt = this.FindChild<Text>("Image/yinbg/zuanNum");
            tongTxt = this.FindChild<Text>("Image/tongbg/zuanNum");
            shiTxt = this.FindChild<Text>("Image/shibg/zuanNum");

            bindBtn = this.FindChild<Button>("btnbg/bindBtn");
            nobindBtn = this.FindChild<Button>("btnbg/nobindBtn");
            bindClickGo = FindChild("btnbg/bindBtn/clickgo");
            nobindClickGo = FindChild("btnbg/nobindBtn/clickgo");
            // The filter buttons and the Numbg canvas groups are fetched from the same objects, so
            // InitShowNumState dims and disables each button on one object.
            allBtn = this.FindChild<Button>("Image/allbg");
            zuanBtn = this.FindChild<Button>("Image/zuanbg");
            jinBtn = this.FindChild<Button>("Image/jinbg");
            yinBtn = this.FindChild<Button>("Image/yinbg");
            tongBtn = this.FindChild<Button>("Image/tongbg");
            shiBtn = this.FindChild<Button>("Image/shibg");

            allNumbgCan = this.FindChild<CanvasGroup>("Image/allbg");
            zuanNumbgCan = this.FindChild<CanvasGroup>("Image/zuanbg");
            jinNumbgCan = this.FindChild<CanvasGroup>("Image/jinbg");
            yinNumbgCan = this.FindChild<CanvasGroup>("Image/yinbg");
            tongNumbgCan = this.FindChild<CanvasGroup>("Image/tongbg");
            shiNumbgCan = this.FindChild<CanvasGroup>("Image/shibg");
            allClickGo = FindChild("Image/allbg/clickgo");
            zuanClickGo = FindChild("Image/zuanbg/clickgo");
            jinClickGo = FindChild("Image/jinbg/clickgo");
            yinClickGo = FindChild("Image/yinbg/clickgo");
            tongClickGo = FindChild("Image/tongbg/clickgo");
            shiClickGo = FindChild("Image/shibg/clickgo");

            sureBtn = this.FindChild<Button>("Image/sureBtn");
            cancelBtn = this.FindChild<Button>("Image/cancelBtn");
            // The close button is the Button on the root object itself, so a click on the dialog
            // background closes it.
            closeBtn = gameObject.GetComponent<Button>();

            yuanbgCan = this.FindChild<CanvasGroup>("Image/expbg/yuanshibg");
            huoyuanTxt = this.FindChild<Text>("Image/expbg/yuanshibg/xiaohao");
            tongbgCan = this.FindChild<CanvasGroup>("Image/expbg/huangtongbg");
            huotongTxt = this.FindChild<Text>("Image/expbg/huangtongbg/xiaohao");
            yinbgCan = this.FindChild<CanvasGroup>("Image/expbg/zhuyinbg");
            huoyinTxt = this.FindChild<Text>("Image/expbg/zhuyinbg/xiaohao");
            jinbgCan = this.FindChild<CanvasGroup>("Image/expbg/huangjinbg");
            huojinTxt = this.FindChild<Text>("Image/expbg/huangjinbg/xiaohao");
            zuanbgCan = this.FindChild<CanvasGroup>("Image/expbg/baozuanbg");
            huozuanTxt = this.FindChild<Text>("Image/expbg/baozuanbg/xiaohao");

            nameTxt = this.FindChild<Text>("Image/nameText");

            bindText = this.FindChild<Text>("btnbg/bindBtn/Text");
            bindClickText = this.FindChild<Text>("btnbg/bindBtn/clickgo/Text");
            nobindText = this.FindChild<Text>("btnbg/nobindBtn/Text");
            nobindClickText = this.FindChild<Text>("btnbg/nobindBtn/clickgo/Text");
            xiyouText = this.FindChild<Text>("Image/expbg/Text");
            fenText = this.FindChild<Text>("Image/expbg/Text (1)");
            alleTxt = this.FindChild<Text>("Image/allbg/Text (1)");
            zuanText = this.FindChild<Text>("Image/zuanbg/Text (1)");
            jinText = this.FindChild<Text>("Image/jinbg/Text (1)");
            yinText = this.FindChild<Text>("Image/yinbg/Text (1)");
            tongText = this.FindChild<Text>("Image/tongbg/Text (1)");
            shiText = this.FindChild<Text>("Image/shibg/Text (1)");
            sureText = this.FindChild<Text>("Image/sureBtn/Text");
            huotext = this.FindChild<Text>("Image/Text");
        }

        /// <summary>
        /// Registers every click handler, then fills the labels and marks the view as not shown
        /// until BatchShowAni runs.
        /// </summary>
        public void ElementInit()
        {
            bindBtn.onClick.AddListener(() =>
            {
                // An active bind highlight means the bound set is already shown, so clicking that
                // tab again does nothing.
                if (isClickSure || bindClickGo.activeSelf)
                    return;
                isBind = true;
                clickType = 0;
                SetButtonsState();
                // The refresh order matters: SetButtonsState moves the highlights, SetBatchData
                // writes the counts, InitShowNumState disables empty rarities, and
                // InitDebrisOfBind sets the yield panels. clickType is reset to 0 first, because a
                // rarity picked in the other set may be empty here.
                SetBatchData();
                InitShowNumState();
                InitDebrisOfBind();
            });

            nobindBtn.onClick.AddListener(() =>
            {
                if (isClickSure || nobindClickGo.activeSelf)
                    return;
                isBind = false;
                clickType = 0;
                SetButtonsState();
                SetBatchData();
                InitShowNumState();
                InitDebrisOfNoBind();
            });
            // Selecting "all" restores the full-set chip total that the rarity buttons overwrite
            // in allchipTxt.
            allBtn.onClick.AddListener(() =>
            {
                if (isClickSure)
                    return;
                clickType = 0;
                SetButtonsState();
                if (isBind)
                {
                    InitDebrisOfBind();
                    allchipTxt.text = bindallChip.ToString();
                    return;
                }
                InitDebrisOfNoBind();
                allchipTxt.text = nobindallChip.ToString();
            });

            // For example, with 3 surplus cards in bindzuanNum and a breakDownDic[2].Diamond of
            // 20, the chip text shows 60. In the unbound set the value comes from key 1 instead.
            zuanBtn.onClick.AddListener(() =>
            {
                if (isClickSure)
                    return;
                clickType = 5;
                SetButtonsState();
                if (isBind)
                {
                    InitDebrisOfBind();
                    allchipTxt.text = (bindzuanNum * GameStaticData.breakDownDic[2].Diamond).ToString();
                    return;
                }
                InitDebrisOfNoBind();
                allchipTxt.text = (nobindzuanNum * GameStaticData.breakDownDic[1].Diamond).ToString();
            });
            jinBtn.onClick.AddListener(() =>
            {
                if (isClickSure)
                    return;
                clickType = 4;
                SetButtonsState();
                if (isBind)
                {
                    InitDebrisOfBind();
                    allchipTxt.text = (bindjinNum * GameStaticData.breakDownDic[2].Gold).ToString();
                    return;
                }
                InitDebrisOfNoBind();
                allchipTxt.text = (nobindjinNum * GameStaticData.breakDownDic[1].Gold).ToString();
            });
            yinBtn.onClick.AddListener(() =>
            {
                if (isClickSure)
                    return;
                clickType = 3;
                SetButtonsState();
                if (isBind)
                {
                    InitDebrisOfBind();
                    allchipTxt.text = (bindyinNum * GameStaticData.breakDownDic[2].Silver).ToString();
                    return;
                }
                InitDebrisOfNoBind();
                allchipTxt.text = (nobindyinNum * GameStaticData.breakDownDic[1].Silver).ToString();
            });
            tongBtn.onClick.AddListener(() =>
            {
                if (isClickSure)
                    return;
                clickType = 2;
                SetButtonsState();
                if (isBind)
                {
                    InitDebrisOfBind();
                    allchipTxt.text = (bindtongNum * GameStaticData.breakDownDic[2].Copper).ToString();
                    return;
                }
                InitDebrisOfNoBind();
                allchipTxt.text = (nobindtongNum * GameStaticData.breakDownDic[1].Copper).ToString();
            });
            shiBtn.onClick.AddListener(() =>
            {
                if (isClickSure)
                    return;
                clickType = 1;
                SetButtonsState();
                if (isBind)
                {
                    InitDebrisOfBind();
                    allchipTxt.text = (bindshiNum * GameStaticData.breakDownDic[2].Stone).ToString();
                    return;
                }
                InitDebrisOfNoBind();
                allchipTxt.text = (nobindshiNum * GameStaticData.breakDownDic[1].Stone).ToString();
            });

            // The empty check comes before the isClickSure guard, so the popup can still appear
            // while a request is pending. The popup's callback hides the dialog through
            // CloseBatchView, which keeps the counts.
            sureBtn.onClick.AddListener(() =>
            {
                // Tests the whole set's resolve list even when a rarity is selected; a rarity with
                // an empty list cannot be selected, because InitShowNumState disables its button.
                if ((isBind && bindresolveList.Count == 0) || (!isBind && nobindresolveList.Count == 0))
                {
                    string str = GameStaticData.GetWordValue(395);
                    PublicMethodUtils.Instance.SetPopupWindows(1, str, () => { CloseBatchView(); }, null, fenStr);
                    return;
                }
                if (isClickSure)
                    return;
                // Locks the dialog before sending, so further clicks cannot change isBind or
                // clickType while the request is in flight.
                isClickSure = true;
                UserBreakDownCardCheckRequest ucbd = new UserBreakDownCardCheckRequest();
                // Copies the selected entries into the bind or unbind field of the check request,
                // according to which set is shown; the other field stays empty.
                List<CardBackPackVo> cbpv = GetBackPackVoList();
                if (isBind)
                {
                    for (int i = 0; i < cbpv.Count; i++)
                    {
                        ucbd.BindCardList.Add(cbpv[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < cbpv.Count; i++)
                    {
                        ucbd.NotBindCardList.Add(cbpv[i]);
                    }
                }
                // Serializes the request with protobuf and sends it under the check handler name,
                // along with the current user's uid and name.
                MainNetController.Ins.SendMessage<UserBreakDownCardCheckRequest>("UserBreakDownCardCheckHandler", ucbd, ucbd.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
            });
            // Cancel and close clear every list and counter before fading out, so reopening needs
            // a fresh SetBatchCardsData call.
            cancelBtn.onClick.AddListener(() =>
            {
                if (isClickSure)
                    return;
                ClearBatchView();
                BatchHideAni();
            });
            closeBtn.onClick.AddListener(() =>
            {
                if (isClickSure)
                    return;
                ClearBatchView();
                BatchHideAni();
            });
            // Runs after listener wiring, once FindElement has assigned the label fields.
            SetTextLanguage();
            IsShow = false;
        }

        /// <summary>
        /// Every label text is looked up from GameStaticData by word id; each tab and its highlight
        /// copy get the same word.
        /// </summary>
        public void SetTextLanguage()
        {
            bindText.text = GameStaticData.GetWordValue(436);
            bindClickText.text = GameStaticData.GetWordValue(436);
            nobindText.text = GameStaticData.GetWordValue(159);
            nobindClickText.text = GameStaticData.GetWordValue(159);
            xiyouText.text = GameStaticData.GetWordValue(31);
            fenText.text = GameStaticData.GetWordValue(36);
            alleTxt.text = GameStaticData.GetWordValue(440);
            zuanText.text = GameStaticData.GetWordValue(170);
            jinText.text = GameStaticData.GetWordValue(171);
            yinText.text = GameStaticData.GetWordValue(172);
            tongText.text = GameStaticData.GetWordValue(173);
            shiText.text = GameStaticData.GetWordValue(174);
            sureText.text = GameStaticData.GetWordValue(16);
            // Appends a full-width colon to the yield row's caption.
            huotext.text = GameStaticData.GetWordValue(439) + "：";
        }

        /// <summary>
        /// 设置批量熔炼的界面数据
        /// </summary>
        public void SetBatchCardsData(GetUserCardBackPackResponse getUserCardBackPackResponse)
        {
            // Clears first because every counter below accumulates with +=; without this, a second
            // call would add to the previous totals. The bound and unbound lists are then walked
            // the same way.
            ClearBatchView();
            if (getUserCardBackPackResponse.BindCardList != null && getUserCardBackPackResponse.BindCardList.Count > 0)
            {
                for (int i = 0; i < getUserCardBackPackResponse.BindCardList.Count; i++)
                {
                    CardBackPackVo cv = getUserCardBackPackResponse.BindCardList[i];
                    // Reads the card's base record and then its property record through Cpid,
                    // because the surplus limit and the rarity live on the property.
                    Card card = GameStaticData.GetCardBase((int)cv.Cid);
                    CardProperty cardProper = GameStaticData.GetCardProperty(card.Cpid);
                    if (cv.Num > cardProper.NumLimit && card.Cversion != "0.0.0.1")
                    {
                        // For example, with 7 copies and a NumLimit of 3, breakNum is 4. If the
                        // card's ReraDegree is "原石", bindshiNum rises by 4 and bindallChip by 4
                        // times breakDownDic[2].Stone.
                        int breakNum = cv.Num - cardProper.NumLimit;
                        CardBackPackVo ccv = new CardBackPackVo();
                        ccv.Cid = cv.Cid;
                        ccv.Num = breakNum;
                        // A new entry is sent instead of cv, so the request carries only the
                        // surplus count and not the full stack.
                        bindresolveList.Add(ccv);
                        // Rarity is matched by its exact string; the branch picks the per-rarity
                        // list, counter and breakDownDic value to use.
                        if (cardProper.ReraDegree == "原石")
                        {
                            bindshiList.Add(ccv);
                            bindshiNum += breakNum;
                            bindallChip += breakNum * GameStaticData.breakDownDic[2].Stone;
                        }
                        else if (cardProper.ReraDegree == "黄铜")
                        {
                            bindtongList.Add(ccv);
                            bindtongNum += breakNum;
                            bindallChip += breakNum * GameStaticData.breakDownDic[2].Copper;
                        }
                        else if (cardProper.ReraDegree == "铸银")
                        {
                            bindyinList.Add(ccv);
                            bindyinNum += breakNum;
                            bindallChip += breakNum * GameStaticData.breakDownDic[2].Silver;
                        }
                        else if (cardProper.ReraDegree == "黄金")
                        {
                            bindjinList.Add(ccv);
                            bindjinNum += breakNum;
                            bindallChip += breakNum * GameStaticData.breakDownDic[2].Gold;
                        }
                        else if (cardProper.ReraDegree == "宝钻")
                        {
                            bindzuanList.Add(ccv);
                            bindzuanNum += breakNum;
                            bindallChip += breakNum * GameStaticData.breakDownDic[2].Diamond;
                        }
                    }
                }
            }

            // Same pass for the unbound set, priced with breakDownDic[1].
            if (getUserCardBackPackResponse.NotBindCardList != null && getUserCardBackPackResponse.NotBindCardList.Count > 0)
            {
                for (int i = 0; i < getUserCardBackPackResponse.NotBindCardList.Count; i++)
                {
                    CardBackPackVo cv = getUserCardBackPackResponse.NotBindCardList[i];
                    Card card = GameStaticData.GetCardBase((int)cv.Cid);
                    CardProperty cardProper = GameStaticData.GetCardProperty(card.Cpid);
                    if (cv.Num > cardProper.NumLimit && card.Cversion != "0.0.0.1")
                    {
                        int breakNum = cv.Num - cardProper.NumLimit;
                        CardBackPackVo ccv = new CardBackPackVo();
                        ccv.Cid = cv.Cid;
                        ccv.Num = breakNum;
                        nobindresolveList.Add(ccv);
                        if (cardProper.ReraDegree == "原石")
                        {
                            nobindshiList.Add(ccv);
                            nobindshiNum += breakNum;
                            nobindallChip += breakNum * GameStaticData.breakDownDic[1].Stone;
                        }
                        else if (cardProper.ReraDegree == "黄铜")
                        {
                            nobindtongList.Add(ccv);
                            nobindtongNum += breakNum;
                            nobindallChip += breakNum * GameStaticData.breakDownDic[1].Copper;
                        }
                        else if (cardProper.ReraDegree == "铸银")
                        {
                            nobindyinList.Add(ccv);
                            nobindyinNum += breakNum;
                            nobindallChip += breakNum * GameStaticData.breakDownDic[1].Silver;
                        }
                        else if (cardProper.ReraDegree == "黄金")
                        {
                            nobindjinList.Add(ccv);
                            nobindjinNum += breakNum;
                            nobindallChip += breakNum * GameStaticData.breakDownDic[1].Gold;
                        }
                        else if (cardProper.ReraDegree == "宝钻")
                        {
                            nobindzuanList.Add(ccv);
                            nobindzuanNum += breakNum;
                            nobindallChip += breakNum * GameStaticData.breakDownDic[1].Diamond;
                        }
                    }
                }
            }
            // The dialog always opens on the bound set with "all" selected, then fades in.
            isBind = true;
            clickType = 0;
            SetButtonsState();
            SetBatchData();
            InitShowNumState();
            InitDebrisOfBind();
            BatchShowAni();
        }

        /// <summary>
        /// Resets every filter to full opacity and enabled, then dims to 0.45 and disables each
        /// rarity whose count in the shown set is zero. When all five are zero, "all" is disabled
        /// as well.
        /// </summary>
        public void InitShowNumState()
        {
            allNumbgCan.alpha = 1f;
            zuanNumbgCan.alpha = 1f;
            jinNumbgCan.alpha = 1f;
            yinNumbgCan.alpha = 1f;
            tongNumbgCan.alpha = 1f;
            shiNumbgCan.alpha = 1f;
            allBtn.enabled = true;
            zuanBtn.enabled = true;
            jinBtn.enabled = true;
            yinBtn.enabled = true;
            tongBtn.enabled = true;
            shiBtn.enabled = true;

            if (isBind)
            {
                if (bindzuanNum == 0)
                {
                    zuanNumbgCan.alpha = 0.45f;
                    zuanBtn.enabled = false;
                }
                if (bindjinNum == 0)
                {
                    jinNumbgCan.alpha = 0.45f;
                    jinBtn.enabled = false;
                }
                if (bindyinNum == 0)
                {
                    yinNumbgCan.alpha = 0.45f;
                    yinBtn.enabled = false;
                }
                if (bindtongNum == 0)
                {
                    tongNumbgCan.alpha = 0.45f;
                    tongBtn.enabled = false;
                }
                if (bindshiNum == 0)
                {
                    shiNumbgCan.alpha = 0.45f;
                    shiBtn.enabled = false;
                }
                // When all counts are zero, every filter is locked, including "all".
                if (bindzuanNum == 0 && bindjinNum == 0 && bindyinNum == 0 && bindtongNum == 0 && bindshiNum == 0)
                {
                    allNumbgCan.alpha = 0.45f;
                    zuanNumbgCan.alpha = 0.45f;
                    jinNumbgCan.alpha = 0.45f;
                    yinNumbgCan.alpha = 0.45f;
                    tongNumbgCan.alpha = 0.45f;
                    shiNumbgCan.alpha = 0.45f;
                    allBtn.enabled = false;
                    zuanBtn.enabled = false;
                    jinBtn.enabled = false;
                    yinBtn.enabled = false;
                    tongBtn.enabled = false;
                    shiBtn.enabled = false;
                }
                return;
            }

            // Unbound branch; it applies the same rules to the nobind counters.
            if (nobindzuanNum == 0)
            {
                zuanNumbgCan.alpha = 0.45f;
                zuanBtn.enabled = false;
            }
            if (nobindjinNum == 0)
            {
                jinNumbgCan.alpha = 0.45f;
                jinBtn.enabled = false;
            }
            if (nobindyinNum == 0)
            {
                yinNumbgCan.alpha = 0.45f;
                yinBtn.enabled = false;
            }
            if (nobindtongNum == 0)
            {
                tongNumbgCan.alpha = 0.45f;
                tongBtn.enabled = false;
            }
            if (nobindshiNum == 0)
            {
                shiNumbgCan.alpha = 0.45f;
                shiBtn.enabled = false;
            }
            if (nobindzuanNum == 0 && nobindjinNum == 0 && nobindyinNum == 0 && nobindtongNum == 0 && nobindshiNum == 0)
            {
                allNumbgCan.alpha = 0.45f;
                zuanNumbgCan.alpha = 0.45f;
                jinNumbgCan.alpha = 0.45f;
                yinNumbgCan.alpha = 0.45f;
                tongNumbgCan.alpha = 0.45f;
                shiNumbgCan.alpha = 0.45f;
                allBtn.enabled = false;
                zuanBtn.enabled = false;
                jinBtn.enabled = false;
                yinBtn.enabled = false;
                tongBtn.enabled = false;
                shiBtn.enabled = false;
            }
        }

        /// <summary>
        /// Shows the bound per-card yields in all five panels and dims each to 0.5. A panel is
        /// raised back to 1 for each non-empty rarity when "all" is selected, or only for the
        /// selected rarity otherwise.
        /// </summary>
        public void InitDebrisOfBind()
        {
            yuanbgCan.alpha = 0.5f;
            tongbgCan.alpha = 0.5f;
            yinbgCan.alpha = 0.5f;
            jinbgCan.alpha = 0.5f;
            zuanbgCan.alpha = 0.5f;

            // Concatenating with "" turns the numeric yield into panel text.
            huoyuanTxt.text = GameStaticData.breakDownDic[2].Stone + "";
            huotongTxt.text = GameStaticData.breakDownDic[2].Copper + "";
            huoyinTxt.text = GameStaticData.breakDownDic[2].Silver + "";
            huojinTxt.text = GameStaticData.breakDownDic[2].Gold + "";
            huozuanTxt.text = GameStaticData.breakDownDic[2].Diamond + "";

            // With "all" selected, only rarities that actually have surplus cards are highlighted.
            if (clickType == 0)
            {
                if (bindshiNum != 0)
                {
                    yuanbgCan.alpha = 1f;
                }
                if (bindtongNum != 0)
                {
                    tongbgCan.alpha = 1f;
                }
                if (bindyinNum != 0)
                {
                    yinbgCan.alpha = 1f;
                }
                if (bindjinNum != 0)
                {
                    jinbgCan.alpha = 1f;
                }
                if (bindzuanNum != 0)
                {
                    zuanbgCan.alpha = 1f;
                }
            }
            else
            {
                // A selected rarity is highlighted without a count check, because its button can
                // only be clicked when the count is non-zero.
                switch (clickType)
                {
                    case 1:
                        yuanbgCan.alpha = 1f;
                        break;
                    case 2:
                        tongbgCan.alpha = 1f;
                        break;
                    case 3:
                        yinbgCan.alpha = 1f;
                        break;
                    case 4:
                        jinbgCan.alpha = 1f;
                        break;
                    case 5:
                        zuanbgCan.alpha = 1f;
                        break;
                }
            }
        }

        /// <summary>
        /// Same as InitDebrisOfBind, but shows the breakDownDic[1] yields and tests the nobind
        /// counters.
        /// </summary>
        public void InitDebrisOfNoBind()
        {
            yuanbgCan.alpha = 0.5f;
            tongbgCan.alpha = 0.5f;
            yinbgCan.alpha = 0.5f;
            jinbgCan.alpha = 0.5f;
            zuanbgCan.alpha = 0.5f;

            huoyuanTxt.text = GameStaticData.breakDownDic[1].Stone + "";
            huotongTxt.text = GameStaticData.breakDownDic[1].Copper + "";
            huoyinTxt.text = GameStaticData.breakDownDic[1].Silver + "";
            huojinTxt.text = GameStaticData.breakDownDic[1].Gold + "";
            huozuanTxt.text = GameStaticData.breakDownDic[1].Diamond + "";

            if (clickType == 0)
            {
                if (nobindshiNum != 0)
                {
                    yuanbgCan.alpha = 1f;
                }
                if (nobindtongNum != 0)
                {
                    tongbgCan.alpha = 1f;
                }
                if (nobindyinNum != 0)
                {
                    yinbgCan.alpha = 1f;
                }
                if (nobindjinNum != 0)
                {
                    jinbgCan.alpha = 1f;
                }
                if (nobindzuanNum != 0)
                {
                    zuanbgCan.alpha = 1f;
                }
            }
            else
            {
                switch (clickType)
                {
                    case 1:
                        yuanbgCan.alpha = 1f;
                        break;
                    case 2:
                        tongbgCan.alpha = 1f;
                        break;
                    case 3:
                        yinbgCan.alpha = 1f;
                        break;
                    case 4:
                        jinbgCan.alpha = 1f;
                        break;
                    case 5:
                        zuanbgCan.alpha = 1f;
                        break;
                }
            }
        }

        /// <summary>
        /// Resets the selection, the sure lock, every count text, counter and list, and all
        /// highlights, so the dialog holds no card data until SetBatchCardsData runs again.
        /// </summary>
        public void ClearBatchView()
        {
            isClickSure = false;
            isBind = false;
            clickType = 0;
            allchipTxt.text = "";
            allcardTxt.text = "";
            zuanTxt.text = "";
            jinTxt.text = "";
            yinTxt.text = "";
            tongTxt.text = "";
            shiTxt.text = "";

            bindallChip = 0;

            bindzuanNum = 0;
            bindjinNum = 0;
            bindyinNum = 0;
            bindtongNum = 0;
            bindshiNum = 0;

            nobindallChip = 0;

            nobindzuanNum = 0;
            nobindjinNum = 0;
            nobindyinNum = 0;
            nobindtongNum = 0;
            nobindshiNum = 0;

            bindresolveList.Clear();
            bindzuanList.Clear();
            bindjinList.Clear();
            bindyinList.Clear();
            bindtongList.Clear();
            bindshiList.Clear();

            nobindresolveList.Clear();
            nobindzuanList.Clear();
            nobindjinList.Clear();
            nobindyinList.Clear();
            nobindtongList.Clear();
            nobindshiList.Clear();


            // All highlights are switched off; SetButtonsState switches the right ones back on.
            nobindClickGo.SetActive(false);
            bindClickGo.SetActive(false);
            allClickGo.SetActive(false);
            zuanClickGo.SetActive(false);
            jinClickGo.SetActive(false);
            yinClickGo.SetActive(false);
            tongClickGo.SetActive(false);
            shiClickGo.SetActive(false);
        }

        /// <summary>
        /// Switches off every highlight, then turns on the tab of the shown set, sets the matching
        /// title, and turns on the highlight for clickType.
        /// </summary>
        public void SetButtonsState()
        {
            nobindClickGo.SetActive(false);
            bindClickGo.SetActive(false);
            allClickGo.SetActive(false);
            zuanClickGo.SetActive(false);
            jinClickGo.SetActive(false);
            yinClickGo.SetActive(false);
            tongClickGo.SetActive(false);
            shiClickGo.SetActive(false);
            if (isBind)
            {
                nameTxt.text = GameStaticData.GetWordValue(437);
                bindClickGo.SetActive(true);
            }
            else
            {
                nameTxt.text = GameStaticData.GetWordValue(438);
                nobindClickGo.SetActive(true);
            }
            switch (clickType)
            {
                case 0:
                    // The "all" highlight stays off when the shown set has no surplus in any
                    // rarity, matching the disabled "all" button from InitShowNumState.
                    if ((isBind && bindzuanNum == 0 && bindjinNum == 0 && bindyinNum == 0 && bindtongNum == 0 && bindshiNum == 0) || (!isBind && nobindzuanNum == 0 && nobindjinNum == 0 && nobindyinNum == 0 && nobindtongNum == 0 && nobindshiNum == 0))
                        allClickGo.SetActive(false);
                    else
                        allClickGo.SetActive(true);
                    break;
                case 1:
                    shiClickGo.SetActive(true);
                    break;
                case 2:
                    tongClickGo.SetActive(true);
                    break;
                case 3:
                    yinClickGo.SetActive(true);
                    break;
                case 4:
                    jinClickGo.SetActive(true);
                    break;
                case 5:
                    zuanClickGo.SetActive(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the per-rarity counts, their sum and the full-set chip total for whichever set
        /// isBind selects.
        /// </summary>
        public void SetBatchData()
        {
            if (isBind)
            {
                zuanTxt.text = bindzuanNum.ToString();
                jinTxt.text = bindjinNum.ToString();
                yinTxt.text = bindyinNum.ToString();
                tongTxt.text = bindtongNum.ToString();
                shiTxt.text = bindshiNum.ToString();
                // For example, counts of 1, 0, 2, 0 and 4 show 7 cards in total.
                allcardTxt.text = (bindzuanNum + bindjinNum + bindyinNum + bindtongNum + bindshiNum).ToString();
                allchipTxt.text = bindallChip.ToString();
                return;
            }
            zuanTxt.text = nobindzuanNum.ToString();
            jinTxt.text = nobindjinNum.ToString();
            yinTxt.text = nobindyinNum.ToString();
            tongTxt.text = nobindtongNum.ToString();
            shiTxt.text = nobindshiNum.ToString();
            allcardTxt.text = (nobindzuanNum + nobindjinNum + nobindyinNum + nobindtongNum + nobindshiNum).ToString();
            allchipTxt.text = nobindallChip.ToString();
        }

        /// <summary>
        /// Unlocks and fades out without clearing data; it is the callback of the empty-selection
        /// popup.
        /// </summary>
        public void CloseBatchView()
        {
            isClickSure = false;
            BatchHideAni();
        }

        /// <summary>
        /// Returns the list for the current set and clickType (0 or any unknown value gives the
        /// whole resolve list). The list returned is the field itself, so adding to or clearing it
        /// changes the view's state.
        /// </summary>
        public List<CardBackPackVo> GetBackPackVoList()
        {
            // This new list is replaced in every switch branch, so it is never returned.
            List<CardBackPackVo> cbpv = new List<CardBackPackVo>();
            if (isBind)
            {
                switch (clickType)
                {
                    case 0:
                        cbpv = bindresolveList;
                        break;
                    case 1:
                        cbpv = bindshiList;
                        break;
                    case 2:
                        cbpv = bindtongList;
                        break;
                    case 3:
                        cbpv = bindyinList;
                        break;
                    case 4:
                        cbpv = bindjinList;
                        break;
                    case 5:
                        cbpv = bindzuanList;
                        break;
                    default:
                        cbpv = bindresolveList;
                        break;
                }
            }
            else
            {
                switch (clickType)
                {
                    case 0:
                        cbpv = nobindresolveList;
                        break;
                    case 1:
                        cbpv = nobindshiList;
                        break;
                    case 2:
                        cbpv = nobindtongList;
                        break;
                    case 3:
                        cbpv = nobindyinList;
                        break;
                    case 4:
                        cbpv = nobindjinList;
                        break;
                    case 5:
                        cbpv = nobindzuanList;
                        break;
                    default:
                        cbpv = nobindresolveList;
                        break;
                }
            }
            return cbpv;
        }

        /// <summary>
        /// Sends the actual break-down request for the current selection, after the same empty-set
        /// check the sure button makes. It does not touch isClickSure.
        /// </summary>
        public void SendUserBreakDownCardMessage()
        {
            // When the shown set has nothing to break down, a popup with no callback appears and
            // no request or loading view starts.
            if ((isBind && bindresolveList.Count == 0) || (!isBind && nobindresolveList.Count == 0))
            {
                string str = GameStaticData.GetWordValue(395);
                PublicMethodUtils.Instance.SetPopupWindows(1, str, null, null, fenStr);
                return;
            }
            // Opens the loading view before sending; this method does not close it.
            LoadingController.Instance.OpenView(GameStaticData.GetWordValue(682));
            UserBreakDownCardRequest ucbd = new UserBreakDownCardRequest();
            // The entries go into the bind or unbind field of the request according to isBind, as
            // in the check request, and the result is sent under the break-down handler name.
            List<CardBackPackVo> cbpv = GetBackPackVoList();
            if (isBind)
            {
                for (int i = 0; i < cbpv.Count; i++)
                {
                    ucbd.BindCardList.Add(cbpv[i]);
                }
            }
            else
            {
                for (int i = 0; i < cbpv.Count; i++)
                {
                    ucbd.NotBindCardList.Add(cbpv[i]);
                }
            }
            MainNetController.Ins.SendMessage<UserBreakDownCardRequest>("UserBreakDownCardHandler", ucbd, ucbd.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        }

        /// <summary>
        /// Kills both sequences without completing them, so a pending hide cannot fire its IsShow =
        /// false callback after this show. It then fades the canvas from 0 to 1 over 0.3 seconds.
        /// </summary>
        public void BatchShowAni()
        {
            if (detailShowAni != null)
            {
                detailShowAni.Kill(false);
            }
            if (detailHideAni != null)
            {
                detailHideAni.Kill(false);
            }
            detailShowAni = DOTween.Sequence();

            IsShow = true;
            // The alpha is forced to 0 first, so the fade always starts from hidden even if a hide
            // was cut off midway.
            batchCanvas.alpha = 0;
            detailShowAni.Join(batchCanvas.DOFade(1, 0.3f));
            detailShowAni.Play();
        }

        /// <summary>
        /// Kills any running fade, then fades to 0 over 0.3 seconds. IsShow becomes false only
        /// after the fade ends, so the view counts as shown while it fades out.
        /// </summary>
        public void BatchHideAni()
        {
            if (detailShowAni != null)
            {
                detailShowAni.Kill(false);
            }
            if (detailHideAni != null)
            {
                detailHideAni.Kill(false);
            }
            detailHideAni = DOTween.Sequence();
            detailHideAni.Join(batchCanvas.DOFade(0, 0.3f));
            // AppendCallback runs after the joined fade finishes; killing this sequence early
            // leaves IsShow true.
            detailHideAni.AppendCallback(() => { IsShow = false; });
            detailHideAni.Play();
        }

        /// <summary>
        /// Runs the base teardown before destroying the game object.
        /// </summary>
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
        }

        /// <summary>
        /// Adds nothing to the base; the card data arrives through SetBatchCardsData instead.
        /// </summary>
        protected override void OnInit(object data = null)
        {
            base.OnInit(data);
        }

        /// <summary>
        /// Only forwards to the base; the DOTween sequences are not killed here.
        /// </summary>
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
