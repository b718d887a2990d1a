/*
 * Tests RoomListMgrNew's paging and filtering through the room pages it is given. RecvRoomInfo
 * takes a server page and the manager splits the rooms into view pages of six. FilterRoomList
 * chooses the channel and mode, and OnMovedPage moves the current page. Fresh resets the shared
 * singleton and sets the free channel with every mode before each test. The Collection attribute
 * keeps these tests from running in parallel with others in the same collection, which share this
 * singleton.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

// The room list's paging and filters, driven by the room pages the server sends.
[Collection("RoomListMgrNew")]
public class RoomListMgrNewTests
{
    private static DanceRoomInfo Room(int nId, EDanceMode eMode, RoomState eState, CreateRoomType eType = CreateRoomType.NORMAL)
    {
        DanceRoomInfo info = new DanceRoomInfo();
        info.RoomId = nId;
        info.Mode = (int)eMode;
        info.State = eState;
        info.RoomType = eType;
        return info;
    }

    private static SCFriendDanceRoomInfosMsg Page(int nPage, List<DanceRoomInfo> lstRoom)
    {
        SCFriendDanceRoomInfosMsg msg = new SCFriendDanceRoomInfosMsg();
        msg.PageIndex = nPage;
        msg.RoomInfos = lstRoom;
        return msg;
    }

    private static List<DanceRoomInfo> Rooms(int nFirstId, int nCount, EDanceMode eMode)
    {
        List<DanceRoomInfo> lstRoom = new List<DanceRoomInfo>();
        for (int i = 0; i < nCount; ++i)
        {
            // Even indices wait and odd ones dance, so 8 rooms give 4 waiting and 4 dancing.
            lstRoom.Add(Room(nFirstId + i, eMode, i % 2 == 0 ? RoomState.WAIT : RoomState.DANCE));
        }
        return lstRoom;
    }

    private static RoomListMgrNew Fresh()
    {
        OfflinePlay.Offline = false; // the room list is only kept online
        RoomListMgrNew mgr = RoomListMgrNew.Instance;
        mgr.Destory();
        mgr.FilterRoomList(RoomChannel.FREE, RoomListMgrNew.ERoomFilter.All);
        return mgr;
    }

    [Fact]
    public void ReceivedRoomsAreSplitIntoPagesOfSix()
    {
        RoomListMgrNew mgr = Fresh();
        mgr.RecvRoomInfo(Page(0, Rooms(1, 8, EDanceMode.DANCE_MODE_DYNAMIC)));

        Assert.Equal(2, mgr.TotalPage);
        Assert.Equal(6, mgr.GetRoomPage(0).RoomInfoList.Count);
        // 8 rooms at six per page: page 0 holds ids 1 to 6, page 1 holds 7 and 8, and page 2 does
        // not exist.
        Assert.Equal(new[] { 7, 8 }, mgr.GetRoomPage(1).RoomInfoList.ConvertAll(r => r.RoomID));
        Assert.Null(mgr.GetRoomPage(2));
        Assert.Equal(8, mgr.RoomTotalCount);
        Assert.Equal(4, mgr.AthleticsRoomCount);
    }

    [Fact]
    public void FilterKeepsOnlyRoomsOfTheChosenModeAndChannel()
    {
        RoomListMgrNew mgr = Fresh();
        List<DanceRoomInfo> lstRoom = Rooms(1, 7, EDanceMode.DANCE_MODE_DYNAMIC);
        lstRoom.AddRange(Rooms(20, 3, EDanceMode.DANCE_MODE_TRADITIONAL));
        lstRoom.Add(Room(30, EDanceMode.DANCE_MODE_TRADITIONAL, RoomState.WAIT, CreateRoomType.WEDDING));
        mgr.RecvRoomInfo(Page(0, lstRoom));
        Assert.Equal(2, mgr.TotalPage);

        mgr.FilterRoomList(RoomChannel.FREE, RoomListMgrNew.ERoomFilter.Trdt);
        Assert.Equal(1, mgr.TotalPage);
        // In the free channel the traditional filter keeps ids 20 to 22; room 30 is also
        // traditional but is left out as a wedding room.
        Assert.Equal(new[] { 20, 21, 22 }, mgr.GetRoomPage(0).RoomInfoList.ConvertAll(r => r.RoomID));

        mgr.FilterRoomList(RoomChannel.WEDDING, RoomListMgrNew.ERoomFilter.All);
        Assert.Equal(new[] { 30 }, mgr.GetRoomPage(0).RoomInfoList.ConvertAll(r => r.RoomID));

        mgr.FilterRoomList(RoomChannel.FREE, RoomListMgrNew.ERoomFilter.FILTER_INVITING);
        Assert.All(mgr.GetRoomPage(0).RoomInfoList, r => Assert.True(r.IsWaiting));
        // The total count stays 11 whatever filter is active.
        Assert.Equal(11, mgr.RoomTotalCount);
    }

    [Fact]
    public void NextServerPageAddsPagesAndAShortFirstPageDropsTheRest()
    {
        RoomListMgrNew mgr = Fresh();
        mgr.RecvRoomInfo(Page(0, Rooms(1, RoomListMgrNew.CACHE_ROOM_COUNT, EDanceMode.DANCE_MODE_DYNAMIC)));
        mgr.RecvRoomInfo(Page(1, Rooms(100, 3, EDanceMode.DANCE_MODE_DYNAMIC)));
        Assert.Equal(5, mgr.TotalPage);
        // Two server pages have been received, so two are cached.
        Assert.Equal(2, mgr.CacheCount);

        mgr.OnMovedPage(4);
        Assert.Equal(4, mgr.CurrPage);
        // Page 5 is past the last page index 4, so the current page stays at 4.
        mgr.OnMovedPage(5);
        Assert.Equal(4, mgr.CurrPage);

        // A page-0 reply holding only 2 rooms drops every later cached page and sends the view
        // back to page 0.
        mgr.RecvRoomInfo(Page(0, Rooms(1, 2, EDanceMode.DANCE_MODE_DYNAMIC)));
        Assert.Equal(1, mgr.CacheCount);
        Assert.Equal(1, mgr.TotalPage);
        Assert.Equal(0, mgr.CurrPage);
    }
}
