using System;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

public class LocationJobTests
{
    // The player's own open card, as the server sends it after the sign-in, starts the location service (GAME_LOCATION
    // here); the place it finds goes to the server with its position, for the cards and the nearby search.
    [Fact]
    public void OwnOpenCardSendsTheLocatedPlaceToTheServer()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Environment.SetEnvironmentVariable("GAME_LOCATION", "48.86,2.35,,Paris");
        try
        {
            ControlPlayer player = PlayerChatTests.SignIn(listener);
            SCShowBusinessCardInfoResultMsg card = new SCShowBusinessCardInfoResultMsg();
            card.CardInfo = new BusinessCardInfo();
            card.CardInfo.CharId = player.CharId;
            card.CardInfo.Open = true;
            PlayerChatTests.Send(SCMessageType.SC_SHOW_BUSINESS_CARD_INFO_RESULT_MSG, card);
            CSUpdateGeoInfoMsg geo = PlayerChatTests.Expect<CSUpdateGeoInfoMsg>();
            Assert.Equal("Paris", geo.Location);
            Assert.Equal(48.86, geo.Latitude, 4);
            Assert.Equal(2.35, geo.Longitude, 4);
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAME_LOCATION", null);
            PlayerChatTests.SignOut(listener);
        }
    }
}
