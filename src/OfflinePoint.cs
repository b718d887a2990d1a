/*
 * The offline score points of one difficulty, per score rank.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class OfflinePoint : TBase
{
    /// <summary>
    /// Difficulty key; OfflinePointReader.Array2Hash indexes rows by it.
    /// </summary>
    private int _NDif;
    /// <summary>
    /// Scores per rank, SS down to D, carried as Thrift fields 2 to 7.
    /// </summary>
    private int _SS_Score;
    private int _S_Score;
    private int _A_Score;
    private int _B_Score;
    private int _C_Score;
    private int _D_Score;

    /// <summary>
    /// One flag per field, set by the property setters and so also by Read; Write consults only
    /// these flags, never the values.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool NDif;
        public bool SS_Score;
        public bool S_Score;
        public bool A_Score;
        public bool B_Score;
        public bool C_Score;
        public bool D_Score;
    }

    public int NDif
    {
        get { return _NDif; }
        // Every setter here flags its field, so assigning 0 still makes Write emit it.
        set { __isset.NDif = true; _NDif = value; }
    }

    public int SS_Score
    {
        get { return _SS_Score; }
        set { __isset.SS_Score = true; _SS_Score = value; }
    }

    public int S_Score
    {
        get { return _S_Score; }
        set { __isset.S_Score = true; _S_Score = value; }
    }

    public int A_Score
    {
        get { return _A_Score; }
        set { __isset.A_Score = true; _A_Score = value; }
    }

    public int B_Score
    {
        get { return _B_Score; }
        set { __isset.B_Score = true; _B_Score = value; }
    }

    public int C_Score
    {
        get { return _C_Score; }
        set { __isset.C_Score = true; _C_Score = value; }
    }

    public int D_Score
    {
        get { return _D_Score; }
        set { __isset.D_Score = true; _D_Score = value; }
    }

    /// <summary>
    /// Reads fields until the Stop marker: IDs 1 to 7 fill NDif and the six scores when their wire
    /// type is I32, and other types and unknown IDs are skipped. Read does not reset the object, so
    /// fields missing from the stream keep their earlier values and flags.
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
                    if (field.Type == TType.I32)
                    {
                        // Assigning through the property, not the backing field, is what marks the
                        // field as present for a later Write.
                        NDif = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        SS_Score = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        S_Score = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        A_Score = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 5:
                    if (field.Type == TType.I32)
                    {
                        B_Score = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 6:
                    if (field.Type == TType.I32)
                    {
                        C_Score = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 7:
                    if (field.Type == TType.I32)
                    {
                        D_Score = iprot.ReadI32();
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
    /// Emits the flagged fields in ID order 1 to 7, then the stop field. A row read from a stream
    /// that lacked C_Score writes back without field 6, while one whose C_Score was set to 0 writes
    /// it.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("OfflinePoint"));
        // One TField is reused for every field; its name, type and ID are all reset before each
        // WriteFieldBegin.
        TField field = new TField();
        if (__isset.NDif)
        {
            field.Name = "NDif";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NDif);
            oprot.WriteFieldEnd();
        }
        if (__isset.SS_Score)
        {
            field.Name = "SS_Score";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(SS_Score);
            oprot.WriteFieldEnd();
        }
        if (__isset.S_Score)
        {
            field.Name = "S_Score";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(S_Score);
            oprot.WriteFieldEnd();
        }
        if (__isset.A_Score)
        {
            field.Name = "A_Score";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(A_Score);
            oprot.WriteFieldEnd();
        }
        if (__isset.B_Score)
        {
            field.Name = "B_Score";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(B_Score);
            oprot.WriteFieldEnd();
        }
        if (__isset.C_Score)
        {
            field.Name = "C_Score";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(C_Score);
            oprot.WriteFieldEnd();
        }
        if (__isset.D_Score)
        {
            field.Name = "D_Score";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(D_Score);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all seven values whatever their flags, so an unset field shows as 0.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("OfflinePoint(");
        sb.Append("NDif: ");
        sb.Append(NDif);
        sb.Append(",SS_Score: ");
        sb.Append(SS_Score);
        sb.Append(",S_Score: ");
        sb.Append(S_Score);
        sb.Append(",A_Score: ");
        sb.Append(A_Score);
        sb.Append(",B_Score: ");
        sb.Append(B_Score);
        sb.Append(",C_Score: ");
        sb.Append(C_Score);
        sb.Append(",D_Score: ");
        sb.Append(D_Score);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Table of OfflinePoint rows; VOfflinePoint reads and writes the same Rows list.
/// </summary>
[Serializable]
public class OfflinePointArray : TableArray<OfflinePoint>
{
    public List<OfflinePoint> VOfflinePoint
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class OfflinePointReader
{
    /// <summary>
    /// Builds the table from an XML stream through XmlObjDeserializer.
    /// </summary>
    public static OfflinePointArray ParseOfflinePoint(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<OfflinePointArray>(stream);
    }

    /// <summary>
    /// Keys each row by NDif. On duplicate difficulties the first row wins and later ones are
    /// dropped, and keys already in the table are never overwritten. E.g. rows with NDif 1, 2, 1
    /// leave key 1 holding the first row and key 2 the second. The table must be non-null.
    /// </summary>
    public static void Array2Hash(OfflinePointArray vOfflinePoint, ref Hashtable mapOfflinePoint)
    {
        foreach (OfflinePoint row in vOfflinePoint.VOfflinePoint)
        {
            // Contains is checked first because Hashtable.Add throws on a key that is already
            // present.
            if (!mapOfflinePoint.Contains(row.NDif))
            {
                mapOfflinePoint.Add(row.NDif, row);
            }
        }
    }
}
