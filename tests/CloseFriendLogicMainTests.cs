/*
 * Drives CloseFriendLogicMain with close-friend server messages. The first test signs in against a
 * local listener and feeds frames over the socket, waiting for each handler's visible effect. The
 * second test calls the handlers directly. Info and List build the messages; List takes the
 * owner's char id followed by its friends.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class CloseFriendLogicMainTests
{
    static ZenmeTec.CloseFriendInfo Info(long charId, string name)
    {
        ZenmeTec.CloseFriendInfo info = new ZenmeTec.CloseFriendInfo();
        info.PlayerBaseInfo = PlayerChatTests.Player(charId, name);
        return info;
    }

    static SCCloseFriendsListMsg List(long charId, params ZenmeTec.CloseFriendInfo[] friends)
    {
        SCCloseFriendsListMsg list = new SCCloseFriendsListMsg();
        list.CharId = charId;
        list.CloseFriendList = new List<ZenmeTec.CloseFriendInfo>(friends);
        return list;
    }

    // A close friend request is asked in a message box; agreeing answers the server, whose result adds the close friend.
    [Fact]
    public void AgreedRequestAnswersTheServerAndItsResultAddsTheCloseFriend()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            CloseFriendLogicMain logic = CloseFriendLogicMain.Instance;
            // An empty list for char 7 is sent first, so that CurrCloseFriendsListMsg is set
            // before the request arrives.
            PlayerChatTests.Receive(SCMessageType.SC_CLOSE_FRIENDS_LIST_MSG, List(7), () => logic.CurrCloseFriendsListMsg != null);
            SCAddCloseFriendRequestMsg request = new SCAddCloseFriendRequestMsg();
            request.CharId = 71;
            request.Name = "Eve";
            // The private m_CurMessageBox is read by reflection. It becomes non-null once the
            // request has opened its message box.
            FieldInfo box = typeof(MessageBox).GetField("m_CurMessageBox", BindingFlags.NonPublic | BindingFlags.Instance);
            PlayerChatTests.Receive(SCMessageType.SC_ADD_CLOSE_FRIEND_REQUEST_MSG, request, () => box.GetValue(MessageBox.Instance) != null);

            MessageBox.Instance.OK();
            CSAcceptCloseFriendMsg accept = PlayerChatTests.Expect<CSAcceptCloseFriendMsg>();
            Assert.Equal(71, accept.CharId);
            Assert.True(accept.Agreed);

            SCAddCloseFriendResultMsg result = new SCAddCloseFriendResultMsg();
            result.Result = 1;
            result.Info = Info(71, "Eve");
            // Result 1 counts as accepted, and the wait ends when the own count reaches one.
            PlayerChatTests.Receive(SCMessageType.SC_ADD_CLOSE_FRIEND_RESULT_MSG, result, () => logic.MyCloseFreiendCount == 1);
            Assert.True(logic.HaveThisCloseFriend(71));
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // A refusal adds nobody; another player's list is shown without touching the player's own; a deletion notice removes one.
    [Fact]
    public void RefusalOtherPlayersListAndDeletionKeepThePlayersOwnList()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            CloseFriendLogicMain logic = CloseFriendLogicMain.Instance;
            // A list owned by char 7 fills the player's own count, so the test treats 7 as the
            // signed-in player's id. The refusal that follows (Result 0) leaves that count at one.
            logic.OnQueryCloseFriend(List(7, Info(72, "Flo")));
            SCAddCloseFriendResultMsg refused = new SCAddCloseFriendResultMsg();
            refused.Result = 0;
            refused.Info = Info(73, "Gus");
            logic.OnAddCloseFriend(refused);
            Assert.Equal(1, logic.MyCloseFreiendCount);

            // A list owned by char 99 sets CloseFreiendCount to its two entries.
            // MyCloseFreiendCount keeps the one entry from char 7's list.
            logic.OnQueryCloseFriend(List(99, Info(74, "Hal"), Info(75, "Ivy")));
            Assert.Equal(2, logic.CloseFreiendCount);
            Assert.Equal(1, logic.MyCloseFreiendCount);

            SCDeleteCloseFriendNotifyMsg deleted = new SCDeleteCloseFriendNotifyMsg();
            deleted.CharId = 72;
            // Deleting 72, the only own close friend, brings the own count to zero.
            logic.OnDelCloseFriendNotify(deleted);
            Assert.Equal(0, logic.MyCloseFreiendCount);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
