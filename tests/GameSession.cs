extern alias server;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using BrinoVex;
using GalneDor;
using Google.Protobuf;
using Lorlania;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit.Sdk;

[assembly: GameSession.OwnStart]

// The program as its start builds it, against the server stand-in with its shipped replies, both in this
// process. Clicks and typing go through the same stand-in members as the typed commands.
static class GameSession
{
    static bool booted, started;
    static readonly string Replies = Path.Combine(AppContext.BaseDirectory, "replies");
    public const string Login = "LoginRegisterPanel_phone(Clone)/logandregPanel/loginPanel/";

    public static void Boot()
    {
        if (booted) return;
        booted = true;
        new Thread(() => server::Program.Main(new string[0])) { IsBackground = true }.Start();
        // The server stand-in listens once it has read its replies.
        for (int i = 0; i < 100; i++)
        {
            try { new TcpClient("127.0.0.1", int.Parse(GameStaticData.configvo.Port_Core)).Dispose(); break; }
            catch (SocketException) { Thread.Sleep(100); }
        }
        Program.Boot();
        Wait(0.2f);
    }

    // Frames at the speed of real time, so that replies from the socket threads arrive.
    public static void Wait(float seconds)
    {
        for (int i = 0; i < seconds * 30; i++)
        {
            PlayerLoop.RunFrames(1);
            Thread.Sleep(33);
        }
    }

    // What a reply brings is waited for (up to ten seconds), as a player waits for it to show; whether it came.
    public static bool Until(Func<bool> done)
    {
        for (int i = 0; i < 100 && !done(); i++) Wait(0.1f);
        return done();
    }

    // How many requests of this handler the server stand-in has received so far; given a count, once they
    // reach it (waited for as a reply is).
    public static int Sent(string handler, int count = 0)
    {
        Func<int> sent = () => { lock (server::Program.Received) return server::Program.Received.FindAll(n => n == handler).Count; };
        Until(() => sent() >= count);
        return sent();
    }

    // An object that a reply brings is waited for.
    public static void Click(string path)
    {
        Until(() => GameObject.Find(path) != null);
        EventSystem.Click(GameObject.Find(path));
        Wait(0.5f);
    }

    // A text that a reply brings is waited for too.
    public static string Text(string path)
    {
        Until(() => EventSystem.TextOf(GameObject.Find(path)) != null);
        return EventSystem.TextOf(GameObject.Find(path));
    }

    public static void Type(string path, string text)
    {
        EventSystem.Type(GameObject.Find(path), text);
    }

    // This test's answer to a handler, in place of the shipped one (or of none) until the test ends.
    public static void Reply(string handler, string json)
    {
        File.WriteAllText(Path.Combine(Replies, handler + ".json"), json);
    }

    // Each test starts on its own: the replies folder is put back as the test found it, and the test's first
    // Hall() or LoginScreen() logs out a login that an earlier test left.
    [AttributeUsage(AttributeTargets.Assembly)]
    public class OwnStartAttribute : BeforeAfterTestAttribute
    {
        Dictionary<string, byte[]> replies;

        public override void Before(MethodInfo test)
        {
            started = false;
            replies = new Dictionary<string, byte[]>();
            foreach (string file in Directory.GetFiles(Replies)) replies[file] = File.ReadAllBytes(file);
        }

        public override void After(MethodInfo test)
        {
            foreach (string file in Directory.GetFiles(Replies)) if (!replies.ContainsKey(file)) File.Delete(file);
            foreach (var kv in replies) if (!File.Exists(kv.Key) || !File.ReadAllBytes(kv.Key).SequenceEqual(kv.Value)) File.WriteAllBytes(kv.Key, kv.Value);
        }
    }

    // At the login screen, logged out, on the main server's connection. A login is ended by the program's own
    // log-out: the server answers the LoginOut that the program sends on quitting with a LoginOutHandler, whose
    // handler runs ProjectMain.Go (a new connection, the login screen) and shows a popup, closed here.
    public static void LoginScreen()
    {
        Boot();
        if (MainNetController.Ins.port != GameStaticData.configvo.Port_Core)
        {
            MainNetController.Ins.OnInit();
        }
        if (LoginRegisterPanelControler.Instance.IsShow)
        {
            // Back from a register or password-reset view, as their back buttons go.
            if (!LoginRegisterPanelControler.Instance.loginView.IsShow) LoginRegisterPanelControler.Instance.OpenData(2);
            return;
        }
        Reply("LoginOutHandler", "{ \"state\": \"1\" }");
        var request = new LoginOut { UserName = UserInfoModel.Instance.userName };
        MainNetController.Ins.SendMessage("LoginOutHandler", request, request.ToByteArray(), "", "");
        Until(() => LoginRegisterPanelControler.Instance.IsShow);
        File.Delete(Path.Combine(Replies, "LoginOutHandler.json"));
        EventSystem.Click(PublicMethodUtils.Instance.popupController.FindChild("MiddleBut"));
    }

    // Logged in, at the main hall, on the main server's connection; the first call of a test logs in afresh.
    public static void Hall()
    {
        if (!started) LoginScreen();
        started = true;
        if (LoginRegisterPanelControler.Instance.IsShow)
        {
            Type(Login + "AccountLogin/IDInput", "tester");
            Type(Login + "AccountLogin/PWInput", "secret");
            Click(Login + "enterBtn");
            Until(() => !LoginRegisterPanelControler.Instance.IsShow);
        }
        // Replies still on their way from the test before are handled before this one starts.
        Wait(1f);
    }

    // The program in a process of its own, from its start, with typed commands, against this process's
    // server stand-in; it runs on a copy of the data files, with GameConfig.json's isPhoneShow as given.
    public static (string output, string errors, int exitCode) Typed(string commands, bool isPhoneShow = true)
    {
        Boot();
        string shipped = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        string assets = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
        foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(assets, Path.GetRelativePath(shipped, file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        string config = Path.Combine(assets, "GameConfig", "GameConfig.json");
        File.WriteAllText(config, File.ReadAllText(config).Replace("\"isPhoneShow\": true", "\"isPhoneShow\": " + (isPhoneShow ? "true" : "false")));
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Game.dll"))
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
        };
        start.Environment["GAME_STREAMING_ASSETS_PATH"] = assets;
        start.Environment["GAME_PERSISTENT_DATA_PATH"] = assets;
        using (Process game = Process.Start(start))
        {
            var errors = game.StandardError.ReadToEndAsync();
            game.StandardInput.Write(commands);
            game.StandardInput.Close();
            string output = game.StandardOutput.ReadToEnd();
            game.WaitForExit();
            Directory.Delete(assets, true);
            return (output, errors.Result, game.ExitCode);
        }
    }
}
