/*
 * Drives the mobile gold store panel. Five fixed coin tiers each have a buy button and a second
 * button, and both route to OnPurchase with a fixed database item id from 2 to 6. OnPurchase sends
 * a Steam purchase request at once. A separate purchase panel has confirm, cancel and close
 * buttons, where confirm sends any pending request held in req. StartUp2DCode shows a result
 * sub-panel with text. OnInit collects Sort 5 items into golds and makes the Cancel button share
 * the main top panel's back-button click event.
 */
namespace GalneDor
{
    using DG.Tweening;
    using System;
    using System.Collections.Generic;
    using Lorlania;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
    using Zero;
    using BrinoVex;

    public class GoldStoreViewMobile : AView
    {
        /// <summary>
        /// Sort 5 items from the store, without duplicates as judged by List.Contains, i.e.
        /// InGameItem's equality.
        /// </summary>
        private List<InGameItem> golds;
        private readonly string appendStr = "Scroll View/Viewport/Content/";
        private readonly float animeTime = 0.2f;
        private Button Gold300, Gold800, Gold2400, Gold3500, Gold6000;
        /// <summary>
        /// Pending request that the confirm button sends and then clears; OnPurchase sets and
        /// clears it within one call.
        /// </summary>
        private SteamPurchaseRequest req;
        private Button CancelBtn;

        private GameObject Panel_Purchase;
        private Image Code_2d;
        private Button tran_btn_queding;
        private GameObject tran_sendback;
        private Button tran_btn_quxiao;
        private Button tran_btn_colse;
        private Text Description;
        private Button Gold300flag, Gold800flag, Gold2400flag, Gold3500flag, Gold6000flag;

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            // Buttons and panels are resolved and hidden before the item list is built and Cancel
            // is rewired.
            this.CombineButtons();
            golds = new List<InGameItem>();
            foreach (var item in StoreData.GetSingleton().items)
            {
                if(item.Sort == 5u && !golds.Contains(item))
                {
                    golds.Add(item);
                }
            }
            req = null;
            CancelBtn = FindChild<Button>("Cancel");
            // Assigning onClick shares the back button's event object, so Cancel fires the same
            // listeners and any listener added to either button affects both.
            CancelBtn.onClick = MainTopPanelView.Instance.backBtn.onClick;
        }

        private void CombineButtons()
        {
            // Paths are appendStr plus a tier name, e.g. "Scroll
            // View/Viewport/Content/Coin300/BuyButton".
            Gold300 = FindChild<Button>(this.appendStr + "Coin300/BuyButton");
            Gold800 = FindChild<Button>(this.appendStr + "Coin800/BuyButton");
            Gold2400 = FindChild<Button>(this.appendStr + "Coin2400/BuyButton");
            Gold3500 = FindChild<Button>(this.appendStr + "Coin3500/BuyButton");
            Gold6000 = FindChild<Button>(this.appendStr + "Coin6000/BuyButton");


            Gold300flag = FindChild<Button>(this.appendStr + "Coin300/Button");
            Gold800flag = FindChild<Button>(this.appendStr + "Coin800/Button");
            Gold2400flag= FindChild<Button>(this.appendStr + "Coin2400/Button");
            Gold3500flag = FindChild<Button>(this.appendStr + "Coin3500/Button");
            Gold6000flag = FindChild<Button>(this.appendStr + "Coin6000/Button");

            // Tier-to-id mapping: Coin300 to 2, Coin800 to 3, Coin2400 to 4, Coin3500 to 5,
            // Coin6000 to 6; the argument is a database item id, not a coin amount.
            AddButtonAction(Gold300, Gold300flag, () => OnPurchase(2));
            AddButtonAction(Gold800, Gold800flag, () => OnPurchase(3));
            AddButtonAction(Gold2400 , Gold2400flag , () => OnPurchase(4));
            AddButtonAction(Gold3500 , Gold3500flag , () => OnPurchase(5));
            AddButtonAction(Gold6000 , Gold6000flag , () => OnPurchase(6));

            Panel_Purchase = FindChild("Panel_Purchase");
            Code_2d = FindChild<Image>("Panel_Purchase/2D_Code");
            tran_btn_queding = FindChild<Button>("Panel_Purchase/tran_btn_queding");
            tran_sendback = FindChild("Panel_Purchase/tran_sendback");
            tran_btn_quxiao = FindChild<Button>("Panel_Purchase/tran_btn_quxiao");
            tran_btn_colse = FindChild<Button>("Panel_Purchase/tran_sendback/tran_btn_colse");
            Description = FindChild<Text>("Panel_Purchase/tran_sendback/Description");
            // Confirm sends the pending request only if one exists, clears it so it is not sent
            // twice, then hides the panel.
            tran_btn_queding.onClick.AddListener(() =>
            {
                if(req != null)
                {
                    MainNetController.Ins.SendMessage(ServiceEnum.SteamPurchaseHandler, req);
                    req = null;
                }
                if (Panel_Purchase.activeSelf)
                {
                    Panel_Purchase.SetActive(false);
                }
            });

            tran_btn_quxiao.onClick.AddListener(() =>
            {               
                if (Panel_Purchase.activeSelf)
                {
                    Panel_Purchase.SetActive(false);
                }
            });

            // Close hides the result sub-panel and the purchase panel.
            tran_btn_colse.onClick.AddListener(() => { 
                if (tran_sendback.activeSelf)
                {
                    tran_sendback.SetActive(false);
                }
                if (Panel_Purchase.activeSelf)
                {
                    Panel_Purchase.SetActive(false);
                }
            });
            // Both panels start hidden; StartUp2DCode later shows tran_sendback.
            tran_sendback.SetActive(false);
            Panel_Purchase.SetActive(false);
            
        }

        /// <summary>
        /// Builds a request with ItemIdinDB set to i and a constant SteamId of 111, stores it in
        /// the field, then sends and clears it. For example, OnPurchase(4) from the Coin2400 tier
        /// sends ItemIdinDB 4, and req is null again once the call returns.
        /// </summary>
        private void OnPurchase(int i)
        {
            SteamPurchaseRequest req = new SteamPurchaseRequest();
            req.ItemIdinDB = (uint)i;
            req.SteamId = 111ul;
            this.req = req;
            if (this.req != null)
            {
                MainNetController.Ins.SendMessage(ServiceEnum.SteamPurchaseHandler, this.req);
                this.req = null;
            }
        }

        /// <summary>
        /// Same hover and selection wiring as the gift-pack view, except that submit and click also
        /// play audio effect "13"/"3". Here the button click only plays the sound; controlClick
        /// runs on submit alone.
        /// </summary>
        private void AddPointerAndExitEvent(GameObject control, Button based, Image HighLight, Image FlagShow, Action controlClick)
        {
            SuperButton Sb = based.GetComponent<SuperButton>();
            Sb.AddPointerEnterAc(delegate {
                if (FlagShow != null)
                {
                    FlagShow.DOComplete(false);
                    FlagShow.DOFade(0f, this.animeTime);
                }
            });
            Sb.AddPointerExitAc(delegate {
                if (FlagShow != null)
                {
                    FlagShow.DOComplete(false);
                    FlagShow.DOFade(0.2f, this.animeTime);
                }
            });
            EventTrigger trigger = control.AddComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry {
                eventID = EventTriggerType.PointerEnter
            };
            entry.callback.AddListener(data => {
                if (HighLight != null)
                {
                    HighLight.DOComplete(false);
                    HighLight.gameObject.SetActive(true);
                    HighLight.color = new Color(255f, 255f, 255f, 0f);
                    HighLight.DOFade(1f, this.animeTime);
                }
            });
            trigger.triggers.Add(entry);
            EventTrigger.Entry item = new EventTrigger.Entry {
                eventID = EventTriggerType.PointerExit
            };
            item.callback.AddListener(data => {
                HighLight.DOComplete(false);
                HighLight.DOFade(0.5f, 0f);
            });
            trigger.triggers.Add(item);
            EventTrigger.Entry entry3 = new EventTrigger.Entry {
                eventID = EventTriggerType.Deselect
            };
            entry3.callback.AddListener(data => {
                HighLight.DOComplete(false);
                HighLight.DOFade(1f, 0f);
            });
            trigger.triggers.Add(entry3);
            EventTrigger.Entry entry4 = new EventTrigger.Entry {
                eventID = EventTriggerType.Submit
            };
            entry4.callback.AddListener(delegate (BaseEventData data) {
                AudioDeviceData.PalyAudioEffect("13", "3");
                if (controlClick != null)
                {
                    controlClick();
                }
            });
            trigger.triggers.Add(entry4);
            EventTrigger.Entry entry5 = new EventTrigger.Entry {
                eventID = EventTriggerType.Select
            };
            entry5.callback.AddListener(data => {
                if (HighLight != null)
                {
                    HighLight.gameObject.SetActive(true);
                    HighLight.DOComplete(false);
                    HighLight.DOFade(0f, this.animeTime).onComplete = () => HighLight.gameObject.SetActive(false);
                }
            });
            trigger.triggers.Add(entry5);
            // This listener only plays the sound and does not call controlClick.
            based.onClick.AddListener(delegate {
                AudioDeviceData.PalyAudioEffect("13", "3");
            });
        }

        /// <summary>
        /// Both buttons get a listener that runs the same action, so either one starts the same
        /// purchase.
        /// </summary>
        private void AddButtonAction(Button flag, Button based, Action controlClick)
        {
            flag.onClick.AddListener(() => controlClick?.Invoke());
            based.onClick.AddListener(() => controlClick?.Invoke());
        }

        /// <summary>
        /// Activates the result sub-panel and sets its text to a fixed prefix followed by url.
        /// Because tran_sendback is a child of Panel_Purchase, it is visible only while that panel
        /// is active.
        /// </summary>
        public void StartUp2DCode(string url)
        {
            tran_sendback.SetActive(true);
            Description.text = "您本次购买获得：" + url;
        }
    }
}
