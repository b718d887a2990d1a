using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Xunit;
using ZenmeTec;

public class WardrobeTests
{
    // A body avatar row (2001) and a bag holding one coat of it, valid until the time given (0: for ever).
    static void Coat(Socket server, long instanceId, int validTime)
    {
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
        coat.InstanceId = instanceId;
        coat.Count = 1;
        coat.ValidTime = validTime;
        bag.Items = new List<BaseItemInfo> { coat };
        MatchRoomTests.Send(server, SCMessageType.SC_BAG_ITEMS_INFO_MSG, bag);
        ClientLoginTests.RunUntil(() => Bag.Instance.GetAvatarItem(instanceId) != null);
    }

    // A bag avatar put on in the wardrobe is sent as the new outfit; the server's body sync wears it.
    [Fact]
    public void ChangingClothesSendsTheOutfitAndTheServersSyncWearsIt()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            Coat(server, 901, 0);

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

    // Renewing an overdue bag avatar for 7 days sends its instance and the time chosen; the server's new valid time
    // makes it current again.
    [Fact]
    public void RenewingAnOverdueItemSendsTheChosenTimeAndTheUpdateMakesItCurrent()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            GlobalValue.RecvServerTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Coat(server, 902, ValidTime(DateTime.Now.AddDays(-1)));
            Assert.True(Bag.Instance.GetAvatarItem(902L).IsOverDue());

            Wardrobe.Instance.RenewItem = new WardrobeItemData(Bag.Instance.GetAvatarItem(902L), false, 0);
            Wardrobe.Instance.IsRenewForever = false;
            Wardrobe.Instance.Renew();
            CSItemRenewMsg renew = MatchRoomTests.Read<CSItemRenewMsg>(server);
            Assert.Equal(902L, renew.ItemInstanceId);
            Assert.Equal((byte)EShopBuyTime.Seven, renew.ValidTimeType);

            SCUpdateItemInfoMsg update = new SCUpdateItemInfoMsg();
            BaseItemInfo renewed = new BaseItemInfo();
            renewed.InstanceId = 902;
            renewed.Count = 1;
            renewed.ValidTime = ValidTime(DateTime.Now.AddDays(7));
            update.UpdateItems = new List<BaseItemInfo> { renewed };
            MatchRoomTests.Send(server, SCMessageType.SC_UPDATE_ITEM_INFO_MSG, update);
            ClientLoginTests.RunUntil(() => !Bag.Instance.GetAvatarItem(902L).IsOverDue());
        }
        finally
        {
            Wardrobe.Instance.RenewItem = null;
            Wardrobe.Instance.IsRenewForever = true;
            Bag.Instance.ClearAvatars();
            MatchRoomTests.SignOut(listener);
        }
    }

    // A valid-until time as the client reckons it (yyMMddHHmm, wrapping past int's range as its own sum does).
    static int ValidTime(DateTime time)
    {
        return time.Minute + time.Hour * 100 + time.Day * 10000 + time.Month * 1000000 + time.Year % 100 * 100000000;
    }
}
