/*
 * One row of the award showcase: the group and sex it is shown for (2 for both), its text and the
 * items it shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row type for one award showcase entry with Thrift ids 1 to 5. Read, Write and ToString all walk
/// the same five fields, and __isset records which of them Write treats as present.
/// </summary>
[Serializable]
public class AwardShow : TBase
{
    private int _ID;
    private int _GroupID;
    private int _Sex;
    private string _Info;
    private List<int> _VItemID;

    /// <summary>
    /// Flags are set by the property setters, including those Read calls, and this class never
    /// clears them.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool GroupID;
        public bool Sex;
        public bool Info;
        public bool VItemID;
    }

    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public int GroupID
    {
        get { return _GroupID; }
        set { __isset.GroupID = true; _GroupID = value; }
    }

    public int Sex
    {
        get { return _Sex; }
        set { __isset.Sex = true; _Sex = value; }
    }

    public string Info
    {
        get { return _Info; }
        set { __isset.Info = true; _Info = value; }
    }

    /// <summary>
    /// The setter stores the list reference itself, so changes made to the list afterwards change
    /// what Write sends; the flag does not track its contents.
    /// </summary>
    public List<int> VItemID
    {
        get { return _VItemID; }
        set { __isset.VItemID = true; _VItemID = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Fields with an unknown id, or with a wire type other than the expected one, are
            // skipped, leaving the matching members as they were.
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
                        GroupID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        Sex = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.String)
                    {
                        Info = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.List)
                    {
                        {
                            // A fresh list replaces any earlier one, so a second field 5 in the
                            // same stream overwrites rather than appends.
                            VItemID = new List<int>();
                            TList _list3 = iprot.ReadListBegin();
                            // The count comes from the list header and every element is read as
                            // I32, so the stream must carry I32 elements here. A count of 0 yields
                            // an empty, non-null list.
                            for (int _i3 = 0; _i3 < _list3.Count; ++_i3)
                            {
                                int _elem3;
                                _elem3 = iprot.ReadI32();
                                VItemID.Add(_elem3);
                            }
                            iprot.ReadListEnd();
                        }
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
    /// Writes flagged fields in id order, then Stop. Info and VItemID must also be non-null to be
    /// written.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("AwardShow"));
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
        if (__isset.GroupID)
        {
            field.Name = "GroupID";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(GroupID);
            oprot.WriteFieldEnd();
        }
        if (__isset.Sex)
        {
            field.Name = "Sex";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Sex);
            oprot.WriteFieldEnd();
        }
        if (Info != null && __isset.Info)
        {
            field.Name = "Info";
            field.Type = TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Info);
            oprot.WriteFieldEnd();
        }
        if (VItemID != null && __isset.VItemID)
        {
            field.Name = "VItemID";
            field.Type = TType.List;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            {
                // The header gives I32 and the element count before the values. Items 10 and 20
                // write a header with count 2, then two I32 values; an empty list writes only a
                // header with count 0.
                oprot.WriteListBegin(new TList(TType.I32, VItemID.Count));
                foreach (int _iter4 in VItemID)
                {
                    oprot.WriteI32(_iter4);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// VItemID is appended as an object, which for List&lt;int&gt; gives the type name rather than
    /// the item ids. A null Info appends nothing.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("AwardShow(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",GroupID: ");
        sb.Append(GroupID);
        sb.Append(",Sex: ");
        sb.Append(Sex);
        sb.Append(",Info: ");
        sb.Append(Info);
        sb.Append(",VItemID: ");
        sb.Append(VItemID);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class AwardShowArray : TableArray<AwardShow>
{
    /// <summary>
    /// An alias of Rows: the same list, not a copy.
    /// </summary>
    public List<AwardShow> VAwardShow
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class AwardShowReader
{
    /// <summary>
    /// The first row for each ID wins. Later rows whose ID is already a key, including keys the
    /// caller put in the map, are skipped without error.
    /// </summary>
    public static void Array2Hash(AwardShowArray vAwardShow, ref Hashtable mapAwardShow)
    {
        foreach (AwardShow row in vAwardShow.VAwardShow)
        {
            if (!mapAwardShow.Contains(row.ID))
            {
                mapAwardShow.Add(row.ID, row);
            }
        }
    }
}
