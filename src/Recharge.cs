/*
 * One recharge product, kept by its store product id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row naming one recharge product and its description. Both are Thrift string fields, 1 and 2.
/// </summary>
[Serializable]
public class Recharge : TBase
{
    private string _SzProductId;
    private string _SzDescription;

    /// <summary>
    /// Flags start false and only the setters raise them. Because both values are strings, Write
    /// also needs them to be non-null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool SzProductId;
        public bool SzDescription;
    }

    public string SzProductId
    {
        get { return _SzProductId; }
        set { __isset.SzProductId = true; _SzProductId = value; }
    }

    public string SzDescription
    {
        get { return _SzDescription; }
        set { __isset.SzDescription = true; _SzDescription = value; }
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
                    // A field 1 that is not a String is skipped, leaving SzProductId null, which
                    // later matters as a map key.
                    if (field.Type == TType.String)
                    {
                        SzProductId = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.String)
                    {
                        SzDescription = iprot.ReadString();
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
        oprot.WriteStructBegin(new TStruct("Recharge"));
        TField field = new TField();
        // Assigning null raises the flag, but the null check keeps the field out of the output.
        // Read on the other side then leaves it unset.
        if (SzProductId != null && __isset.SzProductId)
        {
            field.Name = "SzProductId";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzProductId);
            oprot.WriteFieldEnd();
        }
        if (SzDescription != null && __isset.SzDescription)
        {
            field.Name = "SzDescription";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzDescription);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null id or description appends nothing, so the label is shown with an empty value.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("Recharge(");
        sb.Append("SzProductId: ");
        sb.Append(SzProductId);
        sb.Append(",SzDescription: ");
        sb.Append(SzDescription);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class RechargeArray : TableArray<Recharge>
{
    public List<Recharge> VRecharge
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class RechargeReader
{
    /// <summary>
    /// Returns the RechargeArray that XmlObjDeserializer builds from the stream. Its rows are
    /// reached through VRecharge.
    /// </summary>
    public static RechargeArray ParseRecharge(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<RechargeArray>(stream);
    }

    /// <summary>
    /// Keys rows by SzProductId, using ordinary string equality, so ids that differ only by case
    /// are separate keys. Every row needs a non-null id, because Hashtable.Contains and Add throw
    /// ArgumentNullException on a null key. The first row for each id wins.
    /// </summary>
    public static void Array2Hash(RechargeArray vRecharge, ref Hashtable mapRecharge)
    {
        foreach (Recharge row in vRecharge.VRecharge)
        {
            if (!mapRecharge.Contains(row.SzProductId))
            {
                mapRecharge.Add(row.SzProductId, row);
            }
        }
    }
}
