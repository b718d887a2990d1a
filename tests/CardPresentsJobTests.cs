using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// A card's presents: the player's own card asks for the player's presents and
// shows the last ones got in 5Present (one a cell), the no-present tip only when there are none.
public class CardPresentsJobTests
{
    [Fact]
    public void TheCardShowsTheLastPresentsGot()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
            const string Group = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/BusinessCard(Clone)/MainUI/InfoPanel/SubPanel/Table/5Present/";
            BusinessCardMgr.Instance.ShowBusinessCard(8L);
            // The player's own card (7) may be asked first, at sign-in, when the second table load came before it.
            CSShowBusinessCardInfoMsg ask = MatchRoomTests.Read<CSShowBusinessCardInfoMsg>(server);
            Assert.Equal(8, ask.FriendCharId == 7 ? MatchRoomTests.Read<CSShowBusinessCardInfoMsg>(server).FriendCharId : ask.FriendCharId);
            BusinessCardInfo card = new BusinessCardInfo { CharId = 8, Name = "Other", Level = 1, HeadIconId = "0", VipDecalIds = new Dictionary<byte, int>() };
            card.AvatarList = new List<AvatarInfo>();
            card.VipAvatarList = new List<AvatarInfo>();
            MatchRoomTests.Send(server, SCMessageType.SC_SHOW_BUSINESS_CARD_INFO_RESULT_MSG, new SCShowBusinessCardInfoResultMsg { CardInfo = card });
            Assert.Equal(8, MatchRoomTests.Read<CSMyGiftsMsg>(server).CharId);
            Assert.NotNull(GameObject.Find(Group + "NoPresentTip"));

            Wish rose = new Wish { WishId = 1, Items = new List<SimpleMallItem> { new SimpleMallItem { ItemId = 60103, Count = 3 } } };
            MatchRoomTests.Send(server, SCMessageType.SC_MY_GIFTS_MSG, new SCMyGiftsMsg { CharId = 8, Datas = new List<Wish> { rose } });
            ClientLoginTests.RunUntil(() => GameObject.Find(Group + "Grid/Item0") != null);
            Assert.Null(GameObject.Find(Group + "Grid/Item1"));
            Assert.Null(GameObject.Find(Group + "NoPresentTip"));
        }
        finally
        {
            BusinessCardMgr.Instance.CloseUI();
            ClientLoginTests.Frames(5);
            MatchRoomTests.SignOut(listener);
        }
    }
}
