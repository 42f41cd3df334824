using BrinoVex;
using GalneDor;
using Xunit;

public class StartTests
{
    [Fact]
    public void EmptyAccountGivesItsPopupAndALoginOpensTheMainHall()
    {
        GameSession.Hall();

        Assert.True(GameSession.PopupOnEmptyAccount);

        Assert.Equal("10001", UserInfoModel.Instance.uid);
        Assert.True(MainHallPanelController.Instance.IsShow);
        Assert.True(MainTopPanelView.Instance.IsShow);
        Assert.True(MainMiddlePanelView.Instance.IsShow);
        Assert.True(MainBottomPanelView.Instance.IsShow);
        Assert.False(LoginRegisterPanelControler.Instance.IsShow);
    }

    // What the last command's screen shows.
    static string LastScreen(string output) => output.Substring(output.IndexOf('\n', output.LastIndexOf("\nclick ") + 1));

    [Fact]
    public void OneClickOnChangeOpensRegister()
    {
        var run = GameSession.Typed("click changeBtn\nscreen\nquit\n");
        Assert.Contains("logandregPanel/registerPanel/SetAccount/IDInput", LastScreen(run.output));
        Assert.DoesNotContain("logandregPanel/loginPanel/enterBtn", LastScreen(run.output));
    }

    [Fact]
    public void ThePcLayoutsLoginReachesTheHallWithTheLoginPanelGone()
    {
        var run = GameSession.Typed("type IDInput tester\ntype PWInput secret\nclick enterBtn\nwait 4\nscreen\nquit\n", isPhoneShow: false);
        Assert.Contains("MainHallPanel_New(Clone)/topPanel/", LastScreen(run.output));
        Assert.DoesNotContain("LoginRegisterPanel(Clone)", LastScreen(run.output));
        Assert.DoesNotContain("Exception", run.errors);
        Assert.Equal(0, run.exitCode);
    }
}
