/*
 * The rights of one VIP level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class VIPRight : TBase
{
    /// <summary>
    /// Backing value of Level; it stays 0 until assigned, and ToString then prints that 0 as well,
    /// so the printed text alone cannot show whether Level was ever set.
    /// </summary>
    private int _Level;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Level;
    }

    public int Level
    {
        get { return _Level; }
        // Assigning any value, 0 included, raises the flag that makes Write emit field 1; Read
        // also assigns through here, so a decoded row keeps its flag and writes back the same
        // field.
        set { __isset.Level = true; _Level = value; }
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
                    // Field 1 is taken only when it arrives as I32; under any other wire type it
                    // is skipped whole, and Level keeps its previous value and flag.
                    if (field.Type == TType.I32)
                    {
                        Level = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("VIPRight"));
        TField field = new TField();
        if (__isset.Level)
        {
            field.Name = "Level";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Level);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("VIPRight(");
        sb.Append("Level: ");
        sb.Append(Level);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class VIPRightArray : TableArray<VIPRight>
{
    public List<VIPRight> VVIPRight
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class VIPRightReader
{
    /// <summary>
    /// Adds each row under its boxed Level key; when several rows share a Level, the first in list
    /// order stays and later ones are dropped. Both the row list and the table must be non-null, or
    /// the loop throws NullReferenceException.
    /// </summary>
    public static void Array2Hash(VIPRightArray vVIPRight, ref Hashtable mapVIPRight)
    {
        foreach (VIPRight row in vVIPRight.VVIPRight)
        {
            if (!mapVIPRight.Contains(row.Level))
            {
                mapVIPRight.Add(row.Level, row);
            }
        }
    }
}
