using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

// The start program run as a person runs it, in a process of its own (the game's singletons keep
// their state for the whole process): 100 frames, then the screen it prints.
public class StartTests
{
    // With the installed packages under assets/StreamingAssets (GAME_DATA_URL unset: the resource
    // check reads the version file there too), the logo screen gives way to the login screen.
    [Fact]
    public void StartReachesTheLoginScreen()
    {
        string screen = RunStart(null);

        Assert.Contains("LoginUI(Clone)", screen);
        Assert.Contains("LoginButton [button]", screen);
        Assert.DoesNotContain("LogoUI", screen);
    }

    // A resource server that has no version file, on a first install: the check fails and the
    // logo screen leaves only the way out.
    [Fact]
    public void StartStopsAtTheResourceCheckWithoutAVersionFile()
    {
        string screen = RunStart("file://" + Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));

        Assert.Contains("MsgBox1", screen);
        Assert.Contains("QuitButton [button]", screen);
        Assert.DoesNotContain("LoginUI", screen);
    }

    // An install that started once with its resource server saved that server's data version; with the
    // server then out of reach the logo offers to play offline, and that goes on to the login screen.
    [Fact]
    public void StartOffersOfflinePlayWhenTheServerIsGoneAfterAnInstallSavedItsData()
    {
        string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        try
        {
            RunStart(null, saved, "frames 100\nquit\n");
            string noServer = "file://" + Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            string logo = RunStart(noServer, saved, "frames 100\nscreen\nclick /UI Root (2D)/UICamera/Anchor/UIRootPanel/Logo/LogoUI/MsgBox/OfflineButton\nframes 100\nscreen\nquit\n");

            int offline = logo.IndexOf("OfflineButton [button]");
            Assert.True(offline > 0);
            Assert.DoesNotContain("MsgBox1", logo);
            Assert.Contains("LoginUI(Clone)", logo.Substring(offline));
        }
        finally
        {
            if (Directory.Exists(saved))
            {
                Directory.Delete(saved, true);
            }
        }
    }

    // The phone's Back key on the login screen opens the box that asks to quit, and its OK stops the program: the
    // screen after OK is never printed.
    [Fact]
    public void BackKeyAsksToQuitAndOKStopsTheProgram()
    {
        string screens = RunStart(null, "frames 100\nkey Escape\nscreen\nclick /UI Root (2D)/UICamera/Anchor/UIRootPanel/MessageBox(Clone)/Main/OKButton\nscreen\nquit\n");

        Assert.Contains("Quit the game?", screens);
        Assert.Equal(screens.IndexOf("UI Root (2D)"), screens.LastIndexOf("UI Root (2D)"));
    }

    static string RunStart(string dataUrl, string commands = "frames 100\nscreen\nquit\n")
    {
        string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        try
        {
            return RunStart(dataUrl, saved, commands);
        }
        finally
        {
            if (Directory.Exists(saved))
            {
                Directory.Delete(saved, true);
            }
        }
    }

    static string RunStart(string dataUrl, string saved, string commands)
    {
        var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet", typeof(Player.Scene).Assembly.Location);
        start.RedirectStandardInput = true;
        start.RedirectStandardOutput = true;
        start.RedirectStandardError = true;
        start.Environment["UNITY_DATA_PATH"] = Application.dataPath;
        start.Environment["UNITY_PERSISTENT_DATA_PATH"] = saved;
        start.Environment.Remove("GAME_DATA_URL");
        if (dataUrl != null)
        {
            start.Environment["GAME_DATA_URL"] = dataUrl;
        }
        using (Process player = Process.Start(start))
        {
            player.ErrorDataReceived += (sender, e) => { };
            player.BeginErrorReadLine();
            player.StandardInput.Write(commands);
            player.StandardInput.Close();
            string screen = player.StandardOutput.ReadToEnd();
            player.WaitForExit();
            return screen;
        }
    }
}
