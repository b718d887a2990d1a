using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

public class BusinessCardJobTests
{
    // Saving the edited card sends only what changed; the server's OK puts it on the player's own card, and new mood
    // words ask for the card again.
    [Fact]
    public void SavedCardFieldsGoToTheServerAndItsOkPutsThemOnTheOwnCard()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            ControlPlayer player = PlayerChatTests.SignIn(listener);
            PlayerChatTests.Drain();
            BusinessCardMgr.Instance.SendSaveBusinessCardInfoMsg(null, null, 255, "Dancing all day", null, 172, int.MaxValue, true, short.MaxValue);
            CSSaveBusinessCardInfoMsg save = PlayerChatTests.Expect<CSSaveBusinessCardInfoMsg>();
            Assert.Equal(172, save.Info.Height);
            Assert.Equal("Dancing all day", save.Info.MoodMessage);
            Assert.False(save.Info.__isset.weight);

            PlayerChatTests.Receive(SCMessageType.SC_SAVE_BUSINESS_CARD_INFO_OK_MSG, new SCSaveBusinessCardInfoOKMsg(), () => player.selfBusinessCardInfo.Height == 172);
            Assert.Equal("Dancing all day", player.selfBusinessCardInfo.MoodMessage);
            Assert.Equal(7, PlayerChatTests.Expect<CSShowBusinessCardInfoMsg>().FriendCharId);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
