/*
 * One sound of the sound list, kept by a short id, with the name of its clip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Field 1 is the id as I16 and field 2 is the name as String. Each setter raises its __isset flag,
/// and Write emits only flagged fields.
/// </summary>
[Serializable]
public class SoundListTabLine : TBase
{
    private short _M_wId;
    private string _M_szName;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool M_wId;
        public bool M_szName;
    }

    public short M_wId
    {
        get { return _M_wId; }
        set { __isset.M_wId = true; _M_wId = value; }
    }

    public string M_szName
    {
        get { return _M_szName; }
        set { __isset.M_szName = true; _M_szName = value; }
    }

    /// <summary>
    /// Reads until the stop marker. Field 1 is taken only as I16 and field 2 only as String. Any
    /// other type, or an unknown id, is skipped and leaves the earlier value in place.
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
                        M_szName = iprot.ReadString();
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
        oprot.WriteStructBegin(new TStruct("SoundListTabLine"));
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
        // A name set to null still raises its flag, but this null check keeps it out of the
        // output, so it reads back as unset.
        if (M_szName != null && __isset.M_szName)
        {
            field.Name = "M_szName";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(M_szName);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("SoundListTabLine(");
        sb.Append("M_wId: ");
        sb.Append(M_wId);
        sb.Append(",M_szName: ");
        sb.Append(M_szName);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class SoundListArray : TableArray<SoundListTabLine>
{
    /// <summary>
    /// Reads and replaces the inherited Rows list directly, so the two always show the same rows.
    /// </summary>
    public List<SoundListTabLine> VSoundList
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class SoundListReader
{
    /// <summary>
    /// Hands the stream to XmlObjDeserializer and returns what it builds; nothing here checks the
    /// result.
    /// </summary>
    public static SoundListArray ParseSoundList(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<SoundListArray>(stream);
    }

    // Keyed by the short id, as GetSoundList looks rows up.
    public static void Array2Hash(SoundListArray vSoundList, ref Hashtable mapSoundList)
    {
        // The first row for each id wins: a later row with the same id, or a key already in the
        // map, is dropped without notice. Keys are boxed short values, and a Hashtable treats a
        // boxed int as a different key, so lookups must pass a short. vSoundList must not be null.
        foreach (SoundListTabLine row in vSoundList.VSoundList)
        {
            if (!mapSoundList.Contains(row.M_wId))
            {
                mapSoundList.Add(row.M_wId, row);
            }
        }
    }

}
