/*
 * One guild level: the experience to the next level, the suffix added to member names and the
 * goods it sells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Holds one row of guild level data and moves it to and from a Thrift protocol: Read fills the
/// properties field by field, Write emits only the fields whose Isset flag is on, and Array2Hash
/// below indexes rows by Level.
/// </summary>
[Serializable]
public class BaseGuild : TBase
{
    private int _Level;
    private int _NextLevelExp;
    private string _NameSuffix;
    private List<int> _AllGoods;

    /// <summary>
    /// One presence flag per field. The property setters raise them, so Read raises one for each
    /// field it decodes, and Write checks them. A new object whose properties were never assigned
    /// therefore writes no fields, only the stop marker.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Level;
        public bool NextLevelExp;
        public bool NameSuffix;
        public bool AllGoods;
    }

    public int Level
    {
        get { return _Level; }
        set { __isset.Level = true; _Level = value; }
    }

    public int NextLevelExp
    {
        get { return _NextLevelExp; }
        set { __isset.NextLevelExp = true; _NextLevelExp = value; }
    }

    public string NameSuffix
    {
        get { return _NameSuffix; }
        set { __isset.NameSuffix = true; _NameSuffix = value; }
    }

    public List<int> AllGoods
    {
        get { return _AllGoods; }
        set { __isset.AllGoods = true; _AllGoods = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Loops until the Stop marker. Fields may come in any order and are matched by numeric ID,
        // not by name.
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    // A known ID with an unexpected wire type is skipped rather than misread,
                    // which keeps the stream aligned for the fields that follow.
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
                        NextLevelExp = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.String)
                    {
                        NameSuffix = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.List)
                    {
                        {
                            // Any earlier AllGoods list is replaced, not appended to. The count in
                            // the list header decides how many I32 values are read, so a count of
                            // 0 leaves an empty, flagged list.
                            AllGoods = new List<int>();
                            TList _list5 = iprot.ReadListBegin();
                            for (int _i5 = 0; _i5 < _list5.Count; ++_i5)
                            {
                                int _elem5;
                                _elem5 = iprot.ReadI32();
                                AllGoods.Add(_elem5);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Unknown IDs are skipped whole, so data carrying extra fields still reads.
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
        oprot.WriteStructBegin(new TStruct("BaseGuild"));
        // One TField is reused for every field; each block sets its name, type and ID before
        // WriteFieldBegin.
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
        if (__isset.NextLevelExp)
        {
            field.Name = "NextLevelExp";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NextLevelExp);
            oprot.WriteFieldEnd();
        }
        // Reference fields need both the flag and a non-null value, so a flagged null is left out
        // instead of being written.
        if (NameSuffix != null && __isset.NameSuffix)
        {
            field.Name = "NameSuffix";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(NameSuffix);
            oprot.WriteFieldEnd();
        }
        if (AllGoods != null && __isset.AllGoods)
        {
            field.Name = "AllGoods";
            field.Type = TType.List;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.I32, AllGoods.Count));
                foreach (int _iter6 in AllGoods)
                {
                    oprot.WriteI32(_iter6);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("BaseGuild(");
        sb.Append("Level: ");
        sb.Append(Level);
        sb.Append(",NextLevelExp: ");
        sb.Append(NextLevelExp);
        sb.Append(",NameSuffix: ");
        sb.Append(NameSuffix);
        sb.Append(",AllGoods: ");
        // Appending a List<int> goes through its plain ToString, so this gives the list's type
        // name rather than its items, or nothing when the list is null.
        sb.Append(AllGoods);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class BaseGuildArray : TableArray<BaseGuild>
{
    public List<BaseGuild> VBaseGuild
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class BaseGuildReader
{
    public static void Array2Hash(BaseGuildArray vBaseGuild, ref Hashtable mapBaseGuild)
    {
        foreach (BaseGuild row in vBaseGuild.VBaseGuild)
        {
            // The first row for each Level wins and later rows with the same Level are ignored.
            // Entries already in the map passed in are kept, so one map can be filled from several
            // arrays.
            if (!mapBaseGuild.Contains(row.Level))
            {
                mapBaseGuild.Add(row.Level, row);
            }
        }
    }
}
