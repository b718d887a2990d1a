/*
 * One award row of a ranking list: the rank range it covers, the money it gives and the items for
 * male and female players.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class Onthelist : TBase
{
    /// <summary>
    /// Backing fields for Thrift fields 1 to 7: RankingType, TopRank, BottomRank, Check, IB, then
    /// the VItem_M and VItem_F lists.
    /// </summary>
    private ERankingType _RankingType;
    private int _TopRank;
    private int _BottomRank;
    private int _Check;
    private int _IB;
    private List<ItemTimeListStruct> _VItem_M;
    private List<ItemTimeListStruct> _VItem_F;

    /// <summary>
    /// Presence flags set by the setters, and through them by Read; Write skips unflagged fields.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool RankingType;
        public bool TopRank;
        public bool BottomRank;
        public bool Check;
        public bool IB;
        public bool VItem_M;
        public bool VItem_F;
    }

    public ERankingType RankingType
    {
        get { return _RankingType; }
        // Each setter flags its field on assignment.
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

    public int Check
    {
        get { return _Check; }
        set { __isset.Check = true; _Check = value; }
    }

    public int IB
    {
        get { return _IB; }
        set { __isset.IB = true; _IB = value; }
    }

    public List<ItemTimeListStruct> VItem_M
    {
        get { return _VItem_M; }
        // A null list still sets the flag; the null check in Write keeps it out of the output.
        set { __isset.VItem_M = true; _VItem_M = value; }
    }

    public List<ItemTimeListStruct> VItem_F
    {
        get { return _VItem_F; }
        set { __isset.VItem_F = true; _VItem_F = value; }
    }

    /// <summary>
    /// Reads fields until Stop. IDs 1 to 5 take I32 values and 6 and 7 take lists of
    /// ItemTimeListStruct; a field of the wrong type or an unknown ID is skipped. Nothing is reset
    /// first, so a field absent from the stream keeps its earlier value and flag.
    /// </summary>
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
                        // The cast from int to ERankingType accepts any number, including one that
                        // matches no enum member.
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
                case 4:
                    if (field.Type == TType.I32)
                    {
                        Check = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        IB = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.List)
                    {
                        {
                            // A fresh list replaces any earlier VItem_M, so a duplicated field 6
                            // keeps only the last one.
                            VItem_M = new List<ItemTimeListStruct>();
                            TList _list1 = iprot.ReadListBegin();
                            // The list header gives the element count; each element is a new
                            // ItemTimeListStruct that reads itself from the stream.
                            for (int _i1 = 0; _i1 < _list1.Count; ++_i1)
                            {
                                ItemTimeListStruct _elem1;
                                _elem1 = new ItemTimeListStruct();
                                _elem1.Read(iprot);
                                VItem_M.Add(_elem1);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.List)
                    {
                        {
                            // Same as field 6, for VItem_F and field 7.
                            VItem_F = new List<ItemTimeListStruct>();
                            TList _list2 = iprot.ReadListBegin();
                            for (int _i2 = 0; _i2 < _list2.Count; ++_i2)
                            {
                                ItemTimeListStruct _elem2;
                                _elem2 = new ItemTimeListStruct();
                                _elem2.Read(iprot);
                                VItem_F.Add(_elem2);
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
    /// Writes the flagged fields in ID order 1 to 7 and then the stop field; the two lists must
    /// also be non-null to be written.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("Onthelist"));
        // One TField is reused for every field and refilled before each WriteFieldBegin.
        TField field = new TField();
        if (__isset.RankingType)
        {
            field.Name = "RankingType";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The enum goes out as its int value, the inverse of the cast in Read.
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
        if (__isset.Check)
        {
            field.Name = "Check";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Check);
            oprot.WriteFieldEnd();
        }
        if (__isset.IB)
        {
            field.Name = "IB";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IB);
            oprot.WriteFieldEnd();
        }
        // Flag and null are both checked, so a list set to null is silently left out.
        if (VItem_M != null && __isset.VItem_M)
        {
            field.Name = "VItem_M";
            field.Type = TType.List;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            {
                // The header carries the element type Struct and the count, which Read uses to
                // know how many elements follow.
                oprot.WriteListBegin(new TList(TType.Struct, VItem_M.Count));
                foreach (ItemTimeListStruct _iter3 in VItem_M)
                {
                    _iter3.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (VItem_F != null && __isset.VItem_F)
        {
            field.Name = "VItem_F";
            field.Type = TType.List;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.Struct, VItem_F.Count));
                foreach (ItemTimeListStruct _iter4 in VItem_F)
                {
                    _iter4.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field regardless of flags; the lists appear through List's default ToString,
    /// its type name, not their items.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("Onthelist(");
        sb.Append("RankingType: ");
        sb.Append(RankingType);
        sb.Append(",TopRank: ");
        sb.Append(TopRank);
        sb.Append(",BottomRank: ");
        sb.Append(BottomRank);
        sb.Append(",Check: ");
        sb.Append(Check);
        sb.Append(",IB: ");
        sb.Append(IB);
        sb.Append(",VItem_M: ");
        sb.Append(VItem_M);
        sb.Append(",VItem_F: ");
        sb.Append(VItem_F);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Table of Onthelist rows; VOnthelist is another name for Rows.
/// </summary>
[Serializable]
public class OnthelistArray : TableArray<Onthelist>
{
    public List<Onthelist> VOnthelist
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class OnthelistReader
{
    // Rows are grouped into one list per ranking type, keyed by the type as int.
    public static void Array2Hash(OnthelistArray vOnthelist, ref Hashtable mapOnthelist)
    {
        // Rows are appended in table order, so each type's list keeps the order of the source.
        // E.g. rows of types 1, 2, 1 give key 1 the first and third rows and key 2 the second.
        // Lists already in the table are extended, not replaced.
        foreach (Onthelist row in vOnthelist.VOnthelist)
        {
            // The Hashtable indexer returns null for an absent key, and as also gives null for a
            // value that is not a List<Onthelist>; either way a new list is made.
            List<Onthelist> lst = mapOnthelist[(int)row.RankingType] as List<Onthelist>;
            if (lst == null)
            {
                lst = new List<Onthelist>();
                // Hashtable.Add throws if the key exists, so a non-list value already stored under
                // that key makes this fail.
                mapOnthelist.Add((int)row.RankingType, lst);
            }
            lst.Add(row);
        }
    }

}

/// <summary>
/// One item entry of VItem_M or VItem_F: an ItemId and an ItemNum, sent as fields 1 and 2.
/// </summary>
[Serializable]
public class ItemTimeListStruct : TBase
{
    private int _ItemId;
    private int _ItemNum;

    /// <summary>
    /// Per-field flags set by the setters; Write leaves out unflagged ones.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ItemId;
        public bool ItemNum;
    }

    public int ItemId
    {
        get { return _ItemId; }
        set { __isset.ItemId = true; _ItemId = value; }
    }

    public int ItemNum
    {
        get { return _ItemNum; }
        set { __isset.ItemNum = true; _ItemNum = value; }
    }

    /// <summary>
    /// Field 1 fills ItemId and field 2 ItemNum when sent as I32, and everything else is skipped up
    /// to the Stop field. Onthelist.Read calls this once per list element, so it must consume
    /// exactly one struct.
    /// </summary>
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
                        ItemId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        ItemNum = iprot.ReadI32();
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
    /// Writes the flagged fields among ItemId and ItemNum, then the stop and struct end that the
    /// enclosing list's reader relies on to find the next element.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("ItemTimeListStruct"));
        TField field = new TField();
        if (__isset.ItemId)
        {
            field.Name = "ItemId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ItemId);
            oprot.WriteFieldEnd();
        }
        if (__isset.ItemNum)
        {
            field.Name = "ItemNum";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ItemNum);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values whatever their flags.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ItemTimeListStruct(");
        sb.Append("ItemId: ");
        sb.Append(ItemId);
        sb.Append(",ItemNum: ");
        sb.Append(ItemNum);
        sb.Append(")");
        return sb.ToString();
    }
}
