/*
 * Covers the login screen's flows: account login, registration, password reset, remembered
 * accounts, and returning to login after a server log-out or a reconnect. Most tests drive the
 * in-process session through GameSession, setting server answers with Reply and comparing Sent
 * counts before and after each action. The last two run a separate session from a typed command
 * script and inspect its printed screen dump, errors and exit code.
 */
using BrinoVex;
using GalneDor;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The login screen's jobs: login, register, password reset, and a log-out that returns to it.
public class StartTests
{
    const string Panels = "LoginRegisterPanel_phone(Clone)/logandregPanel/";
    const string Popup = "PopupWindowsPanel(Clone)/";

    /// <summary>
    /// GameObject.Find returns null for missing or inactive objects, so the null check comes first.
    /// activeInHierarchy also requires every parent to be active.
    /// </summary>
    static bool Active(string path) => GameObject.Find(path) != null && GameObject.Find(path).activeInHierarchy;

    [Fact]
    public void EmptyAccountGivesItsPopupAndALoginOpensTheMainHall()
    {
        GameSession.LoginScreen();
        GameSession.Type(GameSession.Login + "AccountLogin/IDInput", "");
        int logins = GameSession.Sent("LoginHandler");
        GameSession.Click(GameSession.Login + "enterBtn");
        Assert.True(PopupWindowsController.Instance.IsShow);
        // The empty account is refused locally: no LoginHandler request goes out.
        Assert.Equal(0, GameSession.Sent("LoginHandler") - logins);
        GameSession.Click(Popup + "MiddleBut");

        GameSession.Hall();
        // A full login through Hall ends with uid "10001" and all three hall panels showing.
        Assert.Equal("10001", UserInfoModel.Instance.uid);
        Assert.True(MainHallPanelController.Instance.IsShow);
        Assert.True(MainTopPanelView.Instance.IsShow);
        Assert.True(MainMiddlePanelView.Instance.IsShow);
        Assert.True(MainBottomPanelView.Instance.IsShow);
        Assert.False(LoginRegisterPanelControler.Instance.IsShow);
    }

    [Fact]
    public void RegisterRefusesATakenNameThenANewAccountLogsInToTheHall()
    {
        GameSession.LoginScreen();
        GameSession.Click(GameSession.Login + "changeBtn");
        const string Reg = Panels + "registerPanel/", Account = Reg + "SetAccount/", Phone = Reg + "BindingPhone/";
        Assert.True(Active(Account + "IDInput"));

        // The server knows the first name already.
        GameSession.Reply("CheckExitNameHandler", "{ \"state\": \"0\" }");
        GameSession.Type(Account + "IDInput", "player1");
        // The name check is answered asynchronously, so the test waits for the error mark.
        Assert.True(GameSession.Until(() => Active(Account + "acerrimg")));
        GameSession.Click(Popup + "MiddleBut");
        GameSession.Type(Account + "PWInput", "secret1");
        GameSession.Type(Account + "surePWInput", "secret1");
        GameSession.Click(Account + "bindingBtn");
        // With the name refused, the form must not advance to the phone step.
        Assert.False(Active(Phone + "registerBtn"));
        GameSession.Click(Popup + "MiddleBut");

        GameSession.Reply("CheckExitNameHandler", "{ \"state\": \"1\" }");
        GameSession.Type(Account + "IDInput", "newbie1");
        // The new name's "1" reply clears the error mark.
        Assert.True(GameSession.Until(() => !Active(Account + "acerrimg")));
        GameSession.Click(Account + "bindingBtn");
        GameSession.Type(Phone + "phoneInput", "13800000000");
        GameSession.Click(Phone + "obtainBtn");
        // Waits for the code button's countdown. The result is not asserted.
        GameSession.Until(() => Active(Phone + "obtainBtn/times"));
        GameSession.Type(Phone + "verifInput", "1234");
        int registers = GameSession.Sent("RegisterHandler"), logins = GameSession.Sent("LoginHandler");
        GameSession.Click(Phone + "registerBtn");
        GameSession.Wait(2f);
        // Registration is followed by its own login request, one of each.
        Assert.Equal(registers + 1, GameSession.Sent("RegisterHandler", registers + 1));
        Assert.Equal(logins + 1, GameSession.Sent("LoginHandler", logins + 1));
        Assert.True(GameSession.Until(() => !LoginRegisterPanelControler.Instance.IsShow));
        Assert.True(MainHallPanelController.Instance.IsShow);
    }

    [Fact]
    public void PasswordResetRefusesAWrongCodeThenChangesThePasswordAndReturnsToLogin()
    {
        GameSession.LoginScreen();
        const string Phone = GameSession.Login + "PhoneLogin/";
        GameSession.Type(Phone + "PhoneInput", "13800000000");
        int codes = GameSession.Sent("GetSmsCodeHandler");
        GameSession.Click(Phone + "GetAuthBtn");
        // The phone login's code button sends one SMS code request.
        Assert.Equal(codes + 1, GameSession.Sent("GetSmsCodeHandler", codes + 1));
        GameSession.Click(GameSession.Login + "AccountLogin/mimaBtn");
        const string Reset = Panels + "ForgetPWPanel/";
        GameSession.Type(Reset + "phoneInput", "13800000000");
        GameSession.Click(Reset + "obtainBtn");
        GameSession.Type(Reset + "verifInput", "1234");
        GameSession.Type(Reset + "PWInput", "secret2");
        GameSession.Type(Reset + "surePWInput", "secret2");

        // A wrong code: the server's refusal is shown and the form stays.
        GameSession.Reply("ForgetPasswordHandler", "{ \"state\": \"0\", \"msg\": \"59\" }");
        int sent = GameSession.Sent("ForgetPasswordHandler");
        GameSession.Click(Reset + "changeBtn");
        GameSession.Wait(0.5f);
        Assert.Equal(sent + 1, GameSession.Sent("ForgetPasswordHandler", sent + 1));
        Assert.True(PopupWindowsController.Instance.IsShow);
        Assert.True(Active(Reset + "changeBtn"));
        GameSession.Click(Popup + "MiddleBut");

        GameSession.Reply("ForgetPasswordHandler", "{ \"state\": \"1\" }");
        GameSession.Click(Reset + "changeBtn");
        GameSession.Wait(0.5f);
        // The second send is counted against the same starting value, so two requests in total.
        Assert.Equal(sent + 2, GameSession.Sent("ForgetPasswordHandler", sent + 2));
        Assert.True(PopupWindowsController.Instance.IsShow);
        GameSession.Click(Popup + "MiddleBut");
        // Success closes the reset form and returns to the login panel.
        Assert.False(Active(Reset + "changeBtn"));
        Assert.True(Active(GameSession.Login + "enterBtn"));

        // Back at login, the phone login asks for a code again; the reset form, opened again empty, asks for none.
        codes = GameSession.Sent("GetSmsCodeHandler");
        GameSession.Type(Phone + "PhoneInput", "13800000000");
        GameSession.Click(Phone + "GetAuthBtn");
        Assert.Equal(codes + 1, GameSession.Sent("GetSmsCodeHandler", codes + 1));
        GameSession.Click(GameSession.Login + "AccountLogin/mimaBtn");
        GameSession.Click(Reset + "obtainBtn");
        // The reopened reset form is empty, so its code button must leave the count at the one
        // request sent just before.
        Assert.Equal(codes + 1, GameSession.Sent("GetSmsCodeHandler"));
    }

    [Fact]
    public void AServerLogOutReturnsToTheLoginScreenAndOneClickLogsInAgain()
    {
        GameSession.Hall();
        // The next GetIsHaveEmailHandler poll (sent by the battle tab) brings the server's log-out.
        GameSession.Reply("GetIsHaveEmailHandler", "{ \"state\": \"0\", \"pushes\": [ { \"serviceName\": \"LoginOutHandler\", \"state\": \"9\" } ] }");
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/battleBtn");
        Assert.True(GameSession.Until(() => LoginRegisterPanelControler.Instance.IsShow));
        Assert.True(Active(GameSession.Login + "enterBtn"));
        // Later polls bring nothing.
        GameSession.Reply("GetIsHaveEmailHandler", "{ \"state\": \"0\" }");
        GameSession.Click(Popup + "MiddleBut");

        GameSession.Type(GameSession.Login + "AccountLogin/IDInput", "tester");
        GameSession.Type(GameSession.Login + "AccountLogin/PWInput", "secret");
        int logins = GameSession.Sent("LoginHandler");
        GameSession.Click(GameSession.Login + "enterBtn");
        GameSession.Wait(2f);
        Assert.Equal(logins + 1, GameSession.Sent("LoginHandler", logins + 1));
        Assert.True(GameSession.Until(() => !LoginRegisterPanelControler.Instance.IsShow));
        Assert.True(MainHallPanelController.Instance.IsShow);
    }

    [Fact]
    public void AReconnectPastTheFirstGuideStepChecksTheMailAsALoginWould()
    {
        GameSession.Hall();
        // A step after 10001 is a finished guide at login: the reconnect's reply takes it so too.
        GameSession.Reply("ReConnectHandler", "{ \"state\": \"1\", \"type\": \"ReConnectResponse\", \"body\": { \"step\": \"10005\" } }");
        int mails = GameSession.Sent("GetIsHaveEmailHandler");
        var request = new ReConnectRequest { Uid = UserInfoModel.Instance.uid };
        // The reconnect request goes out with empty strings for the last two arguments.
        MainNetController.Ins.SendMessage("ReConnectHandler", request, request.ToByteArray(), "", "");
        Assert.Equal(mails + 1, GameSession.Sent("GetIsHaveEmailHandler", mails + 1));
        GameSession.Click("MainHallPanel_New(Clone)/topPanel_phone/battleBtn");
        // The battle tab's own poll adds one more, for two in total.
        Assert.Equal(mails + 2, GameSession.Sent("GetIsHaveEmailHandler", mails + 2));
    }

    [Fact]
    public void ARememberedAccountKeepsItsNameNotItsPasswordAndLogsInAgain()
    {
        GameSession.LoginScreen();
        // Turns remembering on before logging in.
        GameSession.Click(GameSession.Login + "AccountLogin/resAccBtn");
        GameSession.Type(GameSession.Login + "AccountLogin/IDInput", "tester");
        GameSession.Type(GameSession.Login + "AccountLogin/PWInput", "secret");
        GameSession.Click(GameSession.Login + "enterBtn");
        Assert.True(GameSession.Until(() => !LoginRegisterPanelControler.Instance.IsShow));
        // The account is stored under "IDPWD" as "tester&", and no stored entry may contain the
        // password.
        Assert.Contains("tester&", PlayerPrefsX.GetStringList("IDPWD"));
        Assert.DoesNotContain(PlayerPrefsX.GetStringList("IDPWD"), account => account.Contains("secret"));

        // Back at login the account is filled in; with remembering turned off again, one click logs in.
        GameSession.LoginScreen();
        Assert.Equal("tester", LoginPanelView.Instance.idInput.text);
        // Remembering is turned off again, yet the filled-in account still logs in with one click.
        GameSession.Click(GameSession.Login + "AccountLogin/noresAccBtn");
        int logins = GameSession.Sent("LoginHandler");
        GameSession.Click(GameSession.Login + "enterBtn");
        Assert.Equal(logins + 1, GameSession.Sent("LoginHandler", logins + 1));
        Assert.True(GameSession.Until(() => !LoginRegisterPanelControler.Instance.IsShow));
        Assert.True(MainHallPanelController.Instance.IsShow);
    }

    // What the last command's screen shows.
    static string LastScreen(string output) => output.Substring(output.IndexOf('\n', output.LastIndexOf("\nclick ") + 1));

    [Fact]
    public void OneClickOnChangeOpensRegister()
    {
        // Typed runs the command script in its own session and returns its printed output, error
        // text and exit code.
        var run = GameSession.Typed("click changeBtn\nscreen\nquit\n");
        // After the click the register form's account field is listed and the login button is not.
        Assert.Contains("logandregPanel/registerPanel/SetAccount/IDInput", LastScreen(run.output));
        Assert.DoesNotContain("logandregPanel/loginPanel/enterBtn", LastScreen(run.output));
    }

    [Fact]
    public void ThePcLayoutsLoginReachesTheHallWithTheLoginPanelGone()
    {
        // isPhoneShow set to false selects the PC layout, whose paths have no "_phone" suffix, as
        // the hall's topPanel check shows.
        var run = GameSession.Typed("type IDInput tester\ntype PWInput secret\nclick enterBtn\nwait 4\nscreen\nquit\n", isPhoneShow: false);
        Assert.Contains("MainHallPanel_New(Clone)/topPanel/", LastScreen(run.output));
        Assert.DoesNotContain("LoginRegisterPanel(Clone)", LastScreen(run.output));
        // The run must log no exception and exit with code 0.
        Assert.DoesNotContain("Exception", run.errors);
        Assert.Equal(0, run.exitCode);
    }
}
