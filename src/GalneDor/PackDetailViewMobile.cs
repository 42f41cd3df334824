/*
 * Shows a pack-purchase popup with six options, each of which builds a card-pack purchase request
 * from one field of the current item, and sends that request when the player confirms. Callers
 * store an item with ShowPanelByItem, which activates the view. OnEnable then preselects the first
 * option and fades the root in. Clicking an option moves the highlight, replaces the pending
 * request, and cross-fades the description and price. Closing fades the root out and deactivates
 * it, and OnDisable then drops the item. The item, the pending request and the highlight map are
 * fields shared by the click handlers and the enable and disable hooks.
 */
using System.Collections.Generic;
using UnityEngine;
using Lorlania;
using DG.Tweening;
using BrinoVex;
using UnityEngine.UI;
using Zero;

namespace GalneDor
{
    public class PackDetailViewMobile : AView
    {
        /// <summary>
        /// Length of every fade leg in seconds; a selection change runs two legs (out, then in), so
        /// about 0.2s in total.
        /// </summary>
        readonly float animeTime = 0.1f;
        readonly Ease selectEase = Ease.InOutQuad;

        Button Nod0, Nod1, Nod2, Nod3, Nod4, Nod5,Confirm;
        GameObject SelectLight0, SelectLight1, SelectLight2, SelectLight3, SelectLight4, SelectLight5;
        /// <summary>
        /// Maps each NodN container to its SelectLight child. The key is the light's parent, which
        /// is also the parent of the NodN/bg button, so a button's transform.parent looks up its
        /// own highlight.
        /// </summary>
        Dictionary<GameObject, GameObject> go2LightDic = new Dictionary<GameObject, GameObject>();

        CanvasGroup fadeGroup;
        Image Coin, ShowImage;
        Text ShowText, Price;

        CanvasGroup animeGroup;

        public static PackDetailViewMobile Self;

        /// <summary>
        /// Pending request built by the most recent option click or by ResetUI; Confirm sends only
        /// this object. Disabling the view does not clear it, so ResetUI or a click replaces it.
        /// </summary>
        PurchaseCardPackRequest req = null;
        InGameItem ready_item;
        /// <summary>
        /// Only OnEnable, ResetUI and the click handlers read the item. Setting it while the view
        /// is active changes nothing on screen until an option is clicked.
        /// </summary>
        public InGameItem Ready_item { get => ready_item; set => ready_item = value; }

        public Text txt1, txt2, txt3, txt4, txt5, txt6, buyBtnTxt;

        /// <summary>
        /// Paths are relative to this view; each option is a PanelMain/NodN object that holds a bg
        /// button, a SelectLight and a Text label.
        /// </summary>
        void InitUIElements()
        {
            Nod0 = FindChild<Button>("PanelMain/Nod0/bg");
            // Registering in the same order as the buttons keeps one highlight per option; adding
            // the same parent twice would throw from Dictionary.Add.
            SelectLight0 = FindChild("PanelMain/Nod0/SelectLight"); go2LightDic.Add(SelectLight0.transform.parent.gameObject, SelectLight0);

            Nod1 = FindChild<Button>("PanelMain/Nod1/bg");
            SelectLight1 = FindChild("PanelMain/Nod1/SelectLight"); go2LightDic.Add(SelectLight1.transform.parent.gameObject, SelectLight1);

            Nod2 = FindChild<Button>("PanelMain/Nod2/bg");
            SelectLight2 = FindChild("PanelMain/Nod2/SelectLight"); go2LightDic.Add(SelectLight2.transform.parent.gameObject, SelectLight2);

            Nod3 = FindChild<Button>("PanelMain/Nod3/bg");
            SelectLight3 = FindChild("PanelMain/Nod3/SelectLight"); go2LightDic.Add(SelectLight3.transform.parent.gameObject, SelectLight3);

            Nod4 = FindChild<Button>("PanelMain/Nod4/bg");
            SelectLight4 = FindChild("PanelMain/Nod4/SelectLight"); go2LightDic.Add(SelectLight4.transform.parent.gameObject, SelectLight4);

            Nod5 = FindChild<Button>("PanelMain/Nod5/bg");
            SelectLight5 = FindChild("PanelMain/Nod5/SelectLight"); go2LightDic.Add(SelectLight5.transform.parent.gameObject, SelectLight5);

            fadeGroup = FindChild<CanvasGroup>("PanelMain/FadeGroup");

            Coin = FindChild<Image>("PanelMain/Coin");

            ShowImage = FindChild<Image>("PanelMain/FadeGroup/ShowImage");
            ShowText = FindChild<Text>("PanelMain/FadeGroup/ShowText");
            Price = FindChild<Text>("PanelMain/FadeGroup/Price");

            Confirm = FindChild<Button>("PanelMain/Confirm");

            // The root CanvasGroup fades the whole panel in and out; fadeGroup only cross-fades
            // the detail area.
            animeGroup = gameObject.GetComponent<CanvasGroup>();

            txt1 = FindChild<Text>("PanelMain/Nod0/Text");
            txt2 = FindChild<Text>("PanelMain/Nod1/Text");
            txt3 = FindChild<Text>("PanelMain/Nod2/Text");
            txt4 = FindChild<Text>("PanelMain/Nod3/Text");
            txt5 = FindChild<Text>("PanelMain/Nod4/Text");
            txt6 = FindChild<Text>("PanelMain/Nod5/Text");
            buyBtnTxt = FindChild<Text>("PanelMain/Confirm/Text");


            // The "&" placeholder in word 162 is replaced with 1, 5 and 10 for the first three
            // labels, and in word 658 for the last three.
            txt1.text = GameStaticData.GetWordValue(162).Replace("&", "1");
            txt2.text = GameStaticData.GetWordValue(162).Replace("&", "5");
            txt3.text = GameStaticData.GetWordValue(162).Replace("&", "10");

            txt4.text = GameStaticData.GetWordValue(658).Replace("&", "1");
            txt5.text = GameStaticData.GetWordValue(658).Replace("&", "5");
            txt6.text = GameStaticData.GetWordValue(658).Replace("&", "10");

            buyBtnTxt.text = GameStaticData.GetWordValue(161);
        }

        void AddButtonListener()
        {
            // Each handler highlights its option before checking ready_item, so the highlight
            // moves even when no item is set. The request and price text are built only when an
            // item exists.
            Nod0.onClick.AddListener(() =>
            {
                ShowLight(Nod0.transform.parent.gameObject);
                if (ready_item != null)
                {
                    PurchaseCardPackRequest m1 = new PurchaseCardPackRequest();
                    // int.Parse throws on non-numeric text and the result is cast to uint; for
                    // example "2" becomes 2, while "-1" would wrap to 4294967295.
                    m1.CurrencyType = (uint)int.Parse(ready_item.CurrencyType);
                    // Code and price are read from the same '|' field index. With Packcode
                    // "a|b|c|d", Nod0 takes field 0, Nod1 field 2 and Nod2 field 3. Fewer than
                    // four fields throws IndexOutOfRangeException.
                    m1.PackageID = (uint)int.Parse(ready_item.Packcode.Split('|')[0]);
                    req = m1;

                    SetImageAndTextAnime(null, GameStaticData.GetWordValue(163), ready_item.Packprice.Split('|')[0]);
                }
            });
            Nod1.onClick.AddListener(() => {
                ShowLight(Nod1.transform.parent.gameObject);
                if (ready_item != null)
                {
                    PurchaseCardPackRequest m1 = new PurchaseCardPackRequest();
                    m1.CurrencyType = (uint)int.Parse(ready_item.CurrencyType);
                    m1.PackageID = (uint)int.Parse(ready_item.Packcode.Split('|')[2]);
                    req = m1;

                    SetImageAndTextAnime(null, GameStaticData.GetWordValue(163), ready_item.Packprice.Split('|')[2]);
                }
            });
            Nod2.onClick.AddListener(() => {
                ShowLight(Nod2.transform.parent.gameObject);
                if (ready_item != null)
                {
                    PurchaseCardPackRequest m1 = new PurchaseCardPackRequest();
                    m1.CurrencyType = (uint)int.Parse(ready_item.CurrencyType);
                    m1.PackageID = (uint)int.Parse(ready_item.Packcode.Split('|')[3]);
                    req = m1;

                    SetImageAndTextAnime(null, GameStaticData.GetWordValue(163), ready_item.Packprice.Split('|')[3]);
                }
            });
            Nod3.onClick.AddListener(() => {
                ShowLight(Nod3.transform.parent.gameObject);
                if (ready_item != null)
                {
                    PurchaseCardPackRequest m1 = new PurchaseCardPackRequest();
                    m1.CurrencyType = (uint)int.Parse(ready_item.CurrencyType);
                    // Nod3 to Nod5 repeat the Nod0 to Nod2 pattern (fields 0, 2 and 3) on Boxcode
                    // and Boxprice instead of Packcode and Packprice.
                    m1.PackageID = (uint)int.Parse(ready_item.Boxcode.Split('|')[0]);
                    req = m1;

                    SetImageAndTextAnime(null, GameStaticData.GetWordValue(163), ready_item.Boxprice.Split('|')[0]);
                }
            });
            Nod4.onClick.AddListener(() => {
                ShowLight(Nod4.transform.parent.gameObject);
                if (ready_item != null)
                {
                    PurchaseCardPackRequest m1 = new PurchaseCardPackRequest();
                    m1.CurrencyType = (uint)int.Parse(ready_item.CurrencyType);
                    m1.PackageID = (uint)int.Parse(ready_item.Boxcode.Split('|')[2]);
                    req = m1;

                    SetImageAndTextAnime(null, GameStaticData.GetWordValue(163), ready_item.Boxprice.Split('|')[2]);
                }
            });
            Nod5.onClick.AddListener(() => {
                ShowLight(Nod5.transform.parent.gameObject);
                if (ready_item != null)
                {
                    PurchaseCardPackRequest m1 = new PurchaseCardPackRequest();
                    m1.CurrencyType = (uint)int.Parse(ready_item.CurrencyType);
                    m1.PackageID = (uint)int.Parse(ready_item.Boxcode.Split('|')[3]);
                    req = m1;

                    SetImageAndTextAnime(null, GameStaticData.GetWordValue(163), ready_item.Boxprice.Split('|')[3]);
                }
            });

            // The click does nothing until a request exists, which is set when OnEnable ran with
            // an item or when an option was clicked with an item.
            Confirm.onClick.AddListener(() => {
                if (req != null)
                {
                    // The flag is set before sending so the result panel already knows a pack was
                    // opened when the response comes back. The loading view then opens and this
                    // panel fades out.
                    ResultCardsPanelControllerMobile.Instance.isOpenPack = true;
                    BrinoVex.ASingleton<MainNetController>.Ins.SendMessage(ServiceEnum.PurchaseCardPackHandler, req);
                    GameUIMgr.GetSingleController<LoadingController>().OpenView();
                   ClosePanel();
                   
                }
            });

            // Clicking the backdrop closes without sending anything.
            this.FindChild<Button>("BlackBase").onClick.AddListener(() => {
                ClosePanel();
            });
        }

        public void ShowPanelByItem(InGameItem item)
        {
            if (item == null)
                return;
            this.ready_item = item;
            // The item must be stored before activation because OnEnable reads it. If the object
            // is already active, SetActive(true) does not fire OnEnable again, so the new item is
            // stored but not displayed.
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Puts the panel in its default state, the first option selected with its request
        /// prepared. It uses the same Packcode and Packprice field 0 as the Nod0 handler.
        /// </summary>
        private void ResetUI()
        {
            ShowLight(Nod0.transform.parent.gameObject);
            if (ready_item != null)
            {
                PurchaseCardPackRequest m1 = new PurchaseCardPackRequest();
                m1.CurrencyType = (uint)int.Parse(ready_item.CurrencyType);
                m1.PackageID = (uint)int.Parse(ready_item.Packcode.Split('|')[0]);
                req = m1;

                // The text is written directly, not through SetImageAndTextAnime, because the
                // whole panel is already fading in from alpha 0.
                ShowText.text = GameStaticData.GetWordValue(163);
                Price.text = ready_item.Packprice.Split('|')[0];
            }
        }

        void AddB_ButtonListener(Button button1)
        {
        }

        /// <summary>
        /// Turns all six highlights off first, so at most one is visible afterwards.
        /// </summary>
        void ShowLight(GameObject go)
        {
            SelectLight0.SetActive(false);
            SelectLight1.SetActive(false);
            SelectLight2.SetActive(false);
            SelectLight3.SetActive(false);
            SelectLight4.SetActive(false);
            SelectLight5.SetActive(false);

            GameObject tmp_light = null;
            // An object that is not a key leaves every highlight off.
            if (go2LightDic.TryGetValue(go, out tmp_light))
            {
                tmp_light.gameObject.SetActive(true);
            }
        }



        /// <summary>
        /// Fades the root out and deactivates it when the fade ends. Deactivation triggers
        /// OnDisable, which clears ready_item.
        /// </summary>
        void ClosePanel()
        {
            // DOComplete jumps any running fade to its end first; otherwise a still-running
            // fade-in would fight the fade-out.
            animeGroup.DOComplete();
            animeGroup.DOFade(0.0f, animeTime).SetEase(Ease.InOutQuart).onComplete += () =>
             {
                 gameObject.SetActive(false);
             };
        }

        /// <summary>
        /// Cross-fade of the detail area: it fades to 0, swaps the content when invisible, then
        /// fades back to 1. A null sprite keeps the current image, and every caller here passes
        /// null.
        /// </summary>
        void SetImageAndTextAnime(Sprite sprite, string showStr,string price)
        {
            // Rapid clicks complete the previous tween at once, which runs its content swap. Each
            // click therefore replaces the old text rather than stacking fades, and the newest
            // values end up visible.
            fadeGroup.DOComplete();
            fadeGroup.DOFade(0.0f, animeTime).SetEase(Ease.InOutQuart).onComplete += () =>
            {
                if(sprite!=null)
                  ShowImage.sprite = sprite;
                ShowText.text = showStr;
                Price.text = price;
                fadeGroup.DOFade(1.0f, animeTime).SetEase(Ease.InOutQuart);
            };
        }

        /// <summary>
        /// Self is published before setup so other views can reach this instance. The view then
        /// starts hidden until ShowPanelByItem activates it.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            InitUIElements();
            AddButtonListener();

            gameObject.SetActive(false);
            gameObject.GetComponent<Canvas>().sortingLayerName = "UI";
        }

        /// <summary>
        /// Runs on each activation. With no stored item it does nothing, so the panel stays at
        /// whatever alpha the last fade left.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            if (ready_item != null)
            {
                ResetUI();

                // Alpha is forced to 0 before the tween so the fade always starts from invisible,
                // even if a close was interrupted.
                animeGroup.alpha = 0;
                animeGroup.DOComplete();
                animeGroup.DOFade(1.0f, animeTime).SetEase(Ease.InOutQuart);
                // Currency type "2" overrides the coin icon with a loaded sprite. Any other value
                // clears the override, so the Image shows its own sprite again.
                if (ready_item.CurrencyType == "2")
                {
                    Coin.overrideSprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack/silver_coin_shine.png");
                }
                else
                {
                    Coin.overrideSprite = null;
                }
            }
        }

        /// <summary>
        /// Clearing the item means the next showing needs a new ShowPanelByItem call.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            ready_item = null;
        }
    }
}
