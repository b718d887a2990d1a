using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Thrift.Protocol;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class MatchRoomTests
{
    private static SCUpdateRoomLockStateMsg Lock(byte state, string pswd)
    {
        SCUpdateRoomLockStateMsg msg = new SCUpdateRoomLockStateMsg();
        msg.LockState = state;
        msg.Pswd = pswd;
        return msg;
    }

    [Fact]
    public void UnlockingTheRoomForgetsItsPassword()
    {
        MatchRoom room = MatchRoom.Instance;
        room.RecvLock(Lock(1, "4321"));
        Assert.Equal("4321", room.RoomPassword);
        Assert.Equal(1, room.IsLock);

        room.RecvLock(Lock(0, "4321"));
        Assert.Equal(string.Empty, room.RoomPassword);
        Assert.Equal(0, room.IsLock);
    }

    // The levels ticked for the room's random song (saved as bits: 1 download, 2 easy, 4 normal, 8 hard) are read back at
    // sign-in; a song chosen from the list clears them all, so the room stops picking a random song.
    [Fact]
    public void RandomSongLevelsAreReadBackAtSignInAndAllClearedWhenASongIsChosen()
    {
        RandSelectMusic rand = RandSelectMusic.Instance;
        rand.Reset();
        ConfigDB.SetRandMusicInfo("10");
        rand.Init();
        Assert.True(rand.IsContainLev(EMusicLevel.EMusicLevel_Easy));
        Assert.False(rand.IsContainLev(EMusicLevel.EMusicLevel_Normal));
        Assert.True(rand.IsContainLev(EMusicLevel.EMusicLevel_Hard));

        rand.Reset();
        Assert.False(rand.IsContainLev(EMusicLevel.EMusicLevel_Easy));
        Assert.False(rand.IsUseRandMusic);
        Assert.Equal("0", ConfigDB.GetRandMusicInfo());
    }

    // The game's whole first scene, signed in as player 7 ("Dancer") against a server on this machine (with bothLoads, once
    // the second table load is done too, as the login button waits for it: the login reads the saved chat contacts with
    // its chat options); the singletons built before this scene (MatchRoom, Bag, StageMgr) are pointed at its objects.
    // Returns the server's side.
    internal static Socket SignIn(TcpListener listener, bool bothLoads = false)
    {
        DanceScene.Build(new ScoreOption());
        s_Received.Clear();
        ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        ClientLoginTests.RunUntil(() => bothLoads ? loader.IsSecondDataLoad() : loader.IsFirstDataLoad());
        Socket server = ClientLoginTests.LoginTo(GameObject.Find("/CommonScript/ClientNetwork").GetComponent<ClientLogin>(), listener);
        Tables();
        SCUserInfoMsg info = new SCUserInfoMsg();
        info.CharId = 7;
        info.Name = "Dancer";
        Send(server, SCMessageType.SC_USER_INFO_MSG, info);
        Send(server, SCMessageType.SC_BODY_ITEMS_INFO_MSG, new SCBodyItemsInfoMsg());
        ClientLoginTests.RunUntil(() => GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer != null);
        s_RoomControl = RoomControl.GetValue(MatchRoom.Instance);
        RoomControl.SetValue(MatchRoom.Instance, GlobalScriptInstanceMgr.Instance._PlayerControl);
        s_BagLoader = BagLoader.GetValue(Bag.Instance);
        BagLoader.SetValue(Bag.Instance, GlobalScriptInstanceMgr.Instance._DataLoader);
        s_StageLoader = StageLoader.GetValue(StageMgr.Instance);
        StageLoader.SetValue(StageMgr.Instance, GlobalScriptInstanceMgr.Instance._DataLoader);
        return server;
    }

    // The tables a signed-in player needs (the shipped ones are empty; the data loads may still be running,
    // so they are given again where used): no initial avatars, no action power cost, no stage points.
    internal static void Tables()
    {
        BaseCfg cfg = new BaseCfg();
        cfg.InitAvatar = new InitAvatar();
        cfg.InitAvatar.vAvatar = new List<AvatarSettings>();
        cfg.ActionPowerCfg = new ActionPowerCfg();
        Loader().ParseThriftBaseCfg(TestDataLoader.Bytes(cfg));
        StagePointArray points = new StagePointArray();
        points.VStagePoint = new List<StagePoint>();
        Loader().ParseThriftStagePoint(TestDataLoader.Bytes(points));
    }

    internal static XmlLoader Loader()
    {
        return (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
    }

    internal static void SignOut(TcpListener listener)
    {
        listener.Stop();
        if (GlobalScriptInstanceMgr.Instance._PlayerControl != null)
        {
            MatchRoom.Instance.Reset();
        }
        MatchRoom.Instance.MatchEndTime = 0f;
        RoomControl.SetValue(MatchRoom.Instance, s_RoomControl);
        BagLoader.SetValue(Bag.Instance, s_BagLoader);
        StageLoader.SetValue(StageMgr.Instance, s_StageLoader);
        ClientLoginTests.CleanUp();
        DanceScene.Clear();
    }

    static readonly FieldInfo RoomControl = typeof(MatchRoom).GetField("m_PlayerControl", BindingFlags.NonPublic | BindingFlags.Instance);
    static object s_RoomControl;
    static readonly FieldInfo BagLoader = typeof(Bag).GetField("m_DataLoader", BindingFlags.NonPublic | BindingFlags.Instance);
    static object s_BagLoader;
    static readonly FieldInfo StageLoader = typeof(StageMgr).GetField("m_ClinetLoader", BindingFlags.NonPublic | BindingFlags.Instance);
    static object s_StageLoader;
    static readonly List<byte> s_Received = new List<byte>();

    internal static void Send(Socket server, short msgType, TBase msg)
    {
        server.Send(SocketClient.BuildFrame(msgType, msg));
    }

    // The next message of type T the client sends (running frames meanwhile); the others are passed over.
    internal static T Read<T>(Socket server, int nFrames = 200) where T : TBase, new()
    {
        return ClientLoginTests.Read<T>(server, s_Received, nFrames);
    }

    // Whether the client sends a T within a few frames.
    internal static bool Sends<T>(Socket server) where T : TBase, new()
    {
        try
        {
            Read<T>(server, 20);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private static RoomMemberInfo Member(long lCharId, int nSeat, byte bReady)
    {
        RoomMemberInfo info = new RoomMemberInfo();
        info.CharId = lCharId;
        info.SeatId = (short)nSeat;
        info.Name = "P" + lCharId;
        info.PrepareStatus = bReady;
        info.PlayerBaseInfo = new PlayerBaseInfo();
        info.AvatarInfos = new List<AvatarInfo>();
        return info;
    }

    // The server's answer to a created room: the room with the player (7) in seat 0 as its leader.
    private static void EnterRoom(Socket server, params RoomMemberInfo[] others)
    {
        SCJoinDanceRoomMsg join = new SCJoinDanceRoomMsg();
        join.RoomId = 55;
        join.LeaderCharId = 7;
        join.SongId = 12;
        join.Members = new List<RoomMemberInfo> { Member(7, 0, 1) };
        join.Members.AddRange(others);
        Tables();
        Send(server, SCMessageType.SC_JOIN_DANCE_ROOM_MSG, join);
        ClientLoginTests.RunUntil(() => MatchRoom.Instance.RoomID == 55);
    }

    [Fact]
    public void CreatingARoomAsksTheServerAndItsAnswerSeatsThePlayerAsLeader()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = SignIn(listener);
            RoomListMgrNew.Instance.SureCreateRoom();
            CSCreateDanceRoomMsg cs = Read<CSCreateDanceRoomMsg>(server);
            Assert.Equal(RoomChannel.FREE, cs.Channel);
            Assert.Equal(CreateRoomType.NORMAL, cs.RoomType);

            EnterRoom(server);
            MatchRoom room = MatchRoom.Instance;
            Assert.Equal(MatchRoom.ERoomState.InRoom, room.RoomState);
            Assert.True(room.IsLeader());
            Assert.Equal(12, room.MusicID);
            Assert.Same(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer, room.GetRoomPlayer(0));
        }
        finally
        {
            SignOut(listener);
        }
    }

    // A player who joins takes the seat the server names, and his ready state follows the server's.
    [Fact]
    public void AJoiningPlayerIsSeatedAndHisReadyStateFollowsTheServer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = SignIn(listener);
            EnterRoom(server);
            SCAddRoomMemberMsg add = new SCAddRoomMemberMsg();
            add.MemberInfo = Member(9, 2, 0);
            Send(server, SCMessageType.SC_ADD_ROOM_MEMBER_MSG, add);
            MatchRoom room = MatchRoom.Instance;
            ClientLoginTests.RunUntil(() => room.GetRoomPlayerInfo(9) != null);
            Assert.Equal(2, room.GetRoomPlayerIndex(9));
            Assert.Equal(9, room.GetRoomPlayer(2).CharId);
            Assert.False(room.GetRoomPlayerInfo(9).IsReady());

            SCPrepareDanceStatusMsg ready = new SCPrepareDanceStatusMsg();
            ready.CharId = 9;
            ready.Status = 1;
            Send(server, SCMessageType.SC_PREPARE_DANCE_STATUS_MSG, ready);
            ClientLoginTests.RunUntil(() => room.GetRoomPlayerInfo(9).IsReady());
        }
        finally
        {
            SignOut(listener);
        }
    }

    // The leader's start is only sent once everyone seated is ready; the server's go loads the music.
    [Fact]
    public void TheLeaderStartsOnlyWhenAllAreReadyAndTheServersGoStartsLoading()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = SignIn(listener);
            EnterRoom(server, Member(9, 1, 0));
            MatchRoom room = MatchRoom.Instance;
            Assert.NotNull(room.GetRoomPlayer(1));
            room.MatchEndTime = Time.realtimeSinceStartup - 9f;
            room.Start();
            Assert.False(Sends<CSReqStartRoomDanceMsg>(server));

            SCPrepareDanceStatusMsg ready = new SCPrepareDanceStatusMsg();
            ready.CharId = 9;
            ready.Status = 1;
            Send(server, SCMessageType.SC_PREPARE_DANCE_STATUS_MSG, ready);
            ClientLoginTests.RunUntil(() => room.GetRoomPlayerInfo(9).IsReady());
            room.Start();
            Read<CSReqStartRoomDanceMsg>(server);

            Send(server, SCMessageType.SC_BEGIN_LOAD_MUSIC_MSG, new SCBeginLoadMusicMsg());
            ClientLoginTests.RunUntil(() => room.RoomState == MatchRoom.ERoomState.StartReady);
            Send(server, SCMessageType.SC_BEGIN_COUNT_DOWN_MSG, new SCBeginCountDownMsg());
            ClientLoginTests.RunUntil(() => room.IsCountDown);
        }
        finally
        {
            SignOut(listener);
        }
    }

    // Right after a dance the start is held back, even with everyone ready.
    [Fact]
    public void TheStartIsHeldBackRightAfterADance()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = SignIn(listener);
            EnterRoom(server, Member(9, 1, 1));
            MatchRoom room = MatchRoom.Instance;
            room.MatchEndTime = Time.realtimeSinceStartup;
            room.Start();
            Assert.False(Sends<CSReqStartRoomDanceMsg>(server));

            room.MatchEndTime = Time.realtimeSinceStartup - 9f;
            room.Start();
            Read<CSReqStartRoomDanceMsg>(server);
        }
        finally
        {
            SignOut(listener);
        }
    }

    // A player who leaves frees his seat; when the leader leaves, the server names the new one.
    [Fact]
    public void ALeavingPlayerFreesHisSeatAndTheServerNamesTheNewLeader()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = SignIn(listener);
            EnterRoom(server, Member(9, 1, 0));
            MatchRoom room = MatchRoom.Instance;
            SCExitRoomMsg exit = new SCExitRoomMsg();
            exit.CharId = 9;
            Send(server, SCMessageType.SC_EXIT_ROOM_MSG, exit);
            ClientLoginTests.RunUntil(() => room.GetRoomPlayer(1) == null);
            Assert.Null(room.GetRoomPlayerInfo(9));

            SCReplaceLeaderMsg leader = new SCReplaceLeaderMsg();
            leader.NewLeaderCharId = 9;
            Send(server, SCMessageType.SC_REPLACE_LEADER_MSG, leader);
            ClientLoginTests.RunUntil(() => !room.IsLeader());
        }
        finally
        {
            SignOut(listener);
        }
    }

    const string Room2D = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/MatchRoom(Clone)/Main/";
    const string Room3D = "/UI Root (2D)/UICamera3D/Anchor/UIRootPanel/MatchRoom3D(Clone)/Main/";

    // The room opens with its first dancer's details unfolding, the other seats' folding (the tweens' ends: the lobby
    // may still replace the room a few frames later in this scene).
    [Fact]
    public void TheRoomOpensWithTheFirstDancersDetailsExpanded()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = SignIn(listener);
            EnterRoom(server, Member(9, 1, 0));
            ClientLoginTests.RunUntil(() => GameObject.Find(Room2D + "PlayerList/Player1/Detail") != null);
            Assert.Equal(1f, GameObject.Find(Room2D + "PlayerList/Player0/Detail").GetComponent<TweenScale>().to.x);
            Assert.Equal(0f, GameObject.Find(Room2D + "PlayerList/Player1/Detail").GetComponent<TweenScale>().to.x);
        }
        finally
        {
            SignOut(listener);
        }
    }

    // In a battle room the leader's Team button on a seat asks the server to move that dancer; the teams the
    // server tells the room show on the seats.
    [Fact]
    public void TheLeadersTeamChangeGoesToTheServerAndTheTeamsShowOnTheSeats()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = SignIn(listener);
            EnterRoom(server);
            SCUpdateRoomMusicMsg battle = new SCUpdateRoomMusicMsg();
            battle.Mode = (int)EDanceMode.DANCE_MODE_BATTLE;
            battle.SongId = 12;
            Send(server, SCMessageType.SC_UPDATE_ROOM_MUSIC_MSG, battle);
            ClientLoginTests.RunUntil(() => MatchRoom.Instance.MusicMode == (int)EDanceMode.DANCE_MODE_BATTLE);
            Send(server, SCMessageType.SC_ADD_ROOM_MEMBER_MSG, new SCAddRoomMemberMsg { MemberInfo = Member(9, 1, 0) });
            ClientLoginTests.RunUntil(() => MatchRoom.Instance.GetRoomPlayerInfo(9) != null);

            ClientLoginTests.RunUntil(() => GameObject.Find(Room2D + "PlayerList/Player1/Detail/Team") != null);
            UICamera.Click(GameObject.Find(Room2D + "PlayerList/Player1/Detail/Team"));
            Assert.Equal(9, Read<CSChangeTeamMsg>(server).CharId);

            SCSyncTeamInfoMsg teams = new SCSyncTeamInfoMsg();
            teams.Teams = new List<TeamInfo> { new TeamInfo { TeamId = 0, CharIds = new List<long>() }, new TeamInfo { TeamId = 1, CharIds = new List<long> { 7, 9 } } };
            Send(server, SCMessageType.SC_SYNC_TEAM_INFO_MSG, teams);
            ClientLoginTests.RunUntil(() => GameObject.Find(Room3D + "Player1/Team/Team") != null);
            Assert.Equal("2", GameObject.Find(Room3D + "Player1/Team/Team").GetComponent<UISprite>().spriteName);
            Assert.Equal("2", GameObject.Find(Room3D + "Player0/Team/Team").GetComponent<UISprite>().spriteName);
        }
        finally
        {
            TeamMgr.Instace.TeamLst = new List<TeamInfo>();
            SignOut(listener);
        }
    }

    // Pass mode's Match room: the server's answer seats the player in a waiting pass-mode room, whose stage (the
    // leader's) becomes the player's.
    [Fact]
    public void PassModesMatchJoinsAWaitingStageRoomWithItsStage()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = SignIn(listener);
            PassModeMgr.Instance.MatchPassModeRoom();
            Read<CSRandJoinChapterRoomMsg>(server);

            SCJoinDanceRoomMsg join = new SCJoinDanceRoomMsg();
            join.RoomId = 56;
            join.RoomType = CreateRoomType.CHAPTER;
            join.LeaderCharId = 9;
            join.SongId = 2;
            join.Members = new List<RoomMemberInfo> { Member(9, 0, 1), Member(7, 1, 0) };
            join.ChapterInfo = new SCChapterInfoResultMsg { ChapterTaskId = 3, Musicid = 2, Mode = (int)EDanceMode.DANCE_MODE_TRADITIONAL };
            Tables();
            Send(server, SCMessageType.SC_JOIN_DANCE_ROOM_MSG, join);
            ClientLoginTests.RunUntil(() => MatchRoom.Instance.RoomID == 56);
            Assert.True(MatchRoom.Instance.IsPassModeRoom);
            Assert.False(MatchRoom.Instance.IsLeader());
            Assert.Equal(3, PassModeMgr.Instance.CurrLevelId);
            ClientLoginTests.RunUntil(() => GameObject.Find(Room2D + "Top/PassmodeInfoGroup") != null);
        }
        finally
        {
            PassModeMgr.Instance.DummyRecv_QueryChapterInfo(new SCChapterInfoResultMsg());
            SignOut(listener);
        }
    }
}
