/*
 * One avatar DIY entry: a colour (red, green and blue measures from 0 to 255) or, for ids above
 * 1000, a pattern.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row type for one avatar DIY entry, carried as Thrift fields 1 to 5 in declared order. Each
/// private field is paired with a flag in __isset, and that flag decides whether Write emits the
/// field.
/// </summary>
[Serializable]
public class AvatarDIY : TBase
{
    private int _ID;
    private int _RMeasure;
    private int _GMeasure;
    private int _BMeasure;
    private string _PatternName;

    /// <summary>
    /// Public, so a caller can clear a flag directly to drop a field from the next Write without
    /// changing its value. The properties below only ever set flags to true.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool RMeasure;
        public bool GMeasure;
        public bool BMeasure;
        public bool PatternName;
    }

    public int ID
    {
        get { return _ID; }
        // Every setter marks its field as present, even for a default value, so setting ID = 0
        // still makes Write emit field 1.
        set { __isset.ID = true; _ID = value; }
    }

    public int RMeasure
    {
        get { return _RMeasure; }
        set { __isset.RMeasure = true; _RMeasure = value; }
    }

    public int GMeasure
    {
        get { return _GMeasure; }
        set { __isset.GMeasure = true; _GMeasure = value; }
    }

    public int BMeasure
    {
        get { return _BMeasure; }
        set { __isset.BMeasure = true; _BMeasure = value; }
    }

    public string PatternName
    {
        get { return _PatternName; }
        // Assigning null still sets the flag, but Write also checks for null, so PatternName =
        // null is never written.
        set { __isset.PatternName = true; _PatternName = value; }
    }

    /// <summary>
    /// Reads fields until the Stop marker. Nothing is reset first, so a field absent from the
    /// stream keeps its previous value and flag.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // An unknown id, or a known id with an unexpected wire type, is skipped whole so the
            // protocol lands on the next field header. For example, field 2 arriving as a string
            // leaves RMeasure untouched.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        ID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        RMeasure = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        GMeasure = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        BMeasure = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.String)
                    {
                        PatternName = iprot.ReadString();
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
    /// Emits only flagged fields, in ascending id order, then the Stop field that a reader waits
    /// for. With only ID and BMeasure set, the output holds fields 1 and 4.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("AvatarDIY"));
        // One TField is reused, so each block must set Name, Type and ID before WriteFieldBegin.
        TField field = new TField();
        if (__isset.ID)
        {
            field.Name = "ID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ID);
            oprot.WriteFieldEnd();
        }
        if (__isset.RMeasure)
        {
            field.Name = "RMeasure";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(RMeasure);
            oprot.WriteFieldEnd();
        }
        if (__isset.GMeasure)
        {
            field.Name = "GMeasure";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GMeasure);
            oprot.WriteFieldEnd();
        }
        if (__isset.BMeasure)
        {
            field.Name = "BMeasure";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(BMeasure);
            oprot.WriteFieldEnd();
        }
        if (PatternName != null && __isset.PatternName)
        {
            field.Name = "PatternName";
            field.Type = TType.String;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(PatternName);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value whether or not its flag is set, so unset ints show as 0 and an unset
    /// PatternName shows as nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("AvatarDIY(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",RMeasure: ");
        sb.Append(RMeasure);
        sb.Append(",GMeasure: ");
        sb.Append(GMeasure);
        sb.Append(",BMeasure: ");
        sb.Append(BMeasure);
        sb.Append(",PatternName: ");
        sb.Append(PatternName);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// VAvatarDIY is a second name for Rows: reading or assigning it reads or replaces the same list.
/// </summary>
[Serializable]
public class AvatarDIYArray : TableArray<AvatarDIY>
{
    public List<AvatarDIY> VAvatarDIY
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class AvatarDIYReader
{
    /// <summary>
    /// Keys each row by ID, and only the first row for an ID in list order is kept. For example,
    /// ids 3, 5, 3 give two entries, with the first row 3 stored. Entries already in the passed map
    /// are never replaced.
    /// </summary>
    public static void Array2Hash(AvatarDIYArray vAvatarDIY, ref Hashtable mapAvatarDIY)
    {
        foreach (AvatarDIY row in vAvatarDIY.VAvatarDIY)
        {
            if (!mapAvatarDIY.Contains(row.ID))
            {
                mapAvatarDIY.Add(row.ID, row);
            }
        }
    }
}
