/*
 * One day of the daily check-in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row holding one check-in day id. Read and Write move it over a Thrift protocol as field 1, sent
/// as an I32.
/// </summary>
[Serializable]
public class RRCheckIn : TBase
{
    private int _NId;

    /// <summary>
    /// All flags start false, so a newly built RRCheckIn writes only the stop marker until NId is
    /// assigned.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool NId;
    }

    public int NId
    {
        get { return _NId; }
        // Any assignment marks the field as set, 0 included, so NId = 0 is still written by Write.
        set { __isset.NId = true; _NId = value; }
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
                    // A field 1 of another wire type is skipped rather than converted, and NId and
                    // its flag are left unchanged.
                    if (field.Type == TType.I32)
                    {
                        NId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    // Unknown field ids are skipped whole, so the next ReadFieldBegin starts at a
                    // field header.
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("RRCheckIn"));
        TField field = new TField();
        if (__isset.NId)
        {
            field.Name = "NId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NId);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("RRCheckIn(");
        sb.Append("NId: ");
        sb.Append(NId);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class RRCheckInArray : TableArray<RRCheckIn>
{
    public List<RRCheckIn> VRRCheckIn
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class RRCheckInReader
{
    /// <summary>
    /// Returns the RRCheckInArray that XmlObjDeserializer builds from the stream. Its rows are then
    /// reached through VRRCheckIn.
    /// </summary>
    public static RRCheckInArray ParseRRCheckIn(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<RRCheckInArray>(stream);
    }

    /// <summary>
    /// Adds each row under its NId as a boxed int. Keys already present are left alone, so on a
    /// duplicate id the first row seen, or an entry already in the map, is kept.
    /// </summary>
    public static void Array2Hash(RRCheckInArray vRRCheckIn, ref Hashtable mapRRCheckIn)
    {
        foreach (RRCheckIn row in vRRCheckIn.VRRCheckIn)
        {
            if (!mapRRCheckIn.Contains(row.NId))
            {
                mapRRCheckIn.Add(row.NId, row);
            }
        }
    }
}
