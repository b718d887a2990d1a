using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class GuildLogicMainTests
{
    private static GuildBaseInfo Guild(long guildId)
    {
        GuildBaseInfo info = new GuildBaseInfo();
        info.GuildId = guildId;
        return info;
    }

    private static SCGuildListResultMsg Page(GuildSortType type, int start, int total, params GuildBaseInfo[] guilds)
    {
        SCGuildListResultMsg msg = new SCGuildListResultMsg();
        msg.QueryType = type;
        msg.StartIndex = start;
        msg.TotalCount = total;
        msg.GuildList = new List<GuildBaseInfo>(guilds);
        return msg;
    }

    private static void Applied(long guildId)
    {
        SCApplyGuildResultMsg msg = new SCApplyGuildResultMsg();
        msg.GuildId = guildId;
        msg.ErrorCode = 0;
        GuildLogicMain.Instance.Recv_SCApplyGuildResultMsg(msg);
    }

    private static GuildMemInfo Member(long charId)
    {
        GuildMemInfo info = new GuildMemInfo();
        info.PlayBaseInfo = new PlayerBaseInfo();
        info.PlayBaseInfo.CharId = charId;
        return info;
    }

    [Fact]
    public void ARepeatedPageReplacesItsGuildsAndANewSortStartsAFreshList()
    {
        GuildLogicMain logic = GuildLogicMain.Instance;
        logic.Recv_SCGuildListResultMsg(Page(GuildSortType.Search, 0, 0));
        GuildBaseInfo first = Guild(701);
        GuildBaseInfo second = Guild(702);
        logic.Recv_SCGuildListResultMsg(Page(GuildSortType.VipExp, 0, 30, first, second));
        Assert.Equal(30, logic.GuildListMaxCount);
        Assert.Equal(GuildSortType.VipExp, logic.GuildListQueryType);

        GuildBaseInfo again = Guild(701);
        logic.Recv_SCGuildListResultMsg(Page(GuildSortType.VipExp, 0, 30, again));
        Applied(701);
        Assert.Equal(1, again.ApplyFlag);
        Assert.Equal(0, first.ApplyFlag);

        logic.Recv_SCGuildListResultMsg(Page(GuildSortType.MemberCount, 0, 1, Guild(703)));
        Applied(702);
        Assert.Equal(0, second.ApplyFlag);
        Assert.Equal(1, logic.GuildListMaxCount);
    }

    [Fact]
    public void MemberListAddsNewMembersAndRefreshesKnownOnes()
    {
        GuildLogicMain logic = GuildLogicMain.Instance;
        List<object> added = new List<object>();
        List<object> updated = new List<object>();
        HandleEvent onAdd = delegate(object obj) { added.Add(obj); };
        HandleEvent onUpdate = delegate(object obj) { updated.AddRange((List<GuildMemInfo>)obj); };
        EventMgr.Instance.RegisterEvent(EEventType.Guild_AddMem, onAdd);
        EventMgr.Instance.RegisterEvent(EEventType.Guild_MemInfoListUpdate, onUpdate);

        SCGuildMemListResultMsg page = new SCGuildMemListResultMsg();
        page.StartIndex = 0;
        page.TotalCount = 2;
        page.MemList = new List<GuildMemInfo> { Member(9301), Member(9302) };
        logic.Recv_SCGuildMemListResultMsg(page);
        Assert.Equal(2, added.Count);

        SCGuildUpdateMemberStatusMsg status = new SCGuildUpdateMemberStatusMsg();
        status.MemInfo = Member(9302);
        logic.Recv_SCGuildUpdateMemberStatusMsg(status);
        Assert.Equal(2, added.Count);
        Assert.Equal(new List<object> { status.MemInfo }, updated);

        EventMgr.Instance.UnRegisterEvent(EEventType.Guild_AddMem, onAdd);
        EventMgr.Instance.UnRegisterEvent(EEventType.Guild_MemInfoListUpdate, onUpdate);
    }

    // The leader's target choice hands the guild over: the leader becomes a member, the chosen one the leader.
    [Fact]
    public void HandingTheGuildOverSwapsTheLeadersDegree()
    {
        TestDataLoader.Install();
        GuildLogicMain logic = GuildLogicMain.Instance;
        GuildMemInfo leader = Member(9401);
        leader.Degree = GuildDegree.DegreeLeader;
        GuildMemInfo member = Member(9402);
        SCGuildMemListResultMsg page = new SCGuildMemListResultMsg();
        page.StartIndex = 0;
        page.TotalCount = 2;
        page.MemList = new List<GuildMemInfo> { leader, member };
        logic.Recv_SCGuildMemListResultMsg(page);

        SCGuildTransferLeaderMsg handed = new SCGuildTransferLeaderMsg();
        handed.SourceCharId = 9401;
        handed.TargetCharId = 9402;
        logic.Recv_SCGuildTransferLeaderMsg(handed);
        Assert.Equal(GuildDegree.DegreeMember, leader.Degree);
        Assert.Equal(GuildDegree.DegreeLeader, member.Degree);
        TestDataLoader.Remove();
    }
}
