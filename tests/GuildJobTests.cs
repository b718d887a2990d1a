using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class GuildJobTests
{
    const string Award = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/GuildAward(Clone)/";

    // The guild awards as the run took them: a board on which the guild's rank is within the guildrankaward rows shows the
    // rank, the award and the Take button, which asks the server for that board's award; a board ranked outside shows no Take.
    [Fact]
    public void GuildAwardShowsTheRankedBoardsAwardWhoseTakeAsksForIt()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            GuildRankAwardArray rows = new GuildRankAwardArray();
            rows.VGuildRankAward = new List<GuildRankAward>
            {
                new GuildRankAward { RankingType = ERankingType.GuildexpWeek, TopRank = 1, BottomRank = 3 },
                new GuildRankAward { RankingType = ERankingType.GuildpopWeek, TopRank = 1, BottomRank = 3 },
            };
            MatchRoomTests.Loader().ParseThriftGuildRankAward(TestDataLoader.Bytes(rows));
            TestDataLoader.Messages(MatchRoomTests.Loader(), "1231", "Number {0}");
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildAward, GUIBase.EUIShowType.PopChild);
            ClientLoginTests.RunUntil(() => GameObject.Find(Award + "ExpWeek") != null);

            MatchRoomTests.Send(server, SCMessageType.SC_RANK_LIST_MSG, new SCRankListMsg { RankType = (short)ERankingType.GuildexpWeek, SelfRank = 2, RankInfoList = new List<RankInfo>() });
            MatchRoomTests.Send(server, SCMessageType.SC_RANK_LIST_MSG, new SCRankListMsg { RankType = (short)ERankingType.GuildpopWeek, SelfRank = 5, RankInfoList = new List<RankInfo>() });
            SCAllGuildRewardsMsg prizes = new SCAllGuildRewardsMsg { Type = (byte)ERankingType.GuildexpWeek, ItemPrize = new List<ItemPrize>() };
            prizes.NumberProze = new List<NumberPrize> { new NumberPrize { Numbertype = NumberType.COUPON, Count = 500 } };
            MatchRoomTests.Send(server, SCMessageType.SC_ALL_GUILD_REWARDS_MSG, prizes);
            ClientLoginTests.RunUntil(() => GameObject.Find(Award + "ExpWeek/AwardButton") != null && GameObject.Find(Award + "PopWeek/AwardButton") == null);
            Assert.Equal("Number 2", GameObject.Find(Award + "ExpWeek/Left1").GetComponent<UILabel>().text);

            UICamera.Click(GameObject.Find(Award + "ExpWeek/AwardButton"));
            Assert.Equal((byte)ERankingType.GuildexpWeek, MatchRoomTests.Read<CSTakeGuildRewardMsg>(server).Type);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.GuildAward);
            ClientLoginTests.Frames(5);
            MatchRoomTests.SignOut(listener);
        }
    }

    // A new guild's name goes to the server; its answer makes the player the guild's leader, and taking an applicant in
    // tells the server whom.
    [Fact]
    public void CreatedGuildMakesTheLeaderWhoTakesTheApplicantIn()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            ControlPlayer player = PlayerChatTests.SignIn(listener);
            PlayerChatTests.Drain();
            GuildLogicMain logic = GuildLogicMain.Instance;
            logic.Send_CSGuildCreateMsg("Stars", "Dance every night");
            Assert.Equal("Stars", PlayerChatTests.Expect<CSGuildCreateMsg>().GuildName);

            SCMyGuildInfoResultMsg mine = new SCMyGuildInfoResultMsg();
            mine.MyGuildInfo = new GuildBaseInfo();
            mine.MyGuildInfo.GuildId = 3;
            mine.MyGuildInfo.GuildName = "Stars";
            mine.MyGuildInfo.LeaderInfo = new GuildMemInfo();
            mine.MyGuildInfo.LeaderInfo.PlayBaseInfo = PlayerChatTests.Player(7, "Dancer");
            PlayerChatTests.Receive(SCMessageType.SC_MY_GUILD_INFO_RESULT_MSG, mine, () => logic.isInGuild);
            Assert.Equal("Stars", player.GuildName);
            Assert.True(logic.IsGuildLeader());

            logic.OnAgreeJoinGuildClick(12);
            Assert.Equal(12, PlayerChatTests.Expect<CSAllowJoinGuildMsg>().AllowCharId);
        }
        finally
        {
            EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo, GuildLogicMain.Instance.OnQueryMemberBusinessCard);
            typeof(GuildLogicMain).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            PlayerChatTests.SignOut(listener);
        }
    }
}
