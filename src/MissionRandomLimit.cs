/*
 * One random mission limit row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// The row holds a single i32 ID as field 1, and unknown fields are discarded during Read.
/// </summary>
[Serializable]
public class MissionRandomLimit : TBase
{
    private int _ID;

    /// <summary>
    /// The ID setter raises this flag, and Write consults it, so an ID left at its default is not
    /// emitted.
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
        set { __isset.ID = true; _ID = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            // Each field header is read, then its payload is consumed by ReadI32 or Skip before
            // ReadFieldEnd. A mistyped field 1 is skipped and leaves ID unchanged.
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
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
        // Write emits the struct header, then field 1 only when it is flagged, then the stop
        // marker and the struct end.
        oprot.WriteStructBegin(new TStruct("MissionRandomLimit"));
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
        StringBuilder sb = new StringBuilder("MissionRandomLimit(");
        sb.Append("ID: ");
        // The current value is printed whether or not it was set, so an unset ID shows 0.
        sb.Append(ID);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class MissionRandomLimitArray : TableArray<MissionRandomLimit>
{
    public List<MissionRandomLimit> VMissionRandomLimit
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class MissionRandomLimitReader
{
    /// <summary>
    /// Adds each row under its boxed ID unless that key is already present. A duplicate ID
    /// therefore keeps the earliest row, and so does an ID that was already in the map.
    /// </summary>
    public static void Array2Hash(MissionRandomLimitArray vMissionRandomLimit, ref Hashtable mapMissionRandomLimit)
    {
        foreach (MissionRandomLimit row in vMissionRandomLimit.VMissionRandomLimit)
        {
            if (!mapMissionRandomLimit.Contains(row.ID))
            {
                mapMissionRandomLimit.Add(row.ID, row);
            }
        }
    }
}
