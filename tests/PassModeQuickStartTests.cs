/*
 * Delivers a join message for a CHAPTER room through the client network's private handler. It
 * checks that the match room is flagged as pass mode while the room screen is not found under the
 * UI root.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// Pass mode's quick start as the start program runs it: the stage's CHAPTER room comes back with QuickStart, and the
// client goes to the dance without showing the room.
public class PassModeQuickStartTests
{
    static readonly MethodInfo ProcessMsg = typeof(ClientNetwork).GetMethod("ProcessMsg", BindingFlags.NonPublic | BindingFlags.Instance);

    static void Join(bool quickStart)
    {
        SCJoinDanceRoomMsg join = new SCJoinDanceRoomMsg();
        join.RoomId = 1;
        join.RoomType = CreateRoomType.CHAPTER;
        join.Mode = (byte)EDanceMode.DANCE_MODE_TRADITIONAL;
        join.SongId = 1;
        join.MaxMemberSize = 4;
        join.QuickStart = quickStart;
        join.Members = new List<RoomMemberInfo>();
        GameObject net = GameObject.Find("/CommonScript/ClientNetwork");
        ProcessMsg.Invoke(net.GetComponent<ClientNetwork>(), new object[] { new ThriftSCMessage(SCMessageType.SC_JOIN_DANCE_ROOM_MSG, join) });
        // Five frames let the client act on the message before the UI is checked.
        Player.Scene.Run(5);
    }

    [Fact]
    public void QuickStartChapterRoomShowsNoRoomScreen()
    {
        DanceScene.Build(new ScoreOption());
        // 120 frames let the built scene run before the control player is created.
        Player.Scene.Run(120);
        PlayerControl control = GlobalScriptInstanceMgr.Instance._PlayerControl;
        control.CreateControlPlayer(false);
        control.ControlPlayer.CharId = 7;
        control.ControlPlayer.PlayerName = "Dancer";

        Join(true);
        Assert.True(MatchRoom.Instance.IsPassModeRoom);
        // This path is where the room screen's clone would sit under the UI root.
        Assert.Null(GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/MatchRoom(Clone)"));
        // The match room singleton is reset so the pass-mode flag does not carry into other tests.
        MatchRoom.Instance.Reset();
        DanceScene.Clear();
    }
}
