/*
 * Runs the game server and the player as two separate `dotnet` processes and checks the lobby the
 * player reaches. The server gets two free ports and the notice text through its environment, and
 * the test waits for its first output line before starting the player. The player is pointed at
 * the server's gateway and given a fresh save folder. A script is then written to the player's
 * standard input, and the screen dumps it prints to standard output are searched: first for the
 * sign-in panel with the lobby after it, then for the notice label. The server is killed and the
 * save folder deleted whatever the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// The lobby's announcements: the game server's notice scrolls on the public layer's top line. The start program
// and the game server stand-in run as a person runs them, each in a process of its own (as StartTests runs the start).
public class LobbyNoticeJobTests
{
    /// <summary>
    /// Shared prefix of the server-selection panel; the script appends the first server entry and
    /// the login button to it.
    /// </summary>
    const string Login = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/LoginUI(Clone)/Main/SelectServer/";
    const string Create = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/CreatePlayer(Clone)/InputName/";
    const string Close = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/ActiveMenu(Clone)/CloseButton";

    [Fact]
    public void ServersNoticeScrollsOverTheLobby()
    {
        // The server's own port and its gateway port; the player is told both, the gateway as a
        // URL.
        int port = FreePort();
        int gatewayPort = FreePort();
        // A GUID-named folder under the temp path becomes the player's persistent data path, so
        // the account starts with nothing saved; it is deleted in the finally block if the player
        // created it.
        string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        ProcessStartInfo serverStart = Start(typeof(GameServer.Server).Assembly.Location);
        serverStart.Environment["GAME_SERVER_PORT"] = port.ToString();
        serverStart.Environment["GAME_GATEWAY_PORT"] = gatewayPort.ToString();
        serverStart.Environment["GAME_NOTICE"] = "Doors open at nine";
        using (Process server = Process.Start(serverStart))
        {
            try
            {
                // Blocks until the server prints its first line, which is taken as the sign that
                // it is listening before the player connects.
                server.StandardOutput.ReadLine();
                ProcessStartInfo playerStart = Start(typeof(Player.Scene).Assembly.Location);
                // The player reads the same data folder as the test's own Unity setup.
                playerStart.Environment["UNITY_DATA_PATH"] = Application.dataPath;
                playerStart.Environment["UNITY_PERSISTENT_DATA_PATH"] = saved;
                playerStart.Environment["GAME_GATEWAY_URL"] = "http://127.0.0.1:" + gatewayPort;
                playerStart.Environment["GAME_SERVER_PORT"] = port.ToString();
                playerStart.Environment["GAME_ACCOUNT"] = "lobbynotice";
                // Keeps a `GAME_DATA_URL` inherited from the test's environment from reaching the
                // player.
                playerStart.Environment.Remove("GAME_DATA_URL");
                string screen;
                using (Process player = Process.Start(playerStart))
                {
                    // Standard error is redirected, so it is read asynchronously into an empty
                    // handler; an unread, full error pipe could stall the player while the test
                    // waits on its output.
                    player.ErrorDataReceived += (sender, e) => { };
                    player.BeginErrorReadLine();
                    player.StandardInput.Write("frames 250\nclick " + Login + "Panel/Grid/ServerBase(Clone)0000/ServerName0\nclick " + Login + "LoginButton\nframes 100\n" +
                        "type " + Create + "InputName Dora\nclick " + Create + "StartButton\nframes 200\n" +
                        // the day's sign-in comes up over the lobby at the first login (the server has no activity notice), closed
                        "screen\nclick " + Close + "\nframes 60\nscreen\nquit\n");
                    // Closing input ends the script, and `ReadToEnd` then returns only once the
                    // player closes its output, which it does on quit or exit.
                    player.StandardInput.Close();
                    screen = player.StandardOutput.ReadToEnd();
                    player.WaitForExit();
                }

                // Ordinal search; the lobby check looks only at text from the first sign-in match
                // onward, so `GameMain` must follow the panel in the dumps.
                int signIn = screen.IndexOf("ActiveSignIn(Clone)", StringComparison.Ordinal);
                Assert.True(signIn >= 0);
                Assert.Contains("GameMain(Clone)", screen.Substring(signIn));
                // The notice label must appear somewhere after the first `GameNotice` in the
                // output.
                int notice = screen.IndexOf("GameNotice", StringComparison.Ordinal);
                Assert.True(notice >= 0);
                Assert.Contains("Label \"Doors open at nine\"", screen.Substring(notice));
            }
            finally
            {
                // Killing here stops the server from outliving a failed assertion.
                server.Kill();
                if (Directory.Exists(saved))
                {
                    Directory.Delete(saved, true);
                }
            }
        }
    }

    /// <summary>
    /// Uses `DOTNET_HOST_PATH` when set, else `dotnet` from the path, with the assembly as its
    /// argument; all three streams are redirected, so callers must read or close each one.
    /// </summary>
    static ProcessStartInfo Start(string assembly)
    {
        ProcessStartInfo start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet", assembly);
        start.RedirectStandardInput = true;
        start.RedirectStandardOutput = true;
        start.RedirectStandardError = true;
        return start;
    }

    // A free port below 32768: the client takes the gateway's port as a short.
    static int FreePort()
    {
        // Starts at a random port from 20000 to 29999 and counts up; the first port that binds on
        // loopback is released and returned.
        for (int port = new System.Random().Next(20000, 30000); ; port++)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
                listener.Stop();
                return port;
            }
            catch (SocketException)
            {
            }
        }
    }
}
