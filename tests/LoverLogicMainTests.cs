/*
 * Tests `LoverLogicMain` against a local listener that plays the server, signing in through
 * `PlayerChatTests` and signing out in every finally block. Requests are checked by reading the
 * client's next outgoing message. Replies are either sent over the connection with a condition
 * polled until it holds, or handed straight to `OnAddLover`. `Lovers` builds the lovers result
 * that two of the tests use.
 */
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

public class LoverLogicMainTests
{
    /// <summary>
    /// `Result` is left at its default; the first and third tests rely on that default making the
    /// player a lover.
    /// </summary>
    static SCBeLoversResultMsg Lovers(long charId)
    {
        SCBeLoversResultMsg result = new SCBeLoversResultMsg();
        result.Info = new ZenmeTec.CloseFriendInfo();
        result.Info.PlayerBaseInfo = PlayerChatTests.Player(charId, "Jo");
        return result;
    }

    // Asking someone to be the lover goes to the server; its result makes them the lover and asks for the special days.
    [Fact]
    public void LoverRequestGoesToTheServerAndItsResultMakesTheLover()
    {
        // Port 0 lets the system choose a free port; `SignIn` connects the client to this
        // listener.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            PlayerChatTests.Drain();
            LoverLogicMain logic = LoverLogicMain.Instance;
            logic.AddLover(81);
            Assert.Equal(81, PlayerChatTests.Expect<CSBeMyLoverMsg>().CharId);

            // `Receive` runs the client until `IsHaveLover` turns true.
            PlayerChatTests.Receive(SCMessageType.SC_BE_LOVERS_RESULT_MSG, Lovers(81), () => logic.IsHaveLover);
            Assert.True(logic.IsLover(81));
            // The special days are asked with id 7 rather than the lover's 81, the same id the
            // sign-in in `LoversJobTests` reads as the player's own.
            Assert.Equal(7, PlayerChatTests.Expect<CSSpecialDaysMsg>().CharId);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // A lover request from the server is asked in a message box; agreeing answers the server.
    [Fact]
    public void AgreedLoverRequestAnswersTheServer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            SCBeMyLoverRequestMsg request = new SCBeMyLoverRequestMsg();
            request.CharId = 82;
            request.Name = "Kit";
            PlayerChatTests.Send(SCMessageType.SC_BE_MY_LOVER_REQUEST_MSG, request);
            // A few frames let the request's message box come up before `OK` is pressed on it.
            ClientLoginTests.Frames(5);

            MessageBox.Instance.OK();
            // Confirming the box is what sends the acceptance, carrying the requester's id and
            // `Agreed` true.
            CSAcceptLoverMsg accept = PlayerChatTests.Expect<CSAcceptLoverMsg>();
            Assert.Equal(82, accept.CharId);
            Assert.True(accept.Agreed);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // A refusal leaves the player without a lover; a deletion notice from the server ends the lover.
    [Fact]
    public void RefusalGivesNoLoverAndDeletionNoticeEndsIt()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            LoverLogicMain logic = LoverLogicMain.Instance;
            SCBeLoversResultMsg refused = Lovers(83);
            refused.Result = (sbyte)SCBeLoversResultMsg_Result.REFUSE;
            // Called directly without the network; a `REFUSE` result must leave the player without
            // a lover.
            logic.OnAddLover(refused);
            Assert.False(logic.IsHaveLover);

            // A default-result reply for 84 makes a lover, so the deletion notice for 84 has one
            // to end.
            logic.OnAddLover(Lovers(84));
            SCDeleteCloseFriendNotifyMsg deleted = new SCDeleteCloseFriendNotifyMsg();
            deleted.CharId = 84;
            PlayerChatTests.Receive(SCMessageType.SC_DELETE_CLOSE_FRIEND_NOTIFY_MSG, deleted, () => !logic.IsHaveLover);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }

    // The wedding rings taken are the bits of the server's mask, ring 1 the lowest.
    [Fact]
    public void WeddingRingsTakenFollowTheServersMask()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            PlayerChatTests.SignIn(listener);
            LoverLogicMain logic = LoverLogicMain.Instance;
            SCYearsOfMarriedMsg married = new SCYearsOfMarriedMsg();
            // 5 is binary 101: bits 0 and 2 are set, so rings 1 and 3 read as taken and ring 2
            // does not; the same value also shows up as `MyWeddingAge`.
            married.IdHadTaken = 5;
            PlayerChatTests.Receive(SCMessageType.SC_YEARS_OF_MARRIED_MSG, married, () => logic.MyWeddingAge == 5);

            Assert.True(logic.IsWeddingRingTake(1));
            Assert.False(logic.IsWeddingRingTake(2));
            Assert.True(logic.IsWeddingRingTake(3));
            // Ring 0 has no bit under the ring-1-lowest rule and must read as not taken.
            Assert.False(logic.IsWeddingRingTake(0));
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
