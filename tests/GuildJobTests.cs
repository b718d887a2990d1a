using System;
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

    // The guild awards: a board on which the guild's rank is within the guildrankaward rows shows the
    // rank, the award and the Take button, which asks the server for that board's award; a board ranked outside shows no Take.
    [Fact]
    public void GuildAwardShowsTheRankedBoardsAwardWhoseTakeAsksForIt()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            // The shipped guildrankaward rows (ranks 1 to 10 on both boards) and tips, once the second table load has read them.
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.GuildAward, GUIBase.EUIShowType.PopChild);
            ClientLoginTests.RunUntil(() => GameObject.Find(Award + "ExpWeek") != null);

            MatchRoomTests.Send(server, SCMessageType.SC_RANK_LIST_MSG, new SCRankListMsg { RankType = (short)ERankingType.GuildexpWeek, SelfRank = 2, RankInfoList = new List<RankInfo>() });
            MatchRoomTests.Send(server, SCMessageType.SC_RANK_LIST_MSG, new SCRankListMsg { RankType = (short)ERankingType.GuildpopWeek, SelfRank = 12, RankInfoList = new List<RankInfo>() });
            SCAllGuildRewardsMsg prizes = new SCAllGuildRewardsMsg { Type = (byte)ERankingType.GuildexpWeek, ItemPrize = new List<ItemPrize>() };
            prizes.NumberProze = new List<NumberPrize> { new NumberPrize { Numbertype = NumberType.COUPON, Count = 500 } };
            MatchRoomTests.Send(server, SCMessageType.SC_ALL_GUILD_REWARDS_MSG, prizes);
            ClientLoginTests.RunUntil(() => GameObject.Find(Award + "ExpWeek/AwardButton") != null && GameObject.Find(Award + "PopWeek/AwardButton") == null);
            Assert.Equal("Your guild is number 2.", GameObject.Find(Award + "ExpWeek/Left1").GetComponent<UILabel>().text);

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

    const string Main = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/GuildMainUI(Clone)/MainUI/";

    // Runs the job signed in as the leader (char 7) of guild 3 with the guild's settings, the guild screen open on the guild.
    internal static void AsLeader(Action<Socket> job)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            // An earlier test's guild logic holds that test's screens: the job starts on a new one.
            ForgetGuildLogic();
            job(LeaderOnGuildScreen(listener));
        }
        finally
        {
            MessageBox.Instance.ForceHideAll(true);
            ForgetGuildLogic();
            MatchRoomTests.SignOut(listener);
        }
    }

    static void ForgetGuildLogic()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.BusinessCardInfo, GuildLogicMain.Instance.OnQueryMemberBusinessCard);
        typeof(GuildLogicMain).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    static Socket LeaderOnGuildScreen(TcpListener listener)
    {
        Socket server = MatchRoomTests.SignIn(listener);
        ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
        BaseCfg cfg = new BaseCfg { InitAvatar = new InitAvatar { vAvatar = new List<AvatarSettings>() }, ActionPowerCfg = new ActionPowerCfg() };
        cfg.GuildCfg = new GuildCfg { LoopDonate = 3, LoopGuildSignIn = 4, DonateTimesEveryDay = 3, GoldDonateRate = 100, MaxDonateGold = 1000, DiamondDonateRate = 10, MaxDonateDiamond = 100 };
        MatchRoomTests.Loader().ParseThriftBaseCfg(TestDataLoader.Bytes(cfg));
        GuildMemInfo leader = new GuildMemInfo { PlayBaseInfo = PlayerChatTests.Player(7, "Dancer") };
        MatchRoomTests.Send(server, SCMessageType.SC_MY_GUILD_INFO_RESULT_MSG, new SCMyGuildInfoResultMsg { MyGuildInfo = new GuildBaseInfo { GuildId = 3, GuildName = "Stars", LeaderInfo = leader, MemberCount = 2, LimitCount = 30 } });
        ClientLoginTests.RunUntil(() => GuildLogicMain.Instance.IsGuildLeader());
        RelationsJobTests.ToLobby();
        GuildLogicMain.Instance.OpenGuildMainUI();
        ClientLoginTests.RunUntil(() => GameObject.Find(Main + "GroupDetailInfo/Info/SignButton") != null);
        return server;
    }

    // The guild's sign-in asks the server; the day counter it answers (basecfg's LoopGuildSignIn) and the sign-in's date
    // take the button away.
    [Fact]
    public void DaysGuildSignInTakesItsButtonAway()
    {
        AsLeader(server =>
        {
            UICamera.Click(GameObject.Find(Main + "GroupDetailInfo/Info/SignButton"));
            MatchRoomTests.Read<CSGuildSignInMsg>(server);

            MatchRoomTests.Send(server, SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, new SCUpdateCharPropertyMsg { ByteDayLoopCounterList = new List<short> { 0, 0, 0, 0, 1 } });
            MatchRoomTests.Send(server, SCMessageType.SC_UPDATE_GUILD_PROPERTY_MSG, new SCUpdateGuildPropertyMsg { LastSignInDate = 1 });
            ClientLoginTests.RunUntil(() => GameObject.Find(Main + "GroupDetailInfo/Info/SignButton") == null);
        });
    }

    // The donate board: gold typed is given in whole steps of the guild's rate; the donor's donate value answered shows on
    // the guild's board, and the day's donations counted on the board.
    [Fact]
    public void DonationGoesInStepsAndItsValueShows()
    {
        AsLeader(server =>
        {
            UICamera.Click(GameObject.Find(Main + "GroupDetailInfo/Info/DonateButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Main + "DonateGroup/OKButton") != null);
            UICamera.Type(GameObject.Find(Main + "DonateGroup/Donate1/Input"), "250");
            UICamera.Click(GameObject.Find(Main + "DonateGroup/Donate2/AddButton"));
            UICamera.Click(GameObject.Find(Main + "DonateGroup/OKButton"));
            CSGuildDonateMsg donate = MatchRoomTests.Read<CSGuildDonateMsg>(server);
            Assert.Equal(200, donate.Gold);
            Assert.Equal(10, donate.BindDiamond);

            MatchRoomTests.Send(server, SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG, new SCUpdateCharPropertyMsg { ByteDayLoopCounterList = new List<short> { 0, 0, 0, 1 } });
            MatchRoomTests.Send(server, SCMessageType.SC_UPDATE_GUILD_PROPERTY_MSG, new SCUpdateGuildPropertyMsg { DonateValue = 300 });
            ClientLoginTests.RunUntil(() => GameObject.Find(Main + "GroupDetailInfo/Info/Info10/Sprite").GetComponent<UILabel>().text == "300");
            UICamera.Click(GameObject.Find(Main + "GroupDetailInfo/Info/DonateButton"));
            ClientLoginTests.RunUntil(() => GameObject.Find(Main + "DonateGroup/LeftTimesGroup/Times") != null);
            Assert.Equal("1/3", GameObject.Find(Main + "DonateGroup/LeftTimesGroup/Times").GetComponent<UILabel>().text);
        });
    }

    // The leader's Kick on the member chosen asks once more; confirmed, it names the member to the server, whose quit
    // message (as the member is told too) takes him off the list.
    [Fact]
    public void ChosenMembersKickGoesToTheServerAndTheQuitTakesHimOff()
    {
        AsLeader(server =>
        {
            GuildMemInfo leader = new GuildMemInfo { PlayBaseInfo = PlayerChatTests.Player(7, "Dancer"), Degree = GuildDegree.DegreeLeader };
            GuildMemInfo member = new GuildMemInfo { PlayBaseInfo = PlayerChatTests.Player(12, "Bob"), Degree = GuildDegree.DegreeMember };
            MatchRoomTests.Send(server, SCMessageType.SC_GUILD_MEM_LIST_RESULT_MSG, new SCGuildMemListResultMsg { StartIndex = 0, TotalCount = 2, MemList = new List<GuildMemInfo> { leader, member } });
            UICamera.Click(GameObject.Find(Main + "SelectionArea/BtnPanel/Grid/Button2"));
            string bob = Main + "GuildMemberPanel/GuildMembersInfo/Offset/0002";
            ClientLoginTests.RunUntil(() => GameObject.Find(bob) != null);
            UICamera.Click(GameObject.Find(bob));
            while (MatchRoomTests.Read<CSShowBusinessCardInfoMsg>(server).FriendCharId != 12)
            {
            }
            MatchRoomTests.Send(server, SCMessageType.SC_SHOW_BUSINESS_CARD_INFO_RESULT_MSG, new SCShowBusinessCardInfoResultMsg { CardInfo = new BusinessCardInfo { CharId = 12, Name = "Bob", GuildId = 3 } });
            ClientLoginTests.RunUntil(() => GameObject.Find(Main + "GuildMemberPanel/Detail/CtrlInfo/KickButton") != null);

            UICamera.Click(GameObject.Find(Main + "GuildMemberPanel/Detail/CtrlInfo/KickButton"));
            ClientLoginTests.Frames(5);
            MessageBox.Instance.OK();
            Assert.Equal(12, MatchRoomTests.Read<CSGuildKickPlayerMsg>(server).KickCharId);
            MatchRoomTests.Send(server, SCMessageType.SC_GUILD_MEMBER_QUIT_MSG, new SCGuildMemberQuitMsg { CharId = 12 });
            ClientLoginTests.RunUntil(() => GameObject.Find(bob) == null);
        });
    }

    // The leader's recruit call on the horn asks once more before it goes to the server; the call heard on the horn
    // (a line naming the guild) asks to apply to that guild.
    [Fact]
    public void CallToRecruitOnTheHornAppliesToTheGuild()
    {
        AsLeader(server =>
        {
            UICamera.Click(GameObject.Find(Main + "GroupDetailInfo/Info/InviteButton"));
            ClientLoginTests.Frames(5);
            MessageBox.Instance.OK();
            MatchRoomTests.Read<CSGuildWorldInviteMsg>(server);

            SCChatMsg call = new SCChatMsg { Scope = (int)ECHAT_CHANNEL.CHAT_CHANNEL_SPEAKER, Content = string.Empty, SoundNameKey = string.Empty, GuildId = 5 };
            call.FromCharId = 9;
            call.FromName = "Jo";
            call.FromCharHeadIcon = string.Empty;
            call.FromPlayer = PlayerChatTests.Player(9, "Jo");
            MatchRoomTests.Send(server, SCMessageType.SC_CHAT_MSG, call);
            string guild = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/PublicUI(Clone)/Speaker/MsgCtrl/TextInfo/Guild";
            ClientLoginTests.RunUntil(() => GameObject.Find(guild) != null);
            UICamera.Click(GameObject.Find(guild));
            ClientLoginTests.Frames(5);
            MessageBox.Instance.OK();
            Assert.Equal(5, MatchRoomTests.Read<CSAddApplyListMsg>(server).GuildId);
        });
    }

    // A guild leader's look at the card of a player in no guild offers the invite, which names the player to the server.
    [Fact]
    public void CardsInviteAsksTheServerToInviteThePlayer()
    {
        AsLeader(server =>
        {
            FieldInfo switches = typeof(ServerInfoMgr).GetField("m_nSystemSwitch", BindingFlags.NonPublic | BindingFlags.Instance);
            object saved = switches.GetValue(ServerInfoMgr.Instance);
            try
            {
                switches.SetValue(ServerInfoMgr.Instance, 1L << (int)ESystemSwitch.Guild);
                BusinessCardMgr.Instance.ShowBusinessCard(new BusinessCardInfo { CharId = 8, Name = "Other" }, true);
                string invite = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/BusinessCard(Clone)/MainUI/PlayerBodyPanel/CtrlInfo/RecuitButton";
                ClientLoginTests.RunUntil(() => GameObject.Find(invite) != null);
                UICamera.Click(GameObject.Find(invite));
                Assert.Equal(8, MatchRoomTests.Read<CSInviteJoinGuildMsg>(server).CharId);
            }
            finally
            {
                switches.SetValue(ServerInfoMgr.Instance, saved);
            }
        });
    }
}
