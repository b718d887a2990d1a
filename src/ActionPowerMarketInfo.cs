/*
 * One row of the action power market table: what the nth purchase of the day costs and gives, kept
 * by its daily count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row struct with four optional i32 fields, ids 1 to 4. It is read and written through the same
/// isset pattern as the other TBase structs, so only assigned fields reach the output.
/// </summary>
[Serializable]
public class ActionPowerMarketInfo : TBase
{
    private int _EverydayNum;
    private int _CurrencyType;
    private int _CurrencyNum;
    private int _CurrencyGetValue;

    /// <summary>
    /// One flag per field. Read raises a flag only for fields that arrived with type I32.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool EverydayNum;
        public bool CurrencyType;
        public bool CurrencyNum;
        public bool CurrencyGetValue;
    }

    public int EverydayNum
    {
        get { return _EverydayNum; }
        set { __isset.EverydayNum = true; _EverydayNum = value; }
    }

    public int CurrencyType
    {
        get { return _CurrencyType; }
        set { __isset.CurrencyType = true; _CurrencyType = value; }
    }

    public int CurrencyNum
    {
        get { return _CurrencyNum; }
        set { __isset.CurrencyNum = true; _CurrencyNum = value; }
    }

    public int CurrencyGetValue
    {
        get { return _CurrencyGetValue; }
        set { __isset.CurrencyGetValue = true; _CurrencyGetValue = value; }
    }

    /// <summary>
    /// Loops over fields until Stop. A known id with a non-I32 type, or an unknown id, is skipped,
    /// leaving that property and its flag as they were before the call.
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
                        // EverydayNum is the key that ActionPowerMarketInfoReader.Array2Hash
                        // indexes rows by.
                        EverydayNum = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        CurrencyType = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        CurrencyNum = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        CurrencyGetValue = iprot.ReadI32();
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
    /// Writes flagged fields in id order 1 to 4 and then the stop marker. Unset fields are omitted
    /// rather than written as 0.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("ActionPowerMarketInfo"));
        TField field = new TField();
        if (__isset.EverydayNum)
        {
            field.Name = "EverydayNum";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(EverydayNum);
            oprot.WriteFieldEnd();
        }
        if (__isset.CurrencyType)
        {
            field.Name = "CurrencyType";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CurrencyType);
            oprot.WriteFieldEnd();
        }
        if (__isset.CurrencyNum)
        {
            field.Name = "CurrencyNum";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CurrencyNum);
            oprot.WriteFieldEnd();
        }
        if (__isset.CurrencyGetValue)
        {
            field.Name = "CurrencyGetValue";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CurrencyGetValue);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value regardless of its flag.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ActionPowerMarketInfo(");
        sb.Append("EverydayNum: ");
        sb.Append(EverydayNum);
        sb.Append(",CurrencyType: ");
        sb.Append(CurrencyType);
        sb.Append(",CurrencyNum: ");
        sb.Append(CurrencyNum);
        sb.Append(",CurrencyGetValue: ");
        sb.Append(CurrencyGetValue);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Table wrapper whose VActionPowerMarketInfo property reads and writes the Rows list of TableArray
/// directly.
/// </summary>
[Serializable]
public class ActionPowerMarketInfoArray : TableArray<ActionPowerMarketInfo>
{
    public List<ActionPowerMarketInfo> VActionPowerMarketInfo
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class ActionPowerMarketInfoReader
{
    /// <summary>
    /// Indexes rows by EverydayNum, and the first row with a given count wins. For example, rows
    /// with counts 1, 2, 2 give keys 1 and 2, with key 2 mapped to the first of the two rows.
    /// Entries already in the table are kept, and the keys are boxed ints, so lookups must use int
    /// keys: a boxed long 1L does not equal a boxed int 1.
    /// </summary>
    public static void Array2Hash(ActionPowerMarketInfoArray vActionPowerMarketInfo, ref Hashtable mapActionPowerMarketInfo)
    {
        foreach (ActionPowerMarketInfo row in vActionPowerMarketInfo.VActionPowerMarketInfo)
        {
            // The check avoids the ArgumentException that Hashtable.Add throws on a duplicate key.
            if (!mapActionPowerMarketInfo.Contains(row.EverydayNum))
            {
                mapActionPowerMarketInfo.Add(row.EverydayNum, row);
            }
        }
    }
}
