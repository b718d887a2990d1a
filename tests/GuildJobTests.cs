using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class GuildJobTests
{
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
