/*
 * One entry of the found list (instances, lessons and recommended activities), kept by a short id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A table row holding only a 16-bit ID as a Thrift struct. The setter raises __isset.ID, which
/// Write checks.
/// </summary>
[Serializable]
public class Found : TBase
{
    private short _ID;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ID;
    }

    public short ID
    {
        get { return _ID; }
        set { __isset.ID = true; _ID = value; }
    }

    /// <summary>
    /// Field 1 is read only when its type is I16. An id sent as I32 is skipped, and ID stays 0 and
    /// unflagged.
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
                    if (field.Type == TType.I16)
                    {
                        ID = iprot.ReadI16();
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
    /// Writes ID as I16 when flagged, so its range is -32768 to 32767.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("Found"));
        TField field = new TField();
        if (__isset.ID)
        {
            field.Name = "ID";
            field.Type = TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(ID);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("Found(");
        sb.Append("ID: ");
        sb.Append(ID);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// VFound is Rows of the TableArray under another name.
/// </summary>
[Serializable]
public class FoundArray : TableArray<Found>
{
    public List<Found> VFound
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class FoundReader
{
    /// <summary>
    /// Keys each row by its short ID, and the earliest row for an ID wins. Keys are boxed shorts,
    /// so Contains with an int 5 misses the entry stored for (short)5.
    /// </summary>
    public static void Array2Hash(FoundArray vFound, ref Hashtable mapFound)
    {
        foreach (Found row in vFound.VFound)
        {
            if (!mapFound.Contains(row.ID))
            {
                mapFound.Add(row.ID, row);
            }
        }
    }
}
