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
}
