/*
 * Client requests (CS...Msg, D to F) of the game protocol.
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
  /// <summary>
  /// Holds a single signed 32-bit value. A new instance has TotalMark 0 with its flag down, so
  /// writing it untouched sends a struct with no fields. A reader of that struct also ends up with
  /// TotalMark 0 and a lowered flag, and only __isset tells the two cases apart.
  /// </summary>
  [Serializable]
  public class CSDanceFinishMsg : TBase
  {
    private int _totalMark;

    public int TotalMark
    {
      get { return _totalMark; }
      set { __isset.totalMark = true; _totalMark = value; }
    }

    /// <summary>
    /// __isset is a public struct stored in a field, so assigning msg.__isset.totalMark = false
    /// changes this message. That takes the value out of the next Write without clearing TotalMark
    /// itself.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool totalMark;
    }

    /// <summary>
    /// Read never resets the fields or the flags before it starts. If an instance is read twice,
    /// any field missing from the second message keeps its value and its raised flag from the
    /// first, so the result can mix two messages.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The Stop marker ends the field list and pairs with WriteFieldStop in Write. Breaking
        // here skips ReadFieldEnd, because no field was opened.
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // If id 1 arrives with another wire type, an I64 for example, it is skipped like an
            // unknown id. TotalMark and its flag stay as they were, and no error is raised.
            if (field.Type == TType.I32)
              TotalMark = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd runs after every field, whether it was matched or skipped. This keeps each
        // ReadFieldBegin paired for the protocol.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSDanceFinishMsg"));
      // A value type has no null check, so only the flag decides. An explicitly assigned 0 is
      // sent, while the default 0 of a new instance is not.
      if (__isset.totalMark)
      {
        oprot.WriteFieldBegin(new TField("totalMark", TType.I32, 1));
        oprot.WriteI32(TotalMark);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the value whether or not it was set. An unset TotalMark and one set to 0 both give
    /// "CSDanceFinishMsg(TotalMark: 0)".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDanceFinishMsg(");
      sb.Append("TotalMark: ");
      sb.Append(TotalMark);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Three independent byte values, each with its own flag, so any subset of them can be sent.
  /// Example: setting only Index = 3 makes Write emit just field 2. A reader of that message gets
  /// Index 3 with its flag raised, and GameType and Period stay 0 with their flags down.
  /// </summary>
  [Serializable]
  public class CSDancePeriodMsg : TBase
  {
    /// <summary>
    /// C# byte is unsigned, so each of these three values ranges from 0 to 255.
    /// </summary>
    private byte _gameType;
    private byte _index;
    private byte _period;

    public byte GameType
    {
      get { return _gameType; }
      set { __isset.gameType = true; _gameType = value; }
    }

    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public byte Period
    {
      get { return _period; }
      set { __isset.period = true; _period = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool gameType;
      public bool index;
      public bool period;
    }

    /// <summary>
    /// Cases are matched by id alone, so fields can arrive in any order. If an id appears twice,
    /// the later value overwrites the earlier one and the flag stays raised.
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
            if (field.Type == TType.Byte)
              GameType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Like ids 1 and 3, id 2 must carry the Byte wire type. A wider integer under this id is
          // skipped, not narrowed.
          case 2:
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Period = iprot.ReadByte();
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
    /// Fields go out in id order 1, 2, 3, but only those whose flag is raised. In the Index-only
    /// example just the field 2 block runs before the stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSDancePeriodMsg"));
      if (__isset.gameType)
      {
        oprot.WriteFieldBegin(new TField("gameType", TType.Byte, 1));
        oprot.WriteByte(GameType);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 2));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.period)
      {
        oprot.WriteFieldBegin(new TField("period", TType.Byte, 3));
        oprot.WriteByte(Period);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // The separators are a comma with no space before each later name. The Index-only example
      // prints "CSDancePeriodMsg(GameType: 0,Index: 3,Period: 0)".
      StringBuilder sb = new StringBuilder("CSDancePeriodMsg(");
      sb.Append("GameType: ");
      sb.Append(GameType);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(",Period: ");
      sb.Append(Period);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields and no Isset struct. Write emits only the struct begin, the stop marker and the
  /// struct end. Read consumes and discards any fields a sender includes, so extra fields from a
  /// peer do not make it fail.
  /// </summary>
  [Serializable]
  public class CSDanceRoomLockOperMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // With only a default branch, every incoming field is skipped whatever its id or type.
        // Reading stops at the stop marker.
        switch (field.ID)
        {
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
      // With nothing to gate, every Write produces the same field-less struct.
      oprot.WriteStructBegin(new TStruct("CSDanceRoomLockOperMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDanceRoomLockOperMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has the same field-less shape. An instance differs from the other empty messages only in its
  /// type and the struct name passed to WriteStructBegin.
  /// </summary>
  [Serializable]
  public class CSDanceStatusMsg : TBase
  {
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
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSDanceStatusMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Always returns the fixed text "CSDanceStatusMsg()".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDanceStatusMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries no fields. Read discards whatever arrives inside the struct and Write sends only the
  /// stop marker.
  /// </summary>
  [Serializable]
  public class CSDelMailMsg : TBase
  {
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
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSDelMailMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDelMailMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds one signed 64-bit value under id 1.
  /// </summary>
  [Serializable]
  public class CSDelWishMsg : TBase
  {
    private long _wishId;

    public long WishId
    {
      get { return _wishId; }
      set { __isset.wishId = true; _wishId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool wishId;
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
            // Only the I64 wire type is accepted. An I32 sent under id 1 is skipped rather than
            // widened, and WishId keeps its previous value.
            if (field.Type == TType.I64)
              WishId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSDelWishMsg"));
      // The flag alone gates the field, so WishId = 0 set through the property is sent as an
      // explicit 0.
      if (__isset.wishId)
      {
        oprot.WriteFieldBegin(new TField("wishId", TType.I64, 1));
        oprot.WriteI64(WishId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDelWishMsg(");
      sb.Append("WishId: ");
      sb.Append(WishId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same wire layout as CSDeleteFriendMsg and CSFollowFriendMsg: one I64 named charId under id 1.
  /// Only the struct name handed to WriteStructBegin differs. The binary and compact protocols do
  /// not put struct names on the wire, so with those protocols the encodings of the three are
  /// byte-for-byte the same.
  /// </summary>
  [Serializable]
  public class CSDeleteCloseFriendMsg : TBase
  {
    private long _charId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSDeleteCloseFriendMsg"));
      // Sent only after CharId has been assigned through the property or set by Read.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDeleteCloseFriendMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Like CSDeleteCloseFriendMsg it holds one 64-bit value. A receiver cannot tell these messages
  /// apart from the struct body alone.
  /// </summary>
  [Serializable]
  public class CSDeleteFriendMsg : TBase
  {
    private long _charId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSDeleteFriendMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDeleteFriendMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds one signed 64-bit value, InstanceId, under id 1.
  /// </summary>
  [Serializable]
  public class CSDeleteItemMsg : TBase
  {
    private long _instanceId;

    public long InstanceId
    {
      get { return _instanceId; }
      set { __isset.instanceId = true; _instanceId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool instanceId;
    }

    /// <summary>
    /// An InstanceId that arrives under the wrong wire type is dropped. The property then stays at
    /// its default 0 with the flag down, and Write would later omit it.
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
            if (field.Type == TType.I64)
              InstanceId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSDeleteItemMsg"));
      if (__isset.instanceId)
      {
        oprot.WriteFieldBegin(new TField("instanceId", TType.I64, 1));
        oprot.WriteI64(InstanceId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDeleteItemMsg(");
      sb.Append("InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a list of signed 64-bit values. The list reference is stored as given, so it can be null
  /// even while its flag is raised.
  /// </summary>
  [Serializable]
  public class CSDeleteNotificationMsg : TBase
  {
    private List<long> _notificationIdList;

    public List<long> NotificationIdList
    {
      get { return _notificationIdList; }
      set { __isset.notificationIdList = true; _notificationIdList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool notificationIdList;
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
            if (field.Type == TType.List)
            {
              // Every read builds a new list and assigns it through the property, replacing any
              // list the instance held before. The count comes from the list header, so a header
              // of 0 gives an empty, flagged list, not null.
              List<long> _c1 = new List<long>();
              TList _h2 = iprot.ReadListBegin();
              // The element type named in the header is not checked. Each of the Count elements is
              // read as an I64.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI64());
              }
              iprot.ReadListEnd();
              // The property is assigned only after the whole list has been read. If reading fails
              // partway, the old list is still in place.
              NotificationIdList = _c1;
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
      oprot.WriteStructBegin(new TStruct("CSDeleteNotificationMsg"));
      // The null check comes before the flag check. Setting NotificationIdList = null raises the
      // flag, but the field is still omitted. An empty list is sent as a header with count 0.
      if (NotificationIdList != null && __isset.notificationIdList)
      {
        oprot.WriteFieldBegin(new TField("notificationIdList", TType.List, 1));
        // The header count is taken from Count before the elements are written. foreach over a
        // List<T> throws InvalidOperationException if the list is changed while Write iterates it.
        oprot.WriteListBegin(new TList(TType.I64, NotificationIdList.Count));
        foreach (long _e1 in NotificationIdList)
        {
          oprot.WriteI64(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDeleteNotificationMsg(");
      sb.Append("NotificationIdList: ");
      // StringBuilder.Append(object) calls List<long>.ToString, which returns the type name and
      // not the ids. A null list appends nothing.
      sb.Append(NotificationIdList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less, like the other empty messages here. Read skips everything up to the stop marker.
  /// </summary>
  [Serializable]
  public class CSDeleteVoiceMailMsg : TBase
  {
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
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSDeleteVoiceMailMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDeleteVoiceMailMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds one string under id 1, and the string may be null.
  /// </summary>
  [Serializable]
  public class CSDeviceTokenMsg : TBase
  {
    private string _token;

    public string Token
    {
      get { return _token; }
      set { __isset.token = true; _token = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool token;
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
            // A string field is accepted only with the String wire type. Any other type under id 1
            // is skipped, and Token keeps its previous value.
            if (field.Type == TType.String)
              Token = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSDeviceTokenMsg"));
      // A null Token is left out even when its flag is raised. Any non-null string is sent as it
      // stands.
      if (Token != null && __isset.token)
      {
        oprot.WriteFieldBegin(new TField("token", TType.String, 1));
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDeviceTokenMsg(");
      sb.Append("Token: ");
      // Appending a null string adds nothing, so an unset Token prints as "CSDeviceTokenMsg(Token:
      // )".
      sb.Append(Token);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Its Write output is always the same empty struct.
  /// </summary>
  [Serializable]
  public class CSDivorceMsg : TBase
  {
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
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSDivorceMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDivorceMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Four fields: a string, a 32-bit count and two 64-bit values. Only the string has a null check
  /// in Write. Example: Count = 2, InstanceId = 10 and TargetCharId = 20 with Content unset gives
  /// fields 2, 3 and 4 on the wire. ToString then gives "CSDonateItemMsg(Content: ,Count:
  /// 2,InstanceId: 10,TargetCharId: 20)".
  /// </summary>
  [Serializable]
  public class CSDonateItemMsg : TBase
  {
    private string _content;
    private int _count;
    private long _instanceId;
    private long _targetCharId;

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public long InstanceId
    {
      get { return _instanceId; }
      set { __isset.instanceId = true; _instanceId = value; }
    }

    public long TargetCharId
    {
      get { return _targetCharId; }
      set { __isset.targetCharId = true; _targetCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool count;
      public bool instanceId;
      public bool targetCharId;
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
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Count is signed and unchecked here. A negative or zero count is read and stored as
            // sent.
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I64)
              InstanceId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I64)
              TargetCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSDonateItemMsg"));
      // Content goes out only when it is both flagged and non-null. The three numeric fields after
      // it depend on their flags alone.
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 2));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId)
      {
        oprot.WriteFieldBegin(new TField("instanceId", TType.I64, 3));
        oprot.WriteI64(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetCharId)
      {
        oprot.WriteFieldBegin(new TField("targetCharId", TType.I64, 4));
        oprot.WriteI64(TargetCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDonateItemMsg(");
      sb.Append("Content: ");
      sb.Append(Content);
      sb.Append(",Count: ");
      sb.Append(Count);
      sb.Append(",InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(",TargetCharId: ");
      sb.Append(TargetCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Combines a string, an enum sent as I32, a byte, a nested BuyItemInfo struct and a 64-bit
  /// value. Content and Item are reference fields that Write leaves out when null.
  /// </summary>
  [Serializable]
  public class CSDonateMsg : TBase
  {
    private string _content;
    /// <summary>
    /// A new instance holds the enum's zero value until Diamond is assigned.
    /// </summary>
    private VipDiamond _diamond;
    private byte _diamondIndex;
    private BuyItemInfo _item;
    private long _reciveCharId;

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public VipDiamond Diamond
    {
      get { return _diamond; }
      set { __isset.diamond = true; _diamond = value; }
    }

    public byte DiamondIndex
    {
      get { return _diamondIndex; }
      set { __isset.diamondIndex = true; _diamondIndex = value; }
    }

    public BuyItemInfo Item
    {
      get { return _item; }
      set { __isset.item = true; _item = value; }
    }

    public long ReciveCharId
    {
      get { return _reciveCharId; }
      set { __isset.reciveCharId = true; _reciveCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool diamond;
      public bool diamondIndex;
      public bool item;
      public bool reciveCharId;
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
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Casting an int to VipDiamond accepts any 32-bit value, including values with no
            // named member. The number is stored unchanged.
            if (field.Type == TType.I32)
              Diamond = (VipDiamond)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              DiamondIndex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Struct)
            {
              // A new BuyItemInfo is created for each occurrence and fills itself from the same
              // protocol. Its Read has to consume up to its own struct end, so that this loop
              // continues at the next field header of the outer struct.
              BuyItemInfo _s1 = new BuyItemInfo();
              _s1.Read(iprot);
              // The nested object is assigned only after its Read returns. If the nested read
              // throws, Item is left as it was.
              Item = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I64)
              ReciveCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSDonateMsg"));
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (__isset.diamond)
      {
        oprot.WriteFieldBegin(new TField("diamond", TType.I32, 2));
        // The enum is written back as its underlying int. A value read with no named member
        // therefore goes back out with the same number.
        oprot.WriteI32((int)Diamond);
        oprot.WriteFieldEnd();
      }
      if (__isset.diamondIndex)
      {
        oprot.WriteFieldBegin(new TField("diamondIndex", TType.Byte, 3));
        oprot.WriteByte(DiamondIndex);
        oprot.WriteFieldEnd();
      }
      // A null Item is omitted even with its flag raised. Otherwise the nested struct writes its
      // own begin, fields, stop and end between this field's begin and end.
      if (Item != null && __isset.item)
      {
        oprot.WriteFieldBegin(new TField("item", TType.Struct, 4));
        Item.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.reciveCharId)
      {
        oprot.WriteFieldBegin(new TField("reciveCharId", TType.I64, 5));
        oprot.WriteI64(ReciveCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSDonateMsg(");
      sb.Append("Content: ");
      sb.Append(Content);
      sb.Append(",Diamond: ");
      // Enum formatting prints the member name, or the plain number when the value has no named
      // member.
      sb.Append(Diamond);
      sb.Append(",DiamondIndex: ");
      sb.Append(DiamondIndex);
      sb.Append(",Item: ");
      // Only Item gets an explicit "<null>". A null Content prints as nothing after "Content: ".
      sb.Append(Item == null ? "<null>" : Item.ToString());
      sb.Append(",ReciveCharId: ");
      sb.Append(ReciveCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds one string under id 1. This class checks nothing about its contents.
  /// </summary>
  [Serializable]
  public class CSEmailCheckCodeMsg : TBase
  {
    private string _email;

    public string Email
    {
      get { return _email; }
      set { __isset.email = true; _email = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool email;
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
            if (field.Type == TType.String)
              Email = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSEmailCheckCodeMsg"));
      // As with the other string fields, both a raised flag and a non-null value are needed for
      // the field to go out.
      if (Email != null && __isset.email)
      {
        oprot.WriteFieldBegin(new TField("email", TType.String, 1));
        oprot.WriteString(Email);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSEmailCheckCodeMsg(");
      sb.Append("Email: ");
      sb.Append(Email);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two signed 32-bit values with separate flags. Example: setting only Id = 7 sends just field 2,
  /// and a reader then has Count 0 with its flag down.
  /// </summary>
  [Serializable]
  public class CSExchangeActivityKeyMsg : TBase
  {
    private int _count;
    private int _id;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public int Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool id;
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
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Id = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSExchangeActivityKeyMsg"));
      // Count (id 1) is written before Id (id 2) when both are flagged. The reader does not depend
      // on that order.
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.I32, 2));
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSExchangeActivityKeyMsg(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",Id: ");
      sb.Append(Id);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two 64-bit values with separate flags, so either one can be sent without the other.
  /// </summary>
  [Serializable]
  public class CSExchangePosMsg : TBase
  {
    private long _danceCharId;
    private long _watchCharId;

    public long DanceCharId
    {
      get { return _danceCharId; }
      set { __isset.danceCharId = true; _danceCharId = value; }
    }

    public long WatchCharId
    {
      get { return _watchCharId; }
      set { __isset.watchCharId = true; _watchCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool danceCharId;
      public bool watchCharId;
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
            if (field.Type == TType.I64)
              DanceCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              WatchCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSExchangePosMsg"));
      // An unflagged DanceCharId is left off the wire, even though ToString would still print it
      // as 0.
      if (__isset.danceCharId)
      {
        oprot.WriteFieldBegin(new TField("danceCharId", TType.I64, 1));
        oprot.WriteI64(DanceCharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.watchCharId)
      {
        oprot.WriteFieldBegin(new TField("watchCharId", TType.I64, 2));
        oprot.WriteI64(WatchCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSExchangePosMsg(");
      sb.Append("DanceCharId: ");
      sb.Append(DanceCharId);
      sb.Append(",WatchCharId: ");
      sb.Append(WatchCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A list of 16-bit values plus a 32-bit Type. The list is handled like the one in
  /// CSDeleteNotificationMsg, with I16 elements instead of I64.
  /// </summary>
  [Serializable]
  public class CSExistMusicListMsg : TBase
  {
    private List<short> _existMusicList;
    private int _type;

    public List<short> ExistMusicList
    {
      get { return _existMusicList; }
      set { __isset.existMusicList = true; _existMusicList = value; }
    }

    public int Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool existMusicList;
      public bool type;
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
            if (field.Type == TType.List)
            {
              // Each read builds a new list from the header count, with every element read as I16.
              // A count of 0 leaves an empty but flagged list.
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              ExistMusicList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Type is read independently of the list. It can arrive before or after field 1.
            if (field.Type == TType.I32)
              Type = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSExistMusicListMsg"));
      // A null list is omitted despite its flag, and an empty list is sent with count 0. Type (id
      // 2) still goes out on its own flag.
      if (ExistMusicList != null && __isset.existMusicList)
      {
        oprot.WriteFieldBegin(new TField("existMusicList", TType.List, 1));
        // The header declares I16 elements, which matches the ReadI16 calls in Read.
        oprot.WriteListBegin(new TList(TType.I16, ExistMusicList.Count));
        foreach (short _e1 in ExistMusicList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 2));
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSExistMusicListMsg(");
      sb.Append("ExistMusicList: ");
      // As in the other list message, this prints the list's type name, or nothing when the list
      // is null.
      sb.Append(ExistMusicList);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less. Read skips all incoming fields and Write always produces an empty struct.
  /// </summary>
  [Serializable]
  public class CSExitRoomMsg : TBase
  {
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
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSExitRoomMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSExitRoomMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds one signed 16-bit value, from -32768 to 32767. Nothing here rejects zero or negative
  /// counts.
  /// </summary>
  [Serializable]
  public class CSExpandBagMsg : TBase
  {
    private short _expandCount;

    public short ExpandCount
    {
      get { return _expandCount; }
      set { __isset.expandCount = true; _expandCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool expandCount;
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
            // A wider integer sent under id 1 is skipped, not narrowed to short.
            if (field.Type == TType.I16)
              ExpandCount = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("CSExpandBagMsg"));
      if (__isset.expandCount)
      {
        oprot.WriteFieldBegin(new TField("expandCount", TType.I16, 1));
        oprot.WriteI16(ExpandCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSExpandBagMsg(");
      sb.Append("ExpandCount: ");
      sb.Append(ExpandCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds one signed 32-bit value under id 1, gated by its flag in Write.
  /// </summary>
  [Serializable]
  public class CSFinishGuildTaskMsg : TBase
  {
    private int _courseId;

    public int CourseId
    {
      get { return _courseId; }
      set { __isset.courseId = true; _courseId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool courseId;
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
            if (field.Type == TType.I32)
              CourseId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSFinishGuildTaskMsg"));
      if (__isset.courseId)
      {
        oprot.WriteFieldBegin(new TField("courseId", TType.I32, 1));
        oprot.WriteI32(CourseId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSFinishGuildTaskMsg(");
      sb.Append("CourseId: ");
      sb.Append(CourseId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. ToString always returns "CSFinishLoadWeddingResourceMsg()".
  /// </summary>
  [Serializable]
  public class CSFinishLoadWeddingResourceMsg : TBase
  {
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
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSFinishLoadWeddingResourceMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSFinishLoadWeddingResourceMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same single-I64 layout as the two classes above that also use charId under id 1.
  /// </summary>
  [Serializable]
  public class CSFollowFriendMsg : TBase
  {
    private long _charId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSFollowFriendMsg"));
      // As in those classes, only an assigned CharId is sent. A reader that receives no field 1
      // keeps CharId at 0 with its flag down.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSFollowFriendMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
