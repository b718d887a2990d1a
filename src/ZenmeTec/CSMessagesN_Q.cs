/*
 * Client requests (CS...Msg, N to Q) of the game protocol.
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
  public class CSOverWishMsg : TBase
  {
    /// <summary>
    /// The backing fields are meant to change only through the properties. Writing _charId directly
    /// inside the class would change the value without raising its flag, and Write would then leave
    /// it out.
    /// </summary>
    private long _charId;
    private long _wishId;

    public long CharId
    {
      get { return _charId; }
      // The flag goes up even when the value assigned is 0, so CharId = 0 still puts field 1 on
      // the wire. Only never assigning the property keeps the field out.
      set { __isset.charId = true; _charId = value; }
    }

    public long WishId
    {
      get { return _wishId; }
      set { __isset.wishId = true; _wishId = value; }
    }

    /// <summary>
    /// __isset is a public mutable field, not a property. A caller can lower a flag by hand to hold
    /// a value back from Write while the property still returns it. Nothing in this class ever
    /// lowers a flag once raised.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool wishId;
    }

    /// <summary>
    /// Read fills the existing instance rather than a fresh one, so fields absent from the input
    /// keep whatever value and flag they had before. Example: after reading {1: 7, 2: 9} and then
    /// {1: 8} into the same object, CharId is 8 and WishId is still 9 with its flag raised.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header. The loop has no exit other than the Stop marker or an
        // exception thrown from the protocol.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          // An id 1 that arrives with any type other than I64 goes to Skip instead of being
          // converted, so CharId and its flag stay as they were. A repeated id 1 goes through the
          // setter again, and the last value wins.
          case 1:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              WishId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Unknown ids are read past as a whole through TProtocolUtil.Skip. A sender that adds
          // new fields therefore does not stop this reader.
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd is paired with every ReadFieldBegin that did not return Stop, skipped
        // fields included, so the begin and end calls on the protocol stay balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ascending id order, although Read accepts them in any order. The name
    /// strings given to TField play no part in this class's Read, which matches on id and wire type
    /// only.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSOverWishMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.wishId)
      {
        oprot.WriteFieldBegin(new TField("wishId", TType.I64, 2));
        oprot.WriteI64(WishId);
        oprot.WriteFieldEnd();
      }
      // WriteFieldStop must be the last thing before WriteStructEnd. It is the marker that ends
      // the reader's loop, Read in this same class included.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both values are printed whether or not their flags are raised, so an unassigned id shows as
    /// 0 and cannot be told apart from one set to 0. Only __isset shows the difference. Example:
    /// with only CharId = 5 assigned, the result is CSOverWishMsg(CharId: 5,WishId: 0).
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSOverWishMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",WishId: ");
      sb.Append(WishId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a single byte, sent with the Byte wire type as field 1. On the wire the message is
  /// either that one field or an empty struct, depending on whether Status was ever assigned.
  /// </summary>
  [Serializable]
  public class CSPrepareDanceStatusMsg : TBase
  {
    private byte _status;

    public byte Status
    {
      get { return _status; }
      set { __isset.status = true; _status = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool status;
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
          // Only a field tagged Byte fills Status. The same id sent as I16 or I32 is passed to
          // Skip and Status keeps its previous value, so both ends must agree on the one-byte
          // width.
          case 1:
            if (field.Type == TType.Byte)
              Status = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSPrepareDanceStatusMsg"));
      // With the flag down, the written struct is just begin, Stop and end. A reader turns that
      // into an instance with Status 0 and its flag down.
      if (__isset.status)
      {
        oprot.WriteFieldBegin(new TField("status", TType.Byte, 1));
        oprot.WriteByte(Status);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSPrepareDanceStatusMsg(");
      sb.Append("Status: ");
      // Status is appended through StringBuilder's byte overload, so it shows as a decimal number,
      // not as a character.
      sb.Append(Status);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Three string fields, ids 1 to 3. Unlike the numeric messages, Write tests each value for null
  /// as well as its flag. A string assigned null is therefore left off the wire even though its
  /// flag is up, while an empty string is still written.
  /// </summary>
  [Serializable]
  public class CSPurchaseTokenMsg : TBase
  {
    private string _identifier;
    private string _token;
    private string _transcationId;

    public string Identifier
    {
      get { return _identifier; }
      // Assigning null raises the flag like any other value. It is the null test in Write, not the
      // flag, that keeps such a value out.
      set { __isset.identifier = true; _identifier = value; }
    }

    public string Token
    {
      get { return _token; }
      set { __isset.token = true; _token = value; }
    }

    public string TranscationId
    {
      get { return _transcationId; }
      set { __isset.transcationId = true; _transcationId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool identifier;
      public bool token;
      public bool transcationId;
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
          // A string field read from the input raises its flag even when the text is empty, and it
          // is written back on a round trip. Empty and absent are told apart only by __isset.
          case 1:
            if (field.Type == TType.String)
              Identifier = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Token = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              TranscationId = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSPurchaseTokenMsg"));
      // The null test and the flag test must both pass for a field to be written. Example: with
      // Identifier = "a", Token = null and TranscationId never assigned, only field 1 is written.
      if (Identifier != null && __isset.identifier)
      {
        oprot.WriteFieldBegin(new TField("identifier", TType.String, 1));
        oprot.WriteString(Identifier);
        oprot.WriteFieldEnd();
      }
      if (Token != null && __isset.token)
      {
        oprot.WriteFieldBegin(new TField("token", TType.String, 2));
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (TranscationId != null && __isset.transcationId)
      {
        oprot.WriteFieldBegin(new TField("transcationId", TType.String, 3));
        oprot.WriteString(TranscationId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// StringBuilder.Append with a null string appends nothing, so a null value shows as an empty
    /// slot such as "Token: ," rather than as &lt;null&gt;.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSPurchaseTokenMsg(");
      sb.Append("Identifier: ");
      sb.Append(Identifier);
      sb.Append(",Token: ");
      sb.Append(Token);
      sb.Append(",TranscationId: ");
      sb.Append(TranscationId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields and no __isset struct, so every instance writes the same output: struct
  /// begin, Stop, struct end.
  /// </summary>
  [Serializable]
  public class CSPutFavoriteAvatarsMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        // A switch holding only default sends every incoming field to Skip, so any content a
        // sender includes is read past and dropped. Read fails only when the input itself cannot
        // be parsed, never because a field is unknown.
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

    /// <summary>
    /// No flag checks are needed here, since nothing is ever written between the struct begin and
    /// the Stop marker.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSPutFavoriteAvatarsMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The result is always the class name followed by empty parentheses.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSPutFavoriteAvatarsMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Sends a map from int keys to AvatarDiyArea structs as field 1. The whole map is one field: it
  /// is written or left out as a unit, and Read replaces the property with a newly built dictionary
  /// instead of merging into the one already held.
  /// </summary>
  [Serializable]
  public class CSPutOnVIPAvatarMsg : TBase
  {
    /// <summary>
    /// The setter keeps the caller's dictionary instance, not a copy. Changes the caller makes to
    /// it after assignment show up in the next Write.
    /// </summary>
    private Dictionary<int, AvatarDiyArea> _vipAvatars;

    public Dictionary<int, AvatarDiyArea> VipAvatars
    {
      get { return _vipAvatars; }
      set { __isset.vipAvatars = true; _vipAvatars = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool vipAvatars;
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
            if (field.Type == TType.Map)
            {
              // The map is built in a local variable and assigned only after ReadMapEnd. If
              // reading an entry throws, VipAvatars keeps its old value and flag.
              Dictionary<int, AvatarDiyArea> _c1 = new Dictionary<int, AvatarDiyArea>();
              TMap _h2 = iprot.ReadMapBegin();
              // The loop runs exactly the number of entries given in the map header. Each entry is
              // an I32 key read before its struct value, matching the order Write uses.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                int _k4;
                AvatarDiyArea _v5;
                _k4 = iprot.ReadI32();
                // A new AvatarDiyArea is created for every entry, and its own Read consumes the
                // nested struct up to that struct's Stop marker.
                AvatarDiyArea _s6 = new AvatarDiyArea();
                _s6.Read(iprot);
                _v5 = _s6;
                // The indexer overwrites on a repeated key, so duplicate keys on the wire keep the
                // last value and the dictionary ends up smaller than the header count. Example: a
                // header count of 3 with keys 4, 4, 7 yields two entries, with key 4 holding the
                // second value.
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              // Assigning through the property raises the flag, so even a map of zero entries
              // counts as set and is written back as an empty map with count 0.
              VipAvatars = _c1;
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
      oprot.WriteStructBegin(new TStruct("CSPutOnVIPAvatarMsg"));
      // A null dictionary is left out even with its flag raised. A non-null empty one is still
      // written, with a count of 0 and no entries.
      if (VipAvatars != null && __isset.vipAvatars)
      {
        oprot.WriteFieldBegin(new TField("vipAvatars", TType.Map, 1));
        // The header declares I32 keys, Struct values and the dictionary's count at this moment.
        // The dictionary must not change while the loop below runs; changing a Dictionary during
        // enumeration throws, and the entries written must match the header count.
        oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, VipAvatars.Count));
        // Entries are written in the dictionary's own enumeration order, not sorted by key. Each
        // value must be non-null, because its Write is called directly on it.
        foreach (int _e1 in VipAvatars.Keys)
        {
          oprot.WriteI32(_e1);
          VipAvatars[_e1].Write(oprot);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSPutOnVIPAvatarMsg(");
      sb.Append("VipAvatars: ");
      // A null dictionary appends nothing, leaving "VipAvatars: " followed directly by the closing
      // parenthesis.
      sb.Append(VipAvatars);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A request with no fields. Read drains everything up to Stop, and Write emits an empty struct,
  /// so any two instances look the same on the wire.
  /// </summary>
  [Serializable]
  public class CSQueryActivityNoticeMsg : TBase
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
      // The struct name is handed to the protocol here. Read takes no type name from the data, so
      // the receiving side must already know which class to read into.
      oprot.WriteStructBegin(new TStruct("CSQueryActivityNoticeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryActivityNoticeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A paging request made of a 16-bit count as field 1 and a 32-bit start index as field 2.
  /// Because of the narrower width, Count holds only -32768 through 32767, while StartIndex covers
  /// the full int range.
  /// </summary>
  [Serializable]
  public class CSQueryApplyListMsg : TBase
  {
    private short _count;
    private int _startIndex;

    public short Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public int StartIndex
    {
      get { return _startIndex; }
      set { __isset.startIndex = true; _startIndex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool startIndex;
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
          // Example: the input {1: I16 20, 2: I32 40} sets Count to 20 and StartIndex to 40, with
          // both flags up. The input {1: I32 20} fails the type test, leaving Count at 0 with its
          // flag down.
          case 1:
            if (field.Type == TType.I16)
              Count = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              StartIndex = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSQueryApplyListMsg"));
      // Each field is guarded by its flag alone, since value types cannot be null. Example: with
      // only StartIndex = 40 assigned, the struct carries field 2 and no field 1.
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I16, 1));
        oprot.WriteI16(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.startIndex)
      {
        oprot.WriteFieldBegin(new TField("startIndex", TType.I32, 2));
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Count and StartIndex print as plain numbers, so an unassigned Count reads "Count: 0".
      StringBuilder sb = new StringBuilder("CSQueryApplyListMsg(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields, like the other empty requests. Read still walks the input field by field and
  /// calls Skip on each one, so a large unknown field costs the time needed to read past it.
  /// </summary>
  [Serializable]
  public class CSQueryBind3rdInfoMsg : TBase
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
          // Every id lands here, including ids that other messages in this document use.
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
      oprot.WriteStructBegin(new TStruct("CSQueryBind3rdInfoMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryBind3rdInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Wraps one nested PrizeFieldInfo struct as field 1. The nested struct's own Read and Write do
  /// the work; this class only frames it with a field header and the Stop marker.
  /// </summary>
  [Serializable]
  public class CSQueryCommonPrizeMsg : TBase
  {
    /// <summary>
    /// Held by reference: the instance passed to the setter is the one later written, with no copy
    /// taken.
    /// </summary>
    private PrizeFieldInfo _prizeFieldInfo;

    public PrizeFieldInfo PrizeFieldInfo
    {
      get { return _prizeFieldInfo; }
      set { __isset.prizeFieldInfo = true; _prizeFieldInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool prizeFieldInfo;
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
              // A new PrizeFieldInfo is created and filled before it is assigned. A failure inside
              // its Read leaves the existing PrizeFieldInfo and its flag untouched.
              PrizeFieldInfo _s1 = new PrizeFieldInfo();
              _s1.Read(iprot);
              PrizeFieldInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("CSQueryCommonPrizeMsg"));
      // Either a null reference or a lowered flag leaves field 1 out. When the field is written,
      // the nested Write emits its own begin, Stop and end inside it.
      if (PrizeFieldInfo != null && __isset.prizeFieldInfo)
      {
        oprot.WriteFieldBegin(new TField("prizeFieldInfo", TType.Struct, 1));
        PrizeFieldInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryCommonPrizeMsg(");
      sb.Append("PrizeFieldInfo: ");
      // Unlike the string fields in this document, a null struct is shown explicitly as <null>. A
      // non-null one is shown through its own ToString.
      sb.Append(PrizeFieldInfo == null ? "<null>" : PrizeFieldInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries no data. Write produces the same output for every instance, and Read discards whatever
  /// fields arrive.
  /// </summary>
  [Serializable]
  public class CSQueryConversationListMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryConversationListMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryConversationListMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one 16-bit page index as field 1. With the flag down no page index is sent at all,
  /// which is different from sending 0.
  /// </summary>
  [Serializable]
  public class CSQueryFriendDanceRoomMsg : TBase
  {
    private short _pageIndex;

    public short PageIndex
    {
      get { return _pageIndex; }
      set { __isset.pageIndex = true; _pageIndex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool pageIndex;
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
            // Only I16 is accepted, so page indexes above 32767 cannot be carried. An I32 value a
            // peer sends for id 1 is skipped.
            if (field.Type == TType.I16)
              PageIndex = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("CSQueryFriendDanceRoomMsg"));
      // A page index of 0 is written when it was assigned, because the test is on the flag and not
      // on the value.
      if (__isset.pageIndex)
      {
        oprot.WriteFieldBegin(new TField("pageIndex", TType.I16, 1));
        oprot.WriteI16(PageIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryFriendDanceRoomMsg(");
      sb.Append("PageIndex: ");
      sb.Append(PageIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A byte field 1 and a bool field 2, each sent only if assigned. Because unassigned fields are
  /// left out, the receiver can tell OnlyCharId = false from OnlyCharId never set. ToString cannot
  /// make that distinction.
  /// </summary>
  [Serializable]
  public class CSQueryFriendListMsg : TBase
  {
    private byte _friendType;
    private bool _onlyCharId;

    public byte FriendType
    {
      get { return _friendType; }
      set { __isset.friendType = true; _friendType = value; }
    }

    public bool OnlyCharId
    {
      get { return _onlyCharId; }
      set { __isset.onlyCharId = true; _onlyCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool friendType;
      public bool onlyCharId;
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
            if (field.Type == TType.Byte)
              FriendType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // A field 2 of any type other than Bool, such as a Byte holding 0 or 1, is skipped
            // rather than converted.
            if (field.Type == TType.Bool)
              OnlyCharId = iprot.ReadBool();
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
      oprot.WriteStructBegin(new TStruct("CSQueryFriendListMsg"));
      if (__isset.friendType)
      {
        oprot.WriteFieldBegin(new TField("friendType", TType.Byte, 1));
        oprot.WriteByte(FriendType);
        oprot.WriteFieldEnd();
      }
      if (__isset.onlyCharId)
      {
        oprot.WriteFieldBegin(new TField("onlyCharId", TType.Bool, 2));
        oprot.WriteBool(OnlyCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // A bool appends as True or False, so an unassigned OnlyCharId shows False, the same as one
      // set to false.
      StringBuilder sb = new StringBuilder("CSQueryFriendListMsg(");
      sb.Append("FriendType: ");
      sb.Append(FriendType);
      sb.Append(",OnlyCharId: ");
      sb.Append(OnlyCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two enum fields, both carried on the wire as I32 through casts. SubType is id 1 and Type is id
  /// 2.
  /// </summary>
  [Serializable]
  public class CSQueryGMActivityInfoMsg : TBase
  {
    private GMActivitySubType _subType;
    private GMActivityType _type;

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

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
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
          case 1:
            // The cast from int accepts any number, including ones that no member of
            // GMActivitySubType names. Read stores the value as received, with no range check.
            if (field.Type == TType.I32)
              SubType = (GMActivitySubType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
      oprot.WriteStructBegin(new TStruct("CSQueryGMActivityInfoMsg"));
      if (__isset.subType)
      {
        oprot.WriteFieldBegin(new TField("subType", TType.I32, 1));
        // The cast back to int sends the stored number unchanged, so a value that arrived without
        // a matching member goes out as it came.
        oprot.WriteI32((int)SubType);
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
      StringBuilder sb = new StringBuilder("CSQueryGMActivityInfoMsg(");
      sb.Append("SubType: ");
      // Enum values append by member name, or as their number when no member matches.
      sb.Append(SubType);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read empties the incoming struct, and Write emits begin, Stop and end.
  /// </summary>
  [Serializable]
  public class CSQueryGMActivityMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryGMActivityMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryGMActivityMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A paging request with a sort choice: Count is id 1 as I16, QueryType is id 2 as I32 holding a
  /// GuildSortType, and StartIndex is id 3 as I32. Example: assigning all three with StartIndex 0
  /// writes three fields, and the 0 is sent because its flag is up.
  /// </summary>
  [Serializable]
  public class CSQueryGuildListMsg : TBase
  {
    private short _count;
    private GuildSortType _queryType;
    private int _startIndex;

    public short Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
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

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool queryType;
      public bool startIndex;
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
            // QueryType and StartIndex share the I32 wire type, so the type test cannot catch a
            // sender that mixes up their ids. Only the id decides which property receives the
            // value.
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
      oprot.WriteStructBegin(new TStruct("CSQueryGuildListMsg"));
      // Write checks the flags in id order 1, 2, 3, whatever order the properties were assigned
      // in.
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I16, 1));
        oprot.WriteI16(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.queryType)
      {
        oprot.WriteFieldBegin(new TField("queryType", TType.I32, 2));
        oprot.WriteI32((int)QueryType);
        oprot.WriteFieldEnd();
      }
      if (__isset.startIndex)
      {
        oprot.WriteFieldBegin(new TField("startIndex", TType.I32, 3));
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryGuildListMsg(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",QueryType: ");
      sb.Append(QueryType);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Any incoming field is skipped, and Write sends only the empty struct.
  /// </summary>
  [Serializable]
  public class CSQueryGuildMemListMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryGuildMemListMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryGuildMemListMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read and Write are the only members besides ToString, and neither touches any
  /// state.
  /// </summary>
  [Serializable]
  public class CSQueryHotMusicListMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryHotMusicListMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryHotMusicListMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One byte field, Relation, at id 1. Example: Relation = 2 writes a single Byte field with id 1
  /// and value 2.
  /// </summary>
  [Serializable]
  public class CSQueryInvitePlayerInfosMsg : TBase
  {
    private byte _relation;

    public byte Relation
    {
      get { return _relation; }
      set { __isset.relation = true; _relation = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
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
            if (field.Type == TType.Byte)
              Relation = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSQueryInvitePlayerInfosMsg"));
      // When Relation was never assigned, the output is the bare empty struct, and a reader then
      // sees Relation as 0 with its flag down.
      if (__isset.relation)
      {
        oprot.WriteFieldBegin(new TField("relation", TType.Byte, 1));
        oprot.WriteByte(Relation);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryInvitePlayerInfosMsg(");
      sb.Append("Relation: ");
      sb.Append(Relation);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Sends a list of 32-bit item ids as field 1. A null list and an unassigned list both leave the
  /// field out, while an empty list is sent with a count of 0. The receiver can therefore tell
  /// absent from empty, but not null from unassigned.
  /// </summary>
  [Serializable]
  public class CSQueryMallByIdsMsg : TBase
  {
    private List<int> _itemIds;

    public List<int> ItemIds
    {
      get { return _itemIds; }
      set { __isset.itemIds = true; _itemIds = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemIds;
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
              // The list is built aside and assigned only after ReadListEnd, so a read that fails
              // partway leaves ItemIds as it was.
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              // Exactly the header's count of elements is read, each with ReadI32. The header's
              // element type is not compared with I32 here.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Order and duplicates are kept as received; nothing is sorted or de-duplicated.
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              ItemIds = _c1;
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
      oprot.WriteStructBegin(new TStruct("CSQueryMallByIdsMsg"));
      // A non-null list is required as well as the flag. Assigning null after a real list raises
      // the flag yet removes the field from the output.
      if (ItemIds != null && __isset.itemIds)
      {
        oprot.WriteFieldBegin(new TField("itemIds", TType.List, 1));
        // The header takes the list's Count once, so the list must not change while the loop below
        // runs.
        oprot.WriteListBegin(new TList(TType.I32, ItemIds.Count));
        foreach (int _e1 in ItemIds)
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
      StringBuilder sb = new StringBuilder("CSQueryMallByIdsMsg(");
      sb.Append("ItemIds: ");
      sb.Append(ItemIds);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A mall query with seven scalar fields, ids 1 to 7 in name order. This puts Size at id 4 and
  /// StartIndex at id 6, between byte fields. Five fields are bytes; Size and StartIndex are I32.
  /// </summary>
  [Serializable]
  public class CSQueryMallMsg : TBase
  {
    private byte _firstCategory;
    private byte _secondCategory;
    private byte _sex;
    private int _size;
    private byte _sortType;
    private int _startIndex;
    private byte _thirdCategory;

    public byte FirstCategory
    {
      get { return _firstCategory; }
      set { __isset.firstCategory = true; _firstCategory = value; }
    }

    public byte SecondCategory
    {
      get { return _secondCategory; }
      set { __isset.secondCategory = true; _secondCategory = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public int Size
    {
      get { return _size; }
      set { __isset.size = true; _size = value; }
    }

    public byte SortType
    {
      get { return _sortType; }
      set { __isset.sortType = true; _sortType = value; }
    }

    public int StartIndex
    {
      get { return _startIndex; }
      set { __isset.startIndex = true; _startIndex = value; }
    }

    public byte ThirdCategory
    {
      get { return _thirdCategory; }
      set { __isset.thirdCategory = true; _thirdCategory = value; }
    }

    /// <summary>
    /// Seven independent flags, one per field, so any subset can be sent. Example: assigning only
    /// Sex = 1 and Size = 30 makes Write emit fields 3 and 4 and nothing else.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool firstCategory;
      public bool secondCategory;
      public bool sex;
      public bool size;
      public bool sortType;
      public bool startIndex;
      public bool thirdCategory;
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
          // Each case pairs one id with one expected type. A byte field sent as I32, or an I32
          // field sent as a byte, falls through to Skip, and the property keeps its old value.
          case 1:
            if (field.Type == TType.Byte)
              FirstCategory = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              SecondCategory = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              Size = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Byte)
              SortType = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              StartIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Byte)
              ThirdCategory = iprot.ReadByte();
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
    /// The flags are checked in id order 1 through 7, so a given set of assigned fields always
    /// produces fields in the same order, whatever order they were assigned in.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("CSQueryMallMsg"));
      if (__isset.firstCategory)
      {
        oprot.WriteFieldBegin(new TField("firstCategory", TType.Byte, 1));
        oprot.WriteByte(FirstCategory);
        oprot.WriteFieldEnd();
      }
      if (__isset.secondCategory)
      {
        oprot.WriteFieldBegin(new TField("secondCategory", TType.Byte, 2));
        oprot.WriteByte(SecondCategory);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 3));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      if (__isset.size)
      {
        oprot.WriteFieldBegin(new TField("size", TType.I32, 4));
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      if (__isset.sortType)
      {
        oprot.WriteFieldBegin(new TField("sortType", TType.Byte, 5));
        oprot.WriteByte(SortType);
        oprot.WriteFieldEnd();
      }
      if (__isset.startIndex)
      {
        oprot.WriteFieldBegin(new TField("startIndex", TType.I32, 6));
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.thirdCategory)
      {
        oprot.WriteFieldBegin(new TField("thirdCategory", TType.Byte, 7));
        oprot.WriteByte(ThirdCategory);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Every field appears, set or not. With nothing assigned, each of the seven prints 0.
      StringBuilder sb = new StringBuilder("CSQueryMallMsg(");
      sb.Append("FirstCategory: ");
      sb.Append(FirstCategory);
      sb.Append(",SecondCategory: ");
      sb.Append(SecondCategory);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",Size: ");
      sb.Append(Size);
      sb.Append(",SortType: ");
      sb.Append(SortType);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(",ThirdCategory: ");
      sb.Append(ThirdCategory);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. The written struct is the same for every instance.
  /// </summary>
  [Serializable]
  public class CSQueryMallVersionMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryMallVersionMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryMallVersionMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Any data a sender includes is skipped during Read.
  /// </summary>
  [Serializable]
  public class CSQueryMusicActivityMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryMusicActivityMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryMusicActivityMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read consumes the struct up to Stop without keeping anything.
  /// </summary>
  [Serializable]
  public class CSQueryMusicHighScoreMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryMusicHighScoreMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryMusicHighScoreMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A list of 16-bit ids as field 1. Each id is limited to the short range, and the written header
  /// declares I16 elements.
  /// </summary>
  [Serializable]
  public class CSQueryMusicLockInfoMsg : TBase
  {
    private List<short> _ids;

    public List<short> Ids
    {
      get { return _ids; }
      set { __isset.ids = true; _ids = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool ids;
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
              // The list is assembled before assignment, so Ids changes only once the whole list
              // and its end marker have been read.
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              Ids = _c1;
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
      oprot.WriteStructBegin(new TStruct("CSQueryMusicLockInfoMsg"));
      // A null list is left out even when flagged. An empty list is written with count 0 and no
      // elements.
      if (Ids != null && __isset.ids)
      {
        oprot.WriteFieldBegin(new TField("ids", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.I16, Ids.Count));
        foreach (short _e1 in Ids)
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
      StringBuilder sb = new StringBuilder("CSQueryMusicLockInfoMsg(");
      sb.Append("Ids: ");
      sb.Append(Ids);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read drains the input struct, and Write sends only begin, Stop and end.
  /// </summary>
  [Serializable]
  public class CSQueryMusicRecordMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryMusicRecordMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryMusicRecordMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Its only difference from CSQueryMyGuildInfoMsg is the struct name passed to
  /// WriteStructBegin; the field content of both is empty.
  /// </summary>
  [Serializable]
  public class CSQueryMyGuilInfoMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryMyGuilInfoMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryMyGuilInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. The receiver tells it apart from CSQueryMyGuilInfoMsg only by whatever context
  /// chose the class, since the struct body is identical.
  /// </summary>
  [Serializable]
  public class CSQueryMyGuildInfoMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryMyGuildInfoMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryMyGuildInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one 32-bit id as field 1.
  /// </summary>
  [Serializable]
  public class CSQueryNextCourseMsg : TBase
  {
    private int _curCourseId;

    public int CurCourseId
    {
      get { return _curCourseId; }
      set { __isset.curCourseId = true; _curCourseId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool curCourseId;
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
              CurCourseId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSQueryNextCourseMsg"));
      // The id is sent whenever its flag is up, including an id of 0.
      if (__isset.curCourseId)
      {
        oprot.WriteFieldBegin(new TField("curCourseId", TType.I32, 1));
        oprot.WriteI32(CurCourseId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryNextCourseMsg(");
      sb.Append("CurCourseId: ");
      sb.Append(CurCourseId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. The message carries nothing beyond its struct framing.
  /// </summary>
  [Serializable]
  public class CSQueryNotificationListMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryNotificationListMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryNotificationListMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Mixes a list of 64-bit ids at field 1 with a byte at field 2. The list is checked for null as
  /// well as its flag; the byte is checked by flag alone.
  /// </summary>
  [Serializable]
  public class CSQueryOnlineCharMsg : TBase
  {
    private List<long> _charIdList;
    private byte _tid;

    public List<long> CharIdList
    {
      get { return _charIdList; }
      set { __isset.charIdList = true; _charIdList = value; }
    }

    public byte Tid
    {
      get { return _tid; }
      set { __isset.tid = true; _tid = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charIdList;
      public bool tid;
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
              // The list is built from exactly the header's count of I64 reads and assigned after
              // ReadListEnd. A partial read therefore never replaces CharIdList.
              List<long> _c1 = new List<long>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI64());
              }
              iprot.ReadListEnd();
              CharIdList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              Tid = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSQueryOnlineCharMsg"));
      // A null list is left out even when its flag is up. An empty list is written with count 0.
      if (CharIdList != null && __isset.charIdList)
      {
        oprot.WriteFieldBegin(new TField("charIdList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.I64, CharIdList.Count));
        foreach (long _e1 in CharIdList)
        {
          oprot.WriteI64(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // Tid is written independently of the list, so a message may carry Tid with no list, the
      // list with no Tid, both, or neither.
      if (__isset.tid)
      {
        oprot.WriteFieldBegin(new TField("tid", TType.Byte, 2));
        oprot.WriteByte(Tid);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryOnlineCharMsg(");
      sb.Append("CharIdList: ");
      sb.Append(CharIdList);
      sb.Append(",Tid: ");
      sb.Append(Tid);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read skips every field it meets, and Write writes none.
  /// </summary>
  [Serializable]
  public class CSQueryPointOrderMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryPointOrderMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryPointOrderMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One byte field, Version, at id 1. As a C# byte it holds 0 through 255.
  /// </summary>
  [Serializable]
  public class CSQueryPurchaseInfoMsg : TBase
  {
    private byte _version;

    public byte Version
    {
      get { return _version; }
      set { __isset.version = true; _version = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool version;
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
            // A Version sent with any wider integer type is skipped, not narrowed.
            if (field.Type == TType.Byte)
              Version = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSQueryPurchaseInfoMsg"));
      if (__isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.Byte, 1));
        oprot.WriteByte(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryPurchaseInfoMsg(");
      sb.Append("Version: ");
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Mixed fields: EndRank is id 1 as I16, MuiscQueryParam is id 2 as a nested struct, RankType is
  /// id 3 as I16, and StartRank is id 4 as I32. Example: assigning StartRank 1, EndRank 50 and
  /// RankType, but no struct, writes ids 1, 3 and 4.
  /// </summary>
  [Serializable]
  public class CSQueryRankListMsg : TBase
  {
    private short _endRank;
    private RankMusicQueryParam _muiscQueryParam;
    private short _rankType;
    private int _startRank;

    public short EndRank
    {
      get { return _endRank; }
      set { __isset.endRank = true; _endRank = value; }
    }

    public RankMusicQueryParam MuiscQueryParam
    {
      get { return _muiscQueryParam; }
      set { __isset.muiscQueryParam = true; _muiscQueryParam = value; }
    }

    public short RankType
    {
      get { return _rankType; }
      set { __isset.rankType = true; _rankType = value; }
    }

    public int StartRank
    {
      get { return _startRank; }
      set { __isset.startRank = true; _startRank = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool endRank;
      public bool muiscQueryParam;
      public bool rankType;
      public bool startRank;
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
              EndRank = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Struct)
            {
              // A new RankMusicQueryParam is filled and assigned only after its Read returns, so a
              // failure inside it keeps the earlier value and flag.
              RankMusicQueryParam _s1 = new RankMusicQueryParam();
              _s1.Read(iprot);
              MuiscQueryParam = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I16)
              RankType = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              StartRank = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSQueryRankListMsg"));
      if (__isset.endRank)
      {
        oprot.WriteFieldBegin(new TField("endRank", TType.I16, 1));
        oprot.WriteI16(EndRank);
        oprot.WriteFieldEnd();
      }
      // The nested struct is left out both when unassigned and when null. The scalar fields around
      // it depend on their flags only.
      if (MuiscQueryParam != null && __isset.muiscQueryParam)
      {
        oprot.WriteFieldBegin(new TField("muiscQueryParam", TType.Struct, 2));
        MuiscQueryParam.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.rankType)
      {
        oprot.WriteFieldBegin(new TField("rankType", TType.I16, 3));
        oprot.WriteI16(RankType);
        oprot.WriteFieldEnd();
      }
      if (__isset.startRank)
      {
        oprot.WriteFieldBegin(new TField("startRank", TType.I32, 4));
        oprot.WriteI32(StartRank);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryRankListMsg(");
      sb.Append("EndRank: ");
      sb.Append(EndRank);
      sb.Append(",MuiscQueryParam: ");
      // A null nested struct prints as <null>, while the three numbers print as 0 when unassigned.
      sb.Append(MuiscQueryParam == null ? "<null>" : MuiscQueryParam.ToString());
      sb.Append(",RankType: ");
      sb.Append(RankType);
      sb.Append(",StartRank: ");
      sb.Append(StartRank);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read discards all incoming fields, and Write sends the empty struct.
  /// </summary>
  [Serializable]
  public class CSQueryRechargeAndSignInActivityInfoMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryRechargeAndSignInActivityInfoMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryRechargeAndSignInActivityInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Every instance writes the same output.
  /// </summary>
  [Serializable]
  public class CSQueryRechargeSuccOrderMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryRechargeSuccOrderMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryRechargeSuccOrderMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A 64-bit CurrentMailId at id 1 and a 32-bit PageSize at id 2. Each is sent only when assigned,
  /// so either one can be omitted.
  /// </summary>
  [Serializable]
  public class CSQueryReciveMailMsg : TBase
  {
    private long _currentMailId;
    private int _pageSize;

    public long CurrentMailId
    {
      get { return _currentMailId; }
      set { __isset.currentMailId = true; _currentMailId = value; }
    }

    public int PageSize
    {
      get { return _pageSize; }
      set { __isset.pageSize = true; _pageSize = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool currentMailId;
      public bool pageSize;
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
              CurrentMailId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              PageSize = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSQueryReciveMailMsg"));
      // CurrentMailId is sent whenever assigned, including 0, so a receiver can tell an explicit 0
      // from none given.
      if (__isset.currentMailId)
      {
        oprot.WriteFieldBegin(new TField("currentMailId", TType.I64, 1));
        oprot.WriteI64(CurrentMailId);
        oprot.WriteFieldEnd();
      }
      if (__isset.pageSize)
      {
        oprot.WriteFieldBegin(new TField("pageSize", TType.I32, 2));
        oprot.WriteI32(PageSize);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryReciveMailMsg(");
      sb.Append("CurrentMailId: ");
      sb.Append(CurrentMailId);
      sb.Append(",PageSize: ");
      sb.Append(PageSize);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one 64-bit InstanceId as field 1. An id sent as I32 is skipped, not widened.
  /// </summary>
  [Serializable]
  public class CSQuerySellItemPriceMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQuerySellItemPriceMsg"));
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
      StringBuilder sb = new StringBuilder("CSQuerySellItemPriceMsg(");
      sb.Append("InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read and Write carry only the struct framing.
  /// </summary>
  [Serializable]
  public class CSQueryVIPPriceMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryVIPPriceMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryVIPPriceMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Size is id 1 and StartIndex is id 2, both I32. Ids are numbered per class, so the same names
  /// sit at different ids in CSQueryMallMsg and CSQueryWishMsg.
  /// </summary>
  [Serializable]
  public class CSQueryVipAlmirahMsg : TBase
  {
    private int _size;
    private int _startIndex;

    public int Size
    {
      get { return _size; }
      set { __isset.size = true; _size = value; }
    }

    public int StartIndex
    {
      get { return _startIndex; }
      set { __isset.startIndex = true; _startIndex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool size;
      public bool startIndex;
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
              Size = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              StartIndex = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSQueryVipAlmirahMsg"));
      if (__isset.size)
      {
        oprot.WriteFieldBegin(new TField("size", TType.I32, 1));
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      if (__isset.startIndex)
      {
        oprot.WriteFieldBegin(new TField("startIndex", TType.I32, 2));
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryVipAlmirahMsg(");
      sb.Append("Size: ");
      sb.Append(Size);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read skips everything up to Stop.
  /// </summary>
  [Serializable]
  public class CSQueryVipAlmirahVersionMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("CSQueryVipAlmirahVersionMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryVipAlmirahVersionMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one 64-bit ConId as field 1, sent whenever it was assigned.
  /// </summary>
  [Serializable]
  public class CSQueryVoiceMailListMsg : TBase
  {
    private long _conId;

    public long ConId
    {
      get { return _conId; }
      set { __isset.conId = true; _conId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool conId;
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
              ConId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("CSQueryVoiceMailListMsg"));
      if (__isset.conId)
      {
        oprot.WriteFieldBegin(new TField("conId", TType.I64, 1));
        oprot.WriteI64(ConId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQueryVoiceMailListMsg(");
      sb.Append("ConId: ");
      sb.Append(ConId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Four fields: CharId is id 1 as I64; Size, StartIndex and Type are ids 2 to 4 as I32, with Type
  /// cast from WishType. Example: assigning CharId and Type only writes ids 1 and 4.
  /// </summary>
  [Serializable]
  public class CSQueryWishMsg : TBase
  {
    private long _charId;
    private int _size;
    private int _startIndex;
    private WishType _type;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int Size
    {
      get { return _size; }
      set { __isset.size = true; _size = value; }
    }

    public int StartIndex
    {
      get { return _startIndex; }
      set { __isset.startIndex = true; _startIndex = value; }
    }

    public WishType Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool size;
      public bool startIndex;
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
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Size = iprot.ReadI32();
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
            // The cast accepts any int value, whether or not WishType names it, and Write sends it
            // back unchanged.
            if (field.Type == TType.I32)
              Type = (WishType)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("CSQueryWishMsg"));
      // Each of the four blocks depends on its flag alone, since none of these fields can be null.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.size)
      {
        oprot.WriteFieldBegin(new TField("size", TType.I32, 2));
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      if (__isset.startIndex)
      {
        oprot.WriteFieldBegin(new TField("startIndex", TType.I32, 3));
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 4));
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Type prints by member name, or as a number when no member matches. Unassigned fields print
      // as 0 or as the enum's zero value.
      StringBuilder sb = new StringBuilder("CSQueryWishMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Size: ");
      sb.Append(Size);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Ten fields, ids 1 to 10 in name order: nine strings and one 16-bit ResourceVersion at id 9.
  /// The strings follow the null-plus-flag rule, while ResourceVersion follows the flag alone.
  /// </summary>
  [Serializable]
  public class CSQuickLoginMsg : TBase
  {
    private string _device;
    private string _deviceId;
    private string _deviceMode;
    private string _deviceType;
    private string _deviceVersion;
    private string _fVal;
    private string _gsId;
    private string _macId;
    /// <summary>
    /// The only value-type field in this class, which is why its Write block has no null test.
    /// </summary>
    private short _resourceVersion;
    private string _version;

    public string Device
    {
      get { return _device; }
      set { __isset.device = true; _device = value; }
    }

    public string DeviceId
    {
      get { return _deviceId; }
      set { __isset.deviceId = true; _deviceId = value; }
    }

    public string DeviceMode
    {
      get { return _deviceMode; }
      set { __isset.deviceMode = true; _deviceMode = value; }
    }

    public string DeviceType
    {
      get { return _deviceType; }
      set { __isset.deviceType = true; _deviceType = value; }
    }

    public string DeviceVersion
    {
      get { return _deviceVersion; }
      set { __isset.deviceVersion = true; _deviceVersion = value; }
    }

    public string FVal
    {
      get { return _fVal; }
      set { __isset.fVal = true; _fVal = value; }
    }

    public string GsId
    {
      get { return _gsId; }
      set { __isset.gsId = true; _gsId = value; }
    }

    public string MacId
    {
      get { return _macId; }
      set { __isset.macId = true; _macId = value; }
    }

    public short ResourceVersion
    {
      get { return _resourceVersion; }
      set { __isset.resourceVersion = true; _resourceVersion = value; }
    }

    public string Version
    {
      get { return _version; }
      set { __isset.version = true; _version = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool device;
      public bool deviceId;
      public bool deviceMode;
      public bool deviceType;
      public bool deviceVersion;
      public bool fVal;
      public bool gsId;
      public bool macId;
      public bool resourceVersion;
      public bool version;
    }

    /// <summary>
    /// Read's switch takes ids 1 to 10 in any order. A field arriving twice keeps its last value,
    /// and ids outside that range are skipped.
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
              Device = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              DeviceId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              DeviceMode = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              DeviceType = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              DeviceVersion = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              FVal = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.String)
              GsId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.String)
              MacId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            // Case 9 is the only case not expecting String. A string sent at id 9 is skipped, and
            // ResourceVersion keeps its old value.
            if (field.Type == TType.I16)
              ResourceVersion = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.String)
              Version = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("CSQuickLoginMsg"));
      // Example: with Device set to "x", DeviceId set to null, and nothing else assigned, only
      // field 1 is written. DeviceId's raised flag does not override the null test.
      if (Device != null && __isset.device)
      {
        oprot.WriteFieldBegin(new TField("device", TType.String, 1));
        oprot.WriteString(Device);
        oprot.WriteFieldEnd();
      }
      if (DeviceId != null && __isset.deviceId)
      {
        oprot.WriteFieldBegin(new TField("deviceId", TType.String, 2));
        oprot.WriteString(DeviceId);
        oprot.WriteFieldEnd();
      }
      if (DeviceMode != null && __isset.deviceMode)
      {
        oprot.WriteFieldBegin(new TField("deviceMode", TType.String, 3));
        oprot.WriteString(DeviceMode);
        oprot.WriteFieldEnd();
      }
      if (DeviceType != null && __isset.deviceType)
      {
        oprot.WriteFieldBegin(new TField("deviceType", TType.String, 4));
        oprot.WriteString(DeviceType);
        oprot.WriteFieldEnd();
      }
      if (DeviceVersion != null && __isset.deviceVersion)
      {
        oprot.WriteFieldBegin(new TField("deviceVersion", TType.String, 5));
        oprot.WriteString(DeviceVersion);
        oprot.WriteFieldEnd();
      }
      if (FVal != null && __isset.fVal)
      {
        oprot.WriteFieldBegin(new TField("fVal", TType.String, 6));
        oprot.WriteString(FVal);
        oprot.WriteFieldEnd();
      }
      if (GsId != null && __isset.gsId)
      {
        oprot.WriteFieldBegin(new TField("gsId", TType.String, 7));
        oprot.WriteString(GsId);
        oprot.WriteFieldEnd();
      }
      if (MacId != null && __isset.macId)
      {
        oprot.WriteFieldBegin(new TField("macId", TType.String, 8));
        oprot.WriteString(MacId);
        oprot.WriteFieldEnd();
      }
      // Tested by flag only, so ResourceVersion 0 is written whenever assigned.
      if (__isset.resourceVersion)
      {
        oprot.WriteFieldBegin(new TField("resourceVersion", TType.I16, 9));
        oprot.WriteI16(ResourceVersion);
        oprot.WriteFieldEnd();
      }
      if (Version != null && __isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.String, 10));
        oprot.WriteString(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Null strings append nothing, so unassigned or null string fields show as empty slots.
      // ResourceVersion shows 0 when unassigned.
      StringBuilder sb = new StringBuilder("CSQuickLoginMsg(");
      sb.Append("Device: ");
      sb.Append(Device);
      sb.Append(",DeviceId: ");
      sb.Append(DeviceId);
      sb.Append(",DeviceMode: ");
      sb.Append(DeviceMode);
      sb.Append(",DeviceType: ");
      sb.Append(DeviceType);
      sb.Append(",DeviceVersion: ");
      sb.Append(DeviceVersion);
      sb.Append(",FVal: ");
      sb.Append(FVal);
      sb.Append(",GsId: ");
      sb.Append(GsId);
      sb.Append(",MacId: ");
      sb.Append(MacId);
      sb.Append(",ResourceVersion: ");
      sb.Append(ResourceVersion);
      sb.Append(",Version: ");
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Four scalar fields: Mode, QuickStartConfig and SongLevel are bytes at ids 1, 2 and 4, and
  /// SongId is id 3 as I16. Any subset may be sent.
  /// </summary>
  [Serializable]
  public class CSQuickStartMsg : TBase
  {
    private byte _mode;
    private byte _quickStartConfig;
    private short _songId;
    private byte _songLevel;

    public byte Mode
    {
      get { return _mode; }
      set { __isset.mode = true; _mode = value; }
    }

    public byte QuickStartConfig
    {
      get { return _quickStartConfig; }
      set { __isset.quickStartConfig = true; _quickStartConfig = value; }
    }

    public short SongId
    {
      get { return _songId; }
      set { __isset.songId = true; _songId = value; }
    }

    public byte SongLevel
    {
      get { return _songLevel; }
      set { __isset.songLevel = true; _songLevel = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool mode;
      public bool quickStartConfig;
      public bool songId;
      public bool songLevel;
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
            if (field.Type == TType.Byte)
              Mode = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Cases 1, 2 and 4 expect Byte while case 3 expects I16. A sender that uses one width
            // for all four has the mismatched fields skipped.
            if (field.Type == TType.Byte)
              QuickStartConfig = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // SongId is limited to the short range, -32768 through 32767.
            if (field.Type == TType.I16)
              SongId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              SongLevel = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("CSQuickStartMsg"));
      // Each field is written when its flag is up, and a value of 0 counts.
      if (__isset.mode)
      {
        oprot.WriteFieldBegin(new TField("mode", TType.Byte, 1));
        oprot.WriteByte(Mode);
        oprot.WriteFieldEnd();
      }
      if (__isset.quickStartConfig)
      {
        oprot.WriteFieldBegin(new TField("quickStartConfig", TType.Byte, 2));
        oprot.WriteByte(QuickStartConfig);
        oprot.WriteFieldEnd();
      }
      if (__isset.songId)
      {
        oprot.WriteFieldBegin(new TField("songId", TType.I16, 3));
        oprot.WriteI16(SongId);
        oprot.WriteFieldEnd();
      }
      if (__isset.songLevel)
      {
        oprot.WriteFieldBegin(new TField("songLevel", TType.Byte, 4));
        oprot.WriteByte(SongLevel);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQuickStartMsg(");
      sb.Append("Mode: ");
      sb.Append(Mode);
      sb.Append(",QuickStartConfig: ");
      sb.Append(QuickStartConfig);
      sb.Append(",SongId: ");
      sb.Append(SongId);
      sb.Append(",SongLevel: ");
      sb.Append(SongLevel);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields. Read discards whatever fields arrive, and Write emits begin, Stop and end.
  /// </summary>
  [Serializable]
  public class CSQuitGuildMsg : TBase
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
      // As with the other empty requests, only this struct name separates the output from theirs;
      // the field content is the bare Stop marker.
      oprot.WriteStructBegin(new TStruct("CSQuitGuildMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("CSQuitGuildMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }
}
