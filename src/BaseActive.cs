/*
 * One click-for-award activity: its id, whether it is on, the activity title it is listed under
 * and the UI that opens it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row type for one activity entry, carried as Thrift fields 1 to 4: id NId, an on/off switch, a
/// title held as an ActiveTitle enum and a UI id.
/// </summary>
[Serializable]
public class BaseActive : TBase
{
    private int _NId;
    private bool _BSwitch;
    private ActiveTitle _EActiveTitle;
    private int _NUiId;

    /// <summary>
    /// Each flag mirrors whether its property has been assigned, and Write emits only flagged
    /// members.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool NId;
        public bool BSwitch;
        public bool EActiveTitle;
        public bool NUiId;
    }

    public int NId
    {
        get { return _NId; }
        set { __isset.NId = true; _NId = value; }
    }

    /// <summary>
    /// BSwitch reads false until set. While its flag is unset, Write omits field 2 entirely instead
    /// of writing false.
    /// </summary>
    public bool BSwitch
    {
        get { return _BSwitch; }
        set { __isset.BSwitch = true; _BSwitch = value; }
    }

    /// <summary>
    /// Held as the enum in memory, but carried on the wire as I32.
    /// </summary>
    public ActiveTitle EActiveTitle
    {
        get { return _EActiveTitle; }
        set { __isset.EActiveTitle = true; _EActiveTitle = value; }
    }

    public int NUiId
    {
        get { return _NUiId; }
        set { __isset.NUiId = true; _NUiId = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Skipping unknown ids or wrong types keeps the reader aligned to the next field
            // header.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        NId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.Bool)
                    {
                        BSwitch = iprot.ReadBool();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        // The cast accepts any 32-bit value, so a number with no named ActiveTitle
                        // member is stored as is rather than rejected.
                        EActiveTitle = (ActiveTitle)iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        NUiId = iprot.ReadI32();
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
    /// Output order is fields 1 to 4, followed by Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("BaseActive"));
        TField field = new TField();
        if (__isset.NId)
        {
            field.Name = "NId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NId);
            oprot.WriteFieldEnd();
        }
        if (__isset.BSwitch)
        {
            field.Name = "BSwitch";
            field.Type = TType.Bool;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(BSwitch);
            oprot.WriteFieldEnd();
        }
        if (__isset.EActiveTitle)
        {
            field.Name = "EActiveTitle";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            // Cast back to int, so a value read in through the enum cast goes out unchanged.
            oprot.WriteI32((int)EActiveTitle);
            oprot.WriteFieldEnd();
        }
        if (__isset.NUiId)
        {
            field.Name = "NUiId";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NUiId);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// EActiveTitle prints as its member name, or as its number when no member matches.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("BaseActive(");
        sb.Append("NId: ");
        sb.Append(NId);
        sb.Append(",BSwitch: ");
        sb.Append(BSwitch);
        sb.Append(",EActiveTitle: ");
        sb.Append(EActiveTitle);
        sb.Append(",NUiId: ");
        sb.Append(NUiId);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class BaseActiveArray : TableArray<BaseActive>
{
    /// <summary>
    /// An alias of Rows, so assigning it replaces the table's list.
    /// </summary>
    public List<BaseActive> VBaseActive
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class BaseActiveReader
{
    /// <summary>
    /// Delegates to XmlObjDeserializer; the result can be passed straight to Array2Hash.
    /// </summary>
    public static BaseActiveArray ParseBaseActive(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<BaseActiveArray>(stream);
    }

    /// <summary>
    /// Keyed by NId. With rows whose NId is 1, 2 and 1, the map ends with keys 1 and 2 and keeps
    /// the first row 1.
    /// </summary>
    public static void Array2Hash(BaseActiveArray vBaseActive, ref Hashtable mapBaseActive)
    {
        foreach (BaseActive row in vBaseActive.VBaseActive)
        {
            if (!mapBaseActive.Contains(row.NId))
            {
                mapBaseActive.Add(row.NId, row);
            }
        }
    }
}
