/*
 * Signs in against a loopback listener and asks for the match list. It confirms that request
 * reached the server socket, then replies with three dancers, one carrying the signed-in name.
 * Finally it pulls names one at a time to check the rotation.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Xunit;
using ZenmeTec;

// Quick matching: the list of dancers the server offers to roll through while a match is sought.
public class RandMatchPlayerTests
{
    private static QuickMatchDancer Dancer(string strName)
    {
        QuickMatchDancer dancer = new QuickMatchDancer();
        dancer.Name = strName;
        return dancer;
    }

    // The asked-for list comes back with the player himself, who is left out of the roll.
    [Fact]
    public void TheServersMatchListRollsThroughTheOthersOnly()
    {
        // Port 0 lets the system pick a free port, so parallel runs don't collide.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            RandMatchPlayer.Instance.SendReqRandList();
            MatchRoomTests.Read<CSRandQuickMatchCharListMsg>(server);

            SCQuickMatchCharList list = new SCQuickMatchCharList();
            list.QuickMatchCharList = new List<QuickMatchDancer> { Dancer("Ann"), Dancer("Dancer"), Dancer("Bob") };
            MatchRoomTests.Send(server, SCMessageType.SC_QUICK_MATCH_CHAR_LIST, list);
            // Frames run until the reply has been handled and a dancer can be drawn.
            ClientLoginTests.RunUntil(() => RandMatchPlayer.Instance.GetNextData() != null);

            List<string> rolled = new List<string>();
            // Four draws over the two remaining dancers must alternate: the first and second
            // differ and the third repeats the first.
            for (int i = 0; i < 4; ++i)
            {
                rolled.Add(RandMatchPlayer.Instance.GetNextData().Name);
            }
            Assert.DoesNotContain("Dancer", rolled);
            Assert.NotEqual(rolled[0], rolled[1]);
            Assert.Equal(rolled[0], rolled[2]);
        }
        finally
        {
            // The private list is emptied so the rolled dancers don't carry over into later tests
            // on the singleton.
            typeof(RandMatchPlayer).GetField("m_lstRand", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(RandMatchPlayer.Instance, new List<QuickMatchDancer>());
            MatchRoomTests.SignOut(listener);
        }
    }
}
