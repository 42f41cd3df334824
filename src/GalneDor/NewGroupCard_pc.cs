/*
 * Shows one card id as a stacked tile in a group list, counting copies in three tier slots indexed
 * by the card's Type minus one and displaying the icon of the highest tier held. OnEnable calls
 * FindElement and then ElementInit, which wire the child views and the hover callbacks on the card
 * icon. SetCardBaseData must run before CardDataUpdate or ClickGroupCardReturn, because those read
 * cardData and cardIconName. Clicking the icon hands the id, the shown icon and
 * ClickGroupCardReturn to ClickGroupAc, so the caller decides when one copy is taken off. The
 * DOTween sequence fields are killed before being rebuilt, so a new animation cuts off the one it
 * replaces.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    public class NewGroupCard_pc : AView
    {
        public NewCardItem    cardItem;
        /// <summary>
        /// Cached in FindElement, though the animation methods fetch the RectTransform again each
        /// time.
        /// </summary>
        private RectTransform rectTran;

        public CanvasGroup groupCanvas;
        
        //数据
        public GameObject   cardNumGo;
        public TextMeshProUGUI cardNumTxt;
        public  GameObject             clickPhoneGo;
        public  Image                  clickImg;
        public UIEventListener eventListener;
        //动画
        public Vector2 CardAnchorPos;
        /// <summary>
        /// quenceAni and quence are shared by SetCardPosition, ClickCardAlphaAni and
        /// ClickCardAnimation, so starting any of these kills whatever the others left running.
        /// </summary>
        private          Sequence      quenceAni;
        private          Sequence      quence;
        private Sequence                 enterQuence;
        private Sequence                 clickAni;
        
        //数据
        public CardProperty cardData;
        /// <summary>
        /// Total copies across all tiers, which is the number shown on the badge as "×N".
        /// </summary>
        public int          haveCardNum;
        //周免卡牌组里是否有卡牌
        public bool isLastWeekFreeCardInGroup = false;

         public string cardIconName = "";
         /// <summary>
         /// Slot i holds the last icon added for tier i+1. A card Type outside 1..3 gives an index
         /// outside these lists and throws.
         /// </summary>
         public List<string> cardIconList = new List<string>() {"", "", ""};
         /// <summary>
         /// Copies per tier, in the same slots as cardIconList. Their sum follows haveCardNum once
         /// SetCardBaseData has run on fresh lists.
         /// </summary>
         public List<int> cardNumList = new List<int>() {0, 0, 0};


        //详情按钮
        public Action<CardProperty, string, GameObject, bool,string> detailAc = null;
        public Action                                                             closeDetailAc = null;
        public Action<int, string, Action>        ClickGroupAc = null;
        protected virtual void InitData() { }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
        }
        
        protected override void OnEnable()
        {
            base.OnEnable();
            FindElement();
            ElementInit();
        }

        public void FindElement()
        {
            rectTran = gameObject.GetComponent<RectTransform>();
            // The tile's own CanvasGroup must exist here, or the alpha write below throws.
            groupCanvas = gameObject.GetComponent<CanvasGroup>();
            cardItem  = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
            cardNumGo = FindChild("cardnumBg");
            cardNumTxt = this.FindChild<TextMeshProUGUI>("cardnumBg/cardsNum");
            clickPhoneGo = FindChild("clickphone");
            clickImg = this.FindChild<Image>("clickphone");
            groupCanvas.alpha = 1;
        }

        public virtual void ElementInit()
        {
            AddEventListener();
        }

        public void AddEventListener()
        {
            // The listener is reused on each OnEnable, and the handlers are removed before being
            // added, so re-enabling the tile keeps one set of hover callbacks.
            eventListener = cardItem.img_icon.gameObject.GetComponent<UIEventListener>();
            if (eventListener == null)
            {
                eventListener = cardItem.img_icon.gameObject.AddComponent<UIEventListener>();
            }
            eventListener.onPointerEnter -= OnMouseEnter;
            eventListener.onPointerEnter += OnMouseEnter;
            eventListener.onPointerExit -= OnMouseExit;
            eventListener.onPointerExit += OnMouseExit;
        }

        public void OnMouseEnter(PointerEventData eventData) {
            detailAc?.Invoke(cardData, cardIconName, gameObject, false,"");
        }
        
        
        public void OnMouseExit(PointerEventData eventData) { closeDetailAc?.Invoke(); }

        public override void M_Update() { base.M_Update(); }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            
        }
        
        /// <summary>
        /// 卡牌数据更改，替换图片
        /// </summary>
        /// <param name="newCard"></param>
        public void CardDataUpdate(Card newCard)
        {
            //更改图片
            if (!newCard.Icon.Equals(cardIconName) && int.Parse(GameStaticData.GetCardBase(cardData.Id, cardIconName).Type) < int.Parse(newCard.Type))
            {
                cardIconName = newCard.Icon;
                cardItem.CardDataUpdate(cardIconName);
            }

            //更改数量
            int index = int.Parse(newCard.Type) - 1;
            cardNumList[index] += 1;
            cardIconList[index] =  newCard.Icon;
            haveCardNum++;
            SetCardNum();
        }
        

        /// <summary>
        /// 设置卡牌数据
        /// </summary>
        /// <param name="cardData"></param>
        /// <param name="iconName"></param>
        public void SetCardBaseData(CardProperty cardData, string iconName,Action<CardProperty, string, GameObject ,bool,string> ac1 = null,
            Action ac2 = null,Action<int,string,Action> ClickAc=null,bool isUpItem=false)
        {
            isLastWeekFreeCardInGroup = false;
            this.cardData = cardData;
            // The tier comes from the static card table for this id and icon, not from the
            // CardProperty passed in.
            int index = int.Parse(GameStaticData.GetCardBase(cardData.Id, iconName).Type) - 1;
            cardNumList[index]     += 1;
            cardIconList[index]    =  iconName;
            // The total is reset to one, but the tier slot above is added to rather than reset.
            haveCardNum = 1;
            cardIconName = iconName;
            detailAc = ac1;
            closeDetailAc = ac2;
            ClickGroupAc = ClickAc;
            cardItem.SetCardBaseData(cardData, iconName);
            // Clearing the listeners first keeps one click handler when a pooled tile is set up
            // again.
            cardItem.iconBtn.onClick.RemoveAllListeners();
            if (isUpItem)
            {
                cardItem.iconBtn.onClick.AddListener(()=>
                {
                });
            }
            else
            {
                cardItem.iconBtn.onClick.AddListener(()=>
                {
                    // The lambda reads the field cardIconName when the click happens, so the
                    // caller gets the icon shown at that moment.
                    ClickGroupAc?.Invoke(cardData.Id, cardIconName, ClickGroupCardReturn);   
                });
                
            }
            
            SetCardNum();
        }

        public void SetClickPhoneState(bool isClick)
        {
            // Killing the previous fade stops a pending hide callback from turning the image off
            // after a new show.
            if (clickAni!=null){
                clickAni.Kill();
            }
            
            clickAni = DOTween.Sequence();
            if (isClick)
            {
                clickPhoneGo.SetActive(true);
                clickImg.color = new Color(clickImg.color.r,clickImg.color.g,clickImg.color.b,0);
                clickAni.Join(clickImg.DOFade(1,0.2f).SetEase(Ease.InOutQuart));
                clickAni.Play();
            }
            else
            {
                // Hiding runs only when the image is active, and deactivation waits for the 0.2 s
                // fade-out to finish.
                if (clickPhoneGo.activeSelf)
                {
                    clickAni.Join(clickImg.DOFade(0,0.2f).SetEase(Ease.OutQuart));
                    clickAni.AppendCallback(() => { clickPhoneGo.SetActive(false); });
                    clickAni.Play();
                }
                
            }
        }
        
        public bool ReturnCardIsLastWeek()
        {
            return isLastWeekFreeCardInGroup;
        }
        //周免卡牌置灰，不可交互
        public void SetCardCanvas(bool isGray)
        {
            // A grayed tile turns off both the click button and the hover listener, and
            // ReturnCardIsLastWeek reports true until it is set back.
            if (isGray)
            {
                isLastWeekFreeCardInGroup          = true;
                cardItem.iconBtn.enabled = false;
                if (eventListener != null)
                {
                    eventListener.enabled = false;
                }
            }
            else
            {
                isLastWeekFreeCardInGroup = false;
                cardItem.iconBtn.enabled  = true;
                if (eventListener != null)
                {
                    eventListener.enabled = true;
                }
            }
            cardItem.SetCardState(isGray == false);
        }

        /// <summary>
        /// 设置卡牌的位置
        /// </summary>
        /// <param name="oldPosition"></param>
        /// <param name="position"></param>
        public void SetCardPosition(Vector3 oldPosition, Vector3 position)
        {
            float duringValues = 0.1f;
            
            if (quenceAni != null)
            {
                quenceAni.Kill();
            }
            quenceAni = DOTween.Sequence();
            // The tile is snapped to its target first so that CardAnchorPos records the final
            // anchored position, which the click animations later return to.
            gameObject.transform.position = position;
            CardAnchorPos                 = gameObject.GetComponent<RectTransform>().anchoredPosition;

            if (quence != null)
            {
                quence.Kill();
            }
            quence = DOTween.Sequence();
            gameObject.transform.localScale = Vector3.one*1.5f;
            quence.Join(gameObject.transform.DOScale(Vector3.one*1.7f, duringValues));
            // From() makes the tile fly in from oldPosition to its new place, while it grows from
            // 1.5 to 1.7 and fades in from 0, all over 0.1 s.
            quence.Join(gameObject.transform.DOMove(oldPosition, duringValues).From());
            CanvasGroup group = this.AudoGetComponent<CanvasGroup>();
            group.alpha = 0;
            quence.Join(group.DOFade(1,duringValues));
            quence.Play();
        }

        public void SetCardNum()
        {
            cardNumGo.SetActive(true);
            this.cardNumTxt.text = "×" + this.haveCardNum.ToString();
        }

        public int GetCardNum()
        {
            return haveCardNum;
        }
        

        /// <summary>
        /// The last copy is never removed, so a count of one leaves the tile untouched.
        /// </summary>
        public void ClickGroupCardReturn()
        {
            if (haveCardNum != 1)
            {
                haveCardNum--;
                // The decrement goes to the tier of the icon currently shown.
                int index = int.Parse(GameStaticData.GetCardBase(cardData.Id, cardIconName).Type) - 1;
                cardNumList[index] -= 1;
                // When the shown tier runs out, the scan from the top slot down picks the highest
                // tier still held. For example, counts {1,0,1} showing tier 3 become {1,0,0}, the
                // scan lands on slot 0 and that icon is shown.
                if (cardNumList[index] == 0)
                {
                    for (int i = cardNumList.Count-1; i >=0; i--)
                    {
                        if (cardNumList[i] > 0)
                        {
                            cardIconName = cardIconList[i];
                            cardItem.CardDataUpdate(cardIconName);
                            break;
                        }
                    }
                }
                // At one copy the badge is hidden rather than showing "×1".
                if (haveCardNum == 1)
                {
                    cardNumGo.SetActive(false);
                }
                else
                {
                    SetCardNum();
                    
                }
            }
        }

        /// <summary>
        /// Adds Num copies to the card's tier and to the total, but leaves the shown icon as it is.
        /// </summary>
        public void AddCardNums(Card car,int Num)
        {
            int type =int.Parse(car.Type) -1;
            cardNumList[type] += Num;
            cardIconList[type] = car.Icon;
            haveCardNum += Num;
            SetCardNum();
        }
        
        /*******************卡牌动画********************/
        private Sequence showQuence;
        /// <summary>
        /// 卡牌展示动画
        /// </summary>
        public void CardShowAni()
        {
            float duringValues = 0.3f;
            if (showQuence != null)
            {
                showQuence.Kill();
            }
            showQuence = DOTween.Sequence();
            // IsShow is set here but this method never clears it.
            IsShow = true;
            groupCanvas.alpha = 0;
            showQuence.Join(groupCanvas.DOFade(1,duringValues).SetEase(Ease.InQuart));
            showQuence.Play();
        }
        
        
        /// <summary>
        /// 点击卡牌渐变动画
        /// </summary>
        public void ClickCardAlphaAni()
        {
            float duringValues = 0.5f;
            if (quence != null)
            {
                quence.Kill();
            }
            // quence is only rebuilt empty here, which stops any scale or move left running by
            // SetCardPosition or ClickCardAnimation.
            quence = DOTween.Sequence();
            // The tile is put back at its recorded anchor and scale before it fades in from 0 over
            // 0.5 s.
            gameObject.GetComponent<RectTransform>().anchoredPosition = CardAnchorPos;
            gameObject.transform.localScale = Vector3.one * 1.7f;
            groupCanvas.alpha               = 0;
            
            if (quenceAni != null)
            {
                quenceAni.Kill();
            }
            quenceAni = DOTween.Sequence();
            quenceAni.Join(groupCanvas.DOFade(1,duringValues));
            quenceAni.Play();
        }
        
        /// <summary>
        /// ClickCardAnimation (根据点击位置播放不同动画 卡片上升或下降)
        /// </summary>
        /// <param name="isClickCol">True为卡片下移，False为卡片上移</param>
        public void ClickCardAnimation(bool isClickCol)
        {
            float duringValues = 0.3f;
            if (quence != null)
            {
                quence.Kill();
            }
            quence = DOTween.Sequence();
            gameObject.GetComponent<RectTransform>().anchoredPosition = CardAnchorPos;
            gameObject.transform.localScale = Vector3.one * 1.7f;
            groupCanvas.alpha               = 1;
            
            if (quenceAni != null)
            {
                quenceAni.Kill();
            }
            quenceAni = DOTween.Sequence();
            quenceAni.Join(groupCanvas.DOFade(0, duringValues).SetEase(Ease.InCubic));
            if (isClickCol)
            {
                // The tile slides 50 units down while it fades out. When the move completes, it
                // snaps back to full alpha at the anchor. For example, an anchor y of 100 tweens
                // to 50 and then returns to 100.
                quenceAni.Join(gameObject.GetComponent<RectTransform>().DOAnchorPosY(CardAnchorPos.y - 50f ,duringValues).OnComplete(()=>
                {
                    groupCanvas.alpha               = 1;
                    gameObject.GetComponent<RectTransform>().anchoredPosition = CardAnchorPos;
                }));
            }
            else
            {
                // Mirrors the branch above, but moves 50 units up.
                quenceAni.Join(gameObject.GetComponent<RectTransform>().DOAnchorPosY(CardAnchorPos.y + 50f ,duringValues).OnComplete(()=>
                {
                    groupCanvas.alpha               = 1;
                    gameObject.GetComponent<RectTransform>().anchoredPosition = CardAnchorPos;
                }));
            }
            quenceAni.Play();
        }


        public void ClickCardmoveAnimation(Vector3 pos)
        {
            float duringValues = 0.3f;
            if (enterQuence != null)
            {
                enterQuence.Kill();
            }
            enterQuence = DOTween.Sequence();
            // Starting 0.5 world units above the target lets the tile drop into place while it
            // fades in over 0.3 s.
            gameObject.transform.position = new Vector3(pos.x, pos.y + 0.5f, pos.z);
            groupCanvas.alpha               = 0;
            IsShow = true;
            enterQuence.Join(transform.DOMoveY(pos.y, duringValues));
            // IsShow stays true only until the fade finishes.
            enterQuence.Join(groupCanvas.DOFade(1, duringValues).OnComplete(() =>
                { IsShow = false;  groupCanvas.alpha = 1;}));

            enterQuence.Play();
        }
        
        
         public override void OnDestroyGO() { base.OnDestroyGO(); }

         /// <summary>
         /// Encodes two values into the object name, so setName(3, 1.5f) gives "3_1.5".
         /// </summary>
         public void setName(int _index, float _value) { name = _index + "_" + _value; }

         /// <summary>
         /// Reads back one '_'-separated part of such a name as an integer. "3_1.5" with _pos 0
         /// gives 3. A _pos past the last part gives -1, and a part that is not an integer makes
         /// int.Parse throw.
         /// </summary>
         public int getPosID(string _str, int _pos)
         {
             string[] _strs = _str.Split('_');
             if (_strs.Length > _pos) return int.Parse(_strs[_pos]);
             return -1;
         }

         public GameObject InsObj(GameObject _item, Transform _parent)
         {
             // The clone is reset to zero local rotation and position and unit scale under
             // _parent, whatever the prefab's own transform held.
             GameObject temp = GameObject.Instantiate(_item, _parent);
             temp.transform.localEulerAngles = Vector3.zero;
             temp.transform.localPosition    = Vector3.zero;
             temp.transform.localScale       = Vector3.one;
             return temp;
         }
    }
}
