/*
 * Drives the mobile store's main menu. OnInit sets the static Self, resolves child buttons and the
 * banner, and hides the banner and tab buttons. It also registers the limited-shop list message
 * handler and creates the LimitedPanel child view. The five tab handlers share one sequence: close
 * the friend list flag, play a sound and move the bar highlight. They then show and animate the
 * target panel from storeMain, set the title, record nowPanel and register BackToStoreMainPanel
 * under that title. BackToStoreMainPanel reverses this through the shared nowPanel. Successful
 * list responses are parsed and forwarded to LimitedPanelController.Instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Lorlania;
using System.IO;
using BrinoVex;

namespace GalneDor
{
public class StoreMainViewMobile : AView
{
    /// <summary>
    /// Assigned in OnInit, so it refers to the most recently initialised instance.
    /// </summary>
    public static StoreMainViewMobile Self;
    public Button MainPack;
    public Button PreDeck;
    public Button StorePackage;
    public Button Items;
    public Button GoldStore;

    private Button GiftCode;
    private Image Banner;
    Button Button1;
    Button Button2;
    Button Button3;
    Button Button4;
    Button Button5;

    /// <summary>
    /// Serialized for the inspector, but OnInit replaces it with a new empty list.
    /// </summary>
    [SerializeField] List<InGameItem> inGameItems;

    /// <summary>
    /// Shows the BannedCover child of StorePackage and disables that button, so the gift pack tab
    /// can no longer be clicked.
    /// </summary>
    public void BuyedItem()
    {
        Banner.gameObject.SetActive(true);
        StorePackage.interactable = false;
    }

    protected override void OnInit(object data)
    {
        base.OnInit(data);
        Self = this;
        // Must run before the Banner and CloseBarButtons calls below; until then those fields are
        // null.
        SearchButtons();
        AddButtonListener();
        inGameItems = new List<InGameItem>();
        Banner.gameObject.SetActive(false);

        CloseBarButtons();

        // Responses named GetLimitedTimeShopUserItemListHandler are routed to
        // Call_GetLimitedTimeShopUserItemListHandler.
        MainNetController.Ins.AddMessage("GetLimitedTimeShopUserItemListHandler",Call_GetLimitedTimeShopUserItemListHandler);
        this.CreateChildView<LimitedPanelController>("LimitedPanel");


    }

    void SearchButtons()
    {
        MainPack = FindChild<Button>("Buttons/MainPack");
        PreDeck = FindChild<Button>("Buttons/PreDeck");
        StorePackage = FindChild<Button>("Buttons/StorePackage");
        Items = FindChild<Button>("Buttons/Items");
        GoldStore = FindChild<Button>("Buttons/GoldStore");
        GiftCode = FindChild<Button>("Buttons/GiftCode");
        // This cover is nested under the StorePackage button and is toggled by BuyedItem.
        Banner = FindChild<Image>("Buttons/StorePackage/BannedCover");
        Button1 = FindChild<Button>("Image/Models/Button1");
        Button2 = FindChild<Button>("Image/Models/Button2");
        Button3 = FindChild<Button>("Image/Models/Button3");
        Button4 = FindChild<Button>("Image/Models/Button4");
        Button5 = FindChild<Button>("Image/Models/Button5");

    }



    void AddButtonListener()
    {
    }

    void OnClickMainPack()
    {
        // If the friend list is open, it is marked hidden and the top panel's friend-click flag is
        // cleared before switching tabs.
        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
        {
            MainTopPanelView.Instance.isClickFriend = false;
            FriendsListPanelController.Instance.IsShow = false;
        }
        AudioDeviceData.PalyAudioEffect("1", "3");
        
        StoreUIFxViewMobile.Self.MoveBar(MainPack);

        StorePanelViewMobile.ShowPanel(StorePanelViewMobile.itemDetail);
       
        // Animates the change from the store main panel to the main pack view.
        StoreUIFxViewMobile.Self.SenseMove(StorePanelViewMobile.storeMain,StorePanelViewMobile.mainPackView.gameObject);

        MainTopPanelView.Instance.titleName.text = "主线补充包";
        StorePanelViewMobile.nowPanel = StorePanelViewMobile.mainPackView.gameObject;
        // Registers the return action under the title just set, so the top panel can call
        // BackToStoreMainPanel to come back.
        MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
    }

    void OnClickPreDeck()
    {
        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
        {
            MainTopPanelView.Instance.isClickFriend = false;
            FriendsListPanelController.Instance.IsShow = false;
        }
        AudioDeviceData.PalyAudioEffect("1", "3");
        StoreUIFxViewMobile.Self.MoveBar(PreDeck);
 
        StorePanelViewMobile.ShowPanel(StorePanelViewMobile.preDeck);
        StoreUIFxViewMobile.Self.SenseMove(StorePanelViewMobile.storeMain,StorePanelViewMobile.preDeckView.gameObject);
        MainTopPanelView.Instance.titleName.text = "起始预组";
        StorePanelViewMobile.nowPanel = StorePanelViewMobile.preDeckView.gameObject;
        MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
    }

    void OnClickStorePackage()
    {
        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
        {
            MainTopPanelView.Instance.isClickFriend = false;
            FriendsListPanelController.Instance.IsShow = false;
        }
        AudioDeviceData.PalyAudioEffect("1", "3");
        StoreUIFxViewMobile.Self.MoveBar(StorePackage);
 
        StorePanelViewMobile.ShowPanel(StorePanelViewMobile.giftPack);
       
        // Unlike the other tabs, giftPack is passed and stored directly as the panel object rather
        // than through a view's gameObject.
        StoreUIFxViewMobile.Self.SenseMove(StorePanelViewMobile.storeMain,StorePanelViewMobile.giftPack);
        MainTopPanelView.Instance.titleName.text = "礼包";
        StorePanelViewMobile.nowPanel = StorePanelViewMobile.giftPack;
        MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
    }

    void OnClickItems()
    {
        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
        {
            MainTopPanelView.Instance.isClickFriend = false;
            FriendsListPanelController.Instance.IsShow = false;
        }
        AudioDeviceData.PalyAudioEffect("1", "3");
        StoreUIFxViewMobile.Self.MoveBar(Items);
 
        StorePanelViewMobile.ShowPanel(StorePanelViewMobile.package);
        
        StoreUIFxViewMobile.Self.SenseMove(StorePanelViewMobile.storeMain,StorePanelViewMobile.packageView.gameObject);
        MainTopPanelView.Instance.titleName.text = "道具";
        StorePanelViewMobile.nowPanel = StorePanelViewMobile.packageView.gameObject;
        MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
        Debug.Log("点击道具按钮");
    }

    void OnClickGoldStore()
    {
        if (FriendsListPanelController.Instance != null && FriendsListPanelController.Instance.IsShow)
        {
            MainTopPanelView.Instance.isClickFriend = false;
            FriendsListPanelController.Instance.IsShow = false;
        }
        AudioDeviceData.PalyAudioEffect("1", "3");
        StoreUIFxViewMobile.Self.MoveBar(GoldStore);
 
        StorePanelViewMobile.ShowPanel(StorePanelViewMobile.goldStore);
        StoreUIFxViewMobile.Self.SenseMove(StorePanelViewMobile.storeMain,StorePanelViewMobile.goldStoreView.gameObject);
        MainTopPanelView.Instance.titleName.text = "充值";
        StorePanelViewMobile.nowPanel = StorePanelViewMobile.goldStoreView.gameObject;
        MainTopPanelView.Instance.reAcList.Add(MainTopPanelView.Instance.titleName.text, BackToStoreMainPanel);
    }

    void OnClickGiftCode()
    {
        // Gift code does not switch panels: it moves no bar, sets no title and leaves nowPanel
        // unchanged.
        StorePanelViewMobile.Self.Not4Use();
        Debug.Log("点击兑换码按钮");
        AudioDeviceData.PalyAudioEffect("1", "3");
    }

    

    public void BackToStoreMainPanel(bool haveAc)
    {
        // Order matters here: SecondSensePopUp reads nowPanel before it is reset to storeMain, so
        // swapping these steps would animate from the wrong panel.
        StorePanelViewMobile.ShowPanel(StorePanelViewMobile.storeMain);

        StoreUIFxViewMobile.Self.SecondSensePopUp(StorePanelViewMobile.nowPanel, StorePanelViewMobile.storeMain);
        StorePanelViewMobile.nowPanel = StorePanelViewMobile.storeMain;
        // Clears the second-level flag so the store counts as back on its main screen.
        StorePanelViewMobile.IsSecond = false;

        // Returns the tab highlight bar to its resting position after the transition starts.
        StoreUIFxViewMobile.Self.ResetBarPos();
    }

    #region Panel

    /// <summary>
    /// Hides the five tab buttons; GiftCode is not touched.
    /// </summary>
    public void CloseBarButtons()
    {
        MainPack.gameObject.SetActive(false);
        PreDeck.gameObject.SetActive(false);
        StorePackage.gameObject.SetActive(false);
        Items.gameObject.SetActive(false);
        GoldStore.gameObject.SetActive(false);
    }

    public void ShowBarButtons()
    {
        MainPack.gameObject.SetActive(false);
        PreDeck.gameObject.SetActive(false);
        StorePackage.gameObject.SetActive(false);
        Items.gameObject.SetActive(false);
        GoldStore.gameObject.SetActive(false);
    }
    #endregion

    
    private void Call_GetLimitedTimeShopUserItemListHandler(MessageResponse resp)
    {
        // Only a state of "1" updates the limited panel; any other state is ignored without
        // feedback.
        if (resp.State == "1")
        {
            // Converts the message body into a stream so the protobuf parser can decode the item
            // list response.
            MemoryStream memory = HASocket.ParseMemory(resp.MessageBody);
            GetLimitedTimeShopUserItemListResponse response = GetLimitedTimeShopUserItemListResponse.Parser.ParseFrom(memory);
            LimitedPanelController.Instance.UpdateItems(response);
        }
    }
    protected override void OnEnable()
    {
        base.OnEnable();
    }

}
}
