using BrinoVex;
using GalneDor;
using Xunit;

public class StartTests
{
    [Fact]
    public void EmptyAccountGivesItsPopupAndALoginOpensTheMainHall()
    {
        GameSession.Boot();
        Assert.True(LoginRegisterPanelControler.Instance.IsShow);
        GameSession.Click(GameSession.Login + "enterBtn");
        Assert.True(PopupWindowsController.Instance.IsShow);

        GameSession.Hall();

        Assert.Equal("10001", UserInfoModel.Instance.uid);
        Assert.True(MainHallPanelController.Instance.IsShow);
        Assert.True(MainTopPanelView.Instance.IsShow);
        Assert.True(MainMiddlePanelView.Instance.IsShow);
        Assert.True(MainBottomPanelView.Instance.IsShow);
        Assert.False(LoginRegisterPanelControler.Instance.IsShow);
    }
}
