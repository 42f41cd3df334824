/*
 * Offers a choice between two store packs, the items whose ItemCode is "32000" (binded, silver
 * coin icon) or "31000" (unbinded, gold coin icon), taken from StoreData entries with Sort 1. Each
 * toggle button crossfades the detail group: it fades out, swaps the icon, price, title and
 * description, then fades back in. Confirm opens PackDetailViewMobile with the current selection.
 * OnEnable rebuilds the lists from StoreData and preselects the binded pack; SelectItem is cleared
 * on disable, so that preselection happens on every show.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using DG.Tweening;
using Zero;
namespace GalneDor
{
    public class MainPackViewMobile : AView
    {
        ToolMainPackage MainPackage;
        OpenPackView openPackView;
        public GameObject DrawCard;
        List<Lorlania.InGameItem> packs;
        Dictionary<int, Dictionary<int, Lorlania.InGameItem>> packagePair;
        /// <summary>
        /// Each half of the crossfade lasts this long, so a full swap takes about 0.2 seconds.
        /// </summary>
        readonly float animeTime = 0.1f;
        private Button Binded, UnBinded;
        private GameObject BindSelect, UnBindSelect;
        private Text Title, Describe;
        private Image Coin;
        private Text Price;
        private Button Confirm;
        private CanvasGroup FadeGroup;

        /// <summary>
        /// Null when StoreData has no Sort 1 item with the matching code, in which case the
        /// matching toggle does nothing.
        /// </summary>
        private Lorlania.InGameItem binded, unbinded;
        private Lorlania.InGameItem SelectItem;

        /// <summary>
        /// The serialized reference is replaced in OnInit by the child found at "Cancel".
        /// </summary>
        [SerializeField]
        private Button CancelBtn;

        public Text txt1;
        public Text txt2;
        public Text txt3;
        public Text txt4;
        public Text txt5;
        public Image logo;

        /// <summary>
        /// CombineButton runs before packs is created, which is safe because its handlers only run
        /// later, on clicks. InitItems fills packs once here, and OnEnable's UpdateItems rebuilds
        /// it.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            CombineButton();
            packs = new List<Lorlania.InGameItem>();
            packagePair = new Dictionary<int, Dictionary<int, Lorlania.InGameItem>>();
            MainPackage = new ToolMainPackage();
            DrawCard = gameObject;
            if (openPackView == null)
            {
                openPackView = CreateChildView<OpenPackView>("DrawCard");
            }
            InitItems();
            CancelBtn = FindChild<Button>("Cancel");
            // Assigning the event object makes Cancel run the same listeners as the top panel's
            // back button.
            CancelBtn.onClick = MainTopPanelView.Instance.backBtn.onClick;
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            SelectItem = null;
        }

        private void CombineButton()
        {
            Binded = FindChild<Button>("Right/Binded/Button");
            UnBinded = FindChild<Button>("Right/UnBinded/Button");
            BindSelect = FindChild("Right/Binded/SelectLight");
            UnBindSelect = FindChild("Right/UnBinded/SelectLight");
            Title = FindChild<Text>("Right/FadeGroup/Title");
            Describe = FindChild<Text>("Right/FadeGroup/Describe");
            Coin = FindChild<Image>("Right/FadeGroup/Coin");
            Price = FindChild<Text>("Right/FadeGroup/Price");
            Confirm = FindChild<Button>("Right/Confirm");
            FadeGroup = FindChild<CanvasGroup>("Right/FadeGroup");
            txt1 = FindChild<Text>("Right/Confirm/Text");
            txt2 = FindChild<Text>("Right/Binded/Text");
            txt3 = FindChild<Text>("Right/UnBinded/Text");
            logo = FindChild<Image>("Right/Image (1)");
            txt1.text = GameStaticData.GetWordValue(161);
            txt2.text = GameStaticData.GetWordValue(158);
            txt3.text = GameStaticData.GetWordValue(159);
            logo.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_detail/mobile.ab", GameStaticData.GetPicValue(4) + ".png");
            // The highlight and SelectItem change at once, but the texts change only when the
            // fade-out completes. DOComplete(false) first snaps any earlier fade to its end
            // without running its callback. The price is the first '|'-separated segment, so
            // "100|200" shows "100"; the title and description come from static data by Id.
            Binded.onClick.AddListener(() =>
            {
                if (binded != null && SelectItem != binded)
                {
                    FadeGroup.DOComplete(false);
                    FadeGroup.DOFade(0, animeTime).SetEase(Ease.InOutQuart).onComplete += () => {
                        Coin.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack/silver_coin_shine.png");
                        Price.text = binded.Packprice.Split('|')[0];
                        Title.text = GameStaticData.GetInGameItem(int.Parse(binded.Id.ToString())).GetName();
                        Describe.text = GameStaticData.GetInGameItem(int.Parse(binded.Id.ToString())).GetDescription();
                        FadeGroup.DOFade(1, animeTime).SetEase(Ease.InOutQuart);
                    };
                    UnBindSelect.gameObject.SetActive(false);
                    BindSelect.gameObject.SetActive(true);
                    SelectItem = binded;
                }
            });
            UnBinded.onClick.AddListener(() =>
            {
                if (unbinded != null && SelectItem != unbinded)
                {
                    FadeGroup.DOComplete(false);
                    FadeGroup.DOFade(0, animeTime).SetEase(Ease.InOutQuart).onComplete += () => {
                        Coin.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack/gold_coin_shine.png");
                        // Unlike the binded pack, the name and description are taken from the item
                        // itself, not from static data.
                        Price.text = unbinded.Packprice.Split('|')[0];
                        Title.text = unbinded.ItemName;
                        Describe.text = unbinded.ItemDescription;
                        FadeGroup.DOFade(1, animeTime).SetEase(Ease.InOutQuart);
                    };
                    UnBindSelect.gameObject.SetActive(true);
                    BindSelect.gameObject.SetActive(false);
                    SelectItem = unbinded;
                }
            });

            // Does nothing until one of the packs has been selected.
            Confirm.onClick.AddListener(() =>
            {
                if (SelectItem != null)
                {
                    PackDetailViewMobile.Self.ShowPanelByItem(SelectItem);
                }
            });
        }

        /// <summary>
        /// Clears and refills from the current store data. List.Find returns the first match, or
        /// null if there is none, for each code.
        /// </summary>
        public void UpdateItems()
        {
            packs.Clear();
            packagePair.Clear();
            MainPackage.Clear();
            foreach (Lorlania.InGameItem Item in StoreData.GetSingleton().items)
            {
                if (Item.Sort == 1)
                {
                     packs.Add(Item);
                    MainPackage.Additem(Item);
                }
            }
            binded = packs.Find(p => p.ItemCode == "32000");
            unbinded = packs.Find(p => p.ItemCode == "31000");
        }

        /// <summary>
        /// The texts are set directly, without the fade-out used by the toggle buttons, and the
        /// group is then faded to full alpha.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
            UpdateItems();
            if (binded != null &&
                SelectItem != binded)
            {
                FadeGroup.DOComplete(false);
                Coin.sprite = ResMgr.Ins.Load<Sprite>("ui_art/store/store_prepack/silver_coin_shine.png");
                Price.text = binded.Packprice.Split('|')[0];
                Title.text = GameStaticData.GetInGameItem(int.Parse(binded.Id.ToString())).GetName();
                Describe.text = GameStaticData.GetInGameItem(int.Parse(binded.Id.ToString())).GetDescription();
                FadeGroup.DOFade(1, animeTime).SetEase(Ease.InOutQuart);
                UnBindSelect.gameObject.SetActive(false);
                BindSelect.gameObject.SetActive(true);
                SelectItem = binded;
            }
        }

        /// <summary>
        /// Does not clear packs first, so it relies on packs being newly created and empty, as it
        /// is when OnInit calls it.
        /// </summary>
        private void InitItems()
        {
            MainPackage.Clear();
            foreach (Lorlania.InGameItem Item in StoreData.GetSingleton().items)
            {
                if (Item.Sort == 1)
                {
                    packs.Add(Item);
                    MainPackage.Additem(Item);
                }
            }
          
        }
       
    }
}
