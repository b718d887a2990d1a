/*
 * Tests ScoreOption table loading. Thrift data is read back through ClientThriftSerialize, and XML
 * is read through ScoreOptionReader. The first test serializes an option and reads it back. The
 * second hand-writes Thrift binary with an unknown field id and a known id of the wrong type. The
 * third parses a small XML document with a nested combo-power list.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;
using ZenmeTec;

public class ScoreOptionTests
{
    private static ScoreOption ParseThrift(byte[] bytes)
    {
        ScoreOption option = new ScoreOption();
        ClientThriftSerialize.DeSerialize(option, bytes);
        return option;
    }

    [Fact]
    public void ThriftTableKeepsTheJudgeRadiiScoresAndComboPowers()
    {
        ScoreOption sent = new ScoreOption();
        sent.NTRA2Input0 = 7;
        sent.DYNExactPerfectRadius = 0.05;
        sent.FDYNGoodRadius = 0.2;
        sent.DYNInputBase = new List<int> { 100, 150, 200 };
        ScoreComboPower power = new ScoreComboPower();
        power.RankMin = 10;
        power.RankMax = 19;
        power.Value = 250;
        sent.DYNComboPower = new List<ScoreComboPower> { power };

        // Serializing and then deserializing checks that set fields survive the round trip and
        // unset ones stay unset.
        ScoreOption got = ParseThrift(ClientThriftSerialize.Serialize(sent));

        Assert.Equal(7, got.NTRA2Input0);
        Assert.Equal(0.05, got.DYNExactPerfectRadius);
        Assert.Equal(0.2, got.FDYNGoodRadius);
        Assert.Equal(new List<int> { 100, 150, 200 }, got.DYNInputBase);
        Assert.Single(got.DYNComboPower);
        Assert.Equal(10, got.DYNComboPower[0].RankMin);
        Assert.Equal(19, got.DYNComboPower[0].RankMax);
        Assert.Equal(250, got.DYNComboPower[0].Value);
        // A field never assigned comes back with its isset flag false, and an unset list comes
        // back null.
        Assert.False(got.__isset.nTRA2Input1);
        Assert.Null(got.Tra2ComboPower);
    }

    [Fact]
    public void ThriftTableSkipsUnknownIdsAndKnownIdsOfAnotherType()
    {
        // The struct is written by hand so it can hold fields that a ScoreOption writer would
        // never produce.
        TMemoryBuffer buffer = new TMemoryBuffer();
        TProtocol prot = new TBinaryProtocol(buffer);
        prot.WriteStructBegin(new TStruct("ScoreOption"));
        // Field id 999 is unknown to ScoreOption; the reader has to skip the string's bytes to
        // reach the fields after it.
        prot.WriteFieldBegin(new TField("unknown", TType.String, 999));
        prot.WriteString("x");
        prot.WriteFieldEnd();
        // id 1 is an int; sent as a double it is skipped
        prot.WriteFieldBegin(new TField("nTRA2Input0", TType.Double, 1));
        prot.WriteDouble(3.5);
        prot.WriteFieldEnd();
        prot.WriteFieldBegin(new TField("nTRA2Input1", TType.I32, 2));
        prot.WriteI32(9);
        prot.WriteFieldEnd();
        prot.WriteFieldStop();
        prot.WriteStructEnd();

        ScoreOption got = ParseThrift(buffer.GetBuffer());

        // Id 1 was skipped and stays unset, while id 2, sent with its declared type, reads as 9.
        Assert.False(got.__isset.nTRA2Input0);
        Assert.Equal(9, got.NTRA2Input1);
    }

    [Fact]
    public void XmlTableReadsComboPowerRanks()
    {
        string xml = "<?xml version=\"1.0\"?><ScoreOption><NTRAGood>3</NTRAGood>"
            + "<Tra2ComboPower><ScoreComboPower><RankMin>1</RankMin><RankMax>9</RankMax><Value>50</Value></ScoreComboPower></Tra2ComboPower>"
            + "</ScoreOption>";
        // Each field is read from the element of the same name; the list holds one ScoreComboPower
        // element.
        ScoreOption got = ScoreOptionReader.ParseScoreOption(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

        Assert.Equal(3, got.NTRAGood);
        Assert.Equal(9, got.Tra2ComboPower[0].RankMax);
        Assert.Equal(50, got.Tra2ComboPower[0].Value);
    }
}
