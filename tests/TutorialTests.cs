using System;
using BrinoVex;
using GalneDor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// A new player: the server stand-in answers a login as "novice" with guide step 10001 (LoginHandler.novice.json).
public class TutorialTests : IDisposable
{
    static string Text(string path) => GameSession.Text(path);

    [Fact]
    public void ANewPlayerIsTaughtInTheLobbyThenPlaysTheTutorialBattleBackToTheHall()
    {
        GameSession.Hall();
        // What the settings' log-out does, short of quitting the program.
        MainHallPanelController.Instance.OpenLoginView();
        GameSession.Wait(1f);
        GameSession.Type(GameSession.Login + "AccountLogin/IDInput", "novice");
        GameSession.Type(GameSession.Login + "AccountLogin/PWInput", "secret");
        GameSession.Click(GameSession.Login + "enterBtn");
        GameSession.Wait(3f);

        const string teach = "PlayerFirstEnterGame(Clone)/assistant_1(Clone)/";
        Assert.Equal("Welcome to the game.", Text(teach + "info_bg/info"));
        GameSession.Click(teach + "next_btn");
        Assert.Equal("First, a tutorial battle.", Text(teach + "info_bg/info"));
        GameSession.Click(teach + "next_btn");
        Assert.False(NewPlayerTeachPanel.Instance.IsShow);
        GameSession.Click("FunctionUnLock(Clone)/AffirmBtn");
        GameSession.Wait(2f);

        Assert.NotNull(CombatManage_Novice.Self);
        Assert.Equal("This is a tutorial battle.", Text("NoviceWin(Clone)/tran_info/text_info"));
        int saved = GameSession.Sent("UpdateUserStepHandler");
        GameSession.Click("NoviceWin(Clone)/btn_next");
        GameSession.Wait(1f);
        Assert.NotNull(Panle_GameOver.Self);
        Assert.Equal(saved + 1, GameSession.Sent("UpdateUserStepHandler", saved + 1));

        GameSession.Click("Panle_GameOver(Clone)/tran_img_back");
        GameSession.Wait(2f);
        Assert.Null(CombatManage_Novice.Self);
        Assert.False(SceneManager.GetSceneByName("combat").isLoaded);
        Assert.True(MainHallPanelController.Instance.IsShow);
        Assert.Equal(0, FightStaticData.fightType);

        // The teaching starts again on the assistant shown again: a click runs its step once, the last one closes it.
        Assert.Equal("Welcome to the game.", Text(teach + "info_bg/info"));
        GameSession.Click(teach + "next_btn");
        GameSession.Click(teach + "next_btn");
        Assert.False(NewPlayerTeachPanel.Instance.IsShow);
        Assert.Equal(0, NewPlayerTeachPanel.Instance.curStepIndex);
    }

    // The hall asks for the teaching again on every return while the login's step stands. The novice logs out:
    // the next test's Hall() logs in again as the shipped player, whose guide is done.
    public void Dispose()
    {
        GameStaticData.stepID = 0;
        MainHallPanelController.Instance.CloseNewPlayerTeach();
        MainHallPanelController.Instance.OpenLoginView();
        GameSession.Wait(1f);
    }
}
