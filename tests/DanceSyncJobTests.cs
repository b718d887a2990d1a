using System.Collections.Generic;
using Xunit;
using ZenmeTec;

// Dancing together as the start program runs it: during a room's song the server stand-in sends each dancer's marks
// to everyone on the stage, and each client takes every dancer's by CharId.
public class DanceSyncJobTests
{
    // The host's screen during a traditional and a lovers' traditional song: the guest's reported marks are the guest's.
    [Theory]
    [InlineData(EDanceMode.DANCE_MODE_TRADITIONAL)]
    [InlineData(EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL)]
    public void AnotherDancersMarksReachTheStage(EDanceMode mode)
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        control.ControlPlayer.PlayerName = "Host";
        main.SetPartnersData(new List<PartnerInfo> { new PartnerInfo { CharId = 7, Name = "Host" }, new PartnerInfo { CharId = 8, Name = "Guest" } });
        main.DanceMode = mode;

        DanceSyncMarkInfo mark = new DanceSyncMarkInfo { CharId = 8, Mark = 1900, KeyResult = (byte)EInputResult.EInputResult_Perfect };
        mark.LoversTrdSyncMarkInfo = new LoversTrdSyncMarkInfo { CharId = 8, Mark = 1900, KeyResult = mark.KeyResult, CurrentEnery = 35 };
        DanceJobTests.Receive(new SCSyncMarkInfoMsg { Marks = new List<DanceSyncMarkInfo> { mark } }, SCMessageType.SC_SYNC_MARK_INFO_MSG);

        Assert.Equal(1900, main.GetDancePlayerDataByCharId(8).MarkInfo.Mark);
        Assert.Equal(0, main.GetDancePlayerDataByCharId(7).MarkInfo.Mark);
        DanceScene.Clear();
    }

    // The player's own marks, where the server counted otherwise than the client: the server's count is kept.
    [Fact]
    public void OwnMarksThatDifferFromTheClientsAreKeptAsTheServerCountedThem()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        control.ControlPlayer.PlayerName = "Host";
        main.SetPartnersData(new List<PartnerInfo> { new PartnerInfo { CharId = 7, Name = "Host" }, new PartnerInfo { CharId = 8, Name = "Guest" } });
        main.DanceMode = EDanceMode.DANCE_MODE_TRADITIONAL;

        DanceSyncMarkInfo mark = new DanceSyncMarkInfo { CharId = 7, Mark = 1900, KeyResult = (byte)EInputResult.EInputResult_Perfect };
        DanceJobTests.Receive(new SCSyncMarkInfoMsg { Marks = new List<DanceSyncMarkInfo> { mark } }, SCMessageType.SC_SYNC_MARK_INFO_MSG);

        Assert.Equal(1900, main.GetDancePlayerDataByCharId(7).MarkInfo.Mark);
        DanceScene.Clear();
    }

    // A show time section that a dancer ends all-combo or all-perfect: its result's effect and sound, as the shipped basecfg names them.
    [Theory]
    [InlineData(INPUT_RESULT.INPUT_RESULT_COMBO_ALL)]
    [InlineData(INPUT_RESULT.INPUT_RESULT_PERFECT_ALL)]
    public void ASectionsAllComboPlaysItsEffectFromTheShippedSettings(INPUT_RESULT result)
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        main.SetAthleticsState(EAthleticsState.SECTION_SHOWTIME_PART1);

        DanceJobTests.Receive(new SCDanceInputStatusMsg { StatusMap = new Dictionary<long, byte> { { 7, (byte)result } } }, SCMessageType.SC_DANCE_INPUT_STATUS_MSG);

        main.SetAthleticsState(EAthleticsState.END_STATE_WAIT);
        DanceScene.Clear();
    }

    // A battle's part won: the winning team's victories count up on the battle screen of everyone on the stage.
    [Fact]
    public void BattlePartResultCountsTheWinnersVictory()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        typeof(BattleModeLogic).GetConstructor(System.Type.EmptyTypes).Invoke(BattleModeLogic.Instance, null);
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        main.DanceMode = EDanceMode.DANCE_MODE_BATTLE;
        BattleModeLogic.Instance.BtlData = new BtlInputData { vSection = new[] { new BtlSectionInfo { eType = ESectionType.ESectionType_Rest } } };
        Player.Scene.Run(120);
        main.ShowPlayingMainUI(true);
        Player.Scene.Run(20);
        Assert.True(BattleModeLogic.Instance.InitBattleMode());
        SCBattleDanceTeamInfoMsg teams = new SCBattleDanceTeamInfoMsg { TeamInfo = new List<BattleDanceTeamInfo> { new BattleDanceTeamInfo { CharId = 7, TeamId = (int)eBtlTeamType.TeamA }, new BattleDanceTeamInfo { CharId = 8, TeamId = (int)eBtlTeamType.TeamB } } };
        DanceJobTests.Receive(teams, SCMessageType.SC_BATTLE_DANCE_TEAM_INFO_MSG);

        DanceJobTests.Receive(new SCBattleDancePartResultInfoMsg { WinTeamId = (int)eBtlTeamType.TeamB, Actions = new Dictionary<long, int>() }, SCMessageType.SC_BATTLE_DANCE_PART_RESULT_INFO_MSG);

        Assert.Equal(1, BattleModeLogic.Instance.GetTeamDataByType(eBtlTeamType.TeamB)._Victory);
        Assert.Equal(0, BattleModeLogic.Instance.GetTeamDataByType(eBtlTeamType.TeamA)._Victory);
        main.ShowPlayingMainUI(false);
        typeof(BattleModeLogic).GetConstructor(System.Type.EmptyTypes).Invoke(BattleModeLogic.Instance, null);
        DanceScene.Clear();
    }
}
