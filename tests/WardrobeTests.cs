using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

public class WardrobeTests
{
    // A bag avatar put on in the wardrobe is sent as the new outfit; the server's body sync wears it.
    [Fact]
    public void ChangingClothesSendsTheOutfitAndTheServersSyncWearsIt()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            BaseAvatarArray table = new BaseAvatarArray();
            BaseAvatar row = new BaseAvatar();
            row.NId = 2001;
            row.EPart = EAvatarParts.Body;
            table.VBaseAvatar = new List<BaseAvatar> { row };
            MatchRoomTests.Loader().ParseThriftBaseAvatar(TestDataLoader.Bytes(table));
            SCBagItemsInfoMsg bag = new SCBagItemsInfoMsg();
            BaseItemInfo coat = new BaseItemInfo();
            coat.Type = 2;
            coat.TemplateId = 2001;
            coat.InstanceId = 901;
            coat.Count = 1;
            bag.Items = new List<BaseItemInfo> { coat };
            MatchRoomTests.Send(server, SCMessageType.SC_BAG_ITEMS_INFO_MSG, bag);
            ClientLoginTests.RunUntil(() => Bag.Instance.GetAvatarItem(901L) != null);

            MatchRoomTests.Tables();
            Wardrobe.Instance.InitData();
            Wardrobe.Instance.WardrobePlayerEquip.UpdateWardrobePlayerEquip(Bag.Instance.GetAvatarItem(901L));
            Wardrobe.Instance.SendChangeAvatar();
            Assert.Contains(901L, MatchRoomTests.Read<CSChangeAvatarMsg>(server).ChangedAvatarIds);

            SCSyncBodyAvatarMsg sync = new SCSyncBodyAvatarMsg();
            AvatarItemInfo worn = new AvatarItemInfo();
            worn.InstanceId = 901;
            worn.TemplateId = 2001;
            sync.BodyAvatars = new List<AvatarItemInfo> { worn };
            MatchRoomTests.Send(server, SCMessageType.SC_SYNC_BODY_AVATAR_MSG, sync);
            ClientLoginTests.RunUntil(() => Bag.Instance.GetEquipItem(EAvatarParts.Body) != null && Bag.Instance.GetEquipItem(EAvatarParts.Body).ID == 901);
            Assert.Null(Bag.Instance.GetAvatarItem(901L));
        }
        finally
        {
            Wardrobe.Instance.ResetData();
            Bag.Instance.ClearEquips();
            Bag.Instance.ClearAvatars();
            MatchRoomTests.SignOut(listener);
        }
    }
}
