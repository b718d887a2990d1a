using UnityEngine;
using Xunit;

public class StartTests
{
    const string LogoUI = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/Logo/LogoUI";

    // The first scene as the start program builds it: the logo screen comes up and the resource
    // check runs; with no resource server set (GAME_DATA_URL) and nothing installed before, the check
    // fails and the logo screen leaves only the way out.
    [Fact]
    public void FirstSceneShowsTheLogoScreenAndStopsAtTheResourceCheck()
    {
        EngineLoop.Reset();
        Player.Scene.Build();
        Player.Scene.Run(60);

        Assert.NotNull(GameObject.Find(LogoUI + "/ProgressBar"));
        Assert.NotNull(GameObject.Find(LogoUI + "/MsgBox1/QuitButton"));
        Assert.Null(GameObject.Find(LogoUI + "/MsgBox"));
        EngineLoop.Reset();
    }
}
