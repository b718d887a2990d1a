using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class LocationJobTests
{
    const string Search = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/FriendMain(Clone)/MainUI/SearchPanel/";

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

    // Nearby's list, pulled up past its end and let go, asks for the next page (LoadingTip) once, listed below the first.
    [Fact]
    public void NearbyListPulledPastItsEndListsTheNextPageBelowTheFirst()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            FriendsJobTests.OnFriendScreen(listener, EFriendUIPage.Search);
            UICamera.Click(GameObject.Find(Search + "NearButton"));
            CSNearQueryCharacterMsg first = PlayerChatTests.Expect<CSNearQueryCharacterMsg>();
            Assert.Equal(0, first.StartIndex);
            List<BusinessCardInfo> page = new List<BusinessCardInfo>();
            for (int i = 1; i <= first.PageSize; i++)
            {
                page.Add(new BusinessCardInfo { CharId = 100 + i, Name = "Near" + i, HeadIconId = "1" });
            }
            PlayerChatTests.Receive(SCMessageType.SC_NEAR_CHARACTER_MSG, new SCNearCharacterMsg { CharInfos = page }, () => GameObject.Find(Search + "DragPanel/Offset/0001") != null);

            UIDraggablePanel list = GameObject.Find(Search + "DragPanel").GetComponent<UIDraggablePanel>();
            list.Press(true);
            list.Drag(new Vector2(0, 100 * first.PageSize));
            ClientLoginTests.Frames(2);
            list.Press(false);
            CSNearQueryCharacterMsg next = PlayerChatTests.Expect<CSNearQueryCharacterMsg>();
            Assert.Equal(first.PageSize, next.StartIndex);
            Assert.Equal(first.PageSize, next.PageSize);
            // let go again while that page loads: it is not asked for again
            list.Press(true);
            list.Press(false);
            Assert.ThrowsAny<Exception>(() => PlayerChatTests.Expect<CSNearQueryCharacterMsg>());
            page = new List<BusinessCardInfo> { new BusinessCardInfo { CharId = 121, Name = "Near21", HeadIconId = "1" } };
            PlayerChatTests.Receive(SCMessageType.SC_NEAR_CHARACTER_MSG, new SCNearCharacterMsg { CharInfos = page }, () => GameObject.Find(Search + "DragPanel/Offset/0021") != null);
        }
        finally
        {
            PlayerChatTests.SignOut(listener);
        }
    }
}
