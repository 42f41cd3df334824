using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using GalneDor;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// An AI battle from the hall, against the shipped replies: the opening hand, a passed turn, the surrender,
// the settlement and the way back to the hall. Then each other way into a fight, typed into the program from
// its start (GameSession.Typed).
public class BattleTests
{
    const string Deck = "ChooseCardDeckPanelNew(Clone)/";
    const string Fight = "SceneInit/CombatManage/";

    static string[] Hand()
    {
        return CombatManage.Self.handCardManage_self.scrollRect_handList.content.Cast<Transform>().Select(t => t.name).ToArray();
    }

    [Fact]
    public void AiBattleDealsTheHandPassesATurnAndASurrenderLeadsBackToTheHall()
    {
        // Three career levels of 100, 200 and 300 experience, the second and third with a reward.
        var statics = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "replies", "GetStaticDataHandler.json")));
        var levels = statics["body"]["levelExpRewards"].AsArray();
        levels[1]["reward"] = "1001:2";
        levels.Add(JsonNode.Parse("{ \"id\": 3, \"level\": 3, \"exp\": 300, \"sumExp\": 600, \"reward\": \"1001:3\" }"));
        GameSession.Reply("GetStaticDataHandler", statics.ToJsonString());
        GameSession.Hall();
        int aiBattles = GameSession.Sent("AiBattleHandler"), decks = GameSession.Sent("GetUserCardGroupHandler");
        GameSession.Click("MainHallPanel_New(Clone)/middlePanel/leftPanel/buttonGo/button03/button");
        GameSession.Wait(1.5f);
        GameSession.Click(Deck + "chooseScroll/Viewport/Content/groupdetails(Clone)/clickHead");
        GameSession.Click(Deck + "rightPanel/FindFigBtn");
        GameSession.Wait(10f);
        Assert.Equal(aiBattles + 1, GameSession.Sent("AiBattleHandler", aiBattles + 1));
        Assert.Equal("Archer", EventSystem.TextOf(GameObject.Find(Fight + "canvas_UI/Panle_HandCard(Clone)/tran_cardList/card_1/text_name")));

        GameSession.Click(Fight + "canvas_UI/Panle_HandCard(Clone)/tran_btn_confirm");
        GameSession.Wait(4f);
        Assert.Equal(new[] { "handCardItem_0_Footman", "handCardItem_1_Footman", "handCardItem_2_Archer" }, Hand());

        // A move on the board and the choice of a tired card (both need the prefab's board slots) send these:
        // a refused move gives the input back, and a tired card whose reply brings no effects ends the action.
        GameSession.Reply("MoveCardHandler", "{ \"state\": \"2\" }");
        CombatManage.Self.Send_MoveCardHandler(null, 1, 2);
        Assert.True(GameSession.Until(() => FightStaticData.CanOperation));
        int completed = GameSession.Sent("ActionCompletedHandler");
        GameSession.Reply("TiredCardHandler", "{ \"state\": \"1\" }");
        CombatManage.Self.Send_TiredCardHanlder("a1");
        Assert.Equal(completed + 1, GameSession.Sent("ActionCompletedHandler", completed + 1));
        // In the choice of a unit to exhaust, a second own melee unit clicked while the window fades out after the
        // first pick picks nothing more.
        var panel = Panle_SelectCardFromFight.Init(CombatManage.Self.canvas_UI, CombatManage.Self);
        int picks = 0;
        panel.SetData(card => picks++, null);
        var units = CombatManage.Self.handCardManage_self.handCardList_Phone.Take(2).Select(c => CombatDataManage.Self.InsCombatCardObj(
            CombatEum.PlayerType.self, CombatManage.Self.canvas_3D, new CardData(c.fightCard.Clone()))).ToArray();
        CombatDataManage.Self.SetOnClickItem(units[0]);
        CombatDataManage.Self.SetOnClickItem(units[1]);
        Assert.Equal(1, picks);
        GameSession.Wait(1f);
        foreach (var unit in units) unit.Destroy();
        // In the choice of one target on the board, a unit picked by a click on it (as while its troop window is
        // open) is unpicked by a click on its card in the troop window.
        GameStaticData.db.BeginTransaction();
        GameStaticData.db.Execute("INSERT INTO target_activation VALUES (1, 'destroy', '')");
        GameStaticData.db = GameStaticData.db;
        CombatCardChild target = CombatDataManage.Self.SetCardToBattle(CombatEum.PlayerType.self, 1, new CardData(units[0].cardData.fightCard.Clone()));
        // An effect with no target-choose value (no ':') asks for one target: the one clicked is confirmed.
        var area = Panle_SelectCardFromFight.Init(CombatManage.Self.canvas_UI, CombatManage.Self);
        SectorItem_Base[] confirmed = null;
        area.SetData(new Lorlania.CardEffect { TargetActivationId = "1" }, new List<CardData> { target.cardData }, (n, picked) => confirmed = picked.ToArray(), null);
        CombatDataManage.Self.SetOnClickItem(target);
        GameSession.Click(Fight + "canvas_UI/Panle_SelectCardFromFight(Clone)/tran_btn_confirm");
        Assert.Equal(new SectorItem_Base[] { target }, confirmed);
        var choice = Panle_SelectCardFromFight.Init(CombatManage.Self.canvas_UI, CombatManage.Self);
        choice.SetData(new Lorlania.CardEffect { TargetObjectChoose = "card:1-1", TargetActivationId = "1" }, new List<CardData> { target.cardData }, (n, picked) => { }, null);
        GameStaticData.db.Rollback();
        GameStaticData.db = GameStaticData.db;
        var troopCard = BrinoVex.ViewFactory.Create<Panle_SelectTroopCardItem>(Zero.ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_SelectCardItem.prefab"), null);
        troopCard.SetData(target.cardData, null, false);
        CombatDataManage.Self.SetOnClickItem(target);
        choice.SelectFightCard(troopCard);
        Assert.False(target.isSelect);
        choice.CloseWin();
        troopCard.Destroy();
        CombatDataManage.Self.cardList_self.Remove(1);
        target.Destroy();
        // An effect's sites beside site 3 of a side: to the left, to the right and on both sides.
        Assert.Equal(new[] { 2 }, CombatDataManage.Self.getSelectPos(CombatEum.PlayerType.self, 3, "left"));
        Assert.Equal(new[] { 4 }, CombatDataManage.Self.getSelectPos(CombatEum.PlayerType.self, 3, "right"));
        Assert.Equal(new[] { 2, 4 }, CombatDataManage.Self.getSelectPos(CombatEum.PlayerType.self, 3, "both"));

        // The robot's turn comes back with a drawn card.
        GameSession.Click(Fight + "canvas_3D/CombatDesktop(Clone)/tran_btn_make_self");
        GameSession.Wait(6f);
        Assert.Equal(4, Hand().Length);

        // The settlement's 300 experience takes the player from 10 in level 1 to 10 in level 3.
        var settle = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "replies", "ExitFightHandler.json")));
        settle["pushes"][0]["body"]["settle"]["users"][0]["deExp"] = 300;
        GameSession.Reply("ExitFightHandler", settle.ToJsonString());
        GameSession.Click(Fight + "tran_btn_btnList");
        GameSession.Click(Fight + "canvas_UI_Win/Panel_ExitGame(Clone)/tran_btn_touxiang");
        GameSession.Wait(4f);
        Assert.True(Panle_GameOver.Self.IsShow);
        // A click passes the result to the experience bar, which fills levels 1 and 2, then shows level 3 filling to 10;
        // the rewards of levels 2 and 3 are listed once each.
        EventSystem.Click(Panle_GameOver.Self.tran_img_back.gameObject);
        GameSession.Wait(9f);
        Assert.Equal("3", EventSystem.TextOf(Panle_GameOver.Self.tran_text_lv.gameObject));
        Assert.Equal("10/300", EventSystem.TextOf(Panle_GameOver.Self.tran_text_currExp.gameObject));
        Assert.Equal(new[] { "1001:2", "1001:3" }, Panle_GameOver.Self.awardList.Select(a => a.str).ToArray());
        Assert.Equal(new[] { 1, 2, 3 }, GameStaticData.levelExpConfigDic.Values.Select(c => c.level).OrderBy(l => l).ToArray());

        GameSession.Click(Fight + "canvas_UI_Win/Panle_GameOver(Clone)/tran_btn_2");
        GameSession.Wait(2f);
        Assert.Null(GameObject.Find("SceneInit"));
        Assert.True(MainHallPanelController.Instance.IsShow);
        Assert.False(LoginRegisterPanelControler.Instance.IsShow);
        // The AI result's button reopens the AI deck choice, asking for the decks once.
        Assert.Equal(decks + 2, GameSession.Sent("GetUserCardGroupHandler", decks + 2));
        Assert.True(ChooseDeckControllerNew.Instance.IsShow);
        GameSession.Click(Deck + "CancelBtn");
        GameSession.Wait(1f);
        // The hall's buttons act once: the settings open (a second listener would shut them again).
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/setBtn");
        Assert.True(SettingPanelController.Instance.IsShow);
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/backBtn");
    }

    // A settlement that lists no entry for the player: after the (empty) tasks its experience shows nothing, and the
    // next click goes on to the awards.
    [Fact]
    public void ASettlementWithoutThePlayerShowsNoExperience()
    {
        GameSession.Hall();
        Panle_GameOver over = Panle_GameOver.Init(null);
        over.SetData(new Lorlania.Settle { Uid = "rival", Users = { new Lorlania.SettleUser { Uid = "rival", Exp = 50 } } });
        over.SetTask(over.settleUser);
        Assert.Equal(4, over.settleStage);
        over.Destroy();
    }

    const string Self = "canvas_UI/HandCardManage(Clone)_self/tran_playerDate/tran_text_name ";
    const string Other = "canvas_UI/HandCardManage(Clone)_other/tran_playerDate_Other/tran_text_name ";
    const string Login = "type IDInput tester\ntype PWInput secret\nclick enterBtn\nwait 3\n";

    static string LoginAs(string account) => Login.Replace("tester", account);

    // The program's screens (each `screen` command's lines), after it ran the commands with no exception in its log.
    static string[] Screens(string commands)
    {
        var run = GameSession.Typed(commands + "quit\n");
        Assert.DoesNotContain("Exception", run.errors);
        // The echoed commands are left out; each screen ends with its "-- N on screen" line.
        return string.Join("\n", run.output.Split('\n').Where(l => !l.StartsWith("click ") && !l.StartsWith("type "))).Split("\n-- ");
    }

    static void BothPlayers(string screen, string self, string other)
    {
        Assert.Contains(Fight + Self + "\"" + self + "\"", screen);
        Assert.Contains(Fight + Other + "\"" + other + "\"", screen);
    }

    [Fact]
    public void CasualMatchAcceptedReachesTheFightOnTheBattleServer()
    {
        int battles = GameSession.Sent("FriendBattleHandler");
        string[] screens = Screens(Login + "click leftPanel/buttonGo/button01/button\nwait 2\nclick clickHead\nclick FindFigBtn\nwait 2\nclick acceptBtn\nwait 12\nscreen\n");
        BothPlayers(screens[0], "player", "robot");
        Assert.Equal(battles + 1, GameSession.Sent("FriendBattleHandler", battles + 1));
    }

    [Fact]
    public void RankedListsOnlyTheRankedDeckAndReachesTheFight()
    {
        string[] screens = Screens(Login + "click leftPanel/buttonGo/button02/button\nwait 2\nscreen\nclick clickHead\nclick FindFigBtn\nwait 2\nclick acceptBtn\nwait 12\nscreen\n");
        Assert.Contains("groupName \"<color=#9B8662>Ranked deck</color>\"", screens[0]);
        Assert.DoesNotContain("First deck", screens[0]);
        BothPlayers(screens[1], "player", "robot");
    }

    // Alder accepts the invitation of the account "inviter": the server tells it where the battle server is.
    [Fact]
    public void AFriendsAcceptanceLeadsThroughTheFriendDeckChoiceToTheFight()
    {
        int starts = GameSession.Sent("StartFriendBattleHandler");
        string[] screens = Screens(LoginAs("inviter") + "click friendBtn\nwait 1\nclick Online/FriendLine/FriendItem(Clone)\nwait 1\nclick btnbg/battleBtn\nwait 4\nclick MiddleBut\nclick clickHead\nclick FriendFigBtn\nwait 12\nscreen\n");
        BothPlayers(screens[0], "player", "robot");
        Assert.Equal(starts + 1, GameSession.Sent("StartFriendBattleHandler", starts + 1));
    }

    // The level's plot speaks two battle lines from one corner: the second line reuses the corner's panel.
    [Fact]
    public void AnAdventureLevelOfTheUnlockedChapterReachesTheFight()
    {
        var reply = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "replies", "AdventureBattleHandler.json")));
        reply["pushes"].AsArray().Add(JsonNode.Parse("{ \"serviceName\": \"AdventureSpecialEventHandler\", \"state\": \"1\", \"type\": \"AdventureSpecialEventResponse\", \"delay\": 8, \"body\": { \"specialEvents\": [ { \"type\": 2, \"titleTwo\": \"1\", \"hand\": \"h\", \"content\": \"Hold\" }, { \"type\": 2, \"titleTwo\": \"1\", \"hand\": \"h\", \"content\": \"Charge\" } ] } }"));
        GameSession.Reply("AdventureBattleHandler", reply.ToJsonString());
        string[] screens = Screens(Login + "click rightPanel/buttonGo/button03/button\nwait 3\nclick chapter_1\nwait 2\nscreen\nclick AdventureBattleArea/enterBtn\nwait 12\nscreen\nclick Panle_Dialogue(Clone)/tran_btn\nclick Panle_Dialogue(Clone)/tran_btn\nwait 2\nscreen\n");
        Assert.Contains("AdventureBattleArea/levelNameTxt \"第一关\"", screens[0]);
        BothPlayers(screens[1], "player", "robot");
        Assert.Contains("Panle_Dialogue(Clone)/tran_list_dialogue/tran_dialogueItem_f(Clone)/tran_text_info \"Charge\"", screens[2]);
    }

    // Birch is in a battle: watching it shows the board the server sends; leaving returns to the hall.
    [Fact]
    public void WatchingAFriendsBattleShowsItsBoardAndLeavingReturnsToTheHall()
    {
        string[] screens = Screens(Login + "click friendBtn\nwait 1\nclick Favourite/FriendLine/FriendItem(Clone)\nwait 1\nclick btnbg/lookBtn\nwait 8\nscreen\nclick tran_btn_btnList\nclick tran_btn_touxiang\nwait 3\nscreen\n");
        BothPlayers(screens[0], "friend2", "rival");
        Assert.Contains("PosPlayer_Self_0/CombatCardChild_Sprite(Clone)/tran_text_atk \"2\"", screens[0]);
        Assert.Contains("PosPlayer_Other_0/CombatCardChild_Sprite(Clone)/tran_text_atk \"1\"", screens[0]);
        Assert.Contains("HandCardItem(Clone)_2/tran_text_name \"Archer\"", screens[0]);
        Assert.DoesNotContain("SceneInit", screens[1]);
        Assert.Contains("MainHallPanel_New(Clone)/topPanel_phone/titleName", screens[1]);
    }

    // The record is downloaded from the server's file port, then played on the board it recorded.
    [Fact]
    public void ARecordIsDownloadedAndPlaysOnItsRecordedBoard()
    {
        string[] screens = Screens(Login + "click HandRollImg/HandImg\nwait 2\nclick etchistory\nwait 2\nclick btn/down\nwait 1\nclick ReightBut\nwait 2\nclick btn/play\nwait 6\nscreen\n");
        BothPlayers(screens[0], "player", "friend1");
        Assert.Contains("SceneInit/CombatManage/tran_text_roomid \"room1\"", screens[0]);
        Assert.Contains("PosPlayer_Self_0/CombatCardChild_Sprite(Clone)/tran_text_atk \"2\"", screens[0]);
        Assert.Contains("PosPlayer_Other_0/CombatCardChild_Sprite(Clone)/tran_text_atk \"1\"", screens[0]);
    }

    // The account "rejoin" is in a running battle: its login resumes it on the battle server, as its room data stands.
    [Fact]
    public void ALoginInARunningBattleResumesItsBoard()
    {
        string[] screens = Screens(LoginAs("rejoin") + "wait 5\nscreen\n");
        BothPlayers(screens[0], "player", "robot");
        Assert.Contains("handCardItem_1_Archer/tran_text_name \"Archer\"", screens[0]);
        Assert.Contains("PosPlayer_Other_0/CombatCardChild_Sprite(Clone)/tran_text_atk \"1\"", screens[0]);
    }

    // A card view given another card's data leaves the card it showed before: that card's end no longer destroys it.
    [Fact]
    public void ACardViewGivenAnotherCardNoLongerFollowsTheOldOne()
    {
        GameSession.Hall();
        CardData footman = new CardData(new Lorlania.FightCard { Id = "a1", Cid = 10101 });
        CardData archer = new CardData(new Lorlania.FightCard { Id = "a2", Cid = 10201 });
        Panle_CardInfoItem item = BrinoVex.ViewFactory.Create<Panle_CardInfoItem>(Zero.ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_CardInfoItem.prefab"), null);
        item.SetCardBaseData(footman);
        item.SetCardBaseData(archer);
        footman.CardDataDestroy();
        GameSession.Wait(0.1f);
        Assert.False(item.isDestroyed);
        item.Destroy();

        // A hand cell is given the card a draw sorts in before the one it showed: that card, played into a troop
        // (its data destroyed), no longer takes the cell's handlers off the new card, whose updates still show.
        CardData drawn = new CardData(new Lorlania.FightCard { Id = "a4", Cid = 10101 });
        HandCardItem cell = BrinoVex.ViewFactory.Create<HandCardItem>(Zero.ResMgr.Ins.Load<GameObject>("combat.ab", "HandCardItem.prefab"), null);
        cell.SetCardItemData(CombatEum.PlayerType.self, archer);
        cell.SetCardItemData(CombatEum.PlayerType.self, drawn);
        archer.CardDataDestroy();
        drawn.CardDataUpdate(new Lorlania.FightCard { Id = "a4", Cid = 10101, Attack = 5, Defense = 2 });
        Assert.Equal("5", EventSystem.TextOf(cell.tran_text_atk.gameObject));
        cell.Destroy();

        // The hand's entry preview, shown for one dragged card and then for the next, no longer ends with the first.
        Panle_CardInfoItem preview = BrinoVex.ViewFactory.Create<Panle_CardInfoItem>(Zero.ResMgr.Ins.Load<GameObject>("combat.ab", "Panle_CardInfoItem.prefab"), null);
        preview.SetCardData_HandShow(footman, null);
        preview.SetCardData_HandShow(drawn, null);
        footman.CardDataDestroy();
        GameSession.Wait(0.1f);
        Assert.False(preview.isDestroyed);
        preview.Destroy();
    }
}
