/*
 * One award row of a guild ranking: the rank range it covers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct with three optional i32 fields: ranking type (id 1), top rank (id 2) and bottom
/// rank (id 3). Each setter raises its flag in __isset, and Write emits only flagged fields.
/// </summary>
[Serializable]
public class GuildRankAward : TBase
{
    private ERankingType _RankingType;
    private int _TopRank;
    private int _BottomRank;

    /// <summary>
    /// Records which fields were assigned, either by a setter or during Read. A field never
    /// assigned is left out by Write.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool RankingType;
        public bool TopRank;
        public bool BottomRank;
    }

    public ERankingType RankingType
    {
        get { return _RankingType; }
        set { __isset.RankingType = true; _RankingType = value; }
    }

    public int TopRank
    {
        get { return _TopRank; }
        set { __isset.TopRank = true; _TopRank = value; }
    }

    public int BottomRank
    {
        get { return _BottomRank; }
        set { __isset.BottomRank = true; _BottomRank = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            // Reads field headers until the Stop marker, so the order of fields on the wire does
            // not matter.
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    // If the id matches but the wire type is not I32, the field is skipped, and
                    // the property and its flag stay untouched.
                    if (field.Type == TType.I32)
                    {
                        // The raw int is cast to the enum without a range check, so a value
                        // outside the enum is kept as a number.
                        RankingType = (ERankingType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        TopRank = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        BottomRank = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Unknown field ids are skipped, so data that carries extra fields still reads.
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
        oprot.WriteStructBegin(new TStruct("GuildRankAward"));
        // One TField object is reused for every field header.
        TField field = new TField();
        if (__isset.RankingType)
        {
            field.Name = "RankingType";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)RankingType);
            oprot.WriteFieldEnd();
        }
        if (__isset.TopRank)
        {
            field.Name = "TopRank";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(TopRank);
            oprot.WriteFieldEnd();
        }
        if (__isset.BottomRank)
        {
            field.Name = "BottomRank";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(BottomRank);
            oprot.WriteFieldEnd();
        }
        // The Stop marker ends the struct, which is what ends a reader's loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        // Prints all three values whether or not they were set.
        StringBuilder sb = new StringBuilder("GuildRankAward(");
        sb.Append("RankingType: ");
        sb.Append(RankingType);
        sb.Append(",TopRank: ");
        sb.Append(TopRank);
        sb.Append(",BottomRank: ");
        sb.Append(BottomRank);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// VGuildRankAward exposes the base Rows list under the table's own name.
/// </summary>
[Serializable]
public class GuildRankAwardArray : TableArray<GuildRankAward>
{
    public List<GuildRankAward> VGuildRankAward
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class GuildRankAwardReader
{
    // Rows are grouped into one list per ranking type, keyed by the type as int.
    public static void Array2Hash(GuildRankAwardArray vGuildRankAward, ref Hashtable mapGuildRankAward)
    {
        // For example, rows of types 1, 2, 1 give two entries: 1 maps to the first and third rows,
        // and 2 maps to the second row. Table order is kept within each list.
        foreach (GuildRankAward row in vGuildRankAward.VGuildRankAward)
        {
            // A missing key reads as null from the Hashtable, which starts a new list for that
            // type.
            List<GuildRankAward> lst = mapGuildRankAward[(int)row.RankingType] as List<GuildRankAward>;
            if (lst == null)
            {
                lst = new List<GuildRankAward>();
                mapGuildRankAward.Add((int)row.RankingType, lst);
            }
            lst.Add(row);
        }
    }

}
