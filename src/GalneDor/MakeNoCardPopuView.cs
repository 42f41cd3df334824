/*
 * Asks the player what to do about a card they hold too few copies of. SetCardPopu stores the
 * card, whether it came from the deck page and a result callback, picks state 0 for the deck page
 * or 1 otherwise, lets SetButtonState write the text and enable or dim the two buttons, then fades
 * in. A left or right click reports a numeric action through ClickAc and fades out, except that
 * the right button in state 0 switches the popup to state 1 in place. isClick lets only one report
 * through until SetButtonState runs again.
 */
using DG.Tweening;
using Lorlania;
using System;
using TMPro;
using UnityEngine.UI;
using UnityEngine;
using System.Linq;
using GalneDor;
using BrinoVex;

namespace GalneDor
{
    public class MakeNoCardPopuView : AView
    {
        /// <summary>
        /// The fading canvas group and the close button both sit on the popup's own root object.
        /// </summary>
        public CanvasGroup canvasBg;
        private TextMeshProUGUI ContentTxt;
        public Button closeBtn;
        public CanvasGroup leftCanvasGroup;
        public CanvasGroup rightCanvasGroup;
        private Button RightBut;
        private TextMeshProUGUI RightTxt;
        private Button LeftBut;
        private TextMeshProUGUI leftTxt;
        private TextMeshProUGUI headTxt;
        public Card clickCard;
        public bool isClickGroupCard;
        /// <summary>
        /// Set by the first left or right click and cleared only in SetButtonState, so extra clicks
        /// during the 0.3 second fade report nothing.
        /// </summary>
        bool isClick = false;
        /// <summary>
        /// 0 shows the remove prompt, any other value the obtain prompt; SetCardPopu sets it from
        /// its isClickGroup argument.
        /// </summary>
        public int state;
        /// <summary>
        /// Reset to 0 by every SetButtonState and set to 2 or 3 only in state 1; ClickAc does not
        /// carry it, so a receiver that needs it reads this field.
        /// </summary>
        public int gouOryu = 0;
        public Action<Card, int, bool> ClickAc;
        private Sequence quenceShowAni;
        private Sequence quenceHideAni;
        // Once: the deck editor hides the prompt after making it and shows it again for each card.
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            FindElement();
            ElementInit();
        }
        public void FindElement()
        {
            canvasBg = GetComponent<CanvasGroup>();
            closeBtn = GetComponent<Button>();
            ContentTxt = this.FindChild<TextMeshProUGUI>("ContentTxt");
            leftCanvasGroup = this.FindChild<CanvasGroup>("LeftBut");
            rightCanvasGroup = this.FindChild<CanvasGroup>("ReightBut");
            RightBut = this.FindChild<Button>("ReightBut");
            RightTxt = this.FindChild<TextMeshProUGUI>("ReightBut/ReftBut");
            LeftBut = this.FindChild<Button>("LeftBut");
            leftTxt = this.FindChild<TextMeshProUGUI>("LeftBut/leftTxt");

            headTxt = this.FindChild<TextMeshProUGUI>("HeadTxt");
            // Header text is word table entry 592.
            headTxt.text = GameStaticData.GetWordValue(592);
        }

        public void ElementInit()
        {

            // Closing this way calls no ClickAc and leaves isClick as it was.
            closeBtn.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("10", "3");
                StartHideAni();
            });

            LeftBut.onClick.AddListener(() =>
            {
                if (isClick)
                {
                    return;
                }
                AudioDeviceData.PalyAudioEffect("10", "3");
                isClick = true;

                // In state 0 the left button reports action 0, in any other state action 1; both
                // pass the stored card and isClickGroupCard.
                switch (state)
                {

                    case 0:
                        ClickAc?.Invoke(clickCard, 0, isClickGroupCard);
                        break;
                    default:
                        ClickAc?.Invoke(clickCard, 1, isClickGroupCard);
                        break;
                }
                StartHideAni();


            });

            RightBut.onClick.AddListener(() =>
            {
                if (isClick)
                {
                    return;
                }
                AudioDeviceData.PalyAudioEffect("10", "3");
                isClick = true;
                switch (state)
                {
                    // In state 0 the right button neither reports nor closes: it switches to state
                    // 1, and SetButtonState clears isClick so the obtain buttons respond.
                    case 0:
                        state = 1;
                        SetButtonState();
                        break;
                    default:
                        // In state 1 the right button reports action 2; gouOryu holds whether that
                        // means buy (2) or replace (3).
                        ClickAc?.Invoke(clickCard, 2, isClickGroupCard);
                        StartHideAni();
                        break;

                }


            });

        }

        public void SetCardPopu(Card card, bool isClickGroup, Action<Card, int, bool> ReturnAc)
        {
            clickCard = card;
            isClickGroupCard = isClickGroup;
            ClickAc = ReturnAc;
            //卡堆页里 不够牌组页
            if (isClickGroup)
            {
                state = 0;
            }
            else
            {
                state = 1;
            }
            SetButtonState();
            StartShowAni();
        }

        public void SetButtonState()
        {
            // Enabled flags, alphas and gouOryu are reset first because the popup is reused and
            // only the disabling branches below change them.
            isClick = false;
            LeftBut.enabled = true;
            RightBut.enabled = true;
            leftCanvasGroup.alpha = 1;
            rightCanvasGroup.alpha = 1;
            gouOryu = 0;

            // g holds the comma-split PreGroup, or a single "0" when PreGroup is null or empty;
            // only g[0] is checked, so "12,5" counts as nonzero, and g[0] must parse as an
            // integer.
            string[] g = new string[1];
            g[0] = "0";
            if (!string.IsNullOrEmpty(clickCard.PreGroup))
            {
                g = clickCard.PreGroup.Split(',');
            }
            if (state == 0)
            {
                leftTxt.text = GameStaticData.GetWordValue(475);
                RightTxt.text = GameStaticData.GetWordValue(476);
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    ContentTxt.text = "要移除不足的 <color=#627F83>["+clickCard.CardName+"]</color> 吗";
                }
                else
                {
                    ContentTxt.text = "Do you want to remove the insufficient <color=#627F83>["+clickCard.CardName+"]</color> ?";
                }


                // Right is dimmed when Maketype, Tradetype and the first PreGroup entry are all 0,
                // since state 1 would then disable both of its buttons and switching there would
                // offer nothing.
                if (int.Parse(clickCard.Maketype) == 0 && int.Parse(clickCard.Tradetype) == 0 && int.Parse(g[0]) == 0) // 买卡
                {
                    RightBut.enabled = false;
                    rightCanvasGroup.alpha = 0.45f;
                }
            }
            else
            {
                if (GameStaticData.language == LanguageENUM.CH)
                {
                    ContentTxt.text = "<color=#627F83>["+clickCard.CardName+"]</color> 数量不足。获取指定卡牌，可前往拍卖行购买，或使用卡尘制作";
                }
                else
                {
                    ContentTxt.text = "<color=#627F83>["+clickCard.CardName+"]</color> quantity is insufficient. Obtain designated cards, which can be purchased at the auction house or made with card dust";
                }
                
                
                // With Maketype 0 the left button shows word 27, is disabled and is drawn at 0.45
                // alpha.
                if (int.Parse(clickCard.Maketype) == 0)
                {
                    leftTxt.text =GameStaticData.GetWordValue(27);
                    LeftBut.enabled = false;
                    leftCanvasGroup.alpha = 0.45f;
                }
                else
                {
                    leftTxt.text = GameStaticData.GetWordValue(477);
                }

                // Buying wins over replacing: a card with a nonzero PreGroup still shows buy
                // when Tradetype is nonzero.
                if (int.Parse(clickCard.Tradetype) != 0)//购买
                {
                    RightTxt.text = GameStaticData.GetWordValue(478);
                    gouOryu = 2;
                }
               
                else if (int.Parse(g[0]) != 0)//替换
                {
                    RightTxt.text = GameStaticData.GetWordValue(359);
                    gouOryu = 3;
                }
                else
                {
                    // With neither Tradetype nor a PreGroup entry the right button is disabled
                    // too, so both state 1 buttons can end up dimmed.
                    RightTxt.text = GameStaticData.GetWordValue(479);
                    gouOryu = 0;
                    RightBut.enabled = false;
                    rightCanvasGroup.alpha = 0.45f;
                }
            }

        }


        public void StartShowAni()
        {
            // Both sequences are killed without completing, so a hide still running cannot fire
            // its callback and set IsShow false after this show.
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceShowAni = DOTween.Sequence();
            // Alpha restarts at 0 so the 0.3 second fade always runs from invisible.
            canvasBg.alpha = 0;
            IsShow = true;

            quenceShowAni.Join(canvasBg.DOFade(1, 0.3f).SetEase(Ease.InSine));
            quenceShowAni.Play();
        }

        public void StartHideAni()
        {
            if (quenceShowAni != null)
            {
                quenceShowAni.Kill(false);
            }
            if (quenceHideAni != null)
            {
                quenceHideAni.Kill(false);
            }
            quenceHideAni = DOTween.Sequence();

            quenceHideAni.Join(canvasBg.DOFade(0, 0.3f).SetEase(Ease.InSine));

            // IsShow turns false only after the 0.3 second fade, so the popup stays visible while
            // it fades out.
            quenceHideAni.AppendCallback(() =>
            {
                IsShow = false;

            });
            quenceHideAni.Play();
        }
    }
}
