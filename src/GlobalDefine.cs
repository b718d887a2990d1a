/*
 * Holds one catalogue entry as a set of fields, each paired with a flag recording whether it was
 * ever assigned, and reads and writes the entry as a Thrift struct with numbered fields. A list
 * wrapper serializes many entries as one list field by delegating each element to the entry's own
 * Read and Write. The entry also answers yes/no questions by testing single bits of its Attribute
 * integer. A static helper loads the wrapper from a stream and then indexes its entries by NId in
 * a Hashtable, keeping the first entry seen for each id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Thrift.Protocol;

/// <summary>
/// Thrift-style struct in which every property setter also raises the matching __isset flag, so
/// Write emits only fields that were assigned or read, even when the assigned value is 0.
/// </summary>
[Serializable]
public class BaseItem : TBase
{
    private int _nId;
    private string _szName;
    private string _szDescription;
    private string _szIcon;
    private string _szModel01;
    private string _szModel02;
    private string _szModel03;
    /// <summary>
    /// Bit field tested by isAttrSet, where bit n set means the attribute whose enum value is n
    /// applies.
    /// </summary>
    private int _Attribute;
    private ItemFirstType _eFirstType;
    private int _nUseLimitId;
    private int _nUseFuncId;
    private int _UseTarget;
    private int _SendGiftFunc;
    private int _ClientGiftFunc;
    private int _PutOnLimit;
    private int _PutOnFunc;
    private int _TakeOffLimit;
    private int _TakeOffFunc;
    private string _ChannelID;
    private int _UselimitPerday8bitCounter;
    private int _UselimitPerdayMax;
    private int _ConflictType;

    /// <summary>
    /// Starts with every flag false, so a freshly constructed entry writes nothing but the stop
    /// marker.
    /// </summary>
    public Isset __isset;

    public BaseItem()
    {
    }

    public int NId
    {
        get { return _nId; }
        set { __isset.nId = true; _nId = value; }
    }

    public string SzName
    {
        get { return _szName; }
        set { __isset.szName = true; _szName = value; }
    }

    public string SzDescription
    {
        get { return _szDescription; }
        set { __isset.szDescription = true; _szDescription = value; }
    }

    public string SzIcon
    {
        get { return _szIcon; }
        set { __isset.szIcon = true; _szIcon = value; }
    }

    public string SzModel01
    {
        get { return _szModel01; }
        set { __isset.szModel01 = true; _szModel01 = value; }
    }

    public string SzModel02
    {
        get { return _szModel02; }
        set { __isset.szModel02 = true; _szModel02 = value; }
    }

    public string SzModel03
    {
        get { return _szModel03; }
        set { __isset.szModel03 = true; _szModel03 = value; }
    }

    public int Attribute
    {
        get { return _Attribute; }
        set { __isset.Attribute = true; _Attribute = value; }
    }

    public ItemFirstType EFirstType
    {
        get { return _eFirstType; }
        set { __isset.eFirstType = true; _eFirstType = value; }
    }

    public int NUseLimitId
    {
        get { return _nUseLimitId; }
        set { __isset.nUseLimitId = true; _nUseLimitId = value; }
    }

    public int NUseFuncId
    {
        get { return _nUseFuncId; }
        set { __isset.nUseFuncId = true; _nUseFuncId = value; }
    }

    public int UseTarget
    {
        get { return _UseTarget; }
        set { __isset.UseTarget = true; _UseTarget = value; }
    }

    public int SendGiftFunc
    {
        get { return _SendGiftFunc; }
        set { __isset.SendGiftFunc = true; _SendGiftFunc = value; }
    }

    public int ClientGiftFunc
    {
        get { return _ClientGiftFunc; }
        set { __isset.ClientGiftFunc = true; _ClientGiftFunc = value; }
    }

    public int PutOnLimit
    {
        get { return _PutOnLimit; }
        set { __isset.PutOnLimit = true; _PutOnLimit = value; }
    }

    public int PutOnFunc
    {
        get { return _PutOnFunc; }
        set { __isset.PutOnFunc = true; _PutOnFunc = value; }
    }

    public int TakeOffLimit
    {
        get { return _TakeOffLimit; }
        set { __isset.TakeOffLimit = true; _TakeOffLimit = value; }
    }

    public int TakeOffFunc
    {
        get { return _TakeOffFunc; }
        set { __isset.TakeOffFunc = true; _TakeOffFunc = value; }
    }

    public string ChannelID
    {
        get { return _ChannelID; }
        set { __isset.ChannelID = true; _ChannelID = value; }
    }

    public int UselimitPerday8bitCounter
    {
        get { return _UselimitPerday8bitCounter; }
        set { __isset.UselimitPerday8bitCounter = true; _UselimitPerday8bitCounter = value; }
    }

    public int UselimitPerdayMax
    {
        get { return _UselimitPerdayMax; }
        set { __isset.UselimitPerdayMax = true; _UselimitPerdayMax = value; }
    }

    public int ConflictType
    {
        get { return _ConflictType; }
        set { __isset.ConflictType = true; _ConflictType = value; }
    }

    /// <summary>
    /// Loops over fields until the Stop marker, matching each by numeric id and expected wire type;
    /// all assignments go through the properties so the __isset flags mirror exactly what was on
    /// the wire.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            // Ids 8, 9, 11, 12, 14 to 19 and 22 to 26 have no case and fall to the default skip,
            // as does any id the reader does not know.
            switch (field.ID)
            {
                case 1:
                    // A known id arriving with a different wire type is skipped rather than
                    // misread, and the field stays unset.
                    if (field.Type == TType.I32) NId = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.String) SzName = iprot.ReadString();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.String) SzDescription = iprot.ReadString();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.String) SzIcon = iprot.ReadString();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.String) SzModel01 = iprot.ReadString();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.String) SzModel02 = iprot.ReadString();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.String) SzModel03 = iprot.ReadString();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 10:
                    if (field.Type == TType.I32) Attribute = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 13:
                    // The enum cast performs no range check, so an integer with no named member is
                    // stored as is.
                    if (field.Type == TType.I32) EFirstType = (ItemFirstType)iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 20:
                    if (field.Type == TType.I32) NUseLimitId = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 21:
                    if (field.Type == TType.I32) NUseFuncId = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 27:
                    if (field.Type == TType.I32) UseTarget = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 28:
                    if (field.Type == TType.I32) SendGiftFunc = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 29:
                    if (field.Type == TType.I32) ClientGiftFunc = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 30:
                    if (field.Type == TType.I32) PutOnLimit = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 31:
                    if (field.Type == TType.I32) PutOnFunc = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 32:
                    if (field.Type == TType.I32) TakeOffLimit = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 33:
                    if (field.Type == TType.I32) TakeOffFunc = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 34:
                    if (field.Type == TType.String) ChannelID = iprot.ReadString();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 35:
                    if (field.Type == TType.I32) UselimitPerday8bitCounter = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 36:
                    if (field.Type == TType.I32) UselimitPerdayMax = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 37:
                    if (field.Type == TType.I32) ConflictType = iprot.ReadI32();
                    else TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Must pair with ReadFieldBegin for every field, including skipped ones, to keep the
            // protocol's field state balanced.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Sets the name, type and id before writing, so nothing from the previous field carries over
    /// when the same TField is reused.
    /// </summary>
    private static void WriteI32Field(TProtocol oprot, TField field, string name, short id, int value)
    {
        field.Name = name;
        field.Type = TType.I32;
        field.ID = id;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(value);
        oprot.WriteFieldEnd();
    }

    private static void WriteStringField(TProtocol oprot, TField field, string name, short id, string value)
    {
        field.Name = name;
        field.Type = TType.String;
        field.ID = id;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(value);
        oprot.WriteFieldEnd();
    }

    /// <summary>
    /// Emits set fields in ascending id order, using the same ids that Read matches on, so reading
    /// the written output restores the same values and flags.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        TStruct struc = new TStruct("BaseItem");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (__isset.nId)
            WriteI32Field(oprot, field, "nId", 1, NId);
        // String fields need both the flag and a non-null value; assigning null through a setter
        // marks the field set, but it is still left out.
        if (SzName != null && __isset.szName)
            WriteStringField(oprot, field, "szName", 2, SzName);
        if (SzDescription != null && __isset.szDescription)
            WriteStringField(oprot, field, "szDescription", 3, SzDescription);
        if (SzIcon != null && __isset.szIcon)
            WriteStringField(oprot, field, "szIcon", 4, SzIcon);
        if (SzModel01 != null && __isset.szModel01)
            WriteStringField(oprot, field, "szModel01", 5, SzModel01);
        if (SzModel02 != null && __isset.szModel02)
            WriteStringField(oprot, field, "szModel02", 6, SzModel02);
        if (SzModel03 != null && __isset.szModel03)
            WriteStringField(oprot, field, "szModel03", 7, SzModel03);
        if (__isset.Attribute)
            WriteI32Field(oprot, field, "Attribute", 10, Attribute);
        // Written as its underlying integer, the same form Read casts back from.
        if (__isset.eFirstType)
            WriteI32Field(oprot, field, "eFirstType", 13, (int)EFirstType);
        if (__isset.nUseLimitId)
            WriteI32Field(oprot, field, "nUseLimitId", 20, NUseLimitId);
        if (__isset.nUseFuncId)
            WriteI32Field(oprot, field, "nUseFuncId", 21, NUseFuncId);
        if (__isset.UseTarget)
            WriteI32Field(oprot, field, "UseTarget", 27, UseTarget);
        if (__isset.SendGiftFunc)
            WriteI32Field(oprot, field, "SendGiftFunc", 28, SendGiftFunc);
        if (__isset.ClientGiftFunc)
            WriteI32Field(oprot, field, "ClientGiftFunc", 29, ClientGiftFunc);
        if (__isset.PutOnLimit)
            WriteI32Field(oprot, field, "PutOnLimit", 30, PutOnLimit);
        if (__isset.PutOnFunc)
            WriteI32Field(oprot, field, "PutOnFunc", 31, PutOnFunc);
        if (__isset.TakeOffLimit)
            WriteI32Field(oprot, field, "TakeOffLimit", 32, TakeOffLimit);
        if (__isset.TakeOffFunc)
            WriteI32Field(oprot, field, "TakeOffFunc", 33, TakeOffFunc);
        if (ChannelID != null && __isset.ChannelID)
            WriteStringField(oprot, field, "ChannelID", 34, ChannelID);
        if (__isset.UselimitPerday8bitCounter)
            WriteI32Field(oprot, field, "UselimitPerday8bitCounter", 35, UselimitPerday8bitCounter);
        if (__isset.UselimitPerdayMax)
            WriteI32Field(oprot, field, "UselimitPerdayMax", 36, UselimitPerdayMax);
        if (__isset.ConflictType)
            WriteI32Field(oprot, field, "ConflictType", 37, ConflictType);
        // The stop marker is always written, even with no fields, because Read loops until it
        // finds one.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field whatever its __isset flag, so unset fields show their defaults: 0 for
    /// integers and nothing for null strings.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("BaseItem(");
        sb.Append("NId: ").Append(NId);
        sb.Append(",SzName: ").Append(SzName);
        sb.Append(",SzDescription: ").Append(SzDescription);
        sb.Append(",SzIcon: ").Append(SzIcon);
        sb.Append(",SzModel01: ").Append(SzModel01);
        sb.Append(",SzModel02: ").Append(SzModel02);
        sb.Append(",SzModel03: ").Append(SzModel03);
        sb.Append(",Attribute: ").Append(Attribute);
        // Boxed so the enum's own ToString is used, which gives the member name or the bare number
        // when no member matches.
        sb.Append(",EFirstType: ").Append((object)EFirstType);
        sb.Append(",NUseLimitId: ").Append(NUseLimitId);
        sb.Append(",NUseFuncId: ").Append(NUseFuncId);
        sb.Append(",UseTarget: ").Append(UseTarget);
        sb.Append(",SendGiftFunc: ").Append(SendGiftFunc);
        sb.Append(",ClientGiftFunc: ").Append(ClientGiftFunc);
        sb.Append(",PutOnLimit: ").Append(PutOnLimit);
        sb.Append(",PutOnFunc: ").Append(PutOnFunc);
        sb.Append(",TakeOffLimit: ").Append(TakeOffLimit);
        sb.Append(",TakeOffFunc: ").Append(TakeOffFunc);
        sb.Append(",ChannelID: ").Append(ChannelID);
        sb.Append(",UselimitPerday8bitCounter: ").Append(UselimitPerday8bitCounter);
        sb.Append(",UselimitPerdayMax: ").Append(UselimitPerdayMax);
        sb.Append(",ConflictType: ").Append(ConflictType);
        sb.Append(")");
        return sb.ToString();
    }

    /// <summary>
    /// 可删除
    /// </summary>
    public bool CanDel { get { return isAttrSet(PropsItem.EItemAttr.NotDel); } }
    /// <summary>
    /// 可相送
    /// </summary>
    public bool CanGift { get { return isAttrSet(PropsItem.EItemAttr.Gift); } }
    /// <summary>
    /// 可碎拆
    /// </summary>
    public bool CanWrap { get { return isAttrSet(PropsItem.EItemAttr.Wrap); } }
    /// <summary>
    /// 可用
    /// </summary>
    public bool CanUse { get { return isAttrSet(PropsItem.EItemAttr.CanUse); } }
    /// <summary>
    /// 无条件使用(自动应用)
    /// </summary>
    public bool CanAutoUse { get { return isAttrSet(PropsItem.EItemAttr.AutoUse); } }
    /// <summary>
    /// 随机奖励自动应用
    /// </summary>
    public bool CanRandGiftAutoAward { get { return isAttrSet(PropsItem.EItemAttr.RandGiftAutoAward); } }
    /// <summary>
    /// 指定目标应用
    /// </summary>
    public bool CanUseTarget { get { return isAttrSet(PropsItem.EItemAttr.UseTarget); } }

    public bool CanBroadcast { get { return isAttrSet(PropsItem.EItemAttr.Broadcast); } }

    public bool CanLeaveMsg { get { return isAttrSet(PropsItem.EItemAttr.LeaveMsg); } }

    /// <summary>
    /// Converts the enum value to a bit position and checks that bit in Attribute; for example an
    /// enum value of 3 gives mask 8, and Attribute 10 (binary 1010) ANDed with 8 is 8, so the
    /// result is true.
    /// </summary>
    private bool isAttrSet(PropsItem.EItemAttr attr)
    {
        int index = (int)attr;
        // C# masks an int shift count to its low five bits, so only enum values 0 to 31 map to
        // distinct bits; 33 would test the same bit as 1.
        int val = 1 << index;
        return (Attribute & val) == val;
    }

    /// <summary>
    /// One flag per field, named after the Thrift field rather than the property, that Read sets
    /// through the properties and Write consults.
    /// </summary>
    [Serializable]
    public struct Isset
    {
        public bool nId;
        public bool szName;
        public bool szDescription;
        public bool szIcon;
        public bool szModel01;
        public bool szModel02;
        public bool szModel03;
        public bool Attribute;
        public bool eFirstType;
        public bool nUseLimitId;
        public bool nUseFuncId;
        public bool UseTarget;
        public bool SendGiftFunc;
        public bool ClientGiftFunc;
        public bool PutOnLimit;
        public bool PutOnFunc;
        public bool TakeOffLimit;
        public bool TakeOffFunc;
        public bool ChannelID;
        public bool UselimitPerday8bitCounter;
        public bool UselimitPerdayMax;
        public bool ConflictType;
    }
}

/// <summary>
/// Wrapper struct whose only field, id 1, is a list of entries.
/// </summary>
[Serializable]
public class BaseItemArray : TBase
{
    private List<BaseItem> _vBaseItem;

    /// <summary>
    /// Set when VBaseItem is assigned; Write needs it together with a non-null list.
    /// </summary>
    public Isset __isset;

    public BaseItemArray()
    {
    }

    public List<BaseItem> VBaseItem
    {
        get { return _vBaseItem; }
        set { __isset.vBaseItem = true; _vBaseItem = value; }
    }

    /// <summary>
    /// Same loop as the entry reader: id 1 with list type is decoded, and anything else is skipped.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.List)
                    {
                        // A new list is created on each occurrence of field 1, so a repeated field
                        // replaces the earlier items instead of adding to them.
                        VBaseItem = new List<BaseItem>();
                        TList list = iprot.ReadListBegin();
                        // Reads exactly the count given by the list header, and each BaseItem
                        // consumes its own struct including the stop marker.
                        for (int i = 0; i < list.Count; i++)
                        {
                            BaseItem item = new BaseItem();
                            item.Read(iprot);
                            VBaseItem.Add(item);
                        }
                        iprot.ReadListEnd();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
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
    /// Writes the list header with element type Struct and the item count, then lets each item
    /// write itself, which is the layout Read expects.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        TStruct struc = new TStruct("BaseItemArray");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        // A null or unassigned list omits field 1 entirely, so reading back leaves VBaseItem null
        // rather than empty.
        if (VBaseItem != null && __isset.vBaseItem)
        {
            field.Name = "vBaseItem";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteListBegin(new TList(TType.Struct, VBaseItem.Count));
            foreach (BaseItem item in VBaseItem)
            {
                item.Write(oprot);
            }
            oprot.WriteListEnd();
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("BaseItemArray(");
        sb.Append("VBaseItem: ");
        // List<T> does not override ToString, so this prints the list's type name, not its items.
        sb.Append((object)VBaseItem);
        sb.Append(")");
        return sb.ToString();
    }

    [Serializable]
    public struct Isset
    {
        public bool vBaseItem;
    }
}

/// <summary>
/// Static helpers that load an item array and index it by id.
/// </summary>
public class BaseItemReader
{
    public BaseItemReader()
    {
    }

    /// <summary>
    /// Returns whatever DeserialObj builds from the stream for BaseItemArray, and the stream is
    /// passed through as given.
    /// </summary>
    public static BaseItemArray ParseBaseItem(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<BaseItemArray>(stream);
    }

    /// <summary>
    /// Adds entries to the caller's table keyed by NId. Both the table and the array's VBaseItem
    /// must be non-null, since they are used directly.
    /// </summary>
    public static void Array2Hash(BaseItemArray vBaseItem, ref Hashtable mapBaseItem)
    {
        foreach (BaseItem item in vBaseItem.VBaseItem)
        {
            // The first entry with a given id wins and keys already in the table are kept; for ids
            // 5, 7, 5 the table gets the first 5 and 7, and the second 5 is dropped. Boxed int
            // keys compare by value, so this check finds earlier ids.
            if (!mapBaseItem.Contains(item.NId))
            {
                mapBaseItem.Add(item.NId, item);
            }
        }
    }
}
