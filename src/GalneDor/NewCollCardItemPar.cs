/*
 * Displays one card slot in a collection grid, built from a list of backpack entries that share
 * one card property. SetCardData, or CardShowAni, which fades the slot out and back in around it,
 * stores the entries and callbacks and calls InitCardShowData. That method sums the held counts,
 * picks which entry's icon to draw, and chooses between a count badge, a flash effect and a weekly
 * free badge. On phone builds, pointer handlers on the icon and the M_Update poll share the press
 * fields to tell a tap from a hold.
 */
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using Lorlania;
using BrinoVex;

namespace GalneDor
{
    public class NewCollCardItemPar : AView
    {
        /// <summary>
        /// Entries shown together in this one slot; the first entry's Cid decides cardPro for the
        /// whole slot.
        /// </summary>
        public List<CardBackPackVo> cardVoList = new List<CardBackPackVo>();

        public RectTransform RectTran;
        /// <summary>
        /// Its alpha is the only thing CardShowAni animates.
        /// </summary>
        private CanvasGroup canGroup;
        public NewCardItem cardItem;

        [HideInInspector]public TextMeshProUGUI cardNumTxt;
        [HideInInspector]public GameObject numBg;

        public UIEventListener eventListener;
        public List<string> StateImgsList = new List<string>(){"states01.png","states02.png","states03.png"};
        /// <summary>
        /// Sum of Num over all entries, or -1 when the slot is shown as a weekly free card; both 0
        /// and -1 hide the count badge.
        /// </summary>
        [HideInInspector]public int showCardNum;
        //显示卡牌的状态  兑换 
        [HideInInspector]public UnityEngine.UI.Image cardStateImg;
        [HideInInspector]public GameObject freeBgGo;
        [HideInInspector]public CardProperty cardPro;
        /// <summary>
        /// Entry whose icon is drawn; InitCardShowData leaves it unchanged when no entry qualifies,
        /// and the detail callbacks read its Icon.
        /// </summary>
        public Card showCar;

        #region 卡片闪光效果
        [HideInInspector]public bool isShowFlash;
        [HideInInspector]public bool isFreeCard;
        private GameObject flashGo;
        #endregion

        #region 打开放大视图

        private bool isPointerDown = false;
        /// <summary>
        /// Seconds a press must last before M_Update fires detailAc instead of waiting for a tap.
        /// </summary>
        public float durationThreshold = 0.2f;//长按时间
        private bool longPressTriggered = false;//是否长按
        private float timePressStarted;//按压开始时间
        //鼠标按下或者长按触发
        public System.Action<CardProperty,string> detailAc;//长按进入详情视图
        //鼠标松开触发
        public System.Action closeDetailAc;
       //点击进入详情视图
        public System.Action<CardProperty,string> detailViewAc;
        
        //加入脚本控制是点击还是长按
        public int ClickNum = 0;
        protected override void OnEnable()
        {
            base.OnEnable();
            LoadResources();
            FindElement();
            ElementInit();
        }
        public override void LoadResources()
        {
            base.LoadResources();
        }
        #endregion

        #region 初始化
        /// <summary>
        /// 查找对应节点
        /// </summary>
        public void FindElement()
        {
            RectTran = this.gameObject.GetComponent<RectTransform>();
            canGroup = this.gameObject.GetComponent<CanvasGroup>();
            // Wraps the NewCardItem child, whose img_icon later receives the pointer listener and
            // any flash prefab or material.
            cardItem = AView.CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
            cardStateImg = FindChild<Image>("cardstate");
            freeBgGo = FindChild("freeBg");
            numBg = FindChild("Image");
            cardNumTxt = this.FindChild<TMPro.TextMeshProUGUI>("Image/cardsNum");
            // Starts with both badges hidden until data decides otherwise.
            freeBgGo.SetActive(false);
            cardStateImg.gameObject.SetActive(false);
            
        }
        /// <summary>
        /// 节点初始化赋值等
        /// </summary>
        public void ElementInit()
        {
            
        }

        /// <summary>
        /// 移动端  增加对应的事件触发器
        /// </summary>
        public void AddEventTriggerOfPhone()
        {
            // Removes any listeners already on the icon, last to first. Each SetCardData call on
            // phone adds a fresh one, so without this the handlers would stack and a single tap
            // would run once per earlier call.
            UIEventListener[] para = cardItem.img_icon.gameObject.GetComponents<UIEventListener>();
            if (para != null && para.Length > 0)
            {
                for (int i = para.Length - 1; i >= 0; i--) 
                { 
                  UnityEngine.Object.Destroy(para[i]);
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
            // Raised on press and lowered again on release, exit, click and when the long press
            // fires.
            IsNeedUpdate = true;
            timePressStarted = Time.time;
            isPointerDown = true;
            longPressTriggered = false;
            //如果有该事件也是叠加进行
            ClickNum += 1;
        }
        public void phonePointUp(PointerEventData eventData)
        {
            // Stops the hold timer only; ClickNum is kept so the click that follows can still open
            // the detail view.
            IsNeedUpdate = false;
            isPointerDown = false;
        }
        public void phonePointExit(PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            // Leaving the icon also closes any preview opened by a long press.
            closeDetailAc?.Invoke();
        }
        public void phonePointClick(PointerEventData eventData)
        {
            // Sound plays on every click, hold or tap; the preview is then closed before the tap
            // test below.
            AudioDeviceData.PalyAudioEffect("51","3");
            IsNeedUpdate = false;
            closeDetailAc?.Invoke();
            // Opens the detail view only for a short tap. After a hold, ClickNum is already 0, so
            // the click just closes the preview.
            if (ClickNum >= 1)
            {
                ClickNum = 0;
                detailViewAc?.Invoke(cardPro,showCar.Icon); 
            }
        }
        /// <summary>
        /// 判断长按之后使用放大详情视图
        /// </summary>
        public override void M_Update()
        {
            base.M_Update();
            if (isPointerDown && !longPressTriggered)  // 检查是否正在按下并且还未触发长按事件
            {
                // Example: a press at Time.time 5.00 stays below the threshold at 5.15; at 5.21
                // the elapsed 0.21 is over the default 0.2, so the preview opens once and
                // longPressTriggered blocks any repeat until the next press.
                if (Time.time - timePressStarted > durationThreshold)  // 检查是否已经过了足够的时间
                {
                    IsNeedUpdate = false;
                    longPressTriggered = true;  // 标记长按事件已被触发
                    //长按触发
                    ClickNum = 0;
                    // Uses showCar.Icon, so showCar must already have been set by
                    // InitCardShowData.
                    detailAc?.Invoke(cardPro,showCar.Icon);
                }
            }
        }
        #endregion
        /// <summary>
        /// 设置卡牌运势
        /// </summary>
        public void SetCardIsFreeCard(bool isFree)
        {
            isFreeCard = isFree;
            // Shows or hides the free badge together with the flag.
            freeBgGo.SetActive(isFree);
        }
        /// <summary>
        /// 设置卡牌数量状态
        /// </summary>
        public void SetCardState()
        {
            
            // 0 means nothing held and -1 means the weekly free display; both clear the count text
            // and call cardItem.SetCardState(false).
            if (showCardNum == 0 || showCardNum == -1)
            {
                cardNumTxt.text = "";
                cardItem.SetCardState(false);
                numBg.SetActive(false);
                return;
            }
            // Both branches show the badge and call SetCardState(true); only the text source
            // differs.
            if (showCardNum == 1)
            {
                numBg.SetActive(true);
                cardNumTxt.text = "1";
                cardItem.SetCardState(true);
            }
            else
            {
                numBg.SetActive(true);
                cardNumTxt.text = showCardNum.ToString();
                cardItem.SetCardState(true);
            }
        }
        /// <summary>
        /// 清除卡牌闪光效果
        /// </summary>
        public void ClearCardGo()
        {
            // Destroys every child of the icon, not only flashGo, counting down so removal does
            // not shift the indexes still to visit. Object.Destroy takes effect at the end of the
            // frame.
            for (int i = cardItem.img_icon.transform.childCount-1; i >=0; i--) 
            { 
                Object.Destroy(cardItem.img_icon.transform.GetChild(i).gameObject); 
            }
            flashGo = null;
            // Clears the material that SetCardFlash sets for type "2".
            cardItem.img_icon.material = null;
        }

        /// <summary>
        /// Replaces the entries and redraws, keeping the existing callbacks and phone listener.
        /// </summary>
        public void SetUpdataCardData(List<CardBackPackVo> cardIcons)
        {
            cardVoList = cardIcons;
            InitCardShowData();
        }
        /// <summary>
        /// 设置数据 
        /// </summary>
        public void SetCardData(List<CardBackPackVo> cardIcons,System.Action<CardProperty,string> ac1,System.Action closeAc,System.Action<CardProperty,string> viewAc)
        {
            // On phone builds, resets the press state and reattaches the listener before new data
            // arrives, so a half-finished press from earlier data cannot fire a preview.
            if (GameStaticData.configvo.isPhoneShow == true)
            {   
                isPointerDown = false;
                longPressTriggered = false;
                IsNeedUpdate = false;
                ClickNum = 0;
                AddEventTriggerOfPhone();
            }
            cardVoList = cardIcons;
            detailAc = ac1;
            closeDetailAc = closeAc;
            detailViewAc = viewAc;
            InitCardShowData();
        }
        /// <summary>
        /// 设置卡牌数据
        /// </summary>
        public void InitCardShowData()
        {
            // Resets the count, flash and free state and removes any earlier flash objects before
            // deciding again, so reused slots start clean.
            showCardNum = 0;
            isShowFlash = false; 
            ClearCardGo();
            SetCardIsFreeCard(false);
            // Gives an interim state; SetCardState at the end calls cardItem.SetCardState again
            // and has the final say.
            SetCardIsCanClick(false);
            //普通闪光卡牌的数据加入
            bool isHaveFlash = false;
            bool isHaveNormalCar = false;
            for (int i = 0; i< cardVoList.Count; i++)
            {
                CardBackPackVo item = cardVoList[i];
                // int.Parse on cardShow.Type throws a FormatException if the text is not numeric.
                Card cardShow = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                if (i == 0) {
                    // Only the first entry sets cardPro; with an empty list it keeps its previous
                    // value.
                    cardPro = GameStaticData.GetCardProperty(cardShow.Cpid);
                }
                if (int.Parse(cardShow.Type) == 1  && item.FlashNum >0)
                {
                    isHaveFlash = true; 
                }
                else if (int.Parse(cardShow.Type) != 1 && item.Num > 0)
                {
                    isHaveNormalCar = true;
                }
                // Num is added for every entry, whatever its Type, so a Type 1 entry with Num 2
                // makes the slot count 2 even when isHaveNormalCar stays false.
                showCardNum +=item.Num;
            }
            if (showCardNum != 0)
            {
                // If any non Type 1 entry has Num above 0, the first non Type 1 entry in the list
                // is drawn, even one whose own Num is 0.
                if (isHaveNormalCar == true)
                {
                    for (int i = 0; i < cardVoList.Count; i++)
                    {
                        CardBackPackVo item = cardVoList[i];
                        Card cardShow = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                        if (int.Parse(cardShow.Type) == 1)
                        {
                            continue;
                        }
                        showCar = cardShow;
                        cardItem.SetCardBaseData(cardPro, showCar.Icon);
                        break;
                    } 
                }
                else
                {
                    // Otherwise the first Type 1 entry is drawn. Example: [A Type 2 Num 0, B Type
                    // 1 Num 2 FlashNum 1] gives count 2, no normal card, so B is shown with its
                    // flash effect.
                    for (int i = 0; i < cardVoList.Count; i++)
                    {
                        CardBackPackVo item = cardVoList[i];
                        Card cardShow = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                        if (int.Parse(cardShow.Type) != 1)
                        {
                            continue;
                        }
                        showCar = cardShow;
                        cardItem.SetCardBaseData(cardPro, showCar.Icon);
                        if (isHaveFlash == false)
                        {
                            break;
                        }
                        // The flash effect is added only when some Type 1 entry has FlashNum above
                        // 0.
                        isShowFlash = true;
                        SetCardFlash();
                        break;
                    }
                }
                
       
            }
            else //数量为零的话就查看是否是免费运势
            {
                bool isFreeCardTag = false;
                // Free display is checked only while weekFreeCardInfo exists and SystemTime is
                // before fightOrderEndtime.
                if (GameStaticData.weekFreeCardInfo != null && GameStaticData.SystemTime < UserInfoModel.Instance.fightOrderEndtime )
                {
                    // Scans entries from last to first, and the first one found in the weekly free
                    // list wins; both loops stop at the first match.
                    for (int i = cardVoList.Count - 1; i >= 0; i--)
                    {
                        Card cardShow = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                        for (int url = 0; url < GameStaticData.weekFreeCardInfo.WeekFreeCards.Count; url++)
                        {
                            var item = GameStaticData.weekFreeCardInfo.WeekFreeCards[url];
                            if (cardShow.Id == item.Cid)
                            {
                                //说明是免费运势当前卡牌
                                isFreeCardTag = true;
                                //表示是免费運勢卡牌
                                SetCardIsFreeCard(true);
                                // -1 hides the count badge in SetCardState while the free badge
                                // stays on.
                                showCardNum = -1;
                                showCar = cardShow;
                                cardItem.SetCardBaseData(cardPro, showCar.Icon);
                                break;
                            }
                        }
                        if (isFreeCardTag == true)
                        {
                            break;
                        }
                    }
                }
                // With nothing held and no free match, the first Type 1 entry is drawn without any
                // flash effect; if there is none, no icon is set here.
                if (isFreeCardTag == false)
                {
                    //显示闪光牌型
                    for (int i = 0; i < cardVoList.Count; i++)
                    {
                        CardBackPackVo item = cardVoList[i];
                        Card cardShow = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                        if (int.Parse(cardShow.Type) != 1)
                        {
                            continue;
                        }
                        showCar = cardShow;
                        cardItem.SetCardBaseData(cardPro, showCar.Icon);
                        break;
                    
                    }
                }

            }
            // Runs after all branches, so the badge and the cardItem state reflect the final
            // showCardNum, including -1.
            SetCardState();
            SetCardTestStates();
        }
        #region 设置卡牌图片和状态
        /// <summary>
        /// 设置卡牌闪光效果
        /// </summary>
        public void SetCardFlash()
        {
            // Flashplatingtype "1" adds a prefab under the icon; "2" swaps the icon material; any
            // other value adds nothing.
            if (showCar.Flashplatingtype == "1") {
                //模型展示
                GameObject flashGamObj = ResMgr.Ins.Load<GameObject>("flashcard.ab", showCar.Flashplatingicon);
                flashGo = GameObject.Instantiate(flashGamObj);
                // Setting transform.parent keeps the world position, so the prefab's own local
                // position and scale are copied back afterwards.
                flashGo.transform.parent = cardItem.img_icon.transform;
                flashGo.transform.localPosition = flashGamObj.transform.localPosition;
                flashGo.transform.localScale = flashGamObj.transform.localScale;
            } else if (showCar.Flashplatingtype == "2") {
                //材质展示
                cardItem.img_icon.material = ResMgr.Ins.Load<Material>("ui_art/resolvecard/flashcardeffect.ab", "GreatCard.mat");
            }
            //如果存在对应的renderer显示对应的内容
            if (flashGo != null) {
                // Only the prefab path sets flashGo, so the material path skips this. Each child
                // renderer is moved to the "UI" sorting layer at order 9.
                Renderer[] sprites = flashGo.GetComponentsInChildren<Renderer>();
                foreach (var sprite in sprites)
                {
                    sprite.sortingLayerName = "UI";
                    sprite.sortingOrder = 9;
                }
            }
        }
        /// <summary>
        /// 设置卡牌状态
        /// </summary>
        public void SetCardTestStates()
        {
            cardStateImg.gameObject.SetActive(false);
        }
        /// <summary>
        /// 设置卡牌显示状态
        /// </summary>
        /// <param name="isCanClick"></param>  true可用  false不可用
        public void SetCardIsCanClick(bool isCanClick)
        {
            //需要单独设置变灰 
            if (isCanClick == true)
            {
                // Inverted mapping: true here passes false to cardItem.SetCardState and false
                // passes true.
                cardItem.SetCardState(false);
            }
            else
            {
                cardItem.SetCardState(true);
            }
        }
        #endregion
        #region 动画播放

        private Sequence showQuence;

        public void CardShowAni(List<CardBackPackVo> cardIcons,System.Action<CardProperty,string> ac1,System.Action closeAc,System.Action<CardProperty,string> viewAc)
        {
            float showT = 0.3f;
            // Kill(false) stops the running sequence without jumping to its end, so the new fade
            // starts from the current alpha.
            if (showQuence != null)
            {
                showQuence.Kill(false);
            }
            showQuence = DOTween.Sequence();
            // Fades out over 0.3 s; the data swap runs at 0.25 s, just before alpha reaches 0,
            // then the fade-in starts at 0.3 s, so the whole effect lasts 0.6 s.
            showQuence.Join(canGroup.DOFade(0, showT).SetEase(Ease.InOutQuart));
            showQuence.InsertCallback(0.25f, () =>
            {
                SetCardIsCanClick(false);
                SetCardData(cardIcons, ac1, closeAc, viewAc);
                IsShow = true;
            });
            showQuence.Insert(showT, canGroup.DOFade(1, showT).SetEase(Ease.InOutQuart));
            showQuence.Play();
        }
        #endregion
        #region 移除或者删除

        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
            // Runs the base teardown first, then DestoryGameObject.
            DestoryGameObject();
        }
        /// <summary>
        /// OnInit, OnDisable and OnDestroy only forward to the base class.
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
        #endregion
    }
}
