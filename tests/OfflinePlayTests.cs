/*
 * Runs a dynamic-mode song offline with only the control player and checks what Send_DanceFinish
 * leaves behind. In the first test, the player's own mark info takes the song's totals. In the
 * second, the saved offline score grows by the configured points. Both tests build the scene
 * through AloneOffline. Each saves several static and singleton values through reflection and
 * writes them back at the end, so later tests in the same process see them unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class OfflinePlayTests
{
    // The control player alone in a dynamic song offline, as the offline flag's setter starts its robot; more of the
    // tables are set before the player is made.
    static MusicDemoMain AloneOffline(Action<XmlLoader> more)
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        // The loader that holds the tables is private, so ClientDataLoader's m_Loader field is
        // read by reflection from the global data loader.
        XmlLoader tables = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        // A default ClientCfg is parsed first, then the caller's extra tables are parsed over the
        // same loader.
        tables.ParseThriftClientCfg(TestDataLoader.Bytes(new ClientCfg()));
        more(tables);
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        // Char id 7 and the name Dancer are set the same on the control player and on the single
        // partner entry, so the player and the only dancer in the song are one and the same.
        control.ControlPlayer.CharId = 7;
        control.ControlPlayer.PlayerName = "Dancer";
        PartnerInfo self = new PartnerInfo();
        self.CharId = 7;
        self.Name = "Dancer";
        main.SetPartnersData(new List<PartnerInfo> { self });
        OfflinePlay.Offline = true;
        OfflinePlay.InitOfflinePlayerSyncMarkInfo(new List<PartnerInfo> { self });
        main.DanceMode = EDanceMode.DANCE_MODE_DYNAMIC;
        return main;
    }

    /// <summary>
    /// These private fields are reached by reflection so the tests can save them before the song
    /// and restore them after it.
    /// </summary>
    static readonly FieldInfo RobotInit = typeof(DynamicModeRobot).GetField("bInit", BindingFlags.NonPublic | BindingFlags.Static);
    static readonly FieldInfo CrossCard = typeof(CrossCardLogic).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static);
    static readonly FieldInfo AwardStars = typeof(PassModeAwardMgr).GetField("m_totalStars", BindingFlags.NonPublic | BindingFlags.Instance);

    [Fact]
    public void OfflineResultGivesTheSongsTotalsToTheControlPlayer()
    {
        // The robot's static init flag, the award manager's private star total, the pass-mode star
        // gain and played flag, and the cross-card singleton are captured before the song.
        object robotInit = RobotInit.GetValue(null);
        object awardStars = AwardStars.GetValue(PassModeAwardMgr.Instance);
        int starGain = PassModeMgr.Instance.CurrLevelStarGain;
        bool playedDance = PassModeMgr.Instance.IsPlayedDance;
        object crossCard = CrossCard.GetValue(null);

        MusicDemoMain main = AloneOffline(tables => { });
        // 5 perfects, the last streak of them 2 long, then the song ends.
        main.PerfectTotal = 5;
        main.PerfectCombo = 2;
        main.PerfectMaxCombo = 3;
        main.GreatTotal = 1;
        main.GoodTotal = 1;
        main.MissTotal = 1;

        main.Send_DanceFinish();

        DanceMarkInfo result = main.GetDancePlayerDataSelf().MarkInfo;
        Assert.Equal(5, result.PerfectCount);
        // The result carries PerfectMaxCombo (3), not the current streak PerfectCombo (2).
        Assert.Equal(3, result.MaxPerfectCombo);
        Assert.Equal(1, result.GreatCount);
        Assert.Equal(1, result.GoodCount);
        Assert.Equal(1, result.MissCount);

        // The offline sync list is emptied and the flag cleared before the saved values go back,
        // leaving the shared statics as they were found.
        OfflinePlay.InitOfflinePlayerSyncMarkInfo(new List<PartnerInfo>());
        OfflinePlay.Offline = false;
        RobotInit.SetValue(null, robotInit);
        AwardStars.SetValue(PassModeAwardMgr.Instance, awardStars);
        PassModeMgr.Instance.CurrLevelStarGain = starGain;
        PassModeMgr.Instance.IsPlayedDance = playedDance;
        CrossCard.SetValue(null, crossCard);
        DanceScene.Clear();
    }

    // A song danced offline adds the points that the offlinepoint row of its star level gives for its grade (no
    // input: grade C, the row's D score) to the points kept, which the activity menu's Active_Offline then offers.
    [Fact]
    public void AnOfflineSongKeepsTheOfflinePointsOfItsGrade()
    {
        object robotInit = RobotInit.GetValue(null);
        object awardStars = AwardStars.GetValue(PassModeAwardMgr.Instance);
        int starGain = PassModeMgr.Instance.CurrLevelStarGain;
        bool playedDance = PassModeMgr.Instance.IsPlayedDance;
        object crossCard = CrossCard.GetValue(null);
        // The offline score is persisted in config, so its current value is kept here and written
        // back at the end.
        int kept = ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE);

        MusicDemoMain main = AloneOffline(tables =>
        {
            OfflinePoint row = new OfflinePoint();
            row.NDif = 1;
            row.C_Score = 15;
            row.D_Score = 10;
            OfflinePointArray points = new OfflinePointArray();
            points.VOfflinePoint = new List<OfflinePoint> { row };
            tables.ParseThriftOfflinePoint(TestDataLoader.Bytes(points));
            BaseCfg cfg = new BaseCfg();
            cfg.OfflinePoint = new OfflinePointType();
            cfg.OfflinePoint.nMaxPointPerDay = 100;
            cfg.OfflinePoint.nPointToCardRatio = 5;
            tables.ParseThriftBaseCfg(TestDataLoader.Bytes(cfg));
        });
        // Seeding 4 makes the addition visible: the row's D_Score of 10 gives 4 + 10 = 14, whereas
        // its C_Score of 15 would have given 19.
        ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE, 4);

        main.Send_DanceFinish();

        Assert.Equal(14, ConfigDB.ReadDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE));

        ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_SAVEDATA_OFFLINE_SCORE, kept);
        OfflinePlay.InitOfflinePlayerSyncMarkInfo(new List<PartnerInfo>());
        OfflinePlay.Offline = false;
        RobotInit.SetValue(null, robotInit);
        AwardStars.SetValue(PassModeAwardMgr.Instance, awardStars);
        PassModeMgr.Instance.CurrLevelStarGain = starGain;
        PassModeMgr.Instance.IsPlayedDance = playedDance;
        CrossCard.SetValue(null, crossCard);
        DanceScene.Clear();
    }
}
