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

    [Fact]
    public void LoversGameListOpensEachGamesView()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        XmlLoader tables = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        BaseCfg cfg = new BaseCfg();
        cfg.DancePartner = new DancePartnerCfg
        {
            PrivityTest = new PrivityTestCfg { PrivityTestUI = (int)GUIDefines.UI_ASSET_ID.ATHLETICSGAME_PRIVITY },
            HeartBeat = new HeartBeatCfg { HeartBeatUI = (int)GUIDefines.UI_ASSET_ID.ATHLETICSGAME_TOUCHHEART },
        };
        tables.ParseThriftBaseCfg(TestDataLoader.Bytes(cfg));
        SCLoversModeInitMsg init = new SCLoversModeInitMsg();
        init.GameList = new List<LoversGame> { new LoversGame { GameType = (byte)EAthleticsGameType.Privity, GameId = 1 }, new LoversGame { GameType = (byte)EAthleticsGameType.TouchHeart, GameId = 2 } };
        GameObject net = GameObject.Find("/CommonScript/ClientNetwork");
        ProcessMsg.Invoke(net.GetComponent<ClientNetwork>(), new object[] { new ThriftSCMessage(SCMessageType.SC_LOVERS_MODE_INIT_MSG, init) });
        main.DanceMode = EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL;

        main.ShowPlayingMainUI(true);
        Player.Scene.Run(20);

        // Built hidden: each shows when its Game section of the chart begins.
        Assert.NotNull(GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGamePrivityUI);
        Assert.NotNull(GlobalScriptInstanceMgr.Instance._DynamicUI.AthleticsGameTouchHeart);
        main.ShowPlayingMainUI(false);
        main.LoversModeInit = null;
        DanceScene.Clear();
    }
}
