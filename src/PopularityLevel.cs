/*
 * One popularity level: the popularity it starts at, the titles for each sex, its award flag and
 * the function it runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A row of the level table; unlike the other tables here it is keyed by NLevel rather than an ID.
/// </summary>
[Serializable]
public class PopularityLevel : TBase
{
    /// <summary>
    /// Backing fields; changing them directly would bypass the presence flags that Write relies on.
    /// </summary>
    private int _NLevel;
    private int _NPopularity;
    private string _TitleMale;
    private string _TitleFemale;
    private int _AwardFlag;
    private int _Function;

    /// <summary>
    /// One flag per field; each setter raises it, and Write checks it before sending the field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool NLevel;
        public bool NPopularity;
        public bool TitleMale;
        public bool TitleFemale;
        public bool AwardFlag;
        public bool Function;
    }

    public int NLevel
    {
        get { return _NLevel; }
        set { __isset.NLevel = true; _NLevel = value; }
    }

    public int NPopularity
    {
        get { return _NPopularity; }
        set { __isset.NPopularity = true; _NPopularity = value; }
    }

    public string TitleMale
    {
        get { return _TitleMale; }
        set { __isset.TitleMale = true; _TitleMale = value; }
    }

    public string TitleFemale
    {
        get { return _TitleFemale; }
        set { __isset.TitleFemale = true; _TitleFemale = value; }
    }

    public int AwardFlag
    {
        get { return _AwardFlag; }
        set { __isset.AwardFlag = true; _AwardFlag = value; }
    }

    public int Function
    {
        get { return _Function; }
        set { __isset.Function = true; _Function = value; }
    }

    /// <summary>
    /// Reads fields 1 to 6 by ID with their expected wire types: 1, 2, 5 and 6 as i32, and 3 and 4
    /// as strings. A field of the wrong type or an unknown ID is skipped. Fields missing from the
    /// stream keep their prior values and flags, as Read clears nothing.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Dispatch is by field ID alone, so the names Write attaches to fields play no part
            // when reading.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        NLevel = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        NPopularity = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.String)
                    {
                        TitleMale = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.String)
                    {
                        TitleFemale = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        AwardFlag = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        Function = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Unknown IDs are skipped so extra fields do not stop the read.
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Sends flagged fields in ID order and ends with Stop. The two titles also need a non-null
    /// value, so a title set to null is flagged yet left out; the integer fields go out whenever
    /// flagged, 0 included.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("PopularityLevel"));
        // One TField is reused; every block sets name, type and ID before writing it.
        TField field = new TField();
        if (__isset.NLevel)
        {
            field.Name = "NLevel";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NLevel);
            oprot.WriteFieldEnd();
        }
        if (__isset.NPopularity)
        {
            field.Name = "NPopularity";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NPopularity);
            oprot.WriteFieldEnd();
        }
        if (TitleMale != null && __isset.TitleMale)
        {
            field.Name = "TitleMale";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(TitleMale);
            oprot.WriteFieldEnd();
        }
        if (TitleFemale != null && __isset.TitleFemale)
        {
            field.Name = "TitleFemale";
            field.Type = TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(TitleFemale);
            oprot.WriteFieldEnd();
        }
        if (__isset.AwardFlag)
        {
            field.Name = "AwardFlag";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(AwardFlag);
            oprot.WriteFieldEnd();
        }
        if (__isset.Function)
        {
            field.Name = "Function";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Function);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all six fields regardless of flags: a row with only NLevel 2 set prints
    /// PopularityLevel(NLevel: 2,NPopularity: 0,TitleMale: ,TitleFemale: ,AwardFlag: 0,Function:
    /// 0).
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("PopularityLevel(");
        sb.Append("NLevel: ");
        sb.Append(NLevel);
        sb.Append(",NPopularity: ");
        sb.Append(NPopularity);
        sb.Append(",TitleMale: ");
        sb.Append(TitleMale);
        sb.Append(",TitleFemale: ");
        sb.Append(TitleFemale);
        sb.Append(",AwardFlag: ");
        sb.Append(AwardFlag);
        sb.Append(",Function: ");
        sb.Append(Function);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class PopularityLevelArray : TableArray<PopularityLevel>
{
    /// <summary>
    /// Gets and sets the base type's Rows under this table's name.
    /// </summary>
    public List<PopularityLevel> VPopularityLevel
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class PopularityLevelReader
{
    /// <summary>
    /// Builds the lookup by level number. The first row for each NLevel is kept: rows with levels
    /// 1, 2, 2 leave keys 1 and 2, holding the first level-2 row. Entries already in the map stay,
    /// and the map must be non-null. Rows with no NLevel set share key 0.
    /// </summary>
    public static void Array2Hash(PopularityLevelArray vPopularityLevel, ref Hashtable mapPopularityLevel)
    {
        foreach (PopularityLevel row in vPopularityLevel.VPopularityLevel)
        {
            // Contains compares the boxed int keys by value, which is what makes this duplicate
            // check work.
            if (!mapPopularityLevel.Contains(row.NLevel))
            {
                mapPopularityLevel.Add(row.NLevel, row);
            }
        }
    }
}
