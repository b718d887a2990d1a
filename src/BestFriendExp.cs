/*
 * One close friend intimacy level: the experience it starts at, its name and its award icon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// One intimacy level row with four fields, IDs 1 to 4. Level doubles as the key in
/// BestFriendExpReader.Array2Hash.
/// </summary>
[Serializable]
public class BestFriendExp : TBase
{
    private int _Level;
    private int _Exp;
    private string _Name;
    private int _AwardId;

    /// <summary>
    /// Raised by the setters and so by Read for each field decoded. Write sends a field only when
    /// its flag is set.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Level;
        public bool Exp;
        public bool Name;
        public bool AwardId;
    }

    public int Level
    {
        get { return _Level; }
        set { __isset.Level = true; _Level = value; }
    }

    public int Exp
    {
        get { return _Exp; }
        set { __isset.Exp = true; _Exp = value; }
    }

    public string Name
    {
        get { return _Name; }
        set { __isset.Name = true; _Name = value; }
    }

    public int AwardId
    {
        get { return _AwardId; }
        set { __isset.AwardId = true; _AwardId = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            // Reading ends at the Stop field, and each field is dispatched on its ID alone.
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        Level = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        Exp = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    // Name is the only string field. If the stream carries ID 3 with another type,
                    // it is skipped and Name stays null unless it was set earlier.
                    if (field.Type == TType.String)
                    {
                        Name = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        AwardId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Unknown IDs are skipped in full so the later fields still line up.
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
        oprot.WriteStructBegin(new TStruct("BestFriendExp"));
        TField field = new TField();
        if (__isset.Level)
        {
            field.Name = "Level";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Level);
            oprot.WriteFieldEnd();
        }
        if (__isset.Exp)
        {
            field.Name = "Exp";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Exp);
            oprot.WriteFieldEnd();
        }
        // Name is written only when it is both flagged and non-null; the three integer fields need
        // just their flags.
        if (Name != null && __isset.Name)
        {
            field.Name = "Name";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Name);
            oprot.WriteFieldEnd();
        }
        // AwardId goes last, after Name, keeping the fields in ID order.
        if (__isset.AwardId)
        {
            field.Name = "AwardId";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(AwardId);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        // A null Name appends nothing, giving ",Name: ,AwardId: " in the output.
        StringBuilder sb = new StringBuilder("BestFriendExp(");
        sb.Append("Level: ");
        sb.Append(Level);
        sb.Append(",Exp: ");
        sb.Append(Exp);
        sb.Append(",Name: ");
        sb.Append(Name);
        sb.Append(",AwardId: ");
        sb.Append(AwardId);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class BestFriendExpArray : TableArray<BestFriendExp>
{
    /// <summary>
    /// A named view of TableArray's Rows list: getting or setting it reads or replaces that same
    /// list.
    /// </summary>
    public List<BestFriendExp> VBestFriendExp
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class BestFriendExpReader
{
    /// <summary>
    /// Rows are keyed by boxed Level, and for a repeated Level the first row stays. For example,
    /// rows with Levels 1, 2, 2 leave two entries, and key 2 holds the first of the Level 2 rows.
    /// </summary>
    public static void Array2Hash(BestFriendExpArray vBestFriendExp, ref Hashtable mapBestFriendExp)
    {
        // The map must be non-null and the array must hold a row list; entries already present in
        // the map are left as they are.
        foreach (BestFriendExp row in vBestFriendExp.VBestFriendExp)
        {
            if (!mapBestFriendExp.Contains(row.Level))
            {
                mapBestFriendExp.Add(row.Level, row);
            }
        }
    }
}
