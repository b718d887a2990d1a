/*
 * One limit group: the conditions (LimitData) a limit id checks and how they combine (Logic 0:
 * all, 1: any).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class LimitDataGroup : TBase
{
    /// <summary>
    /// Backing values. _VLimitData stays null until field 3 is read or assigned.
    /// </summary>
    private int _LimitId;
    private int _Logic;
    private List<LimitData> _VLimitData;

    /// <summary>
    /// The setters raise these flags, and Write checks them before emitting each field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool LimitId;
        public bool Logic;
        public bool VLimitData;
    }

    public int LimitId
    {
        get { return _LimitId; }
        set { __isset.LimitId = true; _LimitId = value; }
    }

    public int Logic
    {
        get { return _Logic; }
        // Logic is stored as a plain int, and no check here limits it to particular values.
        set { __isset.Logic = true; _Logic = value; }
    }

    public List<LimitData> VLimitData
    {
        get { return _VLimitData; }
        set { __isset.VLimitData = true; _VLimitData = value; }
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
                    if (field.Type == TType.I32)
                    {
                        LimitId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        Logic = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.List)
                    {
                        {
                            // A new list is made each time field 3 is read, replacing any earlier
                            // list.
                            VLimitData = new List<LimitData>();
                            TList _list9 = iprot.ReadListBegin();
                            // The loop reads as many LimitData elements as the list header states,
                            // each reading its own fields from the same protocol.
                            for (int _i9 = 0; _i9 < _list9.Count; ++_i9)
                            {
                                LimitData _elem9;
                                _elem9 = new LimitData();
                                _elem9.Read(iprot);
                                VLimitData.Add(_elem9);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    // Unknown field ids are skipped, so they do not stop the read.
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("LimitDataGroup"));
        TField field = new TField();
        if (__isset.LimitId)
        {
            field.Name = "LimitId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(LimitId);
            oprot.WriteFieldEnd();
        }
        if (__isset.Logic)
        {
            field.Name = "Logic";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Logic);
            oprot.WriteFieldEnd();
        }
        // A list that is marked set but null is not written, so field 3 is absent from the output.
        if (VLimitData != null && __isset.VLimitData)
        {
            field.Name = "VLimitData";
            field.Type = TType.List;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            {
                // The header gives the struct element type and the count, followed by each
                // condition's own Write.
                oprot.WriteListBegin(new TList(TType.Struct, VLimitData.Count));
                foreach (LimitData _iter10 in VLimitData)
                {
                    _iter10.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("LimitDataGroup(");
        sb.Append("LimitId: ");
        sb.Append(LimitId);
        sb.Append(",Logic: ");
        sb.Append(Logic);
        sb.Append(",VLimitData: ");
        // The list object itself is appended. This prints the list's type name rather than its
        // conditions, and prints nothing for null.
        sb.Append(VLimitData);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class LimitDataGroupArray : TableArray<LimitDataGroup>
{
    public List<LimitDataGroup> VLimitDataGroup
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class LimitDataGroupReader
{
    public static LimitDataGroupArray ParseLimitDataGroup(Stream stream)
    {
        // The whole table array is deserialized from the stream by XmlObjDeserializer.
        return XmlObjDeserializer.DeserialObj<LimitDataGroupArray>(stream);
    }

    public static void Array2Hash(LimitDataGroupArray vLimitDataGroup, ref Hashtable mapLimitDataGroup)
    {
        foreach (LimitDataGroup row in vLimitDataGroup.VLimitDataGroup)
        {
            // Groups are keyed by LimitId, and the first row wins on duplicates. For example, two
            // groups with LimitId 12 leave only the first one in the map.
            if (!mapLimitDataGroup.Contains(row.LimitId))
            {
                mapLimitDataGroup.Add(row.LimitId, row);
            }
        }
    }
}
