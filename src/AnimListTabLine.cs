/*
 * One animation of the action list, kept by a short id: the male and female clip names, whether it
 * must not be blended (Fusion), whether it cuts, its split count and its length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct for one animation row. Id 1 is a 16-bit id, ids 2 and 3 are strings, ids 4 and 5
/// are bools, and ids 6 and 7 are 32-bit ints. Read and Write must agree on every id and type, so a
/// change to one must be made in both.
/// </summary>
[Serializable]
public class AnimListTabLine : TBase
{
    /// <summary>
    /// Numbers start at 0, the strings start null and the bools start false until they are set.
    /// </summary>
    private short _M_wId;
    private string _M_szMale;
    private string _M_szFemale;
    private bool _Fusion;
    private bool _Cut;
    private int _Split;
    private int _Time;

    /// <summary>
    /// Presence flags raised by the setters; Write emits only flagged fields.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool M_wId;
        public bool M_szMale;
        public bool M_szFemale;
        public bool Fusion;
        public bool Cut;
        public bool Split;
        public bool Time;
    }

    /// <summary>
    /// The id is a short, so its range is -32768 to 32767, and Array2Hash keys on this exact boxed
    /// type.
    /// </summary>
    public short M_wId
    {
        get { return _M_wId; }
        set { __isset.M_wId = true; _M_wId = value; }
    }

    /// <summary>
    /// Setting null still raises the flag, but Write then leaves the field out.
    /// </summary>
    public string M_szMale
    {
        get { return _M_szMale; }
        set { __isset.M_szMale = true; _M_szMale = value; }
    }

    public string M_szFemale
    {
        get { return _M_szFemale; }
        set { __isset.M_szFemale = true; _M_szFemale = value; }
    }

    public bool Fusion
    {
        get { return _Fusion; }
        set { __isset.Fusion = true; _Fusion = value; }
    }

    public bool Cut
    {
        get { return _Cut; }
        set { __isset.Cut = true; _Cut = value; }
    }

    public int Split
    {
        get { return _Split; }
        set { __isset.Split = true; _Split = value; }
    }

    public int Time
    {
        get { return _Time; }
        set { __isset.Time = true; _Time = value; }
    }

    /// <summary>
    /// Reads fields until Stop. A known id with the expected type is set through its property, and
    /// anything else is skipped so the stream stays aligned. Id 1 is accepted only as I16. If the
    /// id field arrived encoded as I32, it would be skipped and M_wId left at 0. Every such row
    /// would then share key 0 in Array2Hash, and only the first would be kept.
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
                        M_wId = iprot.ReadI16();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.String)
                    {
                        M_szMale = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.String)
                    {
                        M_szFemale = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.Bool)
                    {
                        Fusion = iprot.ReadBool();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.Bool)
                    {
                        Cut = iprot.ReadBool();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        Split = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        Time = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Closes each field, whether it was read or skipped.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes flagged fields in id order 1 to 7, then Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("AnimListTabLine"));
        TField field = new TField();
        if (__isset.M_wId)
        {
            field.Name = "M_wId";
            field.Type = TType.I16;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI16(M_wId);
            oprot.WriteFieldEnd();
        }
        // Both tests are needed: the flag alone is true after a null assignment, and the null
        // check keeps that null from reaching WriteString.
        if (M_szMale != null && __isset.M_szMale)
        {
            field.Name = "M_szMale";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(M_szMale);
            oprot.WriteFieldEnd();
        }
        if (M_szFemale != null && __isset.M_szFemale)
        {
            field.Name = "M_szFemale";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(M_szFemale);
            oprot.WriteFieldEnd();
        }
        if (__isset.Fusion)
        {
            field.Name = "Fusion";
            field.Type = TType.Bool;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Fusion);
            oprot.WriteFieldEnd();
        }
        if (__isset.Cut)
        {
            field.Name = "Cut";
            field.Type = TType.Bool;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Cut);
            oprot.WriteFieldEnd();
        }
        if (__isset.Split)
        {
            field.Name = "Split";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Split);
            oprot.WriteFieldEnd();
        }
        if (__isset.Time)
        {
            field.Name = "Time";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Time);
            oprot.WriteFieldEnd();
        }
        // Stop is what ends the reader's loop.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field regardless of flags. A null name appends nothing, so it shows as
    /// "M_szMale: ,", and bools print as True or False.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("AnimListTabLine(");
        sb.Append("M_wId: ");
        sb.Append(M_wId);
        sb.Append(",M_szMale: ");
        sb.Append(M_szMale);
        sb.Append(",M_szFemale: ");
        sb.Append(M_szFemale);
        sb.Append(",Fusion: ");
        sb.Append(Fusion);
        sb.Append(",Cut: ");
        sb.Append(Cut);
        sb.Append(",Split: ");
        sb.Append(Split);
        sb.Append(",Time: ");
        sb.Append(Time);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class CommonAnimListArray : TableArray<AnimListTabLine>
{
    /// <summary>
    /// Reads and writes the base class's Rows; no separate list is kept here.
    /// </summary>
    public List<AnimListTabLine> VAnimList
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class AnimListReader
{
    /// <summary>
    /// Hands the stream to XmlObjDeserializer.DeserialObj, typed as CommonAnimListArray. The rows
    /// are then reached through VAnimList, as Array2Hash does.
    /// </summary>
    public static CommonAnimListArray ParseAnimList(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<CommonAnimListArray>(stream);
    }

    // Keyed by the short id, as GetAnimData looks rows up.
    public static void Array2Hash(CommonAnimListArray vAnimList, ref Hashtable mapAnimList)
    {
        foreach (AnimListTabLine row in vAnimList.VAnimList)
        {
            // The key is a boxed short, so a lookup with an int of the same value does not find
            // it; cast the id to short first. Duplicate ids keep the first row and drop later
            // ones. The table, the array and its rows must all be non-null.
            if (!mapAnimList.Contains(row.M_wId))
            {
                mapAnimList.Add(row.M_wId, row);
            }
        }
    }

}
