/*
 * Applies server friend messages to the friend logic singleton and checks its lookups. These cover
 * a friend list of a given type, an online-status change and a deletion by a friend, together with
 * lookups by id, by name and across lists. A list of an unknown friend type changes nothing.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class FriendLogicMainTests
{
    /// <summary>
    /// Builds a business card holding only the fields these tests read.
    /// </summary>
    private static BusinessCardInfo Card(long charId, string name, bool online)
    {
        BusinessCardInfo card = new BusinessCardInfo();
        card.CharId = charId;
        card.Name = name;
        card.Online = online;
        return card;
    }

    [Fact]
    public void FriendListFollowsTheServerMessages()
    {
        FriendLogicMain logic = FriendLogicMain.Instance;
        SCFriendListMsg list = new SCFriendListMsg();
        list.FriendType = (byte)EFriendType.Friend;
        list.FriendList = new List<BusinessCardInfo> { Card(9001, "Ann", false), Card(9002, "Bo", true) };
        logic.OnQueryFriendList(list);

        Assert.True(logic.HaveThisFriend(9001));
        // A friend can be found by name as well as by id within a list type.
        Assert.Equal("Bo", logic.GetFriendInfo("Bo", EFriendType.Friend).BusinessCardInfo.Name);
        Assert.False(logic.IsFriendOnline(9001));

        SCFriendOnlineStatusMsg online = new SCFriendOnlineStatusMsg();
        online.CharId = 9001;
        online.Online = true;
        // The status message switches only the named friend's online flag.
        logic.OnFriendOnlineState(online);
        Assert.True(logic.IsFriendOnline(9001));

        SCDeletedByFriendMsg deleted = new SCDeletedByFriendMsg();
        deleted.CharId = 9002;
        // Being deleted by friend 9002 removes it from the friend list. Friend 9001 remains and is
        // still found across all lists.
        logic.OnDeletedByFriend(deleted);
        Assert.False(logic.HaveThisFriend(9002));
        Assert.Null(logic.GetFriendInfo(9002, false, EFriendType.Friend));
        Assert.NotNull(logic.GetFriendInfoFromAny(9001));
    }

    [Fact]
    public void AListOfAnUnknownTypeIsIgnored()
    {
        FriendLogicMain logic = FriendLogicMain.Instance;
        SCFriendListMsg list = new SCFriendListMsg();
        // Max is not a real list type, so the list is dropped and its card is found in no list.
        list.FriendType = (byte)EFriendType.Max;
        list.FriendList = new List<BusinessCardInfo> { Card(9101, "Cy", true) };
        logic.OnQueryFriendList(list);
        Assert.Null(logic.GetFriendInfoFromAny(9101));
    }
}
