/*
 * Client requests (CS...Msg, R to R) of the game protocol.
 * Generated style of the Thrift compiler: every setter raises its __isset flag, Write sends only
 * the fields whose flag is raised (and whose value is not null), Read takes fields by id and wire
 * type and skips what it does not know, ToString dumps every value. Field ids follow the
 * alphabetical order of the field names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Collections;
using Thrift.Protocol;

namespace ZenmeTec
{
  [Serializable]
  public class CSRestartDanceMsg : TBase
  {
    /// <summary>
    /// Read consumes every field up to the Stop marker and keeps none, because this message has no
    /// fields; skipping each one leaves the protocol positioned right after the struct.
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
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every ReadFieldBegin that does not return Stop needs this matching ReadFieldEnd, and the
        // loop leaves only on Stop, so ReadStructEnd always follows a complete field list.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSRestartDanceMsg"));
      // With no fields, the struct on the wire is only the Stop marker, so every instance writes
      // the same bytes.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSRestartDanceMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CSRoomActionMsg : TBase
  {
    /// <summary>
    /// Starts at 0 with its flag cleared, so a new instance writes no actionId until ActionId is
    /// assigned, even an assignment of 0.
    /// </summary>
    private int _actionId;

    public int ActionId
    {
      get { return _actionId; }
      set { __isset.actionId = true; _actionId = value; }
    }

    /// <summary>
    /// A public field of struct type, so callers can clear actionId directly; the value stays, but
    /// Write then leaves it out.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool actionId;
    }

    /// <summary>
    /// Read does not reset anything first, so reading into a reused instance keeps the earlier
    /// ActionId and flag when the stream carries no field 1.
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
            // Both id and wire type must match; field 1 sent as, say, a string is skipped, and
            // ActionId and its flag stay as they were.
            if (field.Type == TType.I32)
              ActionId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSRoomActionMsg"));
      if (__isset.actionId)
      {
        oprot.WriteFieldBegin(new TField("actionId", TType.I32, 1));
        oprot.WriteI32(ActionId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSRoomActionMsg(");
      sb.Append("ActionId: ");
      // Printed whether or not the flag is set, so an unset value shows as 0 and cannot be told
      // apart from an explicit 0.
      sb.Append(ActionId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CSRoomLoadMusicProcessMsg : TBase
  {
    /// <summary>
    /// The C# byte type limits the value to 0 through 255; anything wider has to be narrowed by the
    /// caller before assignment.
    /// </summary>
    private byte _process;

    public byte Process
    {
      get { return _process; }
      set { __isset.process = true; _process = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool process;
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
            // Only a Byte-typed field 1 is taken; an I32 under id 1 is skipped whole, not
            // narrowed, and Process keeps its previous value.
            if (field.Type == TType.Byte)
              Process = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSRoomLoadMusicProcessMsg"));
      if (__isset.process)
      {
        oprot.WriteFieldBegin(new TField("process", TType.Byte, 1));
        oprot.WriteByte(Process);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSRoomLoadMusicProcessMsg(");
      sb.Append("Process: ");
      sb.Append(Process);
      sb.Append(")");
      return sb.ToString();
    }
  }

  [Serializable]
  public class CSRunStateMsg : TBase
  {
    /// <summary>
    /// Holds whatever int the sender chose; no range check is made on assignment, on Read or on
    /// Write.
    /// </summary>
    private int _state;

    public int State
    {
      get { return _state; }
      set { __isset.state = true; _state = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool state;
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
            // As in the other messages, a type mismatch on id 1 skips the field and leaves State
            // and its flag unchanged from before the call.
            if (field.Type == TType.I32)
              State = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSRunStateMsg"));
      // The flag alone decides inclusion: a State of 0 set through the property is written, while
      // a state never assigned is omitted.
      if (__isset.state)
      {
        oprot.WriteFieldBegin(new TField("state", TType.I32, 1));
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // The output names only the C# property, not the wire field name or id, so it cannot be
      // mapped back to the raw bytes.
      StringBuilder sb = new StringBuilder("CSRunStateMsg(");
      sb.Append("State: ");
      sb.Append(State);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
