/*
 * One system notification text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct with one string (id 1), set through a flagging setter.
/// </summary>
[Serializable]
public class MessageNotification : TBase
{
    private string _SzMessage;

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool SzMessage;
    }

    public string SzMessage
    {
        get { return _SzMessage; }
        set { __isset.SzMessage = true; _SzMessage = value; }
    }

    /// <summary>
    /// Reads until Stop. A String under id 1 is kept; other types and ids are skipped.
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
                    if (field.Type == TType.String)
                    {
                        SzMessage = iprot.ReadString();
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
        oprot.WriteStructBegin(new TStruct("MessageNotification"));
        TField field = new TField();
        // Skipped on Write when null, even with the flag raised.
        if (SzMessage != null && __isset.SzMessage)
        {
            field.Name = "SzMessage";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(SzMessage);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("MessageNotification(");
        sb.Append("SzMessage: ");
        sb.Append(SzMessage);
        sb.Append(")");
        return sb.ToString();
    }
}

/// <summary>
/// Table of notification rows exposing the inherited Rows list as VMessageNotification.
/// </summary>
[Serializable]
public class MessageNotificationArray : TableArray<MessageNotification>
{
    public List<MessageNotification> VMessageNotification
    {
        get { return Rows; }
        set { Rows = value; }
    }
}

public class MessageNotificationReader
{
    /// <summary>
    /// Hands the stream to XmlObjDeserializer and returns whatever array it builds. This reader has
    /// no step that maps rows to keys.
    /// </summary>
    public static MessageNotificationArray ParseMessageNotification(Stream stream)
    {
        return XmlObjDeserializer.DeserialObj<MessageNotificationArray>(stream);
    }
}
