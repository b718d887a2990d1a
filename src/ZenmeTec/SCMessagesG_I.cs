/*
 * Server messages (SC...Msg, G to I) of the game protocol.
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
  /// Carries one nested RechargeAndSignInfo struct under field id 1. Because there are no other
  /// fields, an instance whose Activity was never set, or was set to null, writes no fields at all,
  /// only the stop marker.
  /// </summary>
  [Serializable]
  public class SCGMActivityListMsg : TBase
  {
    private RechargeAndSignInfo _activity;

    public RechargeAndSignInfo Activity
    {
      get { return _activity; }
      // The setter raises the flag even for a null value. Write still leaves the field out because
      // it also tests for null, so after Activity = null no field 1 is sent while __isset.activity
      // stays true.
      set { __isset.activity = true; _activity = value; }
    }

    /// <summary>
    /// Isset is a value type, so a new message starts with every flag false. The flags are public
    /// fields, so a caller can lower one to keep Write from sending a value the message still
    /// holds.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activity;
    }

    /// <summary>
    /// Reads fields until the Stop marker, accepting them in any order. Read never resets _activity
    /// or its flag first, so calling it on a reused instance keeps the previous Activity when the
    /// incoming struct lacks field 1.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // The Stop field has no matching ReadFieldEnd, which is why the loop breaks before
        // reaching that call.
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            // A known id with the wrong wire type is skipped, not converted. A field 1 sent as I32
            // leaves Activity and its flag exactly as they were.
            if (field.Type == TType.Struct)
            {
              // A fresh instance is filled first and assigned only afterwards. If the nested Read
              // throws, the previous Activity stays in place and the flag does not change.
              RechargeAndSignInfo _s1 = new RechargeAndSignInfo();
              _s1.Read(iprot);
              Activity = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Skip consumes the whole value of an unknown id, walking nested structs, lists and maps
          // by their wire type. This keeps the stream aligned on the next field header, so newer
          // senders can add fields without breaking this reader.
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
      oprot.WriteStructBegin(new TStruct("SCGMActivityListMsg"));
      // Both tests must pass: the flag must be raised and the value must be non-null. A null
      // Activity with a raised flag gives the same output as an unset one.
      if (Activity != null && __isset.activity)
      {
        oprot.WriteFieldBegin(new TField("activity", TType.Struct, 1));
        // The nested struct writes its own begin, fields and stop between this field's begin and
        // end markers.
        Activity.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends this struct for the reader's loop. It is written even when no field
      // was, so an empty message is still a well-formed struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGMActivityListMsg(");
      sb.Append("Activity: ");
      // The explicit null check prints "<null>" for a missing struct, whereas the string fields in
      // this file print nothing when null.
      sb.Append(Activity == null ? "<null>" : Activity.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a single string under field id 1. Unset, set to null, and absent from the wire all lead
  /// to the same result: Write sends no field and ToString shows an empty value.
  /// </summary>
  [Serializable]
  public class SCGameNoticeMsg : TBase
  {
    private string _noticeInfo;

    public string NoticeInfo
    {
      get { return _noticeInfo; }
      // Assigning a string, including an empty one, raises the flag. That flag is what makes Write
      // send the value, as long as the value is not null.
      set { __isset.noticeInfo = true; _noticeInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool noticeInfo;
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
            // Only a String wire type is accepted for id 1. Any other type under that id is
            // skipped, and NoticeInfo keeps whatever it held before this Read.
            if (field.Type == TType.String)
              NoticeInfo = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("SCGameNoticeMsg"));
      // An empty string is not null, so NoticeInfo = "" is sent as a zero-length field 1. The
      // reader then gets "" with its flag raised, which it can tell apart from a field that was
      // absent.
      if (NoticeInfo != null && __isset.noticeInfo)
      {
        oprot.WriteFieldBegin(new TField("noticeInfo", TType.String, 1));
        oprot.WriteString(NoticeInfo);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGameNoticeMsg(");
      sb.Append("NoticeInfo: ");
      // StringBuilder.Append adds nothing for a null string, so an unset notice prints as
      // "SCGameNoticeMsg(NoticeInfo: )".
      sb.Append(NoticeInfo);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds one string, OrderId, under id 1, with the same null and flag rules as the notice message
  /// above.
  /// </summary>
  [Serializable]
  public class SCGenerateOrderMsg : TBase
  {
    private string _orderId;

    public string OrderId
    {
      get { return _orderId; }
      // The flag rises on every assignment. Reading a message that has no field 1 leaves both the
      // value and the flag untouched.
      set { __isset.orderId = true; _orderId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool orderId;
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
              OrderId = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("SCGenerateOrderMsg"));
      // A null OrderId is left out even when its flag is raised, so a receiver sees no field 1 and
      // keeps its own previous value.
      if (OrderId != null && __isset.orderId)
      {
        oprot.WriteFieldBegin(new TField("orderId", TType.String, 1));
        oprot.WriteString(OrderId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGenerateOrderMsg(");
      sb.Append("OrderId: ");
      // A null OrderId appends nothing, giving "OrderId: )".
      sb.Append(OrderId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a list of byte arrays under id 1. Each element goes on the wire as a separate binary
  /// value, and the list length comes from the list header.
  /// </summary>
  [Serializable]
  public class SCGenerateTraditionalInputMsg : TBase
  {
    private List<byte[]> _inputKeyList;

    public List<byte[]> InputKeyList
    {
      get { return _inputKeyList; }
      // Assigning the list stores the reference itself. Later changes made through that reference
      // show up in the next Write.
      set { __isset.inputKeyList = true; _inputKeyList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool inputKeyList;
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
              // The list is built in a local variable and assigned only after ReadListEnd. The
              // flag therefore rises only when the whole list was read, and a header count of 0
              // still yields an empty, non-null list with the flag raised.
              List<byte[]> _c1 = new List<byte[]>();
              // The element type in the list header is not checked. Exactly _h2.Count elements are
              // read as binary, whatever type the header names.
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each ReadBinary call consumes one length-prefixed element. For example, a header
                // count of 3 means three calls, and the list ends with three byte arrays in the
                // order they were sent.
                _c1.Add(iprot.ReadBinary());
              }
              iprot.ReadListEnd();
              InputKeyList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCGenerateTraditionalInputMsg"));
      if (InputKeyList != null && __isset.inputKeyList)
      {
        oprot.WriteFieldBegin(new TField("inputKeyList", TType.List, 1));
        // Binary elements are declared as TType.String in the list header because Thrift shares
        // the string wire type for binary. The count is taken before the loop, and foreach over a
        // List throws if the list changes while Write runs.
        oprot.WriteListBegin(new TList(TType.String, InputKeyList.Count));
        foreach (byte[] _e1 in InputKeyList)
        {
          oprot.WriteBinary(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGenerateTraditionalInputMsg(");
      sb.Append("InputKeyList: ");
      // Append(object) calls the list's ToString, which for List<T> gives its type name. The dump
      // therefore shows no key bytes and no element count.
      sb.Append(InputKeyList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields, so the message carries meaning only through its type. Read discards any fields
  /// a sender includes, and Write emits an empty struct.
  /// </summary>
  [Serializable]
  public class SCGetActivityCourseTaskResultMsg : TBase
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
          // With no case labels, every field of any id goes to Skip. The Stop check and
          // ReadFieldEnd are still needed so that Read stops exactly at the end of this struct.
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
      // No flags exist here, so Write always produces the same bytes: the struct begin, a stop and
      // the struct end.
      oprot.WriteStructBegin(new TStruct("SCGetActivityCourseTaskResultMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // The dump is always "SCGetActivityCourseTaskResultMsg()", whatever was received.
      StringBuilder sb = new StringBuilder("SCGetActivityCourseTaskResultMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds six 16-bit counters or ids plus a bool result under ids 1 to 7. None of these fields can
  /// be null, so only the flags decide what is written.
  /// </summary>
  [Serializable]
  public class SCGetCollectExchangePrizeResultMsg : TBase
  {
    /// <summary>
    /// The short fields hold values from -32768 to 32767. An I16 value read from the wire always
    /// fits, since ReadI16 returns a short.
    /// </summary>
    private short _activityId;
    private short _datExchangeTotalCount;
    private short _dayExchangedCount;
    private short _exchangedCount;
    private short _exchangeTotalCount;
    private short _index;
    private bool _result;

    public short ActivityId
    {
      get { return _activityId; }
      // Setting ActivityId to 0 still raises the flag, so the zero is sent rather than treated as
      // absent.
      set { __isset.activityId = true; _activityId = value; }
    }

    public short DatExchangeTotalCount
    {
      get { return _datExchangeTotalCount; }
      set { __isset.datExchangeTotalCount = true; _datExchangeTotalCount = value; }
    }

    public short DayExchangedCount
    {
      get { return _dayExchangedCount; }
      set { __isset.dayExchangedCount = true; _dayExchangedCount = value; }
    }

    public short ExchangedCount
    {
      get { return _exchangedCount; }
      set { __isset.exchangedCount = true; _exchangedCount = value; }
    }

    public short ExchangeTotalCount
    {
      get { return _exchangeTotalCount; }
      set { __isset.exchangeTotalCount = true; _exchangeTotalCount = value; }
    }

    public short Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public bool Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityId;
      public bool datExchangeTotalCount;
      public bool dayExchangedCount;
      public bool exchangedCount;
      public bool exchangeTotalCount;
      public bool index;
      public bool result;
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
            // Each id accepts only its own wire type. A count sent as I32 under id 1 is skipped,
            // not narrowed, and ActivityId keeps its earlier value.
            if (field.Type == TType.I16)
              ActivityId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              DatExchangeTotalCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I16)
              DayExchangedCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              ExchangedCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I16)
              ExchangeTotalCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I16)
              Index = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            // Result is the only field here that expects the Bool wire type. A numeric 1 sent
            // under id 7 is skipped and does not count as true.
            if (field.Type == TType.Bool)
              Result = iprot.ReadBool();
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
    /// Worked example: with only Index = 3 and Result = true set, Write emits field 6 as I16 3,
    /// then field 7 as Bool true, then stop. A reader fills those two properties, and the other
    /// five stay 0 with their flags false.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCGetCollectExchangePrizeResultMsg"));
      // A value type cannot be null, so the flag alone decides. This lets a receiver use __isset
      // to tell an explicit 0 from a missing field.
      if (__isset.activityId)
      {
        oprot.WriteFieldBegin(new TField("activityId", TType.I16, 1));
        oprot.WriteI16(ActivityId);
        oprot.WriteFieldEnd();
      }
      if (__isset.datExchangeTotalCount)
      {
        oprot.WriteFieldBegin(new TField("datExchangeTotalCount", TType.I16, 2));
        oprot.WriteI16(DatExchangeTotalCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.dayExchangedCount)
      {
        oprot.WriteFieldBegin(new TField("dayExchangedCount", TType.I16, 3));
        oprot.WriteI16(DayExchangedCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.exchangedCount)
      {
        oprot.WriteFieldBegin(new TField("exchangedCount", TType.I16, 4));
        oprot.WriteI16(ExchangedCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.exchangeTotalCount)
      {
        oprot.WriteFieldBegin(new TField("exchangeTotalCount", TType.I16, 5));
        oprot.WriteI16(ExchangeTotalCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.I16, 6));
        oprot.WriteI16(Index);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Bool, 7));
        // The bool is written whenever its flag is raised, so Result = false is sent as an
        // explicit false, not omitted.
        oprot.WriteBool(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // ToString prints all seven values regardless of the flags. Unset counters appear as 0 and
      // an unset Result as False, the same as values that were explicitly sent.
      StringBuilder sb = new StringBuilder("SCGetCollectExchangePrizeResultMsg(");
      sb.Append("ActivityId: ");
      sb.Append(ActivityId);
      sb.Append(",DatExchangeTotalCount: ");
      sb.Append(DatExchangeTotalCount);
      sb.Append(",DayExchangedCount: ");
      sb.Append(DayExchangedCount);
      sb.Append(",ExchangedCount: ");
      sb.Append(ExchangedCount);
      sb.Append(",ExchangeTotalCount: ");
      sb.Append(ExchangeTotalCount);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(",Result: ");
      // Appending a bool gives "True" or "False", with capital letters.
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Pairs a list of one-byte ids (id 1) with a 32-bit current id (id 2). Write applies the null
  /// test only to the list; the int needs just its flag.
  /// </summary>
  [Serializable]
  public class SCGetConstellationIdsMsg : TBase
  {
    private List<byte> _constellationIds;
    /// <summary>
    /// This int keeps its default of 0 until it is assigned or read, and 0 is also what ToString
    /// shows when it was never received.
    /// </summary>
    private int _currentConstellationId;

    public List<byte> ConstellationIds
    {
      get { return _constellationIds; }
      set { __isset.constellationIds = true; _constellationIds = value; }
    }

    public int CurrentConstellationId
    {
      get { return _currentConstellationId; }
      set { __isset.currentConstellationId = true; _currentConstellationId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool constellationIds;
      public bool currentConstellationId;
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
              // The list is replaced as a whole, never merged. Reading a message with three ids
              // into an instance that already held five leaves exactly the three new ones.
              List<byte> _c1 = new List<byte>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each element uses one ReadByte call, matching the Byte element type that Write
                // declares in the list header.
                _c1.Add(iprot.ReadByte());
              }
              iprot.ReadListEnd();
              // The list and the current id are set independently. A message carrying only field 2
              // changes CurrentConstellationId and leaves the old list in place.
              ConstellationIds = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              CurrentConstellationId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCGetConstellationIdsMsg"));
      if (ConstellationIds != null && __isset.constellationIds)
      {
        oprot.WriteFieldBegin(new TField("constellationIds", TType.List, 1));
        // The declared count is ConstellationIds.Count at this moment, and the loop writes exactly
        // that many bytes after it.
        oprot.WriteListBegin(new TList(TType.Byte, ConstellationIds.Count));
        foreach (byte _e1 in ConstellationIds)
        {
          oprot.WriteByte(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // This is written whenever the flag is up, even when the list above was null and skipped, so
      // the two fields can arrive separately.
      if (__isset.currentConstellationId)
      {
        oprot.WriteFieldBegin(new TField("currentConstellationId", TType.I32, 2));
        oprot.WriteI32(CurrentConstellationId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetConstellationIdsMsg(");
      sb.Append("ConstellationIds: ");
      // Only the list's type name is printed here, not the byte ids it holds.
      sb.Append(ConstellationIds);
      sb.Append(",CurrentConstellationId: ");
      sb.Append(CurrentConstellationId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a 32-bit count (id 1) and a 64-bit item id (id 2).
  /// </summary>
  [Serializable]
  public class SCGetFreeLotteryCountMsg : TBase
  {
    private int _count;
    private long _itemId;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public long ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool itemId;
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
            // Count must arrive as I32 and ItemId as I64. A 64-bit id sent as I32 would be skipped
            // rather than widened, so both sides must agree on the types.
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              ItemId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("SCGetFreeLotteryCountMsg"));
      // Worked example: Count = 0 set and ItemId never set gives one field, id 1 with value 0, and
      // then stop. The receiver sees Count 0 with its flag raised and ItemId 0 with its flag
      // false.
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I64, 2));
        oprot.WriteI64(ItemId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetFreeLotteryCountMsg(");
      sb.Append("Count: ");
      // Both numbers print in plain decimal, whether or not their flags are set.
      sb.Append(Count);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a list of GMActivityInfo structs under id 1. Each element reads and writes itself
  /// through its own Read and Write.
  /// </summary>
  [Serializable]
  public class SCGetGMActivityInfoMsg : TBase
  {
    private List<GMActivityInfo> _gmActivityInfos;

    public List<GMActivityInfo> GmActivityInfos
    {
      get { return _gmActivityInfos; }
      set { __isset.gmActivityInfos = true; _gmActivityInfos = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool gmActivityInfos;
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
              // Elements are collected locally, so a failure partway through leaves
              // GmActivityInfos as it was before this Read.
              List<GMActivityInfo> _c1 = new List<GMActivityInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each element is a fresh instance, and its own Read stops at the element's stop
                // marker. That is how the loop knows where one struct ends and the next begins.
                GMActivityInfo _s4 = new GMActivityInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              GmActivityInfos = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCGetGMActivityInfoMsg"));
      if (GmActivityInfos != null && __isset.gmActivityInfos)
      {
        oprot.WriteFieldBegin(new TField("gmActivityInfos", TType.List, 1));
        // The header declares Struct elements and the current count. A null element would reach
        // _e1.Write and throw NullReferenceException after the header and the earlier elements had
        // already been written.
        oprot.WriteListBegin(new TList(TType.Struct, GmActivityInfos.Count));
        foreach (GMActivityInfo _e1 in GmActivityInfos)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetGMActivityInfoMsg(");
      sb.Append("GmActivityInfos: ");
      // Prints the list's type name; the individual activity entries are not expanded.
      sb.Append(GmActivityInfos);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields, like the other empty messages here. Any fields present on the wire are read
  /// past and dropped.
  /// </summary>
  [Serializable]
  public class SCGetGMActivityPrizeMsg : TBase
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
          // Any field a sender adds is skipped as a whole by its wire type, so even a nested
          // struct or list cannot misalign the stream.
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
      // The output is identical for every instance, because there is nothing to set.
      oprot.WriteStructBegin(new TStruct("SCGetGMActivityPrizeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetGMActivityPrizeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Also has no fields. Receiving it carries no data beyond the message type.
  /// </summary>
  [Serializable]
  public class SCGetGMActivityPrizeResultMsg : TBase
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
          // Every field id falls into this default branch, so every field is discarded.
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
      // Writes only the struct frame and the stop marker.
      oprot.WriteStructBegin(new TStruct("SCGetGMActivityPrizeResultMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetGMActivityPrizeResultMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a list of ActiveKeyData structs under id 1. Read and Write rely on each element's own
  /// Read and Write for the element's layout.
  /// </summary>
  [Serializable]
  public class SCGetKeyActiveMsg : TBase
  {
    private List<ActiveKeyData> _activeKeyList;

    public List<ActiveKeyData> ActiveKeyList
    {
      get { return _activeKeyList; }
      set { __isset.activeKeyList = true; _activeKeyList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activeKeyList;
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
            // A List wire type is required. An id 1 that arrives as a single struct is skipped,
            // and ActiveKeyList stays unchanged.
            if (field.Type == TType.List)
            {
              List<ActiveKeyData> _c1 = new List<ActiveKeyData>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // A new element object is created per entry, so no element is shared with an
                // earlier read of this message.
                ActiveKeyData _s4 = new ActiveKeyData();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ActiveKeyList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCGetKeyActiveMsg"));
      // Passing an empty list still writes field 1, with a count of 0. That differs from a null
      // list, which writes nothing, and a receiver can tell the two apart by its flag.
      if (ActiveKeyList != null && __isset.activeKeyList)
      {
        oprot.WriteFieldBegin(new TField("activeKeyList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ActiveKeyList.Count));
        foreach (ActiveKeyData _e1 in ActiveKeyList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetKeyActiveMsg(");
      sb.Append("ActiveKeyList: ");
      // Shows the list's type name rather than its entries.
      sb.Append(ActiveKeyList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read tolerates and drops extra fields, and Write sends an empty struct.
  /// </summary>
  [Serializable]
  public class SCGetLoginAwardInfoResultMsg : TBase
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
          // Without cases, the loop only advances the stream until it reaches Stop.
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
      // Always writes the same minimal struct.
      oprot.WriteStructBegin(new TStruct("SCGetLoginAwardInfoResultMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetLoginAwardInfoResultMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Also has no fields; only the type of this message carries information.
  /// </summary>
  [Serializable]
  public class SCGetLoginAwardResultMsg : TBase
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
          // Every field is skipped here, however it is typed.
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
      // Nothing beyond the frame and the stop is sent.
      oprot.WriteStructBegin(new TStruct("SCGetLoginAwardResultMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetLoginAwardResultMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one 32-bit coupon value under id 1. It is sent whenever the flag is raised, including
  /// when the value is 0 or negative.
  /// </summary>
  [Serializable]
  public class SCGetOfflineCouponResultMsg : TBase
  {
    private int _coupon;

    public int Coupon
    {
      get { return _coupon; }
      set { __isset.coupon = true; _coupon = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool coupon;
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
            // An I32 is required. A value sent as I64 is skipped instead of being truncated, so
            // Coupon keeps its prior value.
            if (field.Type == TType.I32)
              Coupon = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCGetOfflineCouponResultMsg"));
      // Only the flag is tested. Coupon = 0 after an explicit set is sent, while a Coupon that was
      // never set is not.
      if (__isset.coupon)
      {
        oprot.WriteFieldBegin(new TField("coupon", TType.I32, 1));
        oprot.WriteI32(Coupon);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetOfflineCouponResultMsg(");
      sb.Append("Coupon: ");
      // Prints 0 both for an unset coupon and for one explicitly sent as 0; check __isset.coupon
      // to tell them apart.
      sb.Append(Coupon);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a single 64-bit mail id under id 1.
  /// </summary>
  [Serializable]
  public class SCGetRewardByMailOkMsg : TBase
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
            // The id must arrive as I64. The full 64-bit range is kept, because ReadI64 returns a
            // long.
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
      oprot.WriteStructBegin(new TStruct("SCGetRewardByMailOkMsg"));
      // The value is sent only when the flag is up, so a fresh instance writes no mail id at all.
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
      StringBuilder sb = new StringBuilder("SCGetRewardByMailOkMsg(");
      sb.Append("MailId: ");
      sb.Append(MailId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Any content that arrives on the wire is skipped.
  /// </summary>
  [Serializable]
  public class SCGetSMSInviteCodeMsg : TBase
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
          // All fields are skipped, so a sender's added fields are harmless to this reader.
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
      // Emits only the struct frame and the stop marker.
      oprot.WriteStructBegin(new TStruct("SCGetSMSInviteCodeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetSMSInviteCodeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a list of TimingLottery structs under id 1.
  /// </summary>
  [Serializable]
  public class SCGetTimingLotteryMsg : TBase
  {
    private List<TimingLottery> _timingLotterys;

    public List<TimingLottery> TimingLotterys
    {
      get { return _timingLotterys; }
      set { __isset.timingLotterys = true; _timingLotterys = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool timingLotterys;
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
              // The whole list is rebuilt on each read, and the old list object is dropped rather
              // than cleared. A caller still holding the old reference keeps seeing the old
              // entries.
              List<TimingLottery> _c1 = new List<TimingLottery>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each element's own Read consumes exactly one struct, up to and including its
                // stop marker.
                TimingLottery _s4 = new TimingLottery();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              TimingLotterys = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCGetTimingLotteryMsg"));
      if (TimingLotterys != null && __isset.timingLotterys)
      {
        oprot.WriteFieldBegin(new TField("timingLotterys", TType.List, 1));
        // The element count is written before any element, so a reader can size its loop without
        // scanning ahead.
        oprot.WriteListBegin(new TList(TType.Struct, TimingLotterys.Count));
        foreach (TimingLottery _e1 in TimingLotterys)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGetTimingLotteryMsg(");
      sb.Append("TimingLotterys: ");
      // Only the list's type name appears in the dump.
      sb.Append(TimingLotterys);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a list of 32-bit task ids under id 1. Duplicates and their order are kept exactly as
  /// sent, because the code neither sorts nor removes anything.
  /// </summary>
  [Serializable]
  public class SCGuildAcceptTaskIdsMsg : TBase
  {
    private List<int> _taskIds;

    public List<int> TaskIds
    {
      get { return _taskIds; }
      set { __isset.taskIds = true; _taskIds = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool taskIds;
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
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each id is one I32, for example a header count of 2 followed by 7 and 7 gives
                // the list [7, 7].
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              TaskIds = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCGuildAcceptTaskIdsMsg"));
      if (TaskIds != null && __isset.taskIds)
      {
        oprot.WriteFieldBegin(new TField("taskIds", TType.List, 1));
        // The element type I32 matches ReadI32 on the reading side. Changing one without the other
        // would make every element read wrongly.
        oprot.WriteListBegin(new TList(TType.I32, TaskIds.Count));
        foreach (int _e1 in TaskIds)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGuildAcceptTaskIdsMsg(");
      sb.Append("TaskIds: ");
      // The ids themselves are not printed, only the list's type name.
      sb.Append(TaskIds);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries two 32-bit levels under ids 1 and 2, each with its own flag. The code does not require
  /// CurrentLevel to differ from SourceLevel or to be greater than it.
  /// </summary>
  [Serializable]
  public class SCGuildLevelUpMsg : TBase
  {
    private int _currentLevel;
    private int _sourceLevel;

    public int CurrentLevel
    {
      get { return _currentLevel; }
      set { __isset.currentLevel = true; _currentLevel = value; }
    }

    public int SourceLevel
    {
      get { return _sourceLevel; }
      set { __isset.sourceLevel = true; _sourceLevel = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool currentLevel;
      public bool sourceLevel;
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
            // Both levels use I32. A level sent with any other wire type is skipped, and that
            // level keeps its previous value.
            if (field.Type == TType.I32)
              CurrentLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              SourceLevel = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCGuildLevelUpMsg"));
      // Worked example: with only CurrentLevel = 5 set, Write sends field 1 with value 5. The
      // receiver gets CurrentLevel 5, and SourceLevel stays 0 with its flag false.
      if (__isset.currentLevel)
      {
        oprot.WriteFieldBegin(new TField("currentLevel", TType.I32, 1));
        oprot.WriteI32(CurrentLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.sourceLevel)
      {
        oprot.WriteFieldBegin(new TField("sourceLevel", TType.I32, 2));
        oprot.WriteI32(SourceLevel);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGuildLevelUpMsg(");
      sb.Append("CurrentLevel: ");
      // Both levels print even when unset, appearing as 0 in that case.
      sb.Append(CurrentLevel);
      sb.Append(",SourceLevel: ");
      sb.Append(SourceLevel);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a list of GuildBaseInfo structs (id 1), a GuildSortType value (id 2) and two 32-bit
  /// ints (ids 3 and 4). The code does not check whether StartIndex or TotalCount agree with the
  /// length of the list.
  /// </summary>
  [Serializable]
  public class SCGuildListResultMsg : TBase
  {
    private List<GuildBaseInfo> _guildList;
    /// <summary>
    /// The enum's default is whatever member has the value 0, or just the number 0 if no such
    /// member is defined, until this field is set.
    /// </summary>
    private GuildSortType _queryType;
    private int _startIndex;
    private int _totalCount;

    public List<GuildBaseInfo> GuildList
    {
      get { return _guildList; }
      set { __isset.guildList = true; _guildList = value; }
    }

    public GuildSortType QueryType
    {
      get { return _queryType; }
      set { __isset.queryType = true; _queryType = value; }
    }

    public int StartIndex
    {
      get { return _startIndex; }
      set { __isset.startIndex = true; _startIndex = value; }
    }

    public int TotalCount
    {
      get { return _totalCount; }
      set { __isset.totalCount = true; _totalCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool guildList;
      public bool queryType;
      public bool startIndex;
      public bool totalCount;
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
              // The list is read into a local variable, and the other three fields are assigned
              // independently as their ids arrive.
              List<GuildBaseInfo> _c1 = new List<GuildBaseInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                GuildBaseInfo _s4 = new GuildBaseInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              GuildList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // The enum travels as an I32 and is cast directly. A C# enum cast does not validate,
            // so a number with no matching GuildSortType member is kept as that raw value.
            if (field.Type == TType.I32)
              QueryType = (GuildSortType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              StartIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              TotalCount = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCGuildListResultMsg"));
      if (GuildList != null && __isset.guildList)
      {
        oprot.WriteFieldBegin(new TField("guildList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, GuildList.Count));
        foreach (GuildBaseInfo _e1 in GuildList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.queryType)
      {
        oprot.WriteFieldBegin(new TField("queryType", TType.I32, 2));
        // The enum is cast back to int for the wire, so any value round-trips unchanged, including
        // one that is not defined in GuildSortType.
        oprot.WriteI32((int)QueryType);
        oprot.WriteFieldEnd();
      }
      if (__isset.startIndex)
      {
        // StartIndex and TotalCount are written under their own flags. Either one can be sent
        // alone, and a zero is sent once it has been set.
        oprot.WriteFieldBegin(new TField("startIndex", TType.I32, 3));
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalCount)
      {
        oprot.WriteFieldBegin(new TField("totalCount", TType.I32, 4));
        oprot.WriteI32(TotalCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGuildListResultMsg(");
      sb.Append("GuildList: ");
      sb.Append(GuildList);
      sb.Append(",QueryType: ");
      // An enum prints its member name, or the bare number when the value is not a defined member.
      sb.Append(QueryType);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(",TotalCount: ");
      sb.Append(TotalCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a list of GuildMemInfo structs (id 1) with two 32-bit ints (ids 2 and 3). It is the
  /// same layout as the guild list above, minus the sort type and with shifted ids.
  /// </summary>
  [Serializable]
  public class SCGuildMemListResultMsg : TBase
  {
    private List<GuildMemInfo> _memList;
    private int _startIndex;
    private int _totalCount;

    public List<GuildMemInfo> MemList
    {
      get { return _memList; }
      set { __isset.memList = true; _memList = value; }
    }

    public int StartIndex
    {
      get { return _startIndex; }
      set { __isset.startIndex = true; _startIndex = value; }
    }

    public int TotalCount
    {
      get { return _totalCount; }
      set { __isset.totalCount = true; _totalCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool memList;
      public bool startIndex;
      public bool totalCount;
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
              List<GuildMemInfo> _c1 = new List<GuildMemInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each member struct is read into a new instance and appended in the order
                // received.
                GuildMemInfo _s4 = new GuildMemInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              MemList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // StartIndex is id 2 here but id 3 in SCGuildListResultMsg. The ids follow each
            // message's own field names, so the two messages cannot share field-reading code by
            // id.
            if (field.Type == TType.I32)
              StartIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              TotalCount = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCGuildMemListResultMsg"));
      if (MemList != null && __isset.memList)
      {
        oprot.WriteFieldBegin(new TField("memList", TType.List, 1));
        // The count written comes from MemList.Count, so an empty member list is sent with count 0
        // rather than being left out.
        oprot.WriteListBegin(new TList(TType.Struct, MemList.Count));
        foreach (GuildMemInfo _e1 in MemList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.startIndex)
      {
        oprot.WriteFieldBegin(new TField("startIndex", TType.I32, 2));
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalCount)
      {
        oprot.WriteFieldBegin(new TField("totalCount", TType.I32, 3));
        oprot.WriteI32(TotalCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGuildMemListResultMsg(");
      sb.Append("MemList: ");
      // Prints the list's type name, followed by the two ints.
      sb.Append(MemList);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(",TotalCount: ");
      sb.Append(TotalCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one nested GuildMemInfo under id 1, with the same layout as
  /// SCGuildUpdateMemberStatusMsg.
  /// </summary>
  [Serializable]
  public class SCGuildMemberJoinMsg : TBase
  {
    private GuildMemInfo _memInfo;

    public GuildMemInfo MemInfo
    {
      get { return _memInfo; }
      set { __isset.memInfo = true; _memInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool memInfo;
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
            // Only a Struct wire type fills MemInfo. Anything else under id 1 is skipped.
            if (field.Type == TType.Struct)
            {
              // A new GuildMemInfo is made for every read, so the instance a caller got earlier is
              // not changed by a later Read.
              GuildMemInfo _s1 = new GuildMemInfo();
              _s1.Read(iprot);
              MemInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCGuildMemberJoinMsg"));
      // Both conditions are required, so a null member with its flag raised is not sent.
      if (MemInfo != null && __isset.memInfo)
      {
        oprot.WriteFieldBegin(new TField("memInfo", TType.Struct, 1));
        MemInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGuildMemberJoinMsg(");
      sb.Append("MemInfo: ");
      // A missing member prints as "<null>"; otherwise the nested struct's own ToString is used.
      sb.Append(MemInfo == null ? "<null>" : MemInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a single 64-bit character id under id 1.
  /// </summary>
  [Serializable]
  public class SCGuildMemberQuitMsg : TBase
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
            // An I64 is expected. A character id sent with a narrower type is skipped, not
            // widened.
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
      oprot.WriteStructBegin(new TStruct("SCGuildMemberQuitMsg"));
      // A fresh instance sends no id, while an explicitly set 0 is sent as 0.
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
      StringBuilder sb = new StringBuilder("SCGuildMemberQuitMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one nested CourseTaskData struct under id 1.
  /// </summary>
  [Serializable]
  public class SCGuildSyncCourseTaskProcessMsg : TBase
  {
    private CourseTaskData _taskData;

    public CourseTaskData TaskData
    {
      get { return _taskData; }
      set { __isset.taskData = true; _taskData = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool taskData;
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
            if (field.Type == TType.Struct)
            {
              // The nested struct is read completely before it is assigned, so TaskData never
              // holds a partly read value after an exception.
              CourseTaskData _s1 = new CourseTaskData();
              _s1.Read(iprot);
              TaskData = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCGuildSyncCourseTaskProcessMsg"));
      // The task data is written only when it is present and flagged.
      if (TaskData != null && __isset.taskData)
      {
        oprot.WriteFieldBegin(new TField("taskData", TType.Struct, 1));
        TaskData.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGuildSyncCourseTaskProcessMsg(");
      sb.Append("TaskData: ");
      // A missing struct prints "<null>" instead of an empty value.
      sb.Append(TaskData == null ? "<null>" : TaskData.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a list of CourseTaskData structs under id 1, using the same element type as the
  /// single-task message above.
  /// </summary>
  [Serializable]
  public class SCGuildTaskListMsg : TBase
  {
    private List<CourseTaskData> _taskList;

    public List<CourseTaskData> TaskList
    {
      get { return _taskList; }
      set { __isset.taskList = true; _taskList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool taskList;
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
              List<CourseTaskData> _c1 = new List<CourseTaskData>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each task is a separate new instance appended in wire order.
                CourseTaskData _s4 = new CourseTaskData();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              TaskList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCGuildTaskListMsg"));
      if (TaskList != null && __isset.taskList)
      {
        oprot.WriteFieldBegin(new TField("taskList", TType.List, 1));
        // The header carries the Struct element type and the current count, followed by each
        // element's own Write.
        oprot.WriteListBegin(new TList(TType.Struct, TaskList.Count));
        foreach (CourseTaskData _e1 in TaskList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGuildTaskListMsg(");
      sb.Append("TaskList: ");
      // Only the list's type name is printed, not the tasks.
      sb.Append(TaskList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries two 64-bit character ids, source under id 1 and target under id 2. Nothing in this
  /// code checks that they differ.
  /// </summary>
  [Serializable]
  public class SCGuildTransferLeaderMsg : TBase
  {
    private long _sourceCharId;
    private long _targetCharId;

    public long SourceCharId
    {
      get { return _sourceCharId; }
      set { __isset.sourceCharId = true; _sourceCharId = value; }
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
      public bool sourceCharId;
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
            // Each id must arrive as I64. The two ids are handled independently, so either one may
            // be missing from a given message.
            if (field.Type == TType.I64)
              SourceCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
      oprot.WriteStructBegin(new TStruct("SCGuildTransferLeaderMsg"));
      // Worked example: with only TargetCharId = 42 set, Write sends field 2 alone. The receiver's
      // SourceCharId stays 0 with its flag false.
      if (__isset.sourceCharId)
      {
        oprot.WriteFieldBegin(new TField("sourceCharId", TType.I64, 1));
        oprot.WriteI64(SourceCharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetCharId)
      {
        oprot.WriteFieldBegin(new TField("targetCharId", TType.I64, 2));
        oprot.WriteI64(TargetCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGuildTransferLeaderMsg(");
      sb.Append("SourceCharId: ");
      // Both ids print in decimal, with unset ids shown as 0.
      sb.Append(SourceCharId);
      sb.Append(",TargetCharId: ");
      sb.Append(TargetCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one nested GuildMemInfo under id 1, with the same wire layout as the member-join
  /// message.
  /// </summary>
  [Serializable]
  public class SCGuildUpdateMemberStatusMsg : TBase
  {
    private GuildMemInfo _memInfo;

    public GuildMemInfo MemInfo
    {
      get { return _memInfo; }
      set { __isset.memInfo = true; _memInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool memInfo;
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
            // A wrong wire type under id 1 is skipped, and MemInfo keeps its previous value.
            if (field.Type == TType.Struct)
            {
              GuildMemInfo _s1 = new GuildMemInfo();
              _s1.Read(iprot);
              MemInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCGuildUpdateMemberStatusMsg"));
      // A null MemInfo is left out even if its flag is set.
      if (MemInfo != null && __isset.memInfo)
      {
        oprot.WriteFieldBegin(new TField("memInfo", TType.Struct, 1));
        MemInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCGuildUpdateMemberStatusMsg(");
      sb.Append("MemInfo: ");
      // Falls back to "<null>" for a missing member.
      sb.Append(MemInfo == null ? "<null>" : MemInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one 64-bit value under id 1. The code does not convert or interpret it, so the sender
  /// and receiver must agree on its meaning outside this class.
  /// </summary>
  [Serializable]
  public class SCHasPowerRewardMsg : TBase
  {
    private long _thisRewardEndTime;

    public long ThisRewardEndTime
    {
      get { return _thisRewardEndTime; }
      set { __isset.thisRewardEndTime = true; _thisRewardEndTime = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool thisRewardEndTime;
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
            // The value must arrive as I64. Any other wire type is skipped, and the previous value
            // stays in place.
            if (field.Type == TType.I64)
              ThisRewardEndTime = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("SCHasPowerRewardMsg"));
      // The value is sent once it has been set, even if it is 0 or negative.
      if (__isset.thisRewardEndTime)
      {
        oprot.WriteFieldBegin(new TField("thisRewardEndTime", TType.I64, 1));
        oprot.WriteI64(ThisRewardEndTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCHasPowerRewardMsg(");
      sb.Append("ThisRewardEndTime: ");
      // Prints the raw long, with no formatting.
      sb.Append(ThisRewardEndTime);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a list of 16-bit ids under id 1.
  /// </summary>
  [Serializable]
  public class SCHotMusicListMsg : TBase
  {
    private List<short> _hotMusicList;

    public List<short> HotMusicList
    {
      get { return _hotMusicList; }
      set { __isset.hotMusicList = true; _hotMusicList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool hotMusicList;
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
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each entry is one I16, so every received value fits in a short without loss.
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              HotMusicList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCHotMusicListMsg"));
      if (HotMusicList != null && __isset.hotMusicList)
      {
        oprot.WriteFieldBegin(new TField("hotMusicList", TType.List, 1));
        // The I16 element type here must stay in step with ReadI16 above.
        oprot.WriteListBegin(new TList(TType.I16, HotMusicList.Count));
        foreach (short _e1 in HotMusicList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCHotMusicListMsg(");
      sb.Append("HotMusicList: ");
      // The dump shows the list's type name, not the ids.
      sb.Append(HotMusicList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a single 32-bit room id under id 1.
  /// </summary>
  [Serializable]
  public class SCInputRoomPasswordMsg : TBase
  {
    private int _roomId;

    public int RoomId
    {
      get { return _roomId; }
      set { __isset.roomId = true; _roomId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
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
            // The room id must come as I32. Any other wire type is skipped, leaving RoomId
            // unchanged.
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCInputRoomPasswordMsg"));
      // Only the flag is tested, so an explicitly set room 0 is sent.
      if (__isset.roomId)
      {
        oprot.WriteFieldBegin(new TField("roomId", TType.I32, 1));
        oprot.WriteI32(RoomId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCInputRoomPasswordMsg(");
      sb.Append("RoomId: ");
      sb.Append(RoomId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Pairs a list of InvitePlayerInfo structs (id 1) with a 32-bit relation value (id 2). The code
  /// does not interpret the relation value.
  /// </summary>
  [Serializable]
  public class SCInvitePlayerInfosMsg : TBase
  {
    private List<InvitePlayerInfo> _playerInfos;
    private int _relation;

    public List<InvitePlayerInfo> PlayerInfos
    {
      get { return _playerInfos; }
      set { __isset.playerInfos = true; _playerInfos = value; }
    }

    public int Relation
    {
      get { return _relation; }
      set { __isset.relation = true; _relation = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool playerInfos;
      public bool relation;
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
              List<InvitePlayerInfo> _c1 = new List<InvitePlayerInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each player entry is a new instance read through its own Read, then appended in
                // wire order.
                InvitePlayerInfo _s4 = new InvitePlayerInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              PlayerInfos = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Relation = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCInvitePlayerInfosMsg"));
      // The list is sent only when it is non-null and flagged. The relation is checked separately
      // below, so either field can go without the other.
      if (PlayerInfos != null && __isset.playerInfos)
      {
        oprot.WriteFieldBegin(new TField("playerInfos", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, PlayerInfos.Count));
        foreach (InvitePlayerInfo _e1 in PlayerInfos)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.relation)
      {
        oprot.WriteFieldBegin(new TField("relation", TType.I32, 2));
        oprot.WriteI32(Relation);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCInvitePlayerInfosMsg(");
      sb.Append("PlayerInfos: ");
      // Prints the list's type name and then the relation number.
      sb.Append(PlayerInfos);
      sb.Append(",Relation: ");
      sb.Append(Relation);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries an inviter's 64-bit id (id 1), a string name (id 2) and a 32-bit room id (id 3). Only
  /// the name needs the non-null test.
  /// </summary>
  [Serializable]
  public class SCInvitedJoinDanceRoomMsg : TBase
  {
    private long _inviterCharId;
    private string _inviterName;
    private int _roomId;

    public long InviterCharId
    {
      get { return _inviterCharId; }
      set { __isset.inviterCharId = true; _inviterCharId = value; }
    }

    public string InviterName
    {
      get { return _inviterName; }
      set { __isset.inviterName = true; _inviterName = value; }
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
      public bool inviterCharId;
      public bool inviterName;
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
              InviterCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // The name is accepted only as a String. A name sent with another wire type is
            // skipped, while the other two fields are still read normally.
            if (field.Type == TType.String)
              InviterName = iprot.ReadString();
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCInvitedJoinDanceRoomMsg"));
      // Worked example: with InviterCharId = 9, InviterName = null and RoomId = 4 all set, Write
      // sends field 1 (9) and field 3 (4). The name is dropped because it is null, so the
      // receiver's InviterName keeps its earlier value with its flag unchanged.
      if (__isset.inviterCharId)
      {
        oprot.WriteFieldBegin(new TField("inviterCharId", TType.I64, 1));
        oprot.WriteI64(InviterCharId);
        oprot.WriteFieldEnd();
      }
      if (InviterName != null && __isset.inviterName)
      {
        oprot.WriteFieldBegin(new TField("inviterName", TType.String, 2));
        oprot.WriteString(InviterName);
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
      StringBuilder sb = new StringBuilder("SCInvitedJoinDanceRoomMsg(");
      sb.Append("InviterCharId: ");
      sb.Append(InviterCharId);
      sb.Append(",InviterName: ");
      // A null name appends nothing, giving ",InviterName: ,RoomId: ...".
      sb.Append(InviterName);
      sb.Append(",RoomId: ");
      sb.Append(RoomId);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
