using System;
using System.IO;
using System.Linq;
using GalneDor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Tasks, achievements, battle-pass link, profile and its records, adventure, matchmaking and AI battle, from the main hall.
public class ProgressTests
{
    const string Hall = "MainHallPanel_New(Clone)/";
    const string Back = Hall + "topPanel_phone/backBtn";
    const string Task = "NewTaskInventoryPanel_phone(Clone)/panelbg/";
    const string Cell = Task + "rightpart/inventoryBg/Scroll View/Viewport/Content/newtaskcell_phone(Clone)";
    const string Deck = "ChooseCardDeckPanelNew(Clone)/";

    static void OpenTasks()
    {
        GameSession.Hall();
        GameSession.Click(Hall + "bottomPanel_phone/otherBtn");
        GameSession.Wait(1f);
    }

    // The server lists a claimable task and one in progress; its refresh answer is a claimable task.
    [Fact]
    public void AClaimedTaskLeavesTheListAndARefreshShowsTheServersNewTask()
    {
        OpenTasks();
        NewTaskInventoryPanel panel = TaskPanelController.Instance.taskInventoryView;
        Assert.True(panel.IsShow);
        Assert.Equal(2, panel.taskcell_phoneList.Count(c => c.IsShow));
        Assert.True(GameObject.Find(Cell + "/receiveBtn").activeInHierarchy);

        GameSession.Click(Cell + "/receiveBtn");
        GameSession.Wait(0.5f);
        Assert.True(PopupWindowsController.Instance.IsShow);
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        Assert.Equal(1, panel.taskcell_phoneList.Count(c => c.IsShow));
        Assert.Null(GameObject.Find(Cell + "/receiveBtn"));

        GameSession.Click(Cell + "/itemBg");
        GameSession.Click(Cell + "/rewardBg/changeBtn");
        GameSession.Wait(0.5f);
        Assert.True(GameObject.Find(Cell + "/receiveBtn").activeInHierarchy);
        Assert.Equal("0", EventSystemText(Task + "rightpart/inventoryBg/Text"));

        GameSession.Click(Task + "rightpart/backBtn");
        GameSession.Wait(1f);
        Assert.False(TaskPanelController.Instance.taskInventoryView.IsShow);
    }

    [Fact]
    public void TaskPanelOpensOnTheAchievementsTabAndReturnsToIt()
    {
        OpenTasks();
        NewTaskInventoryPanel panel = TaskPanelController.Instance.taskInventoryView;
        Assert.True(panel.achieveView.IsShow);

        GameSession.Click(Task + "leftpart/leftToggle/huodong");
        Assert.False(panel.achieveView.IsShow);
        GameSession.Click(Task + "leftpart/leftToggle/chengjiu");
        Assert.True(panel.achieveView.IsShow);
        Assert.NotNull(GameObject.Find(Task + "leftpart/leftToggle/chengjiu/Checkmark"));

        GameSession.Click(Task + "rightpart/backBtn");
        GameSession.Wait(1f);
        Assert.False(panel.IsShow);
    }

    [Fact]
    public void HeadButtonOpensTheProfileWithTheLoginsNameAndRank()
    {
        GameSession.Hall();
        GameSession.Click(Hall + "bottomPanel_phone/HandRollImg/HandImg");
        GameSession.Wait(1.5f);
        const string P = Hall + "UserInfoPanel_phone(Clone)/personalPanel/leftmiddle/gameobjectBg/";
        Assert.Equal("player", EventSystemText(P + "userName"));
        Assert.Equal("新兵", EventSystemText(P + "left/rankTxt"));
        // A new name of seven Chinese characters is kept whole.
        GameSession.Click(P + "changeNameBtn");
        GameSession.Type(P + "userNameInput", "七个汉字的名字");
        Assert.Equal("七个汉字的名字", EventSystemText(P + "userName"));

        GameSession.Click(Back);
        GameSession.Wait(1.5f);
        Assert.False(MainHallPanelController.Instance.userInfoController_Phone.IsShow);
    }

    const string Profile = Hall + "UserInfoPanel_phone(Clone)/";
    const string Heads = Profile + "UserHeadPanel_phone/Scroll View/Viewport/Content/headItem(Clone)/headItem(Clone)_";

    static void OpenProfile()
    {
        GameSession.Hall();
        GameSession.Click(Hall + "bottomPanel_phone/HandRollImg/HandImg");
        GameSession.Wait(1.5f);
    }

    // The profile's guide, given two text pages, two picture pages, two video-frame pages and two video pages (each second one
    // with no title) and a full-screen page whose entries are none in the table (function_six ships empty): each second
    // page shows after the first, without its title, and the last page is passed by.
    [Fact]
    public void AGuideShowsItsPicturePagesInTurnAndPassesAPageWithNoEntry()
    {
        const string Guide = "FunctionGuidePanel(Clone)/funcBg/";
        GameSession.Hall();
        GameStaticData.db.BeginTransaction();
        try
        {
            GameStaticData.db.Execute("UPDATE function_item SET idlist = '7|11|8|10|17|20|27|28|12' WHERE id = 7");
            GameStaticData.db.Execute("UPDATE guide_item SET type = CASE id WHEN 12 THEN 6 WHEN 17 THEN 3 WHEN 20 THEN 3 ELSE 2 END, picture1 = CASE id WHEN 12 THEN '5|x' ELSE '0' END, title = CASE WHEN id IN (10, 20) THEN '0' ELSE title END WHERE id IN (8, 10, 12, 17, 20)");
            GameStaticData.db.Execute("INSERT INTO guide_item SELECT id + 20, '0', '0', 1, text, CASE id WHEN 8 THEN '0' ELSE title END, 4, '0' FROM guide_item WHERE id IN (7, 8)");
            int seen = GameSession.Sent("UserCompleteGuideHandler");
            GameSession.Click(Hall + "bottomPanel_phone/HandRollImg/HandImg");
            GameSession.Sent("UserCompleteGuideHandler", seen + 1);
            GameSession.Click(Guide + "funcone/closeBtn");
            GameSession.Wait(1f);
            Assert.Equal("Casual battle", GameSession.Text(Guide + "funcone/title"));
            GameSession.Click(Guide + "funcone/closeBtn");
            foreach (var (page, title, text) in new[] { ("functwe/", "World", "Choose a deck for a ranked match."),
                ("functhree/", "Tasks", "Add cards to your deck."), ("funcfour/", "Profile", "The story of the world.") })
            {
                Assert.Equal(title, GameSession.Text(Guide + page + "title"));
                GameSession.Click(Guide + page + "closeBtn");
                GameSession.Wait(1f);
                Assert.Equal(text, GameSession.Text(Guide + page + "contentTxt"));
                Assert.Null(GameObject.Find(Guide + page + "title"));
                GameSession.Click(Guide + page + "closeBtn");
            }
        }
        finally
        {
            GameStaticData.db.Rollback();
        }
        GameSession.Wait(1f);
        Assert.False(MainHallPanelController.Instance.guideController.IsShow);
        GameSession.Click(Back);
        GameSession.Wait(1.5f);
    }

    // The head list lists the knight head first, the recruit head (the login's) second; the server keeps the knight head.
    [Fact]
    public void ANewHeadIsKeptWhenTheProfileOpensAgain()
    {
        string reply = Path.Combine(AppContext.BaseDirectory, "replies", "UpdateUserInfoHandler.json");
        File.WriteAllText(reply, "{ \"state\": \"1\", \"type\": \"UpdateUserInfoRes\", \"body\": { \"nickName\": \"player\", \"headPicture\": \"100081\" } }");
        try
        {
            OpenProfile();
            GameSession.Click(Profile + "personalPanel/leftmiddle/clickbg/headTog");
            GameSession.Wait(1f);
            Assert.Contains("#9B8662", EventSystemText(Heads + "3"));
            GameSession.Click(Heads + "0");
            GameSession.Click(Profile + "UserHeadPanel_phone/headBg/sureBtn");
            GameSession.Wait(1f);
        }
        finally
        {
            File.Delete(reply);
        }
        GameSession.Click(Back);
        GameSession.Wait(1.5f);

        OpenProfile();
        GameSession.Click(Profile + "personalPanel/leftmiddle/clickbg/headTog");
        GameSession.Wait(1f);
        Assert.Equal("100081", MainHallPanelController.Instance.userInfoController_Phone.headPic);
        Assert.Contains("#c8c693", EventSystemText(Heads + "3"));
        // The card book slides in to where its panel stood.
        UserCardBack_phone cardBack = MainHallPanelController.Instance.userInfoController_Phone.cardBackPanel;
        Vector2 place = cardBack.backBgRect.anchoredPosition;
        GameSession.Click(Profile + "personalPanel/leftmiddle/clickbg/cardBookTog");
        GameSession.Wait(1f);
        Assert.True(cardBack.IsShow);
        Assert.Equal(place, cardBack.backBgRect.anchoredPosition);
        // The card-back tab opens in the other panel on the login's standard card back.
        UserCardBack_phone cardBackTwe = MainHallPanelController.Instance.userInfoController_Phone.cardBackPanelTwe;
        GameSession.Click(Profile + "personalPanel/leftmiddle/clickbg/cardBgTog");
        GameSession.Wait(1f);
        Assert.True(cardBackTwe.IsShow);
        Assert.Equal("Standard card back", cardBackTwe.titleTxt.text);
        GameSession.Click(Back);
        GameSession.Wait(1.5f);
    }

    // The server has the player wear badge 3001 in the first slot; the list's first row is "no badge".
    [Fact]
    public void NoBadgeEmptiesItsSlotAndFillsNoOther()
    {
        OpenProfile();
        UserInfoController_phone profile = MainHallPanelController.Instance.userInfoController_Phone;
        Assert.Equal(3001, profile.badge1);
        GameSession.Click(Profile + "personalPanel/leftmiddle/gameobjectBg/right/addoneBtn");
        GameSession.Wait(1f);
        GameSession.Click(Profile + "UserBadgePanel_phone/Scroll View/Viewport/Content/badgeItem(Clone)/badgeItem(Clone)_0");
        GameSession.Click(Profile + "UserBadgePanel_phone/BadgeBg/sureBtn");
        Assert.Equal(-1, profile.badge1);
        Assert.Equal(-1, profile.badge2);
        Assert.False(profile.twebadgeImg.gameObject.activeSelf);
        GameSession.Click(Back);
        GameSession.Wait(1.5f);
    }

    // The panel, open for the second slot, stays when the first slot's list is refused: the badge picked there goes to the
    // second slot, and the first slot, which wore it, gives it up.
    [Fact]
    public void ABadgePickedWhileAnotherSlotWaitsIsWornOnce()
    {
        OpenProfile();
        UserInfoController_phone profile = MainHallPanelController.Instance.userInfoController_Phone;
        GameSession.Click(Profile + "personalPanel/leftmiddle/gameobjectBg/right/addtweBtn");
        GameSession.Wait(1f);
        GameSession.Reply("GetUserAllBadgeHandler", "{ \"state\": \"0\" }");
        GameSession.Click(Profile + "personalPanel/leftmiddle/gameobjectBg/right/addoneBtn");
        Transform rows = GameObject.Find(Profile + "UserBadgePanel_phone/Scroll View/Viewport/Content").transform;
        UnityEngine.EventSystems.EventSystem.Click(rows.GetChild(1).GetChild(0).gameObject);
        GameSession.Click(Profile + "UserBadgePanel_phone/BadgeBg/sureBtn");
        Assert.Equal(-1, profile.badge1);
        Assert.Equal(3001, profile.badge2);
        GameSession.Click(Back);
        GameSession.Wait(1.5f);
    }

    // The server offers one head and no badge; each picker's confirm sends its change once.
    [Fact]
    public void AvatarAndBadgePickersSendOneRequestPerConfirm()
    {
        string heads = Path.Combine(AppContext.BaseDirectory, "replies", "GetUserHeadPackHandler.json");
        string badges = Path.Combine(AppContext.BaseDirectory, "replies", "GetUserAllBadgeHandler.json");
        string shippedHeads = File.ReadAllText(heads), shippedBadges = File.ReadAllText(badges);
        File.WriteAllText(heads, "{ \"state\": \"1\", \"type\": \"GetUserHeadPackRes\", \"body\": { \"list\": [ { \"headid\": \"1001\" } ] } }");
        File.WriteAllText(badges, "{ \"state\": \"1\", \"type\": \"GetUserAllBadgeRes\" }");
        const string P = Hall + "UserInfoPanel_phone(Clone)/";
        try
        {
            GameSession.Hall();
            GameSession.Click(Hall + "bottomPanel_phone/HandRollImg/HandImg");
            GameSession.Wait(1.5f);
            GameSession.Click(P + "personalPanel/leftmiddle/clickbg/headTog");
            GameSession.Wait(1f);
            GameSession.Click(P + "UserHeadPanel_phone/Scroll View/Viewport/Content/headItem(Clone)/headItem(Clone)_0");
            int sent = GameSession.Sent("UpdateUserInfoHandler");
            // A pick cancelled is not sent by a confirm of the list opened again (the login's head is not in it).
            GameSession.Click(P + "UserHeadPanel_phone/headBg/cancelBtn");
            GameSession.Click(P + "personalPanel/leftmiddle/clickbg/headTog");
            GameSession.Wait(1f);
            GameSession.Click(P + "UserHeadPanel_phone/headBg/sureBtn");
            GameSession.Wait(1f);
            Assert.Equal(sent, GameSession.Sent("UpdateUserInfoHandler"));
            GameSession.Click(P + "personalPanel/leftmiddle/clickbg/headTog");
            GameSession.Wait(1f);
            GameSession.Click(P + "UserHeadPanel_phone/Scroll View/Viewport/Content/headItem(Clone)/headItem(Clone)_0");
            GameSession.Click(P + "UserHeadPanel_phone/headBg/sureBtn");
            Assert.Equal(sent + 1, GameSession.Sent("UpdateUserInfoHandler", sent + 1));

            GameSession.Click(P + "personalPanel/leftmiddle/gameobjectBg/right/addoneBtn");
            GameSession.Wait(1f);
            sent = GameSession.Sent("SelectUserBadegeHandler");
            GameSession.Click(P + "UserBadgePanel_phone/BadgeBg/sureBtn");
            Assert.Equal(sent + 1, GameSession.Sent("SelectUserBadegeHandler", sent + 1));
        }
        finally
        {
            File.WriteAllText(heads, shippedHeads);
            File.WriteAllText(badges, shippedBadges);
        }
        GameSession.Click(Back);
        GameSession.Wait(1.5f);
        Assert.False(MainHallPanelController.Instance.userInfoController_Phone.IsShow);
    }

    [Fact]
    public void AdventureShowsTheStaticChaptersWithOnlyTheUnlockedOneOpen()
    {
        GameSession.Hall();
        GameSession.Click(Hall + "middlePanel/rightPanel/buttonGo/button03/button");
        GameSession.Wait(1.5f);
        Transform chapters = AdventurePanelController.Instanse.chapterContent.transform;
        Assert.Equal("第一章", chapters.Find("chapter_1/nameTxt").GetComponent<Text>().text);
        Assert.True(chapters.Find("chapter_1").GetComponent<Button>().interactable);
        Assert.False(chapters.Find("chapter_2").GetComponent<Button>().interactable);
        // A finished level (state 2) shows its pass marker.
        GameSession.Reply("GetAdventureUserProgressHandler", "{ \"state\": \"1\", \"type\": \"GetAdventureUserProgressResponse\", \"body\": { \"chapterId\": \"1\", \"list\": [ { \"levelId\": \"101\", \"state\": 2 } ] } }");
        GameSession.Click(Hall + "AdventurePanel(Clone)/ChapterScroll/Viewport/Content/chapter_1");
        Assert.True(AdventurePanelController.Instanse.transform.Find("LevelPanel/LevelScroll/Viewport/Content/AdventureLevel(Clone)/ispsbg/isps").gameObject.activeSelf);
        GameSession.Click(Back);

        GameSession.Click(Back);
        GameSession.Wait(1f);
        Assert.False(AdventurePanelController.Instanse.IsShow);
    }

    static void ChooseDeckAndFight(string modeButton)
    {
        GameSession.Hall();
        GameSession.Click(Hall + "middlePanel/leftPanel/buttonGo/" + modeButton + "/button");
        GameSession.Wait(1.5f);
        GameSession.Click(Deck + "chooseScroll/Viewport/Content/groupdetails(Clone)/clickHead");
        GameSession.Click(Deck + "rightPanel/FindFigBtn");
        GameSession.Wait(1f);
    }

    // A found match stops at the match-found panel here: the shipped replies hold no battle for it.
    [Fact]
    public void MatchSendsTheChosenDeckAndShowsTheMatchFoundPanelUntilRefused()
    {
        ChooseDeckAndFight("button01");
        Assert.True(MatchingPanelController.Instance.IsShow);
        Assert.Equal(LoginRegisterPanelControler.Instance.userCardRes.List[0].Name, EventSystemText("MatchingPanel(Clone)/bg/deckNameTxt"));

        GameSession.Click("MatchingPanel(Clone)/bg/refuseBtn");
        GameSession.Wait(0.5f);
        Assert.False(MatchingPanelController.Instance.IsShow);
    }

    [Fact]
    public void AiBattleAsksForAnOpponentAndShowsTheServersRefusal()
    {
        string file = System.IO.Path.Combine(System.AppContext.BaseDirectory, "replies", "GetArtificialIntelligenceHandler.json");
        string shipped = System.IO.File.ReadAllText(file);
        System.IO.File.WriteAllText(file, "{ \"state\": \"2\" }");
        try
        {
            ChooseDeckAndFight("button03");
        }
        finally
        {
            System.IO.File.WriteAllText(file, shipped);
        }
        Assert.True(PopupWindowsController.Instance.IsShow);
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        Assert.False(PopupWindowsController.Instance.IsShow);
    }

    const string Pass = "ValiantWritPanel(Clone)/ValiantBg/";
    const string Level = Pass + "bottombg/bg/Scroll View/Viewport/Content/rewardItemBg(Clone)/";

    // A click on this button opens the pass: once the friends' reply shows, its task list and friends were each asked for once.
    static void AssertOpensThePass(string button)
    {
        int tasks = GameSession.Sent("GetFightOrderTaskListHandler"), friends = GameSession.Sent("GetFightOrderFriendsHandler");
        GameSession.Click(button);
        GameSession.Until(() => GameObject.Find(Pass + "topbg/right/Image/Scroll View/Viewport/Content/friendItem(Clone)") != null);
        Assert.Equal(tasks + 1, GameSession.Sent("GetFightOrderTaskListHandler", tasks + 1));
        Assert.Equal(friends + 1, GameSession.Sent("GetFightOrderFriendsHandler", friends + 1));
        Assert.Equal("1级未完成", EventSystemText(Level + "noReceiveBtn/Text"));
    }

    // The task panel's "进入战令" is a task link: the profile opens on its valiant tab, whose listener asks for the pass.
    [Fact]
    public void TaskLinkToTheBattlePassOpensTheProfileOnItsValiantTab()
    {
        OpenTasks();
        AssertOpensThePass(Task + "rightpart/valiantBtn/Button");
        UserInfoController_phone profile = MainHallPanelController.Instance.userInfoController_Phone;
        Assert.True(profile.IsShow);
        Assert.True(profile.valiantTog.isOn);
        Assert.False(TaskPanelController.Instance.taskInventoryView.IsShow);

        GameSession.Click(Back);
        GameSession.Wait(1.5f);
        Assert.False(profile.IsShow);
    }

    [Fact]
    public void TheProfilesValiantTabOpensTheBattlePass()
    {
        OpenProfile();
        AssertOpensThePass(Profile + "top_phone/topbg/valiant");
        GameSession.Click(Back);
        GameSession.Wait(1.5f);
        Assert.False(ValiantWritPanelController.Instance.IsShow);
    }

    // 150 pass points at 100 a level: level 1 can be claimed. A level made while the pass is hidden is enabled again when it opens.
    [Fact]
    public void OneClickOnAPassLevelsReceiveButtonClaimsItOnce()
    {
        GameSession.Reply("GetUserInfoHandler", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "replies", "GetUserInfoHandler.json")).Replace("\"level\": 1,", "\"level\": 1, \"fighbraroTrop\": 150,"));
        OpenProfile();
        GameSession.Click(Profile + "top_phone/topbg/valiant");
        int sent = GameSession.Sent("ReceiveFightOrderLevelRewardHandler");
        GameSession.Click(Level + "receiveBtn");
        Assert.Equal(sent + 1, GameSession.Sent("ReceiveFightOrderLevelRewardHandler", sent + 1));
        GameSession.Click(Back);
        GameSession.Wait(1.5f);
    }

    // The PC layout (isPhoneShow false) runs as its own program, as the README starts it, on a copy of the shipped data
    // whose config says so, against this test's server stand-in, with typed commands. Purchases are answered unpaid.
    // The pass shown again (its tab off and on: it asks for its tasks again) shows its friend items again: one click asks once.
    // The subscription popup closed by its background opens again.
    [Fact]
    public void OnThePcLayoutTheValiantTabOpensTheBattlePassAndWhatItLeadsTo()
    {
        GameSession.Boot();
        string[] handlers = { "GetFightOrderTaskListHandler", "BuyFightOrderLevelHandler", "SubscribeHandler", "ChipUpgradeHandler", "GetFriendInfoHandler" };
        int[] before = handlers.Select(h => GameSession.Sent(h)).ToArray();
        int[] asked = { 2, 1, 1, 1, 1 };
        const string V = "click ValiantWritPanel(Clone)/ValiantBg/";
        var run = GameSession.Typed(string.Join("\n", "type IDInput tester", "type PWInput secret", "click enterBtn", "wait 3",
            "click bottomPanel/HandRollImg/HandImg", "wait 2", "click UserInfoPanel(Clone)/top/valiant", "wait 2",
            V + "bottombg/bg/buyBtn", "wait 1", "click BuyLevelPackageController(Clone)/packageBg/Bg/Right/GoldPurchase", "wait 1",
            "click BuyLevelPackageController(Clone)/packageBg/Bg/Right/Close", "wait 1",
            V + "bottombg/bg/subBtn", "wait 1", "click TaskOpenVWPopuPanel(Clone)/lockBg/popubg/suboneBtn", "wait 1",
            "click TaskOpenVWPopuPanel(Clone)/lockBg", "wait 1", V + "bottombg/bg/subBtn", "wait 1",
            "click TaskOpenVWPopuPanel(Clone)/lockBg", V + "topbg/left/heroBtn", "wait 1", "screen", "click topPanel/backBtn", "wait 1",
            V + "topbg/middle/midbot/rdcard1/exchangeBtn", "wait 1", "click ExchangeViewPanel(Clone)/exchangeBg/middle/midbot/tyBtn",
            "click PopupWindowsPanel(Clone)/ReightBut", "wait 1", "screen",
            "click UserInfoPanel(Clone)/top/valiant", "wait 1", "click UserInfoPanel(Clone)/top/valiant", "wait 2",
            V + "topbg/right/Image/Scroll View/Viewport/Content/friendItem(Clone)/bg", "wait 2", "quit\n"), false);
        string screen = run.output;
        Assert.DoesNotContain("Exception", run.errors);
        Assert.Equal(before.Select((n, i) => n + asked[i]), handlers.Select((h, i) => GameSession.Sent(h, before[i] + asked[i])));
        Assert.Contains("FreeCardPanel(Clone)/cardScroll/Viewport/Content/cardItem(Clone)/tran_CardData/tran_CardUI/tran_text_name \"Archer\"", screen);
        Assert.Contains("ValiantWritPanel(Clone)/ValiantBg/topbg/middle/midbot/rdcard1/numBg/numTxt \"7\"", screen);
        Assert.Contains("ValiantWritPanel(Clone)/ValiantBg/topbg/middle/midbot/rdcard2/numBg/numTxt \"1\"", screen);
    }

    // On the PC layout, with an empty badge answer (no badge data), a badge is picked in edit mode and leaving it sends the pick;
    // a name of seven Chinese characters typed there is kept whole.
    [Fact]
    public void OnThePcLayoutABadgeIsPickedAndSentWithoutBadgeData()
    {
        GameSession.Boot();
        GameSession.Reply("GetUserBadgeHandler", "{ \"state\": \"1\" }");
        int sent = GameSession.Sent("SelectUserBadegeHandler");
        const string Me = "click UserInfoPanel(Clone)/personalPanel/leftmiddle/";
        var run = GameSession.Typed(string.Join("\n", "type IDInput tester", "type PWInput secret", "click enterBtn", "wait 3",
            "click bottomPanel/HandRollImg/HandImg", "wait 2", Me + "amendBtn", "wait 1",
            "type UserInfoPanel(Clone)/personalPanel/leftmiddle/userNameInput 七个汉字的名字", Me + "right/nobigbadgeGo", "wait 2",
            "click UserBadgePanel/BadgeBg/Scroll View/Viewport/Content/badgeItem(Clone)/badgeItem(Clone)_0", "click UserBadgePanel/BadgeBg/sureBtn",
            "wait 1", Me + "amendBtn", "wait 1", "screen", "quit\n"), false);
        Assert.DoesNotContain("Exception", run.errors);
        Assert.Equal(sent + 1, GameSession.Sent("SelectUserBadegeHandler", sent + 1));
        Assert.Contains("leftmiddle/userName \"七个汉字的名字\"", run.output);
    }

    // On the PC layout, with one head offered (the login's is not among them), a head picked and left with the profile is
    // not taken by a confirm of the list opened again.
    [Fact]
    public void OnThePcLayoutAHeadPickedAndLeftIsNotTakenByTheNextConfirm()
    {
        GameSession.Boot();
        GameSession.Reply("GetUserHeadPackHandler", "{ \"state\": \"1\", \"type\": \"GetUserHeadPackRes\", \"body\": { \"list\": [ { \"headid\": \"1001\" } ] } }");
        const string Me = "click UserInfoPanel(Clone)/personalPanel/leftmiddle/";
        string open = string.Join("\n", "click bottomPanel/HandRollImg/HandImg", "wait 2", Me + "amendBtn", "wait 1", Me + "changeHeadGo", "wait 2");
        var run = GameSession.Typed(string.Join("\n", "type IDInput tester", "type PWInput secret", "click enterBtn", "wait 3", open,
            "click UserHeadPanel/headBg/Scroll View/Viewport/Content/headItem(Clone)/headItem(Clone)_1", "click topPanel/backBtn", "wait 2",
            open, "click UserHeadPanel/headBg/sureBtn", "wait 1", "quit\n"), false);
        Assert.DoesNotContain("Exception", run.errors);
        Assert.DoesNotContain("The Click Choice Head", run.errors);
    }

    // The replay file is not on this machine, so its download button first asks to fetch it.
    [Fact]
    public void ProfileRecordTabListsTheServersGamesAndAReplayAsksToDownload()
    {
        // Five favourites are allowed, and the server agrees to one.
        GameSession.Reply("GetUserFavouriteCountHandler", "{ \"state\": \"1\", \"type\": \"GetUserFavouriteCountResponse\", \"body\": { \"maxCnt\": 5 } }");
        GameSession.Reply("UserFavouriteVideoHandler", "{ \"state\": \"1\", \"type\": \"UserFavouriteVideoResponse\", \"body\": { \"roomId\": \"room1\", \"type\": \"1\" } }");
        GameSession.Reply("GetUserFavouriteGameLogHandler", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "replies", "GetUserGameLogHandler.json")).Replace("GetUserGameLogResponse", "GetUserFavouriteGameLogResponse"));
        GameSession.Hall();
        GameSession.Click(Hall + "bottomPanel_phone/HandRollImg/HandImg");
        GameSession.Wait(1.5f);
        GameSession.Click(Hall + "UserInfoPanel_phone(Clone)/top_phone/topbg/etchistory");
        GameSession.Wait(1.5f);
        Transform item = MainHallPanelController.Instance.userInfoController_Phone.recordPanel.Grid.GetChild(0);
        Assert.Equal("2026-12-01 20:00", item.Find("date").GetComponent<Text>().text);

        UnityEngine.EventSystems.EventSystem.Click(item.Find("btn/down").gameObject);
        GameSession.Wait(0.5f);
        Assert.True(PopupWindowsController.Instance.IsShow);
        GameSession.Click("PopupWindowsPanel(Clone)/LeftBut");
        GameSession.Click(Back);
        GameSession.Wait(1.5f);
        Assert.False(MainHallPanelController.Instance.userInfoController_Phone.IsShow);

        // The tab opened again: the record shown takes the star that the server's answer gives.
        GameSession.Click(Hall + "bottomPanel_phone/HandRollImg/HandImg");
        GameSession.Wait(1.5f);
        GameSession.Click(Hall + "UserInfoPanel_phone(Clone)/top_phone/topbg/etchistory");
        GameSession.Wait(1.5f);
        item = MainHallPanelController.Instance.userInfoController_Phone.recordPanel.Grid.GetChild(0);
        UnityEngine.EventSystems.EventSystem.Click(item.Find("btn/star_no").gameObject);
        GameSession.Wait(0.5f);
        Assert.True(item.Find("btn/star_yes").gameObject.activeSelf);

        // On the playback tab the record is the server's favourite; its star takes the answer too.
        UnityEngine.EventSystems.EventSystem.Click(MainHallPanelController.Instance.userInfoController_Phone.recordPanel.btn2.gameObject);
        GameSession.Wait(1.5f);
        item = MainHallPanelController.Instance.userInfoController_Phone.recordPanel.Grid.GetChild(0);
        UnityEngine.EventSystems.EventSystem.Click(item.Find("btn/star_no").gameObject);
        GameSession.Wait(0.5f);
        Assert.True(item.Find("btn/star_yes").gameObject.activeSelf);
        GameSession.Click(Back);
        GameSession.Wait(1.5f);
    }

    static string EventSystemText(string path)
    {
        return GameSession.Text(path);
    }
}
