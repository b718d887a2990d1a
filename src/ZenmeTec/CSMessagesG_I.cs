/*
 * Client requests (CS...Msg, G to I) of the game protocol.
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
  /// Request that carries no fields at all. Every instance is equivalent, and its encoded body
  /// holds nothing but the stop marker inside the struct frame.
  /// </summary>
  [Serializable]
  public class CSGenerateOrderMsg : TBase
  {
    /// <summary>
    /// Still walks the whole incoming struct, so the stream ends up just past it. With no case
    /// labels, every field a peer might add is consumed and dropped.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop has no counter and leaves only when a header of type Stop arrives. A body with
        // N fields runs the loop N times and exits on the N+1th header.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          default:
            // Skip is driven by the wire type alone, which tells it how much to consume, including
            // nested structs, lists, sets and maps. So an unknown field of any shape is passed
            // over.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for skipped fields too, so every ReadFieldBegin is matched by a ReadFieldEnd for
        // protocols that track nesting.
        iprot.ReadFieldEnd();
      }
      // Balances ReadStructBegin. It must come after the Stop header has been consumed, which the
      // break above guarantees.
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// The stop marker is needed even with no fields, because the reading side loops until it sees
    /// one.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSGenerateOrderMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The result is fixed: the class name followed by empty parentheses.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGenerateOrderMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same empty layout as CSGenerateOrderMsg. The two differ only in the struct name given to
  /// WriteStructBegin and in the ToString prefix, and either Read accepts the other's body.
  /// </summary>
  [Serializable]
  public class CSGetActivityCourseTaskMsg : TBase
  {
    /// <summary>
    /// Fields that a peer sends are discarded, not stored, so nothing from the incoming body
    /// survives on this object.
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
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      // Read in this file matches fields by id and type only, so the name given here plays no part
      // when these classes decode.
      oprot.WriteStructBegin(new TStruct("CSGetActivityCourseTaskMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetActivityCourseTaskMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Selects an activity prize by three values: index at id 1 as a byte, subType at id 2 and type
  /// at id 3. Both enums are sent as 32-bit integers.
  /// </summary>
  [Serializable]
  public class CSGetActivityPrizeMsg : TBase
  {
    /// <summary>
    /// Until assigned, all three hold their type defaults: 0 for the byte, and the enum member with
    /// value 0 for both enums.
    /// </summary>
    private byte _index;
    private GMActivitySubType _subType;
    private GMActivityType _type;

    /// <summary>
    /// The setter flags even an assignment of 0. That is how an explicit 0 gets onto the wire while
    /// an untouched Index stays off it.
    /// </summary>
    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public GMActivitySubType SubType
    {
      get { return _subType; }
      set { __isset.subType = true; _subType = value; }
    }

    public GMActivityType Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    /// <summary>
    /// Flags are public and writable: clearing one keeps the stored value but drops the field from
    /// Write. Read only ever raises flags, so a reused instance keeps values and flags from an
    /// earlier Read when a later body lacks that field.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// A value type held in a field, so one flag can be assigned in place through __isset. Copying
    /// __isset to a local gives a separate copy whose changes do not reach the message.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool index;
      public bool subType;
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
          // Index is taken only when the wire type is Byte. Any other type under id 1 is skipped
          // and leaves both Index and its flag as they were.
          case 1:
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // The cast performs no range check, so an integer with no named GMActivitySubType
            // member is kept as that raw number.
            if (field.Type == TType.I32)
              SubType = (GMActivitySubType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // If id 3 occurs twice in one body, the later value overwrites the earlier one.
            if (field.Type == TType.I32)
              Type = (GMActivityType)iprot.ReadI32();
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
    /// Fields go out in id order 1, 2, 3. Example: setting Index = 2 and Type but not SubType gives
    /// fields 1 and 3 only, and a reader is left with SubType at its default and its flag false.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSGetActivityPrizeMsg"));
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 1));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.subType)
      {
        oprot.WriteFieldBegin(new TField("subType", TType.I32, 2));
        // Casting back to int keeps unnamed enum values intact, so a value read and written again
        // is unchanged.
        oprot.WriteI32((int)SubType);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 3));
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unset values print as their defaults, so this output cannot tell an unset Index from an
    /// explicit 0. Enum values print as member names, or as numbers when no member matches.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetActivityPrizeMsg(");
      sb.Append("Index: ");
      sb.Append(Index);
      sb.Append(",SubType: ");
      sb.Append(SubType);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; Read consumes and drops any content a peer adds to its body.
  /// </summary>
  [Serializable]
  public class CSGetBlueVipDiamondMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Returns the next field header. Its id picks the case and its type decides how the value
        // is read or skipped.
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
      // Produces the same body as every other fieldless message in this file.
      oprot.WriteStructBegin(new TStruct("CSGetBlueVipDiamondMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetBlueVipDiamondMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one 64-bit character id at field id 1.
  /// </summary>
  [Serializable]
  public class CSGetCloseFriendGiftMsg : TBase
  {
    /// <summary>
    /// The wire type I64 matches C# long exactly, so the full signed range crosses unchanged in
    /// both directions.
    /// </summary>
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
            // There is no widening: a 32-bit value sent under id 1 fails this check and is
            // skipped, leaving CharId at 0 with its flag false.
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
      oprot.WriteStructBegin(new TStruct("CSGetCloseFriendGiftMsg"));
      // A never-assigned CharId is left out rather than sent as 0, so a reader can tell from its
      // flag that the field was absent.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints CharId even when its flag is false, showing 0 in that case.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetCloseFriendGiftMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Single-field request holding a GMActivityType at id 1. The same enum sits at id 3 in
  /// CSGetActivityPrizeMsg, because ids are numbered within each struct rather than shared across
  /// them.
  /// </summary>
  [Serializable]
  public class CSGetCollectExchangeInfoMsg : TBase
  {
    private GMActivityType _type;

    public GMActivityType Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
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
            // No check is made that the integer names a defined GMActivityType member.
            if (field.Type == TType.I32)
              Type = (GMActivityType)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSGetCollectExchangeInfoMsg"));
      // With the flag false, the body is just the stop marker, identical to a fieldless message.
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 1));
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetCollectExchangeInfoMsg(");
      sb.Append("Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Claims a collect-exchange prize by activityId (id 1, I16), count (id 2, I16) and index (id 3,
  /// Byte).
  /// </summary>
  [Serializable]
  public class CSGetCollectExchangePrizeMsg : TBase
  {
    /// <summary>
    /// Both 16-bit fields hold -32768 to 32767. A caller holding an int must narrow it explicitly
    /// before assigning.
    /// </summary>
    private short _activityId;
    private short _count;
    private byte _index;

    public short ActivityId
    {
      get { return _activityId; }
      set { __isset.activityId = true; _activityId = value; }
    }

    /// <summary>
    /// Nothing here rejects a zero or negative Count; whatever is assigned is written as is.
    /// </summary>
    public short Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityId;
      public bool count;
      public bool index;
    }

    /// <summary>
    /// Dispatch goes header by header on the id, so fields are accepted in any order the stream
    /// presents them, not only 1, 2, 3.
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
              ActivityId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              Count = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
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
    /// Worked case: ActivityId = 7 and Index = 1 set, Count never set, produces fields 1 and 3
    /// only. The reader ends with Count 0 and __isset.count false.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSGetCollectExchangePrizeMsg"));
      if (__isset.activityId)
      {
        oprot.WriteFieldBegin(new TField("activityId", TType.I16, 1));
        oprot.WriteI16(ActivityId);
        oprot.WriteFieldEnd();
      }
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I16, 2));
        oprot.WriteI16(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 3));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the three values in id order, without regard to their flags.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetCollectExchangePrizeMsg(");
      sb.Append("ActivityId: ");
      sb.Append(ActivityId);
      sb.Append(",Count: ");
      sb.Append(Count);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds the same activityId and index pair as CSGetCollectExchangePrizeMsg but without count,
  /// which moves index from id 3 to id 2. The two bodies are therefore not interchangeable.
  /// </summary>
  [Serializable]
  public class CSGetComposeActivityDetailMsg : TBase
  {
    private short _activityId;
    private byte _index;

    public short ActivityId
    {
      get { return _activityId; }
      set { __isset.activityId = true; _activityId = value; }
    }

    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityId;
      public bool index;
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
            if (field.Type == TType.I16)
              ActivityId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Index is accepted at id 2 here. An index sent at id 3, as
            // CSGetCollectExchangePrizeMsg does, would reach the default branch and be skipped.
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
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
    /// Either field may be sent alone; with neither flagged, only the stop marker is written.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSGetComposeActivityDetailMsg"));
      if (__isset.activityId)
      {
        oprot.WriteFieldBegin(new TField("activityId", TType.I16, 1));
        oprot.WriteI16(ActivityId);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 2));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetComposeActivityDetailMsg(");
      sb.Append("ActivityId: ");
      sb.Append(ActivityId);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Compose request with count (id 1, I16), index (id 2, Byte) and type (id 3, Byte).
  /// </summary>
  [Serializable]
  public class CSGetComposeActivityMsg : TBase
  {
    private short _count;
    private byte _index;
    /// <summary>
    /// This Type is a raw byte, not an enum, so on this side it ranges from 0 to 255 and travels as
    /// a one-byte field.
    /// </summary>
    private byte _type;

    public short Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public byte Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public byte Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool index;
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
            if (field.Type == TType.I16)
              Count = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              Index = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // A type sent as a 32-bit integer, the way GMActivityType fields travel in other
            // messages here, fails this Byte check and is skipped.
            if (field.Type == TType.Byte)
              Type = iprot.ReadByte();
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
    /// Each of the three flags is tested on its own, so any of the eight combinations of present
    /// fields can be produced.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSGetComposeActivityMsg"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I16, 1));
        oprot.WriteI16(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.Byte, 2));
        oprot.WriteByte(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.Byte, 3));
        oprot.WriteByte(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Type prints as a plain number because it is a byte, unlike the enum-typed Type properties
    /// elsewhere in this file.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetComposeActivityMsg(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; Read discards any body content and Write always sends an empty body.
  /// </summary>
  [Serializable]
  public class CSGetConstellationIdsMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each header read here is skipped by its type, whatever its id.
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
      oprot.WriteStructBegin(new TStruct("CSGetConstellationIdsMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetConstellationIdsMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Lottery request with itemId (id 1, I32) and an enum type (id 2, I32). Both share one wire
  /// type, so only the id tells them apart.
  /// </summary>
  [Serializable]
  public class CSGetFreeLotteryCountMsg : TBase
  {
    private int _itemId;
    private LotteryType _type;

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public LotteryType Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemId;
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
            // Both cases test for I32. If a sender swapped the ids, the item id would land in Type
            // and the type in ItemId without any error.
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // The cast accepts any 32-bit value, whether or not LotteryType names it.
            if (field.Type == TType.I32)
              Type = (LotteryType)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSGetFreeLotteryCountMsg"));
      // ItemId and Type are checked separately, so a request can carry only the type, only the
      // item id, or both.
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 1));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 2));
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetFreeLotteryCountMsg(");
      sb.Append("ItemId: ");
      sb.Append(ItemId);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Single 16-bit activity id at field id 1.
  /// </summary>
  [Serializable]
  public class CSGetGMActivityPrizeMsg : TBase
  {
    private short _activityId;

    public short ActivityId
    {
      get { return _activityId; }
      set { __isset.activityId = true; _activityId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityId;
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
            // An activity id sent as I32 instead of I16 does not match and is skipped, so
            // ActivityId stays 0 and unflagged.
            if (field.Type == TType.I16)
              ActivityId = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("CSGetGMActivityPrizeMsg"));
      if (__isset.activityId)
      {
        oprot.WriteFieldBegin(new TField("activityId", TType.I16, 1));
        oprot.WriteI16(ActivityId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetGMActivityPrizeMsg(");
      sb.Append("ActivityId: ");
      sb.Append(ActivityId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Prize request with id (id 1, I64), param (id 2, I64) and prizeType (id 3, enum sent as I32).
  /// </summary>
  [Serializable]
  public class CSGetGMPrizeMsg : TBase
  {
    private long _id;
    /// <summary>
    /// Param is stored and written back verbatim; this class gives it no meaning and applies no
    /// limits.
    /// </summary>
    private long _param;
    private PrizeType _prizeType;

    public long Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public long Param
    {
      get { return _param; }
      set { __isset.param = true; _param = value; }
    }

    /// <summary>
    /// The property has the same name as its enum type. C# resolves the cast in Read to the enum
    /// type, so the name clash compiles.
    /// </summary>
    public PrizeType PrizeType
    {
      get { return _prizeType; }
      set { __isset.prizeType = true; _prizeType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
      public bool param;
      public bool prizeType;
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
            // Ids 1 and 2 both carry I64, so a sender that swaps them passes the type check and
            // silently exchanges Id and Param.
            if (field.Type == TType.I64)
              Id = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              Param = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              PrizeType = (PrizeType)iprot.ReadI32();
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
    /// Example: Id = 42 and PrizeType set, Param not set, writes id 1 and id 3 only.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSGetGMPrizeMsg"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.I64, 1));
        oprot.WriteI64(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.param)
      {
        oprot.WriteFieldBegin(new TField("param", TType.I64, 2));
        oprot.WriteI64(Param);
        oprot.WriteFieldEnd();
      }
      if (__isset.prizeType)
      {
        oprot.WriteFieldBegin(new TField("prizeType", TType.I32, 3));
        oprot.WriteI32((int)PrizeType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetGMPrizeMsg(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(",Param: ");
      sb.Append(Param);
      sb.Append(",PrizeType: ");
      sb.Append(PrizeType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; Read consumes and discards anything in the body.
  /// </summary>
  [Serializable]
  public class CSGetKeyActiveMsg : TBase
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
      // Same empty body as the other fieldless requests; only the struct name differs.
      oprot.WriteStructBegin(new TStruct("CSGetKeyActiveMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetKeyActiveMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; nothing is read into or written from this object.
  /// </summary>
  [Serializable]
  public class CSGetLoginAwardInfoMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGetLoginAwardInfoMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetLoginAwardInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request with the same empty layout as CSGetLoginAwardInfoMsg. Either Read accepts
  /// the other's body.
  /// </summary>
  [Serializable]
  public class CSGetLoginAwardMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGetLoginAwardMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetLoginAwardMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; Read skips every field it meets.
  /// </summary>
  [Serializable]
  public class CSGetMailPageSizeMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGetMailPageSizeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetMailPageSizeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One 32-bit score at id 1.
  /// </summary>
  [Serializable]
  public class CSGetOfflineCouponMsg : TBase
  {
    /// <summary>
    /// Zero and negative scores pass through Read and Write unchanged; no bounds are applied here.
    /// </summary>
    private int _score;

    public int Score
    {
      get { return _score; }
      set { __isset.score = true; _score = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool score;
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
              Score = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSGetOfflineCouponMsg"));
      // An unassigned Score is omitted, so a reader cannot mistake the default 0 for a value that
      // was sent.
      if (__isset.score)
      {
        oprot.WriteFieldBegin(new TField("score", TType.I32, 1));
        oprot.WriteI32(Score);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetOfflineCouponMsg(");
      sb.Append("Score: ");
      sb.Append(Score);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One 16-bit level value at id 1.
  /// </summary>
  [Serializable]
  public class CSGetPopLevelPrizeMsg : TBase
  {
    /// <summary>
    /// Its type limits it to -32768 to 32767.
    /// </summary>
    private short _popLevel;

    public short PopLevel
    {
      get { return _popLevel; }
      set { __isset.popLevel = true; _popLevel = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool popLevel;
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
            // Only I16 is accepted under id 1; any other width is skipped rather than converted.
            if (field.Type == TType.I16)
              PopLevel = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("CSGetPopLevelPrizeMsg"));
      if (__isset.popLevel)
      {
        oprot.WriteFieldBegin(new TField("popLevel", TType.I16, 1));
        oprot.WriteI16(PopLevel);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetPopLevelPrizeMsg(");
      sb.Append("PopLevel: ");
      sb.Append(PopLevel);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One 64-bit mail id at id 1.
  /// </summary>
  [Serializable]
  public class CSGetRewardByMailMsg : TBase
  {
    private long _mailId;

    public long MailId
    {
      get { return _mailId; }
      set { __isset.mailId = true; _mailId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool mailId;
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
            // A mail id under any wire type other than I64 is skipped, leaving MailId at 0 and
            // unflagged.
            if (field.Type == TType.I64)
              MailId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSGetRewardByMailMsg"));
      if (__isset.mailId)
      {
        oprot.WriteFieldBegin(new TField("mailId", TType.I64, 1));
        oprot.WriteI64(MailId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetRewardByMailMsg(");
      sb.Append("MailId: ");
      sb.Append(MailId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; its body is always empty on write and ignored on read.
  /// </summary>
  [Serializable]
  public class CSGetSMSInviteCodeMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGetSMSInviteCodeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetSMSInviteCodeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request with the same empty body as CSGetSMSInviteCodeMsg.
  /// </summary>
  [Serializable]
  public class CSGetSMSInvitePrizeMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGetSMSInvitePrizeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetSMSInvitePrizeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; Read skips whatever fields arrive.
  /// </summary>
  [Serializable]
  public class CSGetTimingLotteryMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGetTimingLotteryMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetTimingLotteryMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; Write sends only the struct frame and the stop marker.
  /// </summary>
  [Serializable]
  public class CSGetUrlInfoMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGetUrlInfoMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGetUrlInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; no data beyond the struct itself crosses the wire.
  /// </summary>
  [Serializable]
  public class CSGuildAcceptTaskIdsMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGuildAcceptTaskIdsMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGuildAcceptTaskIdsMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Guild creation request with two strings: guildName at id 1 and noticeBoard at id 2.
  /// </summary>
  [Serializable]
  public class CSGuildCreateMsg : TBase
  {
    /// <summary>
    /// Reference fields start as null, unlike the numeric fields elsewhere in this file.
    /// </summary>
    private string _guildName;
    private string _noticeBoard;

    public string GuildName
    {
      get { return _guildName; }
      // Assigning null still raises the flag. Write then leaves the field out anyway, because it
      // also tests for null.
      set { __isset.guildName = true; _guildName = value; }
    }

    public string NoticeBoard
    {
      get { return _noticeBoard; }
      set { __isset.noticeBoard = true; _noticeBoard = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool guildName;
      public bool noticeBoard;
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
            // A value of another wire type under id 1 is skipped, leaving GuildName null if
            // nothing else set it.
            if (field.Type == TType.String)
              GuildName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              NoticeBoard = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSGuildCreateMsg"));
      // Both the null test and the flag must pass, and the null test keeps a flagged null from
      // reaching WriteString. An empty string is not filtered and goes out as a zero-length field.
      if (GuildName != null && __isset.guildName)
      {
        oprot.WriteFieldBegin(new TField("guildName", TType.String, 1));
        oprot.WriteString(GuildName);
        oprot.WriteFieldEnd();
      }
      if (NoticeBoard != null && __isset.noticeBoard)
      {
        oprot.WriteFieldBegin(new TField("noticeBoard", TType.String, 2));
        oprot.WriteString(NoticeBoard);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // StringBuilder.Append with a null string adds nothing. An unset name therefore prints as an
      // empty gap between its label and the next comma.
      StringBuilder sb = new StringBuilder("CSGuildCreateMsg(");
      sb.Append("GuildName: ");
      sb.Append(GuildName);
      sb.Append(",NoticeBoard: ");
      sb.Append(NoticeBoard);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Donation request with two 32-bit amounts: bindDiamond at id 1 and gold at id 2.
  /// </summary>
  [Serializable]
  public class CSGuildDonateMsg : TBase
  {
    private int _bindDiamond;
    private int _gold;

    /// <summary>
    /// Any int, including 0 and negative values, is accepted and sent as is.
    /// </summary>
    public int BindDiamond
    {
      get { return _bindDiamond; }
      set { __isset.bindDiamond = true; _bindDiamond = value; }
    }

    public int Gold
    {
      get { return _gold; }
      set { __isset.gold = true; _gold = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bindDiamond;
      public bool gold;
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
            // Both cases test for I32, so only the id decides which amount a value fills.
            if (field.Type == TType.I32)
              BindDiamond = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Gold = iprot.ReadI32();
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
      // Example: Gold = 500 with BindDiamond never set writes a single field, id 2. A reader ends
      // with BindDiamond 0 and its flag false.
      oprot.WriteStructBegin(new TStruct("CSGuildDonateMsg"));
      if (__isset.bindDiamond)
      {
        oprot.WriteFieldBegin(new TField("bindDiamond", TType.I32, 1));
        oprot.WriteI32(BindDiamond);
        oprot.WriteFieldEnd();
      }
      if (__isset.gold)
      {
        oprot.WriteFieldBegin(new TField("gold", TType.I32, 2));
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGuildDonateMsg(");
      sb.Append("BindDiamond: ");
      sb.Append(BindDiamond);
      sb.Append(",Gold: ");
      sb.Append(Gold);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries the 64-bit id of the character to kick, at field id 1.
  /// </summary>
  [Serializable]
  public class CSGuildKickPlayerMsg : TBase
  {
    private long _kickCharId;

    public long KickCharId
    {
      get { return _kickCharId; }
      set { __isset.kickCharId = true; _kickCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool kickCharId;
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
              KickCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSGuildKickPlayerMsg"));
      // With KickCharId unassigned, the body holds no field, and a reader sees its flag false.
      if (__isset.kickCharId)
      {
        oprot.WriteFieldBegin(new TField("kickCharId", TType.I64, 1));
        oprot.WriteI64(KickCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGuildKickPlayerMsg(");
      sb.Append("KickCharId: ");
      sb.Append(KickCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One 64-bit guild id at field id 1.
  /// </summary>
  [Serializable]
  public class CSGuildRemoveApplyMsg : TBase
  {
    private long _guildId;

    public long GuildId
    {
      get { return _guildId; }
      set { __isset.guildId = true; _guildId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool guildId;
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
            // A guild id sent with any wire type other than I64 is skipped rather than converted.
            if (field.Type == TType.I64)
              GuildId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSGuildRemoveApplyMsg"));
      if (__isset.guildId)
      {
        oprot.WriteFieldBegin(new TField("guildId", TType.I64, 1));
        oprot.WriteI64(GuildId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGuildRemoveApplyMsg(");
      sb.Append("GuildId: ");
      sb.Append(GuildId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same layout as CSGetCloseFriendGiftMsg (charId, id 1, I64), so the Read of either class
  /// accepts the other's body.
  /// </summary>
  [Serializable]
  public class CSGuildReuseApplyMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGuildReuseApplyMsg"));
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
      StringBuilder sb = new StringBuilder("CSGuildReuseApplyMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; Read skips every field it meets.
  /// </summary>
  [Serializable]
  public class CSGuildSignInMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGuildSignInMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGuildSignInMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request with an always-empty body on write.
  /// </summary>
  [Serializable]
  public class CSGuildTaskListMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGuildTaskListMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGuildTaskListMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fieldless request; nothing from an incoming body is kept.
  /// </summary>
  [Serializable]
  public class CSGuildWorldInviteMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSGuildWorldInviteMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSGuildWorldInviteMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One 64-bit character id at field id 1.
  /// </summary>
  [Serializable]
  public class CSInviteJoinDanceRoomMsg : TBase
  {
    private long _inviteCharId;

    public long InviteCharId
    {
      get { return _inviteCharId; }
      set { __isset.inviteCharId = true; _inviteCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool inviteCharId;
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
              InviteCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSInviteJoinDanceRoomMsg"));
      // An unassigned InviteCharId is omitted rather than sent as 0.
      if (__isset.inviteCharId)
      {
        oprot.WriteFieldBegin(new TField("inviteCharId", TType.I64, 1));
        oprot.WriteI64(InviteCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSInviteJoinDanceRoomMsg(");
      sb.Append("InviteCharId: ");
      sb.Append(InviteCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same layout as CSGuildReuseApplyMsg and CSGetCloseFriendGiftMsg: a single charId at id 1 as
  /// I64.
  /// </summary>
  [Serializable]
  public class CSInviteJoinGuildMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSInviteJoinGuildMsg"));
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
      StringBuilder sb = new StringBuilder("CSInviteJoinGuildMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Reply to a room invitation with invterCharId (id 1, I64), respResult (id 2, Byte) and roomId
  /// (id 3, I32). The three use different wire types, so each value is checked against its own
  /// type.
  /// </summary>
  [Serializable]
  public class CSInviteJoinRoomRespMsg : TBase
  {
    private long _invterCharId;
    /// <summary>
    /// An uninterpreted byte in the range 0 to 255; this class assigns no meaning to its values.
    /// </summary>
    private byte _respResult;
    /// <summary>
    /// RoomId is a 32-bit int, unlike the 64-bit character id beside it. A room id sent as I64
    /// would be skipped.
    /// </summary>
    private int _roomId;

    public long InvterCharId
    {
      get { return _invterCharId; }
      set { __isset.invterCharId = true; _invterCharId = value; }
    }

    public byte RespResult
    {
      get { return _respResult; }
      set { __isset.respResult = true; _respResult = value; }
    }

    public int RoomId
    {
      get { return _roomId; }
      set { __isset.roomId = true; _roomId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool invterCharId;
      public bool respResult;
      public bool roomId;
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
              InvterCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              RespResult = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              RoomId = iprot.ReadI32();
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
    /// Example: a reply with all three set writes ids 1, 2, 3 in that order. Leaving RespResult
    /// unset writes only 1 and 3, and a reader sees RespResult 0 with its flag false.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSInviteJoinRoomRespMsg"));
      if (__isset.invterCharId)
      {
        oprot.WriteFieldBegin(new TField("invterCharId", TType.I64, 1));
        oprot.WriteI64(InvterCharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.respResult)
      {
        oprot.WriteFieldBegin(new TField("respResult", TType.Byte, 2));
        oprot.WriteByte(RespResult);
        oprot.WriteFieldEnd();
      }
      if (__isset.roomId)
      {
        oprot.WriteFieldBegin(new TField("roomId", TType.I32, 3));
        oprot.WriteI32(RoomId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSInviteJoinRoomRespMsg(");
      sb.Append("InvterCharId: ");
      sb.Append(InvterCharId);
      sb.Append(",RespResult: ");
      sb.Append(RespResult);
      sb.Append(",RoomId: ");
      sb.Append(RoomId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One 64-bit witness id at field id 1.
  /// </summary>
  [Serializable]
  public class CSInviteWeddingWitnessMsg : TBase
  {
    private long _witnessId;

    public long WitnessId
    {
      get { return _witnessId; }
      set { __isset.witnessId = true; _witnessId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool witnessId;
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
            // Only an I64 header fills WitnessId; any other type under id 1 is skipped.
            if (field.Type == TType.I64)
              WitnessId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSInviteWeddingWitnessMsg"));
      if (__isset.witnessId)
      {
        oprot.WriteFieldBegin(new TField("witnessId", TType.I64, 1));
        oprot.WriteI64(WitnessId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSInviteWeddingWitnessMsg(");
      sb.Append("WitnessId: ");
      sb.Append(WitnessId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Renewal request with the 64-bit itemInstanceId at id 1 and a one-byte validTimeType at id 2.
  /// </summary>
  [Serializable]
  public class CSItemRenewMsg : TBase
  {
    private long _itemInstanceId;
    /// <summary>
    /// An uninterpreted byte in the range 0 to 255; which values are meaningful is not decided
    /// here.
    /// </summary>
    private byte _validTimeType;

    public long ItemInstanceId
    {
      get { return _itemInstanceId; }
      set { __isset.itemInstanceId = true; _itemInstanceId = value; }
    }

    public byte ValidTimeType
    {
      get { return _validTimeType; }
      set { __isset.validTimeType = true; _validTimeType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemInstanceId;
      public bool validTimeType;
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
              ItemInstanceId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // A validTimeType sent as a wider integer type fails this check and is skipped.
            if (field.Type == TType.Byte)
              ValidTimeType = iprot.ReadByte();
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
      // Either field may be sent without the other, each under its own flag.
      oprot.WriteStructBegin(new TStruct("CSItemRenewMsg"));
      if (__isset.itemInstanceId)
      {
        oprot.WriteFieldBegin(new TField("itemInstanceId", TType.I64, 1));
        oprot.WriteI64(ItemInstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.validTimeType)
      {
        oprot.WriteFieldBegin(new TField("validTimeType", TType.Byte, 2));
        oprot.WriteByte(ValidTimeType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values even when unset, showing 0 for each.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSItemRenewMsg(");
      sb.Append("ItemInstanceId: ");
      sb.Append(ItemInstanceId);
      sb.Append(",ValidTimeType: ");
      sb.Append(ValidTimeType);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
