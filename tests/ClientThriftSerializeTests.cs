/*
 * Round-trips s_VersionCRC through ClientThriftSerialize using the Thrift binary protocol. The
 * first test serializes a struct, reads it back and checks the isset flags. The second hand-writes
 * a binary stream full of fields the struct does not know, or knows under another wire type. It
 * checks that the reader passes over them and still reads the fields it can.
 */
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;
using ZenmeTec;

public class ClientThriftSerializeTests
{
    [Fact]
    public void StructReadBackKeepsExactlyTheFieldsThatWereSet()
    {
        s_VersionCRC sent = new s_VersionCRC();
        sent.SzName = "ui/main.assetbundle";
        // Zero and a negative size are still set values, so the read-back must mark them as set
        // rather than treat them as defaults.
        sent.ICRC = 0;
        sent.Size = -5;

        s_VersionCRC got = new s_VersionCRC();
        ClientThriftSerialize.DeSerialize(got, ClientThriftSerialize.Serialize(sent));

        Assert.True(got.__isset.szName && got.__isset.iCRC && got.__isset.Size);
        Assert.False(got.__isset.AssetType || got.__isset.DownloadInit);
        Assert.Equal("ui/main.assetbundle", got.SzName);
        Assert.Equal(0, got.ICRC);
        Assert.Equal(-5, got.Size);
    }

    [Fact]
    public void ReaderSkipsUnknownFieldsOfEveryWireTypeAndKnownIdsOfAnotherType()
    {
        TMemoryBuffer buffer = new TMemoryBuffer();
        TProtocol prot = new TBinaryProtocol(buffer);
        // TBinaryProtocol writes nothing for field or struct ends, so only the begins and the stop
        // markers are written here.
        prot.WriteStructBegin(new TStruct("s_VersionCRC"));
        prot.WriteFieldBegin(new TField("szName", TType.String, 1));
        prot.WriteString("a");
        prot.WriteFieldBegin(new TField("", TType.Bool, 10));
        prot.WriteBool(true);
        prot.WriteFieldBegin(new TField("", TType.Byte, 11));
        prot.WriteByte(3);
        prot.WriteFieldBegin(new TField("", TType.Double, 12));
        prot.WriteDouble(1.5);
        prot.WriteFieldBegin(new TField("", TType.I16, 13));
        prot.WriteI16(-2);
        prot.WriteFieldBegin(new TField("", TType.I32, 14));
        prot.WriteI32(9);
        prot.WriteFieldBegin(new TField("", TType.I64, 15));
        prot.WriteI64(long.MaxValue);
        prot.WriteFieldBegin(new TField("", TType.String, 16));
        prot.WriteString("skipped");
        // Field 17 is a nested struct holding one list field. Its own stop marker ends the nested
        // struct, and the outer fields carry on after it.
        prot.WriteFieldBegin(new TField("", TType.Struct, 17));
        prot.WriteFieldBegin(new TField("", TType.List, 1));
        prot.WriteListBegin(new TList(TType.String, 2));
        prot.WriteString("x");
        prot.WriteString("y");
        prot.WriteFieldStop();
        prot.WriteFieldBegin(new TField("", TType.Map, 18));
        prot.WriteMapBegin(new TMap(TType.I64, TType.Byte, 1));
        prot.WriteI64(4);
        prot.WriteByte(5);
        prot.WriteFieldBegin(new TField("", TType.Set, 19));
        prot.WriteSetBegin(new TSet(TType.I32, 2));
        prot.WriteI32(1);
        prot.WriteI32(2);
        prot.WriteFieldBegin(new TField("", TType.List, 20));
        prot.WriteListBegin(new TList(TType.Double, 1));
        prot.WriteDouble(2.5);
        // Id 2 is iCRC but arrives as a string, so it is skipped and iCRC stays unset. Reading id
        // 3 afterwards shows that the reader goes on past it.
        prot.WriteFieldBegin(new TField("iCRC", TType.String, 2));
        prot.WriteString("not an i64");
        prot.WriteFieldBegin(new TField("AssetType", TType.I32, 3));
        prot.WriteI32(7);
        prot.WriteFieldStop();

        s_VersionCRC got = new s_VersionCRC();
        ClientThriftSerialize.DeSerialize(got, buffer.GetBuffer());

        Assert.Equal("a", got.SzName);
        Assert.Equal(7, got.AssetType);
        Assert.False(got.__isset.iCRC);
    }
}
