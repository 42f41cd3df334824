/*
 * Drives one card slot in a collection view that can show the same card in up to three forms,
 * indexed 0 to 2, each with an icon name in cardTypeIcon and a count in cardTypeNums. SetCardData
 * or SetUpdataCardData stores those lists and sets changeIndex, normally to the highest form with
 * a positive count. From changeIndex they set the tab highlights, the icon on carditem,
 * showCardNum and the count badge. The three tab buttons switch changeIndex, and pointer events on
 * the card icon go to callbacks the caller supplies. In deck-building mode a left click passes
 * ClickCardOfLeftMausReturn to ClickColCardAc, which lowers the shown form's count and picks
 * another form when it runs out.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BrinoVex;

namespace GalneDor
{
    public class NewColCardItemParent_pc: AView
    {
       public RectTransform RectTran;
        /// <summary>
        /// Faded out and back in by CardShowAni. FindElement reads it from this same GameObject, so
        /// a CanvasGroup must sit beside the view for the animation to work.
        /// </summary>
        private CanvasGroup canGroup;
        public Button yijiBtn;
        public Button erjiBtn;
        public Button sanjiBtn;
        public GameObject yijibg;
        public GameObject erjibg;
        public GameObject sanjibg;
        public GameObject yijiliangbg;
        public GameObject erjiliangbg;
        public GameObject sanjiliangbg;
        public GameObject noyijiGo;
        public GameObject noerjiGo;
        public GameObject nosanjiGo;
        public GameObject pinParent;
        public NewCardItem carditem;
        public GameObject cardFull; // 满价格背景
        public Image cardStateImg; // 卡牌状态
        public GameObject freeBgGo;
        public List<string> StateImgsList = new List<string>()
        {
            "states01.png", // 普通
            "states02.png", // 金圈
            "states03.png"
        };
        public GameObject cardNumGo;
        public TMPro.TextMeshProUGUI cardNumTxt;

        /// <summary>
        /// Copy count per form, in the same 0 to 2 order as the yiji, erji and sanji buttons. The
        /// setters replace this reference with the caller's list, so the decrement in
        /// ClickCardOfLeftMausReturn also changes the caller's list. In SetCardData, a value of -1
        /// at index 0 selects the free-trial path.
        /// </summary>
        public List<int> cardTypeNums = new List<int>()
        {
            0,
            0,
            0
        };

        /// <summary>
        /// Icon name per form. An empty string means the form does not exist; the erji and sanji
        /// buttons and the fallback scans in SetCardData skip such forms.
        /// </summary>
        public List<string> cardTypeIcon = new List<string>()
        {
            "",
            "",
            ""
        };
        /// <summary>
        /// Kept so AddEventTriggerOfWindow can tell that the trigger was already attached.
        /// </summary>
        private EventTrigger eventTrigger;
        // 卡牌点击
         public Action<int, string,Action<bool>> ClickColCardAc;
        public Action<CardProperty, string,GameObject,bool,string> detailAc;
        public Action closeDetailAc;
        public Action<CardProperty, string> acDetails;
        /// <summary>
        /// Chooses what a left click does: in deck-building mode it adds the card through
        /// ClickColCardAc, otherwise it opens details through acDetails.
        /// </summary>
        public bool IsMakeGroup;

        public CardProperty cardPro;
        /// <summary>
        /// Index of the shown form. It indexes cardTypeNums and cardTypeIcon and is read by every
        /// pointer callback.
        /// </summary>
        public int changeIndex = 0; // 显示形态
        /// <summary>
        /// Value that SetCardState renders: 0 hides the badge, 1 and -1 show it without a number,
        /// and larger values show the number. Free-trial cards are given -1, so they still pass the
        /// nonzero check on left click.
        /// </summary>
        public int showCardNum; // 卡牌显示数量
        public bool isFreeCard; // 是否免费体验的卡

        protected override void OnEnable()
        {
            base.OnEnable();
            LoadResources();
            // FindElement must run before ElementInit, because ElementInit attaches listeners to
            // the buttons and to carditem.img_icon that FindElement looks up.
            FindElement();
            ElementInit();

        }

        public override void LoadResources()
        {
            base.LoadResources();
        }

        /// <summary>
        /// 寻找元素
        /// </summary>
        public void FindElement()
        {
            RectTran = this.gameObject.GetComponent<RectTransform>();
            canGroup = this.gameObject.GetComponent<CanvasGroup>();
            yijiBtn = this.FindChild<Button>("pinParent/yijiBtn");
            erjiBtn = this.FindChild<Button>("pinParent/erjiBtn");
            sanjiBtn = this.FindChild<Button>("pinParent/sanjiBtn");
            pinParent = this.FindChild("pinParent");
            yijibg = this.FindChild("pinParent/yijidi");
            erjibg = this.FindChild("pinParent/erjidi");
            sanjibg = this.FindChild("pinParent/sanjidi");
            yijiliangbg = this.FindChild("pinParent/yijiliang");
            erjiliangbg = this.FindChild("pinParent/erjijiliang");
            sanjiliangbg = this.FindChild("pinParent/sanjiliang");
            noyijiGo = this.FindChild("pinParent/noyiji");
            noerjiGo = this.FindChild("pinParent/noerji");
            nosanjiGo = this.FindChild("pinParent/nosanji");
            // Wraps the existing child as a NewCardItem. The hover and click trigger is later
            // attached to its img_icon, not to this slot's root.
            carditem = AView.CreatElementWithGameObject<NewCardItem>(this.FindChild("NewCardItem"));
            cardFull = this.FindChild("cardfull");
            cardStateImg = this.FindChild<Image>("cardstate");
            freeBgGo = this.FindChild("freeBg");
            cardNumGo = this.FindChild("cardnumBg");
            cardNumTxt = this.FindChild<TMPro.TextMeshProUGUI>("cardnumBg/cardsNum");
            // The free background and the state image start hidden. SetCardIsFreeCard turns on the
            // background only for free-trial cards.
            freeBgGo.SetActive(false);
            cardStateImg.gameObject.SetActive(false);
        }

        public void ElementInit()
        {
            // 切换形态
            yijiBtn.onClick.AddListener(()=>
            {
                
                // Form 0 can be selected without checking its icon, unlike forms 1 and 2, which
                // also need a non-empty icon name.
                if (changeIndex != 0)
                {
                    changeIndex = 0;
                    // SetChangePinBg turns every tab element back on, and SetNoCardPinBg then
                    // hides tabs whose count is zero or less. Calling them in the other order
                    // would undo the hiding.
                    SetChangePinBg(0);
                    SetNoCardPinBg();
                    carditem.CardDataUpdate(this.cardTypeIcon[0]);
                    // The badge follows the stored count of the new form. For example, counts
                    // [3,0,1] and a click on yijiBtn give showCardNum 3, so the badge text is "3".
                    showCardNum = cardTypeNums[0] ;
                    SetCardState();
                    SetCardTestStates(this.cardTypeIcon[0]);
                }

            });
            erjiBtn.onClick.AddListener(()=>
            {
                if (changeIndex != 1 &&this.cardTypeIcon[1] != "")
                {
                    changeIndex = 1;
                    SetChangePinBg(1);
                    SetNoCardPinBg();
                    carditem.CardDataUpdate(this.cardTypeIcon[1]);
                   
                    showCardNum = cardTypeNums[1] ;
                    SetCardState();
                    SetCardTestStates(this.cardTypeIcon[1]);
                }

            });
            sanjiBtn.onClick.AddListener(()=>
            {
                if (changeIndex != 2 && this.cardTypeIcon[2] != "")
                {
                    changeIndex = 2;
                    SetChangePinBg(2);
                    SetNoCardPinBg();
                    carditem.CardDataUpdate(this.cardTypeIcon[2]);
                    showCardNum = cardTypeNums[2] ;
                    SetCardState();
                    SetCardTestStates(this.cardTypeIcon[2]);
                }

            });
            AddEventTriggerOfWindow();
        }

        /// <summary>
        /// Adds a PointerEnter entry that opens the hover detail, a PointerExit entry that closes
        /// it, and a PointerClick entry that branches on mouse button and IsMakeGroup. All three
        /// read changeIndex when the event fires, so they always use the form shown at that moment.
        /// </summary>
        public void AddEventTriggerOfWindow()
        {
            // The EventTrigger component is added only once. Later calls keep the existing
            // trigger, so each pointer event fires once.
            if (eventTrigger != null)
                return;
            eventTrigger = carditem.img_icon.gameObject.AddComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = EventTriggerType.PointerEnter; //委托属性 这里是鼠标移入响应 
            entry.callback.AddListener(
                (data) =>
                {
                    // Passes the card, the current form's icon, this slot, true and the parent's
                    // name. The slot needs a parent transform here, because parent.name is read
                    // directly.
                    detailAc?.Invoke(cardPro,cardTypeIcon[changeIndex],this.gameObject,true, this.gameObject.transform.parent.name);
                   
                   
                });
            eventTrigger.triggers.Add(entry);

            EventTrigger.Entry entry2 = new EventTrigger.Entry();
            entry2.eventID = EventTriggerType.PointerExit; //委托属性 这里是鼠标移出响应 
            entry2.callback.AddListener(
                (data) =>
                {
                    closeDetailAc?.Invoke();
                });
            eventTrigger.triggers.Add(entry2);

            EventTrigger.Entry entry3 = new EventTrigger.Entry();
            entry3.eventID = EventTriggerType.PointerClick; //委托属性 这里是鼠标点击响应 
            entry3.callback.AddListener(
                (data) =>
                {
                    // EventTrigger passes pointer events as BaseEventData, so the cast recovers
                    // the button information that IsMouseRight inspects.
                    if (CardDataTool.IsMouseRight((PointerEventData)data))
                    {
                        Debug.Log("++++++点击鼠标右键 +++++++");
                        // A right click always opens details, whatever the value of IsMakeGroup.
                        acDetails?.Invoke(cardPro,cardTypeIcon[changeIndex]);
                    }
                    else
                    {
                        Debug.Log("++++++点击鼠标左键 +++++++ :" );
                    
                        if (IsMakeGroup)
                        {

                            // A form with a count of 0 cannot be added. A free card with
                            // showCardNum -1 passes this check.
                            if (showCardNum != 0)
                            {
                                // ClickCardOfLeftMausReturn is handed over as the reply, so this
                                // slot updates its counts only after the caller has accepted the
                                // card.
                                ClickColCardAc?.Invoke(cardPro.Id, cardTypeIcon[changeIndex],ClickCardOfLeftMausReturn);
                                
                            }

                        }

                        else
                        {
                            acDetails?.Invoke(cardPro,cardTypeIcon[changeIndex]);
                        }

                    }
                });
            eventTrigger.triggers.Add(entry3);
        }

        /// <summary>
        /// 设置卡牌组模式下的位置和缩放
        /// </summary>
        public void SetPosAndScaleOfMackGroup()
        {
            // Resets both position and scale, unlike SetTransPos, which leaves scale unchanged.
            RectTran.localPosition = Vector3.zero;
            RectTran.localScale = Vector3.one;

        }

        /// <summary>
        /// 设置评测的位置
        /// </summary>
        public void SetTransPos()
        {
            RectTran.localPosition = Vector3.zero;
        }

        /// <summary>
        /// 设置切换
        /// </summary>
        /// <param name="index"></param>
        public void SetChangePinBg(int index)
        {
            
            // Everything is switched on first and the "no" overlays are cleared. The checks below
            // then turn off the bg and liang objects of every tab except the selected one. For
            // example, index 1 leaves only erjibg and erjiliangbg lit, with all three buttons
            // visible. An index outside 0 to 2 turns off every bg.
            yijibg.SetActive(true);
            erjibg.SetActive(true);
            sanjibg.SetActive(true);
            yijiBtn.gameObject.SetActive(true);
            erjiBtn.gameObject.SetActive(true);
            sanjiBtn.gameObject.SetActive(true);
            yijiliangbg.SetActive(true);
            erjiliangbg.SetActive(true);
            sanjiliangbg.SetActive(true);
            this.noyijiGo.SetActive(false);
            this.noerjiGo.SetActive(false);
            this.nosanjiGo.SetActive(false);
            if (index != 0)
            {
                yijibg.SetActive(false);
                yijiliangbg.SetActive(false);
            }

            if (index != 1)
            {
                erjibg.SetActive(false);
                erjiliangbg.SetActive(false);
            }

            if (index != 2)
            {
                sanjibg.SetActive(false);
                sanjiliangbg.SetActive(false);
            }
        }

        // 处理显示
        public void SetNoCardPinBg()
        {
            // Laid over SetChangePinBg's result. A form with a count of zero or less loses its
            // button and highlight and shows its "no" object. A form with a positive count has its
            // button restored. The bg objects are left as they are.
            for (int i = 0; i < cardTypeNums.Count; i++)
            {
                if (cardTypeNums[i] <= 0)
                {
                    if (i == 0)
                    {
                        this.yijiliangbg.SetActive(false);
                        this.yijiBtn.gameObject.SetActive(false);
                        this.noyijiGo.SetActive(true);
                    }

                    if (i == 1)
                    {

                        this.erjiliangbg.SetActive(false);
                        this.erjiBtn.gameObject.SetActive(false);
                        this.noerjiGo.SetActive(true);
                    }

                    if (i == 2)
                    {

                        this.sanjiliangbg.SetActive(false);
                        this.sanjiBtn.gameObject.SetActive(false);
                        this.nosanjiGo.SetActive(true);
                    }
                    

                }

                else
                {

                    if (i == 0)
                    {
                        this.yijiBtn.gameObject.SetActive(true);
                        this.noyijiGo.SetActive(false);
                    }

                    if (i == 1)
                    {

                        this.erjiBtn.gameObject.SetActive(true);
                        this.noerjiGo.SetActive(false);
                    }

                    if (i == 2)
                    {

                        this.sanjiBtn.gameObject.SetActive(true);
                        this.nosanjiGo.SetActive(false);
                    }
                }
            }
        }

        public void SetUpdataCardData(List<string> cardIcons,List<int> cardNums,bool isShowN0 = false)
        {
            
            // Both lists are kept by reference. The free flag is cleared because this path never
            // marks a card as free.
            this.cardTypeNums = cardNums;
            this.cardTypeIcon = cardIcons;
            SetCardIsFreeCard(false);

            // Scans from the highest form down, so the highest form with a positive count wins.
            // For example, [2,0,1] selects index 2. If no count is positive, changeIndex keeps its
            // previous value, and the tabs and icon are left unchanged.
            for (int i = cardNums.Count-1; i >= 0; i--)
            {
                if (cardNums[i] > 0 )
                {
                    changeIndex = i;
                    SetChangePinBg(this.changeIndex);
                    carditem.CardDataUpdate(this.cardTypeIcon[this.changeIndex]);
                    break;
                }
            }
            showCardNum = cardTypeNums[changeIndex];
            SetCardState();
            SetCardTestStates(this.cardTypeIcon[changeIndex]);
            // With isShowN0 true, empty forms are also marked with their "no" objects.
            if (isShowN0)
                this.SetNoCardPinBg();
        }

        public void SetCardIsFreeCard(bool isFree)
        {
            isFreeCard = isFree;
            freeBgGo.SetActive(isFree);
        }

        /// <summary>
        /// 设置卡牌数据
        /// </summary>
        public void SetCardData(CardProperty cardPro,List<string> cardIcons,List<int> cardNums,
            Action<int,string,Action<bool>> clickCol,
            Action<CardProperty, string> cardDetailViewAc,
            Action<CardProperty, string,GameObject,bool,string> ac1, Action ac2,bool isMakeGroup = false,bool isShowNo = false)
        {
            // Clears any free flag left by earlier data, because the branches below set it again
            // only when they apply.
            SetCardIsFreeCard(false);
            this.cardPro = cardPro;
            this.cardTypeNums = cardNums;
            this.cardTypeIcon = cardIcons;
            IsMakeGroup = isMakeGroup;
            this.ClickColCardAc = clickCol;
            this.acDetails = cardDetailViewAc;
            this.detailAc = ac1;
            closeDetailAc = ac2;
            // Starts at 2, so the check below can tell when the scan found no positive count.
            int index = 2;
            for (int i = cardNums.Count-1; i >=0; i--)
            {
                if (cardNums[i] > 0)
                {
                    index = i;
                    SetChangePinBg(index);
                    showCardNum = cardTypeNums[index];
                    carditem.SetCardBaseData(cardPro,cardIcons[index]);
                    break;
                }
                
            }

            // 古遗卡
            if (index == 2 && cardNums[2] == 0)
            {
                bool isFob = false ;// 需要检测的是否为古遗卡

                // Weekly free cards are checked only while the free-card info exists and the
                // system time is before fightOrderEndtime.
                if (GameStaticData.weekFreeCardInfo != null && GameStaticData.SystemTime < UserInfoModel.Instance.fightOrderEndtime)
                {
                    for (int i = cardNums.Count-1; i >=0; i--)
                    {
                        if (cardIcons[i] != "")
                        {
                            // Each existing form is resolved to its Card record by card id and
                            // icon. That record's Id is compared with each weekly free card's Cid.
                            Card tmp = GameStaticData.GetCardBase(cardPro.Id, cardIcons[i]);
                            for (int j = 0; j < GameStaticData.weekFreeCardInfo.WeekFreeCards.Count; j++)
                            {
                                WeekFreeCard weekCard = GameStaticData.weekFreeCardInfo.WeekFreeCards[j];
                                if (tmp.Id == weekCard.Cid)
                                {
                                    isFob = true;
                                    this.SetCardIsFreeCard(true);
                                    index = i;
                                    SetChangePinBg(i);
                                    showCardNum = -1;
                                    carditem.SetCardBaseData(cardPro,cardIcons[i]);
                                    // This break leaves only the inner loop over free cards. The
                                    // isFob check below ends the outer loop over forms.
                                    break;
                                }
                            }

                            if (isFob)
                                break;
                        }
                    }
                }

                if (!isFob)
                {
                    // With no free match, the highest form with an icon is shown with its count of
                    // 0, so SetCardState hides the badge.
                    for (int i = cardNums.Count-1; i >=0; i--)
                    {
                        if (cardIcons[i] != "")
                        {
                            index = i;
                            SetChangePinBg(i);
                            carditem.SetCardBaseData(cardPro,cardIcons[i]);
                            showCardNum = cardTypeNums[i];
                            SetCardState();
                            break;
                        }
                    }
                }
               
            }

            // 免费体验 两张卡片
            if (cardNums[0] == -1)
            {
                for (int i = 0; i < cardIcons.Count; i++)
                {
                    if (cardIcons[i] != "")
                    {
                        index = i;
                        SetChangePinBg(i);
                        carditem.SetCardBaseData(cardPro,cardIcons[i]);
                        showCardNum = cardTypeNums[i];
                        this.SetCardIsFreeCard(true);
                        break;
                    }
                }
            }
            // changeIndex is set only after every branch, so the tab callbacks and pointer
            // callbacks see the final choice.
            changeIndex = index;

            SetCardState();

            this.SetCardTestStates(this.cardTypeIcon[changeIndex]);
            if (isShowNo)
                this.SetNoCardPinBg();
        }

        public void SetCardTestStates(string iconName)
        {
            // Looks up the Card record for the given form, and always leaves the state image
            // hidden.
            Card card = GameStaticData.GetCardBase(cardPro.Id, iconName);
            cardStateImg.gameObject.SetActive(false);
        }

        /// <summary>
        /// 左键点击制卡组 卡牌 增加或者 减少 =>用来回调
        /// isLast:卡牌组中数量不足时，是否拿走最后一张
        /// </summary>
        public void ClickCardOfLeftMausReturn(bool isLast = false)
        {
            // Free-trial cards have no stored count, so only the dimmed state is updated and
            // nothing is decremented.
            if (isFreeCard)
            {
                this.SetCardIsCanClick(isLast);
                return;
            }
            // Decrements the caller's list as well, since cardTypeNums is the same list the caller
            // passed in.
            cardTypeNums[changeIndex] -= 1;
            Debug.Log("ClickCardOfLeftMausReturn  The Num is:   "+cardTypeNums[changeIndex]);
            // When the current form runs out and isLast is false, the highest form that still has
            // copies is selected. For example, counts [1,0,1] at index 2 become [1,0,0], the view
            // moves to index 0, and showCardNum becomes 1.
            if (cardTypeNums[changeIndex] == 0 && !isLast)
            {
                // 3 is not a valid form, so it stays 3 only if no form has copies left.
                int index = 3;
                for (int i = this.cardTypeNums.Count - 1; i >= 0; i--)
                {
                    if (this.cardTypeNums[i] > 0)
                    {
                        index = i;
                        this.changeIndex = i;
                        this.SetChangePinBg(this.changeIndex);
                        this.carditem.CardDataUpdate(this.cardTypeIcon[this.changeIndex]);
                        this.showCardNum = this.cardTypeNums[this.changeIndex];
                        break;
                    }
                }

                if (index == 3) // 古遗卡
                {
                    bool isFob = false;
                    // 免费体验  降级
                    if (GameStaticData.SystemTime < UserInfoModel.Instance.fightOrderEndtime && GameStaticData.weekFreeCardInfo != null)
                    {
                        for (int i = 0; i < GameStaticData.weekFreeCardInfo.WeekFreeCards.Count; i++)
                        {
                          
                            // Weekly free cards are matched to this card by comparing their icon
                            // with form 0's icon. On a match, the slot falls back to a free
                            // display of form 0 with a single copy.
                            if (GameStaticData.GetCardBase(GameStaticData.weekFreeCardInfo.WeekFreeCards[i].Cid).Icon.Equals(this.cardTypeIcon[0]))
                            {
                                this.SetCardIsFreeCard(true);
                                isFob = true;
                                changeIndex = 0;
                                this.carditem.CardDataUpdate(this.cardTypeIcon[changeIndex]);
                                this.showCardNum = 1;
                                break;
                            }
                        }
                    }

                    // With no free match, the depleted form stays shown with showCardNum 0, so the
                    // badge is hidden.
                    if (!isFob)
                    {
                        this.carditem.CardDataUpdate(this.cardTypeIcon[changeIndex]);
                        this.showCardNum = this.cardTypeNums[changeIndex];
                    }

                }
                
                
            }
            else
            {
                // The current form still has copies, or isLast is true, so the view stays on it
                // and only the count is refreshed.
                this.carditem.CardDataUpdate(this.cardTypeIcon[changeIndex]);
                this.showCardNum = this.cardTypeNums[changeIndex];
            }
            this.SetCardState();

            this.SetCardTestStates(this.cardTypeIcon[changeIndex]);
            // isLast dims the card and shows cardFull. SetNoCardPinBg then hides the tabs of forms
            // that are now empty.
            if (isLast)
                this.SetCardIsCanClick(isLast);
            this.SetNoCardPinBg();
        }
        
        /// <summary>
        /// 设置卡牌状态
        /// </summary>
        public void SetCardState()
        {
            if (this.showCardNum == 0)
            {
                cardNumGo.SetActive(false);
                cardNumTxt.text = "";
                this.carditem.SetCardState(false);
            }

            else
            {
                // A single copy and a free card both show the badge without a number. Any other
                // nonzero value shows the number, for example 4 shows "4".
                if (this.showCardNum ==1 || this.showCardNum== -1)
                {
                    cardNumGo.SetActive(true);
                    cardNumTxt.text = "";
                }
                else
                {
                    cardNumGo.SetActive(true);
                    cardNumTxt.text = this.showCardNum.ToString();
                }
                this.carditem.SetCardState(true);
            }
        }

        /// <summary>
        /// 设置卡牌是否满员
        /// </summary>
        public void SetCardIsCanClick(bool isCanClick)
        {
            // true dims carditem to 0.4 alpha and shows the cardFull overlay. false restores full
            // alpha and hides the overlay.
            if (isCanClick)
            {
                this.carditem.setGameObjectAlpha(0.4f);
                cardFull.SetActive(true);
            }
            else
            {
                this.carditem.setGameObjectAlpha(1f);
                cardFull.SetActive(false);
            }
        }

        public void SetPinDisable()
        {
            // Hides the whole row of form tabs, their backgrounds and the "no" overlays together.
            pinParent.SetActive(false);
        }

        /// <summary>
        /// The running show animation. It is kept so a new call can stop the previous one.
        /// </summary>
        private Sequence showQuence;
        /// <summary>
        /// 设置显示的动画
        /// </summary>
        /// <param name="cardPro"></param>
        /// <param name="cardIcons"></param>
        /// <param name="cardNums"></param>
        /// <param name="clickCol"></param>
        /// <param name="cardDetailViewAc"></param>
        /// <param name="ac1"></param>
        /// <param name="ac2"></param>
        /// <param name="isMakeGroup"></param>
        /// <param name="isShowNo"></param>
        public void CardShowAni(CardProperty cardPro,List<string> cardIcons,List<int> cardNums,
            Action<int,string,Action<bool>> clickCol,
            Action<CardProperty, string> cardDetailViewAc,
            Action<CardProperty, string,GameObject,bool,string> ac1, Action ac2,bool isMakeGroup = false,bool isShowNo = false)
        {
            float aniTime = 0.3f;

            // Kill(false) stops the old sequence without completing it, so its pending callback
            // cannot apply older card data after the newer call.
            if(showQuence != null)
            {
                showQuence.Kill(false);
            }
            
            showQuence = DOTween.Sequence();
            
            // The timeline fades out over 0.0 to 0.3 s, swaps data at 0.25 s while the alpha is
            // near zero, and fades back in over 0.3 to 0.6 s.
            showQuence.Join(canGroup.DOFade(0, aniTime).SetEase(Ease.InQuad));
            
            showQuence.InsertCallback(0.25f, () =>
            {
                SetCardIsCanClick(false);
                // The data is applied inside the callback, so the new card appears only while the
                // slot is almost invisible. Any full-slot dimming from before is cleared first.
                SetCardData(cardPro,cardIcons,cardNums,clickCol,cardDetailViewAc,ac1,ac2,
                    isMakeGroup,isShowNo); // 开卡
                IsShow = true;
            }).Insert(aniTime, canGroup.DOFade(1f, aniTime).SetEase(Ease.InQuad));

            showQuence.Play();
        }
        
        

        /// <summary>
        /// Runs the base teardown first, then removes this view's GameObject.
        /// </summary>
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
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
