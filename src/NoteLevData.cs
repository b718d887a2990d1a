/*
 * One note level of the traditional mode: the note groups (TraditionNoteData) a section of that
 * level picks from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// The only field, ID 1, is a list of TraditionNoteData structs. NoteLevDataLib below holds a list
/// of these, which gives two levels of nesting.
/// </summary>
[Serializable]
public class NoteLevData : TBase
{
    private List<TraditionNoteData> _VNoteLevData;

    /// <summary>
    /// The VNoteLevData setter raises this flag, and Write requires it, along with a non-null list,
    /// before emitting field 1.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool VNoteLevData;
    }

    public List<TraditionNoteData> VNoteLevData
    {
        get { return _VNoteLevData; }
        set { __isset.VNoteLevData = true; _VNoteLevData = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            // Reading stops at the Stop marker. A field 1 that is not a list, and any other field
            // ID, is skipped whole.
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.List)
                    {
                        {
                            // Each appearance of field 1 builds a new list. The count in the list
                            // header sets how many elements follow, and each element decodes
                            // itself with its own Read, so list order matches input order.
                            VNoteLevData = new List<TraditionNoteData>();
                            TList _list17 = iprot.ReadListBegin();
                            for (int _i17 = 0; _i17 < _list17.Count; ++_i17)
                            {
                                TraditionNoteData _elem17;
                                _elem17 = new TraditionNoteData();
                                _elem17.Read(iprot);
                                VNoteLevData.Add(_elem17);
                            }
                            iprot.ReadListEnd();
                        }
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
        oprot.WriteStructBegin(new TStruct("NoteLevData"));
        TField field = new TField();
        // Field 1 is skipped when the list is null or was never assigned. An assigned empty list
        // is still written as a header with count 0.
        if (VNoteLevData != null && __isset.VNoteLevData)
        {
            field.Name = "VNoteLevData";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
                // The header promises Count struct elements, and each element then writes itself.
                // Elements must be non-null, and the list must not change during the foreach,
                // which throws if it is modified.
                oprot.WriteListBegin(new TList(TType.Struct, VNoteLevData.Count));
                foreach (TraditionNoteData _iter18 in VNoteLevData)
                {
                    _iter18.Write(oprot);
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
        StringBuilder sb = new StringBuilder("NoteLevData(");
        sb.Append("VNoteLevData: ");
        // Append receives the List object itself, so the text shows the list's type name rather
        // than its elements.
        sb.Append(VNoteLevData);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Top-level container. Field 1 is a list of NoteLevData, and each of those is a list of
/// TraditionNoteData.
/// </summary>
[Serializable]
public class NoteLevDataLib : TBase
{
    private List<NoteLevData> _VNoteLevData;

    /// <summary>
    /// The flag follows the same rule as in NoteLevData: the setter raises it, and Write needs it
    /// before emitting field 1.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool VNoteLevData;
    }

    public List<NoteLevData> VNoteLevData
    {
        get { return _VNoteLevData; }
        set { __isset.VNoteLevData = true; _VNoteLevData = value; }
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
                    if (field.Type == TType.List)
                    {
                        {
                            // The scheme mirrors NoteLevData.Read one level up. Each NoteLevData
                            // element reads its whole nested list before the next element starts,
                            // so the stream holds each level in full, in order.
                            VNoteLevData = new List<NoteLevData>();
                            TList _list19 = iprot.ReadListBegin();
                            for (int _i19 = 0; _i19 < _list19.Count; ++_i19)
                            {
                                NoteLevData _elem19;
                                _elem19 = new NoteLevData();
                                _elem19.Read(iprot);
                                VNoteLevData.Add(_elem19);
                            }
                            iprot.ReadListEnd();
                        }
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
        oprot.WriteStructBegin(new TStruct("NoteLevDataLib"));
        TField field = new TField();
        // Each level is written through NoteLevData.Write, which in turn writes its own groups. A
        // level whose inner list is null or unassigned is written with no field 1.
        if (VNoteLevData != null && __isset.VNoteLevData)
        {
            field.Name = "VNoteLevData";
            field.Type = TType.List;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
                oprot.WriteListBegin(new TList(TType.Struct, VNoteLevData.Count));
                foreach (NoteLevData _iter20 in VNoteLevData)
                {
                    _iter20.Write(oprot);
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
        StringBuilder sb = new StringBuilder("NoteLevDataLib(");
        sb.Append("VNoteLevData: ");
        // As in NoteLevData, the list object is appended, so its type name appears instead of the
        // levels.
        sb.Append(VNoteLevData);
        sb.Append(")");
        return sb.ToString();
    }
}
