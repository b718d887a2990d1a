/*
 * The challenge settings of one ranking type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class ChallengeLine : TBase
{
    /// <summary>
    /// Kept as the enum in memory, but read and written on the wire as an I32.
    /// </summary>
    private ERankingType _RankingType;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool RankingType;
    }

    public ERankingType RankingType
    {
        get { return _RankingType; }
        // Setting the property raises the flag, so Write emits the field even for the enum's zero
        // value.
        set { __isset.RankingType = true; _RankingType = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        // The cast accepts any i32, including one that matches no named
                        // ERankingType member.
                        RankingType = (ERankingType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("ChallengeLine"));
        TField field = new TField();
        // If never set, the field is left out entirely, so a reader sees no field 1.
        if (__isset.RankingType)
        {
            field.Name = "RankingType";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)RankingType);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ChallengeLine(");
        sb.Append("RankingType: ");
        // Appends the enum member's name, or the bare number when no member matches.
        sb.Append(RankingType);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class ChallengeLineArray : TableArray<ChallengeLine>
{
    public List<ChallengeLine> VChallengeLine
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class ChallengeLineReader
{
    public static void Array2Hash(ChallengeLineArray vChallengeLine, ref Hashtable mapChallengeLine)
    {
        foreach (ChallengeLine row in vChallengeLine.VChallengeLine)
        {
            // The key is the enum cast to int. Hashtable compares boxed values by type as well as
            // value, so a lookup must also use an int key; a boxed ERankingType would not match.
            // Only the first row of each ranking type is kept.
            if (!mapChallengeLine.Contains((int)row.RankingType))
            {
                mapChallengeLine.Add((int)row.RankingType, row);
            }
        }
    }
}
