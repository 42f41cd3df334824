/*
 * Drives one item tile that can be bought. On init it finds its two buttons, price label, title,
 * image and cover by child path, and it hides the cover. Callers give it an InGameItem through
 * SetItemAndRefresh. That call always updates the price text, and it updates the name and icon
 * only when asked. BindButtonAndAction sends clicks on both buttons to one callback. A separate
 * helper adds pointer-driven fades and click sound to a control and its SuperButton, and every
 * fade uses a shared 0.2-second duration. OnInit must run first, because binding and refreshing
 * read the fields it fills.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BrinoVex;
using TMPro;
using Lorlania;
using Zero;

namespace GalneDor {
    public class BasicFlagController : AView
    {//最低消费通用组建
        public Button lowButton;
        public Button FlagButton;
        public TextMeshProUGUI priceText;

        /// <summary>
        /// Length in seconds of every timed fade in the pointer handlers.
        /// </summary>
        private readonly float animeTime = 0.2f;

        private InGameItem thisItem;
        private TextMeshProUGUI itemName;
        private Image ShowImage;
        private GameObject LimitCover;
        public InGameItem ThisItem { get => thisItem; set => thisItem = value; }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            InitUI();
        }

        private void InitUI()
        {
            // The public button and price fields are reassigned here from child paths, so any
            // value set on them beforehand is replaced.
            lowButton = FindChild<Button>("BuyButton");
            FlagButton = FindChild<Button>("Button");
            priceText = FindChild<TextMeshProUGUI>("BuyButton/Text (TMP)");
            itemName = FindChild<TextMeshProUGUI>("Title");
            ShowImage = FindChild<Image>("Model/Image");
            LimitCover = FindChild("LimitCover");
            // The cover starts hidden, and nothing in this class shows it again.
            LimitCover.gameObject.SetActive(false);
        }

        /// <summary>
        /// Listeners are only ever added, so binding twice makes each click run both actions.
        /// </summary>
        public void BindButtonAndAction(Action ac)
        {
            AddButtonAction(lowButton, FlagButton, ac);
        }

        /// <summary>
        /// On FlagShow, pointer enter fades it to 0 and pointer exit fades it back to 0.2 alpha. On
        /// the control's EventTrigger, HighLight fades in on enter, jumps to 0.5 on press and to 1
        /// on release, and fades out on exit. Both the trigger's click and the button's onClick
        /// play the sound and invoke controlClick.
        /// </summary>
        private void AddPointerAndExitEvent(GameObject control, Button based, Image HighLight, Image FlagShow, Action controlClick)
        {
            SuperButton superButton = based.GetComponent<SuperButton>();

            superButton.AddPointerEnterAc(() =>
            {
                if (FlagShow != null)
                {
                    // DOComplete(false) jumps any running tween on the image to its end without
                    // firing callbacks, so the new fade starts from a settled alpha.
                    FlagShow.DOComplete(false);
                    FlagShow.DOFade(0, animeTime);
                }
            });
            superButton.AddPointerExitAc(() =>
            {
                if (FlagShow != null)
                {
                    FlagShow.DOComplete(false);
                    FlagShow.DOFade(0.2f, animeTime);
                }
            });

            var ett = control.AddComponent<EventTrigger>();
            EventTrigger.Entry pointEnter = new EventTrigger.Entry
            {
                eventID = EventTriggerType.PointerEnter
            };
            pointEnter.callback.AddListener((data) =>
            {
                if (HighLight != null)
                {
                    HighLight.DOComplete(false);

                    HighLight.gameObject.SetActive(true);
                    // Alpha is set to 0 before the fade, so the highlight always rises from
                    // transparent.
                    HighLight.color = new Color(255, 255, 255, 0);
                    HighLight.DOFade(1, animeTime);
                }
            });
            ett.triggers.Add(pointEnter);
            EventTrigger.Entry pointDown = new EventTrigger.Entry
            {
                eventID = EventTriggerType.PointerDown
            };
            pointDown.callback.AddListener((data) =>
            {
                HighLight.DOComplete(false);
                // A zero-duration fade applies the pressed alpha at once.
                HighLight.DOFade(0.5f, 0f);
            });
            ett.triggers.Add(pointDown);

            EventTrigger.Entry pointUp = new EventTrigger.Entry
            {
                eventID = EventTriggerType.PointerUp
            };
            pointUp.callback.AddListener((data) =>
            {
                HighLight.DOComplete(false);
                HighLight.DOFade(1f, 0f);
            });
            ett.triggers.Add(pointUp);

            EventTrigger.Entry pointClick = new EventTrigger.Entry
            {
                eventID = EventTriggerType.PointerClick
            };
            pointClick.callback.AddListener((data) =>
            {
                AudioDeviceData.PalyAudioEffect("13", "3");
                controlClick?.Invoke();
            });
            ett.triggers.Add(pointClick);

            EventTrigger.Entry pointExit = new EventTrigger.Entry
            {
                eventID = EventTriggerType.PointerExit
            };

            pointExit.callback.AddListener((data) =>
            {
                if (HighLight != null)
                {
                    HighLight.gameObject.SetActive(true);
                    HighLight.DOComplete(false);
                    // The highlight is deactivated only in onComplete. A re-enter during the fade
                    // calls DOComplete(false), which skips this callback, so the highlight stays
                    // visible.
                    HighLight.DOFade(0, animeTime).onComplete = () =>
                    {
                        HighLight.gameObject.SetActive(false);
                    };
                }
            });
            ett.triggers.Add(pointExit);

            based.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("13", "3");
                controlClick?.Invoke();
            });
        }

        private void AddButtonAction(Button based, Button flag, Action controlClick)
        {
            based.onClick.AddListener(() =>
            {
                controlClick?.Invoke();
            });
            flag.onClick.AddListener(() =>
             {
                 controlClick?.Invoke();
             });
        }

        public void SetItemAndRefresh(InGameItem item, bool isRefresh = false)
        {
            // Stores the item, then refreshes the labels. Pass isRefresh true to also update the
            // name and icon.
            ThisItem = item;
            RefreshByItem(isRefresh);
        }

        /// <summary>
        /// A null item leaves every label unchanged. The price falls back to CurrencyPrice, but a
        /// non-empty Packprice overrides it with its first '|' part: for example, "A|B" shows "A".
        /// The name and icon change only when isResfresh is true.
        /// </summary>
        public void RefreshByItem(bool isResfresh = false)
        {
            if (ThisItem != null)
            {
                priceText.SetText(ThisItem.CurrencyPrice);
                if (!string.IsNullOrEmpty(ThisItem.Packprice))
                {
                    priceText.SetText(ThisItem.Packprice.Split('|')[0]);
                }
                if (isResfresh)
                {
                    itemName.SetText(ThisItem.ItemName);
                    // Code 0 hides the image. Any other Code is turned into an int key for
                    // propItemConfigDic, and that entry's icon name is loaded from the prop icon
                    // bundle. A key that isn't in the dictionary makes the indexer throw
                    // KeyNotFoundException.
                    if (ThisItem.Code != 0)
                    {
                        Sprite sp = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[int.Parse(ThisItem.Code.ToString())].icon + ".png");
                        ShowImage.sprite = sp;
                        ShowImage.gameObject.SetActive(true);

                    }
                    else
                    {
                        ShowImage.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

}
