/*
 * The award for keeping a place in one ranking type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class KeepRankingAward : TBase
{
    private ERankingType _RankingType;

    /// <summary>
    /// Isset records which fields were assigned through their properties. Write emits only those
    /// fields.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool RankingType;
    }

    public ERankingType RankingType
    {
        get { return _RankingType; }
        // The setter marks the field as set even for the enum's default value.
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
                    // A field 1 of the wrong type is skipped, which leaves RankingType unset.
                    if (field.Type == TType.I32)
                    {
                        // The cast is not range-checked, so an integer with no matching enum
                        // member is kept as it is.
                        RankingType = (ERankingType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Unknown field ids are skipped, so extra fields in the data do not stop the
                // parse.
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
        oprot.WriteStructBegin(new TStruct("KeepRankingAward"));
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
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("KeepRankingAward(");
        sb.Append("RankingType: ");
        // Prints the enum member's name, or its number if no member matches.
        sb.Append(RankingType);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class KeepRankingAwardArray : TableArray<KeepRankingAward>
{
    public List<KeepRankingAward> VKeepRankingAward
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class KeepRankingAwardReader
{
    public static void Array2Hash(KeepRankingAwardArray vKeepRankingAward, ref Hashtable mapKeepRankingAward)
    {
        foreach (KeepRankingAward row in vKeepRankingAward.VKeepRankingAward)
        {
            // Keys are boxed ints rather than the enum, so lookups must use (int)RankingType. With
            // a duplicate type, the first row is kept and later ones are ignored.
            if (!mapKeepRankingAward.Contains((int)row.RankingType))
            {
                mapKeepRankingAward.Add((int)row.RankingType, row);
            }
        }
    }
}
