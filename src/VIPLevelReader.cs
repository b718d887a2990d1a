/*
 * One VIP level: the experience it needs, its flag, message and the item it grants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A Thrift row of seven fields: six I32 values plus, at ID 4, a list of I32 MSGID values. Each
/// setter raises its __isset flag, and Write emits only flagged fields, in ID order.
/// </summary>
[Serializable]
public class VIPLevel : TBase
{
    private int _Level;
    private int _Experience;
    private int _Flag;
    private List<int> _MSGID;
    private int _ItemId;
    private int _Numbertype;
    private int _ValidTimeType;

    /// <summary>
    /// The property setters set these flags and nothing clears them. A flagged MSGID that is null
    /// is still left out of Write by its null check.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Level;
        public bool Experience;
        public bool Flag;
        public bool MSGID;
        public bool ItemId;
        public bool Numbertype;
        public bool ValidTimeType;
    }

    public int Level
    {
        get { return _Level; }
        set { __isset.Level = true; _Level = value; }
    }

    public int Experience
    {
        get { return _Experience; }
        set { __isset.Experience = true; _Experience = value; }
    }

    public int Flag
    {
        get { return _Flag; }
        set { __isset.Flag = true; _Flag = value; }
    }

    /// <summary>
    /// The getter returns the stored list itself, so adding to it changes what Write will emit
    /// without touching the flag.
    /// </summary>
    public List<int> MSGID
    {
        get { return _MSGID; }
        set { __isset.MSGID = true; _MSGID = value; }
    }

    public int ItemId
    {
        get { return _ItemId; }
        set { __isset.ItemId = true; _ItemId = value; }
    }

    public int Numbertype
    {
        get { return _Numbertype; }
        set { __isset.Numbertype = true; _Numbertype = value; }
    }

    public int ValidTimeType
    {
        get { return _ValidTimeType; }
        set { __isset.ValidTimeType = true; _ValidTimeType = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // IDs 1 to 7 map to the properties. Other IDs, and known IDs with a different wire
            // type, are skipped, so extra fields in the data do not stop the read.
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
                        Experience = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        Flag = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.List)
                    {
                        // A fresh list replaces any earlier MSGID before the elements are read. A
                        // header with count 0 leaves an empty, non-null list, which Write later
                        // emits as a zero-length list.
                        MSGID = new List<int>();
                        TList _list4 = iprot.ReadListBegin();
                        for (int _i4 = 0; _i4 < _list4.Count; ++_i4)
                        {
                            // Adds to the list through the getter, which returns the list just
                            // assigned.
                            MSGID.Add(iprot.ReadI32());
                        }
                        iprot.ReadListEnd();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        ItemId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        Numbertype = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        ValidTimeType = iprot.ReadI32();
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
    /// Writes the header, each flagged field in ID order, and a Stop marker. For example, a level
    /// built with Level = 3, Experience = 500 and MSGID = {10, 11} writes field 1, field 2, and
    /// field 4 as a two-element I32 list; Flag, ItemId, Numbertype and ValidTimeType are absent.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("VIPLevel"));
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
        if (__isset.Experience)
        {
            field.Name = "Experience";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Experience);
            oprot.WriteFieldEnd();
        }
        if (__isset.Flag)
        {
            field.Name = "Flag";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Flag);
            oprot.WriteFieldEnd();
        }
        if (MSGID != null && __isset.MSGID)
        {
            field.Name = "MSGID";
            field.Type = TType.List;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            // The list header carries the element type and the current Count, and exactly that
            // many I32 values follow it.
            oprot.WriteListBegin(new TList(TType.I32, MSGID.Count));
            foreach (int _iter4 in MSGID)
            {
                oprot.WriteI32(_iter4);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        if (__isset.ItemId)
        {
            field.Name = "ItemId";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ItemId);
            oprot.WriteFieldEnd();
        }
        if (__isset.Numbertype)
        {
            field.Name = "Numbertype";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Numbertype);
            oprot.WriteFieldEnd();
        }
        if (__isset.ValidTimeType)
        {
            field.Name = "ValidTimeType";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ValidTimeType);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// All seven values appear whether set or not. MSGID is appended through the list's own
    /// ToString, and a null list appends nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("VIPLevel(");
        sb.Append("Level: ");
        sb.Append(Level);
        sb.Append(",Experience: ");
        sb.Append(Experience);
        sb.Append(",Flag: ");
        sb.Append(Flag);
        sb.Append(",MSGID: ");
        sb.Append(MSGID);
        sb.Append(",ItemId: ");
        sb.Append(ItemId);
        sb.Append(",Numbertype: ");
        sb.Append(Numbertype);
        sb.Append(",ValidTimeType: ");
        sb.Append(ValidTimeType);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class VIPLevelArray : TableArray<VIPLevel>
{
    /// <summary>
    /// Another name for the base TableArray's Rows: the getter returns that list, and the setter
    /// replaces it.
    /// </summary>
    public List<VIPLevel> VVIPLevel
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class VIPLevelReader
{
    /// <summary>
    /// Indexes rows by boxed Level and skips any level already in the map. With two rows at Level
    /// 5, the first in list order wins, and entries present before the call are kept, so the map
    /// gains at most one entry per distinct level.
    /// </summary>
    public static void Array2Hash(VIPLevelArray vVIPLevel, ref Hashtable mapVIPLevel)
    {
        foreach (VIPLevel row in vVIPLevel.VVIPLevel)
        {
            // Contains compares boxed ints by value, so two rows with the same Level count as the
            // same key.
            if (!mapVIPLevel.Contains(row.Level))
            {
                mapVIPLevel.Add(row.Level, row);
            }
        }
    }
}
