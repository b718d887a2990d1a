/*
 * One body part touch that awards intimacy: its type, moves and text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Row for one intimacy touch type: its type id, MaxMove, EveryOperate and a description. These
/// travel as Thrift fields 1 to 4, three I32 values and one string.
/// </summary>
[Serializable]
public class RedHeartType : TBase
{
    private int _Type;
    private int _MaxMove;
    private int _EveryOperate;
    private string _Describe;

    /// <summary>
    /// Flags start false and are raised only by the setters, which Read also uses, so they record
    /// which values were assigned or received.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool Type;
        public bool MaxMove;
        public bool EveryOperate;
        public bool Describe;
    }

    public int Type
    {
        get { return _Type; }
        set { __isset.Type = true; _Type = value; }
    }

    public int MaxMove
    {
        get { return _MaxMove; }
        // Like the other int fields, assigning 0 raises the flag, and Write then sends the 0.
        set { __isset.MaxMove = true; _MaxMove = value; }
    }

    public int EveryOperate
    {
        get { return _EveryOperate; }
        set { __isset.EveryOperate = true; _EveryOperate = value; }
    }

    public string Describe
    {
        get { return _Describe; }
        set { __isset.Describe = true; _Describe = value; }
    }

    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
                break;
            // Ids other than 1 to 4 are skipped, as are known ids with an unexpected wire type.
            // Later fields are still read in either case.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        Type = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        MaxMove = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        EveryOperate = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    // Only a String field 4 sets Describe. Otherwise it stays null, and Write
                    // later leaves it out.
                    if (field.Type == TType.String)
                    {
                        Describe = iprot.ReadString();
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
        oprot.WriteStructBegin(new TStruct("RedHeartType"));
        TField field = new TField();
        // Writes each flagged field in id order, reusing one TField, and ends with the stop marker
        // so the reader's loop can finish.
        if (__isset.Type)
        {
            field.Name = "Type";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Type);
            oprot.WriteFieldEnd();
        }
        if (__isset.MaxMove)
        {
            field.Name = "MaxMove";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxMove);
            oprot.WriteFieldEnd();
        }
        if (__isset.EveryOperate)
        {
            field.Name = "EveryOperate";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(EveryOperate);
            oprot.WriteFieldEnd();
        }
        // The null check keeps a flagged null Describe off the wire, so the two other ints can
        // still be sent alone.
        if (Describe != null && __isset.Describe)
        {
            field.Name = "Describe";
            field.Type = TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Describe);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values whether set or not. A null Describe appends nothing after its label.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("RedHeartType(");
        sb.Append("Type: ");
        sb.Append(Type);
        sb.Append(",MaxMove: ");
        sb.Append(MaxMove);
        sb.Append(",EveryOperate: ");
        sb.Append(EveryOperate);
        sb.Append(",Describe: ");
        sb.Append(Describe);
        sb.Append(")");
        return sb.ToString();
    }
}

[Serializable]
public class RedHeartTypeArray : TableArray<RedHeartType>
{
    public List<RedHeartType> VRedHeartType
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class RedHeartTypeReader
{
    /// <summary>
    /// Keys rows by Type as a boxed int, so a row with Type 2 is found under mapRedHeartType[2]. If
    /// two rows share a Type, only the first is stored, and entries already in the map are never
    /// replaced.
    /// </summary>
    public static void Array2Hash(RedHeartTypeArray vRedHeartType, ref Hashtable mapRedHeartType)
    {
        foreach (RedHeartType row in vRedHeartType.VRedHeartType)
        {
            if (!mapRedHeartType.Contains(row.Type))
            {
                mapRedHeartType.Add(row.Type, row);
            }
        }
    }
}
