/*
 * Drives one phone deck-building slot that stands for every owned variant of one card property: it
 * sums the copies in its CardBackPackVo list, picks a card to show and draws the count, empty,
 * free and full looks. SetCardData or CardShowAni hand it the list and the owner's callbacks,
 * after OnInit has cached the child views through FindElement. Touch input arrives through a
 * UIEventListener on the card icon: a press selects the slot and invokes cleanAc, a hold past
 * durationThreshold opens details from M_Update, and a later tap asks the owner to add a card
 * through ClickAc or OpenChooseAc. The owner answers through ClickCardOfLeftMausReturn, which
 * subtracts the added copies and may switch the slot to a weekly free card.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using Lorlania;
using TMPro;

namespace GalneDor
{
    public class NewColCardItem_make : AView
    {
        public RectTransform RectTran;
        private CanvasGroup canGroup;
        public NewCardItem cardItem;
        public GameObject cardFull;
        public GameObject cardnullGo;
        public GameObject clickPhoneGo;
        public Image clickImg;
        public Image cardNumGo;//卡牌数量背景 
        public TextMeshProUGUI cardNumTxt;
        public UIEventListener eventListener;

        /// <summary>
        /// Total of the Num values of the non-free entries, or -1 when the slot holds only free
        /// cards; SetCardState and phonePointClick branch on 0, -1 and positive values.
        /// </summary>
        public int showCardNum = 0;
        public Image cardStateImg;
        public GameObject freeBgGo;

        public CardProperty cardPro = null;
        public Card showCard = null;
        public bool showFlash = false;
        public bool isFreeCard = false;

        public System.Action cleanAc;
        public System.Action<Card, bool> detailAc;
        public System.Action closeDetailAc;
        /// <summary>
        /// Arguments passed are the card, a count of 1, a flash flag of false,
        /// ClickCardOfLeftMausReturn as the reply callback, and null for the last action.
        /// </summary>
        public System.Action<Card, int, bool, Action<Card, int, bool, bool>, Action<Card, int, bool, bool>> ClickAc;
         public System.Action<List<CardBackPackVo>, System.Action<Card, int, bool, bool>> OpenChooseAc;
        public System.Action<Card, bool> ClickNoCardAc;//点击无卡的时候触发

        /// <summary>
        /// Seconds, compared against Time.time in M_Update.
        /// </summary>
        public float durationThreshold = 0.2f;    //定义长按的阀值
        /// <summary>
        /// An entry whose Num is -1 marks a free card rather than a count of owned copies.
        /// </summary>
        public List<CardBackPackVo> cardVoList = new List<CardBackPackVo>();

        public List<string> StateImgsList = new List<string>() 
        {
            "states01.png","states02.png","states03.png"
        };


        bool isPointerDown = false;
        bool longPressTriggered = false;
        private float timePressStarted;//记录按下的时间
        /// <summary>
        /// Counts pointer-ups on the icon; phonePointClick acts only when it is above 1, and both a
        /// long press and SetClickPhoneState(false) reset it to 0.
        /// </summary>
        public int ClickNum = 0;

        private Sequence clickAni;
        private Sequence showQuence;

        protected override void OnEnable()
        {
            base.OnEnable();
            LoadResources();
        }

        public override void LoadResources()
		{
			base.LoadResources();
        }

        public void FindElement()
        {
            RectTran = gameObject.GetComponent<RectTransform>();
            canGroup = gameObject.GetComponent<CanvasGroup>();
            cardItem = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
            cardFull = FindChild("cardfull");
            cardnullGo = FindChild("cardnull");
            cardStateImg = FindChild<Image>("cardstate");
            freeBgGo = FindChild("freeBg");
            clickPhoneGo = FindChild("clickphone");
            clickImg = FindChild<Image>("clickphone");
            cardNumGo = FindChild<Image>("numBg");
            cardNumTxt = FindChild<TextMeshProUGUI>("numBg/Text");

            clickPhoneGo.SetActive(false);
            freeBgGo.SetActive(false);
            cardStateImg.gameObject.SetActive(false);
        }

        public void ElementInit()
        {

        }

        public void AddEventTriggerOfPhone()
        {
            // Removing earlier listeners keeps the handlers from stacking when SetCardData runs
            // again on the same slot.
            UIEventListener[] eventToRemove = cardItem.img_icon.gameObject.GetComponents<UIEventListener>();
            if (eventToRemove.Length > 0)
            {
                for (int i = eventToRemove.Length - 1; i >= 0; --i)
                {
                    Destroy(eventToRemove[i]);
                }
            }

            eventListener = cardItem.img_icon.gameObject.AddComponent<UIEventListener>();

            eventListener.onPointerDown += phonePointDown;
            eventListener.onPointerUp += phonePointUp;
            eventListener.onPointerExit += phonePointExit;
            eventListener.onClick += phonePointClick;
        }

        public void phonePointDown(PointerEventData eventData)
        {
            // Turns on M_Update so the long-press timer can be checked every frame while the
            // finger is down.
            IsNeedUpdate = true;
            timePressStarted = Time.time;
            isPointerDown = true;
            longPressTriggered = false;
            // Only the first press of a selection clears other state through cleanAc and fades in
            // the highlight; later presses keep them.
            if (ClickNum == 0)
            {
                cleanAc?.Invoke();
                SetClickPhoneState(true);
            }
        }
        public void phonePointUp(PointerEventData eventData)
        {
            IsNeedUpdate = false ;
            isPointerDown = false;
            ClickNum++; 
        }
        public void phonePointExit(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            closeDetailAc?.Invoke();
        }
        public void phonePointClick(PointerEventData eventData)
        { 
            IsNeedUpdate = false;
            closeDetailAc?.Invoke();
            // A tap after the one that selected the slot is needed before anything is added.
            if (ClickNum > 1)
            {
                // A slot marked full by SetCardIsCanClick(true) ignores taps.
                if (cardFull.activeSelf)
                {
                    return;
                }
                // When the count returned equals 80, a popup is shown and nothing is added.
                if (MakeCardGroupController_phone.Instance.ReturnCardNums() == 80)
                {
                    PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(358), null, null, GameStaticData.GetWordValue(647), 1, false);
                    return;
                }
                var temp = cardVoList.Count;
                // Free-only slot: each free entry is offered to the owner with a count of 1.
                if (showCardNum == -1)
                {
                    for (int j = 0; j < cardVoList.Count; j++)
                    {
                        if (cardVoList[j].Num == -1)
                        {

                            Card tempCard = GameStaticData.GetCardBase((int)cardVoList[j].Cid);
                            ClickAc?.Invoke(tempCard, 1, false, ClickCardOfLeftMausReturn, null);
                        }
                    }
                    return;
                }

                if (showCardNum == 0)
                {
                    var card = showCard;
                    if (int.Parse(card.Type) != 1)
                    {
                        Card normalCard = GameStaticData.GetNormalCardBase(card.Cpid);
                    }

                }
                else
                {
                    bool ishave = false;
                    // The chooser opens when copies are split over several entries, or when one
                    // entry holds them all but some are flash; e.g. entries with Num 2 and 1 give
                    // showCardNum 3, and 3 > 2 on the first entry opens it.
                    for (int i = 0; i < cardVoList.Count; i++)
                    {
                        if (cardVoList[i].Num > 0 && showCardNum > cardVoList[i].Num)
                        {
                            ishave = true;
                            OpenChooseAc?.Invoke(cardVoList, ClickCardOfLeftMausReturn);
                            break;
                        }
                        else
                        {
                            if (showCardNum == cardVoList[i].Num && cardVoList[i].FlashNum > 0)
                            {
                                ishave = true;
                                OpenChooseAc?.Invoke(cardVoList, ClickCardOfLeftMausReturn);
                                break;
                            }
                        }
                    }
                    if (!ishave)
                    {
                        // With a single plain variant, each entry that still has copies is passed
                        // straight to ClickAc.
                        for (int i = 0; i < cardVoList.Count; i++)
                        {
                            if (cardVoList[i].Num > 0)
                            {
                                Card tempCard = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                                ClickAc?.Invoke(tempCard, 1, false, ClickCardOfLeftMausReturn, null);
                            }
                        }
                    }
                }
            }
        }


        public override void M_Update()
        {
            base.M_Update();
            // Fires once per press: longPressTriggered blocks repeats until the next pointer-down;
            // zeroing ClickNum makes the pointer-up that follows leave it at 1, so the release
            // does not add a card.
            if(isPointerDown && !longPressTriggered && (Time.time - timePressStarted > durationThreshold))
            {
                IsNeedUpdate = false;
                longPressTriggered = true;
                ClickNum = 0;
                detailAc?.Invoke(showCard, showFlash);
            }
        }


        public void SetUpdataCardData(List<CardBackPackVo> VoList)
        {
            cardVoList = VoList;
            // InitCardBaseData adds onto showCardNum, so it is zeroed first.
            showCardNum = 0;
            InitCardBaseData();
        }
        public void SetCardIsFreeCard(bool isFree)
        {
            isFreeCard = isFree;
            freeBgGo.SetActive(isFree); 
        }


        //表示抽选中怪物的状态
        //选择怪物中的光圈状态
        public void SetClickPhoneState(bool isClick)
        { 
            // Killing the running sequence stops an earlier fade from finishing after this one and
            // toggling the highlight back.
            clickAni?.Kill();
            clickAni = DOTween.Sequence();
            if (isClick)
            {
                clickPhoneGo.SetActive(true);
                // Alpha starts at 0 so the highlight always fades in over 0.2 seconds from
                // invisible.
                clickImg.color = new Color(clickImg.color.r, clickImg.color.g, clickImg.color.b, 0); 
                clickAni.Join(clickImg.DOFade(1, 0.2f).SetEase(Ease.InOutQuart));
                clickAni.Play();
            }
            else
            {
                // Deselecting also resets the tap count, so the next tap selects again instead of
                // adding.
                InitClickNumOfPhone();
                if (clickPhoneGo.activeSelf)
                {
                    clickAni.Join(clickImg.DOFade(0, 0.2f).SetEase(Ease.OutQuart));
                    // The highlight object is hidden only after the fade-out ends.
                    clickAni.AppendCallback(() => { clickPhoneGo.SetActive(false); });
                    clickAni.Play();
                }
            }

        }


        public void SetCardData(List<CardBackPackVo> cardBacks, Action<Card, bool> ac1,
            Action closeAc,Action ac2, Action<Card, bool> noCardAc, Action<Card, int, bool, Action<Card, int, bool, bool>, Action<Card, int, bool, bool>> ac3, Action<List<CardBackPackVo>, Action<Card, int, bool, bool>> ChooseAc)
        {
            // Touch handling is rebuilt only for the phone layout; the press state is cleared so a
            // press left over from the previous data cannot trigger a long press.
            if(GameStaticData.configvo.isPhoneShow)
            {
                isPointerDown = false;
                longPressTriggered = false;
                IsNeedUpdate = false;
                ClickNum = 0;
                AddEventTriggerOfPhone();
            }
            cardVoList = cardBacks;
            cleanAc = ac2;
            detailAc = ac1;
            closeDetailAc = closeAc;
            ClickNoCardAc = noCardAc;
            ClickAc = ac3;
            OpenChooseAc = ChooseAc;
            InitCardBaseData();
        }


        /// <summary>
        /// Needs at least one entry: cardPro comes from the first entry's card, and the fallback
        /// reads cardVoList[0].
        /// </summary>
        public void InitCardBaseData()
        {
            SetCardIsFreeCard(false);
            SetCardIsCanClick(false);
            bool ishave = false;

            for (int i = 0; i < cardVoList.Count; i++)
            {
                var item = cardVoList[i];
                var card = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                if (i == 0)
                {
                    cardPro = GameStaticData.GetCardProperty(card.Cpid);
                }

                // Free entries are left out of the sum and only flagged.
                if (item.Num != -1)
                {
                    showCardNum = showCardNum + item.Num;
                }
                else
                {
                    ishave = true; 
                }
            }



            // Example: entries with Num -1 and 0 sum to 0 with a free entry present, so the slot
            // becomes free-only with showCardNum -1; the loop has no break, so the last free entry
            // is the one shown.
            if (showCardNum == 0 & ishave)
            {
                showCardNum = -1;
                for (int i = 0; i < cardVoList.Count; i++)
                {
                    if (cardVoList[i].Num == -1)
                    {
                        showCard = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                        cardItem.SetCardBaseData(cardPro, showCard.Icon);
                        SetCardIsFreeCard(true);
                    }
                }
            }
            else
            {
                showCard = null;
                for (int i = 0; i < cardVoList.Count; i++)
                {
                    var item = cardVoList[i];
                    var card = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                    // Card.Type is parsed as an integer; the first card whose type is not 1 is
                    // preferred for display, else the first entry's card is used.
                    if (int.Parse(card.Type) != 1)
                    {
                        showCard = card;
                        cardItem.SetCardBaseData(cardPro, showCard.Icon); 
                        break;
                    }
                }
                if (showCard == null)
                {
                    showCard = GameStaticData.GetCardBase((int)cardVoList[0].Cid);
                    cardItem.SetCardBaseData(cardPro, showCard.Icon);
                }
            }
            SetCardState() ;

        }
        public void InitClickNumOfPhone()
        {
            ClickNum = 0;
        }

        public void SetCardTestStates(string iconName)
        {
            Card card = GameStaticData.GetCardBase(cardPro.Id, iconName);
            cardStateImg.gameObject.SetActive(false);
        }


        /// <summary>
        /// Reply from the owner after num copies were added. Example: showCardNum 3 with entry A
        /// Num 2 (type not 1) and B Num 1; adding 2 of A leaves showCardNum 1 and A at 0, so
        /// isSelectDone moves the display to B and the counter shows 1 over the limit.
        /// </summary>
        public void ClickCardOfLeftMausReturn(Card card, int num, bool isFlash, bool isLast = false)
        {
            // A free slot has no counts to update; only the full look follows isLast.
            if (isFreeCard)
            {
                SetCardIsCanClick(isLast);
                return;
            }

            //更新显示数据
            showCardNum = showCardNum - num;
            bool isSelectDone = false;
            for (int i = 0; i < cardVoList.Count; i++)
            {
                if (card.Id == cardVoList[i].Cid)
                {
                    cardVoList[i].Num = cardVoList[i].Num - num;
                    if (cardVoList[i].Num == 0 && int.Parse(card.Type) != 1)
                    {
                        isSelectDone = true;
                    }
                    if (isFlash)
                    {
                        cardVoList[i].FlashNum = cardVoList[i].FlashNum - num;
                    }
                }
            }

            //切换周卡
            if (showCardNum == 0 && !isLast && GameStaticData.SystemTime < UserInfoModel.Instance.fightOrderEndtime && GameStaticData.weekFreeCardInfo!=null)
            {
                for (int i = 0; i < GameStaticData.weekFreeCardInfo.WeekFreeCards.Count; i++)
                {
                    Card freeCard = GameStaticData.GetCardBase(GameStaticData.weekFreeCardInfo.WeekFreeCards[i].Cid);
                    if (freeCard.Cpid == cardPro.Id)
                    {
                        showCard = freeCard;
                        SetCardIsFreeCard(true);
                        cardItem.CardDataUpdate(freeCard.Icon);
                        showCardNum = -1;
                        break;
                    }
                }

            }
            //切换到非周卡
            if (showCardNum != 0 & isSelectDone)
            {
                for (int i = 0; i < cardVoList.Count; i++)
                {
                    if (cardVoList[i].Num > 0)
                    {
                        Card card1 = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                        showCard = card1; 
                        cardItem.SetCardBaseData(cardPro, showCard.Icon);
                        break;
                    }
                }
            }
            SetCardState();

            // isLast marks the slot full, which makes phonePointClick return early.
            if (isLast)
            {
                SetCardIsCanClick(isLast);
            }
        }

        public void ClickCardOfLeftMausReturn(bool isLast = false)
        {

        }



        public void SetCardState()
        {
            // Count badge shown and empty mark hidden by default; the branches below override
            // this.
            cardNumGo.gameObject.SetActive(true);
            cardnullGo.gameObject.SetActive(false);
            if (showCardNum == 0)
            {
                cardnullGo.gameObject.SetActive(true);
                cardNumGo.gameObject.SetActive(false);
                cardNumTxt.text = "";
                cardItem.SetCardState(false);
            }
            else if (showCardNum == 1 || showCardNum == -1)
            {

                cardNumTxt.text = "1" + "/" + cardPro.NumLimit.ToString();
                cardItem.SetCardState(true);
            }
            else
            {
                cardNumTxt.text = showCardNum.ToString() + "/" + cardPro.NumLimit.ToString();
                cardItem.SetCardState(true);
            }

        }

        /// <summary>
        /// True dims the count badge to 0.45 alpha and shows the full mark; false restores full
        /// opacity and hides it.
        /// </summary>
        public void SetCardIsCanClick(bool isCanotClick)
        {
            if (isCanotClick)
            {
                cardItem.SetCardState(false);
                cardFull.SetActive(true);
                cardnullGo.SetActive(false);
                cardNumGo.color = new Color(cardNumGo.color.r, cardNumGo.color.g, cardNumGo.color.b, 0.45f);
                cardNumTxt.color = new Color(cardNumTxt.color.r, cardNumTxt.color.g, cardNumTxt.color.b, 0.45f);
            }
            else
            {
                cardItem.SetCardState(true);
                cardFull.SetActive(false);
                cardNumGo.color = new Color(cardNumGo.color.r, cardNumGo.color.g, cardNumGo.color.b, 1f);
                cardNumTxt.color = new Color(cardNumTxt.color.r, cardNumTxt.color.g, cardNumTxt.color.b, 1f);
            }
        }

        public void CardShowAni(List<CardBackPackVo> cardBacks, Action<Card, bool> ac1,
            Action closeAc, Action ac2, Action<Card, bool> noCardAc, Action<Card, int, bool, Action<Card, int, bool, bool>, Action<Card, int, bool, bool>> ac3, Action<List<CardBackPackVo>, Action<Card, int, bool, bool>> ChooseAc)
        {
            // The slot fades out over 0.3 seconds; the data swap at 0.25 seconds happens while it
            // is almost invisible, and the fade back in runs from 0.3 to 0.6 seconds.
            float scondTime = 0.3f;
            showQuence?.Kill();
            showQuence = DOTween.Sequence();
            showQuence.Join(canGroup.DOFade(0, scondTime).SetEase(Ease.InOutQuart));
            showQuence.InsertCallback(0.25f, () =>
            {
                SetCardIsCanClick(false);
                SetCardData(cardBacks, ac1, closeAc, ac2, noCardAc, ac3, ChooseAc);
                IsShow = true;
            });

            showQuence.Insert(scondTime, canGroup.DOFade(1, scondTime).SetEase(Ease.InOutQuart));
            showQuence.Play();
        }



        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
        }


        // Once: a slot shown again keeps the card view that its data was set on.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Must run before SetCardData or CardShowAni, which use canGroup and the child
            // references cached here.
            FindElement();
            ElementInit();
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
