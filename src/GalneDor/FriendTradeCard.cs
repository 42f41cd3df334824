/*
 * Wraps a NewCardItem as one selectable card in a trade list. It reports pointer actions through
 * tradeAc with the item's list index and a code: 1 for a click while copies remain, 2 on hover or
 * long press, and 3 when the pointer leaves. GameStaticData.configvo.isPhoneShow picks the input
 * set. Phone mode uses a UIEventListener with a press timer checked in M_Update; otherwise an
 * EventTrigger handles enter, exit and click. AllHaveCard holds the owned total and haveCard the
 * copies still available, and SetCardState redraws the count after every change.
 */
using System;
using GalneDor;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class FriendTradeCard : AView
    {
        public NewCardItem cardItem;
        private CanvasGroup canGroup;
        public GameObject cardNumGo;
        public TextMeshProUGUI cardNumTxt;
        public EventTrigger eventTrigger;
        public UIEventListener eventListener;

        public CardProperty cardData;
        public string cardIconName = "";
        /// <summary>
        /// Long-press state: pointer down records the time, and M_Update compares the time held
        /// with durationThreshold seconds.
        /// </summary>
        private bool isPointerDown = false;
        private bool longPressTriggered = false;
        private float timePressStarted;
        public float durationThreshold = 0.4f;
        public int ClickNum;
        public int AllHaveCard;//拥有总卡牌数
        public int haveCard;//可装配卡牌数
        public int listIndex;
        public Action<int,int> tradeAc;
        public void FindElement()
        {
            canGroup = gameObject.GetComponent<CanvasGroup>();
            cardNumGo = FindChild("cardnumBg");
            cardNumTxt = this.FindChild<TextMeshProUGUI>("cardnumBg/cardsNum");

            cardItem = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
        }
        public void ElementInit()
        {
            if (GameStaticData.configvo.isPhoneShow)
            {
                // IsNeedUpdate is switched on only from pointer down until pointer up, exit or the
                // long press firing.
                isPointerDown = false;
                longPressTriggered = false;
                IsNeedUpdate = false;
                AddEventListener();
            }
            else
            {
                AddEventTriggerOfWindow();
            }
        }

        public void AddEventTriggerOfWindow()
        {
            eventTrigger = cardItem.img_icon.gameObject.AddComponent<EventTrigger>();
            EventTrigger.Entry PointerEnter = new EventTrigger.Entry();
            PointerEnter.eventID = EventTriggerType.PointerEnter;
            PointerEnter.callback.AddListener((data) => {
                tradeAc?.Invoke(listIndex, 2);
            });
            eventTrigger.triggers.Add(PointerEnter);

            EventTrigger.Entry PointerExit = new EventTrigger.Entry();
            PointerExit.eventID = EventTriggerType.PointerExit;
            PointerExit.callback.AddListener((data) => {
                tradeAc?.Invoke(listIndex, 3);
            });
            eventTrigger.triggers.Add(PointerExit);

            EventTrigger.Entry PointerClick = new EventTrigger.Entry();
            PointerClick.eventID = EventTriggerType.PointerClick;
            PointerClick.callback.AddListener((data) => {
                // With no copies left a click sends nothing, but hover codes 2 and 3 are still
                // sent.
                if (haveCard > 0)
                {
                    tradeAc?.Invoke(listIndex, 1);
                }
            });
            eventTrigger.triggers.Add(PointerClick);
        }

        public void AddEventListener()
        {
            eventListener = cardItem.img_icon.gameObject.AddComponent<UIEventListener>();
            eventListener.onPointerDown += phonePointDown;
            eventListener.onPointerUp += phonePointUp;
            eventListener.onPointerExit += OnMouseExit;
            eventListener.onClick += phonePointClick;
        }

        public void phonePointDown(PointerEventData eventData)
        {
            IsNeedUpdate = true;
            timePressStarted = Time.time;
            isPointerDown = true;
            longPressTriggered = false;
        }
        public void phonePointUp(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
        }

        public void OnMouseExit(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            tradeAc?.Invoke(listIndex, 3);
        }

        public void phonePointClick(PointerEventData eventData)
        {
            // A click that ends a long press is dropped, because longPressTriggered stays true
            // until the next pointer down.
            if (haveCard > 0 && !longPressTriggered)
            {
                tradeAc?.Invoke(listIndex, 1);
            }
        }
        public override void M_Update()
        {
            base.M_Update();
            // With the 0.4 threshold, a press held 0.5 seconds sends code 2 once and sets
            // longPressTriggered, so later frames and the release click send nothing more.
            if (isPointerDown && !longPressTriggered)
            {
                if (Time.time - timePressStarted > durationThreshold)
                {
                    IsNeedUpdate = false;
                    longPressTriggered = true;
                    ClickNum = 0;
                    tradeAc?.Invoke(listIndex, 2);
                }
            }
        }
        public void SetCardBaseData(CardProperty cardpro, string cardIcon, int num, int index,Action<int, int> Ac)
        {
            tradeAc = Ac;
            cardData = cardpro;
            cardIconName = cardIcon;
            AllHaveCard = num;
            // Both counts start at the owned total, so no copies are taken yet.
            haveCard = num;
            listIndex = index;
            cardItem.SetCardBaseData(cardpro, cardIcon);
            SetCardState();
        }

        public void CardNumAddOrDownNum(int num)
        {
            // Sets the available count from the total instead of adjusting the current value: with
            // 5 owned and num 2, haveCard becomes 3.
            haveCard = AllHaveCard - num;
            SetCardState();
        }

        //不同列点击后调用
        public void CardNumUpDate(bool isClickCol)
        {
            // Taking a card lowers the available count by one, and returning it raises it by one.
            if (isClickCol)
            {
                haveCard -= 1;
            }
            else
            {
                haveCard += 1;
            }
            SetCardState();
        }

        public void SetCardState()
        {
            // Zero hides the count and passes false to the card item; one also hides the count but
            // passes true; two or more show the number.
            if (haveCard == 0)
            {
                cardNumGo.SetActive(false);
                cardNumTxt.text = "";
                cardItem.SetCardState(false);
            }
            else if (haveCard == 1)
            {
                cardNumGo.SetActive(false);
                cardNumTxt.text = "";
                cardItem.SetCardState(true);
            }
            else
            {
                cardNumGo.SetActive(true);
                cardNumTxt.text = (this.haveCard).ToString();
                cardItem.SetCardState(true);
            }
        }
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
        // Once: the picker hides its pooled items and shows them again.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // FindElement must come first, because ElementInit attaches listeners to
            // cardItem.img_icon, which FindElement creates.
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
