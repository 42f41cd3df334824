/*
 * Drives the hall's social screens through GameSession clicks, typing and waits, on canned server
 * replies, and checks on-screen text, panel visibility and counts of requests sent. The path
 * constants build scene-object paths: the friend list, then a friend's relation pane, then the
 * chat inside it. OpenFriend and CloseFriends bracket the tests that work inside Alder's pane.
 * Request counts are read just before an action and compared after it, so each check is on the
 * change and not on a running total. Tests that alter shared state (a reply file, the favourite
 * list) put it back so the next test sees the shipped replies.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using BrinoVex;
using GalneDor;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// Friends, chat, friend battles and trades from the hall's bottom bar, on the shipped replies (friends Alder and Birch,
// a request from Cedar).
public class SocialTests
{
    const string Bottom = "MainHallPanel_New(Clone)/bottomPanel_phone/";
    const string Friends = "FriendsListPanel_phone(Clone)/";
    /// <summary>
    /// Lists reaches the scroll content whose children are the Favourite, Online and Offline
    /// groups, each with a FriendLine of FriendItem rows. The "Firend" segments are matched
    /// literally against scene object names and must stay as written.
    /// </summary>
    const string Lists = Friends + "FriendListImg/FirendScrollView/FirendScrollViewport/FirendScrollViewContent/";
    const string Relation = Friends + "OtherInfoBg/";
    /// <summary>
    /// Chat is nested under Relation, so chat paths only resolve after a friend's pane is open and
    /// its talk button clicked.
    /// </summary>
    const string Chat = Relation + "Image/ChatBoxImg/Image/";

    /// <summary>
    /// Shorthand for reading the displayed text of the object at a full scene path.
    /// </summary>
    static string Text(string path) => GameSession.Text(path);

    /// <summary>
    /// Opens the friend list and clicks the first Online row, Alder on the shipped replies. The
    /// half-second wait gives the relation pane time to appear before callers click inside it.
    /// </summary>
    static void OpenFriend()
    {
        GameSession.Hall();
        GameSession.Click(Bottom + "friendBtn");
        GameSession.Click(Lists + "Online/FriendLine/FriendItem(Clone)");
        GameSession.Wait(0.5f);
    }

    /// <summary>
    /// Closes the relation pane before the list itself. The final assertion makes a test fail here
    /// if the friends panel stays open instead of leaving the hall for the next test.
    /// </summary>
    static void CloseFriends()
    {
        GameSession.Click(Relation + "Image/OffToBottomBtn");
        GameSession.Click(Friends + "CloseBack");
        Assert.False(FriendView.Instance.IsShow);
    }

    [Fact]
    public void FriendsListShowsTheFavouriteAndTheOnlineFriendAndItsHeadersOpenAndCloseTheirGroup()
    {
        GameSession.Hall();
        GameSession.Click(Bottom + "friendBtn");
        Assert.True(FriendView.Instance.IsShow);
        Assert.Equal("Birch", Text(Lists + "Favourite/FriendLine/FriendItem(Clone)/FriendLineItem/ItemNameLabel"));
        Assert.Equal("Alder", Text(Lists + "Online/FriendLine/FriendItem(Clone)/FriendLineItem/ItemNameLabel"));
        // The Offline group's content is read directly and its starting state is recorded rather
        // than assumed, so the two header clicks must flip it and then restore it whatever it
        // began as.
        GameObject offline = FriendView.Instance.offline.friendlineContent;
        bool open = offline.activeSelf;
        GameSession.Click(Lists + "Offline/FriendGroupDrop");
        Assert.Equal(!open, offline.activeSelf);
        GameSession.Click(Lists + "Offline/FriendGroupDrop");
        Assert.Equal(open, offline.activeSelf);
        GameSession.Click(Friends + "CloseBack");
        Assert.False(FriendView.Instance.IsShow);
    }

    [Fact]
    public void ALongPressOnAFriendMakesItAFavourite()
    {
        GameSession.Hall();
        GameSession.Click(Bottom + "friendBtn");
        // The second argument holds the press for 1.5 seconds, long enough to open the
        // LongClickFriend popup whose Favourite button is clicked next.
        EventSystem.Click(GameObject.Find(Lists + "Online/FriendLine/FriendItem(Clone)"), 1.5f);
        GameSession.Click(Friends + "FriendListImg/FirendScrollView/LongClickFriend/Popup/Favourite/Button");
        // Collects the names of the Favourite group's active rows in child order. Inactive
        // children are filtered out, so only rows on screen count.
        Func<string[]> favourites = () => GameObject.Find(Lists + "Favourite/FriendLine").transform.Cast<Transform>()
            .Where(t => t.gameObject.activeSelf).Select(t => EventSystem.TextOf(t.Find("FriendLineItem/ItemNameLabel").gameObject)).ToArray();
        // Polls until two favourites are shown before comparing, since the list updates after a
        // reply. Alder then sits ahead of Birch.
        GameSession.Until(() => favourites().Length == 2);
        Assert.Equal(new[] { "Alder", "Birch" }, favourites());
        GameSession.Click(Friends + "CloseBack");
        // The friends list is asked for again, as the hall does after a change, so the next test starts on the shipped one.
        MainHallPanelController.Instance.SendFriendHandler();
        GameSession.Wait(0.5f);
    }

    [Fact]
    public void SearchFindsAPlayerWhoCanBeAsked()
    {
        GameSession.Hall();
        GameSession.Click(Bottom + "friendBtn");
        GameSession.Click(Friends + "FriendListImg/listGo/SeekPlayerbtn");
        GameSession.Type(Friends + "SeekFriend/findInput", "Cedar");
        GameSession.Click(Friends + "SeekFriend/findBtn");
        Assert.Equal("Cedar", Text(Friends + "SeekFriend/resultBg/nameTxt"));
        GameObject result = GameObject.Find(Friends + "SeekFriend/resultBg");
        GameSession.Click(Friends + "SeekFriend/resultBg/addBtn");
        Assert.False(result.activeSelf);
        GameSession.Click(Friends + "SeekFriend/closeBtn");
        GameSession.Click(Friends + "CloseBack");
        Assert.False(FriendView.Instance.IsShow);
    }

    // The search finds Alder (friend1), who is already a friend: no request is sent.
    [Fact]
    public void SearchingAFriendSendsNoRequest()
    {
        // The shipped search reply is swapped for one returning friend1, Alder, with status 1. The
        // original text is written back in the finally block, so a failed assertion cannot leave
        // the swapped reply for later tests.
        string file = System.IO.Path.Combine(System.AppContext.BaseDirectory, "replies", "SearchFriendHandler.json");
        string shipped = System.IO.File.ReadAllText(file);
        System.IO.File.WriteAllText(file, "{ \"state\": \"1\", \"type\": \"SearchFriendRes\", \"body\": { \"list\": [ { \"username\": \"friend1\", \"name\": \"Alder\", \"status\": \"1\" } ] } }");
        try
        {
            GameSession.Hall();
            // Counted after Hall() so that login traffic is excluded. An unchanged count after
            // addBtn shows that no AddFriendHandler request went out, and a popup is shown
            // instead.
            int sent = GameSession.Sent("AddFriendHandler");
            GameSession.Click(Bottom + "friendBtn");
            GameSession.Click(Friends + "FriendListImg/listGo/SeekPlayerbtn");
            GameSession.Type(Friends + "SeekFriend/findInput", "Alder");
            GameSession.Click(Friends + "SeekFriend/findBtn");
            Assert.Equal("Alder", Text(Friends + "SeekFriend/resultBg/nameTxt"));
            GameSession.Click(Friends + "SeekFriend/resultBg/addBtn");
            Assert.Equal(sent, GameSession.Sent("AddFriendHandler"));
            Assert.True(PopupWindowsController.Instance.IsShow);
            // Dismisses that popup so the search panel's close button can be reached.
            GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
            GameSession.Click(Friends + "SeekFriend/closeBtn");
            GameSession.Click(Friends + "CloseBack");
        }
        finally
        {
            System.IO.File.WriteAllText(file, shipped);
        }
    }

    [Fact]
    public void AgreeingToARequestTakesItOffTheInbox()
    {
        GameSession.Hall();
        GameSession.Click(Bottom + "FriendExamine/Button");
        // Targets the first ExamineItem row of the request inbox.
        const string Row = "FriendExamine(Clone)/View/BackGround/Viewport/Content/ExamineItem(Clone)/";
        // The null-conditional lets the poll run while FriendExamineView.Instance does not exist
        // yet.
        Assert.True(GameSession.Until(() => FriendExamineView.Instance?.IsShow == true));
        GameObject name = GameObject.Find(Row + "Name");
        Assert.Equal("Cedar", EventSystem.TextOf(name));
        GameSession.Click(Row + "Agree");
        // Unity's overloaded == is true once a GameObject is destroyed, so this waits for Cedar's
        // row to be removed and not merely hidden.
        Assert.True(GameSession.Until(() => name == null));
        GameSession.Click("FriendExamine(Clone)/View/CloseBtn");
        Assert.False(FriendExamineView.Instance.IsShow);
    }

    [Fact]
    public void ChatShowsTheFriendsMessagesAndSends()
    {
        OpenFriend();
        GameSession.Click(Relation + "btnbg/talkBtn");
        Assert.Equal("Alder", Text(Chat + "ChatNameTxt"));
        Assert.Equal("hello", Text(Chat + "ChatMainScrollView/Viewport/ChatViewContent/otherChat/chatBg/chatTxt"));
        GameSession.Type(Chat + "ChatInputown", "hi");
        GameSession.Click(Chat + "SendMessageBtn");
        // After a send, the input field is emptied.
        Assert.Equal("", FriendChatView.Instance.ChatInputown.text);
        // Counts the active rows named otherChat in the chat content: two after the first send.
        Assert.Equal(2, GameObject.Find(Chat + "ChatMainScrollView/Viewport/ChatViewContent").transform
            .Cast<Transform>().Count(t => t.name == "otherChat" && t.gameObject.activeSelf));
        // An unread message from Birch comes while Alder's chat is open: it is not marked read and Birch keeps her count.
        GameSession.Reply("ChatHandler", "{ \"state\": \"1\", \"type\": \"ChatRes\", \"body\": { \"fUserName\": \"friend2\", \"list\": [ { \"username\": \"friend2\", \"name\": \"Birch\", \"toid\": \"player\", \"content\": \"hey\" } ], \"notReadMsgCnt\": 1 } }");
        // Read counts are taken before the next send, which brings in the queued ChatHandler reply
        // carrying Birch's message.
        int reads = GameSession.Sent("ReadFriendMsgHandler");
        GameSession.Type(Chat + "ChatInputown", "hi");
        GameSession.Click(Chat + "SendMessageBtn");
        Assert.True(GameSession.Until(() => FriendView.Instance.friendVoList.Find(f => f.UserName == "friend2").NotReadMsgCnt == 1));
        Assert.Equal(reads, GameSession.Sent("ReadFriendMsgHandler"));
        CloseFriends();
        // The chat opened again: its more menu's shield sends one request.
        OpenFriend();
        GameSession.Click(Relation + "btnbg/talkBtn");
        GameSession.Click(Chat + "moreBtn");
        int sent = GameSession.Sent("AddBlackGroupHandler");
        GameSession.Click(Chat + "moreBg/shieldBtn");
        // Exactly one AddBlackGroupHandler request is expected from the shield click.
        Assert.Equal(sent + 1, GameSession.Sent("AddBlackGroupHandler", sent + 1));
        CloseFriends();
    }

    [Fact]
    public void AFriendsProfileOpensAndTheBackButtonClosesIt()
    {
        GameSession.Hall();
        // What a friend entry of the valiant-writ panel sends (VWFrientItem).
        var request = new GetFriendInfo { Fuid = "10002" };
        // Sends the request directly through MainNetController, with the protobuf object, its
        // serialized bytes and the player's uid and user name, instead of going through the
        // valiant-writ panel.
        MainNetController.Ins.SendMessage("GetFriendInfoHandler", request, request.ToByteArray(), UserInfoModel.Instance.uid, UserInfoModel.Instance.userName);
        GameSession.Wait(0.5f);
        Assert.True(GameSession.Until(() => OtherInfoController.Instance?.IsShow == true));
        Assert.Equal("Alder", Text("OtherInfoPanel_phone(Clone)/personalPanel/leftmiddle/gameobjectBg/userName"));
        // The hall's top back button is the one that closes the profile.
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/backBtn");
        GameSession.Wait(0.5f);
        Assert.False(OtherInfoController.Instance.IsShow);
    }

    [Fact]
    public void AnAgreedTradeInvitationOpensTheTradeScreenWithBothOffers()
    {
        GameSession.Hall();
        const string Trade = Friends + "friendTradeBg/";
        // Writes a one-time push file, clicks the battle tab to trigger the poll that reads it,
        // then deletes the file so later polls do not deliver the invitation again.
        void Agree()
        {
            // The next GetIsHaveEmailHandler poll (sent by the battle tab) brings Alder's invitation.
            string file = Path.Combine(AppContext.BaseDirectory, "replies", "GetIsHaveEmailHandler.json");
            // The serialized reply has state "0" and a single AskForFriendTradeHandler push naming
            // friend1, Alder.
            File.WriteAllText(file, JsonSerializer.Serialize(new { state = "0", pushes = new[] { new { serviceName = "AskForFriendTradeHandler", state = "1", type = "AskForFriendTradeRes", body = new { friendUserName = "friend1", friendName = "Alder", friendHeadPicture = "100081" } } } }));
            GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/battleBtn");
            GameSession.Wait(1f);
            File.Delete(file);
            Assert.Equal("Alder", Text("TradeFriendPopuBg_phone(Clone)/popuBg/infoTxt"));
            // The friends panel opened while the invitation waits.
            GameSession.Click(Bottom + "friendBtn");
            GameSession.Click("TradeFriendPopuBg_phone(Clone)/popuBg/agreeBtn");
            GameSession.Wait(0.5f);
            Assert.Equal("Alder", Text(Trade + "tradebg/otherName"));
        }
        // Closing the trade must also clear the hall's isFriendTrade flag before the friend list
        // is closed.
        void Close()
        {
            GameSession.Click(Trade + "tradebg/closeBtn");
            Assert.False(FriendView.Instance.tradeController.IsShow);
            Assert.False(MainHallPanelController.Instance.isFriendTrade);
            GameSession.Click(Friends + "CloseBack");
            Assert.False(FriendView.Instance.IsShow);
        }
        // Sets the sellable cards to cid 10101 ×3 and cid 10201 ×1. The picker shows the first of
        // them, Footman, and the second, Archer, later appears as Alder's offer.
        GameSession.Reply("GetUserCanSellPackDetailHandler", "{ \"state\": \"1\", \"type\": \"GetUserCanSellPackDetailRes\", \"body\": { \"list\": [ { \"cid\": \"10101\", \"num\": 3 }, { \"cid\": \"10201\", \"num\": 1 } ] } }");
        Agree();
        Assert.Equal("Footman", Text(Trade + "collectCardBg/cardpanel/Scroll View/Viewport/Content/FriendTradeCard(Clone)/NewCardItem/tran_CardData/tran_CardUI/tran_text_name"));
        // Clicks on the first picker card go to its coin image.
        const string Card = Trade + "collectCardBg/cardpanel/Scroll View/Viewport/Content/FriendTradeCard(Clone)/NewCardItem/tran_CardData/tran_img_coin";
        // A long press, which shows the card's details, offers nothing.
        int sent = GameSession.Sent("FriendTradeLockHandler");
        EventSystem.Click(GameObject.Find(Card), 1f);
        GameSession.Wait(0.5f);
        Assert.Equal(sent, GameSession.Sent("FriendTradeLockHandler"));
        // An own card (three owned) offered, removed (the partner is sent the offer without it) and offered again (its
        // item reused): one up click offers one more, once.
        GameSession.Click(Card);
        // mine is the first own-offer item. ShowOrHideBtn(true) is called before each of its
        // button clicks so that the remove, up and amount controls are showing.
        ChangeCardItem mine = FriendView.Instance.tradeController.tradeView.meCardList[0];
        mine.ShowOrHideBtn(true);
        sent = GameSession.Sent("FriendTradeLockHandler");
        EventSystem.Click(mine.removeBtn.gameObject);
        // Removing the card sends the partner one lock-handler request with the updated offer.
        Assert.Equal(sent + 1, GameSession.Sent("FriendTradeLockHandler", sent + 1));
        GameSession.Click(Card);
        sent = GameSession.Sent("FriendTradeLockHandler");
        mine.ShowOrHideBtn(true);
        EventSystem.Click(mine.upBtn.gameObject);
        GameSession.Wait(0.5f);
        // Worked through: offering again gives 1 copy and one up click gives 2, still within the 3
        // owned, with a single request sent.
        Assert.Equal(2, mine.changeNum);
        Assert.Equal(sent + 1, GameSession.Sent("FriendTradeLockHandler", sent + 1));
        // The amount field emptied and left keeps the amount offered.
        mine.ShowOrHideBtn(true);
        // Typing an empty amount leaves changeNum at 2 and puts "2" back in the field, and the
        // item stays shown.
        EventSystem.Type(mine.numInput.gameObject, "");
        Assert.Equal(2, mine.changeNum);
        Assert.Equal("2", mine.numInput.text);
        Assert.True(mine.IsShow);
        // A lone minus sign in the coin field counts as 0, an amount past an int's range as the player's gold.
        FriendTradeView trade = FriendView.Instance.tradeController.tradeView;
        // "-" alone becomes "0". "99999999999" is past int.MaxValue (2147483647), so the field
        // shows the player's gold.
        EventSystem.Type(trade.meCoinInput.gameObject, "-");
        Assert.Equal("0", trade.meCoinInput.text);
        EventSystem.Type(trade.meCoinInput.gameObject, "99999999999");
        Assert.Equal(UserInfoModel.Instance.goldenMoney, trade.meCoinInput.text);
        // Locking shows Alder's offered card, Archer, on his side.
        GameSession.Click(Trade + "tradebg/lockBtn");
        Assert.Equal("Archer", Text(Trade + "tradebg/otherCardsScroll/Viewport/otherViewContent/cardItem(Clone)/cardbg/nameTxt"));
        // Alder changes his offer (an unlocked update) as we lock again: we are unlocked and send him our offer, unlocked.
        GameSession.Click(Trade + "tradebg/unLockBtn");
        // Our lock's reply carries Alder's push with list "10201@1", money "0" and type "2".
        GameSession.Reply("FriendTradeLockHandler", "{ \"state\": \"1\", \"type\": \"FriendTradeLockRes\", \"body\": { \"friendUserName\": \"player\" }, \"pushes\": [ { \"serviceName\": \"FriendTradeLockHandler\", \"state\": \"1\", \"type\": \"FriendTradeLockRes\", \"body\": { \"friendUserName\": \"friend1\", \"list\": [ \"10201@1\" ], \"money\": \"0\", \"type\": \"2\" } } ] }");
        FriendTradeLock echoed = null;
        // Registers a handler that parses each outgoing FriendTradeLockHandler body, keeping the
        // last one so the sent offer can be checked.
        MainNetController.Ins.AddMessage("FriendTradeLockHandler", r => echoed = FriendTradeLock.Parser.ParseFrom(r.ReqBody));
        GameSession.Click(Trade + "tradebg/lockBtn");
        GameSession.Wait(1f);
        Assert.True(GameObject.Find(Trade + "tradebg/lockBtn").activeSelf);
        Assert.Equal("2", echoed.Type);
        // The list uses cid@count: the two Footman copies offered give "10101@2".
        Assert.Equal(new[] { "10101@2" }, echoed.List);
        Close();
        // A second trade: the card picker, shown again, has one version row each and a filter that one click turns on.
        // Its opening (the coin reset) sends Alder an offer without the first trade's card.
        echoed = null;
        Agree();
        Assert.Empty(echoed.List);
        CanBuyCardsView cards = FriendView.Instance.tradeController.cardView;
        // The picker's card, shown again: one click offers one copy, once.
        sent = GameSession.Sent("FriendTradeLockHandler");
        GameSession.Click(Card);
        // On the second trade, one click offers exactly one copy and sends one request.
        Assert.Equal(1, FriendView.Instance.tradeController.tradeView.meCardList[0].changeNum);
        Assert.Equal(sent + 1, GameSession.Sent("FriendTradeLockHandler", sent + 1));
        GameSession.Click(Trade + "collectCardBg/toppanel/editionBtn");
        // The edition dropdown has one child row per entry of GameStaticData.GetCardVersion().
        Assert.Equal(GameStaticData.GetCardVersion().Count, cards.editionBg.transform.childCount);
        GameSession.Click(Trade + "collectCardBg/toppanel/orderBtn");
        // The filter's on state shows as the order button's first child being active.
        Assert.True(cards.orderBtn.transform.GetChild(0).gameObject.activeSelf);
        // Faction O lists both cards, and rarity 原石 then the Footman alone, as card_property's tech and reradegree give them.
        string[] Listed() => cards.cardItemList.Where(c => c.IsShow).Select(c => c.cardData.Name).ToArray();
        // Listed gives the names of the shown picker items in order.
        Assert.Equal(new[] { "Footman", "Archer" }, Listed());
        GameSession.Click(Trade + "collectCardBg/toppanel/shiBtn");
        Assert.Equal(new[] { "Footman" }, Listed());
        // A second shiBtn click clears the rarity filter, and the order click then turns the
        // faction filter off.
        GameSession.Click(Trade + "collectCardBg/toppanel/shiBtn");
        GameSession.Click(Trade + "collectCardBg/toppanel/orderBtn");
        Assert.False(cards.orderBtn.transform.GetChild(0).gameObject.activeSelf);
        Close();
    }

    [Fact]
    public void AnInviteIsAnsweredByTheFriendsOwnInviteWhichCanBeRefused()
    {
        OpenFriend();
        // The battle button sends the invite, and the returning invite popup shows the friend's
        // user name, friend1.
        GameSession.Click(Relation + "btnbg/battleBtn");
        Assert.True(GameSession.Until(() => FriendBattlePopuController.Instance?.IsShow == true));
        Assert.Equal("friend1", Text("FriendBattlePopuPanel_phone(Clone)/popuBg/infoTxt"));
        GameSession.Click("FriendBattlePopuPanel_phone(Clone)/popuBg/refuseBtn");
        Assert.False(FriendBattlePopuController.Instance.IsShow);
        // Dismisses the popup that follows the refusal so that CloseFriends can reach the panel.
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        CloseFriends();
        // The refused invitation leaves the decks button to the deck list, not to a fight's deck choice.
        GameSession.Click("MainHallPanel_New(Clone)/middlePanel/rightPanel/buttonGo/button02/button");
        Assert.True(GameSession.Until(() => MainHallPanelController.Instance.groupManageController?.IsShow == true));
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/backBtn");
    }
}
