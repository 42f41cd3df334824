/*
 * Drives the game's hall through its collection and deck buttons and checks what the panels show
 * and which requests they send. Each test builds its state through GameSession: it enters the
 * hall, queues canned server replies with Reply, clicks and types into UI objects found by
 * hierarchy path, waits, and then reads back text or panel flags. Request counts are taken before
 * an action and compared with one more afterwards, so each check covers only the sends caused by
 * that action. Some tests change shared static card data or the process's error stream, and they
 * put these back in finally blocks so later tests see them unchanged.
 */
using System;
using System.IO;
using BrinoVex;
using GalneDor;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using Xunit;

// Cards and decks from the hall's middle buttons, on the shipped replies and static data (two cards, one deck).
public class CardsTests
{
    /// <summary>
    /// Queues the canned JSON reply for the named handler. Each test calls it before the clicks
    /// that lead to that request.
    /// </summary>
    static void Reply(string handler, string json) => GameSession.Reply(handler, json);

    /// <summary>
    /// Path prefix of the hall's middle panel. Its rightPanel and leftPanel button groups open the
    /// collection, the deck list and the item bag.
    /// </summary>
    const string Middle = "MainHallPanel_New(Clone)/middlePanel/";
    const string Back = "MainHallPanel_New(Clone)/topPanel_phone/backBtn";
    /// <summary>
    /// Path of the first card tile in the collection scroll. The tests add its sub-paths to reach
    /// the tile's name label, count badge and coin image.
    /// </summary>
    const string Tile = "NewCollectionCardsPanel_phone(Clone)/cardScroll/Viewport/Content/NewColCardParent(Clone)/";

    /// <summary>
    /// Returns the displayed text of the UI object at a path. Every text assertion in the class
    /// reads the screen through this helper.
    /// </summary>
    static string Text(string path) => GameSession.Text(path);

    [Fact]
    public void CollectionShowsEachOwnedCardWithItsCount()
    {
        GameSession.Hall();
        GameSession.Click(Middle + "rightPanel/buttonGo/button01/button");
        GameSession.Wait(1f);
        Assert.True(NewCollectionCardsPanelController.Instance.IsShow);
        // The card-count label reads 3 for the shipped collection of two cards, and the first
        // tile's badge below reads 2.
        Assert.Equal("3", Text("NewCollectionCardsPanel_phone(Clone)/cardNumTxt"));
        // The expected name comes from the static data for card 101, so the check holds whatever
        // language the game loads.
        Assert.Equal(GameStaticData.GetCardPropLangName(101), Text(Tile + "NewCardItem/tran_CardData/tran_CardUI/tran_text_name"));
        Assert.Equal("2", Text(Tile + "Image/cardsNum"));
        // Back from the collection should hide the panel again. The final IsShow check confirms
        // this.
        GameSession.Click(Back);
        GameSession.Wait(0.5f);
        Assert.False(NewCollectionCardsPanelController.Instance.IsShow);
    }

    [Fact]
    public void ACollectionTileOpensTheCardsDetails()
    {
        GameSession.Hall();
        // Three unbound copies of the Footman, a 原石 card, whose rarity is kept from extraction.
        Reply("GetUserCardNumHandler", "{ \"state\": \"1\", \"type\": \"GetUserCardNumRes\", \"body\": { \"cid\": 10101, \"notBindNum\": 3 } }");
        GameSession.Click(Middle + "rightPanel/buttonGo/button01/button");
        GameSession.Wait(1f);
        GameSession.Click(Tile + "NewCardItem/tran_CardData/tran_img_coin");
        Assert.True(NewCardDetailsPanelController.Instance.IsShow);
        Assert.Equal(GameStaticData.GetCardPropLangName(101), Text("CardDetailsPanel(Clone)/NewCardItem/tran_CardData/tran_CardUI/tran_text_name"));
        // The limit label is read right away. The unbound count comes from the server reply, so it
        // is polled with Until and must become 3 before Until returns true.
        Assert.Equal("3", Text("CardDetailsPanel(Clone)/rightBg/Scroll View/Viewport/Content/detailbg/numlimitbg/limitnum"));
        Assert.True(GameSession.Until(() => Text("CardDetailsPanel(Clone)/rightBg/Scroll View/Viewport/Content/detailbg/bindbg/nobindNum") == "3"));
        // The extract button must be disabled here because the card's shipped rarity is kept from
        // extraction.
        Assert.False(NewCardDetailsPanelController.Instance.extractBtn.enabled);
        // The details panel is closed before Back, and the test then checks it is hidden.
        GameSession.Click("CardDetailsPanel(Clone)/closeBtn");
        GameSession.Click(Back);
        GameSession.Wait(0.5f);
        Assert.False(NewCardDetailsPanelController.Instance.IsShow);
    }

    // The collection's deck button asks for the decks and opens an empty deck editor over it, in a program
    // where the editor was never made before.
    [Fact]
    public void TheCollectionsDeckButtonOpensAnEmptyDeckEditor()
    {
        // Runs a typed command script as a separate session: log in, open the collection, press
        // its deck button, dump the screen and quit. The script is joined with newlines and ends
        // with one, so the quit line is complete.
        var run = GameSession.Typed(string.Join("\n", "type IDInput tester", "type PWInput secret", "click enterBtn", "wait 3",
            "click rightPanel/buttonGo/button01/button", "wait 2", "click makeGroupBtn", "wait 3", "screen", "quit\n"));
        // The screen dump lists each text object as its path followed by its quoted text. The
        // assertions match whole lines of that form: the editor's title and a total of 0 cards.
        Assert.Contains("topPanel_phone/titleName \"卡组编辑\"", run.output);
        Assert.Contains("MakeCardGroupPanelNew_phone(Clone)/btnsImgGo/rightBg/cardgo/allImg/allnumTxt \"0\"", run.output);
        // Checks the run's error output, not its screen output, for any exception raised while the
        // editor was built.
        Assert.DoesNotContain("Exception", run.errors);
    }

    [Fact]
    public void WorldLoreShowsItsEntriesAndTheKeywordGlossary()
    {
        GameSession.Hall();
        // The hall has no button for it in this version: this is the call the old collection half's button made.
        MainHallPanelController.Instance.OpenWorldView();
        MainHallPanelController.Instance.WorldViewAni();
        GameSession.Wait(1f);
        const string World = "worldoutlookPanel_phone(Clone)/";
        // The first lore entry's body text is compared with the shipped entry.
        Assert.Equal("王国的步兵。", Text(World + "WOContent/Scroll View/Viewport/Content/worldoutline_content(Clone)/Content"));
        // Switching the sort panel to Keyword shows the glossary list, whose first entry is
        // checked next.
        GameSession.Click(World + "SortPanel/Keyword");
        GameSession.Wait(0.5f);
        Assert.Equal("入场当回合即可攻击。", Text(World + "KeyContent/Viewport/Content/TypeOne(Clone)/Content"));
        GameSession.Click(Back);
        GameSession.Wait(0.5f);
        // The lore panel is checked through its controller's game object being inactive rather
        // than through an IsShow flag.
        Assert.False(WorldOutlineTotalController.Self.gameObject.activeSelf);
    }

    [Fact]
    public void CollectionModeLeftOneOpensTheItemBagAndAnItemsDetails()
    {
        GameSession.Hall();
        // The collection mode is chosen in the top bar first, so the middle left button opens the
        // item bag.
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/collBtn");
        GameSession.Wait(1f);
        GameSession.Click(Middle + "leftPanel/buttonGo/button01/button");
        GameSession.Wait(1f);
        Assert.True(MainHallPanelController.Instance.propbag.IsShow);
        Assert.Equal("道具背包", Text("MainHallPanel_New(Clone)/topPanel_phone/titleName"));
        const string Item = "propsbackpack(Clone)/right/scrollRect/Viewport/Content/propItemPrefab(Clone)";
        // The first bag item's badge shows a count of 1.
        Assert.Equal("1", Text(Item + "/Image/Num"));
        GameSession.Click(Item);
        // Clicking the item fills the detail area at the bottom. Its name must equal the tile's
        // name.
        Assert.Equal(Text(Item + "/nameTxt"), Text("propsbackpack(Clone)/propshowPrefab/btm/propName"));
        // Guards the equality above, which would also pass if both labels were empty.
        Assert.NotEmpty(Text(Item + "/nameTxt"));
        GameSession.Click(Back);
        // Leaving through Back and then switching to battle mode should leave the bag hidden.
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/battleBtn");
        GameSession.Wait(1f);
        Assert.False(MainHallPanelController.Instance.propbag.IsShow);
    }

    [Fact]
    public void UsingAnItemFromTheBagSendsOneRequestAndShowsWhatItDid()
    {
        GameSession.Hall();
        // The use reply is queued first, so the request sent by the use button gets it.
        Reply("UserUseItemHandler", "{ \"state\": \"1\", \"type\": \"UserUseItemResponse\", \"body\": { \"uniqueId\": \"1\" } }");
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/collBtn");
        GameSession.Wait(1f);
        GameSession.Click(Middle + "leftPanel/buttonGo/button01/button");
        GameSession.Wait(1f);
        GameSession.Click("propsbackpack(Clone)/right/scrollRect/Viewport/Content/propItemPrefab(Clone)");
        // Counted after the item is picked and before the use button, so the check below covers
        // only the use click.
        int used = GameSession.Sent("UserUseItemHandler");
        GameSession.Click("propsbackpack(Clone)/propshowPrefab/Usebtn");
        GameSession.Wait(1f);
        // The two-argument Sent call is given the expected count. Exactly one more request than
        // before must have been sent.
        Assert.Equal(used + 1, GameSession.Sent("UserUseItemHandler", used + 1));
        // A popup reports the result of the use and is dismissed with its middle button.
        Assert.True(PopupWindowsController.Instance.IsShow);
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        GameSession.Click(Back);
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/battleBtn");
        GameSession.Wait(1f);
        Assert.False(MainHallPanelController.Instance.propbag.IsShow);
    }

    [Fact]
    public void AnImportedDeckOpensWithItsCardsAndSavingItReturnsToTheDeckListOnce()
    {
        GameSession.Hall();
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/battleBtn");
        // With battle mode chosen, the second middle right button opens the deck list.
        GameSession.Click(Middle + "rightPanel/buttonGo/button02/button");
        GameSession.Wait(1f);
        const string List = "CardGroupManagePanel(Clone)/", Editor = "MakeCardGroupPanelNew_phone(Clone)/";
        // A share message with faction "O", named Shared, holding two copies of card 10101. It is
        // turned into JSON by the protobuf formatter and then compressed into the share code typed
        // below.
        GetShareCardGroupRes shared = new GetShareCardGroupRes { Tech = "O", CardGroupName = "Shared", CardGroupBackpacks = { new CardGroupBackpack { Cid = 10101, Num = 2 } } };
        GameSession.Click(List + "rightPanel/noclickBg/inputBtn");
        GameSession.Type(List + "popuview/InputGroup", PublicGizpUtils.Instance.GZipCompressString(JsonFormatter.Default.Format(shared)));
        // Counted before the import is confirmed. Opening the imported deck must fetch the pack
        // details exactly once.
        int asked = GameSession.Sent("GetUserPackDetailHandler");
        StringWriter log = new StringWriter();
        TextWriter stderr = Console.Error;
        // Redirects the process's error stream into a buffer so exceptions logged while the editor
        // runs can be checked after the block.
        Console.SetError(log);
        try
        {
            GameSession.Click(List + "popuview/ReightBut");
            GameSession.Wait(1.5f);
            Assert.Equal(asked + 1, GameSession.Sent("GetUserPackDetailHandler", asked + 1));
            // The total shows 2, the two copies in the shared message.
            Assert.Equal("2", Text(Editor + "btnsImgGo/rightBg/cardgo/allImg/allnumTxt"));
            // A long press on a card shows the details of the pressed card, each time; the release hides them.
            foreach (var (cell, name) in new[] { ("1_102", "Archer"), ("2_101", "Footman") })
            {
                // The second argument 1f is passed to the event system's Click for each cell, and
                // the detail view must show the pressed card's name.
                UnityEngine.EventSystems.EventSystem.Click(GameObject.Find(Editor + "topColCards/cardContent/Viewport/Content/" + cell + "/NewCardItem/tran_CardData/tran_img_coin"), 1f);
                Assert.Equal(name, Text(Editor + "cardDetailGo/NewCardItem/tran_CardData/tran_CardUI/tran_text_name"));
                GameSession.Wait(0.5f);
                // After half a second the detail view of the editor's controller is hidden again.
                Assert.False(MainHallPanelController.Instance.makeCardController_Phone.showDetailView.IsShow);
            }
            // The overview shows the deck's two cards at each opening; its cancel hides it.
            for (int i = 0; i < 2; i++)
            {
                GameSession.Click(Editor + "btnsImgGo/rightBg/overviewBtn");
                Assert.True(MainHallPanelController.Instance.makeCardController_Phone.showAllGroupCardView.IsShow);
                Assert.Equal("2", Text(Editor + "AllGroupCardView/bg/leftbg/numbg/allnum"));
                GameSession.Click(Editor + "AllGroupCardView/bg/Cancel");
                Assert.False(MainHallPanelController.Instance.makeCardController_Phone.showAllGroupCardView.IsShow);
            }

            // The save reply gives the new deck an id of 2 and keeps the name Shared.
            Reply("AddNewCardGroupHandler", "{ \"state\": \"1\", \"type\": \"AddNewCardGroupRes\", \"body\": { \"cardGroupId\": \"2\", \"cardGroupName\": \"Shared\", \"tech\": \"1\" } }");
            int saves = GameSession.Sent("AddNewCardGroupHandler");
            GameSession.Click(Editor + "btnsImgGo/rightBg/nofinishBtn");
            // The save button asks for confirmation. The popup's right button confirms it before
            // the send count is checked.
            GameSession.Click("PopupWindowsPanel(Clone)/ReightBut");
            GameSession.Wait(2f);
            Assert.Equal(saves + 1, GameSession.Sent("AddNewCardGroupHandler", saves + 1));
            Assert.False(MainHallPanelController.Instance.makeCardController_Phone.IsShow);
            // After the save, the editor is hidden and the top bar shows the deck list's title
            // again.
            Assert.Equal("卡组构建", Text("MainHallPanel_New(Clone)/topPanel_phone/titleName"));

            // The editor and its search panel open again from the deck list.
            GameSession.Click(List + "rightPanel/noclickBg/addNewBtn");
            GameSession.Wait(1.5f);
            Assert.True(MainHallPanelController.Instance.makeCardController_Phone.IsShow);
        }
        finally
        {
            // Restored in finally, so a failing assertion inside the block still gives later tests
            // the real error stream.
            Console.SetError(stderr);
        }
        // Checked after the stream is restored, against everything logged during the import, the
        // presses, the save and the reopening.
        Assert.DoesNotContain("Exception", log.ToString());
        // The first Back leaves the editor and the second leaves the deck list.
        GameSession.Click(Back);
        GameSession.Click(Back);
        GameSession.Wait(0.5f);
        Assert.False(MainHallPanelController.Instance.groupManageController.IsShow);
    }

    [Fact]
    public void DeckListExportsADecksShareCodeThatImportsAndDeletesTheDeckOnConfirm()
    {
        GameSession.Hall();
        GameSession.Click(Middle + "rightPanel/buttonGo/button02/button");
        GameSession.Wait(1f);
        // Cell is the path of the first deck cell in the list, and it is used again after the
        // delete to read the cell now in that place.
        const string List = "CardGroupManagePanel(Clone)/", Cell = List + "chooseScroll/Viewport/Content/groupdetails(Clone)";
        Assert.Contains("First deck", Text(Cell + "/groupName"));

        // Selecting a deck's head shows the row with edit, export and delete buttons.
        GameSession.Click(Cell + "/clickHead");
        GameSession.Click(List + "rightPanel/clickBg/exportBtn");
        GameSession.Wait(0.5f);
        // The export popup's input field holds the share code. It is read from the TMP input
        // component itself.
        string code = GameObject.Find(List + "popuview/InputGroup").GetComponent<TMPro.TMP_InputField>().text;
        GameSession.Click(List + "popuview/ReightBut");
        // Confirming the export copies that exact code to the system clipboard.
        Assert.Equal(code, GUIUtility.systemCopyBuffer);

        // A tap beside the decks drops the selection and brings back the import button.
        GameSession.Click(List + "cancelClickBg");
        GameSession.Click(List + "rightPanel/noclickBg/inputBtn");
        // The exported code is imported again from the clipboard, so export and import are checked
        // as a round trip.
        GameSession.Type(List + "popuview/InputGroup", GUIUtility.systemCopyBuffer);
        GameSession.Click(List + "popuview/ReightBut");
        GameSession.Wait(1.5f);
        const string Editor = "MakeCardGroupPanelNew_phone(Clone)/";
        Assert.True(MainHallPanelController.Instance.makeCardController_Phone.IsShow);
        // The imported deck keeps its exported name in the editor's name button.
        Assert.Equal("First deck", Text(Editor + "btnsImgGo/clicktech/changeNameBtn/groupName"));
        // The shipped share data: two Footmen and an Archer.
        Assert.Equal("3", Text(Editor + "btnsImgGo/rightBg/cardgo/allImg/allnumTxt"));
        GameSession.Click(Back);
        GameSession.Wait(1f);

        // Holds the cell's object before the delete. Unity's overloaded equality makes a destroyed
        // object compare equal to null, which the Until below waits for.
        GameObject cell = GameObject.Find(Cell);
        int deletes = GameSession.Sent("DeleteCardGroupHandler");
        GameSession.Click(Cell + "/clickHead");
        GameSession.Click(List + "rightPanel/clickBg/delBtn");
        GameSession.Click("PopupWindowsPanel(Clone)/ReightBut");
        // The confirm popup's right button sends exactly one delete request.
        Assert.Equal(deletes + 1, GameSession.Sent("DeleteCardGroupHandler", deletes + 1));
        Assert.True(GameSession.Until(() => cell == null));
        // The deleted deck's selection goes with it: the edit and export row is hidden.
        Assert.False(MainHallPanelController.Instance.groupManageController.ClickBtnGo.activeSelf);
        // The Ranked deck now sits in the first cell's place, and the list holds a single cell.
        Assert.Contains("Ranked deck", Text(Cell + "/groupName"));
        Assert.Single(MainHallPanelController.Instance.groupManageController.groupCellList);
        GameSession.Click(Back);
        GameSession.Wait(0.5f);
        Assert.False(MainHallPanelController.Instance.groupManageController.IsShow);
    }

    [Fact]
    public void ANewDeckTakesAFactionAndTwoOwnedCardsAndIsSavedOnce()
    {
        GameSession.Hall();
        GameSession.Click(Middle + "rightPanel/buttonGo/button02/button");
        GameSession.Wait(1f);
        GameSession.Click("CardGroupManagePanel(Clone)/rightPanel/noclickBg/addNewBtn");
        GameSession.Wait(1f);
        const string Editor = "MakeCardGroupPanelNew_phone(Clone)/", Cards = Editor + "topColCards/cardContent/Viewport/Content/";
        Assert.True(MainHallPanelController.Instance.makeCardController_Phone.IsShow);
        // Before any card is added, the counts read 2/3 and 1/3 for the two owned cards.
        Assert.Equal("2/3", Text(Cards + "2_101/numBg/Text"));
        Assert.Equal("1/3", Text(Cards + "1_102/numBg/Text"));

        // A faction button is chosen and then confirmed with maketechbtn. Cards are added only
        // after that.
        GameSession.Click(Editor + "techgroupGo/Image/techPanel/content/orderBtn");
        GameSession.Click(Editor + "techgroupGo/Image/maketechbtn");
        GameSession.Wait(1f);
        // The first tap on a card picks it, the second puts it in the deck.
        foreach (string card in new[] { "2_101", "1_102" })
        {
            // The same coin is clicked twice in a row for each card.
            GameSession.Click(Cards + card + "/NewCardItem/tran_CardData/tran_img_coin");
            GameSession.Click(Cards + card + "/NewCardItem/tran_CardData/tran_img_coin");
        }
        GameSession.Wait(0.5f);
        // One copy of each card gives a total of 2. The first card's label drops from 2/3 to 1/3
        // because one of its two owned copies is now in the deck.
        Assert.Equal("2", Text(Editor + "btnsImgGo/rightBg/cardgo/allImg/allnumTxt"));
        Assert.Equal("1/3", Text(Cards + "2_101/numBg/Text"));

        // The server keeps the deck and lists it after the two shipped ones.
        GameSession.Reply("AddNewCardGroupHandler", "{ \"state\": \"1\", \"type\": \"AddNewCardGroupRes\", \"body\": { \"cardGroupId\": \"3\", \"cardGroupName\": \"NewCardGroup1\", \"tech\": \"O\" } }");
        // The list reply holds the two shipped decks plus the new one, so the manager should hold
        // three cells after the save.
        GameSession.Reply("GetUserCardGroupHandler", "{ \"state\": \"1\", \"type\": \"GetUserCardGroupRes\", \"body\": { \"list\": [ { \"id\": \"1\", \"name\": \"First deck\", \"states\": \"1\", \"tech\": \"1\" }, { \"id\": \"2\", \"name\": \"Ranked deck\", \"states\": \"2\", \"tech\": \"1\" }, { \"id\": \"3\", \"name\": \"NewCardGroup1\", \"states\": \"0\", \"tech\": \"O\" } ] } }");
        int saves = GameSession.Sent("AddNewCardGroupHandler");
        GameSession.Click(Editor + "btnsImgGo/rightBg/nofinishBtn");
        GameSession.Click("PopupWindowsPanel(Clone)/ReightBut");
        GameSession.Wait(2f);
        // One save request per confirmed save.
        Assert.Equal(saves + 1, GameSession.Sent("AddNewCardGroupHandler", saves + 1));
        Assert.False(MainHallPanelController.Instance.makeCardController_Phone.IsShow);
        Assert.Equal(3, MainHallPanelController.Instance.groupManageController.groupCellList.Count);
        // A popup is left open after the save. Its middle button closes it before Back leaves the
        // list.
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        GameSession.Click(Back);
        GameSession.Wait(0.5f);
        Assert.False(MainHallPanelController.Instance.groupManageController.IsShow);
    }

    [Fact]
    public void FlashingACardSendsItsRequestAndShowsTheAnswer()
    {
        GameSession.Hall();
        // The server counts three copies of the card, none flashed yet, and flashes one.
        Reply("GetUserCardNumHandler", "{ \"state\": \"1\", \"type\": \"GetUserCardNumRes\", \"body\": { \"cid\": 10101, \"notBindNum\": 3 } }");
        // The flash reply reports one card flashed.
        Reply("UserFlashingCardHandler", "{ \"state\": \"1\", \"type\": \"UserFlashingCardResponse\", \"body\": { \"num\": 1 } }");
        const string Details = "CardDetailsPanel(Clone)/";
        GameSession.Click(Middle + "rightPanel/buttonGo/button01/button");
        GameSession.Wait(1f);
        GameSession.Click(Tile + "NewCardItem/tran_CardData/tran_img_coin");
        GameSession.Wait(0.5f);
        GameSession.Click(Details + "leftbtnBg/flashBtn");
        // The cost label of the flash view reads 10 for this card.
        Assert.Equal("10", Text(Details + "FlashViewPanel/bg/expbg/yuanshibg/xiaohao"));
        // Shown again, the panel adds one copy a click (of the three it may flash).
        GameSession.Click(Details + "FlashViewPanel/bg/cancelBtn");
        GameSession.Click(Details + "leftbtnBg/flashBtn");
        GameSession.Click(Details + "FlashViewPanel/bg/flashItemBg/havebg/addBtn");
        // The label includes a leading space. The count goes from one to two on one add click.
        Assert.Equal(" 2", Text(Details + "FlashViewPanel/bg/flashItemBg/havebg/Text"));
        // Counted before sure, so the check covers only the confirmed flash.
        int sent = GameSession.Sent("UserFlashingCardHandler");
        GameSession.Click(Details + "FlashViewPanel/bg/sureBtn");
        // The confirm popup's right button sends the request.
        GameSession.Click("PopupWindowsPanel(Clone)/ReightBut");
        GameSession.Wait(1f);
        Assert.Equal(sent + 1, GameSession.Sent("UserFlashingCardHandler", sent + 1));
        // The flash count reads 1/3: one flashed, from the reply, out of three copies.
        Assert.Equal("1/3", Text(Details + "rightBg/Scroll View/Viewport/Content/detailbg/numlimitbg/flashNum"));
        Assert.True(PopupWindowsController.Instance.IsShow);
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        GameSession.Click(Details + "closeBtn");
        GameSession.Click(Back);
    }

    [Fact]
    public void ExtractingMoreCardsThanTheUnflashedWarnsInTheGamesLanguage()
    {
        GameSession.Hall();
        // Three unbound copies, one of them flashed; extracting all three destroys one flash film.
        Reply("GetUserCardNumHandler", "{ \"state\": \"1\", \"type\": \"GetUserCardNumRes\", \"body\": { \"cid\": 10101, \"notBindNum\": 3, \"flashNum\": 1 } }");
        Reply("GetNftCardHandler", "{ \"state\": \"1\", \"type\": \"GetNftCardRes\", \"body\": { \"cid\": 10101, \"feeType\": 1, \"handlingFee\": \"10\", \"lkey\": \"key1\" } }");
        const string Panel = "CardDetailsPanel(Clone)/ExtractViewPanel/bg/right/";
        // The expected texts below are chosen by the game's current language, so the test passes
        // in English and in Chinese.
        bool english = GameStaticData.language == LanguageENUM.EN;
        // The Footman is 原石, a rarity kept from extraction; as a 铸银 card it may be extracted.
        CardProperty footman = GameStaticData.GetCardProperty(101);
        footman.ReraDegree = "铸银";
        try
        {
            GameSession.Click(Middle + "rightPanel/buttonGo/button01/button");
            GameSession.Wait(1f);
            GameSession.Click(Tile + "NewCardItem/tran_CardData/tran_img_coin");
            GameSession.Wait(0.5f);
            GameSession.Click("CardDetailsPanel(Clone)/leftbtnBg/extractBtn");
            Assert.Equal(english ? " cards Number: 3" : "当前拥有卡牌数量：3", Text(Panel + "xuantxt"));
            // A lone minus sign counts as none; a count past an int's range is held to the unbound copies.
            GameSession.Type(Panel + "InputFieldNum", "-");
            Assert.Equal("0", Text(Panel + "InputFieldNum"));
            // 99,999,999,999 is larger than int.MaxValue, 2,147,483,647. The field shows 3, the
            // number of unbound copies.
            GameSession.Type(Panel + "InputFieldNum", "99999999999");
            Assert.Equal("3", Text(Panel + "InputFieldNum"));
            // A count typed and then cleared counts as none: the field stays empty, the fee is 0 and confirm sends nothing.
            int sent = GameSession.Sent("WithdrawNftCardHandler");
            GameSession.Type(Panel + "InputFieldNum", "2");
            GameSession.Type(Panel + "InputFieldNum", "");
            // A tuple comparison checks the empty field and the fee of 0 in one assertion.
            Assert.Equal(("", "0"), (Text(Panel + "InputFieldNum"), Text(Panel + "num")));
            GameSession.Click(Panel + "sureBtn");
            // The count is unchanged: confirming with no count sends no withdrawal.
            Assert.Equal(sent, GameSession.Sent("WithdrawNftCardHandler"));
            GameSession.Type(Panel + "InputFieldNum", "3");
            GameSession.Click(Panel + "sureBtn");
            // With three unbound copies and one flashed, only two are unflashed, so extracting 3
            // takes one flashed copy. The warning names that one film.
            Assert.Contains(english ? "destroy 1 flashcard film" : "销毁1张镀闪卡膜", Text("PopupWindowsPanel(Clone)/ContentTxt"));
            // The left button declines the warning, so no withdrawal is sent here.
            GameSession.Click("PopupWindowsPanel(Clone)/LeftBut");
            // A refused withdrawal leaves the panel free to be closed.
            Reply("WithdrawNftCardHandler", "{ \"state\": \"0\", \"msg\": \"2\" }");
            GameSession.Type(Panel + "InputFieldNum", "2");
            GameSession.Click(Panel + "sureBtn");
            Assert.True(GameSession.Until(() => PopupWindowsController.Instance.IsShow));
            GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
            // Clicking the extract view's own background closes it. Until waits for its IsShow to
            // turn false.
            GameSession.Click("CardDetailsPanel(Clone)/ExtractViewPanel");
            Assert.True(GameSession.Until(() => !NewCardDetailsPanelController.Instance.extractView.IsShow));
            GameSession.Click("CardDetailsPanel(Clone)/closeBtn");
            GameSession.Click(Back);
        }
        finally { footman.ReraDegree = "原石"; }
    }

    [Fact]
    public void CraftingAGreyCardShowsItsPanelAddsOneCopyAClickAndSendsOneRequest()
    {
        // Only the Archer is free this week, so the third Footman of an imported deck is grey.
        GameSession.Reply("GetWeekFreeInfoHandler", "{ \"state\": \"1\", \"type\": \"GetWeekFreeInfo\", \"body\": { \"weekFreeCards\": [ { \"cid\": 10201 } ] } }");
        const string List = "CardGroupManagePanel(Clone)/", Editor = "MakeCardGroupPanelNew_phone(Clone)/", Panel = Editor + "ComposeViewPanel/bg/";
        // Opens the craft panel from a fresh deck import. Both scenarios below call it so they
        // start from the same state.
        void OpenCraftPanel()
        {
            GameSession.Click(Middle + "rightPanel/buttonGo/button02/button");
            GameSession.Wait(1f);
            // Three copies of card 10101 are in the shared deck.
            GetShareCardGroupRes shared = new GetShareCardGroupRes { Tech = "O", CardGroupName = "Shared", CardGroupBackpacks = { new CardGroupBackpack { Cid = 10101, Num = 3 } } };
            GameSession.Click(List + "rightPanel/noclickBg/inputBtn");
            GameSession.Type(List + "popuview/InputGroup", PublicGizpUtils.Instance.GZipCompressString(JsonFormatter.Default.Format(shared)));
            GameSession.Click(List + "popuview/ReightBut");
            GameSession.Wait(1.5f);
            // The second tap on the grey item opens the no-card prompt: obtain, then craft.
            GameObject grey = MainHallPanelController.Instance.makeCardController_Phone.groupCardItemList[1].FindChild("NewCardItem/tran_CardData/tran_img_coin");
            UnityEngine.EventSystems.EventSystem.Click(grey);
            UnityEngine.EventSystems.EventSystem.Click(grey);
            // The editor's own popup answers the prompt: right button first, then left button,
            // which leads to the craft panel.
            GameSession.Click(Editor + "popuview/ReightBut");
            GameSession.Click(Editor + "popuview/LeftBut");
            // A Footman (原石) costs 50 dust a copy.
            Assert.Equal("1", Text(Panel + "makeBg/clickbg/num"));
            // The cost label joins word 452 from the static data, a full-width colon and the
            // total. One copy costs 50.
            Assert.Equal(GameStaticData.GetWordValue(452) + "：50", Text(Panel + "num"));
        }

        // The shipped player's 500 dust pays for two: the cost doubles.
        GameSession.Hall();
        OpenCraftPanel();
        // Two copies cost 2 × 50 = 100, which the 500 dust covers.
        GameSession.Click(Panel + "makeBg/clickbg/addBtn");
        Assert.Equal("2", Text(Panel + "makeBg/clickbg/num"));
        Assert.Equal(GameStaticData.GetWordValue(452) + "：100", Text(Panel + "num"));
        int sent = GameSession.Sent("UserSynthesisCardHandler");
        GameSession.Click(Panel + "sureBtn");
        // One craft request is sent, and the craft view then hides.
        Assert.Equal(sent + 1, GameSession.Sent("UserSynthesisCardHandler", sent + 1));
        Assert.True(GameSession.Until(() => !MainHallPanelController.Instance.makeCardController_Phone.composeView.IsShow));
        GameSession.Click(Back);
        GameSession.Click(Back);

        // With 60 dust, which pays for one Footman, the + shows the not-enough-dust popup and the count stays.
        GameSession.Reply("GetUserInfoHandler", "{ \"state\": \"1\", \"type\": \"GetUserInfo\", \"body\": { \"userVo\": { \"dust\": \"60\", \"level\": 1 } } }");
        // Going back to the login screen and into the hall again makes the session log in with the
        // 60-dust reply queued.
        GameSession.LoginScreen();
        GameSession.Hall();
        OpenCraftPanel();
        GameSession.Click(Panel + "makeBg/clickbg/addBtn");
        // A popup appears instead of the count going up, and the count stays at 1.
        Assert.True(PopupWindowsController.Instance.IsShow);
        Assert.Equal("1", Text(Panel + "makeBg/clickbg/num"));
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        // Cancel closes the craft panel without a send. The two Backs leave the editor and the
        // deck list.
        GameSession.Click(Panel + "cancelBtn");
        GameSession.Click(Back);
        GameSession.Click(Back);
    }
}
