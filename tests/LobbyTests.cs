using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using BrinoVex;
using GalneDor;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The lobby jobs from the main hall. Replies a job needs beyond the shipped ones are written into the
// server stand-in's replies folder for the test and removed after it.
public class LobbyTests : IDisposable
{
    /// <summary>
    /// Path prefix of the hall's top bar; the tab buttons, the title and the gold icon are all
    /// found under it.
    /// </summary>
    const string Top = "MainHallPanel_New(Clone)/topPanel_phone/";
    /// <summary>
    /// Full paths of the reply files this test wrote, so that Dispose removes only those and leaves
    /// the shipped files alone.
    /// </summary>
    readonly List<string> replies = new List<string>();

    void Reply(string handler, object reply)
    {
        // Same folder and naming as GameSession.Reply: one file per handler, so a second write for
        // a handler replaces the first.
        string file = Path.Combine(AppContext.BaseDirectory, "replies", handler + ".json");
        // Default serializer options keep anonymous-object property names exactly as declared, so
        // the keys below are spelled as they must arrive.
        File.WriteAllText(file, JsonSerializer.Serialize(reply));
        // Recorded only after a successful write, so a failed write leaves nothing for Dispose to
        // delete.
        replies.Add(file);
    }

    // The next GetIsHaveEmailHandler poll (sent by the battle tab) is answered with these pushes.
    void Push(string handler, string type, object body)
    {
        // Type and body take their key names from the parameters. For example,
        // Push("BroadCastHandler", "BroadCast", x) writes { state: "0", pushes: [{ serviceName:
        // "BroadCastHandler", state: "1", type: "BroadCast", body: x }] }.
        Reply("GetIsHaveEmailHandler", new { state = "0", pushes = new[] { new { serviceName = handler, state = "1", type, body } } });
    }

    // The replies the test wrote are gone: the next request gets the shipped answer again.
    public void Dispose()
    {
        // File.Delete does not throw for a file that is already gone. This matters when a handler
        // was written twice and the list holds its path twice.
        foreach (string file in replies) File.Delete(file);
        // Clearing lets a mid-test call free the used replies without xUnit's final call deleting
        // them again.
        replies.Clear();
    }

    /// <summary>
    /// A property rather than a field, so each assert reads the title as it stands after the latest
    /// click.
    /// </summary>
    static string Title => EventSystem.TextOf(GameObject.Find(Top + "titleName"));

    [Fact]
    public void TabsSwitchTheTitleAndTheMiddlePanelMode()
    {
        GameSession.Hall();
        GameSession.Click(Top + "collBtn");
        // An extra second after Click's own half-second wait, so that the tab switch has run its
        // frames before the title is read.
        GameSession.Wait(1f);
        Assert.Equal("收藏", Title);
        // ChooseIndex follows the tab: 2 after this click, 1 after the battle tab below.
        Assert.Equal(2, MainMiddlePanelView.Instance.ChooseIndex);
        GameSession.Click(Top + "battleBtn");
        GameSession.Wait(1f);
        Assert.Equal("对战", Title);
        Assert.Equal(1, MainMiddlePanelView.Instance.ChooseIndex);
    }

    [Fact]
    public void ASettingChangeIsSentAndKept()
    {
        GameSession.Hall();
        // The server answers a kept setting with the settings it now holds.
        Reply("SystemSettingHandler", new { state = "1", type = "SystemSettingRes", body = new { mainValume = "1.00", effectValume = "1.00", backValume = "1.00", pictureQuality = "4", allowAdd = "0", allowView = "0", shows = "0" } });
        GameSession.Click(Top + "setBtn");
        Assert.Equal("设置界面", Title);
        const string set = "SetInterfacePanel_phone(Clone)/bg/", pic = set + "scroll/Mask/parent/showBg/pictureBg/";
        // The label is read straight after Click's half-second wait, without Until, so the step
        // must show at once.
        GameSession.Click(pic + "leftBtn");
        Assert.Equal("极高", EventSystem.TextOf(GameObject.Find(pic + "sizeTxt")));
        GameSession.Click(set + "keepBtn");
        // The popup is already built, so it is clicked directly without waiting for a path.
        EventSystem.Click(PublicMethodUtils.Instance.popupController.FindChild("ReightBut"));
        GameSession.Wait(1f);
        // The model takes pictureQuality from the server's answer written above, "4", and not from
        // the panel.
        Assert.Equal("4", UserInfoModel.Instance.systemSetRes.PictureQuality);
        Assert.Null(GameObject.Find(set + "keepBtn"));
    }

    [Fact]
    public void AccountCompletionSendsTheLoginNameOnceAndKeepsTheServersName()
    {
        GameSession.Hall();
        Reply("UpdateLoginNameHandler", new { state = "1", type = "UpdateLoginName", body = new { loginName = "tester1" } });
        GameSession.Click(Top + "setBtn");
        GameSession.Click("SetInterfacePanel_phone(Clone)/bg/scroll/Mask/parent/accountItems/accountadd");
        const string add = "SetInterfacePanel_phone(Clone)/accountManager/accountAdd/";
        GameSession.Type(add + "IDInput", "tester1");
        GameSession.Type(add + "PWInput", "secret1");
        GameSession.Type(add + "surePWInput", "secret1");
        // Counted before the bind, so the assert below checks that exactly one request went out
        // for the click, whatever earlier tests sent.
        int sent = GameSession.Sent("UpdateLoginNameHandler");
        GameSession.Click(add + "bindingBtn");
        GameSession.Wait(1f);
        Assert.Equal(1, GameSession.Sent("UpdateLoginNameHandler") - sent);
        Assert.Equal("tester1", UserInfoModel.Instance.loginName);
        // The popup is closed through GameSession.Click, which waits for it to appear.
        GameSession.Click("PopupWindowsPanel(Clone)/MiddleBut");
        Assert.False(SettingPanelController.Instance.setAccount.IsShow);
        GameSession.Click(Top + "backBtn");
        Assert.Null(GameObject.Find("SetInterfacePanel_phone(Clone)/bg/keepBtn"));
    }

    [Fact]
    public void GoldIconOpensWithdrawalAndItsBillList()
    {
        GameSession.Hall();
        GameSession.Click(Top + "GoldNumTxt/GoldIconImg");
        GameSession.Wait(1f);
        Assert.True(Withdrawal.Instance.IsShow);
        Assert.Equal("1", EventSystem.TextOf(GameObject.Find("Withdrawal(Clone)/BarMain/Right/Money")));
        GameSession.Click("Withdrawal(Clone)/BarMain/Right/More");
        GameSession.Wait(1f);
        Assert.True(BillPanel.Instance.IsShow);
        GameSession.Click("BillPanel(Clone)/BarMain/Close");
        // The bill list is closed first by its own button; the backdrop then closes the
        // withdrawal. Both are asserted shut.
        GameSession.Click("Withdrawal(Clone)/BlackBase");
        GameSession.Wait(1f);
        Assert.False(BillPanel.Instance.IsShow);
        Assert.False(Withdrawal.Instance.IsShow);
    }

    [Fact]
    public void AnAnnouncementFromTheServerScrollsOverTheHall()
    {
        GameSession.Hall();
        // Milliseconds since the Unix epoch plus 3000, so the end time lies three seconds ahead
        // and is still current when the poll brings the announcement a second later.
        long end = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds + 3000;
        Push("BroadCastHandler", "BroadCast", new { type = 0, list = new[] { new { id = 7, messageText = "维护通知", endTime = end } } });
        GameSession.Click(Top + "battleBtn");
        GameSession.Wait(1f);
        // The marquee belongs to the login panel's controller, not to the hall.
        InformView marquee = LoginRegisterPanelControler.Instance.InformController.view_main;
        Assert.Equal("维护通知", EventSystem.TextOf(marquee.FindChild("Mask/Text")));
    }

    [Fact]
    public void DailySignInOffersTheNextDayAndItsClaimClosesThePanel()
    {
        GameSession.Hall();
        // A player who never signed: the mail's items are empty, and the panel offers the first day.
        Reply("GetIsHaveEmailHandler", new { state = "1", type = "GetIsHaveEmailResponse", body = new { type = 2, jsonstr = JsonSerializer.Serialize(new { emailid = "5", items = "" }) } });
        GameSession.Click(Top + "battleBtn");
        GameSession.Wait(1f);
        // There are seven day slots. With empty items, the first slot is not marked signed.
        Assert.Equal(7, LoginRegisterPanelControler.SignPanel.transform.Find("grid").childCount);
        Assert.False(LoginRegisterPanelControler.SignPanel.transform.Find("grid").GetChild(0).Find("signed").gameObject.activeSelf);
        // Items is a JSON string inside jsonstr, which is itself a JSON string, so it is
        // serialized twice.
        string items = JsonSerializer.Serialize(new { sigdate = "", type2 = 2 });
        Reply("GetIsHaveEmailHandler", new { state = "1", type = "GetIsHaveEmailResponse", body = new { type = 2, jsonstr = JsonSerializer.Serialize(new { emailid = "5", items }) } });
        GameSession.Click(Top + "battleBtn");
        GameSession.Wait(1f);
        // Cleared now, so polls after this one get the shipped reply and not this sign-in mail
        // again.
        Dispose();
        Transform grid = LoginRegisterPanelControler.SignPanel.transform.Find("grid");
        Assert.Equal(7, grid.childCount);
        // Index 2 is the third day. With type2 = 2, index 1 shows as signed and index 2 is the one
        // offered, with the label "10".
        Transform day3 = grid.GetChild(2);
        Assert.Equal("10", EventSystem.TextOf(day3.Find("sign/Image/num").gameObject));
        Assert.False(day3.Find("signed").gameObject.activeSelf);
        Assert.True(grid.GetChild(1).Find("signed").gameObject.activeSelf);
        EventSystem.Click(day3.Find("sign").gameObject);
        // Until returns whether the panel was destroyed within its ten seconds.
        Assert.True(GameSession.Until(() => LoginRegisterPanelControler.SignPanel == null));
    }

    [Fact]
    public void AServerPushedRewardShowsTheAchievementThenItsItems()
    {
        GameSession.Hall();
        Push("SendRewardNotifyHandler", "SendRewardNotifyRes", new { ids = new[] { 1 } });
        GameSession.Click(Top + "battleBtn");
        GameSession.Wait(1f);
        var reward = RewardReceivePanelControler.Instance;
        Assert.True(reward.IsShow);
        // The expected name depends on the language the client loaded.
        Assert.Equal(GameStaticData.language == LanguageENUM.EN ? "First battle" : "初战", reward.achieveName.text);
        // The sure button moves from the achievement to its items, and the next button then closes
        // the panel.
        EventSystem.Click(reward.sureBtn.gameObject);
        GameSession.Wait(1f);
        Assert.Equal("10 CP", reward.itemname.text);
        EventSystem.Click(reward.nextbtn.gameObject);
        GameSession.Wait(1f);
        Assert.False(reward.IsShow);
    }

    [Fact]
    public void ATaskMailShowsItsTaskAndItsClaimClosesThePanel()
    {
        GameSession.Hall();
        // Task id 1 fills the panel with that task's title, its description and its progress,
        // "0/1".
        string items = JsonSerializer.Serialize(new { taskid = 1 });
        Reply("GetIsHaveEmailHandler", new { state = "1", type = "GetIsHaveEmailResponse", body = new { type = 4, jsonstr = JsonSerializer.Serialize(new { emailid = "9", items }) } });
        GameSession.Click(Top + "battleBtn");
        GameSession.Wait(1f);
        Dispose();
        const string Mail = "TaskPanel(Clone)/";
        Assert.Equal("初战", EventSystem.TextOf(GameObject.Find(Mail + "jiesuan/tran_text_title")));
        Assert.Contains(EventSystem.TextOf(GameObject.Find(Mail + "jiesuan/tran_text_info")), new[] { "完成一场对战", "Finish a battle" });
        Assert.Equal("0/1", EventSystem.TextOf(GameObject.Find(Mail + "jiesuan/tran_text_num")));
        // Counted before the claim, so the assert below checks that one claim request went out.
        int claims = GameSession.Sent("GetEmailHandler");
        GameSession.Click(Mail + "nextbtn");
        GameSession.Wait(1f);
        Assert.Equal(claims + 1, GameSession.Sent("GetEmailHandler"));
        Assert.Null(LoginRegisterPanelControler.TaskPanel);
        // A task mail without items shows the panel too, with no task (not the one before), and is claimed.
        Reply("GetIsHaveEmailHandler", new { state = "1", type = "GetIsHaveEmailResponse", body = new { type = 4, jsonstr = JsonSerializer.Serialize(new { emailid = "10" }) } });
        GameSession.Click(Top + "battleBtn");
        GameSession.Wait(1f);
        Dispose();
        // An empty title shows that the previous mail's task was not kept.
        Assert.Equal("", EventSystem.TextOf(GameObject.Find(Mail + "jiesuan/tran_text_title")));
        GameSession.Click(Mail + "nextbtn");
        GameSession.Wait(1f);
        Assert.Equal(claims + 2, GameSession.Sent("GetEmailHandler"));
        Assert.Null(LoginRegisterPanelControler.TaskPanel);
    }

    // A goods mail shows its item; one with an empty item, or with none, shows the panel too: each is claimed.
    [Fact]
    public void AGoodsMailShowsItsItemAndItsClaimClosesThePanel()
    {
        GameSession.Hall();
        int claims = GameSession.Sent("GetEmailHandler");
        // Three cases: "1001:2" shows a count of "2", while empty items and missing items both
        // show "0".
        foreach (var (mail, num) in new (object, string)[] { (new { emailid = "11", items = "1001:2" }, "2"), (new { emailid = "12", items = "" }, "0"), (new { emailid = "13" }, "0") })
        {
            Reply("GetIsHaveEmailHandler", new { state = "1", type = "GetIsHaveEmailResponse", body = new { type = 5, jsonstr = JsonSerializer.Serialize(mail) } });
            GameSession.Click(Top + "battleBtn");
            GameSession.Wait(1f);
            Dispose();
            Assert.Equal(num, EventSystem.TextOf(GameObject.Find("GetNewGoodsPanel(Clone)/item/ItemObject/NewSprite/num")));
            GameSession.Click("GetNewGoodsPanel(Clone)/nextbtn");
            GameSession.Wait(1f);
            // Pre-increment, because each pass claims exactly one mail.
            Assert.Equal(++claims, GameSession.Sent("GetEmailHandler"));
            Assert.Null(LoginRegisterPanelControler.GetNewGoodsPanel);
        }
    }

    // A first visit shows its function's guide page once (recorded as seen on the server); the task guide's end polls the mail.
    [Fact]
    public void AFirstVisitShowsItsGuideOnceAndTheTaskGuidesEndPollsTheMail()
    {
        GameSession.Hall();
        // Head opens the profile from the bottom bar; Page is the guide's first kind of page.
        const string Head = "MainHallPanel_New(Clone)/bottomPanel_phone/HandRollImg/HandImg", Page = "FunctionGuidePanel(Clone)/funcBg/funcone/";
        int seen = GameSession.Sent("UserCompleteGuideHandler");
        // The profile's guide, given a page of each other kind after its own, each of two rounds (read as they open): a click turns one round.
        GameStaticData.db.BeginTransaction();
        // The profile's guide gets rows 7, 8, 10 and 12: its own page followed by three others.
        GameStaticData.db.Execute("UPDATE function_item SET idlist = '7|8|10|12' WHERE id = 7");
        // The CASE gives 8 type 2, 10 type 3 and 12 type 4, matching the loop's page order. With
        // round 2, the '|'-split titles give two rounds, One then Two.
        GameStaticData.db.Execute("UPDATE guide_item SET type = CASE id WHEN 8 THEN 2 WHEN 10 THEN 3 ELSE 4 END, round = 2, picture1 = '0|0', video = '0|0', title = 'One|Two', text = 'First.|Second.' WHERE id IN (8, 10, 12)");
        GameSession.Click(Head);
        GameSession.Sent("UserCompleteGuideHandler", seen + 1);
        // "Profile" comes from row 7, which the updates leave untouched.
        Assert.Equal("Profile", GameSession.Text(Page + "title"));
        GameSession.Click(Page + "closeBtn");
        foreach (string kind in new[] { "functwe", "functhree", "funcfour" })
        {
            string page = "FunctionGuidePanel(Clone)/funcBg/" + kind + "/";
            Assert.Equal("One", GameSession.Text(page + "title"));
            GameSession.Click(page + "closeBtn");
            GameSession.Wait(1f);
            Assert.Equal("Two", GameSession.Text(page + "title"));
            GameSession.Click(page + "closeBtn");
        }
        // Rolled back once the pages have been read, so later tests see the shipped rows.
        GameStaticData.db.Rollback();
        GameSession.Wait(1f);
        Assert.False(MainHallPanelController.Instance.guideController.IsShow);
        GameSession.Click(Top + "backBtn");
        GameSession.Wait(1.5f);
        // Second visit: the profile opens, but its guide does not show again.
        GameSession.Click(Head);
        GameSession.Until(() => MainHallPanelController.Instance.userInfoController_Phone.IsShow);
        GameSession.Wait(1.5f);
        Assert.False(MainHallPanelController.Instance.guideController.IsShow);
        GameSession.Click(Top + "backBtn");
        GameSession.Wait(1.5f);

        GameSession.Click("MainHallPanel_New(Clone)/bottomPanel_phone/otherBtn");
        seen = GameSession.Sent("UserCompleteGuideHandler");
        // The task guide, given a second page (read as it opens), on the guide page shown again: a click turns one page.
        GameStaticData.db.BeginTransaction();
        // The SQL || appends a second page's text to row 17's own text.
        GameStaticData.db.Execute("UPDATE guide_item SET picture1 = '0|0', picture2 = '0|0', round = 2, title = 'Tasks|Rewards', text = text || '|Claim them here.' WHERE id = 17");
        GameSession.Click("NewTaskInventoryPanel_phone(Clone)/panelbg/rightpart/backBtn");
        GameSession.Sent("UserCompleteGuideHandler", seen + 1);
        // Rolled back after the completion request arrives; by then the pages have already read
        // the edited row.
        GameStaticData.db.Rollback();
        Assert.Equal("Tasks", GameSession.Text(Page + "title"));
        int polls = GameSession.Sent("GetIsHaveEmailHandler");
        GameSession.Click(Page + "closeBtn");
        GameSession.Wait(1f);
        Assert.Equal("Rewards", GameSession.Text(Page + "title"));
        GameSession.Click(Page + "closeBtn");
        // Sent with a count first waits for the poll to arrive; the equality then rules out more
        // than one.
        Assert.Equal(polls + 1, GameSession.Sent("GetIsHaveEmailHandler", polls + 1));
    }
}
