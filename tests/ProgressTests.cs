using System;
using System.IO;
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

    [Fact]
    public void TaskListShowsTheServersTaskAndClaimsItsReward()
    {
        OpenTasks();
        Assert.True(TaskPanelController.Instance.taskInventoryView.IsShow);
        Assert.True(GameObject.Find(Cell + "/receiveBtn").activeInHierarchy);

        GameSession.Click(Cell + "/receiveBtn");
        GameSession.Wait(0.5f);
        Assert.Empty(TaskPanelController.Instance.TaskListData.TaskDetails);
        Assert.True(PopupWindowsController.Instance.IsShow);

        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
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

        GameSession.Click(Back);
        GameSession.Wait(1.5f);
        Assert.False(MainHallPanelController.Instance.userInfoController_Phone.IsShow);
    }

    // The server offers one head and no badge; each picker's confirm sends its change once.
    [Fact]
    public void AvatarAndBadgePickersSendOneRequestPerConfirm()
    {
        string heads = Path.Combine(AppContext.BaseDirectory, "replies", "GetUserHeadPackHandler.json");
        string badges = Path.Combine(AppContext.BaseDirectory, "replies", "GetUserAllBadgeHandler.json");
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
            GameSession.Click(P + "UserHeadPanel_phone/headBg/sureBtn");
            Assert.Equal(1, GameSession.Sent("UpdateUserInfoHandler") - sent);

            GameSession.Click(P + "personalPanel/leftmiddle/gameobjectBg/right/addoneBtn");
            GameSession.Wait(1f);
            sent = GameSession.Sent("SelectUserBadegeHandler");
            GameSession.Click(P + "UserBadgePanel_phone/BadgeBg/sureBtn");
            Assert.Equal(1, GameSession.Sent("SelectUserBadegeHandler") - sent);
        }
        finally
        {
            File.Delete(heads);
            File.Delete(badges);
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

    // A found match can't become a fight here: the battle scenes are not written.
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
        ChooseDeckAndFight("button03");
        Assert.True(PopupWindowsController.Instance.IsShow);
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        Assert.False(PopupWindowsController.Instance.IsShow);
    }

    // On the phone the battle pass is only reached by a task link; the phone profile's valiant tab has no listener.
    [Fact]
    public void TaskLinkToTheBattlePassOpensTheProfileOnItsValiantTab()
    {
        OpenTasks();
        MainHallPanelController.Instance.OpenVWInTaskView();
        GameSession.Wait(1.5f);
        UserInfoController_phone profile = MainHallPanelController.Instance.userInfoController_Phone;
        Assert.True(profile.IsShow);
        Assert.True(profile.valiantTog.isOn);
        Assert.False(TaskPanelController.Instance.taskInventoryView.IsShow);

        GameSession.Click(Back);
        GameSession.Wait(1.5f);
        Assert.False(profile.IsShow);
    }

    // The replay file is not on this machine, so its download button first asks to fetch it.
    [Fact]
    public void ProfileRecordTabListsTheServersGamesAndAReplayAsksToDownload()
    {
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
    }

    static string EventSystemText(string path)
    {
        return UnityEngine.EventSystems.EventSystem.TextOf(GameObject.Find(path));
    }
}
