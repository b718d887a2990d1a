using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The lovers' games as the start program runs them: the server's lovers' game list comes before the song's
// prepare, whose playing screens then include each listed game's view (basecfg DancePartner names them).
public class LoversGamesJobTests
{
    static readonly MethodInfo ProcessMsg = typeof(ClientNetwork).GetMethod("ProcessMsg", BindingFlags.NonPublic | BindingFlags.Instance);

    // The scene with the lovers' game list of the start program's server received and the song's playing screens shown;
    // basecfg's HeartBeat times are the shipped ones.
    static MusicDemoMain ShowGames()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        XmlLoader tables = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        BaseCfg cfg = new BaseCfg();
        cfg.DancePartner = new DancePartnerCfg
        {
            PrivityTest = new PrivityTestCfg { PrivityTestUI = (int)GUIDefines.UI_ASSET_ID.ATHLETICSGAME_PRIVITY },
            HeartBeat = new HeartBeatCfg { HeartBeatUI = (int)GUIDefines.UI_ASSET_ID.ATHLETICSGAME_TOUCHHEART, ReadyTime = 1, StartTime = 5, MiddleTime = 1, FinishTime = 2 },
        };
        tables.ParseThriftBaseCfg(TestDataLoader.Bytes(cfg));
        SCLoversModeInitMsg init = new SCLoversModeInitMsg();
        init.GameList = new List<LoversGame> { new LoversGame { GameType = (byte)EAthleticsGameType.Privity, GameId = 1 }, new LoversGame { GameType = (byte)EAthleticsGameType.TouchHeart, GameId = 2 } };
        Receive(new ThriftSCMessage(SCMessageType.SC_LOVERS_MODE_INIT_MSG, init));
        main.DanceMode = EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL;

        main.ShowPlayingMainUI(true);
        Player.Scene.Run(20);
        return main;
    }

    static void Receive(ThriftSCMessage msg)
    {
        ProcessMsg.Invoke(GameObject.Find("/CommonScript/ClientNetwork").GetComponent<ClientNetwork>(), new object[] { msg });
    }

    static void Close(MusicDemoMain main)
    {
        main.ShowPlayingMainUI(false);
        main.LoversModeInit = null;
        DanceScene.Clear();
    }

    [Fact]
    public void LoversGameListOpensEachGamesView()
    {
        MusicDemoMain main = ShowGames();

        // Built hidden: each shows when its Game section of the chart begins.
        Assert.NotNull(GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI);
        Assert.NotNull(GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart);
        Close(main);
    }

    // The server's touch-heart judgement shows only once the client's wait (HeartBeat MiddleTime) after the touching
    // is over: the start program's server sends it then.
    [Fact]
    public void TouchHeartJudgementShowsInTheResultTime()
    {
        MusicDemoMain main = ShowGames();
        main.LoversIndexGameIndex = 1;
        GUIAthleticsGameTouchHeart heart = GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart;
        heart.StartProcess(0f, true);
        SCLoversGameMsg judged = new SCLoversGameMsg { GameIndex = 1, TouchHeartGameResp = new LoversTouchHeartGameResp { Result = (byte)EInputResult.EInputResult_Great, Mark = 600 } };
        const string stat = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/AthleticsGameTouchHeart(Clone)/Main/Stat";
        foreach (float t in new[] { 0.6f, 1.2f, 6.3f })
        {
            heart.UpdateGame(t);
        }
        Assert.Equal(GUIAthleticsGameTouchHeart.ETouchHeartState.Wait, heart.State);
        Receive(new ThriftSCMessage(SCMessageType.SC_LOVERS_GAME_MSG, judged));
        Assert.Null(GameObject.Find(stat));

        heart.UpdateGame(7.4f);
        Receive(new ThriftSCMessage(SCMessageType.SC_LOVERS_GAME_MSG, judged));
        Transform shown = GameObject.Find(stat).transform;
        Assert.Equal("600", shown.Find("Score").GetComponent<UILabel>().text);
        Assert.Equal("Great", shown.Find("Stat").GetComponent<UISprite>().spriteName);
        Close(main);
    }
}
