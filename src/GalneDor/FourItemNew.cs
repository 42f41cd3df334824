/*
 * Drives one card entry in a list or exchange screen. SetViewData, SetDanKaData,
 * SetDanKaDataOfMake or SetJiaoYiData look up the card and its property in GameStaticData by the
 * value object's Cid, then fill the image, name, title, count, price, degree and trade-tag
 * widgets. On enable the item finds its child widgets by name and attaches a fresh UIEventListener
 * to its button. A short press ends in a click that reports chooseIndex through Ac. Holding longer
 * than durationThreshold makes M_Update pass the cached property and icon to detailAc, and leaving
 * or clicking calls closeDetailAc, so a fill method must run before any long press.
 */
using System;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
namespace GalneDor
{
    /// <summary>
    /// Builds on BrinoVex.AView, setting its IsNeedUpdate and IsShow flags and overriding its
    /// M_Update and OnDestroyGO hooks.
    /// </summary>
    public class FourItemNew : BrinoVex.AView
    {
        public RectTransform thisRect;
        /// <summary>
        /// 点击
        /// </summary>
        public Button clickBtn;
        /// <summary>
        /// 卡片图片
        /// </summary>
        public Image cardItem;


        /// <summary>
        /// 标题文本
        /// </summary>
        public Text titleTxt;
        /// <summary>
        /// 主名称文本
        /// </summary>
        public Text nameTxt;
        /// <summary>
        /// 品级图片
        /// </summary>
        public Image degreeImg;
        public Text degreeTxt;

        /// <summary>
        /// 上架数量
        /// </summary>
        public GameObject numGo;
        public Text numsTxt;
        /// <summary>
        /// 交易标签
        /// </summary>
        public GameObject tranImgGo;

        /// <summary>
        /// 卡牌价格
        /// </summary>
        public Text priceTxt;
        /// <summary>
        ///  拍卖时间
        /// </summary>
        public Text timeTxt;
        /// <summary>
        /// 类型文本
        /// </summary>
        public Text typeTxt;

        /// <summary>
        /// 事件适配器
        /// </summary>
        public EventTrigger eventTrigger;
        /// <summary>
        /// Replaced on every enable by AddEventTriggerOfPhone; it carries the down, up, exit and
        /// click handlers below.
        /// </summary>
        public UIEventListener eventListener;
        /// <summary>
        /// 索引
        /// </summary>
        public int chooseIndex;
        /// <summary>
        /// 选择点击委托;传递pitem的下标，用作是否重复点击该物品
        /// </summary>
        public Action<int> Ac;
        /// <summary>
        /// 选择点击委托;传递pitem的状态，用作切换已满状态
        /// </summary>
        public Action<bool, int> collAc;
        /// <summary>
        ///  长按委托
        /// </summary>
        public Action<CardProperty, string> detailAc;
        /// <summary>
        ///  释放委托
        /// </summary>
        public Action closeDetailAc;
        /// <summary>
        /// Kept by the three GodsVo fill methods; SetCardNum changes its Count.
        /// </summary>
        public GodsVo godsVo;
        /// <summary>
        /// Kept only by SetJiaoYiData.
        /// </summary>
        public MyGodsVo myGodsVo;
        /// <summary>
        /// Compared with the seconds elapsed since pointer down; with 0.2, a press still held at
        /// 0.25 s counts as long.
        /// </summary>
        public float durationThreshold = 0.2f; // 长按阈值时间（秒）
        /// <summary>
        /// card and cardPro are cached by the fill methods so M_Update can pass them to detailAc on
        /// a long press.
        /// </summary>
        private Card card;
        private CardProperty cardPro;
        private bool isPointerDown;
        /// <summary>
        /// Latches true once detailAc fires, so one press raises at most one detail event.
        /// </summary>
        private bool longPressTriggered;
        private float timePressStarted;
        /// <summary>
        /// Counts presses not yet consumed: raised on pointer down, cleared by an accepted click,
        /// by a long press and by the DanKa fill methods.
        /// </summary>
        private int ClickNum;
        /// <summary>
        /// Runs on every enable, so the widgets are looked up again and the listener is rebuilt
        /// each time the item is re-enabled.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }
        /// <summary>
        /// Lookups go by child object name, so these strings must match the prefab's hierarchy;
        /// thisRect and clickBtn come from the item's own object.
        /// </summary>
        public void FindElement()
        {
            thisRect = gameObject.GetComponent<RectTransform>();
            clickBtn = gameObject.GetComponent<Button>();
            cardItem = FindChild<Image>("carditem");
            titleTxt = FindChild<Text>("titleTxt");
            nameTxt = FindChild<Text>("nameTxt");
            degreeImg = FindChild<Image>("degree");
            degreeTxt = FindChild<Text>("degreeTxt");
            numGo = FindChild("Image (1)");
            numsTxt = FindChild<Text>("numsTxt");
            tranImgGo = FindChild("tranImg");
            priceTxt = FindChild<Text>("priceTxt");
            timeTxt = FindChild<Text>("timeTxt");
            typeTxt = FindChild<Text>("typeTxt");


        }
        /// <summary>
        /// The listener is attached first, then IsNeedUpdate is turned off so the item starts with
        /// no press being timed.
        /// </summary>
        public void ElementInit()
        {
            AddEventTriggerOfPhone();
            IsNeedUpdate = false;
        }




        public void AddEventTriggerOfPhone()
        {
            // Old listeners are removed because OnEnable calls this each time; without it every
            // re-enable would add one more listener and each handler would run once per copy.
            // Unity's Destroy takes effect at the end of the frame.
            if (clickBtn.gameObject.GetComponents<UIEventListener>().Length > 0)
            {
                var events = clickBtn.gameObject.GetComponents<UIEventListener>();
                for (int i = events.Length - 1; i >= 0; i--)
                {
                    UnityEngine.Object.Destroy(events[i]);
                }
            }
            eventListener = clickBtn.gameObject.AddComponent<UIEventListener>();
            eventListener.onPointerDown += phonePointDown;
            eventListener.onPointerUp += phonePointUp;
            eventListener.onPointerExit += phonePointExit;
            eventListener.onClick += phonePointClick;

        }

        /// <summary>
        /// Starts timing a possible long press: records Time.time, clears the latch and counts one
        /// pending click.
        /// </summary>
        public void phonePointDown(UnityEngine.EventSystems.PointerEventData eventData)
        {
            IsNeedUpdate = true;
            timePressStarted = Time.time;
            isPointerDown = true;
            longPressTriggered = false;
            ClickNum = ClickNum + 1;
        }
        /// <summary>
        /// Stops the long-press check only; closing the detail view is left to phonePointExit and
        /// phonePointClick.
        /// </summary>
        public void phonePointUp(UnityEngine.EventSystems.PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
        }
        /// <summary>
        /// Leaving the item cancels the press and closes any open detail view.
        /// </summary>
        public void phonePointExit(UnityEngine.EventSystems.PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            closeDetailAc?.Invoke();

        }
        /// <summary>
        /// Every click plays the effect and closes the detail view, but reports the index only if a
        /// counted press is still pending.
        /// </summary>
        public void phonePointClick(UnityEngine.EventSystems.PointerEventData eventData)
        {
            AudioDeviceData.PalyAudioEffect("51", "3");
            IsNeedUpdate = false;
            closeDetailAc?.Invoke();
            // For example, press, hold 0.3 s, release: M_Update already set ClickNum to 0, so Ac
            // is skipped and only the detail view closes.
            if (ClickNum >= 1)
            {
                ClickNum = 0;
                Ac?.Invoke(chooseIndex);

            }
        }
        /// <summary>
        /// Fires only while the pointer is down, the latch is clear and more than durationThreshold
        /// seconds have passed; pressing at Time.time 10.0 and updating at 10.25 gives 0.25 &gt;
        /// 0.2.
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            if (isPointerDown && !longPressTriggered && Time.time - timePressStarted > durationThreshold)
            {
                IsNeedUpdate = false;
                longPressTriggered = true;
                // Clearing ClickNum keeps the click that ends this hold from also calling Ac.
                ClickNum = 0;
                detailAc?.Invoke(cardPro, card.Icon);

            }
        }
        /// <summary>
        /// Only the width changes; the current height is kept.
        /// </summary>
        public void SetItemWidth(float width)
        {
            thisRect.sizeDelta = new UnityEngine.Vector2(width, thisRect.sizeDelta.y);
        }



        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="index"></param>
        public void SetViewData(GodsVo vo, int index)
        {
            // Clears press state so a press begun under earlier data cannot fire a long press with
            // this card; ClickNum is left as it is here.
            isPointerDown = false;
            longPressTriggered = false;
            IsNeedUpdate = false;
            this.chooseIndex = index;
            this.godsVo = vo;
            // Cid is cast to int for the card lookup, and card.Cpid selects the property that
            // supplies name, title and degree.
            Card card = GameStaticData.GetCardBase((int)godsVo.Cid);
            CardProperty pro = GameStaticData.GetCardProperty(card.Cpid);
            this.card = card;
            this.cardPro = pro;
            cardItem.sprite = CardDataTool.GetCardIcon<Sprite>(card.Cversion, card.Icon);

            nameTxt.text = GameStaticData.GetCardPropLangName(pro.Id);
            titleTxt.text = GameStaticData.GetCardPropLangTitle(pro.Id);
            numsTxt.text = vo.Count.ToString();
            priceTxt.text = vo.Price.ToString();

            timeTxt.gameObject.SetActive(false);
            typeTxt.gameObject.SetActive(false);
            // With an empty title, the name text moves to anchored y 3 while keeping its x.
            if (string.IsNullOrEmpty(pro.Title))
            {
                RectTransform rectTransform = nameTxt.gameObject.GetComponent<RectTransform>();
                rectTransform.anchoredPosition = new UnityEngine.Vector2(rectTransform.anchoredPosition.x, 3);
            }
            // Here the trade tag shows only for Type 2; the DanKa fill methods show it for every
            // Type except 1.
            if (vo.Type == 2)
            {
                tranImgGo.SetActive(true);
            }
            else
            {
                tranImgGo.SetActive(false);
            }
            // Degree sprite and label are set only when a degree string exists; otherwise they are
            // left untouched.
            if (!string.IsNullOrEmpty(pro.ReraDegree))
            {
                TransactionControllerNew
                 .Instance.SetDegreeSprite(degreeImg, pro.ReraDegree);
                degreeTxt.text = GetCardDegree(pro.ReraDegree);
            }

            // Set last, after every widget holds the new data.
            IsShow = true;
        }



        /// <summary>
        /// Same fill as SetViewData, except that ClickNum is cleared and the trade tag shows for
        /// any Type other than 1.
        /// </summary>
        public void SetDanKaData(GodsVo vo, int index)
        {
            isPointerDown = false;
            longPressTriggered = false;
            IsNeedUpdate = false;
            ClickNum = 0;
            this.chooseIndex = index;
            this.godsVo = vo;
            Card card = GameStaticData.GetCardBase((int)vo.Cid);
            CardProperty pro = GameStaticData.GetCardProperty(card.Cpid);
            this.card = card;
            this.cardPro = pro;
            cardItem.sprite = CardDataTool.GetCardIcon<Sprite>(card.Cversion, card.Icon);

            nameTxt.text = GameStaticData.GetCardPropLangName(pro.Id);
            titleTxt.text = GameStaticData.GetCardPropLangTitle(pro.Id);
            numsTxt.text = vo.Count.ToString();
            priceTxt.text = vo.Price.ToString();

            timeTxt.gameObject.SetActive(false);
            typeTxt.gameObject.SetActive(false);
            if (string.IsNullOrEmpty(pro.Title))
            {
                RectTransform rectTransform = nameTxt.gameObject.GetComponent<RectTransform>();
                rectTransform.anchoredPosition = new UnityEngine.Vector2(rectTransform.anchoredPosition.x, 3);
            }
            if (vo.Type == 1)
            {
                tranImgGo.SetActive(false);
            }
            else
            {
                tranImgGo.SetActive(true);
            }
            if (!string.IsNullOrEmpty(pro.ReraDegree))
            {
                TransactionControllerNew
                 .Instance.SetDegreeSprite(degreeImg, pro.ReraDegree);
                degreeTxt.text = GetCardDegree(pro.ReraDegree);
            }
            IsShow = true;
        }

        /// <summary>
        /// 设置制卡的数据
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="index"></param>
        /// <param name="ac"></param>
        public void SetDanKaDataOfMake(GodsVo vo, int index, Action<Image, string> ac)
        {
            isPointerDown = false;
            longPressTriggered = false;
            IsNeedUpdate = false;
            ClickNum = 0;
            this.chooseIndex = index;
            this.godsVo = vo;
            Card card = GameStaticData.GetCardBase((int)vo.Cid);
            CardProperty pro = GameStaticData.GetCardProperty(card.Cpid);
            this.card = card;
            this.cardPro = pro;
            cardItem.sprite = CardDataTool.GetCardIcon<Sprite>(card.Cversion, card.Icon);

            nameTxt.text = GameStaticData.GetCardPropLangName(pro.Id);
            titleTxt.text = GameStaticData.GetCardPropLangTitle(pro.Id);
            numsTxt.text = vo.Count.ToString();
            priceTxt.text = vo.Price.ToString();

            timeTxt.gameObject.SetActive(false);
            typeTxt.gameObject.SetActive(false);
            if (string.IsNullOrEmpty(pro.Title))
            {
                RectTransform rectTransform = nameTxt.gameObject.GetComponent<RectTransform>();
                rectTransform.anchoredPosition = new UnityEngine.Vector2(rectTransform.anchoredPosition.x, 3);
            }
            if (vo.Type == 1)
            {
                tranImgGo.SetActive(false);
            }
            else
            {
                tranImgGo.SetActive(true);
            }
            if (!string.IsNullOrEmpty(pro.ReraDegree))
            {
                ac?.Invoke(degreeImg, pro.ReraDegree);
                degreeTxt.text = GetCardDegree(pro.ReraDegree);
            }
            IsShow = true;
        }

        /// <summary>
        /// Subtracts num from the stored count and redraws it; with Count 5 and num 2 the item
        /// shows 3. A fill method must have set godsVo first.
        /// </summary>
        public void SetCardNum(int num)
        {
            int cunum = godsVo.Count - num;
            godsVo.Count = cunum;
            numsTxt.text = godsVo.Count.ToString();
        }
        #region 交易所
        /// <summary>
        /// 设置交易数据
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="index"></param>
        public void SetJiaoYiData(MyGodsVo vo, int index)
        {
            this.chooseIndex = index;
            myGodsVo = vo;
            Card card = GameStaticData.GetCardBase((int)vo.Cid);
            CardProperty pro = GameStaticData.GetCardProperty(card.Cpid);
            this.card = card;
            this.cardPro = pro;
            numGo.SetActive(false);
            numsTxt.gameObject.SetActive(false);
            timeTxt.gameObject.SetActive(true);
            typeTxt.gameObject.SetActive(true);
            cardItem.sprite = CardDataTool.GetCardIcon<Sprite>(card.Cversion, card.Icon);
            nameTxt.text = GameStaticData.GetCardPropLangName(pro.Id);
            titleTxt.text = GameStaticData.GetCardPropLangTitle(pro.Id);
            // EndTime is shown exactly as received.
            timeTxt.text = vo.EndTime;
            degreeImg.gameObject.SetActive(false);
            degreeTxt.gameObject.SetActive(false);

            typeTxt.gameObject.SetActive(true);
            if (string.IsNullOrEmpty(pro.Title))
            {
                RectTransform rectTransform = nameTxt.gameObject.GetComponent<RectTransform>();
                rectTransform.anchoredPosition = new UnityEngine.Vector2(rectTransform.anchoredPosition.x, 3);
            }
            // Type 1 shows Price, and any other Type shows BidPrice. Types 1 and 2 share word 506,
            // while any other Type gets word 507 and the trade tag.
            if (vo.Type == 1)
            {
                tranImgGo.SetActive(false);
                typeTxt.text = GameStaticData.GetWordValue(506);
                priceTxt.text = vo.Price.ToString();
            }
            else if (vo.Type == 2)
            {
                tranImgGo.SetActive(true);
                typeTxt.text = GameStaticData.GetWordValue(506);
                priceTxt.text = vo.BidPrice.ToString();
            }
            else
            {
                tranImgGo.SetActive(true);
                typeTxt.text = GameStaticData.GetWordValue(507);
                priceTxt.text = vo.BidPrice.ToString();
            }

            IsShow = true;
        }
        #endregion
        /// <summary>
        /// Maps the five known degree strings to localized words by word id; any other string is
        /// returned as is, and null falls to default and comes back null.
        /// </summary>
        public string GetCardDegree(string degree)
        {
            string strDegree = "";
            switch (degree)
            {
                case "原石":
                    strDegree = GameStaticData.GetWordValue(174);
                    break;
                case "黄铜":
                    strDegree = GameStaticData.GetWordValue(173);
                    break;
                case "铸银":
                    strDegree = GameStaticData.GetWordValue(172);
                    break;
                case "黄金":
                    strDegree = GameStaticData.GetWordValue(171);
                    break;
                case "宝钻":
                    strDegree = GameStaticData.GetWordValue(170);
                    break;
                default:
                    strDegree = degree;
                    break;
            }

            return strDegree;
        }

        /// <summary>
        ///  剩余多长时间
        /// </summary>
        /// <param name="downtimes"></param>
        /// <returns></returns>
        public string ReturnRemainTime(long downtimes)
        {
            string dtime = "";
            int day = 0;
            int hour = 0;
            long minute = 0;
            long second = 0;

            // Integer division drops the leftover milliseconds.
            second = downtimes / 1000;
            if (second > 60)
            {
                minute = second / 60;
                second = second % 60;
            }
            // Worked example: 3,725,000 ms gives 3725 s, then 62 min 5 s, then 1 h 2 min, so the
            // result is the hours-and-minutes form with 1 and 2.
            if (minute > 60)
            {
                hour = (int)minute / 60;
                minute = minute % 60;
            }

            // Worked example: 90,061,000 ms gives 90061 s, then 1501 min 1 s, then 25 h 1 min,
            // then 1 day 1 h.
            if (hour > 24)
            {
                day = hour / 24;
                hour = hour % 24;
            }

            if (day > 0)
            {
                dtime = day + "天" + hour + "时";
            }
            else if (hour > 0)
            {
                dtime = hour + "时" + minute + "分钟";
            }
            else if (minute > 0)
            {
                dtime = minute + "分钟" + second + "秒";
            }
            else
            {
                dtime = second + "秒";
            }
            return dtime;
        }

        /// <summary>
        /// 重置序号
        /// </summary>
        /// <param name="index"></param>
        public void ResetItemIndex(int index)
        {
            chooseIndex = index;
        }
        /// <summary>
        /// 设置是否点击背景
        /// </summary>
        /// <param name="isShow"></param>
        public void SetIsClickBg(bool isShow)
        {
            if (isShow)
            {
                nameTxt.color = UnityEngine.Color.white;
                numsTxt.color = UnityEngine.Color.white;
                degreeImg.color = UnityEngine.Color.white;


            }
            else
            {
                nameTxt.color = new UnityEngine.Color(190f / 255f, 190f / 255, 190f / 255, 1);
                numsTxt.color = new UnityEngine.Color(190f / 255f, 190f / 255, 190f / 255, 1);
                degreeImg.color = new UnityEngine.Color(150f / 255f, 150f / 255, 150f / 255, 1);
            }
        }


        #region 释放相关
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        /// <summary>
        /// Runs the base teardown first, then calls DestoryGameObject.
        /// </summary>
        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            DestoryGameObject();
        }
        #endregion
    }
}
