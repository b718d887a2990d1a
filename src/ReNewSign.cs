/*
 * The cost of renewing a sign-in, by the count of the renewal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row giving the pay for one renewal count. Count is field 1 and ReNewSignPay is field 2, both
/// sent as I32.
/// </summary>
[Serializable]
public class ReNewSign : TBase
{
    private int _Count;
    private int _ReNewSignPay;

    /// <summary>
    /// Both flags start false. Only the setters raise them, and Read uses the setters, so a flag
    /// shows the value was assigned or arrived on the wire.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Count;
        public bool ReNewSignPay;
    }

    public int Count
    {
        get { return _Count; }
        // Assigning 0 still raises the flag, so Write sends a zero count rather than dropping it.
        set { __isset.Count = true; _Count = value; }
    }

    public int ReNewSignPay
    {
        get { return _ReNewSignPay; }
        set { __isset.ReNewSignPay = true; _ReNewSignPay = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Ids other than 1 and 2, and either id with a non-I32 type, are skipped so the next
            // field header is read correctly.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        Count = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        ReNewSignPay = iprot.ReadI32();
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

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("ReNewSign"));
        TField field = new TField();
        // Each int is written only when flagged. A row with only Count assigned writes field 1 and
        // then the stop marker, with no pay field.
        if (__isset.Count)
        {
            field.Name = "Count";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Count);
            oprot.WriteFieldEnd();
        }
        if (__isset.ReNewSignPay)
        {
            field.Name = "ReNewSignPay";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ReNewSignPay);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ReNewSign(");
        sb.Append("Count: ");
        sb.Append(Count);
        sb.Append(",ReNewSignPay: ");
        sb.Append(ReNewSignPay);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class ReNewSignArray : TableArray<ReNewSign>
{
    public List<ReNewSign> VReNewSign
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class ReNewSignReader
{
    /// <summary>
    /// Keys rows by Count, so the map answers what a given renewal costs: a row with Count 2 is
    /// found under the boxed int 2. On a repeated count the first row is kept, and earlier map
    /// entries are never replaced.
    /// </summary>
    public static void Array2Hash(ReNewSignArray vReNewSign, ref Hashtable mapReNewSign)
    {
        foreach (ReNewSign row in vReNewSign.VReNewSign)
        {
            if (!mapReNewSign.Contains(row.Count))
            {
                mapReNewSign.Add(row.Count, row);
            }
        }
    }
}
