/*
 * Runs battle mode in one test, from song data through the team message to the start of a section,
 * all on the shared dance scene. The BattleModeLogic singleton is reset at the start and at the
 * end so that its teams and data do not reach other tests.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The battle mode as the start program runs it from a room: a song with the traditional levels has battle data,
// the server's teams reach the battle logic, and the battle chart's sections run the dance's state.
public class BattleJobTests
{
    /// <summary>
    /// The private dispatch method, cached once so messages can be pushed through it as if read
    /// from the socket.
    /// </summary>
    static readonly MethodInfo ProcessMsg = typeof(ClientNetwork).GetMethod("ProcessMsg", BindingFlags.NonPublic | BindingFlags.Instance);

    [Fact]
    public void BattleSongHasDataTeamsArriveAndItsSectionsRun()
    {
        MusicDemoMain main = DanceScene.Build(new ScoreOption());
        // Invoking the constructor on the existing instance runs the constructor again on that
        // instance, so its fields reset while every holder of Instance keeps the same object.
        typeof(BattleModeLogic).GetConstructor(Type.EmptyTypes).Invoke(BattleModeLogic.Instance, null);
        XmlLoader tables = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        MusicLevelInfo easy = new MusicLevelInfo { M_nStarLevel = 1, M_szDisplayTime = "0:30" };
        MusicLevelInfo none = new MusicLevelInfo { M_nStarLevel = 1, M_szDisplayTime = "0" };
        // Easy comes first and the other three entries show "0"; the test expects only easy to
        // count as having data.
        List<MusicLevelInfo> levels = new List<MusicLevelInfo> { easy, none, none, none };
        // The same levels list is given to every mode field of the song.
        MusicListTabLine song = new MusicListTabLine { M_wId = 1, M_szName = "Moonlight", M_sTrd2LevelInfo = levels, M_sTrd4LevelInfo = levels, M_sDynLevelInfo = levels, LvsTraLevelInfo = levels, LvsDynLevelInfo = levels };
        tables.ParseThriftMusicList(TestDataLoader.Bytes(new MusicListArray { VMusic = new List<MusicListTabLine> { song } }));

        Assert.True(main.HasMusicData(EDanceMode.DANCE_MODE_BATTLE, 1, EMusicLevel.EMusicLevel_Easy));
        Assert.False(main.HasMusicData(EDanceMode.DANCE_MODE_BATTLE, 1, EMusicLevel.EMusicLevel_Normal));

        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        // The team message on 531 names char 7, the same id as the control player.
        control.ControlPlayer.CharId = 7;
        SCBattleDanceTeamInfoMsg teams = new SCBattleDanceTeamInfoMsg();
        teams.TeamInfo = new List<BattleDanceTeamInfo> { new BattleDanceTeamInfo { CharId = 7, TeamId = (int)eBtlTeamType.TeamB, Index = 0 } };
        GameObject net = GameObject.Find("/CommonScript/ClientNetwork");
        ProcessMsg.Invoke(net.GetComponent<ClientNetwork>(), new object[] { new ThriftSCMessage(SCMessageType.SC_BATTLE_DANCE_TEAM_INFO_MSG, teams) });
        // Char 7 is expected as the first player of team B.
        Assert.Equal(7, BattleModeLogic.Instance.GetTeamDataByType(eBtlTeamType.TeamB)._Player[0]._lCharId);

        main.DanceMode = EDanceMode.DANCE_MODE_BATTLE;
        // One input section; the private GetSectionType reads section 0 from this data, and
        // InitSection with that type is expected to move the state to input init.
        BattleModeLogic.Instance.BtlData = new BtlInputData { vSection = new[] { new BtlSectionInfo { eType = ESectionType.ESectionType_Input } } };
        main.InitSection((ESectionType)typeof(MusicDemoMain).GetMethod("GetSectionType", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { 0 }));
        Assert.Equal(EAthleticsState.SECTION_INPUT_INIT, main.GetAthleticsState());

        // Resets the singleton again before the scene is cleared.
        typeof(BattleModeLogic).GetConstructor(Type.EmptyTypes).Invoke(BattleModeLogic.Instance, null);
        DanceScene.Clear();
    }
}
