/*
 * Checks ClientThriftSerialize's Thrift binary encoding. RoundTrip serializes one message and
 * deserializes the bytes into a fresh T, so each assert sees only what the bytes carried,
 * including which __isset flags came back. One test writes its bytes by hand with TBinaryProtocol
 * to give the reader fields no generated message would send.
 */
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;
using ZenmeTec;

public class MessageSerializationTests
{
    private static T RoundTrip<T>(TBase sent) where T : TBase, new()
    {
        T got = new T();
        ClientThriftSerialize.DeSerialize(got, ClientThriftSerialize.Serialize(sent));
        return got;
    }

    [Fact]
    public void OnlyFieldsThatWereSetAndNotNullAreWritten()
    {
        CSQueryWishMsg query = new CSQueryWishMsg();
        // CharId is 0, yet it still comes back marked as set: what gets written is decided by the
        // set flag, not the value.
        query.CharId = 0;
        query.Type = WishType.DONATE;

        CSQueryWishMsg got = RoundTrip<CSQueryWishMsg>(query);

        Assert.True(got.__isset.charId && got.__isset.type);
        Assert.False(got.__isset.startIndex || got.__isset.size);
        Assert.Equal(WishType.DONATE, got.Type);

        // Setting a list to null writes the same bytes as never setting it.
        SCMyGiftsMsg gifts = new SCMyGiftsMsg();
        gifts.Datas = null;
        Assert.Equal(ClientThriftSerialize.Serialize(new SCMyGiftsMsg()), ClientThriftSerialize.Serialize(gifts));
    }

    [Fact]
    public void ReaderSkipsUnknownIdsAndKnownIdsOfAnotherWireType()
    {
        TMemoryBuffer buffer = new TMemoryBuffer();
        TProtocol prot = new TBinaryProtocol(buffer);
        prot.WriteStructBegin(new TStruct("CSQueryWishMsg"));
        // Field 1 is charId, but it is sent as a string instead of an i64. The reader has to skip
        // it by its wire type, so charId stays unset.
        prot.WriteFieldBegin(new TField("charId", TType.String, 1));
        prot.WriteString("not an i64");
        // Unknown field 50 is a struct holding a list of structs, and field 51 is a map of i64 to
        // lists of strings. Skipping them has to consume every nested container.
        prot.WriteFieldBegin(new TField("", TType.Struct, 50));
        prot.WriteFieldBegin(new TField("", TType.List, 1));
        prot.WriteListBegin(new TList(TType.Struct, 1));
        prot.WriteFieldBegin(new TField("", TType.I32, 2));
        prot.WriteI32(4);
        prot.WriteFieldStop();
        prot.WriteFieldStop();
        prot.WriteFieldBegin(new TField("", TType.Map, 51));
        prot.WriteMapBegin(new TMap(TType.I64, TType.List, 1));
        prot.WriteI64(9);
        prot.WriteListBegin(new TList(TType.String, 1));
        prot.WriteString("x");
        // StartIndex reading back as 7 shows the skips above used up exactly the bytes of fields
        // 1, 50 and 51.
        prot.WriteFieldBegin(new TField("startIndex", TType.I32, 3));
        prot.WriteI32(7);
        prot.WriteFieldStop();

        CSQueryWishMsg got = new CSQueryWishMsg();
        ClientThriftSerialize.DeSerialize(got, buffer.GetBuffer());

        Assert.Equal(7, got.StartIndex);
        Assert.False(got.__isset.charId);
    }

    [Fact]
    public void NestedStructsListsAndMapsRoundTrip()
    {
        SimpleMallItem item = new SimpleMallItem();
        item.ItemId = 3001;
        Wish wish = new Wish();
        wish.WishId = 12;
        wish.Items = new List<SimpleMallItem> { item };
        SCMyGiftsMsg gifts = new SCMyGiftsMsg();
        // The second Wish is empty, so its wishId must stay unset after the round trip.
        gifts.Datas = new List<Wish> { wish, new Wish() };

        SCMyGiftsMsg gotGifts = RoundTrip<SCMyGiftsMsg>(gifts);

        Assert.Equal(2, gotGifts.Datas.Count);
        Assert.Equal(12, gotGifts.Datas[0].WishId);
        Assert.Equal(3001, gotGifts.Datas[0].Items[0].ItemId);
        Assert.False(gotGifts.Datas[1].__isset.wishId);

        SCChatMsg chat = new SCChatMsg();
        chat.FromPlayer = new PlayerBaseInfo();
        // A byte-keyed map inside a nested struct, compared entry by entry after the round trip.
        chat.FromPlayer.VipDecalIds = new Dictionary<byte, int> { { 1, 40 }, { 6, 41 } };

        SCChatMsg gotChat = RoundTrip<SCChatMsg>(chat);

        Assert.Equal(chat.FromPlayer.VipDecalIds, gotChat.FromPlayer.VipDecalIds);
        Assert.False(gotChat.FromPlayer.__isset.charId);
    }
}
