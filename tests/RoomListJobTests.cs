/*
 * Runs the room list against a built dance scene. Server messages are dispatched straight into
 * ClientNetwork's private ProcessMsg through reflection, so no socket is involved. The first test
 * delivers a room page before the list view exists and checks that the view shows it once built.
 * The second builds the view first and then delivers a count-down. Each test ends by destroying
 * the view, running a few frames and clearing the scene.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The room list as the start program opens it from the lobby: the list's answer can come before its view is built.
public class RoomListJobTests
{
    /// <summary>
    /// Handle to the private message dispatcher; invoking it with a ThriftSCMessage runs the same
    /// handling a received message gets.
    /// </summary>
    static readonly MethodInfo ProcessMsg = typeof(ClientNetwork).GetMethod("ProcessMsg", BindingFlags.NonPublic | BindingFlags.Instance);

    static DanceRoomInfo Room(int nId, string strTitle)
    {
        DanceRoomInfo info = new DanceRoomInfo();
        info.RoomId = nId;
        info.Title = strTitle;
        info.Mode = (int)EDanceMode.DANCE_MODE_DYNAMIC;
        info.State = RoomState.WAIT;
        info.RoomType = CreateRoomType.NORMAL;
        // The leader info is set to an empty object rather than null, since the view may read it
        // when it shows a row.
        info.LeaderBaseInfo = new PlayerBaseInfo();
        return info;
    }

    // The rooms the server sent before the view was up are on its first page once it is.
    [Fact]
    public void RoomsAnsweredBeforeTheViewIsBuiltShowOnItsFirstPage()
    {
        DanceScene.Build(new ScoreOption());
        // 120 frames let the scene's objects start before any message is dispatched.
        Player.Scene.Run(120);
        OfflinePlay.Offline = false;
        // The free channel with every mode lets both dynamic rooms through the filter.
        RoomListMgrNew.Instance.FilterRoomList(RoomChannel.FREE, RoomListMgrNew.ERoomFilter.All);
        SCFriendDanceRoomInfosMsg answer = new SCFriendDanceRoomInfosMsg();
        answer.PageIndex = 0;
        answer.RoomInfos = new List<DanceRoomInfo> { Room(1, "Alice's room"), Room(2, "Bob's room") };
        ProcessMsg.Invoke(GameObject.Find("/CommonScript/ClientNetwork").GetComponent<ClientNetwork>(),
            new object[] { new ThriftSCMessage(SCMessageType.SC_FRIEND_DANCE_ROOM_INFOS_MSG, answer) });

        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ROOMLIST, GUIBase.EUIShowType.Main);
        Player.Scene.Run(60);

        string strGrid = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/RoomList(Clone)/Main/RoomArea/Grid/Page0000/Grid/";
        // Rows are named by a four-digit index under Page0000, so room0000 and room0001 are the
        // two rooms sent.
        Assert.NotNull(GameObject.Find(strGrid + "room0000"));
        Assert.NotNull(GameObject.Find(strGrid + "room0001"));
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ROOMLIST);
        Player.Scene.Run(5);
        DanceScene.Clear();
    }

    // The server's count-down, come while the list is up, shows its number there.
    [Fact]
    public void CountDownShowsItsNumberOnTheList()
    {
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        OfflinePlay.Offline = false;
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ROOMLIST, GUIBase.EUIShowType.Main);
        Player.Scene.Run(60);

        ProcessMsg.Invoke(GameObject.Find("/CommonScript/ClientNetwork").GetComponent<ClientNetwork>(),
            new object[] { new ThriftSCMessage(SCMessageType.SC_ROOM_COUNT_DOWN__PROCESS_MSG, new SCRoomCountDownProcessMsg()) });
        Player.Scene.Run(1);

        GameObject countDown = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/RoomList(Clone)/Main/CountDown/CountNumber");
        Assert.NotNull(countDown);
        // A count-down message with all fields left at their defaults is expected to show the
        // Count_3 sprite.
        Assert.Equal("Count_3", countDown.GetComponent<UISprite>().spriteName);
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.ROOMLIST);
        Player.Scene.Run(5);
        DanceScene.Clear();
    }
}
