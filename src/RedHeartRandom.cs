/*
 * One touch behaviour that can award intimacy (red hearts).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row carrying one touch-behaviour id as Thrift field 1, sent as an I32.
/// </summary>
[Serializable]
public class RedHeartRandom : TBase
{
    private int _ID;

    /// <summary>
    /// The single flag starts false, so an object whose ID was never assigned writes no field at
    /// all, only the stop marker.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
    }

    public int ID
    {
        get { return _ID; }
        // Assigning 0 still flags the field, so ID = 0 is sent.
        set { __isset.ID = true; _ID = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Any id other than 1, or field 1 with a non-I32 type, is skipped so reading continues
            // at the next header.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        ID = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("RedHeartRandom"));
        TField field = new TField();
        if (__isset.ID)
        {
            field.Name = "ID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ID);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("RedHeartRandom(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class RedHeartRandomArray : TableArray<RedHeartRandom>
{
    public List<RedHeartRandom> VRedHeartRandom
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class RedHeartRandomReader
{
    /// <summary>
    /// Keys rows by their boxed int ID. A duplicate id keeps the first row, and existing entries
    /// are left in place. Because the row holds nothing but ID, the map mainly serves as a set of
    /// known ids.
    /// </summary>
    public static void Array2Hash(RedHeartRandomArray vRedHeartRandom, ref Hashtable mapRedHeartRandom)
    {
        foreach (RedHeartRandom row in vRedHeartRandom.VRedHeartRandom)
        {
            if (!mapRedHeartRandom.Contains(row.ID))
            {
                mapRedHeartRandom.Add(row.ID, row);
            }
        }
    }
}
