/*
 * Runs a card chooser panel: it fills a scroll of MakeChoiceCardItem tiles from card entries and
 * moves the selected card one copy or all copies at a time. SetCardDataOfGroup and
 * SetCardDataOfCol set the mode flag isClickGroupCard, the labels, the callbacks and a private
 * copy of the counts, lay out the tiles, then fade the panel in. A tile's first press records the
 * selection through ClickCardCleanCardsState; a further tap or either button passes it to
 * UsedofCard. In group mode the counts update at once; otherwise ClickColAc takes the move, and
 * the counts update when ClickCardOfColReturn is called back.
 */
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using Zero;
using BrinoVex;
using UnityEngine;
using UnityEngine.UI;
using Lorlania;

namespace GalneDor
{
    public class MakeChoiceCardView : AView
    {
        /// <summary>
        /// Private copy of the entries passed to the last setup. DeleteCardNum lowers its Num and
        /// FlashNum, leaving the caller's objects untouched.
        /// </summary>
        public List<CardBackPackVo> cardVoList = new List<CardBackPackVo>();

        public CanvasGroup groupCanvas;
        public TextMeshProUGUI explainTxt;
        public ScrollRect choiceRect;
        public GameObject contentGo;
        public Button closeBtn;
        public Button oneBtn;
        public Button allBtn;
        public TextMeshProUGUI oneBtnTxt;
        public TextMeshProUGUI allBtnTxt;
        /// <summary>
        /// Template tile cloned by SetCardToGroup; it is not itself in choiceCardList.
        /// </summary>
        public GameObject cardItem;
        /// <summary>
        /// Tiles are kept across setups and hidden with IsShow rather than destroyed; each setup
        /// fills slots from index 0.
        /// </summary>
        public List<MakeChoiceCardItem> choiceCardList = new List<MakeChoiceCardItem>();
        /// <summary>
        /// Selection shared by the buttons, DeleteCardNum and the tiles' callbacks. Each setup
        /// resets it to null until a tile is pressed.
        /// </summary>
        public Card clickCard;
        public bool clickIsFlash;
        /// <summary>
        /// True after SetCardDataOfGroup and false after SetCardDataOfCol. It chooses the path in
        /// UsedofCard and whether DeleteCardNum also lowers the plain tile.
        /// </summary>
        private bool isClickGroupCard;

        public System.Action<Lorlania.Card, bool> detailAc;
        public System.Action closeDetailAc;

        /// <summary>
        /// Group mode: UsedofCard calls ClickReturnAc before the local counts change and
        /// ClickGroupAc after.
        /// </summary>
        public System.Action<Lorlania.Card, int, bool> ClickReturnAc;
        public System.Action<Lorlania.Card, int, bool> ClickGroupAc;
        /// <summary>
        /// Other mode: ClickColAc receives each move together with ClickReturnColAc and this view's
        /// ClickCardOfColReturn.
        /// </summary>
        private System.Action<Lorlania.Card, int, bool, bool> ClickReturnColAc;
        private System.Action<Lorlania.Card, int, bool, System.Action<Lorlania.Card, int, bool, bool>, System.Action<Lorlania.Card, int, bool, bool>> ClickColAc;

        private Sequence quenceshowAni;
        private Sequence quencehideAni;

        protected virtual void InitData()
        {

        }

        // Once: the deck editor hides the chooser after making it and shows it again for each card.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
            ElementInit();
        }

        /// <summary>
        /// Looks up parts by child path. closeBtn is a Button on the panel object itself, so
        /// clicking the panel closes it.
        /// </summary>
        public void FindElement()
        {
            groupCanvas = this.gameObject.GetComponent<CanvasGroup>();
            explainTxt = FindChild<TextMeshProUGUI>("expText");
            choiceRect = FindChild<ScrollRect>("Scroll View");
            contentGo = FindChild("Scroll View/Viewport/Content");

            closeBtn = this.gameObject.GetComponent<Button>();
            oneBtn = FindChild<Button>("inputoneBtn");
            allBtn = FindChild<Button>("inputallBtn");
            oneBtnTxt = FindChild<TextMeshProUGUI>("inputoneBtn/Text");
            allBtnTxt = FindChild<TextMeshProUGUI>("inputallBtn/Text");

            cardItem = FindChild("cardItem");
            groupCanvas.alpha = 1;
        }

        /// <summary>
        /// Listeners are added with AddListener, so this must run only once per panel; a second
        /// call would make each button act twice.
        /// </summary>
        public virtual void ElementInit()
        {
            closeBtn.onClick.AddListener(() =>
            {
                CloseViewAni();
            });

            // Moves one copy of the selection; does nothing until a tile has been pressed after
            // the last setup.
            oneBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (clickCard == null)
                {
                    return;
                }
                UsedofCard(clickCard, 1, clickIsFlash);
            });

            // Moves the whole count of the first visible tile that matches the selected id and
            // flash flag. If no visible tile matches, nothing moves.
            allBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("1", "3");
                if (clickCard == null)
                {
                    return;
                }
                for (int i = 0; i < choiceCardList.Count; i++)
                {
                    if (clickCard.Id == choiceCardList[i].showCard.Id && clickIsFlash == choiceCardList[i].GetCardFlash() && choiceCardList[i].IsShow == true)
                    {
                        UsedofCard(clickCard, choiceCardList[i].GetCardNum(), clickIsFlash);
                        break;
                    }
                }
            });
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
        /// Callback passed to ClickColAc. When isLast is set or the controller reports 80, the
        /// panel fades out and the counts stay as they are; otherwise the moved copies are
        /// subtracted.
        /// </summary>
        public void ClickCardOfColReturn(Lorlania.Card card, int num, bool isFlash, bool isLast = false)
        {
            if (isLast || (MakeCardGroupController_phone.Instance.ReturnCardNums() == 80))
            {
                CloseViewAni();
                return;
            }
            DeleteCardNum(card, num, isFlash);
        }

        public void ClickGroupCardReturn(Lorlania.Card card, int num, bool isFlash)
        {
            DeleteCardNum(card, num, isFlash);
        }

        /// <summary>
        /// Lowers counts in two places: the first cardVoList entry with the card's id, and the
        /// visible tile that matches the stored selection (clickCard and clickIsFlash, not the card
        /// argument). A tile holding more than num shows the difference, so 3 with num 1 gives 2;
        /// otherwise its IsShow is set false and its count is left unchanged.
        /// </summary>
        public void DeleteCardNum(Lorlania.Card card, int num, bool isFlash)
        {
            for (int i = 0; i < cardVoList.Count; i++)
            {
                if (card.Id == cardVoList[i].Cid)
                {
                    cardVoList[i].Num -= num;
                    if (isFlash)
                    {
                        cardVoList[i].FlashNum -= num;
                    }
                    break;
                }
            }
            for (int i = 0; i < choiceCardList.Count; i++)
            {
                if (clickCard.Id == choiceCardList[i].showCard.Id && clickIsFlash == choiceCardList[i].GetCardFlash() && choiceCardList[i].IsShow == true)
                {
                    if (choiceCardList[i].GetCardNum() > num)
                    {
                        choiceCardList[i].SetCardChangeNum(num);
                    }
                    else
                    {
                        choiceCardList[i].IsShow = false;
                    }
                    // Outside group mode a card's plain tile shows the full Num, flash copies
                    // included, so moving a flash copy lowers it too. Example: Num 5 and FlashNum
                    // 2 show flash 2 and plain 5; moving one flash copy leaves flash 1 and plain
                    // 4. In group mode the plain tile shows Num minus FlashNum and is left alone.
                    if (clickIsFlash && !this.isClickGroupCard)
                    {
                        for (int j = 0; j < choiceCardList.Count; j++)
                        {
                            if (choiceCardList[j].IsShow && clickCard.Id == choiceCardList[j].showCard.Id && !choiceCardList[j].GetCardFlash())
                            {
                                if (choiceCardList[j].GetCardNum() > num)
                                {
                                    choiceCardList[j].SetCardChangeNum(num);
                                }
                                else
                                {
                                    choiceCardList[j].IsShow = false;
                                }
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            // Counts the visible tiles; at zero everything has been moved out and the panel fades
            // away.
            int sum = 0;
            for (int i = 0; i < choiceCardList.Count; i++)
            {
                if (choiceCardList[i].IsShow)
                {
                    sum += 1;
                }
            }
            if (sum < 1)
            {
                CloseViewAni();
            }
        }

        /// <summary>
        /// Tiles call this on the first press of an unselected tile. It records the selection and
        /// turns off every tile's highlight, which also resets each ClickNum, before the pressing
        /// tile lights itself.
        /// </summary>
        public void ClickCardCleanCardsState(Lorlania.Card card, bool isFlash)
        {
            clickCard = card;
            clickIsFlash = isFlash;
            if (choiceCardList.Count > 0)
            {
                for (int i = 0; i < choiceCardList.Count; i++)
                {
                    choiceCardList[i].SetClickPhoneState(false);
                }
            }
        }

        /// <summary>
        /// Tiles call this on a tap after selection; it records the card again and moves a single
        /// copy.
        /// </summary>
        public void ClickSecondCard(Lorlania.Card card, bool isFlash)
        {
            clickCard = card;
            clickIsFlash = isFlash;
            UsedofCard(card, 1, isFlash);
        }

        /// <summary>
        /// Group mode calls ClickReturnAc, then updates the local counts, then calls ClickGroupAc,
        /// in that order. Both are invoked without a null check, so SetCardDataOfGroup must have
        /// set them.
        /// </summary>
        public void UsedofCard(Lorlania.Card card, int num, bool isFlash)
        {
            if (this.isClickGroupCard)
            {
                this.ClickReturnAc.Invoke(card, num, isFlash);
                ClickGroupCardReturn(card, num, isFlash);
                this.ClickGroupAc.Invoke(card, num, isFlash);
            }
            else
            {
                // When the controller reports 80, the move is refused with a popup (words 358 and
                // 647) and nothing else changes.
                if (MakeCardGroupController_phone.Instance.ReturnCardNums() == 80)
                {
                    BrinoVex.PublicMethodUtils.Instance.SetPopupWindows(1, GameStaticData.GetWordValue(358), null, null, GameStaticData.GetWordValue(647), 1, false);
                    return;
                }

                // Counts are not changed here; they change only if ClickCardOfColReturn is called
                // back.
                this.ClickColAc?.Invoke(card, num, isFlash, this.ClickReturnColAc, ClickCardOfColReturn);
            }
        }

        /// <summary>
        /// Clears every tile's highlight and ClickNum and hides the tile, so tiles left over from
        /// an earlier, longer list do not stay visible after a new setup.
        /// </summary>
        public void CloseAllCardsClickState()
        {
            for (int i = 0; i < choiceCardList.Count; i++)
            {
                choiceCardList[i].SetClickPhoneState(false);
                choiceCardList[i].IsShow = false;
            }
        }

        //从卡组界面设置卡牌
        public void SetCardDataOfGroup(List<CardBackPackVo> cardList, System.Action<Lorlania.Card, bool> ac1, System.Action closeAc, System.Action<Lorlania.Card, int, bool> ac2, System.Action<Lorlania.Card, int, bool> ac3)
        {
            // cardNum is the next free tile slot. SetCardToGroup adds one tile whenever cardNum
            // reaches the list size, which is enough because cardNum grows by one at a time.
            CloseAllCardsClickState();
            this.isClickGroupCard = true;
            this.explainTxt.text = GameStaticData.GetWordValue(469);
            this.oneBtnTxt.text = GameStaticData.GetWordValue(470);
            this.allBtnTxt.text = GameStaticData.GetWordValue(471);
            detailAc = ac1;
            closeDetailAc = closeAc;
            this.ClickReturnAc = ac2;
            this.ClickGroupAc = ac3;

            clickCard = null;
            clickIsFlash = false;

            cardVoList = null;
            cardVoList = new List<CardBackPackVo>();
            for (int i = 0; i < cardList.Count; i++)
            {
                var _item = new CardBackPackVo();
                _item.Cid = cardList[i].Cid;
                _item.Num = cardList[i].Num;
                _item.FlashNum = cardList[i].FlashNum;
                cardVoList.Add(_item);
            }

            int cardNum = 0;
            for (int i = 0; i < cardVoList.Count; i++)
            {
                var card = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                // A Type 1 entry with flash copies gets a flash tile showing FlashNum and, only if
                // plain copies remain, a plain tile showing Num minus FlashNum. Num 5 with
                // FlashNum 2 gives tiles of 2 (flash) and 3, while Num 2 with FlashNum 2 gives the
                // flash tile alone. Every other entry gets one plain tile showing Num, even when
                // Num is 0.
                if (int.Parse(card.Type) == 1 && cardVoList[i].FlashNum > 0)
                {
                    if (cardNum >= choiceCardList.Count)
                    {
                        SetCardToGroup();
                    }

                    choiceCardList[cardNum].SetCardBaseData(card, cardVoList[i].FlashNum, true, this.detailAc, this.closeDetailAc, ClickCardCleanCardsState, ClickSecondCard);
                    choiceCardList[cardNum].IsShow = true;
                    if (cardVoList[i].Num - cardVoList[i].FlashNum > 0)
                    {
                        cardNum += 1;
                        if (cardNum >= choiceCardList.Count)
                        {
                            SetCardToGroup();
                        }
                        choiceCardList[cardNum].SetCardBaseData(card, cardVoList[i].Num - cardVoList[i].FlashNum, false, this.detailAc, this.closeDetailAc, ClickCardCleanCardsState, ClickSecondCard);
                        choiceCardList[cardNum].IsShow = true;
                    }
                }
                else
                {
                    if (cardNum >= choiceCardList.Count)
                    {
                        SetCardToGroup();
                    }
                    choiceCardList[cardNum].SetCardBaseData(card, cardVoList[i].Num, false, this.detailAc, this.closeDetailAc, ClickCardCleanCardsState, ClickSecondCard);
                    choiceCardList[cardNum].IsShow = true;
                }
                cardNum += 1;
            }
            this.ShowViewAni();
        }


        //从卡池界面设置卡牌
        public void SetCardDataOfCol(List<CardBackPackVo> cardList, System.Action<Lorlania.Card, bool> ac1, System.Action closeAc, System.Action<Lorlania.Card, int, bool, bool> ac3, System.Action<Lorlania.Card, int, bool, System.Action<Lorlania.Card, int, bool, bool>, System.Action<Lorlania.Card, int, bool, bool>> ac4)
        {
            // Unlike the group setup, this one reorders the entries first and gives tiles only to
            // entries whose Num is above 0.
            CloseAllCardsClickState();
            this.isClickGroupCard = false;
            this.explainTxt.text = GameStaticData.GetWordValue(472);
            this.oneBtnTxt.text = GameStaticData.GetWordValue(473);
            this.allBtnTxt.text = GameStaticData.GetWordValue(474);
            detailAc = ac1;
            closeDetailAc = closeAc;
            this.ClickReturnColAc = ac3;
            this.ClickColAc = ac4;

            clickCard = null;
            clickIsFlash = false;

            //一个列表按照熔卡顺序排序
            cardVoList = null;
            cardVoList = new List<CardBackPackVo>();
            for (int i = 0; i < cardList.Count; i++)
            {
                var _item = new CardBackPackVo();
                var cardd = GameStaticData.GetCardBase((int)cardList[i].Cid);
                _item.Cid = cardList[i].Cid;
                _item.Num = cardList[i].Num;
                _item.FlashNum = cardList[i].FlashNum;

                // Entries not of Type 1 are inserted at the front, so they come first in reverse
                // order, and Type 1 entries follow in input order. Example: A(1), B(2), C(1), D(2)
                // becomes D, B, A, C.
                if (int.Parse(cardd.Type) == 1)
                {
                    cardVoList.Add(_item);
                }
                else
                {
                    cardVoList.Insert(0, _item);
                }
            }
            int cardNum = 0;
            for (int i = 0; i < cardVoList.Count; i++)
            {
                if(cardVoList[i].Num > 0)
                {
                    var card = GameStaticData.GetCardBase((int)cardVoList[i].Cid);
                    // A Type 1 entry with flash copies gets a flash tile showing min(FlashNum,
                    // Num) and a plain tile showing the full Num. Num 5 with FlashNum 2 gives 2
                    // and 5; Num 3 with FlashNum 6 gives 3 and 3.
                    if (int.Parse(card.Type) == 1 && cardVoList[i].FlashNum > 0)
                    {
                        if (cardNum >= choiceCardList.Count)
                        {
                            SetCardToGroup();
                        }
                        int numo1 = cardVoList[i].FlashNum;
                        if (numo1 > cardVoList[i].Num)
                        {
                            numo1 = cardVoList[i].Num;
                        }
                        choiceCardList[cardNum].SetCardBaseData(card, numo1,true, this.detailAc, this.closeDetailAc, ClickCardCleanCardsState, ClickSecondCard);
                        choiceCardList[cardNum].IsShow = true;
                        cardNum += 1;
                        if (cardNum >= choiceCardList.Count)
                        {
                            SetCardToGroup();
                        }
                        choiceCardList[cardNum].SetCardBaseData(card, cardVoList[i].Num, false, this.detailAc, this.closeDetailAc, ClickCardCleanCardsState, ClickSecondCard);
                        choiceCardList[cardNum].IsShow = true;
                    }
                    else
                    {
                        if (cardNum >= choiceCardList.Count)
                        {
                            SetCardToGroup();
                        }
                        choiceCardList[cardNum].SetCardBaseData(card, cardVoList[i].Num, false, this.detailAc, this.closeDetailAc, ClickCardCleanCardsState, ClickSecondCard);
                        choiceCardList[cardNum].IsShow = true;
                    }
                    cardNum += 1;
                }
            }
            this.ShowViewAni();
        }

        /// <summary>
        /// Hides every tile but, unlike CloseAllCardsClickState, leaves highlights and ClickNum as
        /// they are.
        /// </summary>
        public void ClearCardList()
        {
            for (int i = 0; i < choiceCardList.Count; i++)
            {
                choiceCardList[i].IsShow = false;
            }
        }

        /// <summary>
        /// Clones the template into the scroll content and appends it, so the new tile takes index
        /// choiceCardList.Count - 1, the slot the setup loops fill next. Scale is reset to one
        /// after parenting.
        /// </summary>
        public void SetCardToGroup()
        {
            MakeChoiceCardItem newCard = CreatElementWithGameObject<MakeChoiceCardItem>(GameObject.Instantiate(cardItem));
            newCard.SetParent(contentGo);
            newCard.IsShow = true;
            newCard.transform.localScale = Vector3.one;
            choiceCardList.Add(newCard);
        }

        //显示动画
        public void ShowViewAni()
        {
            // Kills both tweens so the IsShow = false callback of a fade-out in progress cannot
            // hide the panel just shown. The scroll returns to its start, then alpha goes from 0
            // to 1 over 0.3 s.
            if (quenceshowAni != null)
            {
                quenceshowAni.Kill(false);
            }
            if (quencehideAni != null)
            {
                quencehideAni.Kill(false);
            }

            quenceshowAni = DOTween.Sequence();
            this.IsShow = true;
            this.choiceRect.horizontalNormalizedPosition = 0;
            this.groupCanvas.alpha = 0;

            quenceshowAni.Join(groupCanvas.DOFade(1, 0.3f));
            quenceshowAni.Play();
        }

        //关闭动画
        public void CloseViewAni()
        {
            // The panel stays shown while alpha falls to 0 over 0.3 s and is hidden only by the
            // callback at the end. Killing the show tween keeps it from working against this fade.
            if (quenceshowAni != null)
            {
                quenceshowAni.Kill(false);
            }
            if (quencehideAni != null)
            {
                quencehideAni.Kill(false);
            }

            quencehideAni = DOTween.Sequence();

            quencehideAni.Join(groupCanvas.DOFade(0, 0.3f));

            quencehideAni.AppendCallback(() =>
            {
                this.IsShow = false;
            });

            quencehideAni.Play();
        }


        public override void OnDestroyGO()
        {
            base.OnDestroyGO();
        }
        #region--------------------------其他---------------------
        //字符串
        public int getPosID(string _str, int _pos)
        {
            // Splits on '_' and parses the part at _pos: "4_7" with pos 1 gives 7, and with pos 2
            // gives -1.
            string[] _sList = _str.Split('_');
            if (_sList.Length > _pos)
            {
                return int.Parse(_sList[_pos]);
            }
            else
            {
                return -1;
            }
        }
        //实例化物体
        public GameObject InsObj(GameObject _item, Transform _parent)
        {
            // The clone sits at the parent's origin with no rotation and unit scale.
            var _go = GameObject.Instantiate(_item, _parent);
            _go.transform.localEulerAngles = Vector3.zero;
            _go.transform.localPosition = Vector3.zero;
            _go.transform.localScale = Vector3.one;
            return _go;
        }
        #endregion
    }
}
