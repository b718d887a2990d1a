using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

// What the server tells of the figures a run raises (popularity, intimacy), the popularity prize and the invite's
// Friends tab, through the signed-in client of PlayerChatTests.
public class SocialFiguresJobTests
{
    // The popularity a song brought reaches the player's own card; the popularity screen's Take asks the server for the
    // level's prize, and once the server marks the level's award flag the Take of that level asks no more.
    [Fact]
    public void PopularityReachesTheCardAndAPrizeIsAskedUntilItsFlagIsSet()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            ControlPlayer player = PlayerChatTests.SignIn(listener);
            PlayerChatTests.Receive(SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, new SCUpdateCharPropertyMsg { Popularity = 120 }, () => player.Popularity == 120);
            Assert.Equal(120, player.selfBusinessCardInfo.PopularityTotal);
            PlayerChatTests.Drain();

            PopularityLevel risingStar = new PopularityLevel { NLevel = 1, AwardFlag = 17 };
            GUIPopularity.Award(risingStar);
            Assert.Equal(1, PlayerChatTests.Expect<CSGetPopLevelPrizeMsg>().PopLevel);

            byte[] flags = new byte[3];
            flags[2] = 1 << 6;
            PlayerChatTests.Receive(SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, new SCUpdateCharPropertyMsg { Flags = flags }, () => player.GetFlag(17));
            GUIPopularity.Award(risingStar);
            GUIPopularity.Award(new PopularityLevel { NLevel = 2, AwardFlag = 18 });
            Assert.Equal(2, PlayerChatTests.Expect<CSGetPopLevelPrizeMsg>().PopLevel);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // The server's intimacy with the lover is the lover's love value.
    [Fact]
    public void TheServersIntimacyIsTheLoversLove()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            SCBeLoversResultMsg lovers = new SCBeLoversResultMsg();
            lovers.Info = new ZenmeTec.CloseFriendInfo();
            lovers.Info.PlayerBaseInfo = PlayerChatTests.Player(81, "Jo");
            PlayerChatTests.Receive(SCMessageType.SC_BE_LOVERS_RESULT_MSG, lovers, () => LoverLogicMain.Instance.IsHaveLover);

            SCCurrentIntimacyMsg intimacy = new SCCurrentIntimacyMsg { CharId = 81, Intimacy = 150 };
            PlayerChatTests.Receive(SCMessageType.SC_CURRENT_INTIMACY_MSG, intimacy, () => LoverLogicMain.Instance.MyLoverInfo.LoveVal == 150);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // The invite screen's Friends tab asks the server for the friends one can invite and lists those it answers.
    [Fact]
    public void InvitesFriendsTabListsTheFriendsTheServerOffers()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            PlayerChatTests.Drain();
            InvitePlayerMgr.Instance.Switch(EInviteType.Firend);
            Assert.Equal((byte)EInviteType.Firend, PlayerChatTests.Expect<CSQueryInvitePlayerInfosMsg>().Relation);

            SCInvitePlayerInfosMsg friends = new SCInvitePlayerInfosMsg();
            friends.Relation = (byte)EInviteType.Firend;
            friends.PlayerInfos = new List<InvitePlayerInfo> { new InvitePlayerInfo { CharId = 8, Name = "Bob", HeadIconId = string.Empty, Relation = (byte)PlayerRelationType.Friend } };
            PlayerChatTests.Receive(SCMessageType.SC_INVITE_PLAYER_INFOS_MSG, friends, () => InvitePlayerMgr.Instance.GetShowList(false).Count == 1);
            Assert.Equal("Bob", Assert.Single(InvitePlayerMgr.Instance.GetShowList(false))._name);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
