/*
 * Shows a modal detail panel for one store item with a buy button, a close button and a background
 * that also closes. ShowPanelWithData stores the item, the purchase callback, an optional sprite
 * and a coin icon, then activates the object. OnEnable reads that stored state to fill the texts
 * and fade everything in. ClosePanel fades out and deactivates when the background fade finishes.
 * OnDisable clears the stored state, so each opening must go through ShowPanelWithData again.
 */
using DG.Tweening;
using System.Collections.Generic;
using Lorlania;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using System;

namespace GalneDor
{
    public class PrePackDetailView : BrinoVex.AView
    {
        /// <summary>
        /// Set in OnInit; PreDeckView opens the panel through this.
        /// </summary>
        public static PrePackDetailView Self;
        Button GoldBuyButton;
        TextMeshProUGUI title;
        TextMeshProUGUI describe;
        Image ImageShow;
        Button Cancel;
        TextMeshProUGUI GoldText;
        Image mask;
        Button BackGroundCancel;
        GameObject BarMain;
        Image Gold;
        /// <summary>
        /// Callback run by the gold buy button; null after every disable.
        /// </summary>
        Action PurchaseButton;
        InGameItem inGameItem;
        public Sprite readyShow;

        private void InitUIElements()
        {
            GoldBuyButton = FindChild<Button>("BarMain/Right/GoldPurchase");
            title = FindChild<TextMeshProUGUI>("BarMain/Detail/MainTitle");
            describe = FindChild<TextMeshProUGUI>("BarMain/Detail/Describe");
            ImageShow = FindChild<Image>("BarMain/Left/Model/box-image");
            Cancel = FindChild<Button>("BarMain/Right/Close");
            GoldText = FindChild<TextMeshProUGUI>("BarMain/Right/GoldPurchase/Text (TMP)");
            mask = FindChild<Image>("BarMain/Mask");
            BarMain = FindChild("BarMain");
            BackGroundCancel = FindChild<Button>("BlackBase");
            Gold = this.FindChild<Image>("BarMain/Right/GoldPurchase/Gold");
            Cancel.onClick.AddListener(() =>
            {
                ClosePanel();
            });
            // Order matters: the callback runs before SetActive(false), because OnDisable then
            // clears PurchaseButton and the item.
            GoldBuyButton.onClick.AddListener(() =>
            {
                PurchaseButton?.Invoke();
                AudioDeviceData.PalyAudioEffect("13", "3");
                gameObject.SetActive(false);
            });
            // Assigns the same event object rather than copying listeners, so the background runs
            // ClosePanel. Any listener later added to either button fires for both.
            BackGroundCancel.onClick = Cancel.onClick;
        }

        /// <summary>
        /// The fields must be set before SetActive(true), since OnEnable reads them. If the panel
        /// is already active, SetActive(true) does not raise OnEnable again, so the texts are not
        /// refreshed. Cointype 1, 2 and 3 pick gold, silver and chip icons; any other value keeps
        /// the previous icon.
        /// </summary>
        public void ShowPanelWithData(InGameItem inGameItem, Action PurchaseAction, Sprite ready = null, int Cointype = 1)
        {
            this.inGameItem = inGameItem;
            PurchaseButton = PurchaseAction;
            readyShow = ready;
            if (Cointype == 1)
            {
                Gold.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack.ab", "gold_coin_shine.png");
            }
            else if (Cointype == 2)
            {
                Gold.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack.ab", "silver_coin_shine.png");
            }
            else if (Cointype == 3)
            {
                Gold.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack.ab", "chip_coin_shine.png");
            }
            gameObject.SetActive(true);
        }

        /// <summary>
        /// InitUIElements runs while the object is still active, before it is hidden. The object
        /// must have a Canvas component, or the last line throws.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            InitUIElements();
            gameObject.SetActive(false);
            gameObject.GetComponent<Canvas>().sortingLayerName = "UI";
        }

        /// <summary>
        /// With no item, the texts keep their last values; with no sprite, the image is hidden.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            if (inGameItem != null)
            {
                title.SetText(inGameItem.ItemName);
                describe.SetText(inGameItem.ItemDescription);
                GoldText.SetText(inGameItem.CurrencyPrice);
            }
            if (readyShow != null)
            {
                ImageShow.sprite = readyShow;
                ImageShow.gameObject.SetActive(true);
            }
            else
            {
                ImageShow.gameObject.SetActive(false);
            }

            BarMain.SetActive(true);
            BackGroundCancel.image.DOComplete();
            // The background takes the mask's RGB, starts at alpha 0 and fades to 0.8 over 0.6 s.
            // Each child image and text of BarMain starts at alpha 0 and fades to 1 over the same
            // 0.6 s.
            BackGroundCancel.image.color = new Color(mask.color.r, mask.color.g, mask.color.b, 0);
            BackGroundCancel.image.DOFade(0.8f, 0.6f);
            List<Image> images = new List<Image>(BarMain.GetComponentsInChildren<UnityEngine.UI.Image>());
            for (int i = 0; i < images.Count; i++)
            {
                images[i].DOComplete();
                images[i].color = new Color(images[i].color.r, images[i].color.g, images[i].color.b, 0);
                images[i].DOFade(1, 0.6f);
            }
            List<TextMeshProUGUI> texts = new List<TextMeshProUGUI>(BarMain.GetComponentsInChildren<TextMeshProUGUI>());
            for (int i = 0; i < texts.Count; i++)
            {
                texts[i].DOComplete();
                texts[i].color = new Color(texts[i].color.r, texts[i].color.g, texts[i].color.b, 0);
                texts[i].DOFade(1, 0.6f);
            }
        }

        /// <summary>
        /// Resets the state so a later enable without ShowPanelWithData shows no stale item or
        /// callback.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            inGameItem = null;
            PurchaseButton = null;
            readyShow = null;
        }

        /// <summary>
        /// The background starts at 0.6 alpha and fades to 0. Its completion handler deactivates
        /// the object, so the panel stays visible for 0.6 s while the bar contents fade from 1 to
        /// 0. DOComplete first ends any open-fade still running, so the explicit start values
        /// stick.
        /// </summary>
        void ClosePanel()
        {
            BackGroundCancel.image.DOComplete();
            BackGroundCancel.image.color = new Color(mask.color.r, mask.color.g, mask.color.b, 0.6f);
            BackGroundCancel.image.DOFade(0, 0.6f).onComplete += () =>
            {
                gameObject.SetActive(false);
            };
            List<Image> images = new List<Image>(BarMain.GetComponentsInChildren<UnityEngine.UI.Image>());
            for (int i = 0; i < images.Count; i++)
            {
                images[i].DOComplete();
                images[i].color = new Color(images[i].color.r, images[i].color.g, images[i].color.b, 1f);
                images[i].DOFade(0, 0.6f);
            }
            List<TextMeshProUGUI> texts = new List<TextMeshProUGUI>(BarMain.GetComponentsInChildren<TextMeshProUGUI>());
            for (int i = 0; i < texts.Count; i++)
            {
                texts[i].DOComplete();
                texts[i].color = new Color(texts[i].color.r, texts[i].color.g, texts[i].color.b, 1f);
                texts[i].DOFade(0, 0.6f);
            }
        }
    }
}
