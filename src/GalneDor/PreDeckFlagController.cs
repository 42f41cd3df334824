/*
 * Wires one deck flag's UI: a large flag button, a smaller buy button nested inside it, a dark
 * overlay image, a limited-stock cover and a price label. InitUI resolves these by child path
 * during OnInit. The parent view then calls BindButtonAndAction once to attach the hover fades and
 * the two click callbacks. The setters toggle the cover, buy button and price label.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace GalneDor
{
    public class PreDeckFlagController : BrinoVex.AView
    {
        public Button lowButton;
        public Button FlagButton;
        public Image FlagBlackShow;
        public Image Limited;
        /// <summary>
        /// Duration in seconds for the overlay fades on hover.
        /// </summary>
        private readonly float animeTime = 0.2f;
        TextMeshProUGUI priceText;
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            InitUI();
        }

        private void InitUI()
        {
            lowButton = FindChild<Button>("Button/BuyButton");
            FlagButton = FindChild<Button>("Button");
            FlagBlackShow = FindChild<Image>("FlagShow");
            Limited = FindChild<Image>("LimitCover");
            priceText = FindChild<TextMeshProUGUI>("Button/BuyButton/Text (TMP)");
        }

        /// <summary>
        /// ac1 runs when the nested buy button is clicked; ac2 runs when the flag itself is
        /// clicked. Either may be null, and then only the sound plays. Each call adds more
        /// listeners, so calling it twice makes every click fire twice.
        /// </summary>
        public void BindButtonAndAction(System.Action ac1, System.Action ac2 = null)
        {
            AddPointerAndExitEvent(lowButton, FlagButton, FlagBlackShow, ac1, ac2);
        }

        /// <summary>
        /// The flag button must carry a SuperButton component for the hover callbacks; GetComponent
        /// returns null otherwise and the next line fails.
        /// </summary>
        void AddPointerAndExitEvent(Button control, Button based, Image FlagShow, System.Action controlClick, System.Action FlagClickAc)
        {
            SuperButton btn = based.GetComponent<SuperButton>();
            // On hover the overlay fades to fully transparent. DOComplete first jumps any running
            // fade to its end, so two fades never fight over the alpha.
            btn.AddPointerEnterAc(() =>
            {
                if (FlagShow != null)
                {
                    FlagShow.DOComplete();
                    FlagShow.DOFade(0, animeTime);
                }
            });

            // On exit the overlay fades back to 0.2 alpha, its resting darkness.
            btn.AddPointerExitAc(() =>
            {
                if (FlagShow != null)
                {
                    FlagShow.DOComplete();
                    FlagShow.DOFade(0.2f, animeTime);
                }
                // 离开时回复原来状态
            });

            // The buy button sits under the flag button, and each has its own listener list, so
            // they run different callbacks.
            control.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("13", "3");
                Debug.Log("ctrlclick");
                controlClick?.Invoke();
            });
            based.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("13", "3");
                FlagClickAc?.Invoke();
            });
        }

        /// <summary>
        /// Shows the cover when isLimited is true. PreDeckView pairs this with hiding the buy
        /// button for limited items.
        /// </summary>
        public void SetLimited(bool isLimited)
        {
            Limited.gameObject.SetActive(isLimited);
        }

        public void SetBuyButtonActive(bool isActive)
        {
            lowButton.gameObject.SetActive(isActive);
        }

        public void SetPrice(string price)
        {
            priceText.SetText(price);
        }

        public void SetPriceActive(bool isActive)
        {
            priceText.gameObject.SetActive(isActive);
        }
    }
}
