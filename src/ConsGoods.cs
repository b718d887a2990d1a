/*
 * One good of a constellation swap row: what a star value swaps for, its count, valid time,
 * price and the player flag that marks it as taken.
 */
using System;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class ConsGoods : TBase
{
    /// <summary>
    /// Each backing field holds 0 until read or set. The flags in __isset, not these values, decide
    /// what Write emits.
    /// </summary>
    private int _Index;
    private int _ItemID;
    private int _Number;
    private int _Time;
    private int _PriceType;
    private int _Price;
    private int _TradeFlag;

    /// <summary>
    /// One flag per field; all are false on a new instance.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Index;
        public bool ItemID;
        public bool Number;
        public bool Time;
        public bool PriceType;
        public bool Price;
        public bool TradeFlag;
    }

    public int Index
    {
        get { return _Index; }
        // Each setter raises its flag even for 0, so an assigned zero is written while an
        // unassigned field is left out.
        set { __isset.Index = true; _Index = value; }
    }

    public int ItemID
    {
        get { return _ItemID; }
        set { __isset.ItemID = true; _ItemID = value; }
    }

    public int Number
    {
        get { return _Number; }
        set { __isset.Number = true; _Number = value; }
    }

    public int Time
    {
        get { return _Time; }
        set { __isset.Time = true; _Time = value; }
    }

    public int PriceType
    {
        get { return _PriceType; }
        set { __isset.PriceType = true; _PriceType = value; }
    }

    public int Price
    {
        get { return _Price; }
        set { __isset.Price = true; _Price = value; }
    }

    public int TradeFlag
    {
        get { return _TradeFlag; }
        set { __isset.TradeFlag = true; _TradeFlag = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Reads fields in whatever order they arrive until Stop. Each id from 1 to 7 expects an
        // I32.
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    // A field with the right id but another type is skipped, leaving its property
                    // and flag untouched.
                    if (field.Type == TType.I32)
                    {
                        Index = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        // Assigning through the property also raises ItemID's flag, so a value
                        // read here is written back out by Write.
                        ItemID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        Number = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        Time = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        PriceType = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        Price = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        TradeFlag = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Unknown ids are skipped, so a stream carrying extra fields still reads.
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
        oprot.WriteStructBegin(new TStruct("ConsGoods"));
        // One TField instance is reused. Each block sets name, type and id before WriteFieldBegin,
        // so no block depends on values left by the one before.
        TField field = new TField();
        // Fields go out in id order 1 to 7, each only if its flag is set. For example, setting
        // only ItemID and Price writes ids 2 and 6, then Stop.
        if (__isset.Index)
        {
            field.Name = "Index";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Index);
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
        if (__isset.Number)
        {
            field.Name = "Number";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Number);
            oprot.WriteFieldEnd();
        }
        if (__isset.Time)
        {
            field.Name = "Time";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Time);
            oprot.WriteFieldEnd();
        }
        if (__isset.PriceType)
        {
            field.Name = "PriceType";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(PriceType);
            oprot.WriteFieldEnd();
        }
        if (__isset.Price)
        {
            field.Name = "Price";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Price);
            oprot.WriteFieldEnd();
        }
        if (__isset.TradeFlag)
        {
            field.Name = "TradeFlag";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(TradeFlag);
            oprot.WriteFieldEnd();
        }
        // The Stop marker ends the reader's field loop, even when no field was written.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ConsGoods(");
        sb.Append("Index: ");
        // Unset fields print as 0, indistinguishable here from an explicit 0.
        sb.Append(Index);
        sb.Append(",ItemID: ");
        sb.Append(ItemID);
        sb.Append(",Number: ");
        sb.Append(Number);
        sb.Append(",Time: ");
        sb.Append(Time);
        sb.Append(",PriceType: ");
        sb.Append(PriceType);
        sb.Append(",Price: ");
        sb.Append(Price);
        sb.Append(",TradeFlag: ");
        sb.Append(TradeFlag);
        sb.Append(")");
        return sb.ToString();
    }
}
