using System.Linq;
using GalneDor;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// An AI battle from the hall, against the shipped replies: the opening hand, a passed turn, the surrender,
// the settlement and the way back to the hall.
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
        GameSession.Hall();
        int aiBattles = GameSession.Sent("AiBattleHandler"), decks = GameSession.Sent("GetUserCardGroupHandler");
        GameSession.Click("MainHallPanel_New(Clone)/middlePanel/leftPanel/buttonGo/button03/button");
        GameSession.Wait(1.5f);
        GameSession.Click(Deck + "chooseScroll/Viewport/Content/groupdetails(Clone)/clickHead");
        GameSession.Click(Deck + "rightPanel/FindFigBtn");
        GameSession.Wait(10f);
        Assert.Equal(aiBattles + 1, GameSession.Sent("AiBattleHandler"));
        Assert.Equal("Archer", EventSystem.TextOf(GameObject.Find(Fight + "canvas_UI/Panle_HandCard(Clone)/tran_cardList/card_1/text_name")));

        GameSession.Click(Fight + "canvas_UI/Panle_HandCard(Clone)/tran_btn_confirm");
        GameSession.Wait(4f);
        Assert.Equal(new[] { "handCardItem_0_Footman", "handCardItem_1_Footman", "handCardItem_2_Archer" }, Hand());

        // The robot's turn comes back with a drawn card.
        GameSession.Click(Fight + "canvas_3D/CombatDesktop(Clone)/tran_btn_make_self");
        GameSession.Wait(6f);
        Assert.Equal(4, Hand().Length);

        GameSession.Click(Fight + "tran_btn_btnList");
        GameSession.Click(Fight + "canvas_UI_Win/Panel_ExitGame(Clone)/tran_btn_touxiang");
        GameSession.Wait(4f);
        Assert.True(Panle_GameOver.Self.IsShow);

        GameSession.Click(Fight + "canvas_UI_Win/Panle_GameOver(Clone)/tran_btn_2");
        GameSession.Wait(2f);
        Assert.Null(GameObject.Find("SceneInit"));
        Assert.True(MainHallPanelController.Instance.IsShow);
        Assert.False(LoginRegisterPanelControler.Instance.IsShow);
        // The AI result's button reopens the AI deck choice, asking for the decks once.
        Assert.Equal(decks + 2, GameSession.Sent("GetUserCardGroupHandler"));
        Assert.True(ChooseDeckControllerNew.Instance.IsShow);
        GameSession.Click(Deck + "CancelBtn");
        GameSession.Wait(1f);
        // The hall's buttons act once: the settings open (a second listener would shut them again).
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/setBtn");
        Assert.True(SettingPanelController.Instance.IsShow);
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/backBtn");
    }
}
