/*
 * One function group: the functions (FuncData) a function id runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class FuncDataGroup : TBase
{
    /// <summary>
    /// Backing fields. Assign them only through the properties, or the presence flags stay false
    /// and Write leaves the values out.
    /// </summary>
    private int _FuncId;
    private List<FuncData> _VFuncData;

    /// <summary>
    /// One flag per field, set by the property setters. Write emits only fields whose flag is true,
    /// so a field never assigned or read is left out rather than written as 0 or null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool FuncId;
        public bool VFuncData;
    }

    public int FuncId
    {
        get { return _FuncId; }
        set { __isset.FuncId = true; _FuncId = value; }
    }

    public List<FuncData> VFuncData
    {
        get { return _VFuncData; }
        set { __isset.VFuncData = true; _VFuncData = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Reads field headers until the Stop marker. Fields may arrive in any order, and each case
        // matches on both id and wire type.
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    // A field 1 of any other type is skipped rather than read, which leaves FuncId
                    // and its flag unchanged.
                    if (field.Type == TType.I32)
                    {
                        FuncId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.List)
                    {
                        {
                            // A fresh list replaces any earlier one, so if field 2 occurs twice,
                            // only the last occurrence's elements remain.
                            VFuncData = new List<FuncData>();
                            TList _list11 = iprot.ReadListBegin();
                            for (int _i11 = 0; _i11 < _list11.Count; ++_i11)
                            {
                                FuncData _elem11;
                                _elem11 = new FuncData();
                                // Each element is a nested struct that FuncData.Read reads in
                                // place. It has to consume exactly its own bytes for the next
                                // element to start in the right spot.
                                _elem11.Read(iprot);
                                VFuncData.Add(_elem11);
                            }
                            iprot.ReadListEnd();
                        }
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                // Unknown field ids are skipped by their type, so input with extra fields still
                // parses.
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
        oprot.WriteStructBegin(new TStruct("FuncDataGroup"));
        TField field = new TField();
        if (__isset.FuncId)
        {
            field.Name = "FuncId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(FuncId);
            oprot.WriteFieldEnd();
        }
        // A null list is left out even when its flag is set, because the Count and the loop below
        // need a list.
        if (VFuncData != null && __isset.VFuncData)
        {
            field.Name = "VFuncData";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            {
                // The list header carries the element type and count ahead of the elements, so a
                // reader knows how many structs follow.
                oprot.WriteListBegin(new TList(TType.Struct, VFuncData.Count));
                foreach (FuncData _iter12 in VFuncData)
                {
                    _iter12.Write(oprot);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
        }
        // The Stop marker ends the struct, and Read's loop relies on it to stop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("FuncDataGroup(");
        sb.Append("FuncId: ");
        sb.Append(FuncId);
        sb.Append(",VFuncData: ");
        sb.Append(VFuncData);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class FuncDataGroupArray : TableArray<FuncDataGroup>
{
    /// <summary>
    /// The same list as the base Rows, under this table's name. Setting it replaces Rows.
    /// </summary>
    public List<FuncDataGroup> VFuncDataGroup
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class FuncDataGroupReader
{
    public static FuncDataGroupArray ParseFuncDataGroup(Stream stream)
    {
        // Deserializes the XML table into rows, which VFuncDataGroup then exposes.
        return XmlObjDeserializer.DeserialObj<FuncDataGroupArray>(stream);
    }

    /// <summary>
    /// Indexes rows by FuncId without overwriting, so the first row for each id wins and entries
    /// already in the table are kept. For FuncIds 5, 5, 7 the map gains two entries, with key 5
    /// holding the first of the two rows.
    /// </summary>
    public static void Array2Hash(FuncDataGroupArray vFuncDataGroup, ref Hashtable mapFuncDataGroup)
    {
        foreach (FuncDataGroup row in vFuncDataGroup.VFuncDataGroup)
        {
            if (!mapFuncDataGroup.Contains(row.FuncId))
            {
                mapFuncDataGroup.Add(row.FuncId, row);
            }
        }
    }
}
