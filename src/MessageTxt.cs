/*
 * One message text of the game, by message id, with the level its tip box shows it at.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct for one message row: NId (id 1, I32), the text (id 2, String) and Level (id 3,
/// I32).
/// </summary>
[Serializable]
public class MessageTxt : TBase
{
    private int _NId;
    private string _SzMessage;
    private int _Level;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool NId;
        public bool SzMessage;
        public bool Level;
    }

    public int NId
    {
        get { return _NId; }
        set { __isset.NId = true; _NId = value; }
    }

    public string SzMessage
    {
        get { return _SzMessage; }
        set { __isset.SzMessage = true; _SzMessage = value; }
    }

    public int Level
    {
        get { return _Level; }
        set { __isset.Level = true; _Level = value; }
    }

    /// <summary>
    /// Reads until Stop, keeping each known id only with its expected type and skipping all other
    /// fields.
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
                        NId = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.String)
                    {
                        SzMessage = iprot.ReadString();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        Level = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("MessageTxt"));
        TField field = new TField();
        // NId is written whenever it was set, including the value 0.
        if (__isset.NId)
        {
            field.Name = "NId";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(NId);
            oprot.WriteFieldEnd();
        }
        // The text additionally needs a non-null value before field 2 is written.
        if (SzMessage != null && __isset.SzMessage)
        {
            field.Name = "SzMessage";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzMessage);
            oprot.WriteFieldEnd();
        }
        if (__isset.Level)
        {
            field.Name = "Level";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Level);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three fields unconditionally; a missing text leaves nothing after its label.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("MessageTxt(");
        sb.Append("NId: ");
        sb.Append(NId);
        sb.Append(",SzMessage: ");
        sb.Append(SzMessage);
        sb.Append(",Level: ");
        sb.Append(Level);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Table of message rows; VMessageTxt reads and replaces the inherited Rows list.
/// </summary>
[Serializable]
public class MessageTxtArray : TableArray<MessageTxt>
{
    public List<MessageTxt> VMessageTxt
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class MessageTxtReader
{
    /// <summary>
    /// Delegates to XmlObjDeserializer and returns its array unchanged.
    /// </summary>
    public static MessageTxtArray ParseMessageTxt(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<MessageTxtArray>(stream);
    }

    /// <summary>
    /// Keys each row by its boxed NId and keeps the first row for any id. Rows with NId 7 saying
    /// "A" then "B" leave "A" in the map. A row that never received an NId is stored under 0. Ids
    /// already in the map are left as they are. The map and the row list must both be non-null.
    /// </summary>
    public static void Array2Hash(MessageTxtArray vMessageTxt, ref Hashtable mapMessageTxt)
    {
        foreach (MessageTxt row in vMessageTxt.VMessageTxt)
        {
            if (!mapMessageTxt.Contains(row.NId))
            {
                mapMessageTxt.Add(row.NId, row);
            }
        }
    }
}
