/*
 * One counter a course shows progress for: the counter's type and index, the count it needs and
 * the message it is shown with.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// A Thrift struct of four int fields with IDs 1 to 4 in declaration order. Read assigns each field
/// through its property, which raises its Isset flag, and Write emits only flagged fields. A field
/// that was absent from the input, or that arrived with a non-I32 type, therefore stays 0, stays
/// unflagged and is left out when written back. ToString prints all four values whether or not they
/// are flagged.
/// </summary>
[Serializable]
public class CountGlobalGroup : TBase
{
    private int _CountType;
    private int _CountID;
    private int _CountMax;
    private int _MessageID;

    /// <summary>
    /// One flag per field; ints have no null to mark absence, so these flags alone decide what
    /// Write emits.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool CountType;
        public bool CountID;
        public bool CountMax;
        public bool MessageID;
    }

    public int CountType
    {
        get { return _CountType; }
        // Any assignment raises the flag, including an explicit 0, so a zero set by code is
        // written while a default zero is not.
        set { __isset.CountType = true; _CountType = value; }
    }

    public int CountID
    {
        get { return _CountID; }
        set { __isset.CountID = true; _CountID = value; }
    }

    public int CountMax
    {
        get { return _CountMax; }
        set { __isset.CountMax = true; _CountMax = value; }
    }

    public int MessageID
    {
        get { return _MessageID; }
        set { __isset.MessageID = true; _MessageID = value; }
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
                    // A type mismatch is skipped rather than read, leaving the property and its
                    // flag untouched.
                    if (field.Type == TType.I32)
                    {
                        CountType = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        CountID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 3:
                    if (field.Type == TType.I32)
                    {
                        CountMax = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 4:
                    if (field.Type == TType.I32)
                    {
                        MessageID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                default:
                    // Unknown IDs are skipped, so input carrying extra fields still reads the
                    // known ones.
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("CountGlobalGroup"));
        // One TField is reused; every block sets name, type and ID before WriteFieldBegin, so none
        // carries over a stale value.
        TField field = new TField();
        if (__isset.CountType)
        {
            field.Name = "CountType";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CountType);
            oprot.WriteFieldEnd();
        }
        if (__isset.CountID)
        {
            field.Name = "CountID";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CountID);
            oprot.WriteFieldEnd();
        }
        if (__isset.CountMax)
        {
            field.Name = "CountMax";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(CountMax);
            oprot.WriteFieldEnd();
        }
        if (__isset.MessageID)
        {
            field.Name = "MessageID";
            field.Type = TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MessageID);
            oprot.WriteFieldEnd();
        }
        // Marks the end of the fields for the loop in Read.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("CountGlobalGroup(");
        sb.Append("CountType: ");
        // An unset field prints as 0, the same as a field explicitly set to 0.
        sb.Append(CountType);
        sb.Append(",CountID: ");
        sb.Append(CountID);
        sb.Append(",CountMax: ");
        sb.Append(CountMax);
        sb.Append(",MessageID: ");
        sb.Append(MessageID);
        sb.Append(")");
        return sb.ToString();
    }
}
