/*
 * The tip shown before a battle level, by level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// BtlNoteLib rows are read from and written to a Thrift protocol, each row holding one level; the
/// table class and the reader below index them by that level.
/// </summary>
[Serializable]
public class BtlNoteLib : TBase
{
    /// <summary>
    /// Holds 0 until Read or the setter assigns it.
    /// </summary>
    private int _NLevel;

    /// <summary>
    /// Records which fields have been assigned. Write emits a field only when its flag is true, so
    /// a new instance writes an empty struct.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool NLevel;
    }

    public int NLevel
    {
        get { return _NLevel; }
        // Any assignment, including 0, raises the flag, so Write sends the field from then on.
        set { __isset.NLevel = true; _NLevel = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        // Reads fields until the Stop marker. An unknown id, or id 1 with a type other than I32,
        // is skipped and leaves NLevel and its flag unchanged.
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
                        NLevel = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("BtlNoteLib"));
        TField field = new TField();
        if (__isset.NLevel)
        {
            field.Name = "NLevel";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NLevel);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("BtlNoteLib(");
        sb.Append("NLevel: ");
        // Prints 0 when NLevel was never set, the same as an explicit 0.
        sb.Append(NLevel);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class BtlNoteLibArray : TableArray<BtlNoteLib>
{
    public List<BtlNoteLib> VBtlNoteLib
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class BtlNoteLibReader
{
    /// <summary>
    /// Deserializes the whole table from an XML stream; its rows are then reached through
    /// VBtlNoteLib.
    /// </summary>
    public static BtlNoteLibArray ParseBtlNoteLib(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<BtlNoteLibArray>(stream);
    }

    /// <summary>
    /// Indexes rows by NLevel as a boxed int. When two rows share a level, the first is kept and
    /// later ones are dropped. The Contains check comes before Add because Hashtable.Add throws on
    /// a key it already holds.
    /// </summary>
    public static void Array2Hash(BtlNoteLibArray vBtlNoteLib, ref Hashtable mapBtlNoteLib)
    {
        foreach (BtlNoteLib row in vBtlNoteLib.VBtlNoteLib)
        {
            if (!mapBtlNoteLib.Contains(row.NLevel))
            {
                mapBtlNoteLib.Add(row.NLevel, row);
            }
        }
    }
}
