/*
 * Shows a modal detail panel for one in-game item, with a quantity field and a gold purchase
 * button. OnInit calls InitUIElements, which looks up the child widgets, wires the close,
 * quantity-step and end-edit handlers, and leaves the panel hidden. ShowPanelWithData stores the
 * item and a purchase callback and then activates the object; OnEnable then fills the texts and
 * icon, rebinds the buy button and fades everything in. The buy button passes the parsed quantity
 * to the callback. ClosePanel fades out and deactivates, and OnDisable clears the stored item and
 * callback, so every show must supply them again.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using TMPro;
using System;


namespace GalneDor
{
    public class ItemDetailViewMobile : AView
    {
        /// <summary>
        /// Set in OnInit, so it refers to the most recently initialised instance.
        /// </summary>
        public static ItemDetailViewMobile Self;
        private UnityEngine.UI.Button GoldBuyButton;
        private TextMeshProUGUI title, describe;
        private UnityEngine.UI.Image ImageShow;
        private UnityEngine.UI.Button Cancel;
        private TextMeshProUGUI GoldText;
        private TMP_InputField inputNum;
        private UnityEngine.UI.Button LeftNum;
        private UnityEngine.UI.Button RightNum;
        private UnityEngine.UI.Image mask;
        private UnityEngine.UI.Button BackGroundCancel;
        private GameObject BarMain;
        /// <summary>
        /// Receives the chosen quantity when the buy button is pressed; it is set by
        /// ShowPanelWithData and cleared in OnDisable.
        /// </summary>
        private Action<int> PurchaseButton;
        /// <summary>
        /// 本面板的显示对象
        /// </summary>
        private Lorlania.InGameItem inGameItem;

        /// <summary>
        /// All lookups use paths relative to this panel's root, so renaming or moving a child in
        /// the prefab breaks the matching field.
        /// </summary>
        private void InitUIElements()
        {
            GoldBuyButton = FindChild<UnityEngine.UI.Button>("BarMain/Right/GoldPurchase");
            title = FindChild<TextMeshProUGUI>("BarMain/Detail/MainTitle");
            describe = FindChild<TextMeshProUGUI>("BarMain/Detail/Describe");
            ImageShow = FindChild<UnityEngine.UI.Image>("BarMain/Left/Model/box-image");
            Cancel = FindChild<UnityEngine.UI.Button>("BarMain/Right/Close");
            GoldText = FindChild<TextMeshProUGUI>("BarMain/Right/GoldPurchase/Text (TMP)");
            mask = FindChild<UnityEngine.UI.Image>("BarMain/Mask");
            BarMain = FindChild("BarMain");
            BackGroundCancel = FindChild<UnityEngine.UI.Button>("BlackBase");
            inputNum = FindChild<TMP_InputField>("BarMain/Detail/NumField/InputField (TMP)");
            LeftNum = FindChild<UnityEngine.UI.Button>("BarMain/Detail/NumField/LeftNum");
            RightNum = FindChild<UnityEngine.UI.Button>("BarMain/Detail/NumField/RightNum");
            // The increase button starts hidden; only the step handlers and the end-edit handler
            // below change its visibility afterwards.
            RightNum.gameObject.SetActive(false);
            Cancel.onClick.AddListener(() =>
            {
                ClosePanel();
            });
            // This assigns the same event object rather than copying listeners, so clicking the
            // backdrop runs every listener on Cancel, including any added to it later.
            BackGroundCancel.onClick = Cancel.onClick;
            // The panel is kept hidden until ShowPanelWithData activates it; OnInit repeats this
            // step and the sorting-layer assignment after this method returns.
            gameObject.SetActive(false);
            gameObject.GetComponent<Canvas>().sortingLayerName = ("UI");

            // Acts only when the typed text parses as an integer; the total is the item's price
            // string parsed as an integer times the quantity, for example price 25 and quantity 3
            // show "75". A price that does not parse leaves the gold text unchanged.
            inputNum.onEndEdit.AddListener((string data) =>
            {
                if (int.TryParse(data, out int num))
                {
                    if (num > 1) 
                    {
                        LeftNum.gameObject.SetActive(false);
                    }
                    else
                    {
                        LeftNum.gameObject.SetActive(false);
                    }
                    if (num < 99)
                    {
                        RightNum.gameObject.SetActive(false);
                    }
                    else
                    {
                        RightNum.gameObject.SetActive(false);
                    }
                    // Unlike the step handlers, this one checks the item for null, because editing
                    // can end while no item is stored.
                    if (inGameItem!=null&&int.TryParse(inGameItem.CurrencyPrice, out int price))
                    {
                        GoldText.SetText((price * num).ToString());
                    }
                }
            });

            // Steps the quantity up by one with a ceiling of 99. Stepping up always re-shows the
            // decrease button, and reaching 99 hides this one; for example 98 becomes 99, and the
            // increase button disappears.
            RightNum.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("13", "3");
                LeftNum.gameObject.SetActive(true);
                if (int.TryParse(inputNum.text, out int num) &&
                    num < 99)
                {
                    // The prefix increment makes the price below use the new quantity.
                    inputNum.text = (++num).ToString();
                    if (num == 99)
                    {
                        RightNum.gameObject.SetActive(false);
                    }

                    if (int.TryParse(inGameItem.CurrencyPrice, out int price))
                    {
                        GoldText.SetText((price * num).ToString());
                    }
                }
            });
            // Mirrors the increase handler with a floor of 1; for example 2 becomes 1, and the
            // decrease button hides itself.
            LeftNum.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("13", "3");
                RightNum.gameObject.SetActive(false);
                if (int.TryParse(inputNum.text, out int num) &&
                   num > 1)
                {
                    inputNum.text = (--num).ToString();
                    if (num == 1)
                    {
                        LeftNum.gameObject.SetActive(false);
                    }

                    if (int.TryParse(inGameItem.CurrencyPrice, out int price))
                    {
                        GoldText.SetText((price * num).ToString());
                    }
                }
            });
        }

        /// <summary>
        /// The fields are assigned before activation because OnEnable, which runs when the object
        /// becomes active, reads inGameItem and PurchaseButton.
        /// </summary>
        public void ShowPanelWithData(Lorlania.InGameItem inGameItem, Action<int> PurchaseAction)
        {
            this.inGameItem = inGameItem;
            this.PurchaseButton = PurchaseAction;
            gameObject.SetActive(true);
        }

        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;

            InitUIElements();
            gameObject.SetActive(false);
            gameObject.GetComponent<Canvas>().sortingLayerName = ("UI");
        }

        /// <summary>
        /// A SinglePlayerLimit of -1 resets the quantity to 1 and hides the decrease button. A
        /// limit of 1 hides the whole quantity field, and other values leave the field as it was.
        /// The gold text starts at the unit price. The icon is loaded from the asset bundle only
        /// when Code is non-zero and has a prop config entry; otherwise the image is hidden.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            if (inGameItem != null)
            {
                if (inGameItem.SinglePlayerLimit == -1)
                {
                    inputNum.text = "1";
                    LeftNum.gameObject.SetActive(false);
                }
                else if(inGameItem.SinglePlayerLimit == 1)
                {
                    inputNum.gameObject.SetActive(false);
                    LeftNum.gameObject.SetActive(false);
                }
                title.SetText(GameStaticData.GetInGameItem(int.Parse(inGameItem.Id.ToString())).GetName());
                describe.SetText(GameStaticData.GetInGameItem(int.Parse(inGameItem.Id.ToString())).GetDescription());
                GoldText.SetText(inGameItem.CurrencyPrice);
                Debug.Log("inGameItem.Code.ToString():" + inGameItem.Code.ToString());
                if (inGameItem.Code != 0)
                {
                    Sprite icon = null;
                    if (GameStaticData.propItemConfigDic.ContainsKey(int.Parse(inGameItem.Code.ToString())))
                    {
                        icon = ResMgr.Ins.Load<Sprite>("ui_art/propitemicon.ab", GameStaticData.propItemConfigDic[int.Parse(inGameItem.Code.ToString())].icon+".png");
                    }
                    if(icon != null)
                    {
                        ImageShow.sprite = icon;
                        ImageShow.gameObject.SetActive(true);
                    }
                    else
                    {
                        ImageShow.gameObject.SetActive(false);
                    }
                }
                else
                {
                    ImageShow.gameObject.SetActive(false);
                }
            }


            // OnEnable runs on every show, so the old listener is removed first; without this each
            // show would add another handler, and one click would invoke the purchase several
            // times.
            GoldBuyButton.onClick.RemoveAllListeners();
            GoldBuyButton.onClick.AddListener(() =>
            {
                AudioDeviceData.PalyAudioEffect("13", "3");
                // Text that does not parse does nothing and the panel stays open. On success the
                // panel is deactivated directly, without the fade used by ClosePanel.
                if (int.TryParse(inputNum.text, out int num))
                {
                    PurchaseButton?.Invoke(num);
                    gameObject.SetActive(false);
                }
            });
            BarMain.SetActive(true);
            // DOComplete(false) snaps any running tween, such as an unfinished close fade, to its
            // end without firing its callbacks, so a pending deactivation from ClosePanel does not
            // hide the panel that is reopening.
            BackGroundCancel.image.DOComplete(false);
            // The backdrop takes the mask's RGB at alpha 0 and fades to 0.8 over 0.6 seconds.
            BackGroundCancel.image.color = new
                Color(mask.color.r, mask.color.g, mask.color.b, 0);
            BackGroundCancel.image.DOFade(0.8f, 0.6f);
            // GetComponentsInChildren skips inactive objects by default, so only visible images
            // and texts are reset to alpha 0 and faded to 1.
            List<Image> img = new List<Image>(BarMain.GetComponentsInChildren<Image>());
            for (int i = 0; i < img.Count; i++)
            {
                img[i].DOComplete(false);
                img[i].color = new
                    Color(img[i].color.r, img[i].color.g, img[i].color.b,0);
                img[i].DOFade(1f, 0.6f);
            }

            List<TextMeshProUGUI> txt = new List<TextMeshProUGUI>(BarMain.GetComponentsInChildren<TextMeshProUGUI>());
            for (int i = 0; i < txt.Count; i++)
            {
                txt[i].DOComplete(false);
                txt[i].color = new
                    Color(txt[i].color.r, txt[i].color.g, txt[i].color.b, 0);
                txt[i].DOFade(1f, 0.6f);
            }
        }
        /// <summary>
        /// Clearing here stops a stale item or callback from being used when the panel is next
        /// enabled.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            inGameItem = null;
            PurchaseButton = null;
        }

        /// <summary>
        /// 关闭面板
        /// </summary>
        private void ClosePanel()
        {
            // The backdrop starts at alpha 0.6 and fades to 0 over 0.6 seconds. Its completion
            // callback deactivates the panel, which in turn triggers OnDisable.
            BackGroundCancel.image.DOComplete(false);
            BackGroundCancel.image.color = new
                Color(mask.color.r, mask.color.g, mask.color.b, 0.6f);
            BackGroundCancel.image.DOFade(0, 0.6f).onComplete += () =>
            {
                gameObject.SetActive(false);
            };
            // The content is forced to full alpha and then faded out in parallel with the backdrop
            // over the same 0.6 seconds.
            List<Image> img = new List<Image>(BarMain.GetComponentsInChildren<Image>());
            for (int i = 0; i < img.Count; i++)
            {
                img[i].DOComplete(false);
                img[i].color = new
                    Color(img[i].color.r, img[i].color.g, img[i].color.b, 1f);
                img[i].DOFade(0f, 0.6f);
            }
            List<TextMeshProUGUI> txt = new List<TextMeshProUGUI>(BarMain.GetComponentsInChildren<TextMeshProUGUI>());
            for (int i = 0; i < txt.Count; i++)
            {
                txt[i].DOComplete(false);
                txt[i].color = new
                    Color(txt[i].color.r, txt[i].color.g, txt[i].color.b, 1f);
                txt[i].DOFade(0f, 0.6f);
            }
        }
    }
}
