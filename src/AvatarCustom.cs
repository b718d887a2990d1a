/*
 * One adjustable body detail of an avatar (BaseAvatar.sCustom, indexed by EAvatarAdjust): whether
 * it can be adjusted, its default and its range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct in which id 1 is a bool and ids 2 to 4 are single bytes, so the default and the
/// range lie within 0 to 255.
/// </summary>
[Serializable]
public class AvatarCustom : TBase
{
    private bool _BCanAdjust;
    private byte _BDefault;
    private byte _BMin;
    private byte _BMax;

    /// <summary>
    /// Flags raised by the setters. Write emits only flagged fields, so a field that was never
    /// assigned is left out, and reading that output back leaves it at 0 or false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool BCanAdjust;
        public bool BDefault;
        public bool BMin;
        public bool BMax;
    }

    public bool BCanAdjust
    {
        get { return _BCanAdjust; }
        set { __isset.BCanAdjust = true; _BCanAdjust = value; }
    }

    public byte BDefault
    {
        get { return _BDefault; }
        set { __isset.BDefault = true; _BDefault = value; }
    }

    public byte BMin
    {
        get { return _BMin; }
        set { __isset.BMin = true; _BMin = value; }
    }

    public byte BMax
    {
        get { return _BMax; }
        set { __isset.BMax = true; _BMax = value; }
    }

    /// <summary>
    /// Reads until Stop. Each known id with the expected type is stored through its setter, and
    /// anything else is skipped. Values are kept as read; no ordering between BMin, BDefault and
    /// BMax is checked here.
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
                    if (field.Type == TType.Bool)
                    {
                        BCanAdjust = iprot.ReadBool();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    // A byte is read only when the field is typed Byte. A wider integer type is
                    // skipped and the value stays 0.
                    if (field.Type == TType.Byte)
                    {
                        BDefault = iprot.ReadByte();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.Byte)
                    {
                        BMin = iprot.ReadByte();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.Byte)
                    {
                        BMax = iprot.ReadByte();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Ends each field, whether it was read or skipped.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in id order 1 to 4, then Stop, which ends a reader's loop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("AvatarCustom"));
        TField field = new TField();
        if (__isset.BCanAdjust)
        {
            field.Name = "BCanAdjust";
            field.Type = TType.Bool;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(BCanAdjust);
            oprot.WriteFieldEnd();
        }
        if (__isset.BDefault)
        {
            field.Name = "BDefault";
            field.Type = TType.Byte;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteByte(BDefault);
            oprot.WriteFieldEnd();
        }
        if (__isset.BMin)
        {
            field.Name = "BMin";
            field.Type = TType.Byte;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteByte(BMin);
            oprot.WriteFieldEnd();
        }
        if (__isset.BMax)
        {
            field.Name = "BMax";
            field.Type = TType.Byte;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteByte(BMax);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values whether or not they are set, with bytes as decimal numbers. For
    /// example, BCanAdjust true, default 50 and range 0 to 100 print "AvatarCustom(BCanAdjust:
    /// True,BDefault: 50,BMin: 0,BMax: 100)".
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("AvatarCustom(");
        sb.Append("BCanAdjust: ");
        sb.Append(BCanAdjust);
        sb.Append(",BDefault: ");
        sb.Append(BDefault);
        sb.Append(",BMin: ");
        sb.Append(BMin);
        sb.Append(",BMax: ");
        sb.Append(BMax);
        sb.Append(")");
        return sb.ToString();
    }
}
