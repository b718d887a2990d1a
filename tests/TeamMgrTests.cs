/*
 * Checks how the TeamMgr singleton keeps its team list, both from server sync messages and from
 * single member calls. Because the instance is shared by the whole process, each test assigns a
 * new empty TeamLst first and empties it again at the end.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class TeamMgrTests
{
    /// <summary>
    /// Builds one team with its own list of the given character ids.
    /// </summary>
    private static TeamInfo Team(byte teamId, params long[] charIds)
    {
        TeamInfo team = new TeamInfo();
        team.TeamId = teamId;
        team.CharIds = new List<long>(charIds);
        return team;
    }

    [Fact]
    public void SyncAddsNewTeamsAndReplacesTheMembersOfKnownOnes()
    {
        TeamMgr mgr = TeamMgr.Instace;
        mgr.TeamLst = new List<TeamInfo>();
        SCSyncTeamInfoMsg msg = new SCSyncTeamInfoMsg();
        msg.Teams = new List<TeamInfo> { Team(1, 11, 12), Team(2, 21) };
        mgr.Recv_SyncTeamInfo(msg);
        Assert.Equal(2, mgr.GetTeamByCharId(21).TeamId);

        // The second sync names only team 1. Team 2 stays, so there are still two teams, while
        // team 1's members are replaced: 11 is gone and 13 is in.
        msg.Teams = new List<TeamInfo> { Team(1, 13) };
        mgr.Recv_SyncTeamInfo(msg);
        Assert.Equal(2, mgr.TeamLst.Count);
        Assert.Null(mgr.GetTeamByCharId(11));
        Assert.Equal(1, mgr.GetTeamByCharId(13).TeamId);
        mgr.TeamLst = new List<TeamInfo>();
    }

    [Fact]
    public void MembersOfAnUnknownTeamAreRefused()
    {
        TeamMgr mgr = TeamMgr.Instace;
        mgr.TeamLst = new List<TeamInfo> { Team(1, 11) };
        // Team 3 is not in the list, so adding to it and deleting it both return false and change
        // nothing.
        Assert.False(mgr.AddTeamMember(3, 31));
        Assert.False(mgr.DelTeam(3));
        Assert.True(mgr.AddTeamMember(1, 12));
        Assert.True(mgr.DelTeamMember(1, 11));
        Assert.Equal(new List<long> { 12 }, mgr.GetTeamByTeamId(1).CharIds);
        mgr.TeamLst = new List<TeamInfo>();
    }
}
