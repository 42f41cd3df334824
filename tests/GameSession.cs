extern alias server;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using GalneDor;
using UnityEngine;
using UnityEngine.EventSystems;

// The program as its start builds it, against the server stand-in with its shipped replies, both in this
// process. Clicks and typing go through the same stand-in members as the typed commands.
static class GameSession
{
    static bool booted;
    public const string Login = "LoginRegisterPanel_phone(Clone)/logandregPanel/loginPanel/";
    // What the first login saw when it clicked enter with the account field still empty.
    public static bool PopupOnEmptyAccount;

    public static void Boot()
    {
        if (booted) return;
        booted = true;
        new Thread(() => server::Program.Main(new string[0])) { IsBackground = true }.Start();
        Thread.Sleep(500);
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

    // How many requests of this handler the server stand-in has received so far.
    public static int Sent(string handler)
    {
        lock (server::Program.Received) return server::Program.Received.FindAll(n => n == handler).Count;
    }

    public static void Click(string path)
    {
        EventSystem.Click(GameObject.Find(path));
        Wait(0.5f);
    }

    public static void Type(string path, string text)
    {
        EventSystem.Type(GameObject.Find(path), text);
    }

    // Logged in, at the main hall, on the main server's connection.
    public static void Hall()
    {
        Boot();
        if (LoginRegisterPanelControler.Instance.IsShow)
        {
            if (MainHallPanelController.Instance == null)
            {
                Click(Login + "enterBtn");
                PopupOnEmptyAccount = PopupWindowsController.Instance != null && PopupWindowsController.Instance.IsShow;
                if (PopupOnEmptyAccount) EventSystem.Click(PopupWindowsController.Instance.FindChild("MiddleBut"));
            }
            Type(Login + "AccountLogin/IDInput", "tester");
            Type(Login + "AccountLogin/PWInput", "secret");
            Click(Login + "enterBtn");
            Wait(2f);
        }
        if (MainNetController.Ins.port != GameStaticData.configvo.Port_Core)
        {
            MainNetController.Ins.OnInit();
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
