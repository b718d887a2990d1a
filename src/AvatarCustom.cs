/*
 * One adjustable body detail of an avatar (BaseAvatar.sCustom, indexed by EAvatarAdjust):
 * whether it may be adjusted, its default and its range.
 */
using System;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class AvatarCustom : TBase
{
    private bool _bCanAdjust;
    private byte _bDefault;
    private byte _bMin;
    private byte _bMax;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool bCanAdjust;
        public bool bDefault;
        public bool bMin;
        public bool bMax;
    }

    public bool BCanAdjust
    {
        get { return _bCanAdjust; }
        set { __isset.bCanAdjust = true; _bCanAdjust = value; }
    }

    public byte BDefault
    {
        get { return _bDefault; }
        set { __isset.bDefault = true; _bDefault = value; }
    }

    public byte BMin
    {
        get { return _bMin; }
        set { __isset.bMin = true; _bMin = value; }
    }

    public byte BMax
    {
        get { return _bMax; }
        set { __isset.bMax = true; _bMax = value; }
    }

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
                        BCanAdjust = iprot.ReadBool();
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.Byte)
                        BDefault = iprot.ReadByte();
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.Byte)
                        BMin = iprot.ReadByte();
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.Byte)
                        BMax = iprot.ReadByte();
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

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("AvatarCustom"));
        TField field = new TField();
        if (__isset.bCanAdjust)
        {
            field.Name = "bCanAdjust";
            field.Type = TType.Bool;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(BCanAdjust);
            oprot.WriteFieldEnd();
        }
        if (__isset.bDefault)
        {
            field.Name = "bDefault";
            field.Type = TType.Byte;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteByte(BDefault);
            oprot.WriteFieldEnd();
        }
        if (__isset.bMin)
        {
            field.Name = "bMin";
            field.Type = TType.Byte;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteByte(BMin);
            oprot.WriteFieldEnd();
        }
        if (__isset.bMax)
        {
            field.Name = "bMax";
            field.Type = TType.Byte;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteByte(BMax);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("AvatarCustom(");
        sb.Append("bCanAdjust: ");
        sb.Append(BCanAdjust);
        sb.Append(",bDefault: ");
        sb.Append(BDefault);
        sb.Append(",bMin: ");
        sb.Append(BMin);
        sb.Append(",bMax: ");
        sb.Append(BMax);
        sb.Append(")");
        return sb.ToString();
    }
}
