/*
 * Client requests (CS...Msg, J to M) of the game protocol.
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
  /// A join request with two optional fields. A field goes out on Write only when its flag in
  /// __isset is raised, and a string field also needs a non-null value.
  /// </summary>
  [Serializable]
  public class CSJoinDanceRoomMsg : TBase
  {
    private string _password;
    private int _roomId;

    public string Password
    {
      get { return _password; }
      // Assigning null still raises the flag. Write checks both the flag and the value, so a null
      // string never reaches WriteString.
      set { __isset.password = true; _password = value; }
    }

    public int RoomId
    {
      get { return _roomId; }
      set { __isset.roomId = true; _roomId = value; }
    }

    /// <summary>
    /// This field is public and mutable. Clearing a flag drops that field from the next Write
    /// without changing the stored value. Raising a flag by hand sends the current value, which for
    /// a RoomId that was never assigned is 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool password;
      public bool roomId;
    }

    /// <summary>
    /// Read fills this instance in place and never lowers a flag. On a reused object, any field
    /// missing from the stream keeps its earlier value and flag. Each accepted field goes through
    /// its setter, which raises that field's flag.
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
          // Id 1 counts only with the String wire type. Any other type is consumed by Skip, which
          // keeps the stream aligned on the next field and leaves Password and its flag as they
          // were.
          case 1:
            if (field.Type == TType.String)
              Password = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
      oprot.WriteStructBegin(new TStruct("CSJoinDanceRoomMsg"));
      // An empty string is not null, so "" is sent as an empty string. Sending "" and omitting the
      // field are different on the wire.
      if (Password != null && __isset.password)
      {
        oprot.WriteFieldBegin(new TField("password", TType.String, 1));
        oprot.WriteString(Password);
        oprot.WriteFieldEnd();
      }
      // An int has no null state, so the flag alone decides. A RoomId set to 0 on purpose is sent;
      // a RoomId never set is not.
      if (__isset.roomId)
      {
        oprot.WriteFieldBegin(new TField("roomId", TType.I32, 2));
        oprot.WriteI32(RoomId);
        oprot.WriteFieldEnd();
      }
      // The stop marker closes the field list. A reader such as Read here loops until it sees this
      // marker, so leaving it out would make the reader run into whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Values print regardless of flags, so an unset RoomId shows as 0. A null Password shows as
    /// nothing after its label, because StringBuilder.Append adds no text for a null string.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSJoinDanceRoomMsg(");
      sb.Append("Password: ");
      sb.Append(Password);
      sb.Append(",RoomId: ");
      sb.Append(RoomId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request carrying one 64-bit character id.
  /// </summary>
  [Serializable]
  public class CSKickOutRoomMemberMsg : TBase
  {
    private long _memberCharId;

    public long MemberCharId
    {
      get { return _memberCharId; }
      set { __isset.memberCharId = true; _memberCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool memberCharId;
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
            // Only the I64 wire type matches. An I32 field with id 1 would be skipped rather than
            // widened, so MemberCharId would stay unset.
            if (field.Type == TType.I64)
              MemberCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSKickOutRoomMemberMsg"));
      // When the flag is down, Write sends only the struct frame and the stop marker, so the
      // receiver reads an empty struct.
      if (__isset.memberCharId)
      {
        oprot.WriteFieldBegin(new TField("memberCharId", TType.I64, 1));
        oprot.WriteI64(MemberCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSKickOutRoomMemberMsg(");
      sb.Append("MemberCharId: ");
      sb.Append(MemberCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request with three independent int fields. Any subset of them can be sent.
  /// </summary>
  [Serializable]
  public class CSLimitSaleActivityBuyMsg : TBase
  {
    private int _activityId;
    private int _count;
    private int _itemId;

    public int ActivityId
    {
      get { return _activityId; }
      set { __isset.activityId = true; _activityId = value; }
    }

    public int Count
    {
      get { return _count; }
      // There is no range check here. Zero or negative counts raise the flag and are written
      // exactly as given.
      set { __isset.count = true; _count = value; }
    }

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityId;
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
        // Each case matches its own id, so the order of fields on the wire does not matter. If an
        // id appears twice, the second value overwrites the first.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32)
              ActivityId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSLimitSaleActivityBuyMsg"));
      // Each block tests only its own flag. For example, setting ActivityId = 5 and ItemId = 9 but
      // leaving Count alone writes fields 1 and 3 only, and the receiver's count flag stays down.
      if (__isset.activityId)
      {
        oprot.WriteFieldBegin(new TField("activityId", TType.I32, 1));
        oprot.WriteI32(ActivityId);
        oprot.WriteFieldEnd();
      }
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 2));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 3));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSLimitSaleActivityBuyMsg(");
      sb.Append("ActivityId: ");
      sb.Append(ActivityId);
      sb.Append(",Count: ");
      sb.Append(Count);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request with a single int activity id.
  /// </summary>
  [Serializable]
  public class CSLimitSaleActivityItemMsg : TBase
  {
    private int _activityId;

    public int ActivityId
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
            if (field.Type == TType.I32)
              ActivityId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSLimitSaleActivityItemMsg"));
      if (__isset.activityId)
      {
        oprot.WriteFieldBegin(new TField("activityId", TType.I32, 1));
        oprot.WriteI32(ActivityId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSLimitSaleActivityItemMsg(");
      sb.Append("ActivityId: ");
      sb.Append(ActivityId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request with no fields at all.
  /// </summary>
  [Serializable]
  public class CSLimitSaleActivityMsg : TBase
  {
    /// <summary>
    /// Even with no known ids, the loop still runs to the stop marker and skips every field. A
    /// struct that arrives with fields is therefore consumed whole, and the stream stays aligned.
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
      // Only the struct begin, the stop marker and the struct end are emitted.
      oprot.WriteStructBegin(new TStruct("CSLimitSaleActivityMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // The result is always the text "CSLimitSaleActivityMsg()".
      StringBuilder sb = new StringBuilder("CSLimitSaleActivityMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request with a single int item id.
  /// </summary>
  [Serializable]
  public class CSLookTreaBoxMsg : TBase
  {
    private int _itemId;

    public int ItemId
    {
      get { return _itemId; }
      set { __isset.itemId = true; _itemId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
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
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSLookTreaBoxMsg"));
      // An ItemId that was never set is omitted rather than sent as 0.
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 1));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSLookTreaBoxMsg(");
      sb.Append("ItemId: ");
      sb.Append(ItemId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request with three 16-bit fields, each in the range -32768 to 32767. Assigning from an int
  /// needs an explicit cast, which wraps in an unchecked context: (short)40000 becomes -25536.
  /// </summary>
  [Serializable]
  public class CSLotteryMsg : TBase
  {
    private short _lotteryCount;
    private short _lotteryId;
    private short _useItemCount;

    public short LotteryCount
    {
      get { return _lotteryCount; }
      set { __isset.lotteryCount = true; _lotteryCount = value; }
    }

    public short LotteryId
    {
      get { return _lotteryId; }
      set { __isset.lotteryId = true; _lotteryId = value; }
    }

    public short UseItemCount
    {
      get { return _useItemCount; }
      set { __isset.useItemCount = true; _useItemCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool lotteryCount;
      public bool lotteryId;
      public bool useItemCount;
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
            // Only the I16 wire type matches. A value sent as I32 under id 1 is skipped, not
            // narrowed.
            if (field.Type == TType.I16)
              LotteryCount = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              LotteryId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I16)
              UseItemCount = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("CSLotteryMsg"));
      // Each of the three fields is written only if its own flag is raised, in id order 1, 2, 3.
      if (__isset.lotteryCount)
      {
        oprot.WriteFieldBegin(new TField("lotteryCount", TType.I16, 1));
        oprot.WriteI16(LotteryCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.lotteryId)
      {
        oprot.WriteFieldBegin(new TField("lotteryId", TType.I16, 2));
        oprot.WriteI16(LotteryId);
        oprot.WriteFieldEnd();
      }
      if (__isset.useItemCount)
      {
        oprot.WriteFieldBegin(new TField("useItemCount", TType.I16, 3));
        oprot.WriteI16(UseItemCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSLotteryMsg(");
      sb.Append("LotteryCount: ");
      sb.Append(LotteryCount);
      sb.Append(",LotteryId: ");
      sb.Append(LotteryId);
      sb.Append(",UseItemCount: ");
      sb.Append(UseItemCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request with a single 64-bit character id.
  /// </summary>
  [Serializable]
  public class CSLoverInfoMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSLoverInfoMsg"));
      // The flag alone decides, so a CharId set to 0 is still sent.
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
      StringBuilder sb = new StringBuilder("CSLoverInfoMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request with two nested structs and a byte.
  /// </summary>
  [Serializable]
  public class CSLoversGameMsg : TBase
  {
    /// <summary>
    /// AqGameReq and TouchHeartGameReq share the type LoversAQGameReq. Read tells them apart only
    /// by field id, 1 or 3, so swapping those ids would swap their contents on the receiver.
    /// </summary>
    private LoversAQGameReq _aqGameReq;
    private byte _gameIndex;
    private LoversAQGameReq _touchHeartGameReq;

    public LoversAQGameReq AqGameReq
    {
      get { return _aqGameReq; }
      set { __isset.aqGameReq = true; _aqGameReq = value; }
    }

    public byte GameIndex
    {
      get { return _gameIndex; }
      set { __isset.gameIndex = true; _gameIndex = value; }
    }

    public LoversAQGameReq TouchHeartGameReq
    {
      get { return _touchHeartGameReq; }
      set { __isset.touchHeartGameReq = true; _touchHeartGameReq = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool aqGameReq;
      public bool gameIndex;
      public bool touchHeartGameReq;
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
            // A fresh LoversAQGameReq reads the nested struct, and only then is it assigned. The
            // property is replaced rather than merged into an existing object, and if the nested
            // Read throws, the property keeps its old value.
            if (field.Type == TType.Struct)
            {
              LoversAQGameReq _s1 = new LoversAQGameReq();
              _s1.Read(iprot);
              AqGameReq = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              GameIndex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Struct)
            {
              // This has the same shape as id 1. Reusing the name _s1 is legal because each
              // declaration lives in its own block.
              LoversAQGameReq _s1 = new LoversAQGameReq();
              _s1.Read(iprot);
              TouchHeartGameReq = _s1;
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
      oprot.WriteStructBegin(new TStruct("CSLoversGameMsg"));
      // The struct fields follow the same null-and-flag rule as strings. A non-null instance is
      // written through its own Write, framed as field 1.
      if (AqGameReq != null && __isset.aqGameReq)
      {
        oprot.WriteFieldBegin(new TField("aqGameReq", TType.Struct, 1));
        AqGameReq.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // A GameIndex set to 0 is sent, because only the flag is checked.
      if (__isset.gameIndex)
      {
        oprot.WriteFieldBegin(new TField("gameIndex", TType.Byte, 2));
        oprot.WriteByte(GameIndex);
        oprot.WriteFieldEnd();
      }
      if (TouchHeartGameReq != null && __isset.touchHeartGameReq)
      {
        oprot.WriteFieldBegin(new TField("touchHeartGameReq", TType.Struct, 3));
        TouchHeartGameReq.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSLoversGameMsg(");
      sb.Append("AqGameReq: ");
      // A null nested struct prints as "<null>", while a null string field in the other messages
      // prints as nothing.
      sb.Append(AqGameReq == null ? "<null>" : AqGameReq.ToString());
      sb.Append(",GameIndex: ");
      sb.Append(GameIndex);
      sb.Append(",TouchHeartGameReq: ");
      sb.Append(TouchHeartGameReq == null ? "<null>" : TouchHeartGameReq.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request whose single field is a list of BuyItemInfo elements.
  /// </summary>
  [Serializable]
  public class CSMakeWishMsg : TBase
  {
    private List<BuyItemInfo> _items;

    public List<BuyItemInfo> Items
    {
      get { return _items; }
      set { __isset.items = true; _items = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool items;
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
              // The list is built separately and assigned only after ReadListEnd. If reading fails
              // partway, Items keeps its previous list.
              List<BuyItemInfo> _c1 = new List<BuyItemInfo>();
              // The count in the list header drives the loop, and the header's element type is not
              // checked: every element is read as BuyItemInfo. A count of 0 gives an empty list,
              // and the items flag is still raised.
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BuyItemInfo _s4 = new BuyItemInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Items = _c1;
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
      oprot.WriteStructBegin(new TStruct("CSMakeWishMsg"));
      // An empty list is not null, so it is written as a list header with count 0. The receiver
      // then gets an empty Items with its flag raised. A null list is omitted entirely.
      if (Items != null && __isset.items)
      {
        oprot.WriteFieldBegin(new TField("items", TType.List, 1));
        // The header count is taken from Items.Count before the loop, and every element is written
        // through its own Write. Each element must be non-null, and the list must not change
        // during the foreach, or enumeration throws InvalidOperationException.
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (BuyItemInfo _e1 in Items)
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
      StringBuilder sb = new StringBuilder("CSMakeWishMsg(");
      sb.Append("Items: ");
      // Append(object) uses the list's own ToString, which for List<T> gives the type name, not
      // the elements. A null list adds nothing.
      sb.Append(Items);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request with two optional strings, each written independently of the other.
  /// </summary>
  [Serializable]
  public class CSModifyNoticeMsg : TBase
  {
    private string _headIcon;
    private string _noticeBoard;

    public string HeadIcon
    {
      get { return _headIcon; }
      set { __isset.headIcon = true; _headIcon = value; }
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
      public bool headIcon;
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
            if (field.Type == TType.String)
              HeadIcon = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSModifyNoticeMsg"));
      // Only a null HeadIcon is left out. An empty string is sent and arrives as "", not as an
      // unset field.
      if (HeadIcon != null && __isset.headIcon)
      {
        oprot.WriteFieldBegin(new TField("headIcon", TType.String, 1));
        oprot.WriteString(HeadIcon);
        oprot.WriteFieldEnd();
      }
      // NoticeBoard has its own check, so either string can be sent without the other.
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
      StringBuilder sb = new StringBuilder("CSModifyNoticeMsg(");
      sb.Append("HeadIcon: ");
      sb.Append(HeadIcon);
      sb.Append(",NoticeBoard: ");
      sb.Append(NoticeBoard);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Another request with no fields. Read discards every field up to the stop marker, and Write
  /// sends only the empty frame.
  /// </summary>
  [Serializable]
  public class CSMyApplyGuildListMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSMyApplyGuildListMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSMyApplyGuildListMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }
}
