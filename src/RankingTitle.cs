/*
 * The title row of one ranking type: its parent type, sprites, record text and when it updates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row describing one ranking type. Its nine values travel over Thrift as fields 1 to 9, and the
/// three enum values are sent as I32.
/// </summary>
[Serializable]
public class RankingTitle : TBase
{
    private ERankingType _RankingType;
    private ERankingParentType _ParentType;
    private string _RankListSprite0;
    private string _RankListSprite1;
    private string _RankListSprite2;
    private string _Record;
    private EUpdateRankType _UpdateType;
    private int _UpdateDate;
    private int _UpdateTime;

    /// <summary>
    /// Only the property setters raise these flags, and Read assigns through the setters. After
    /// Read on a fresh object, a flag is true only for a field that arrived with the expected wire
    /// type.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool RankingType;
        public bool ParentType;
        public bool RankListSprite0;
        public bool RankListSprite1;
        public bool RankListSprite2;
        public bool Record;
        public bool UpdateType;
        public bool UpdateDate;
        public bool UpdateTime;
    }

    public ERankingType RankingType
    {
        get { return _RankingType; }
        // Setting any value, the enum's default included, marks the field so that Write sends it.
        set { __isset.RankingType = true; _RankingType = value; }
    }

    public ERankingParentType ParentType
    {
        get { return _ParentType; }
        set { __isset.ParentType = true; _ParentType = value; }
    }

    public string RankListSprite0
    {
        get { return _RankListSprite0; }
        set { __isset.RankListSprite0 = true; _RankListSprite0 = value; }
    }

    public string RankListSprite1
    {
        get { return _RankListSprite1; }
        set { __isset.RankListSprite1 = true; _RankListSprite1 = value; }
    }

    public string RankListSprite2
    {
        get { return _RankListSprite2; }
        set { __isset.RankListSprite2 = true; _RankListSprite2 = value; }
    }

    public string Record
    {
        get { return _Record; }
        set { __isset.Record = true; _Record = value; }
    }

    public EUpdateRankType UpdateType
    {
        get { return _UpdateType; }
        set { __isset.UpdateType = true; _UpdateType = value; }
    }

    public int UpdateDate
    {
        get { return _UpdateDate; }
        set { __isset.UpdateDate = true; _UpdateDate = value; }
    }

    public int UpdateTime
    {
        get { return _UpdateTime; }
        set { __isset.UpdateTime = true; _UpdateTime = value; }
    }

    /// <summary>
    /// Reads field headers until the Stop marker. Fields may arrive in any order, and an id seen
    /// twice keeps the later value.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Ids outside 1 to 9 are skipped with TProtocolUtil.Skip, as are known ids with an
            // unexpected wire type. This keeps the reader aligned on the next field header instead
            // of failing.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        // The cast does not check the value: an int with no matching ERankingType
                        // member is stored as that number.
                        RankingType = (ERankingType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        ParentType = (ERankingParentType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    // Fields 3 to 6 must arrive as String. Any other type is skipped and leaves
                    // the property null and unflagged.
                    if (field.Type == TType.String)
                    {
                        RankListSprite0 = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.String)
                    {
                        RankListSprite1 = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.String)
                    {
                        RankListSprite2 = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.String)
                    {
                        Record = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        UpdateType = (EUpdateRankType)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 8:
                    if (field.Type == TType.I32)
                    {
                        UpdateDate = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 9:
                    if (field.Type == TType.I32)
                    {
                        UpdateTime = iprot.ReadI32();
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

    /// <summary>
    /// Writes the set fields in id order, reusing one TField for every header, and then closes the
    /// struct with the stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("RankingTitle"));
        TField field = new TField();
        if (__isset.RankingType)
        {
            field.Name = "RankingType";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Enums go out as their int value, matching the casts in Read, so a round trip keeps
            // even undefined enum numbers.
            oprot.WriteI32((int)RankingType);
            oprot.WriteFieldEnd();
        }
        if (__isset.ParentType)
        {
            field.Name = "ParentType";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)ParentType);
            oprot.WriteFieldEnd();
        }
        // A string is written only if it is both set and non-null. Assigning null still raises the
        // flag, but the field is then left out, so a later Read leaves it null and unflagged.
        if (RankListSprite0 != null && __isset.RankListSprite0)
        {
            field.Name = "RankListSprite0";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(RankListSprite0);
            oprot.WriteFieldEnd();
        }
        if (RankListSprite1 != null && __isset.RankListSprite1)
        {
            field.Name = "RankListSprite1";
            field.Type = TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(RankListSprite1);
            oprot.WriteFieldEnd();
        }
        if (RankListSprite2 != null && __isset.RankListSprite2)
        {
            field.Name = "RankListSprite2";
            field.Type = TType.String;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(RankListSprite2);
            oprot.WriteFieldEnd();
        }
        if (Record != null && __isset.Record)
        {
            field.Name = "Record";
            field.Type = TType.String;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Record);
            oprot.WriteFieldEnd();
        }
        if (__isset.UpdateType)
        {
            field.Name = "UpdateType";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)UpdateType);
            oprot.WriteFieldEnd();
        }
        // Date and time are plain ints and are written whenever flagged, 0 included. Nothing here
        // checks their range.
        if (__isset.UpdateDate)
        {
            field.Name = "UpdateDate";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(UpdateDate);
            oprot.WriteFieldEnd();
        }
        if (__isset.UpdateTime)
        {
            field.Name = "UpdateTime";
            field.Type = TType.I32;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(UpdateTime);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field whether set or not. A null string appends nothing, so an unset sprite
    /// shows as a label with an empty value.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("RankingTitle(");
        sb.Append("RankingType: ");
        sb.Append(RankingType);
        sb.Append(",ParentType: ");
        sb.Append(ParentType);
        sb.Append(",RankListSprite0: ");
        sb.Append(RankListSprite0);
        sb.Append(",RankListSprite1: ");
        sb.Append(RankListSprite1);
        sb.Append(",RankListSprite2: ");
        sb.Append(RankListSprite2);
        sb.Append(",Record: ");
        sb.Append(Record);
        sb.Append(",UpdateType: ");
        sb.Append(UpdateType);
        sb.Append(",UpdateDate: ");
        sb.Append(UpdateDate);
        sb.Append(",UpdateTime: ");
        sb.Append(UpdateTime);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class RankingTitleArray : TableArray<RankingTitle>
{
    /// <summary>
    /// Exposes the inherited Rows list under this name. Setting it replaces that list.
    /// </summary>
    public List<RankingTitle> VRankingTitle
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class RankingTitleReader
{
    /// <summary>
    /// Keys each row by (int)RankingType, so lookups need an int key. A boxed ERankingType does not
    /// equal the boxed int in a Hashtable, so a row whose type casts to 3 is found with
    /// mapRankingTitle[3]. The first row for each type wins, and entries already in the map are
    /// kept.
    /// </summary>
    public static void Array2Hash(RankingTitleArray vRankingTitle, ref Hashtable mapRankingTitle)
    {
        foreach (RankingTitle row in vRankingTitle.VRankingTitle)
        {
            if (!mapRankingTitle.Contains((int)row.RankingType))
            {
                mapRankingTitle.Add((int)row.RankingType, row);
            }
        }
    }
}
