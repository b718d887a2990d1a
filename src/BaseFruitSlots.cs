/*
 * One fruit slot machine: the item it is bought with, its costs and the fixed and other awards on
 * its wheel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row type for one fruit slot machine: four int fields (ids 1 to 4) and two lists of nested
/// structs (ids 5 and 6). The nested FixAwardData and OtherAwardData each read and write themselves
/// through the same protocol.
/// </summary>
[Serializable]
public class BaseFruitSlots : TBase
{
    private int _ID;
    private int _ItemID;
    private int _DiamondCost;
    private int _BindDiamondCost;
    private List<FixAwardData> _FixAward;
    private List<OtherAwardData> _OtherAward;

    /// <summary>
    /// Flags start false. Setters, including those Read runs, turn them on, and Write sends only
    /// flagged members.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
        public bool ItemID;
        public bool DiamondCost;
        public bool BindDiamondCost;
        public bool FixAward;
        public bool OtherAward;
    }

    public int ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    public int ItemID
    {
        get { return _ItemID; }
        set { __isset.ItemID = true; _ItemID = value; }
    }

    /// <summary>
    /// DiamondCost and BindDiamondCost are separate fields with ids 3 and 4; nothing in this class
    /// relates one to the other.
    /// </summary>
    public int DiamondCost
    {
        get { return _DiamondCost; }
        set { __isset.DiamondCost = true; _DiamondCost = value; }
    }

    public int BindDiamondCost
    {
        get { return _BindDiamondCost; }
        set { __isset.BindDiamondCost = true; _BindDiamondCost = value; }
    }

    /// <summary>
    /// The list reference is kept as given, so edits made to the list after assignment show up in
    /// the next Write.
    /// </summary>
    public List<FixAwardData> FixAward
    {
        get { return _FixAward; }
        set { __isset.FixAward = true; _FixAward = value; }
    }

    public List<OtherAwardData> OtherAward
    {
        get { return _OtherAward; }
        set { __isset.OtherAward = true; _OtherAward = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Unknown ids and type mismatches are skipped whole. For example, a list sent under
            // field 1 is passed over and ID keeps its old value.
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
                        ItemID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        DiamondCost = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        BindDiamondCost = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.List)
                    {
                        {
                            // Replaces any earlier list rather than appending, so a repeated field
                            // 5 keeps only the last one read.
                            FixAward = new List<FixAwardData>();
                            TList _list5 = iprot.ReadListBegin();
                            // Loops over the count from the list header; a count of 0 gives an
                            // empty, non-null list.
                            for (int _i5 = 0; _i5 < _list5.Count; ++_i5)
                            {
                                FixAwardData _elem5;
                                _elem5 = new FixAwardData();
                                // Each element reads its own struct up to its own Stop field,
                                // which leaves the protocol at the next element or at the list
                                // end.
                                _elem5.Read(iprot);
                                FixAward.Add(_elem5);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.List)
                    {
                        {
                            // Same pattern as FixAward, for field 6: a new list, the header count,
                            // and one OtherAwardData read per element.
                            OtherAward = new List<OtherAwardData>();
                            TList _list6 = iprot.ReadListBegin();
                            for (int _i6 = 0; _i6 < _list6.Count; ++_i6)
                            {
                                OtherAwardData _elem6;
                                _elem6 = new OtherAwardData();
                                _elem6.Read(iprot);
                                OtherAward.Add(_elem6);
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
    /// Output order is fields 1 to 6, then Stop. The two lists are written only when flagged and
    /// non-null.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("BaseFruitSlots"));
        // The reused TField is refilled before each WriteFieldBegin, so every block must set Name,
        // Type and ID.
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
        if (__isset.ItemID)
        {
            field.Name = "ItemID";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ItemID);
            oprot.WriteFieldEnd();
        }
        if (__isset.DiamondCost)
        {
            field.Name = "DiamondCost";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DiamondCost);
            oprot.WriteFieldEnd();
        }
        if (__isset.BindDiamondCost)
        {
            field.Name = "BindDiamondCost";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(BindDiamondCost);
            oprot.WriteFieldEnd();
        }
        if (FixAward != null && __isset.FixAward)
        {
            field.Name = "FixAward";
            field.Type = TType.List;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            {
                // The header type is Struct and the count equals FixAward.Count. Each element then
                // writes its own begin, its fields and its Stop.
                oprot.WriteListBegin(new TList(TType.Struct, FixAward.Count));
                foreach (FixAwardData _iter7 in FixAward)
                {
                    _iter7.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        if (OtherAward != null && __isset.OtherAward)
        {
            field.Name = "OtherAward";
            field.Type = TType.List;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            {
                // For three awards, the output is a Struct header with count 3 followed by three
                // complete nested structs.
                oprot.WriteListBegin(new TList(TType.Struct, OtherAward.Count));
                foreach (OtherAwardData _iter8 in OtherAward)
                {
                    _iter8.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// The two list members print as their type name, not their contents, since List does not
    /// override ToString.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("BaseFruitSlots(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(",ItemID: ");
        sb.Append(ItemID);
        sb.Append(",DiamondCost: ");
        sb.Append(DiamondCost);
        sb.Append(",BindDiamondCost: ");
        sb.Append(BindDiamondCost);
        sb.Append(",FixAward: ");
        sb.Append(FixAward);
        sb.Append(",OtherAward: ");
        sb.Append(OtherAward);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class BaseFruitSlotsArray : TableArray<BaseFruitSlots>
{
    /// <summary>
    /// Reads and replaces Rows directly.
    /// </summary>
    public List<BaseFruitSlots> VBaseFruitSlots
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class BaseFruitSlotsReader
{
    /// <summary>
    /// Keys rows by ID with the first row winning; later duplicates in the list are dropped
    /// silently.
    /// </summary>
    public static void Array2Hash(BaseFruitSlotsArray vBaseFruitSlots, ref Hashtable mapBaseFruitSlots)
    {
        foreach (BaseFruitSlots row in vBaseFruitSlots.VBaseFruitSlots)
        {
            if (!mapBaseFruitSlots.Contains(row.ID))
            {
                mapBaseFruitSlots.Add(row.ID, row);
            }
        }
    }
}

/// <summary>
/// One fixed award on the wheel, carried as Thrift ids 1 to 3: a UI position, a message id and an
/// icon string.
/// </summary>
[Serializable]
public class FixAwardData : TBase
{
    private int _UIPos;
    private int _NameMsgId;
    private string _Icon;

    /// <summary>
    /// Same presence rule as the outer row: only flagged fields are written, and Icon must also be
    /// non-null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool UIPos;
        public bool NameMsgId;
        public bool Icon;
    }

    public int UIPos
    {
        get { return _UIPos; }
        set { __isset.UIPos = true; _UIPos = value; }
    }

    public int NameMsgId
    {
        get { return _NameMsgId; }
        set { __isset.NameMsgId = true; _NameMsgId = value; }
    }

    public string Icon
    {
        get { return _Icon; }
        set { __isset.Icon = true; _Icon = value; }
    }

    /// <summary>
    /// Reads this struct's fields until its own Stop. When nested, the list loop in
    /// BaseFruitSlots.Read depends on this to stop exactly at the element's end.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Skipping unknown or mistyped fields keeps the position right for the enclosing list.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        UIPos = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        NameMsgId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.String)
                    {
                        Icon = iprot.ReadString();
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
    /// Writes flagged fields 1 to 3 and always a Stop, even when no field is set, so a reader can
    /// still find the element's end.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("FixAwardData"));
        TField field = new TField();
        if (__isset.UIPos)
        {
            field.Name = "UIPos";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(UIPos);
            oprot.WriteFieldEnd();
        }
        if (__isset.NameMsgId)
        {
            field.Name = "NameMsgId";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NameMsgId);
            oprot.WriteFieldEnd();
        }
        if (Icon != null && __isset.Icon)
        {
            field.Name = "Icon";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Icon);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values regardless of their flags.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("FixAwardData(");
        sb.Append("UIPos: ");
        sb.Append(UIPos);
        sb.Append(",NameMsgId: ");
        sb.Append(NameMsgId);
        sb.Append(",Icon: ");
        sb.Append(Icon);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// One other award on the wheel, all I32 with Thrift ids 1 to 5: a UI position, two item ids, a
/// count and a time.
/// </summary>
[Serializable]
public class OtherAwardData : TBase
{
    private int _UIPos;
    private int _ItemID_M;
    private int _ItemID_F;
    private int _Count;
    private int _Time;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool UIPos;
        public bool ItemID_M;
        public bool ItemID_F;
        public bool Count;
        public bool Time;
    }

    public int UIPos
    {
        get { return _UIPos; }
        set { __isset.UIPos = true; _UIPos = value; }
    }

    /// <summary>
    /// ItemID_M and ItemID_F are independent fields; this class does not choose between them.
    /// </summary>
    public int ItemID_M
    {
        get { return _ItemID_M; }
        set { __isset.ItemID_M = true; _ItemID_M = value; }
    }

    public int ItemID_F
    {
        get { return _ItemID_F; }
        set { __isset.ItemID_F = true; _ItemID_F = value; }
    }

    public int Count
    {
        get { return _Count; }
        set { __isset.Count = true; _Count = value; }
    }

    public int Time
    {
        get { return _Time; }
        set { __isset.Time = true; _Time = value; }
    }

    /// <summary>
    /// Reads until its own Stop; fields missing from the stream keep their previous values and
    /// flags.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Any id above 5, or a non-I32 type under ids 1 to 5, is skipped.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        UIPos = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        ItemID_M = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        ItemID_F = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        Count = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        Time = iprot.ReadI32();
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
    /// Writes only flagged values, ids 1 to 5, then Stop. Setting Count = 0 still writes field 4,
    /// because the setter flags it.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("OtherAwardData"));
        TField field = new TField();
        if (__isset.UIPos)
        {
            field.Name = "UIPos";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(UIPos);
            oprot.WriteFieldEnd();
        }
        if (__isset.ItemID_M)
        {
            field.Name = "ItemID_M";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ItemID_M);
            oprot.WriteFieldEnd();
        }
        if (__isset.ItemID_F)
        {
            field.Name = "ItemID_F";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ItemID_F);
            oprot.WriteFieldEnd();
        }
        if (__isset.Count)
        {
            field.Name = "Count";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Count);
            oprot.WriteFieldEnd();
        }
        if (__isset.Time)
        {
            field.Name = "Time";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Time);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// An unset field shows as 0, the same as a set 0; only __isset tells the two apart.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("OtherAwardData(");
        sb.Append("UIPos: ");
        sb.Append(UIPos);
        sb.Append(",ItemID_M: ");
        sb.Append(ItemID_M);
        sb.Append(",ItemID_F: ");
        sb.Append(ItemID_F);
        sb.Append(",Count: ");
        sb.Append(Count);
        sb.Append(",Time: ");
        sb.Append(Time);
        sb.Append(")");
        return sb.ToString();
    }
}
