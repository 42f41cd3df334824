/*
 * One card of the deck being built, counting copies per version and per finish in cardNumDic and
 * showing the total as a badge. Setup stores the editor's callbacks, resets the counts and records
 * the first copies. Later additions and removals update the counts and may switch the shown art to
 * another version still present. Pointer events on the card's icon drive the tap logic: the first
 * press highlights the card, and later taps remove copies through TakeOut. TakeOut updates the
 * local counts first and then notifies the editor. A press held past durationThreshold, checked in
 * M_Update, opens the details.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace GalneDor
{
    /// <summary>
    /// One card of the deck being built (phone deck editor): the card's art, how many copies are
    /// in the deck ("×n") and, for a free-week card that is no longer free, a grey state. The
    /// first tap highlights it, the second takes one copy out of the deck, a long press shows the
    /// card's details.
    /// </summary>
    public class NewGroupCardItem : AView
    {
        public NewCardItem cardItem;
        public CanvasGroup groupCanvas;
        public GameObject cardNumGo;
        public TextMeshProUGUI cardNumTxt;
        public GameObject clickPhoneGo;
        public Image clickImg;

        public CardProperty cardData;
        /// <summary> The version of the card whose art is shown. </summary>
        public Card showCard;
        public bool showFlash;
        /// <summary> Copies per card version (Cid): [normal, flash]. </summary>
        private Dictionary<int, int[]> cardNumDic = new Dictionary<int, int[]>();
        private bool isGrayWeek;

        private Action<Card, bool> detailAc;
        private Action closeDetailAc;
        private Action cleanAc;
        private Action<Card, bool> noCardAc;
        private Action<Card, int, bool> clickGroupAc;
        private Action<List<CardBackPackVo>, Action<Card, int, bool>> openChooseAc;

        /// <summary>
        /// This counts pointer releases since the card was last highlighted. PointClick acts only
        /// once the count reaches 2.
        /// </summary>
        private int clickNum;
        private bool isPointerDown;
        private bool longPressTriggered;
        private float timePressStarted;
        /// <summary> Seconds of press that count as a long press. </summary>
        private float durationThreshold = 0.2f;
        private Sequence clickAni;
        private Sequence showQuence;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            groupCanvas = AudoGetComponent<CanvasGroup>();
            cardItem = CreatElementWithGameObject<NewCardItem>(FindChild("NewCardItem"));
            cardNumGo = FindChild("cardnumBg");
            cardNumTxt = FindChild<TextMeshProUGUI>("cardnumBg/cardsNum");
            clickPhoneGo = FindChild("clickphone");
            clickImg = FindChild<Image>("clickphone");
            clickPhoneGo.SetActive(false);

            // Input is taken from the icon image only, so the rest of the item does not react to
            // touches.
            UIEventListener listener = cardItem.img_icon.gameObject.AddComponent<UIEventListener>();
            listener.onPointerDown += PointDown;
            listener.onPointerUp += PointUp;
            listener.onPointerExit += PointExit;
            listener.onClick += PointClick;
        }

        public void SetCardBaseData(Card card, int num, bool isFlash, Action<Card, bool> ac1, Action closeAc, Action ac2,
            Action<Card, bool> noCard, Action<Card, int, bool> clickAc, Action<List<CardBackPackVo>, Action<Card, int, bool>> chooseAc)
        {
            detailAc = ac1;
            closeDetailAc = closeAc;
            cleanAc = ac2;
            noCardAc = noCard;
            clickGroupAc = clickAc;
            openChooseAc = chooseAc;
            // Card properties are looked up by Cpid, the card as a whole, while counts are kept by
            // version Id.
            cardData = GameStaticData.GetCardProperty(card.Cpid);
            // Setup discards all earlier counts and the click state, so the item can be reused for
            // another card.
            cardNumDic.Clear();
            showCard = card;
            showFlash = isFlash;
            cardItem.SetCardBaseData(cardData, card.Icon);
            clickNum = 0;
            CardDataUpdate(card, num, isFlash);
        }

        /// <summary>
        /// Adds num copies of a version of the card (flash or not) to this item.
        /// </summary>
        public void CardDataUpdate(Card card, int num, bool isFlash)
        {
            if (!cardNumDic.ContainsKey(card.Id))
            {
                cardNumDic[card.Id] = new int[2];
            }
            // Counts add up. For example, adding 2 normal copies and then 1 flash copy of card 101
            // gives [2, 1].
            cardNumDic[card.Id][isFlash ? 1 : 0] += num;
            SetCardNum();
        }

        /// <summary>
        /// Takes num copies of a version of the card out of this item.
        /// </summary>
        public void ClickGroupCardReturn(Card card, int num, bool isFlash)
        {
            if (cardNumDic.ContainsKey(card.Id))
            {
                int[] nums = cardNumDic[card.Id];
                int index = isFlash ? 1 : 0;
                // A count never goes below zero. Removing copies of a version that is not recorded
                // changes nothing.
                nums[index] = System.Math.Max(0, nums[index] - num);
                // A version with no copies left is dropped, so it no longer counts toward the
                // chooser or the shown art.
                if (nums[0] == 0 && nums[1] == 0)
                {
                    cardNumDic.Remove(card.Id);
                }
            }
            // If the shown version is gone, the art switches to the first version left in
            // dictionary order. When none are left, showCard stays as it was.
            if (showCard != null && !cardNumDic.ContainsKey(showCard.Id))
            {
                foreach (var kv in cardNumDic)
                {
                    showCard = GameStaticData.GetCardBase(kv.Key);
                    cardItem.CardDataUpdate(showCard.Icon);
                    break;
                }
            }
            SetCardNum();
        }

        public int GetCardNum()
        {
            int total = 0;
            foreach (var kv in cardNumDic)
            {
                total += kv.Value[0] + kv.Value[1];
            }
            return total;
        }

        private void SetCardNum()
        {
            int num = GetCardNum();
            // The badge appears only for two or more copies, though the text is always updated.
            cardNumGo.SetActive(num > 1);
            cardNumTxt.text = "×" + num;
        }

        /// <summary> True for a free-week card that is greyed out in the deck. </summary>
        public bool ReturnCardIsGrayWeek()
        {
            return isGrayWeek;
        }

        public void SetCardCanvas(bool isGray)
        {
            isGrayWeek = isGray;
            // Grey means the card item's state is set to false.
            cardItem.SetCardState(!isGray);
        }

        public void SetClickPhoneState(bool isClick)
        {
            if (clickAni != null)
            {
                clickAni.Kill();
            }
            // Removing the highlight also resets clickNum, so the next tap only highlights again.
            if (!isClick)
            {
                clickNum = 0;
            }
            clickAni = DOTween.Sequence();
            if (isClick)
            {
                clickPhoneGo.SetActive(true);
                // Alpha is set to 0 before fading in, so the highlight always fades from
                // invisible.
                clickImg.color = new Color(clickImg.color.r, clickImg.color.g, clickImg.color.b, 0);
                clickAni.Join(clickImg.DOFade(1, 0.2f));
                clickAni.Play();
            }
            else if (clickPhoneGo.activeSelf)
            {
                clickAni.Join(clickImg.DOFade(0, 0.2f));
                clickAni.AppendCallback(() => { clickPhoneGo.SetActive(false); });
                clickAni.Play();
            }
        }

        public void CardShowAni()
        {
            if (showQuence != null)
            {
                showQuence.Kill();
            }
            showQuence = DOTween.Sequence();
            // The item fades in from fully transparent over 0.3 s.
            IsShow = true;
            groupCanvas.alpha = 0;
            showQuence.Join(groupCanvas.DOFade(1, 0.3f));
            showQuence.Play();
        }

        #region 点击
        private void PointDown(UnityEngine.EventSystems.PointerEventData eventData)
        {
            // IsNeedUpdate stays on only while the press lasts, for the long-press check in
            // M_Update.
            IsNeedUpdate = true;
            timePressStarted = Time.time;
            isPointerDown = true;
            longPressTriggered = false;
            // Only the first press of an unhighlighted card runs cleanAc and then turns on the
            // highlight.
            if (clickNum == 0)
            {
                cleanAc?.Invoke();
                SetClickPhoneState(true);
            }
        }

        private void PointUp(UnityEngine.EventSystems.PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            // The event system delivers pointer up before click, so the count is already raised
            // when PointClick checks it. Trace: first tap gives 1, and nothing is removed. Second
            // tap gives 2, and one copy leaves. Each later tap removes another copy.
            clickNum++;
        }

        private void PointExit(UnityEngine.EventSystems.PointerEventData eventData)
        {
            IsNeedUpdate = false;
            isPointerDown = false;
            // Dragging off the icon ends the press and closes any open details.
            closeDetailAc?.Invoke();
        }

        /// <summary>
        /// The first tap only highlights; from the second on, one copy leaves the deck. A grey
        /// card asks what to do through noCardAc; copies of several versions open the chooser.
        /// </summary>
        private void PointClick(UnityEngine.EventSystems.PointerEventData eventData)
        {
            IsNeedUpdate = false;
            closeDetailAc?.Invoke();
            // Below 2, the tap has only highlighted the card.
            if (clickNum < 2)
            {
                return;
            }
            if (isGrayWeek)
            {
                // For a grey card, noCardAc is called with the shown version and true instead of
                // removing copies.
                noCardAc?.Invoke(showCard, true);
                return;
            }
            int versions = 0;
            foreach (var kv in cardNumDic)
            {
                // Each finish of each version counts separately. For example, card 101 at [1, 1]
                // counts as 2, which opens the chooser.
                versions += (kv.Value[0] > 0 ? 1 : 0) + (kv.Value[1] > 0 ? 1 : 0);
            }
            if (versions > 1 && openChooseAc != null)
            {
                List<CardBackPackVo> voList = new List<CardBackPackVo>();
                foreach (var kv in cardNumDic)
                {
                    CardBackPackVo vo = new CardBackPackVo();
                    vo.Cid = kv.Key;
                    vo.Num = kv.Value[0] + kv.Value[1];
                    // Num holds both finishes and FlashNum holds the flash copies, so the chooser
                    // can split them.
                    vo.FlashNum = kv.Value[1];
                    voList.Add(vo);
                }
                // TakeOut is passed as the chooser's callback, so the chosen removal updates this
                // item and then the editor, as a direct tap does.
                openChooseAc(voList, TakeOut);
                return;
            }
            foreach (var kv in cardNumDic)
            {
                // The flash copy is taken only when no normal copy is left. For example, [0, 2]
                // removes one flash copy.
                bool isFlash = kv.Value[0] == 0;
                TakeOut(GameStaticData.GetCardBase(kv.Key), 1, isFlash);
                // Only the first entry is used; with a single version counted, that is the one
                // present.
                break;
            }
        }

        private void TakeOut(Card card, int num, bool isFlash)
        {
            ClickGroupCardReturn(card, num, isFlash);
            // The editor is notified after the local counts change, with the same card, count and
            // finish.
            clickGroupAc?.Invoke(card, num, isFlash);
        }

        public override void M_Update()
        {
            base.M_Update();
            // Once a press has lasted more than 0.2 s, the details open one time per press.
            // clickNum is reset, so the release after a long press reaches only 1 and PointClick
            // removes nothing.
            if (isPointerDown && !longPressTriggered && (Time.time - timePressStarted > durationThreshold))
            {
                IsNeedUpdate = false;
                longPressTriggered = true;
                clickNum = 0;
                detailAc?.Invoke(showCard, showFlash);
            }
        }
        #endregion

        public override void OnDestroyGO()
        {
            // Polling stops and both tweens are killed before the base teardown, so nothing
            // animates a destroyed object.
            IsNeedUpdate = false;
            if (clickAni != null)
            {
                clickAni.Kill();
            }
            if (showQuence != null)
            {
                showQuence.Kill();
            }
            base.OnDestroyGO();
        }
    }
}
