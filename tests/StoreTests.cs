/*
 * These tests drive the running game through GameSession. They log into the hall, click UI objects
 * by their hierarchy paths, wait, and then check displayed text and controller state for the
 * store, the trading panel, the chip exchange and pack and box opening. Every test calls
 * GameSession.Hall, either directly or through OpenStorePack. Most tests end by going back to the
 * hall so that the next test finds its panels closed. Tests that change a reply file in the
 * replies folder, or the static isOpenCheat flag, put them back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using BrinoVex;
using GalneDor;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class StoreTests
{
    /// <summary>
    /// Path prefixes that are joined with child names to make full GameObject.Find paths. The
    /// (Clone) suffix is the name Unity gives to an instantiated prefab.
    /// </summary>
    const string Top = "MainHallPanel_New(Clone)/topPanel_phone/";
    const string Store = "MainHallPanel_New(Clone)/StorePanel_phone(Clone)/";

    static string Text(string path) => GameSession.Text(path);

    // The shop button opens the store on its pack page, with the pack the server lists.
    static void OpenStorePack()
    {
        GameSession.Hall();
        GameSession.Click(Top + "shopBtn");
        // The wait lets the store panel load before its ItemDetail button is clicked by path.
        GameSession.Wait(1f);
        GameSession.Click(Store + "ItemDetail/Right/UnBinded/Button");
    }

    /// <summary>
    /// Leaves the store with the back button, then returns to the hall with the battle button.
    /// Tests rely on this to leave StoreController hidden.
    /// </summary>
    static void LeaveStore()
    {
        GameSession.Click(Top + "backBtn");
        GameSession.Click(Top + "battleBtn");
        GameSession.Wait(1f);
    }

    [Fact]
    public void ShopButtonShowsTheServersPack()
    {
        OpenStorePack();
        Assert.True(StoreController.Self.IsShow);
        Assert.Equal("商城", Text(Top + "titleName"));
        Assert.Equal("补充包", Text(Store + "ItemDetail/Right/FadeGroup/Title"));
        Assert.Equal("100", Text(Store + "ItemDetail/Right/FadeGroup/Price"));
        // LeaveStore is checked here as well: the store must report IsShow false after it runs.
        LeaveStore();
        Assert.False(StoreController.Self.IsShow);
    }

    // Back from the pack page shows the store's main page: the limited-time shop with the server's six items.
    [Fact]
    public void BackFromThePackPageShowsTheLimitedShopsItems()
    {
        OpenStorePack();
        GameSession.Click(Top + "backBtn");
        GameSession.Wait(0.5f);
        const string Layout = Store + "StoreMain/LimitedPanel/Layout/";
        // A hidden item detail object means the back click left the pack page for the store's main
        // page.
        Assert.False(StoreController.Self.itemDetailObj.activeSelf);
        // SecretItem0 and SecretItem5 are the first and last of the six items. SecretItem5 is also
        // expected to have its Block child active.
        Assert.Equal("100", Text(Layout + "SecretItem0/Price"));
        Assert.Equal("600", Text(Layout + "SecretItem5/Price"));
        Assert.True(GameObject.Find(Layout + "SecretItem5/Block").activeSelf);
        Assert.Equal("50", Text(Store + "StoreMain/LimitedPanel/Refresh/RefreshPrice"));
        LeaveStore();
    }

    [Fact]
    public void BuyingAPackShowsTheUnpaidAnswerAndOpensNothing()
    {
        OpenStorePack();
        // Confirm on the pack page opens the DetailBar, which repeats the price. The second
        // Confirm is the one that sends the purchase.
        GameSession.Click(Store + "ItemDetail/Right/Confirm");
        Assert.Equal("100", Text(Store + "DetailBar/PanelMain/FadeGroup/Price"));
        GameSession.Click(Store + "DetailBar/PanelMain/Confirm");
        GameSession.Wait(1f);
        Assert.Equal("Purchase failed", Text("PopupWindowsPanel(Clone)/ContentTxt"));
        // The failed purchase must open no pack view and leave the user's pack count at 0.
        Assert.False(DrawMainController.Self.openPackViewMobile.IsShow);
        Assert.Equal(0, UserInfoModel.Instance.cardPackCnt);
        // MiddleBut closes the failure popup before the store is left.
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        LeaveStore();
    }

    [Fact]
    public void BuyingABundleIsAnsweredUnpaidAndTheBundleStaysOnSale()
    {
        string state = null;
        // The listener is registered before the store opens, so the purchase reply's State is
        // captured when the buy button is clicked later.
        MainNetController.Ins.AddMessage("InGamePurchaseHandler", r => state = r.State);
        GameSession.Hall();
        GameSession.Click(Top + "shopBtn");
        GameSession.Wait(1f);
        // The Items button of the left bar switches the store to the package page, where the
        // bundle tile Shop_7 lives.
        GameSession.Click(Store + "SlideBar/LeftBar/Bg/Items/Button");
        const string Tile = Store + "Package/Scroll View/Viewport/Content/Shop_7/";
        Assert.Equal("Bundle", Text(Tile + "Text (TMP)"));
        Assert.Equal("300", Text(Tile + "Button/BuyButton/price"));
        GameSession.Click(Tile + "Button/BuyButton");
        GameSession.Wait(0.5f);
        // State "0" is the unpaid answer.
        Assert.Equal("0", state);
        // The null-conditional and the ?? false together treat a popup controller that was never
        // created as not shown.
        Assert.False(PopupWindowsController.Instance?.IsShow ?? false);
        // The buy button staying active shows that the bundle is still on sale.
        Assert.True(GameObject.Find(Tile + "Button/BuyButton").activeSelf);
        LeaveStore();
    }

    // The gold store button: a one-button notice with the shipped config (isOpenCheat false), the gold page with isOpenCheat.
    [Fact]
    public void GoldStoreButtonShowsANoticeOrWithCheatsTheGoldPage()
    {
        const string Bar = Store + "SlideBar/LeftBar/Bg/";
        GameSession.Hall();
        GameSession.Click(Top + "shopBtn");
        GameSession.Wait(1f);
        // With isOpenCheat false, the GoldStore button only shows the popup, and the gold page
        // stays hidden.
        GameSession.Click(Bar + "GoldStore/Button");
        Assert.True(PopupWindowsController.Instance.IsShow);
        Assert.False(StoreController.Self.goldStoreObj.activeSelf);
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        // configvo is static and shared by later tests. The finally block resets the flag even if
        // an assertion inside fails.
        GameStaticData.configvo.isOpenCheat = true;
        try
        {
            // This switches to the package page first, so the GoldStore click below starts from
            // another page.
            GameSession.Click(Bar + "Items/Button");
            GameSession.Click(Bar + "GoldStore/Button");
            GameSession.Wait(1f);
            Assert.True(StoreController.Self.goldStoreObj.activeSelf);
            // The package page being hidden confirms that the gold page replaced it.
            Assert.False(StoreController.Self.packageObj.activeSelf);
        }
        finally { GameStaticData.configvo.isOpenCheat = false; }
        LeaveStore();
    }

    [Fact]
    public void TradingTabListsTheCardsOnSale()
    {
        // Sets the GetGroundingHandler answer to two cards on sale: cid 10101 at price 50 and cid
        // 10201 at price 60.
        GameSession.Reply("GetGroundingHandler", "{ \"state\": \"1\", \"type\": \"GetGroundingRes\", \"body\": { \"list\": [ { \"cid\": 10101, \"price\": \"50\", \"type\": 1, \"count\": 1 }, { \"cid\": 10201, \"price\": \"60\", \"type\": 1, \"count\": 1 } ] } }");
        GameSession.Hall();
        GameSession.Click(Top + "communBtn");
        GameSession.Wait(1f);
        const string Cell = "TransactionPanelNew(Clone)/mainrightBg/Image/Scroll View/Viewport/Content/mainItem(Clone)/";
        Assert.Equal("拍卖行", Text(Top + "titleName"));
        // The first cell is the first listed card, 10101, shown as Footman at price 50.
        Assert.Equal("Footman", Text(Cell + "NewCardItem/tran_CardData/tran_CardUI/tran_text_name"));
        Assert.Equal("50", Text(Cell + "Text"));
        // The purchase tab shows its panel again (hidden when made): each click of the name or quality sort turns the order once.
        const string Buy = "TransactionPanelNew(Clone)/goumaiCards/bg/";
        // Collects the nameTxt texts of the purchase list in hierarchy order and joins them with
        // spaces, so each assertion checks the displayed order.
        Func<string> names = () => string.Join(" ", GameObject.Find(Buy + "Scroll View/Viewport/Content").GetComponentsInChildren<UnityEngine.UI.Text>().Where(t => t.name == "nameTxt").Select(t => t.text));
        GameSession.Click("TransactionPanelNew(Clone)/middleTpBg/purchaseBtn");
        GameSession.Click(Buy + "Image1");
        Assert.Equal("Footman Archer", names());
        GameSession.Click(Buy + "Image1");
        Assert.Equal("Archer Footman", names());
        // Quality: Archer is 黄铜, Footman 原石.
        GameSession.Click(Buy + "Image2");
        // The name sort left the list as "Archer Footman". The first quality click keeps that
        // order, so the quality sort really orders by quality and does not just reverse the list.
        Assert.Equal("Archer Footman", names());
        GameSession.Click(Buy + "Image2");
        Assert.Equal("Footman Archer", names());
        // The battle button leaves the trading panel, and tradeController must then report hidden.
        GameSession.Click(Top + "battleBtn");
        GameSession.Wait(1f);
        Assert.False(MainHallPanelController.Instance.tradeController.IsShow);
    }

    [Fact]
    public void CopperChipsUpgradeToSilverAfterConfirming()
    {
        GameSession.Hall();
        // Opens the exchange view through the controller rather than through a hall button.
        MainHallPanelController.Instance.OpenExchangeView();
        GameSession.Wait(0.5f);
        const string Mid = "ExchangeViewPanel(Clone)/exchangeBg/middle/midbot/";
        // Reads the copper count before the upgrade. It is asserted only after the upgrade results
        // have been checked.
        int copper = int.Parse(Text(Mid + "rdcard1/numBg/numTxt"));
        GameSession.Click(Mid + "tyBtn");
        Assert.Contains("<color=green>5</color> arbitrary copper cards", Text("PopupWindowsPanel(Clone)/ContentTxt"));
        // ReightBut confirms the upgrade. As a worked example, 12 copper less the 5 named in the
        // popup leaves 7 copper and gives 1 silver.
        GameSession.Click("PopupWindowsPanel(Clone)/ReightBut");
        GameSession.Wait(0.5f);
        Assert.Equal("7", Text(Mid + "rdcard1/numBg/numTxt"));
        Assert.Equal("1", Text(Mid + "rdcard2/numBg/numTxt"));
        Assert.Equal(12, copper);
        // MiddleBut closes the result popup before the back button is clicked.
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        GameSession.Click(Top + "backBtn");
        GameSession.Wait(1f);
        Assert.False(ExchangeViewController.Instance.IsShow);
    }

    [Fact]
    public void ChipsBuyTheChosenCard()
    {
        GameSession.Hall();
        MainHallPanelController.Instance.OpenExchangeView();
        GameSession.Wait(0.5f);
        GameSession.Click("ExchangeViewPanel(Clone)/exchangeBg/middle/midbot/rdcard1/exchangeBtn");
        const string Panel = "ExchangeCardPanel_phone(Clone)/exCardBg/";
        // copperChip is held as a string and is parsed here, so the panel's label can be compared
        // with the count.
        int cards = int.Parse(UserInfoModel.Instance.copperChip);
        Assert.Equal("拥有" + cards + "张任意卡", Text(Panel + "leftbg/rdcard/Text"));
        // One click steps a filter one value, here and after the panel is opened again.
        GameSession.Click(Panel + "toppanel_phone/detailbtn");
        Assert.Equal("普通", Text(Panel + "toppanel_phone/detailbtn/Text"));
        // What a card tile of the panel calls when it is clicked.
        ExchangeCardController.Instance.ClickExchangeCards(GameStaticData.GetCardProperty(101), "card_101");
        GameSession.Click(Panel + "right/buyBtn");
        GameSession.Wait(0.5f);
        Assert.Equal("You have successfully purchased <color=green>1</color> Copper cards", Text("PopupWindowsPanel(Clone)/ContentTxt"));
        // One purchase lowers the shown count by exactly one from the value read before buying.
        Assert.Equal("拥有" + (cards - 1) + "张任意卡", Text(Panel + "leftbg/rdcard/Text"));
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        GameSession.Click(Top + "backBtn");
        GameSession.Wait(1f);
        GameSession.Click("ExchangeViewPanel(Clone)/exchangeBg/middle/midbot/rdcard1/exchangeBtn");
        GameSession.Click(Panel + "toppanel_phone/detailbtn");
        // The same text after one more click shows that reopening the panel returned the filter to
        // where it started.
        Assert.Equal("普通", Text(Panel + "toppanel_phone/detailbtn/Text"));
        // The filter page's skill button too, on its second showing.
        for (int showing = 1; showing <= 2; showing++)
        {
            GameSession.Click(Panel + "toppanel_phone/otherbtn");
            GameSession.Click(Panel + "topshow_phone/otherbtn/orderBtn");
            GameSession.Click(Panel + "topshow_phone/selectbtn");
            Assert.Equal("秩序", Text(Panel + "toppanel_phone/techbtn/Text"));
            GameSession.Click(Panel + "toppanel_phone/resetbtn");
        }
        // The first back click closes the card panel and the second closes the exchange view. Both
        // are then asserted hidden.
        GameSession.Click(Top + "backBtn");
        GameSession.Click(Top + "backBtn");
        GameSession.Wait(1f);
        Assert.False(ExchangeCardController.Instance.IsShow);
        Assert.False(ExchangeViewController.Instance.IsShow);
    }

    // A reply for this test's run, written into the server stand-in's replies folder (removed by the caller).
    static string Reply(string handler, object reply)
    {
        // Writes under the test binary's replies folder and overwrites any existing file for that
        // handler. The path is returned so the caller can delete or restore it.
        string file = Path.Combine(AppContext.BaseDirectory, "replies", handler + ".json");
        // Serializing an anonymous object keeps its property names as written, for example state
        // and pushes in lower case.
        File.WriteAllText(file, JsonSerializer.Serialize(reply));
        return file;
    }

    // A saved pack (its count comes in a pushed user info) opens from the bottom bar: a tap on the pack deals the server's
    // cards, each of the six is opened by a click, and a tap on the table closes the pack scene on the results.
    [Fact]
    public void ASavedPackIsOpenedCardByCardAndEndsOnTheServersCards()
    {
        const string Pack = "DrawMain_phone(Clone)/DrawMain_Pack_phone/";
        GameSession.Hall();
        // Starts from the reply file's GetUserInfoHandler body and changes only cardPackCnt to 1.
        JsonNode info = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "replies", "GetUserInfoHandler.json")));
        info["body"]["userVo"]["cardPackCnt"] = 1;
        string poll = Reply("GetIsHaveEmailHandler", new { state = "0", pushes = new[] { new { serviceName = "GetUserInfoHandler", state = "1", type = "GetUserInfo", body = info["body"] } } });
        // The reply's contents are kept so the finally block can restore the file after the reply
        // is overwritten below.
        string pack = Path.Combine(AppContext.BaseDirectory, "replies", "UserOpenCardPackHandler.json"), shipped = File.ReadAllText(pack);
        // Baseline count of UserOpenCardPackHandler requests, compared with the count after the
        // pack closes.
        int sent = GameSession.Sent("UserOpenCardPackHandler");
        try
        {
            GameSession.Click(Top + "battleBtn");
            GameSession.Wait(1f);
            GameSession.Click("MainHallPanel_New(Clone)/bottomPanel_phone/savepackbtm");
            GameSession.Wait(3f);
            GameSession.Click(Pack + "jar_cardpackage/CardPackageModel");
            GameSession.Wait(3f);
            OpenPackViewMobile view = DrawMainController.Self.openPackViewMobile;
            // The names are sorted because only the dealt multiset is checked, two Archer and four
            // Footman, not the deal order.
            Assert.Equal(new[] { "Archer", "Archer", "Footman", "Footman", "Footman", "Footman" }, Enumerable.Range(1, 6)
                .Select(i => view.FindChild<TextMeshPro>("CardDraw_" + i + "/CombatCardChild/tran_CardData/tran_CardUI/tran_text_name").text).OrderBy(n => n));
            for (int i = 1; i <= 6; i++)
                GameSession.Click(Pack + "CardDraw_" + i + "/CombatCardChild/tran_CardData/CardPrefab");
            Assert.Equal(6, view.cardnum);
            // The table asks the server once more (Num 0) before it closes: this server has nothing more to open.
            Reply("UserOpenCardPackHandler", new { state = "0" });
            GameSession.Wait(2f);
            GameSession.Click(Pack + "desk13");
            GameSession.Wait(2f);
            Assert.False(view.IsShow);
            Assert.True(ILContent.UICanvas.gameObject.activeInHierarchy);
            Transform results = GameObject.Find(Store + "ResultCardsPanel_phone/Scroll View/Viewport/Content").transform;
            // Only active rows are read, and each is formatted as "name count" and sorted. The two
            // rows match the 2 and 4 cards dealt.
            Assert.Equal(new[] { "Archer x2", "Footman x4" }, results.Cast<Transform>().Where(t => t.gameObject.activeSelf)
                .Select(t => EventSystem.TextOf(t.Find("nameTxt").gameObject) + " " + EventSystem.TextOf(t.Find("numTxt").gameObject)).OrderBy(r => r));
            // Two requests since the baseline: one for dealing the pack and one made by the table
            // before it closes.
            Assert.Equal(sent + 2, GameSession.Sent("UserOpenCardPackHandler", sent + 2));
            GameSession.Click(Store + "ResultCardsPanel_phone/closeBtn");
            LeaveStore();
        }
        finally
        {
            // Deletes the poll reply and restores the pack reply, so later tests see the files as
            // they were before this test.
            File.Delete(poll);
            File.WriteAllText(pack, shipped);
        }
    }

    // A bought box (what the store hands the draw scene for a box's answer, Packtype 2), on the phone: after the
    // fade-in its first pack is dealt, and once the box is laid out and tapped, Skip closes the scene on the results.
    [Fact]
    public void ABoxDealsItsFirstPackAndSkipEndsItOnTheResults()
    {
        OpenStorePack();
        // Builds a box of two packs: six cards of cid 10101 and then six of cid 10201.
        CardBoxLocal box = new CardBoxLocal();
        foreach (string cid in new[] { "10101", "10201" })
        {
            CardPackLocal pack = new CardPackLocal();
            pack.cards.AddRange(Enumerable.Repeat(cid, 6));
            box.cardPacks.Add(pack);
        }
        DrawMainController.Self.SetBox(new[] { box }.ToList());
        DrawMainBoxControllerMobile view = DrawMainBoxControllerMobile.Self;
        GameSession.Wait(3f);
        // The first dealt card is from the first pack, 10101, shown as Footman.
        Assert.Equal("Footman", view.FindChild<TextMeshPro>("CardDraw_1/CombatCardChild/tran_CardData/tran_CardUI/tran_text_name").text);
        GameSession.Click("DrawMain_Box_phone/jar_largebox");
        GameSession.Wait(2f);
        GameSession.Click("DrawMain_Box_phone/Canvas/TextC");
        // Until waits for the box view to deactivate and is asserted true. A false result means
        // the view never closed.
        Assert.True(GameSession.Until(() => !view.gameObject.activeSelf));
        Assert.True(ILContent.UICanvas.gameObject.activeInHierarchy);
        GameSession.Click(Store + "ResultCardsPanel_phone/closeBtn");
        LeaveStore();
    }
}
