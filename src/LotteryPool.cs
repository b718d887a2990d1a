/*
 * One prize of a lottery pool: the item, how many, for how long, its rarity and rate, and whether
 * it is announced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Each property setter also raises its flag in __isset, and Write emits only flagged fields, so a
/// field is sent only after it has been assigned or read.
/// </summary>
[Serializable]
public class LotteryPool : TBase
{
    private int _ItemID;
    private int _Number;
    private int _Time;
    private int _Rare;
    private int _Rate;
    private bool _Affiche;

    /// <summary>
    /// As a struct field, __isset starts with all six flags false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ItemID;
        public bool Number;
        public bool Time;
        public bool Rare;
        public bool Rate;
        public bool Affiche;
    }

    public int ItemID
    {
        get { return _ItemID; }
        // Setting a property to 0 or false still marks it, so Write sends that value rather than
        // leaving the field out.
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

    public int Rare
    {
        get { return _Rare; }
        set { __isset.Rare = true; _Rare = value; }
    }

    public int Rate
    {
        get { return _Rate; }
        set { __isset.Rate = true; _Rate = value; }
    }

    /// <summary>
    /// Affiche is the only field that is not an integer, and it travels as a Bool with id 6.
    /// </summary>
    public bool Affiche
    {
        get { return _Affiche; }
        set { __isset.Affiche = true; _Affiche = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Each pass reads one field header, and the loop exits normally only when it reads a Stop
        // field.
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Field ids 1 to 6 map to the properties in declaration order. A known id with the
            // wrong wire type, or an unknown id, is skipped with TProtocolUtil.Skip, so the
            // property keeps its old value and flag.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        ItemID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        Number = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        Time = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        Rare = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        Rate = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.Bool)
                    {
                        Affiche = iprot.ReadBool();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // ReadFieldEnd runs after both the stored and the skipped cases, closing each field
            // before the next header is read.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("LotteryPool"));
        // One TField instance is reused for every field; Name, Type and ID are all reassigned
        // before each WriteFieldBegin, so nothing carries over from the previous field.
        TField field = new TField();
        // With only ItemID 5 and Rate 10 assigned, Write emits field 1 and field 5 followed by the
        // stop marker, and a new LotteryPool reading that stream keeps Number, Time and Rare at 0
        // with their flags false.
        if (__isset.ItemID)
        {
            field.Name = "ItemID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ItemID);
            oprot.WriteFieldEnd();
        }
        if (__isset.Number)
        {
            field.Name = "Number";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Number);
            oprot.WriteFieldEnd();
        }
        if (__isset.Time)
        {
            field.Name = "Time";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Time);
            oprot.WriteFieldEnd();
        }
        if (__isset.Rare)
        {
            field.Name = "Rare";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Rare);
            oprot.WriteFieldEnd();
        }
        if (__isset.Rate)
        {
            field.Name = "Rate";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Rate);
            oprot.WriteFieldEnd();
        }
        if (__isset.Affiche)
        {
            field.Name = "Affiche";
            field.Type = TType.Bool;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Affiche);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all six values whether or not their flags are set, so an unassigned field shows as 0
    /// or False.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("LotteryPool(");
        sb.Append("ItemID: ");
        sb.Append(ItemID);
        sb.Append(",Number: ");
        sb.Append(Number);
        sb.Append(",Time: ");
        sb.Append(Time);
        sb.Append(",Rare: ");
        sb.Append(Rare);
        sb.Append(",Rate: ");
        sb.Append(Rate);
        sb.Append(",Affiche: ");
        sb.Append(Affiche);
        sb.Append(")");
        return sb.ToString();
    }
}
