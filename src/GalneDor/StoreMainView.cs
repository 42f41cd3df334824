/*
 * Drives the store's main menu. On init it finds its buttons and cover image by child path, wires
 * click handlers, and hides the bar buttons. Each section handler does the same steps in order: it
 * closes an open friends list, moves the store bar to the clicked button, shows the matching
 * StorePanelView panel, plays a transition from the store main panel, sets the top bar title,
 * records the panel as current, and registers BackToStoreMainPanel under that title in the top
 * panel's return list. BackToStoreMainPanel reverses the transition using that recorded panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using BrinoVex;

namespace GalneDor
{
    public class StoreMainView : AView
    {
        /// <summary>
        /// Assigned in OnInit, so it holds the most recently initialized instance and is null
        /// before any instance has initialized.
        /// </summary>
        public static StoreMainView Self;
        public Button MainPack;
        public Button PreDeck;
        public Button StorePackage;
        public Button Items;
        public Button GoldStore;
        Button GiftCode;
        Image Banner;
        Button Button1, Button2, Button3, Button4, Button5;
        List<InGameItem> inGameItems;

        /// <summary>
        /// Shows the cover over the package button and disables that button. Banner is only found
        /// in SearchButtons, so calling this before OnInit dereferences a null field.
        /// </summary>
        public void BuyedItem()
        {
            Banner.gameObject.SetActive(true);
            StorePackage.interactable = false;
        }

        /// <summary>
        /// The order matters: SearchButtons must fill the fields before AddButtonListener attaches
        /// to them, and Banner and the bar buttons must be found before they are hidden.
        /// </summary>
        protected override void OnInit(object data)
        {
            base.OnInit(data);
            Self = this;
            SearchButtons();
            AddButtonListener();
            inGameItems = new List<InGameItem>();
            Banner.gameObject.SetActive(false);
            CloseBarButtons();
        }

        void SearchButtons()
        {
            this.MainPack = this.FindChild<Button>("Buttons/MainPack");
            this.PreDeck = this.FindChild<Button>("Buttons/PreDeck");
            this.StorePackage = this.FindChild<Button>("Buttons/StorePackage");
            this.Items = this.FindChild<Button>("Buttons/Items");
            this.GoldStore = this.FindChild<Button>("Buttons/GoldStore");
            this.GiftCode = this.FindChild<Button>("Buttons/GiftCode");
            // This cover image sits under the package button. OnInit hides it and BuyedItem shows
            // it.
            this.Banner = this.FindChild<Image>("Buttons/StorePackage/BannedCover");
            // These five buttons get no listeners of their own; AddButtonListener hands them the
            // bar buttons' click events.
            this.Button1 = this.FindChild<Button>("Image/Models/Button1");
            this.Button2 = this.FindChild<Button>("Image/Models/Button2");
            this.Button3 = this.FindChild<Button>("Image/Models/Button3");
            this.Button4 = this.FindChild<Button>("Image/Models/Button4");
            this.Button5 = this.FindChild<Button>("Image/Models/Button5");
        }

        void AddButtonListener()
        {
            this.MainPack.onClick.AddListener(OnClickMainPack);
            this.PreDeck.onClick.AddListener(OnClickPreDeck);
            this.StorePackage.onClick.AddListener(OnClickStorePackage);
            this.Items.onClick.AddListener(OnClickItems);
            this.GoldStore.onClick.AddListener(OnClickGoldStore);
            this.GiftCode.onClick.AddListener(OnClickGiftCode);

            // This assigns the same ButtonClickedEvent objects, so each pair of buttons shares one
            // listener list. Clicking Button1 runs OnClickPreDeck, and a listener added later to
            // either button of a pair also fires for the other.
            Button1.onClick = PreDeck.onClick;
            Button2.onClick = MainPack.onClick;
            Button3.onClick = StorePackage.onClick;
            Button4.onClick = Items.onClick;
            Button5.onClick = GoldStore.onClick;
        }

        void OnClickMainPack()
        {
            // The friends list controller may not exist yet, so it is only touched when present
            // and showing. Its flag and the top panel's friend-click flag are both cleared.
            if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
            {
                MainTopPanelView.Instance.isClickFriend = false;
                FriendsListPanelController.Instance.IsShow = false;
            }
            // MoveBar is given the bar button even when the click came through a model button,
            // because both share one event.
            StoreUIFxView.Self.MoveBar(this.MainPack);
            StorePanelView.ShowPanel(StorePanelView.itemDetail);
            StoreUIFxView.Self.SenseMove(StorePanelView.storeMain, StorePanelView.mainPackView.gameObject);
            MainTopPanelView.Instance.titleName.text = "主线补充包";
            StorePanelView.nowPanel = StorePanelView.mainPackView.gameObject;
            // The return action is keyed by the title set just above, so the title must be
            // assigned first. The top panel later uses this entry to come back to the store main
            // panel.
            MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
        }

        void OnClickPreDeck()
        {
            if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
            {
                MainTopPanelView.Instance.isClickFriend = false;
                FriendsListPanelController.Instance.IsShow = false;
            }
            StoreUIFxView.Self.MoveBar(this.PreDeck);
            StorePanelView.ShowPanel(StorePanelView.preDeck);
            StoreUIFxView.Self.SenseMove(StorePanelView.storeMain, StorePanelView.preDeckView.gameObject);
            MainTopPanelView.Instance.titleName.text = "起始预组";
            StorePanelView.nowPanel = StorePanelView.preDeckView.gameObject;
            MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
        }

        void OnClickStorePackage()
        {
            if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
            {
                MainTopPanelView.Instance.isClickFriend = false;
                FriendsListPanelController.Instance.IsShow = false;
            }
            StoreUIFxView.Self.MoveBar(this.StorePackage);
            StorePanelView.ShowPanel(StorePanelView.giftPack);
            // Unlike the other handlers, this one passes StorePanelView.giftPack itself as the
            // shown panel, the transition target and nowPanel, rather than a view's gameObject.
            StoreUIFxView.Self.SenseMove(StorePanelView.storeMain, StorePanelView.giftPack);
            MainTopPanelView.Instance.titleName.text = "礼包";
            StorePanelView.nowPanel = StorePanelView.giftPack;
            MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
        }

        void OnClickItems()
        {
            if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
            {
                MainTopPanelView.Instance.isClickFriend = false;
                FriendsListPanelController.Instance.IsShow = false;
            }
            StoreUIFxView.Self.MoveBar(this.Items);
            StorePanelView.ShowPanel(StorePanelView.package);
            StoreUIFxView.Self.SenseMove(StorePanelView.storeMain, StorePanelView.packageView.gameObject);
            MainTopPanelView.Instance.titleName.text = "道具";
            StorePanelView.nowPanel = StorePanelView.packageView.gameObject;
            MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
            // Only this handler and the gift code handler log on click.
            Debug.Log("点击道具按钮");
        }

        void OnClickGoldStore()
        {
            if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
            {
                MainTopPanelView.Instance.isClickFriend = false;
                FriendsListPanelController.Instance.IsShow = false;
            }
            StoreUIFxView.Self.MoveBar(this.GoldStore);
            StorePanelView.ShowPanel(StorePanelView.goldStore);
            StoreUIFxView.Self.SenseMove(StorePanelView.storeMain, StorePanelView.goldStoreView.gameObject);
            MainTopPanelView.Instance.titleName.text = "充值";
            StorePanelView.nowPanel = StorePanelView.goldStoreView.gameObject;
            MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);

        }

        /// <summary>
        /// The gift code button does not navigate. It only calls StorePanelView.Self.Not4Use and
        /// logs, so it neither moves the bar nor registers a return action.
        /// </summary>
        void OnClickGiftCode()
        {
            StorePanelView.Self.Not4Use();
            Debug.Log("点击兑换码按钮");
        }

        /// <summary>
        /// The bool parameter gives this method the signature of the entries each handler adds to
        /// reAcList.
        /// </summary>
        public void BackToStoreMainPanel(bool haveAc)
        {
            StorePanelView.ShowPanel(StorePanelView.storeMain);
            // nowPanel is read here, before the next line resets it, because the reverse
            // transition starts from the panel that was open.
            StoreUIFxView.Self.SenseMoveBack(StorePanelView.nowPanel, StorePanelView.storeMain);
            StorePanelView.nowPanel = StorePanelView.storeMain;
        }

        /// <summary>
        /// Hides only the five bar buttons; GiftCode and the five model buttons keep their state.
        /// </summary>
        public void CloseBarButtons()
        {
            this.MainPack.gameObject.SetActive(false);
            this.PreDeck.gameObject.SetActive(false);
            this.StorePackage.gameObject.SetActive(false);
            this.Items.gameObject.SetActive(false);
            this.GoldStore.gameObject.SetActive(false);
        }

        public void ShowBarButtons()
        {
            this.MainPack.gameObject.SetActive(false);
            this.PreDeck.gameObject.SetActive(false);
            this.StorePackage.gameObject.SetActive(false);
            this.Items.gameObject.SetActive(false);
            this.GoldStore.gameObject.SetActive(false);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
        }
    }
}
