/*
 * One action of a player's entrance: the animation played and the idle animation that follows it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Thrift struct with two optional i32 fields, ids 1 and 2. Each property setter also raises its
/// flag in __isset, and that flag, not the value, decides whether Write emits the field.
/// </summary>
[Serializable]
public class ActionGroup : TBase
{
    private int _ActionID;
    private int _IdleID;

    /// <summary>
    /// Presence flags, one per field, all false on a new instance, so a fresh ActionGroup writes as
    /// an empty struct holding only the stop marker.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
        public bool ActionID;
        public bool IdleID;
    }

    public int ActionID
    {
        get { return _ActionID; }
        set { __isset.ActionID = true; _ActionID = value; }
    }

    public int IdleID
    {
        get { return _IdleID; }
        set { __isset.IdleID = true; _IdleID = value; }
    }

    /// <summary>
    /// Reads fields in whatever order they arrive until the Stop marker. An id 1 or 2 field with a
    /// type other than I32, or any other id, is skipped whole, so the matching property keeps its
    /// previous value and flag.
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
                        // Assigning through the property marks ActionID as set, so a struct read
                        // here writes the same field back out.
                        ActionID = iprot.ReadI32();
                    }
                    else
                        TProtocolUtil.Skip(iprot, field.Type);
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        IdleID = iprot.ReadI32();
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
        oprot.WriteStructBegin(new TStruct("ActionGroup"));
        // One TField is reused for every field, with name, type and id overwritten before each
        // WriteFieldBegin.
        TField field = new TField();
        if (__isset.ActionID)
        {
            field.Name = "ActionID";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(ActionID);
            oprot.WriteFieldEnd();
        }
        if (__isset.IdleID)
        {
            field.Name = "IdleID";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(IdleID);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values whether or not they were set, so an unset id shows as 0.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder("ActionGroup(");
        sb.Append("ActionID: ");
        sb.Append(ActionID);
        sb.Append(",IdleID: ");
        sb.Append(IdleID);
        sb.Append(")");
        return sb.ToString();
    }
}
