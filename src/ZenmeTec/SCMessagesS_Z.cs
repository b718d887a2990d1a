/*
 * Server messages (SC...Msg, S to Z) of the game protocol.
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
  /// A message with no fields of its own: its arrival is its whole content. Read walks the struct
  /// to its Stop marker and discards every field it meets. Write emits only the struct frame and a
  /// Stop, so the wire form is an empty struct.
  /// </summary>
  [Serializable]
  public class SCSaveBusinessCardInfoOKMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // The loop has no count. It ends only when ReadFieldBegin returns a field whose type is
      // Stop, so the struct boundary is set by the data and not by this class.
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          default:
            // TProtocolUtil.Skip consumes the whole value of the given type, including nested
            // structs, lists and maps. The next ReadFieldBegin therefore starts at the following
            // field header, not in the middle of a value.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd is called after every field, skipped or not, so each ReadFieldBegin is
        // paired with an end call.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCSaveBusinessCardInfoOKMsg"));
      // The Stop marker is needed even with nothing to send. The peer's Read keeps looping over
      // field headers until it sees Stop, so without it the reader would go on into bytes that
      // belong to whatever comes next.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Produces the fixed text "SCSaveBusinessCardInfoOKMsg()", since there is no state to show.
      StringBuilder sb = new StringBuilder("SCSaveBusinessCardInfoOKMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Four optional fields with ids 1 to 4: a Bool, two Strings and an I64. Each value sits in a
  /// private backing field, and the public property stores the value and raises its flag in
  /// __isset. Read and Write move data between those properties and a TProtocol. The three methods
  /// share only that state and can be called in any order.
  /// </summary>
  [Serializable]
  public class SCSaveMoodMessageResultMsg : TBase
  {
    /// <summary>
    /// Backing fields start at their CLR defaults: false, null or 0. A getter cannot tell an unset
    /// field from one received with the default value, so callers who need that distinction must
    /// check the matching __isset flag.
    /// </summary>
    private bool _isSelf;
    private string _soundId;
    private string _textWords;
    private long _toCharId;

    public bool IsSelf
    {
      get { return _isSelf; }
      // The flag is raised on every assignment, including IsSelf = false. Assigning a default
      // value therefore still puts field 1 on the wire at the next Write.
      set { __isset.isSelf = true; _isSelf = value; }
    }

    public string SoundId
    {
      get { return _soundId; }
      set { __isset.soundId = true; _soundId = value; }
    }

    public string TextWords
    {
      get { return _textWords; }
      set { __isset.textWords = true; _textWords = value; }
    }

    public long ToCharId
    {
      get { return _toCharId; }
      set { __isset.toCharId = true; _toCharId = value; }
    }

    /// <summary>
    /// __isset is a public field of struct type, so msg.__isset.soundId = false changes the flag in
    /// place. Clearing a flag this way drops that field from the next Write, while the value stays
    /// readable through the property.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool isSelf;
      public bool soundId;
      public bool textWords;
      public bool toCharId;
    }

    /// <summary>
    /// Read does not clear anything first. Fields missing from the incoming struct keep the value
    /// and flag this instance already had. Reusing one instance for two messages can therefore
    /// carry a TextWords from the first message into the second, unless a fresh instance is used
    /// for each Read.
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
            // Both the id and the wire type must match. If field 1 arrives tagged I32 instead of
            // Bool, the value is skipped, and IsSelf and __isset.isSelf stay as they were before
            // this call.
            if (field.Type == TType.Bool)
              IsSelf = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // If the same id appears twice in one struct, the property is assigned twice and the
            // later value wins. Both assignments raise the same flag.
            if (field.Type == TType.String)
              SoundId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              TextWords = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I64)
              ToCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Any id outside 1 to 4, such as a field 5 from a sender with a wider layout, is skipped
          // here. Extra fields therefore do not stop the known ones from being decoded.
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in id order, 1 to 4. Example: with only IsSelf = true and ToCharId = 7 set,
    /// the output is field 1 as Bool true, then field 4 as I64 7, then Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCSaveMoodMessageResultMsg"));
      if (__isset.isSelf)
      {
        oprot.WriteFieldBegin(new TField("isSelf", TType.Bool, 1));
        oprot.WriteBool(IsSelf);
        oprot.WriteFieldEnd();
      }
      // A string is sent only if both checks pass. Setting SoundId = null raises the flag, but
      // field 2 is still left out, so the receiver gets no field 2 at all rather than an empty
      // string.
      if (SoundId != null && __isset.soundId)
      {
        oprot.WriteFieldBegin(new TField("soundId", TType.String, 2));
        oprot.WriteString(SoundId);
        oprot.WriteFieldEnd();
      }
      if (TextWords != null && __isset.textWords)
      {
        oprot.WriteFieldBegin(new TField("textWords", TType.String, 3));
        oprot.WriteString(TextWords);
        oprot.WriteFieldEnd();
      }
      // Value-type fields have no null check. Once __isset.toCharId is raised, the number is
      // written even when it is 0.
      if (__isset.toCharId)
      {
        oprot.WriteFieldBegin(new TField("toCharId", TType.I64, 4));
        oprot.WriteI64(ToCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// StringBuilder.Append with a null string appends nothing, so a missing SoundId shows as
    /// "SoundId: ,". Booleans print as True or False and the long as plain decimal. Unset fields
    /// print their defaults just like set ones, because the flags are not consulted.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSaveMoodMessageResultMsg(");
      sb.Append("IsSelf: ");
      sb.Append(IsSelf);
      sb.Append(",SoundId: ");
      sb.Append(SoundId);
      sb.Append(",TextWords: ");
      sb.Append(TextWords);
      sb.Append(",ToCharId: ");
      sb.Append(ToCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Three optional fields: a Bool at id 1, an I32 at id 2 and an I64 at id 3. Each has a backing
  /// field, a flagging setter and a matching branch in Read and Write.
  /// </summary>
  [Serializable]
  public class SCSavePoseResultMsg : TBase
  {
    private bool _isSelf;
    private int _poseId;
    private long _toCharId;

    public bool IsSelf
    {
      get { return _isSelf; }
      set { __isset.isSelf = true; _isSelf = value; }
    }

    /// <summary>
    /// PoseId is an int and travels only as I32. Neither Read nor Write checks its range, so
    /// negative values pass through unchanged.
    /// </summary>
    public int PoseId
    {
      get { return _poseId; }
      set { __isset.poseId = true; _poseId = value; }
    }

    public long ToCharId
    {
      get { return _toCharId; }
      set { __isset.toCharId = true; _toCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool isSelf;
      public bool poseId;
      public bool toCharId;
    }

    /// <summary>
    /// A field is stored only if both its id and its type match. A PoseId sent as I16 or I64 is
    /// skipped, and the property keeps whatever it held before.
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
            if (field.Type == TType.Bool)
              IsSelf = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Checking the tag before ReadI32 matters: calling ReadI32 on a value of another width
            // would misread the stream for every field after it. Skipping by the declared type
            // keeps the position correct.
            if (field.Type == TType.I32)
              PoseId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I64)
              ToCharId = iprot.ReadI64();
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
    /// Each value-type field is written only if its flag is up. With nothing set, the output is
    /// just the struct frame and Stop, and a reader of that sees every property at its default with
    /// its flag down.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCSavePoseResultMsg"));
      if (__isset.isSelf)
      {
        oprot.WriteFieldBegin(new TField("isSelf", TType.Bool, 1));
        oprot.WriteBool(IsSelf);
        oprot.WriteFieldEnd();
      }
      if (__isset.poseId)
      {
        oprot.WriteFieldBegin(new TField("poseId", TType.I32, 2));
        oprot.WriteI32(PoseId);
        oprot.WriteFieldEnd();
      }
      if (__isset.toCharId)
      {
        oprot.WriteFieldBegin(new TField("toCharId", TType.I64, 3));
        oprot.WriteI64(ToCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// With IsSelf = true, PoseId = 3 and ToCharId = 42, the text is "SCSavePoseResultMsg(IsSelf:
    /// True,PoseId: 3,ToCharId: 42)". Flags are ignored, so an unset field still shows its default.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSavePoseResultMsg(");
      sb.Append("IsSelf: ");
      sb.Append(IsSelf);
      sb.Append(",PoseId: ");
      sb.Append(PoseId);
      sb.Append(",ToCharId: ");
      sb.Append(ToCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// IsSelf and ToCharId have the same types as in the mood and pose results above, but they sit at
  /// ids 1 and 3 here. Id 2 is a String called Result rather than a number.
  /// </summary>
  [Serializable]
  public class SCSaveRelationshipResultMsg : TBase
  {
    private bool _isSelf;
    private string _result;
    private long _toCharId;

    public bool IsSelf
    {
      get { return _isSelf; }
      set { __isset.isSelf = true; _isSelf = value; }
    }

    /// <summary>
    /// Result is a reference type and may be null. A null Result is left out of Write even when its
    /// flag is raised.
    /// </summary>
    public string Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public long ToCharId
    {
      get { return _toCharId; }
      set { __isset.toCharId = true; _toCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool isSelf;
      public bool result;
      public bool toCharId;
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
            if (field.Type == TType.Bool)
              IsSelf = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // ReadString is called only when the header says String. A Result sent as I32 is
            // skipped, and the property keeps its previous text.
            if (field.Type == TType.String)
              Result = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I64)
              ToCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("SCSaveRelationshipResultMsg"));
      if (__isset.isSelf)
      {
        oprot.WriteFieldBegin(new TField("isSelf", TType.Bool, 1));
        oprot.WriteBool(IsSelf);
        oprot.WriteFieldEnd();
      }
      // Field order in the output is 1, 2, 3. When field 2 is left out because Result is null,
      // fields 1 and 3 are still written, with no placeholder between them.
      if (Result != null && __isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.String, 2));
        oprot.WriteString(Result);
        oprot.WriteFieldEnd();
      }
      if (__isset.toCharId)
      {
        oprot.WriteFieldBegin(new TField("toCharId", TType.I64, 3));
        oprot.WriteI64(ToCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Result is appended as text, so a null shows as nothing between "Result: " and ",ToCharId".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSaveRelationshipResultMsg(");
      sb.Append("IsSelf: ");
      sb.Append(IsSelf);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(",ToCharId: ");
      sb.Append(ToCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a list of InvitePlayerInfo structs at id 1 and an I32 at id 2. Each list element reads
  /// and writes itself through its own Read and Write, so this class only frames the list with its
  /// header and end calls.
  /// </summary>
  [Serializable]
  public class SCSearchInvitePlayerInfosMsg : TBase
  {
    /// <summary>
    /// The setter stores the list reference it is given, not a copy. Changes made to that list
    /// after assignment are what the next Write sends.
    /// </summary>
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
            // A List field is decoded in full: ReadListBegin gives the element count, that many
            // InvitePlayerInfo instances are created and read one after another, and the list is
            // stored only after ReadListEnd.
            if (field.Type == TType.List)
            {
              // A new list is built for each decode instead of adding to PlayerInfos. A second
              // Read therefore replaces the earlier list rather than appending to it.
              List<InvitePlayerInfo> _c1 = new List<InvitePlayerInfo>();
              TList _h2 = iprot.ReadListBegin();
              // The count comes from the list header. A count of 0 yields an empty list that is
              // still assigned and raises the flag. That differs from a missing field, which
              // leaves PlayerInfos as it was, possibly null. A negative count also ends the loop
              // at once.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                InvitePlayerInfo _s4 = new InvitePlayerInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              // The list is assigned only after the whole list has been read. If an element's Read
              // throws, PlayerInfos and its flag keep their previous state.
              PlayerInfos = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Relation is a plain int with no enum behind it in this class. It is accepted only
            // when tagged I32.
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
      oprot.WriteStructBegin(new TStruct("SCSearchInvitePlayerInfosMsg"));
      // A non-null list and a raised flag are both required. The header carries TType.Struct and
      // the current Count. Every element must be non-null, because _e1.Write on a null entry
      // throws NullReferenceException after the header has already gone out.
      if (PlayerInfos != null && __isset.playerInfos)
      {
        oprot.WriteFieldBegin(new TField("playerInfos", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, PlayerInfos.Count));
        // The list must not change while this loop runs: modifying a List<T> during foreach throws
        // InvalidOperationException, which would leave a partly written field behind.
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

    /// <summary>
    /// List&lt;T&gt; does not override ToString, so PlayerInfos shows as its type name, not its
    /// elements. A null list appends nothing.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSearchInvitePlayerInfosMsg(");
      sb.Append("PlayerInfos: ");
      sb.Append(PlayerInfos);
      sb.Append(",Relation: ");
      sb.Append(Relation);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields are defined for this message. Read discards whatever the struct holds, and Write
  /// sends an empty struct closed by Stop.
  /// </summary>
  [Serializable]
  public class SCSelfBind3rdInfoMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Every header is read here, but with no case labels, each field except the final Stop
        // goes straight to the default branch.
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
      oprot.WriteStructBegin(new TStruct("SCSelfBind3rdInfoMsg"));
      // The Stop written here is the only content of the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSelfBind3rdInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Three numeric fields: Count and CurrencyType as I32 at ids 1 and 2, and InstanceId as I64 at
  /// id 3. No field depends on another, and none is validated.
  /// </summary>
  [Serializable]
  public class SCSellItemPriceMsg : TBase
  {
    /// <summary>
    /// All three values default to 0 and mean something only together with their flags. No range
    /// checks are made, so a negative Count is read and written unchanged.
    /// </summary>
    private int _count;
    private int _currencyType;
    private long _instanceId;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

    public int CurrencyType
    {
      get { return _currencyType; }
      set { __isset.currencyType = true; _currencyType = value; }
    }

    public long InstanceId
    {
      get { return _instanceId; }
      set { __isset.instanceId = true; _instanceId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool count;
      public bool currencyType;
      public bool instanceId;
    }

    /// <summary>
    /// A struct that holds only some of the ids leaves the others untouched. Example: reading {3:
    /// I64 900} into a fresh instance sets InstanceId = 900 with its flag, while Count and
    /// CurrencyType stay 0 and unflagged.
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
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              CurrencyType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // InstanceId must arrive as I64. An I32 value is skipped, not widened, and the
            // property stays unchanged.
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

    /// <summary>
    /// Writes ids 1, 2 and 3 in that order, each only when flagged. The tags used, I32 for the two
    /// ints and I64 for InstanceId, are the ones Read requires.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCSellItemPriceMsg"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.currencyType)
      {
        oprot.WriteFieldBegin(new TField("currencyType", TType.I32, 2));
        oprot.WriteI32(CurrencyType);
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId)
      {
        oprot.WriteFieldBegin(new TField("instanceId", TType.I64, 3));
        oprot.WriteI64(InstanceId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three numbers regardless of flags, for example "SCSellItemPriceMsg(Count:
    /// 2,CurrencyType: 1,InstanceId: 900)".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSellItemPriceMsg(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",CurrencyType: ");
      sb.Append(CurrencyType);
      sb.Append(",InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Another message with no fields. Decoding it only moves the protocol past the struct, and
  /// encoding it produces an empty struct.
  /// </summary>
  [Serializable]
  public class SCSendFeedBackResultMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop is the only exit from this loop. Any other field, including a nested struct, is
        // consumed by the skip below.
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
      oprot.WriteStructBegin(new TStruct("SCSendFeedBackResultMsg"));
      // Nothing but Stop goes between begin and end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSendFeedBackResultMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32 field, Result, at id 1. The number is passed through as is; this class gives no
  /// meaning to particular values.
  /// </summary>
  [Serializable]
  public class SCSendVoiceMailResultMsg : TBase
  {
    private int _result;

    public int Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool result;
    }

    /// <summary>
    /// Anything other than an I32 at id 1 is skipped. A Result sent with another type leaves both
    /// Result and __isset.result untouched.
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
              Result = iprot.ReadI32();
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
    /// If Result was never set, the struct goes out with no field 1. A reader then sees Result = 0
    /// with its flag down, and can tell that from a sent 0 only through __isset.result.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCSendVoiceMailResultMsg"));
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.I32, 1));
        oprot.WriteI32(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Produces "SCSendVoiceMailResultMsg(Result: n)", where n is the current value, or 0 if unset.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSendVoiceMailResultMsg(");
      sb.Append("Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Seven numeric fields of mixed widths: I32 at ids 1, 2, 3 and 6, I16 at id 4, and I64 at ids 5
  /// and 7. Each width is fixed both in the property type and in the wire tag, and Read accepts a
  /// field only at exactly that width.
  /// </summary>
  [Serializable]
  public class SCServerInfoMsg : TBase
  {
    private int _activitySwitch;
    private int _femaleNum;
    private int _maleNum;
    /// <summary>
    /// MarketSwitch is a short and travels as I16. The same id sent as I32 is skipped, not
    /// narrowed.
    /// </summary>
    private short _marketSwitch;
    /// <summary>
    /// RankSwitch and SystemSwitch are longs sent as I64. This class treats them as plain numbers
    /// and does not look at individual bits.
    /// </summary>
    private long _rankSwitch;
    /// <summary>
    /// ServerTime is a 32-bit int. It is copied as is, with no conversion to any date or clock
    /// type.
    /// </summary>
    private int _serverTime;
    private long _systemSwitch;

    public int ActivitySwitch
    {
      get { return _activitySwitch; }
      set { __isset.activitySwitch = true; _activitySwitch = value; }
    }

    public int FemaleNum
    {
      get { return _femaleNum; }
      set { __isset.femaleNum = true; _femaleNum = value; }
    }

    public int MaleNum
    {
      get { return _maleNum; }
      set { __isset.maleNum = true; _maleNum = value; }
    }

    public short MarketSwitch
    {
      get { return _marketSwitch; }
      set { __isset.marketSwitch = true; _marketSwitch = value; }
    }

    public long RankSwitch
    {
      get { return _rankSwitch; }
      set { __isset.rankSwitch = true; _rankSwitch = value; }
    }

    public int ServerTime
    {
      get { return _serverTime; }
      set { __isset.serverTime = true; _serverTime = value; }
    }

    public long SystemSwitch
    {
      get { return _systemSwitch; }
      set { __isset.systemSwitch = true; _systemSwitch = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activitySwitch;
      public bool femaleNum;
      public bool maleNum;
      public bool marketSwitch;
      public bool rankSwitch;
      public bool serverTime;
      public bool systemSwitch;
    }

    /// <summary>
    /// A sender may transmit any subset of the seven ids, in any order. Read stores each one it
    /// recognises and leaves the rest as they were.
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
              ActivitySwitch = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              FemaleNum = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              MaleNum = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            // Field 4 is the only I16 here. Comparing against TType.I16 is what stops ReadI16 from
            // being used on a wider value.
            if (field.Type == TType.I16)
              MarketSwitch = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            // Ids 5 and 7 both require TType.I64. An I32 in either position is skipped and the
            // long keeps its earlier value.
            if (field.Type == TType.I64)
              RankSwitch = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              ServerTime = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I64)
              SystemSwitch = iprot.ReadI64();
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
    /// Output follows id order, not the order in which properties were set. Example: with only
    /// MaleNum = 10 and ServerTime = 5000 set, the struct carries field 3 as I32 10, then field 6
    /// as I32 5000, then Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCServerInfoMsg"));
      if (__isset.activitySwitch)
      {
        oprot.WriteFieldBegin(new TField("activitySwitch", TType.I32, 1));
        oprot.WriteI32(ActivitySwitch);
        oprot.WriteFieldEnd();
      }
      if (__isset.femaleNum)
      {
        oprot.WriteFieldBegin(new TField("femaleNum", TType.I32, 2));
        oprot.WriteI32(FemaleNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.maleNum)
      {
        oprot.WriteFieldBegin(new TField("maleNum", TType.I32, 3));
        oprot.WriteI32(MaleNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.marketSwitch)
      {
        // The field header is tagged I16 to match the WriteI16 call. Tag and value must agree;
        // otherwise a reader that checks the tag would skip or misread the value.
        oprot.WriteFieldBegin(new TField("marketSwitch", TType.I16, 4));
        oprot.WriteI16(MarketSwitch);
        oprot.WriteFieldEnd();
      }
      if (__isset.rankSwitch)
      {
        oprot.WriteFieldBegin(new TField("rankSwitch", TType.I64, 5));
        oprot.WriteI64(RankSwitch);
        oprot.WriteFieldEnd();
      }
      if (__isset.serverTime)
      {
        oprot.WriteFieldBegin(new TField("serverTime", TType.I32, 6));
        oprot.WriteI32(ServerTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.systemSwitch)
      {
        oprot.WriteFieldBegin(new TField("systemSwitch", TType.I64, 7));
        oprot.WriteI64(SystemSwitch);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All seven values are printed, the two longs and the short in plain decimal. The flags are
    /// not shown, so the text cannot tell an unset 0 from a sent 0.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCServerInfoMsg(");
      sb.Append("ActivitySwitch: ");
      sb.Append(ActivitySwitch);
      sb.Append(",FemaleNum: ");
      sb.Append(FemaleNum);
      sb.Append(",MaleNum: ");
      sb.Append(MaleNum);
      sb.Append(",MarketSwitch: ");
      sb.Append(MarketSwitch);
      sb.Append(",RankSwitch: ");
      sb.Append(RankSwitch);
      sb.Append(",ServerTime: ");
      sb.Append(ServerTime);
      sb.Append(",SystemSwitch: ");
      sb.Append(SystemSwitch);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields: Read and Write carry no data. An instance is the same before and after a round
  /// trip.
  /// </summary>
  [Serializable]
  public class SCServerMessageMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop drains the struct up to Stop, so a sender that adds fields to this message does
        // not break the reader.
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
      oprot.WriteStructBegin(new TStruct("SCServerMessageMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCServerMessageMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields: Read and Write carry no data, and ToString has nothing to print between the
  /// parentheses.
  /// </summary>
  [Serializable]
  public class SCServerPingMsg : TBase
  {
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Any field before Stop is skipped, since no id is recognised.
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
      // Writes only the struct frame and Stop.
      oprot.WriteStructBegin(new TStruct("SCServerPingMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCServerPingMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32, LimitPoint, at id 1. While unset it reads as 0 and is left out of Write.
  /// </summary>
  [Serializable]
  public class SCServerPointLimitMsg : TBase
  {
    private int _limitPoint;

    public int LimitPoint
    {
      get { return _limitPoint; }
      set { __isset.limitPoint = true; _limitPoint = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool limitPoint;
    }

    /// <summary>
    /// If field 1 appears twice in one struct, the second value is the one kept.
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
              LimitPoint = iprot.ReadI32();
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
    /// Writes field 1 only when __isset.limitPoint is true. Otherwise the struct is empty but still
    /// closed with Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCServerPointLimitMsg"));
      if (__isset.limitPoint)
      {
        oprot.WriteFieldBegin(new TField("limitPoint", TType.I32, 1));
        oprot.WriteI32(LimitPoint);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows LimitPoint as a decimal int, whether set or not.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCServerPointLimitMsg(");
      sb.Append("LimitPoint: ");
      sb.Append(LimitPoint);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields are defined. Any data a sender puts in the struct is read and thrown away by the
  /// default branch.
  /// </summary>
  [Serializable]
  public class SCSetCookieMsg : TBase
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
      // An empty struct frame followed by Stop.
      oprot.WriteStructBegin(new TStruct("SCSetCookieMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSetCookieMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A single map field at id 1, mapping byte keys to I32 values. Read builds a new Dictionary
  /// entry by entry. Write sends the map header and then each key followed by its value.
  /// </summary>
  [Serializable]
  public class SCSetVipDecalResultMsg : TBase
  {
    /// <summary>
    /// Holds the dictionary reference the setter received. Later changes to that dictionary are
    /// what Write sends.
    /// </summary>
    private Dictionary<byte, int> _decalIds;

    public Dictionary<byte, int> DecalIds
    {
      get { return _decalIds; }
      set { __isset.decalIds = true; _decalIds = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool decalIds;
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
            // Only the outer Map tag is checked. The key and value types in the map header are not
            // compared, so the sender must encode keys as Byte and values as I32 for this id.
            if (field.Type == TType.Map)
            {
              Dictionary<byte, int> _c1 = new Dictionary<byte, int>();
              TMap _h2 = iprot.ReadMapBegin();
              // The header count drives the loop. Each pass reads one key and then one value, the
              // same order Write uses.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                byte _k4;
                int _v5;
                _k4 = iprot.ReadByte();
                _v5 = iprot.ReadI32();
                // The indexer overwrites a repeated key instead of throwing. Example: reading
                // entries (1, 10) and then (1, 20) gives a dictionary with the single entry 1 → 20
                // and Count 1.
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              // The dictionary is assigned only after ReadMapEnd, so a failure partway through the
              // map leaves DecalIds as it was.
              DecalIds = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCSetVipDecalResultMsg"));
      if (DecalIds != null && __isset.decalIds)
      {
        oprot.WriteFieldBegin(new TField("decalIds", TType.Map, 1));
        // The header count is DecalIds.Count, and the loop writes exactly that many key/value
        // pairs. The two agree as long as the dictionary does not change during Write.
        oprot.WriteMapBegin(new TMap(TType.Byte, TType.I32, DecalIds.Count));
        // Dictionary enumeration order is not specified, so entries may go out in a different
        // order than they were added. A reader that rebuilds a dictionary is unaffected.
        foreach (byte _e1 in DecalIds.Keys)
        {
          oprot.WriteByte(_e1);
          // Each value is looked up again by its key inside the loop.
          oprot.WriteI32(DecalIds[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Dictionary&lt;TKey,TValue&gt; has no ToString override, so DecalIds shows as its type name,
    /// not its entries.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSetVipDecalResultMsg(");
      sb.Append("DecalIds: ");
      sb.Append(DecalIds);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two fields: CourseId as I32 at id 1 and Result as Bool at id 2.
  /// </summary>
  [Serializable]
  public class SCShelveCourseTaskResultMsg : TBase
  {
    private int _courseId;
    private bool _result;

    public int CourseId
    {
      get { return _courseId; }
      set { __isset.courseId = true; _courseId = value; }
    }

    /// <summary>
    /// Result is a bool. While unset it reads as false, the same as a received false, so
    /// __isset.result is the only way to tell them apart.
    /// </summary>
    public bool Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool courseId;
      public bool result;
    }

    /// <summary>
    /// The two ids are independent. A struct that carries only field 2 sets Result and leaves
    /// CourseId unchanged.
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
              CourseId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
    /// A Bool field is written whenever its flag is set, including when it is false.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCShelveCourseTaskResultMsg"));
      if (__isset.courseId)
      {
        oprot.WriteFieldBegin(new TField("courseId", TType.I32, 1));
        oprot.WriteI32(CourseId);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Bool, 2));
        oprot.WriteBool(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The bool prints as True or False, for example "SCShelveCourseTaskResultMsg(CourseId:
    /// 4,Result: False)".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCShelveCourseTaskResultMsg(");
      sb.Append("CourseId: ");
      sb.Append(CourseId);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Wraps a single nested BusinessCardInfo struct at id 1. The nested fields are decoded and
  /// encoded by BusinessCardInfo's own Read and Write; this class writes only the field header
  /// around them.
  /// </summary>
  [Serializable]
  public class SCShowBusinessCardInfoResultMsg : TBase
  {
    /// <summary>
    /// Null until set or read. Write leaves field 1 out while it is null, even if the flag is
    /// raised.
    /// </summary>
    private BusinessCardInfo _cardInfo;

    public BusinessCardInfo CardInfo
    {
      get { return _cardInfo; }
      set { __isset.cardInfo = true; _cardInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool cardInfo;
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
            // A fresh BusinessCardInfo is created and filled for each occurrence of field 1. The
            // object CardInfo held before is replaced, not modified.
            if (field.Type == TType.Struct)
            {
              BusinessCardInfo _s1 = new BusinessCardInfo();
              // The nested Read consumes the inner struct up to its own Stop, which leaves this
              // loop at the next outer field header.
              _s1.Read(iprot);
              CardInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCShowBusinessCardInfoResultMsg"));
      if (CardInfo != null && __isset.cardInfo)
      {
        oprot.WriteFieldBegin(new TField("cardInfo", TType.Struct, 1));
        // The nested Write emits its own struct begin, fields, Stop and end between this field's
        // begin and end calls.
        CardInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCShowBusinessCardInfoResultMsg(");
      sb.Append("CardInfo: ");
      // Unlike list fields, the nested struct is null-checked and printed with its own ToString,
      // so its contents appear in the text. A null prints "<null>".
      sb.Append(CardInfo == null ? "<null>" : CardInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Five fields: Content and Title as strings at ids 1 and 5, a SimpleMallItem list at id 2,
  /// MailId as I64 at id 3, and a MoneyPrize list at id 4.
  /// </summary>
  [Serializable]
  public class SCShowMailInfoMsg : TBase
  {
    private string _content;
    /// <summary>
    /// Items and MoneyPrizeList are separate lists. Nothing in this code links their lengths or
    /// their order.
    /// </summary>
    private List<SimpleMallItem> _items;
    private long _mailId;
    private List<MoneyPrize> _moneyPrizeList;
    private string _title;

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public List<SimpleMallItem> Items
    {
      get { return _items; }
      set { __isset.items = true; _items = value; }
    }

    public long MailId
    {
      get { return _mailId; }
      set { __isset.mailId = true; _mailId = value; }
    }

    public List<MoneyPrize> MoneyPrizeList
    {
      get { return _moneyPrizeList; }
      set { __isset.moneyPrizeList = true; _moneyPrizeList = value; }
    }

    public string Title
    {
      get { return _title; }
      set { __isset.title = true; _title = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool items;
      public bool mailId;
      public bool moneyPrizeList;
      public bool title;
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
            // The Items list is rebuilt from scratch: the header count, one SimpleMallItem Read
            // per element, then assignment after ReadListEnd.
            if (field.Type == TType.List)
            {
              List<SimpleMallItem> _c1 = new List<SimpleMallItem>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                SimpleMallItem _s4 = new SimpleMallItem();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Items = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // MailId is accepted only as I64. An I32 mail id would be skipped, leaving the earlier
            // value in place.
            if (field.Type == TType.I64)
              MailId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.List)
            {
              // The locals _c1, _h2, _i3 and _s4 reuse the names from the id 2 branch. This
              // compiles because each if block declares them inside its own braces.
              List<MoneyPrize> _c1 = new List<MoneyPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                MoneyPrize _s4 = new MoneyPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              MoneyPrizeList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              Title = iprot.ReadString();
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
    /// Output order is content, items, mailId, moneyPrizeList, title. Strings and lists need
    /// non-null values as well as their flags; only MailId depends on the flag alone.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCShowMailInfoMsg"));
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      // The header count is Items.Count at the moment of writing. Each SimpleMallItem then writes
      // itself, so no element may be null.
      if (Items != null && __isset.items)
      {
        oprot.WriteFieldBegin(new TField("items", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (SimpleMallItem _e1 in Items)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.mailId)
      {
        oprot.WriteFieldBegin(new TField("mailId", TType.I64, 3));
        oprot.WriteI64(MailId);
        oprot.WriteFieldEnd();
      }
      if (MoneyPrizeList != null && __isset.moneyPrizeList)
      {
        oprot.WriteFieldBegin(new TField("moneyPrizeList", TType.List, 4));
        // MoneyPrizeList is framed the same way, with its own Struct-typed header and count.
        oprot.WriteListBegin(new TList(TType.Struct, MoneyPrizeList.Count));
        foreach (MoneyPrize _e1 in MoneyPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title)
      {
        oprot.WriteFieldBegin(new TField("title", TType.String, 5));
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Content and Title print their text, the two lists print only their type names, and MailId
    /// prints as a number.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCShowMailInfoMsg(");
      sb.Append("Content: ");
      sb.Append(Content);
      sb.Append(",Items: ");
      sb.Append(Items);
      sb.Append(",MailId: ");
      sb.Append(MailId);
      sb.Append(",MoneyPrizeList: ");
      sb.Append(MoneyPrizeList);
      sb.Append(",Title: ");
      sb.Append(Title);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two lists with different element types: CollectiveSignInAward at id 1 and ConmmonSignInAward
  /// at id 2.
  /// </summary>
  [Serializable]
  public class SCSignInAwardsMsg : TBase
  {
    private List<CollectiveSignInAward> _collectiveAwards;
    private List<ConmmonSignInAward> _commonAwards;

    public List<CollectiveSignInAward> CollectiveAwards
    {
      get { return _collectiveAwards; }
      set { __isset.collectiveAwards = true; _collectiveAwards = value; }
    }

    public List<ConmmonSignInAward> CommonAwards
    {
      get { return _commonAwards; }
      set { __isset.commonAwards = true; _commonAwards = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool collectiveAwards;
      public bool commonAwards;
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
          // Both ids carry lists, and the element class is chosen by the id alone. A list sent
          // under the other id would be decoded with the other class's Read.
          case 1:
            if (field.Type == TType.List)
            {
              List<CollectiveSignInAward> _c1 = new List<CollectiveSignInAward>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                CollectiveSignInAward _s4 = new CollectiveSignInAward();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CollectiveAwards = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Id 2 builds ConmmonSignInAward elements. Its list is stored separately and does not
          // touch CollectiveAwards.
          case 2:
            if (field.Type == TType.List)
            {
              List<ConmmonSignInAward> _c1 = new List<ConmmonSignInAward>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ConmmonSignInAward _s4 = new ConmmonSignInAward();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CommonAwards = _c1;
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

    /// <summary>
    /// Each list is written with a TType.Struct header and its current count, followed by each
    /// element's own Write.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCSignInAwardsMsg"));
      if (CollectiveAwards != null && __isset.collectiveAwards)
      {
        oprot.WriteFieldBegin(new TField("collectiveAwards", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, CollectiveAwards.Count));
        foreach (CollectiveSignInAward _e1 in CollectiveAwards)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // The second list is sent or left out on its own terms; a null CollectiveAwards does not
      // stop CommonAwards from going out.
      if (CommonAwards != null && __isset.commonAwards)
      {
        oprot.WriteFieldBegin(new TField("commonAwards", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, CommonAwards.Count));
        foreach (ConmmonSignInAward _e1 in CommonAwards)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both lists show only as type names, or as nothing when null.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSignInAwardsMsg(");
      sb.Append("CollectiveAwards: ");
      sb.Append(CollectiveAwards);
      sb.Append(",CommonAwards: ");
      sb.Append(CommonAwards);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two fields: DayIndex as a byte at id 1 and Successful as a Bool at id 2.
  /// </summary>
  [Serializable]
  public class SCSignInResultMsg : TBase
  {
    /// <summary>
    /// DayIndex is a byte, so it holds 0 to 255. Nothing here narrows that range further.
    /// </summary>
    private byte _dayIndex;
    private bool _successful;

    public byte DayIndex
    {
      get { return _dayIndex; }
      set { __isset.dayIndex = true; _dayIndex = value; }
    }

    public bool Successful
    {
      get { return _successful; }
      set { __isset.successful = true; _successful = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool dayIndex;
      public bool successful;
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
            // Id 1 is accepted only with a Byte tag. A wider integer is skipped, not truncated.
            if (field.Type == TType.Byte)
              DayIndex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Bool)
              Successful = iprot.ReadBool();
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
      oprot.WriteStructBegin(new TStruct("SCSignInResultMsg"));
      // DayIndex goes out as a single Byte whenever it is flagged, including 0.
      if (__isset.dayIndex)
      {
        oprot.WriteFieldBegin(new TField("dayIndex", TType.Byte, 1));
        oprot.WriteByte(DayIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.successful)
      {
        oprot.WriteFieldBegin(new TField("successful", TType.Bool, 2));
        oprot.WriteBool(Successful);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The byte prints in decimal, for example "SCSignInResultMsg(DayIndex: 3,Successful: True)".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSignInResultMsg(");
      sb.Append("DayIndex: ");
      sb.Append(DayIndex);
      sb.Append(",Successful: ");
      sb.Append(Successful);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two primitive lists and one I32: CollectiveState holds I32 elements at id 1, DailyState holds
  /// Byte elements at id 2, and FirstDayTimestamp is an I32 at id 3.
  /// </summary>
  [Serializable]
  public class SCSignInStateMsg : TBase
  {
    /// <summary>
    /// Lists of plain numbers need no element classes. Each entry is read or written directly, with
    /// ReadI32/WriteI32 or ReadByte/WriteByte.
    /// </summary>
    private List<int> _collectiveState;
    private List<byte> _dailyState;
    private int _firstDayTimestamp;

    public List<int> CollectiveState
    {
      get { return _collectiveState; }
      set { __isset.collectiveState = true; _collectiveState = value; }
    }

    public List<byte> DailyState
    {
      get { return _dailyState; }
      set { __isset.dailyState = true; _dailyState = value; }
    }

    public int FirstDayTimestamp
    {
      get { return _firstDayTimestamp; }
      set { __isset.firstDayTimestamp = true; _firstDayTimestamp = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool collectiveState;
      public bool dailyState;
      public bool firstDayTimestamp;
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
            // Only the outer List tag is checked; the element type in the list header is not. The
            // loop assumes I32 elements for id 1, so the sender must use that width.
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // Each element is read straight into the list, with no per-element struct framing.
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              CollectiveState = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Same pattern as id 1, but with Byte elements: ReadByte is called once for each
            // counted entry.
            if (field.Type == TType.List)
            {
              List<byte> _c1 = new List<byte>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadByte());
              }
              iprot.ReadListEnd();
              DailyState = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // FirstDayTimestamp is a 32-bit int. It is copied as is, with no date conversion.
            if (field.Type == TType.I32)
              FirstDayTimestamp = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCSignInStateMsg"));
      // The header declares I32 as the element type and CollectiveState.Count as the size. These
      // must match the WriteI32 calls that follow, one per element.
      if (CollectiveState != null && __isset.collectiveState)
      {
        oprot.WriteFieldBegin(new TField("collectiveState", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.I32, CollectiveState.Count));
        foreach (int _e1 in CollectiveState)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (DailyState != null && __isset.dailyState)
      {
        oprot.WriteFieldBegin(new TField("dailyState", TType.List, 2));
        // DailyState goes out with a Byte element tag. Example: the list {1, 0, 1} writes a header
        // of (Byte, 3) and then three single bytes.
        oprot.WriteListBegin(new TList(TType.Byte, DailyState.Count));
        foreach (byte _e1 in DailyState)
        {
          oprot.WriteByte(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.firstDayTimestamp)
      {
        oprot.WriteFieldBegin(new TField("firstDayTimestamp", TType.I32, 3));
        oprot.WriteI32(FirstDayTimestamp);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The lists print as type names only; FirstDayTimestamp prints as its raw int.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSignInStateMsg(");
      sb.Append("CollectiveState: ");
      sb.Append(CollectiveState);
      sb.Append(",DailyState: ");
      sb.Append(DailyState);
      sb.Append(",FirstDayTimestamp: ");
      sb.Append(FirstDayTimestamp);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two fields: CharId as I64 at id 1 and SeatId as I32 at id 2. SCStandUpMsg further down has
  /// exactly the same ids, types and code.
  /// </summary>
  [Serializable]
  public class SCSitDownMsg : TBase
  {
    private long _charId;
    private int _seatId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int SeatId
    {
      get { return _seatId; }
      set { __isset.seatId = true; _seatId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool seatId;
    }

    /// <summary>
    /// Reading {1: I64 5, 2: I32 3} sets CharId = 5 and SeatId = 3 and raises both flags. A struct
    /// that carries only id 2 leaves CharId untouched.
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
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              SeatId = iprot.ReadI32();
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
    /// CharId and SeatId are written independently, and either one may be missing.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCSitDownMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.seatId)
      {
        oprot.WriteFieldBegin(new TField("seatId", TType.I32, 2));
        oprot.WriteI32(SeatId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows both numbers, for example "SCSitDownMsg(CharId: 5,SeatId: 3)".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSitDownMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",SeatId: ");
      sb.Append(SeatId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A single list of SlotDrawResult structs at id 1, held in a property called Result.
  /// </summary>
  [Serializable]
  public class SCSlotDoDrawMsg : TBase
  {
    private List<SlotDrawResult> _result;

    public List<SlotDrawResult> Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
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
            // Each SlotDrawResult is created fresh and reads itself. Elements keep the order in
            // which they appear on the wire.
            if (field.Type == TType.List)
            {
              List<SlotDrawResult> _c1 = new List<SlotDrawResult>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                SlotDrawResult _s4 = new SlotDrawResult();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Result = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCSlotDoDrawMsg"));
      // The list is written only if it is non-null and flagged. An empty list still produces a
      // header with count 0 and no elements.
      if (Result != null && __isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Result.Count));
        foreach (SlotDrawResult _e1 in Result)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The list prints as its type name.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSlotDoDrawMsg(");
      sb.Append("Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two independent I32 fields: BindDiamondPoolSize at id 1 and DiamondPoolSize at id 2.
  /// </summary>
  [Serializable]
  public class SCSlotPrizePoolMsg : TBase
  {
    private int _bindDiamondPoolSize;
    private int _diamondPoolSize;

    public int BindDiamondPoolSize
    {
      get { return _bindDiamondPoolSize; }
      set { __isset.bindDiamondPoolSize = true; _bindDiamondPoolSize = value; }
    }

    public int DiamondPoolSize
    {
      get { return _diamondPoolSize; }
      set { __isset.diamondPoolSize = true; _diamondPoolSize = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bindDiamondPoolSize;
      public bool diamondPoolSize;
    }

    /// <summary>
    /// Both values are read as raw ints, with no check of one against the other.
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
              BindDiamondPoolSize = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              DiamondPoolSize = iprot.ReadI32();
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
    /// Fields go out in id order, each only when flagged.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCSlotPrizePoolMsg"));
      if (__isset.bindDiamondPoolSize)
      {
        oprot.WriteFieldBegin(new TField("bindDiamondPoolSize", TType.I32, 1));
        oprot.WriteI32(BindDiamondPoolSize);
        oprot.WriteFieldEnd();
      }
      if (__isset.diamondPoolSize)
      {
        oprot.WriteFieldBegin(new TField("diamondPoolSize", TType.I32, 2));
        oprot.WriteI32(DiamondPoolSize);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Prints both sizes as decimal ints.
      StringBuilder sb = new StringBuilder("SCSlotPrizePoolMsg(");
      sb.Append("BindDiamondPoolSize: ");
      sb.Append(BindDiamondPoolSize);
      sb.Append(",DiamondPoolSize: ");
      sb.Append(DiamondPoolSize);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// CharId as I64 at id 1 and a list of SpecialDay structs at id 2.
  /// </summary>
  [Serializable]
  public class SCSpecialDaysMsg : TBase
  {
    private long _charId;
    private List<SpecialDay> _days;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public List<SpecialDay> Days
    {
      get { return _days; }
      set { __isset.days = true; _days = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool days;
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
            // The SpecialDay list is built element by element and assigned after ReadListEnd. A
            // struct without id 2 leaves Days as it was.
            if (field.Type == TType.List)
            {
              List<SpecialDay> _c1 = new List<SpecialDay>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                SpecialDay _s4 = new SpecialDay();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Days = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCSpecialDaysMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      // Days needs a non-null list as well as its flag; CharId needs only its flag.
      if (Days != null && __isset.days)
      {
        oprot.WriteFieldBegin(new TField("days", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, Days.Count));
        foreach (SpecialDay _e1 in Days)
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
      StringBuilder sb = new StringBuilder("SCSpecialDaysMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Days: ");
      // Days prints as its type name.
      sb.Append(Days);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same layout as SCSitDownMsg: CharId as I64 at id 1 and SeatId as I32 at id 2.
  /// </summary>
  [Serializable]
  public class SCStandUpMsg : TBase
  {
    private long _charId;
    private int _seatId;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int SeatId
    {
      get { return _seatId; }
      set { __isset.seatId = true; _seatId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool seatId;
    }

    /// <summary>
    /// A type mismatch at one id is skipped, and the other field is still read normally.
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
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              SeatId = iprot.ReadI32();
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
    /// Field 1 first, then field 2, each gated by its own flag.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCStandUpMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.seatId)
      {
        oprot.WriteFieldBegin(new TField("seatId", TType.I32, 2));
        oprot.WriteI32(SeatId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCStandUpMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",SeatId: ");
      sb.Append(SeatId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields: decoding drains the struct, encoding writes only Stop.
  /// </summary>
  [Serializable]
  public class SCStartDanceMsg : TBase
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
      // An empty struct frame.
      oprot.WriteStructBegin(new TStruct("SCStartDanceMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCStartDanceMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Count and ItemId as I32 at ids 1 and 2, and Type as a LotteryType enum carried as I32 at id 3.
  /// </summary>
  [Serializable]
  public class SCStartFreeLotteryMsg : TBase
  {
    private int _count;
    private int _itemId;
    /// <summary>
    /// The enum is stored as LotteryType but travels as its int value; only the casts in Read and
    /// Write link the two.
    /// </summary>
    private LotteryType _type;

    public int Count
    {
      get { return _count; }
      set { __isset.count = true; _count = value; }
    }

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
      public bool count;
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
            if (field.Type == TType.I32)
              Count = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ItemId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // The int-to-enum cast is unchecked, so any number is accepted. A wire value that
            // matches no named LotteryType member is kept inside the enum as that number.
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
      oprot.WriteStructBegin(new TStruct("SCStartFreeLotteryMsg"));
      if (__isset.count)
      {
        oprot.WriteFieldBegin(new TField("count", TType.I32, 1));
        oprot.WriteI32(Count);
        oprot.WriteFieldEnd();
      }
      if (__isset.itemId)
      {
        oprot.WriteFieldBegin(new TField("itemId", TType.I32, 2));
        oprot.WriteI32(ItemId);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 3));
        // The enum is cast back to int for the wire, so the peer receives its underlying numeric
        // value, not its name.
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCStartFreeLotteryMsg(");
      sb.Append("Count: ");
      sb.Append(Count);
      sb.Append(",ItemId: ");
      sb.Append(ItemId);
      sb.Append(",Type: ");
      // Appending an enum prints the member name, or the plain number when the value has no named
      // member.
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Seven fields: bytes at ids 1, 2, 6 and 7, a PartnerInfo list at id 3, an I32 at id 4 and an
  /// I16 SongId at id 5. Three integer widths appear, and Read checks each one exactly.
  /// </summary>
  [Serializable]
  public class SCStartPrepareDanceMsg : TBase
  {
    /// <summary>
    /// LightId, Mode, SongLevel and StageId are bytes from 0 to 255, SongId is a short and
    /// RandParam an int. The wire tags in Read and Write match these widths one for one.
    /// </summary>
    private byte _lightId;
    private byte _mode;
    private List<PartnerInfo> _partners;
    private int _randParam;
    private short _songId;
    private byte _songLevel;
    private byte _stageId;

    public byte LightId
    {
      get { return _lightId; }
      set { __isset.lightId = true; _lightId = value; }
    }

    public byte Mode
    {
      get { return _mode; }
      set { __isset.mode = true; _mode = value; }
    }

    public List<PartnerInfo> Partners
    {
      get { return _partners; }
      set { __isset.partners = true; _partners = value; }
    }

    public int RandParam
    {
      get { return _randParam; }
      set { __isset.randParam = true; _randParam = value; }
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

    public byte StageId
    {
      get { return _stageId; }
      set { __isset.stageId = true; _stageId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool lightId;
      public bool mode;
      public bool partners;
      public bool randParam;
      public bool songId;
      public bool songLevel;
      public bool stageId;
    }

    /// <summary>
    /// Any subset of the seven ids may arrive. Stored ones raise their flags, and missing ones keep
    /// the instance's earlier state.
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
              LightId = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Byte)
              Mode = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // Partners is rebuilt into a new list on each decode, and each PartnerInfo reads its
            // own fields.
            if (field.Type == TType.List)
            {
              List<PartnerInfo> _c1 = new List<PartnerInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                PartnerInfo _s4 = new PartnerInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Partners = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            // RandParam is copied as a plain I32; this class does nothing with the value beyond
            // storing it.
            if (field.Type == TType.I32)
              RandParam = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            // SongId must be I16. An I32 song id in this position is skipped.
            if (field.Type == TType.I16)
              SongId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.Byte)
              SongLevel = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Byte)
              StageId = iprot.ReadByte();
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
    /// Output order by id is lightId, mode, partners, randParam, songId, songLevel, stageId. Only
    /// Partners has a null check.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCStartPrepareDanceMsg"));
      if (__isset.lightId)
      {
        oprot.WriteFieldBegin(new TField("lightId", TType.Byte, 1));
        oprot.WriteByte(LightId);
        oprot.WriteFieldEnd();
      }
      if (__isset.mode)
      {
        oprot.WriteFieldBegin(new TField("mode", TType.Byte, 2));
        oprot.WriteByte(Mode);
        oprot.WriteFieldEnd();
      }
      // The list header uses TType.Struct and Partners.Count, followed by each element's own
      // Write.
      if (Partners != null && __isset.partners)
      {
        oprot.WriteFieldBegin(new TField("partners", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.Struct, Partners.Count));
        foreach (PartnerInfo _e1 in Partners)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.randParam)
      {
        oprot.WriteFieldBegin(new TField("randParam", TType.I32, 4));
        oprot.WriteI32(RandParam);
        oprot.WriteFieldEnd();
      }
      if (__isset.songId)
      {
        oprot.WriteFieldBegin(new TField("songId", TType.I16, 5));
        oprot.WriteI16(SongId);
        oprot.WriteFieldEnd();
      }
      if (__isset.songLevel)
      {
        oprot.WriteFieldBegin(new TField("songLevel", TType.Byte, 6));
        oprot.WriteByte(SongLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.stageId)
      {
        oprot.WriteFieldBegin(new TField("stageId", TType.Byte, 7));
        oprot.WriteByte(StageId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The list shows as a type name; the other six values print as numbers.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCStartPrepareDanceMsg(");
      sb.Append("LightId: ");
      sb.Append(LightId);
      sb.Append(",Mode: ");
      sb.Append(Mode);
      sb.Append(",Partners: ");
      sb.Append(Partners);
      sb.Append(",RandParam: ");
      sb.Append(RandParam);
      sb.Append(",SongId: ");
      sb.Append(SongId);
      sb.Append(",SongLevel: ");
      sb.Append(SongLevel);
      sb.Append(",StageId: ");
      sb.Append(StageId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One byte, Stature, at id 1.
  /// </summary>
  [Serializable]
  public class SCStatureModifyMsg : TBase
  {
    private byte _stature;

    public byte Stature
    {
      get { return _stature; }
      set { __isset.stature = true; _stature = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool stature;
    }

    /// <summary>
    /// Id 1 is accepted only with a Byte tag; any other width is skipped.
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
              Stature = iprot.ReadByte();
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
    /// The byte is written whenever it is flagged, including 0.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCStatureModifyMsg"));
      if (__isset.stature)
      {
        oprot.WriteFieldBegin(new TField("stature", TType.Byte, 1));
        oprot.WriteByte(Stature);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCStatureModifyMsg(");
      sb.Append("Stature: ");
      sb.Append(Stature);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two struct lists: AvatarItemInfo elements at id 1 and AvatarInfo elements at id 2.
  /// </summary>
  [Serializable]
  public class SCSyncBodyAvatarMsg : TBase
  {
    private List<AvatarItemInfo> _bodyAvatars;
    private List<AvatarInfo> _vipAvatars;

    public List<AvatarItemInfo> BodyAvatars
    {
      get { return _bodyAvatars; }
      set { __isset.bodyAvatars = true; _bodyAvatars = value; }
    }

    public List<AvatarInfo> VipAvatars
    {
      get { return _vipAvatars; }
      set { __isset.vipAvatars = true; _vipAvatars = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bodyAvatars;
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
          // The element type depends on the id alone: id 1 always decodes AvatarItemInfo.
          case 1:
            if (field.Type == TType.List)
            {
              List<AvatarItemInfo> _c1 = new List<AvatarItemInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarItemInfo _s4 = new AvatarItemInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              BodyAvatars = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Id 2 decodes AvatarInfo elements the same way, into a separate list.
          case 2:
            if (field.Type == TType.List)
            {
              List<AvatarInfo> _c1 = new List<AvatarInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarInfo _s4 = new AvatarInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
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
      oprot.WriteStructBegin(new TStruct("SCSyncBodyAvatarMsg"));
      // Each list is written independently; a null BodyAvatars does not stop VipAvatars from being
      // sent.
      if (BodyAvatars != null && __isset.bodyAvatars)
      {
        oprot.WriteFieldBegin(new TField("bodyAvatars", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, BodyAvatars.Count));
        foreach (AvatarItemInfo _e1 in BodyAvatars)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (VipAvatars != null && __isset.vipAvatars)
      {
        oprot.WriteFieldBegin(new TField("vipAvatars", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, VipAvatars.Count));
        foreach (AvatarInfo _e1 in VipAvatars)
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
      StringBuilder sb = new StringBuilder("SCSyncBodyAvatarMsg(");
      sb.Append("BodyAvatars: ");
      sb.Append(BodyAvatars);
      sb.Append(",VipAvatars: ");
      sb.Append(VipAvatars);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two lists that both hold CourseTaskData, at ids 1 and 2. The element class is the same, and
  /// only the id tells them apart.
  /// </summary>
  [Serializable]
  public class SCSyncCourseTaskProcessMsg : TBase
  {
    private List<CourseTaskData> _courseTaskList;
    /// <summary>
    /// ShelveCourseIdList holds CourseTaskData structs, not bare numbers. Read and Write treat it
    /// exactly like CourseTaskList.
    /// </summary>
    private List<CourseTaskData> _shelveCourseIdList;

    public List<CourseTaskData> CourseTaskList
    {
      get { return _courseTaskList; }
      set { __isset.courseTaskList = true; _courseTaskList = value; }
    }

    public List<CourseTaskData> ShelveCourseIdList
    {
      get { return _shelveCourseIdList; }
      set { __isset.shelveCourseIdList = true; _shelveCourseIdList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool courseTaskList;
      public bool shelveCourseIdList;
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
          // Id 1 fills CourseTaskList. Id 2 below fills ShelveCourseIdList using the same element
          // Read.
          case 1:
            if (field.Type == TType.List)
            {
              List<CourseTaskData> _c1 = new List<CourseTaskData>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                CourseTaskData _s4 = new CourseTaskData();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CourseTaskList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<CourseTaskData> _c1 = new List<CourseTaskData>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                CourseTaskData _s4 = new CourseTaskData();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ShelveCourseIdList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCSyncCourseTaskProcessMsg"));
      // Both lists use TType.Struct headers, each with its own count.
      if (CourseTaskList != null && __isset.courseTaskList)
      {
        oprot.WriteFieldBegin(new TField("courseTaskList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, CourseTaskList.Count));
        foreach (CourseTaskData _e1 in CourseTaskList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (ShelveCourseIdList != null && __isset.shelveCourseIdList)
      {
        oprot.WriteFieldBegin(new TField("shelveCourseIdList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, ShelveCourseIdList.Count));
        foreach (CourseTaskData _e1 in ShelveCourseIdList)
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
      // Both lists print only as type names.
      StringBuilder sb = new StringBuilder("SCSyncCourseTaskProcessMsg(");
      sb.Append("CourseTaskList: ");
      sb.Append(CourseTaskList);
      sb.Append(",ShelveCourseIdList: ");
      sb.Append(ShelveCourseIdList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields are defined; the struct carries nothing but Stop.
  /// </summary>
  [Serializable]
  public class SCSyncDanceInfoMsg : TBase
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
      // Writes an empty struct.
      oprot.WriteStructBegin(new TStruct("SCSyncDanceInfoMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSyncDanceInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// MusicProcess as I64 at id 1 and State as a RoomState enum carried as I32 at id 2.
  /// </summary>
  [Serializable]
  public class SCSyncDanceProcessMsg : TBase
  {
    private long _musicProcess;
    private RoomState _state;

    public long MusicProcess
    {
      get { return _musicProcess; }
      set { __isset.musicProcess = true; _musicProcess = value; }
    }

    public RoomState State
    {
      get { return _state; }
      set { __isset.state = true; _state = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool musicProcess;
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
            // MusicProcess is accepted only as I64, and the long is stored as sent.
            if (field.Type == TType.I64)
              MusicProcess = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // The cast from int accepts any value. Numbers without a named RoomState member are
            // kept in the enum as plain numbers.
            if (field.Type == TType.I32)
              State = (RoomState)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCSyncDanceProcessMsg"));
      if (__isset.musicProcess)
      {
        oprot.WriteFieldBegin(new TField("musicProcess", TType.I64, 1));
        oprot.WriteI64(MusicProcess);
        oprot.WriteFieldEnd();
      }
      // State is written as its underlying int.
      if (__isset.state)
      {
        oprot.WriteFieldBegin(new TField("state", TType.I32, 2));
        oprot.WriteI32((int)State);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSyncDanceProcessMsg(");
      sb.Append("MusicProcess: ");
      sb.Append(MusicProcess);
      sb.Append(",State: ");
      // State prints as its member name, or as a number when it has no name.
      sb.Append(State);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One list of DanceSyncMarkInfo structs at id 1.
  /// </summary>
  [Serializable]
  public class SCSyncMarkInfoMsg : TBase
  {
    private List<DanceSyncMarkInfo> _marks;

    public List<DanceSyncMarkInfo> Marks
    {
      get { return _marks; }
      set { __isset.marks = true; _marks = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool marks;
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
            // The list is built from the header count. A count of 0 still assigns an empty list
            // and raises the flag.
            if (field.Type == TType.List)
            {
              List<DanceSyncMarkInfo> _c1 = new List<DanceSyncMarkInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                DanceSyncMarkInfo _s4 = new DanceSyncMarkInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Marks = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCSyncMarkInfoMsg"));
      // Written only if non-null and flagged; every element writes its own struct.
      if (Marks != null && __isset.marks)
      {
        oprot.WriteFieldBegin(new TField("marks", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Marks.Count));
        foreach (DanceSyncMarkInfo _e1 in Marks)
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
      StringBuilder sb = new StringBuilder("SCSyncMarkInfoMsg(");
      sb.Append("Marks: ");
      sb.Append(Marks);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One list of TeamInfo structs at id 1.
  /// </summary>
  [Serializable]
  public class SCSyncTeamInfoMsg : TBase
  {
    private List<TeamInfo> _teams;

    public List<TeamInfo> Teams
    {
      get { return _teams; }
      set { __isset.teams = true; _teams = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool teams;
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
            // The whole list is replaced on each Read that contains id 1.
            if (field.Type == TType.List)
            {
              List<TeamInfo> _c1 = new List<TeamInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                TeamInfo _s4 = new TeamInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Teams = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCSyncTeamInfoMsg"));
      // Teams must not contain null elements when it is written.
      if (Teams != null && __isset.teams)
      {
        oprot.WriteFieldBegin(new TField("teams", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Teams.Count));
        foreach (TeamInfo _e1 in Teams)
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
      StringBuilder sb = new StringBuilder("SCSyncTeamInfoMsg(");
      sb.Append("Teams: ");
      sb.Append(Teams);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One byte, PartenerIndex, at id 1.
  /// </summary>
  [Serializable]
  public class SCSyncTouchHeartProcessMsg : TBase
  {
    private byte _partenerIndex;

    public byte PartenerIndex
    {
      get { return _partenerIndex; }
      set { __isset.partenerIndex = true; _partenerIndex = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool partenerIndex;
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
            // Accepted only with a Byte tag.
            if (field.Type == TType.Byte)
              PartenerIndex = iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("SCSyncTouchHeartProcessMsg"));
      // Written whenever it is flagged, including 0.
      if (__isset.partenerIndex)
      {
        oprot.WriteFieldBegin(new TField("partenerIndex", TType.Byte, 1));
        oprot.WriteByte(PartenerIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSyncTouchHeartProcessMsg(");
      sb.Append("PartenerIndex: ");
      sb.Append(PartenerIndex);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Argv, a list of strings at id 1, and TipId, an I16 at id 2.
  /// </summary>
  [Serializable]
  public class SCSystemInfoMsg : TBase
  {
    private List<string> _argv;
    private short _tipId;

    public List<string> Argv
    {
      get { return _argv; }
      set { __isset.argv = true; _argv = value; }
    }

    public short TipId
    {
      get { return _tipId; }
      set { __isset.tipId = true; _tipId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool argv;
      public bool tipId;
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
            // String elements are read with ReadString, one per counted entry, with no struct
            // framing.
            if (field.Type == TType.List)
            {
              List<string> _c1 = new List<string>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadString());
              }
              iprot.ReadListEnd();
              Argv = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // TipId must be I16; a wider value is skipped.
            if (field.Type == TType.I16)
              TipId = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("SCSystemInfoMsg"));
      // The header declares TType.String elements and Argv.Count, and then each string is written
      // in list order.
      if (Argv != null && __isset.argv)
      {
        oprot.WriteFieldBegin(new TField("argv", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.String, Argv.Count));
        foreach (string _e1 in Argv)
        {
          oprot.WriteString(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.tipId)
      {
        oprot.WriteFieldBegin(new TField("tipId", TType.I16, 2));
        oprot.WriteI16(TipId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Argv prints as a type name, not as its strings; TipId prints as a number.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCSystemInfoMsg(");
      sb.Append("Argv: ");
      sb.Append(Argv);
      sb.Append(",TipId: ");
      sb.Append(TipId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32, FailedReason, at id 1.
  /// </summary>
  [Serializable]
  public class SCTakeGuildRewardMsg : TBase
  {
    private int _failedReason;

    public int FailedReason
    {
      get { return _failedReason; }
      set { __isset.failedReason = true; _failedReason = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool failedReason;
    }

    /// <summary>
    /// Only an I32 at id 1 is kept.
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
              FailedReason = iprot.ReadI32();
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
    /// Left out when unflagged. The reader then sees 0 with the flag down.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCTakeGuildRewardMsg"));
      if (__isset.failedReason)
      {
        oprot.WriteFieldBegin(new TField("failedReason", TType.I32, 1));
        oprot.WriteI32(FailedReason);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCTakeGuildRewardMsg(");
      sb.Append("FailedReason: ");
      sb.Append(FailedReason);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two I64 values at ids 1 and 2 and an I32 at id 3. Id 1 holds NextRewardEndTime and id 2 holds
  /// NextRewardStartTime.
  /// </summary>
  [Serializable]
  public class SCTakePowerRewardResultMsg : TBase
  {
    /// <summary>
    /// The two times are plain longs. Nothing here checks that the start comes before the end.
    /// </summary>
    private long _nextRewardEndTime;
    private long _nextRewardStartTime;
    private int _rewardValue;

    public long NextRewardEndTime
    {
      get { return _nextRewardEndTime; }
      set { __isset.nextRewardEndTime = true; _nextRewardEndTime = value; }
    }

    public long NextRewardStartTime
    {
      get { return _nextRewardStartTime; }
      set { __isset.nextRewardStartTime = true; _nextRewardStartTime = value; }
    }

    public int RewardValue
    {
      get { return _rewardValue; }
      set { __isset.rewardValue = true; _rewardValue = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool nextRewardEndTime;
      public bool nextRewardStartTime;
      public bool rewardValue;
    }

    /// <summary>
    /// Each id is matched to its own width: ids 1 and 2 need I64, id 3 needs I32.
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
              NextRewardEndTime = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              NextRewardStartTime = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              RewardValue = iprot.ReadI32();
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
    /// Written in id order, so the end time comes before the start time in the output.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCTakePowerRewardResultMsg"));
      if (__isset.nextRewardEndTime)
      {
        oprot.WriteFieldBegin(new TField("nextRewardEndTime", TType.I64, 1));
        oprot.WriteI64(NextRewardEndTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.nextRewardStartTime)
      {
        oprot.WriteFieldBegin(new TField("nextRewardStartTime", TType.I64, 2));
        oprot.WriteI64(NextRewardStartTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.rewardValue)
      {
        oprot.WriteFieldBegin(new TField("rewardValue", TType.I32, 3));
        oprot.WriteI32(RewardValue);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values as numbers.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCTakePowerRewardResultMsg(");
      sb.Append("NextRewardEndTime: ");
      sb.Append(NextRewardEndTime);
      sb.Append(",NextRewardStartTime: ");
      sb.Append(NextRewardStartTime);
      sb.Append(",RewardValue: ");
      sb.Append(RewardValue);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields are defined; Read discards whatever the struct contains.
  /// </summary>
  [Serializable]
  public class SCTakeRingMsg : TBase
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
      // Writes only the struct frame and Stop.
      oprot.WriteStructBegin(new TStruct("SCTakeRingMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCTakeRingMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two I32 values, ErrorCode at id 1 and Result at id 2, read and written independently.
  /// </summary>
  [Serializable]
  public class SCTempUserBindResMsg : TBase
  {
    private int _errorCode;
    private int _result;

    public int ErrorCode
    {
      get { return _errorCode; }
      set { __isset.errorCode = true; _errorCode = value; }
    }

    public int Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool errorCode;
      public bool result;
    }

    /// <summary>
    /// Neither value is interpreted. A struct that carries only id 2 leaves ErrorCode as it was.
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
              ErrorCode = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Result = iprot.ReadI32();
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
    /// Each int goes out when its flag is raised, including 0.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCTempUserBindResMsg"));
      if (__isset.errorCode)
      {
        oprot.WriteFieldBegin(new TField("errorCode", TType.I32, 1));
        oprot.WriteI32(ErrorCode);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.I32, 2));
        oprot.WriteI32(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCTempUserBindResMsg(");
      sb.Append("ErrorCode: ");
      sb.Append(ErrorCode);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields: the message consists of the struct frame alone.
  /// </summary>
  [Serializable]
  public class SCTouchingRecordsMsg : TBase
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
      // An empty struct closed by Stop.
      oprot.WriteStructBegin(new TStruct("SCTouchingRecordsMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCTouchingRecordsMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// ItemPrizes, a list of ItemPrize at id 1, and MoneyPrizes, a list of NumberPrize at id 2.
  /// </summary>
  [Serializable]
  public class SCTreaBoxResultMsg : TBase
  {
    private List<ItemPrize> _itemPrizes;
    /// <summary>
    /// MoneyPrizes holds NumberPrize elements, and both Read and Write use NumberPrize for it.
    /// </summary>
    private List<NumberPrize> _moneyPrizes;

    public List<ItemPrize> ItemPrizes
    {
      get { return _itemPrizes; }
      set { __isset.itemPrizes = true; _itemPrizes = value; }
    }

    public List<NumberPrize> MoneyPrizes
    {
      get { return _moneyPrizes; }
      set { __isset.moneyPrizes = true; _moneyPrizes = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemPrizes;
      public bool moneyPrizes;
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
          // Id 1 decodes ItemPrize elements into a fresh list.
          case 1:
            if (field.Type == TType.List)
            {
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Id 2 decodes NumberPrize elements in the same way.
          case 2:
            if (field.Type == TType.List)
            {
              List<NumberPrize> _c1 = new List<NumberPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                NumberPrize _s4 = new NumberPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              MoneyPrizes = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCTreaBoxResultMsg"));
      // The two lists are written independently, each needing a non-null reference and its flag.
      if (ItemPrizes != null && __isset.itemPrizes)
      {
        oprot.WriteFieldBegin(new TField("itemPrizes", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizes.Count));
        foreach (ItemPrize _e1 in ItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (MoneyPrizes != null && __isset.moneyPrizes)
      {
        oprot.WriteFieldBegin(new TField("moneyPrizes", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, MoneyPrizes.Count));
        foreach (NumberPrize _e1 in MoneyPrizes)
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
      StringBuilder sb = new StringBuilder("SCTreaBoxResultMsg(");
      sb.Append("ItemPrizes: ");
      sb.Append(ItemPrizes);
      sb.Append(",MoneyPrizes: ");
      sb.Append(MoneyPrizes);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A map at id 1, UnlockMusices, from I16 keys to Byte values.
  /// </summary>
  [Serializable]
  public class SCUnlockMusicMsg : TBase
  {
    private Dictionary<short, byte> _unlockMusices;

    public Dictionary<short, byte> UnlockMusices
    {
      get { return _unlockMusices; }
      set { __isset.unlockMusices = true; _unlockMusices = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool unlockMusices;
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
            // Only the outer Map tag is checked. Keys are read with ReadI16 and values with
            // ReadByte, whatever the header declares.
            if (field.Type == TType.Map)
            {
              Dictionary<short, byte> _c1 = new Dictionary<short, byte>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                short _k4;
                byte _v5;
                _k4 = iprot.ReadI16();
                _v5 = iprot.ReadByte();
                // A repeated key overwrites the earlier one. Example: entries (5, 1) and then (5,
                // 2) leave 5 → 2.
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              UnlockMusices = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCUnlockMusicMsg"));
      // The header is (I16, Byte, Count). Each key is written before its value, in dictionary
      // enumeration order.
      if (UnlockMusices != null && __isset.unlockMusices)
      {
        oprot.WriteFieldBegin(new TField("unlockMusices", TType.Map, 1));
        oprot.WriteMapBegin(new TMap(TType.I16, TType.Byte, UnlockMusices.Count));
        foreach (short _e1 in UnlockMusices.Keys)
        {
          oprot.WriteI16(_e1);
          oprot.WriteByte(UnlockMusices[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUnlockMusicMsg(");
      sb.Append("UnlockMusices: ");
      // The map prints as its type name.
      sb.Append(UnlockMusices);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Twenty-five optional fields, ids 1 to 25: ints, a long, a short, a string, a byte array, five
  /// number lists and a nested VipRight struct. With 25 independent flags, an instance can carry
  /// any combination, from a single value up to all of them.
  /// </summary>
  [Serializable]
  public class SCUpdateCharPropertyMsg : TBase
  {
    private int _activeVal;
    private string _bindEmail;
    /// <summary>
    /// The five number lists use three element widths: byteCounterList uses Byte;
    /// byteDayLoopCounterList, shortCounterList and shortDayLoopCounterList use I16; the two int
    /// lists use I32.
    /// </summary>
    private List<byte> _byteCounterList;
    private List<short> _byteDayLoopCounterList;
    private int _charm;
    private int _coupon;
    private int _cup;
    private int _exp;
    /// <summary>
    /// Flags holds raw bytes. It travels under the String wire type through ReadBinary and
    /// WriteBinary.
    /// </summary>
    private byte[] _flags;
    private int _freeIb;
    private int _friendType;
    private List<int> _intCounterList;
    private List<int> _intDayLoopCounterList;
    private int _largesse;
    private int _nonPointIb;
    private int _point;
    private long _popularity;
    private int _praise;
    private int _rechargeIb;
    private List<short> _shortCounterList;
    private List<short> _shortDayLoopCounterList;
    private int _skinColor;
    private short _tagId;
    private int _totalRecharge;
    private VipRight _vipRight;

    public int ActiveVal
    {
      get { return _activeVal; }
      set { __isset.activeVal = true; _activeVal = value; }
    }

    public string BindEmail
    {
      get { return _bindEmail; }
      set { __isset.bindEmail = true; _bindEmail = value; }
    }

    public List<byte> ByteCounterList
    {
      get { return _byteCounterList; }
      set { __isset.byteCounterList = true; _byteCounterList = value; }
    }

    public List<short> ByteDayLoopCounterList
    {
      get { return _byteDayLoopCounterList; }
      set { __isset.byteDayLoopCounterList = true; _byteDayLoopCounterList = value; }
    }

    public int Charm
    {
      get { return _charm; }
      set { __isset.charm = true; _charm = value; }
    }

    public int Coupon
    {
      get { return _coupon; }
      set { __isset.coupon = true; _coupon = value; }
    }

    public int Cup
    {
      get { return _cup; }
      set { __isset.cup = true; _cup = value; }
    }

    public int Exp
    {
      get { return _exp; }
      set { __isset.exp = true; _exp = value; }
    }

    /// <summary>
    /// The setter keeps the array reference it receives, so writing into that array afterwards
    /// changes what the next Write sends.
    /// </summary>
    public byte[] Flags
    {
      get { return _flags; }
      set { __isset.flags = true; _flags = value; }
    }

    public int FreeIb
    {
      get { return _freeIb; }
      set { __isset.freeIb = true; _freeIb = value; }
    }

    public int FriendType
    {
      get { return _friendType; }
      set { __isset.friendType = true; _friendType = value; }
    }

    public List<int> IntCounterList
    {
      get { return _intCounterList; }
      set { __isset.intCounterList = true; _intCounterList = value; }
    }

    public List<int> IntDayLoopCounterList
    {
      get { return _intDayLoopCounterList; }
      set { __isset.intDayLoopCounterList = true; _intDayLoopCounterList = value; }
    }

    public int Largesse
    {
      get { return _largesse; }
      set { __isset.largesse = true; _largesse = value; }
    }

    public int NonPointIb
    {
      get { return _nonPointIb; }
      set { __isset.nonPointIb = true; _nonPointIb = value; }
    }

    public int Point
    {
      get { return _point; }
      set { __isset.point = true; _point = value; }
    }

    public long Popularity
    {
      get { return _popularity; }
      set { __isset.popularity = true; _popularity = value; }
    }

    public int Praise
    {
      get { return _praise; }
      set { __isset.praise = true; _praise = value; }
    }

    public int RechargeIb
    {
      get { return _rechargeIb; }
      set { __isset.rechargeIb = true; _rechargeIb = value; }
    }

    public List<short> ShortCounterList
    {
      get { return _shortCounterList; }
      set { __isset.shortCounterList = true; _shortCounterList = value; }
    }

    public List<short> ShortDayLoopCounterList
    {
      get { return _shortDayLoopCounterList; }
      set { __isset.shortDayLoopCounterList = true; _shortDayLoopCounterList = value; }
    }

    public int SkinColor
    {
      get { return _skinColor; }
      set { __isset.skinColor = true; _skinColor = value; }
    }

    public short TagId
    {
      get { return _tagId; }
      set { __isset.tagId = true; _tagId = value; }
    }

    public int TotalRecharge
    {
      get { return _totalRecharge; }
      set { __isset.totalRecharge = true; _totalRecharge = value; }
    }

    public VipRight VipRight
    {
      get { return _vipRight; }
      set { __isset.vipRight = true; _vipRight = value; }
    }

    /// <summary>
    /// One flag per field, 25 in all. Each is raised only by its property setter, or by direct
    /// assignment to the public struct.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activeVal;
      public bool bindEmail;
      public bool byteCounterList;
      public bool byteDayLoopCounterList;
      public bool charm;
      public bool coupon;
      public bool cup;
      public bool exp;
      public bool flags;
      public bool freeIb;
      public bool friendType;
      public bool intCounterList;
      public bool intDayLoopCounterList;
      public bool largesse;
      public bool nonPointIb;
      public bool point;
      public bool popularity;
      public bool praise;
      public bool rechargeIb;
      public bool shortCounterList;
      public bool shortDayLoopCounterList;
      public bool skinColor;
      public bool tagId;
      public bool totalRecharge;
      public bool vipRight;
    }

    /// <summary>
    /// Reading a struct that carries only some ids updates just those properties and flags.
    /// Example: {8: I32 1200} sets Exp and nothing else, even if the instance still holds values
    /// from an earlier Read.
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
              ActiveVal = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              BindEmail = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // Only the outer List tag is compared, not the element tag in the header. The ReadByte
            // loop assumes Byte elements for id 3.
            if (field.Type == TType.List)
            {
              List<byte> _c1 = new List<byte>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadByte());
              }
              iprot.ReadListEnd();
              ByteCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            // Id 4 expects I16 elements and stores them as shorts, whatever element tag the header
            // carries.
            if (field.Type == TType.List)
            {
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              ByteDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              Charm = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              Coupon = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              Cup = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              Exp = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            // Binary data travels under the String wire type. Id 9 is therefore accepted when
            // tagged String and decoded with ReadBinary into a byte array rather than text.
            if (field.Type == TType.String)
              Flags = iprot.ReadBinary();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              FreeIb = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              FriendType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              IntCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              IntDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.I32)
              Largesse = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.I32)
              NonPointIb = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 16:
            if (field.Type == TType.I32)
              Point = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 17:
            if (field.Type == TType.I64)
              Popularity = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 18:
            if (field.Type == TType.I32)
              Praise = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 19:
            if (field.Type == TType.I32)
              RechargeIb = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 20:
            if (field.Type == TType.List)
            {
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              ShortCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 21:
            if (field.Type == TType.List)
            {
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              ShortDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 22:
            if (field.Type == TType.I32)
              SkinColor = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 23:
            if (field.Type == TType.I16)
              TagId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 24:
            if (field.Type == TType.I32)
              TotalRecharge = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 25:
            // A fresh VipRight is created and filled by its own Read, so the previous VipRight
            // object is not changed.
            if (field.Type == TType.Struct)
            {
              VipRight _s1 = new VipRight();
              _s1.Read(iprot);
              VipRight = _s1;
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

    /// <summary>
    /// Output runs from id 1 to 25. Example: with only Exp = 1200 and Popularity = 9 set, the
    /// struct carries field 8 as I32 1200, then field 17 as I64 9, then Stop.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCUpdateCharPropertyMsg"));
      if (__isset.activeVal)
      {
        oprot.WriteFieldBegin(new TField("activeVal", TType.I32, 1));
        oprot.WriteI32(ActiveVal);
        oprot.WriteFieldEnd();
      }
      if (BindEmail != null && __isset.bindEmail)
      {
        oprot.WriteFieldBegin(new TField("bindEmail", TType.String, 2));
        oprot.WriteString(BindEmail);
        oprot.WriteFieldEnd();
      }
      if (ByteCounterList != null && __isset.byteCounterList)
      {
        oprot.WriteFieldBegin(new TField("byteCounterList", TType.List, 3));
        // The Byte element tag must agree with the WriteByte calls in the loop, one per element.
        oprot.WriteListBegin(new TList(TType.Byte, ByteCounterList.Count));
        foreach (byte _e1 in ByteCounterList)
        {
          oprot.WriteByte(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (ByteDayLoopCounterList != null && __isset.byteDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("byteDayLoopCounterList", TType.List, 4));
        // Id 4 uses the I16 element tag together with WriteI16.
        oprot.WriteListBegin(new TList(TType.I16, ByteDayLoopCounterList.Count));
        foreach (short _e1 in ByteDayLoopCounterList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.charm)
      {
        oprot.WriteFieldBegin(new TField("charm", TType.I32, 5));
        oprot.WriteI32(Charm);
        oprot.WriteFieldEnd();
      }
      if (__isset.coupon)
      {
        oprot.WriteFieldBegin(new TField("coupon", TType.I32, 6));
        oprot.WriteI32(Coupon);
        oprot.WriteFieldEnd();
      }
      if (__isset.cup)
      {
        oprot.WriteFieldBegin(new TField("cup", TType.I32, 7));
        oprot.WriteI32(Cup);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp)
      {
        oprot.WriteFieldBegin(new TField("exp", TType.I32, 8));
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      // Flags needs a non-null array as well as its flag. An empty array is sent as a zero-length
      // value.
      if (Flags != null && __isset.flags)
      {
        oprot.WriteFieldBegin(new TField("flags", TType.String, 9));
        oprot.WriteBinary(Flags);
        oprot.WriteFieldEnd();
      }
      if (__isset.freeIb)
      {
        oprot.WriteFieldBegin(new TField("freeIb", TType.I32, 10));
        oprot.WriteI32(FreeIb);
        oprot.WriteFieldEnd();
      }
      if (__isset.friendType)
      {
        oprot.WriteFieldBegin(new TField("friendType", TType.I32, 11));
        oprot.WriteI32(FriendType);
        oprot.WriteFieldEnd();
      }
      if (IntCounterList != null && __isset.intCounterList)
      {
        oprot.WriteFieldBegin(new TField("intCounterList", TType.List, 12));
        oprot.WriteListBegin(new TList(TType.I32, IntCounterList.Count));
        foreach (int _e1 in IntCounterList)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (IntDayLoopCounterList != null && __isset.intDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("intDayLoopCounterList", TType.List, 13));
        oprot.WriteListBegin(new TList(TType.I32, IntDayLoopCounterList.Count));
        foreach (int _e1 in IntDayLoopCounterList)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.largesse)
      {
        oprot.WriteFieldBegin(new TField("largesse", TType.I32, 14));
        oprot.WriteI32(Largesse);
        oprot.WriteFieldEnd();
      }
      if (__isset.nonPointIb)
      {
        oprot.WriteFieldBegin(new TField("nonPointIb", TType.I32, 15));
        oprot.WriteI32(NonPointIb);
        oprot.WriteFieldEnd();
      }
      if (__isset.point)
      {
        oprot.WriteFieldBegin(new TField("point", TType.I32, 16));
        oprot.WriteI32(Point);
        oprot.WriteFieldEnd();
      }
      if (__isset.popularity)
      {
        oprot.WriteFieldBegin(new TField("popularity", TType.I64, 17));
        oprot.WriteI64(Popularity);
        oprot.WriteFieldEnd();
      }
      if (__isset.praise)
      {
        oprot.WriteFieldBegin(new TField("praise", TType.I32, 18));
        oprot.WriteI32(Praise);
        oprot.WriteFieldEnd();
      }
      if (__isset.rechargeIb)
      {
        oprot.WriteFieldBegin(new TField("rechargeIb", TType.I32, 19));
        oprot.WriteI32(RechargeIb);
        oprot.WriteFieldEnd();
      }
      if (ShortCounterList != null && __isset.shortCounterList)
      {
        oprot.WriteFieldBegin(new TField("shortCounterList", TType.List, 20));
        oprot.WriteListBegin(new TList(TType.I16, ShortCounterList.Count));
        foreach (short _e1 in ShortCounterList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (ShortDayLoopCounterList != null && __isset.shortDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("shortDayLoopCounterList", TType.List, 21));
        oprot.WriteListBegin(new TList(TType.I16, ShortDayLoopCounterList.Count));
        foreach (short _e1 in ShortDayLoopCounterList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.skinColor)
      {
        oprot.WriteFieldBegin(new TField("skinColor", TType.I32, 22));
        oprot.WriteI32(SkinColor);
        oprot.WriteFieldEnd();
      }
      if (__isset.tagId)
      {
        oprot.WriteFieldBegin(new TField("tagId", TType.I16, 23));
        oprot.WriteI16(TagId);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalRecharge)
      {
        oprot.WriteFieldBegin(new TField("totalRecharge", TType.I32, 24));
        oprot.WriteI32(TotalRecharge);
        oprot.WriteFieldEnd();
      }
      // VipRight writes its own struct between the field begin and end.
      if (VipRight != null && __isset.vipRight)
      {
        oprot.WriteFieldBegin(new TField("vipRight", TType.Struct, 25));
        VipRight.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The lists and Flags print as type names (Flags as System.Byte[]), not as contents, and null
    /// strings print nothing. VipRight is null-checked and shows its own ToString or
    /// "&lt;null&gt;".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUpdateCharPropertyMsg(");
      sb.Append("ActiveVal: ");
      sb.Append(ActiveVal);
      sb.Append(",BindEmail: ");
      sb.Append(BindEmail);
      sb.Append(",ByteCounterList: ");
      sb.Append(ByteCounterList);
      sb.Append(",ByteDayLoopCounterList: ");
      sb.Append(ByteDayLoopCounterList);
      sb.Append(",Charm: ");
      sb.Append(Charm);
      sb.Append(",Coupon: ");
      sb.Append(Coupon);
      sb.Append(",Cup: ");
      sb.Append(Cup);
      sb.Append(",Exp: ");
      sb.Append(Exp);
      sb.Append(",Flags: ");
      sb.Append(Flags);
      sb.Append(",FreeIb: ");
      sb.Append(FreeIb);
      sb.Append(",FriendType: ");
      sb.Append(FriendType);
      sb.Append(",IntCounterList: ");
      sb.Append(IntCounterList);
      sb.Append(",IntDayLoopCounterList: ");
      sb.Append(IntDayLoopCounterList);
      sb.Append(",Largesse: ");
      sb.Append(Largesse);
      sb.Append(",NonPointIb: ");
      sb.Append(NonPointIb);
      sb.Append(",Point: ");
      sb.Append(Point);
      sb.Append(",Popularity: ");
      sb.Append(Popularity);
      sb.Append(",Praise: ");
      sb.Append(Praise);
      sb.Append(",RechargeIb: ");
      sb.Append(RechargeIb);
      sb.Append(",ShortCounterList: ");
      sb.Append(ShortCounterList);
      sb.Append(",ShortDayLoopCounterList: ");
      sb.Append(ShortDayLoopCounterList);
      sb.Append(",SkinColor: ");
      sb.Append(SkinColor);
      sb.Append(",TagId: ");
      sb.Append(TagId);
      sb.Append(",TotalRecharge: ");
      sb.Append(TotalRecharge);
      sb.Append(",VipRight: ");
      sb.Append(VipRight == null ? "<null>" : VipRight.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Seventeen optional fields at ids 1 to 17: numbers of three widths, three strings, a byte
  /// array, four number lists and a nested GuildMemInfo at id 10.
  /// </summary>
  [Serializable]
  public class SCUpdateGuildBaseInfoMsg : TBase
  {
    private int _assistantCount;
    private short _averageLevel;
    /// <summary>
    /// Unlike the list of the same name in SCUpdateCharPropertyMsg, ByteDayLoopCounterList here
    /// holds bytes and travels with a Byte element tag.
    /// </summary>
    private List<byte> _byteDayLoopCounterList;
    /// <summary>
    /// Flags is raw binary, carried under the String wire type at id 4.
    /// </summary>
    private byte[] _flags;
    private string _guildIcon;
    private string _guildName;
    private int _honor;
    private List<int> _intCounterList;
    private List<int> _intDayLoopCounterList;
    /// <summary>
    /// LeaderInfo is a nested struct that GuildMemInfo reads and writes itself.
    /// </summary>
    private GuildMemInfo _leaderInfo;
    private int _level;
    private int _limitCount;
    private int _memberCount;
    private string _noticeBoard;
    private long _popularityCount;
    private List<short> _shortDayLoopCounterList;
    private int _vipExpCount;

    public int AssistantCount
    {
      get { return _assistantCount; }
      set { __isset.assistantCount = true; _assistantCount = value; }
    }

    public short AverageLevel
    {
      get { return _averageLevel; }
      set { __isset.averageLevel = true; _averageLevel = value; }
    }

    public List<byte> ByteDayLoopCounterList
    {
      get { return _byteDayLoopCounterList; }
      set { __isset.byteDayLoopCounterList = true; _byteDayLoopCounterList = value; }
    }

    public byte[] Flags
    {
      get { return _flags; }
      set { __isset.flags = true; _flags = value; }
    }

    public string GuildIcon
    {
      get { return _guildIcon; }
      set { __isset.guildIcon = true; _guildIcon = value; }
    }

    public string GuildName
    {
      get { return _guildName; }
      set { __isset.guildName = true; _guildName = value; }
    }

    public int Honor
    {
      get { return _honor; }
      set { __isset.honor = true; _honor = value; }
    }

    public List<int> IntCounterList
    {
      get { return _intCounterList; }
      set { __isset.intCounterList = true; _intCounterList = value; }
    }

    public List<int> IntDayLoopCounterList
    {
      get { return _intDayLoopCounterList; }
      set { __isset.intDayLoopCounterList = true; _intDayLoopCounterList = value; }
    }

    public GuildMemInfo LeaderInfo
    {
      get { return _leaderInfo; }
      set { __isset.leaderInfo = true; _leaderInfo = value; }
    }

    public int Level
    {
      get { return _level; }
      set { __isset.level = true; _level = value; }
    }

    public int LimitCount
    {
      get { return _limitCount; }
      set { __isset.limitCount = true; _limitCount = value; }
    }

    public int MemberCount
    {
      get { return _memberCount; }
      set { __isset.memberCount = true; _memberCount = value; }
    }

    public string NoticeBoard
    {
      get { return _noticeBoard; }
      set { __isset.noticeBoard = true; _noticeBoard = value; }
    }

    public long PopularityCount
    {
      get { return _popularityCount; }
      set { __isset.popularityCount = true; _popularityCount = value; }
    }

    public List<short> ShortDayLoopCounterList
    {
      get { return _shortDayLoopCounterList; }
      set { __isset.shortDayLoopCounterList = true; _shortDayLoopCounterList = value; }
    }

    public int VipExpCount
    {
      get { return _vipExpCount; }
      set { __isset.vipExpCount = true; _vipExpCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool assistantCount;
      public bool averageLevel;
      public bool byteDayLoopCounterList;
      public bool flags;
      public bool guildIcon;
      public bool guildName;
      public bool honor;
      public bool intCounterList;
      public bool intDayLoopCounterList;
      public bool leaderInfo;
      public bool level;
      public bool limitCount;
      public bool memberCount;
      public bool noticeBoard;
      public bool popularityCount;
      public bool shortDayLoopCounterList;
      public bool vipExpCount;
    }

    /// <summary>
    /// Each recognised id is stored with its flag. Example: a struct holding {6: String, 13: I32}
    /// sets only GuildName and MemberCount.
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
              AssistantCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              AverageLevel = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // The Byte element width is assumed from the id alone; the element tag in the list
            // header is not checked.
            if (field.Type == TType.List)
            {
              List<byte> _c1 = new List<byte>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadByte());
              }
              iprot.ReadListEnd();
              ByteDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            // A String-tagged id 4 is decoded as binary into a byte array.
            if (field.Type == TType.String)
              Flags = iprot.ReadBinary();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              GuildIcon = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              GuildName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              Honor = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              IntCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              IntDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            // A new GuildMemInfo is read for each occurrence of id 10.
            if (field.Type == TType.Struct)
            {
              GuildMemInfo _s1 = new GuildMemInfo();
              _s1.Read(iprot);
              LeaderInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              Level = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.I32)
              LimitCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.I32)
              MemberCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.String)
              NoticeBoard = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.I64)
              PopularityCount = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 16:
            if (field.Type == TType.List)
            {
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              ShortDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 17:
            if (field.Type == TType.I32)
              VipExpCount = iprot.ReadI32();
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
    /// Output runs from id 1 to 17. Strings, lists, Flags and LeaderInfo need non-null values as
    /// well as their flags; numbers need only the flag.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCUpdateGuildBaseInfoMsg"));
      if (__isset.assistantCount)
      {
        oprot.WriteFieldBegin(new TField("assistantCount", TType.I32, 1));
        oprot.WriteI32(AssistantCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.averageLevel)
      {
        oprot.WriteFieldBegin(new TField("averageLevel", TType.I16, 2));
        oprot.WriteI16(AverageLevel);
        oprot.WriteFieldEnd();
      }
      if (ByteDayLoopCounterList != null && __isset.byteDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("byteDayLoopCounterList", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.Byte, ByteDayLoopCounterList.Count));
        foreach (byte _e1 in ByteDayLoopCounterList)
        {
          oprot.WriteByte(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Flags != null && __isset.flags)
      {
        oprot.WriteFieldBegin(new TField("flags", TType.String, 4));
        oprot.WriteBinary(Flags);
        oprot.WriteFieldEnd();
      }
      if (GuildIcon != null && __isset.guildIcon)
      {
        oprot.WriteFieldBegin(new TField("guildIcon", TType.String, 5));
        oprot.WriteString(GuildIcon);
        oprot.WriteFieldEnd();
      }
      if (GuildName != null && __isset.guildName)
      {
        oprot.WriteFieldBegin(new TField("guildName", TType.String, 6));
        oprot.WriteString(GuildName);
        oprot.WriteFieldEnd();
      }
      if (__isset.honor)
      {
        oprot.WriteFieldBegin(new TField("honor", TType.I32, 7));
        oprot.WriteI32(Honor);
        oprot.WriteFieldEnd();
      }
      if (IntCounterList != null && __isset.intCounterList)
      {
        oprot.WriteFieldBegin(new TField("intCounterList", TType.List, 8));
        oprot.WriteListBegin(new TList(TType.I32, IntCounterList.Count));
        foreach (int _e1 in IntCounterList)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (IntDayLoopCounterList != null && __isset.intDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("intDayLoopCounterList", TType.List, 9));
        oprot.WriteListBegin(new TList(TType.I32, IntDayLoopCounterList.Count));
        foreach (int _e1 in IntDayLoopCounterList)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // LeaderInfo is written as a nested struct between the field begin and end.
      if (LeaderInfo != null && __isset.leaderInfo)
      {
        oprot.WriteFieldBegin(new TField("leaderInfo", TType.Struct, 10));
        LeaderInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.level)
      {
        oprot.WriteFieldBegin(new TField("level", TType.I32, 11));
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.limitCount)
      {
        oprot.WriteFieldBegin(new TField("limitCount", TType.I32, 12));
        oprot.WriteI32(LimitCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.memberCount)
      {
        oprot.WriteFieldBegin(new TField("memberCount", TType.I32, 13));
        oprot.WriteI32(MemberCount);
        oprot.WriteFieldEnd();
      }
      if (NoticeBoard != null && __isset.noticeBoard)
      {
        oprot.WriteFieldBegin(new TField("noticeBoard", TType.String, 14));
        oprot.WriteString(NoticeBoard);
        oprot.WriteFieldEnd();
      }
      if (__isset.popularityCount)
      {
        oprot.WriteFieldBegin(new TField("popularityCount", TType.I64, 15));
        oprot.WriteI64(PopularityCount);
        oprot.WriteFieldEnd();
      }
      if (ShortDayLoopCounterList != null && __isset.shortDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("shortDayLoopCounterList", TType.List, 16));
        oprot.WriteListBegin(new TList(TType.I16, ShortDayLoopCounterList.Count));
        foreach (short _e1 in ShortDayLoopCounterList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.vipExpCount)
      {
        oprot.WriteFieldBegin(new TField("vipExpCount", TType.I32, 17));
        oprot.WriteI32(VipExpCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// List fields and Flags print as type names; LeaderInfo prints its own text or "&lt;null&gt;".
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUpdateGuildBaseInfoMsg(");
      sb.Append("AssistantCount: ");
      sb.Append(AssistantCount);
      sb.Append(",AverageLevel: ");
      sb.Append(AverageLevel);
      sb.Append(",ByteDayLoopCounterList: ");
      sb.Append(ByteDayLoopCounterList);
      sb.Append(",Flags: ");
      sb.Append(Flags);
      sb.Append(",GuildIcon: ");
      sb.Append(GuildIcon);
      sb.Append(",GuildName: ");
      sb.Append(GuildName);
      sb.Append(",Honor: ");
      sb.Append(Honor);
      sb.Append(",IntCounterList: ");
      sb.Append(IntCounterList);
      sb.Append(",IntDayLoopCounterList: ");
      sb.Append(IntDayLoopCounterList);
      sb.Append(",LeaderInfo: ");
      sb.Append(LeaderInfo == null ? "<null>" : LeaderInfo.ToString());
      sb.Append(",Level: ");
      sb.Append(Level);
      sb.Append(",LimitCount: ");
      sb.Append(LimitCount);
      sb.Append(",MemberCount: ");
      sb.Append(MemberCount);
      sb.Append(",NoticeBoard: ");
      sb.Append(NoticeBoard);
      sb.Append(",PopularityCount: ");
      sb.Append(PopularityCount);
      sb.Append(",ShortDayLoopCounterList: ");
      sb.Append(ShortDayLoopCounterList);
      sb.Append(",VipExpCount: ");
      sb.Append(VipExpCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Degree, a GuildDegree enum carried as I32 at id 1, plus three I32 values at ids 2 to 4.
  /// </summary>
  [Serializable]
  public class SCUpdateGuildPropertyMsg : TBase
  {
    private GuildDegree _degree;
    private int _donateValue;
    private int _guildGold;
    private int _lastSignInDate;

    public GuildDegree Degree
    {
      get { return _degree; }
      set { __isset.degree = true; _degree = value; }
    }

    public int DonateValue
    {
      get { return _donateValue; }
      set { __isset.donateValue = true; _donateValue = value; }
    }

    public int GuildGold
    {
      get { return _guildGold; }
      set { __isset.guildGold = true; _guildGold = value; }
    }

    public int LastSignInDate
    {
      get { return _lastSignInDate; }
      set { __isset.lastSignInDate = true; _lastSignInDate = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool degree;
      public bool donateValue;
      public bool guildGold;
      public bool lastSignInDate;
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
            // The cast takes any int, and unknown values stay numeric inside the enum.
            if (field.Type == TType.I32)
              Degree = (GuildDegree)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              DonateValue = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              GuildGold = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              LastSignInDate = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCUpdateGuildPropertyMsg"));
      // Degree is sent as its underlying int.
      if (__isset.degree)
      {
        oprot.WriteFieldBegin(new TField("degree", TType.I32, 1));
        oprot.WriteI32((int)Degree);
        oprot.WriteFieldEnd();
      }
      if (__isset.donateValue)
      {
        oprot.WriteFieldBegin(new TField("donateValue", TType.I32, 2));
        oprot.WriteI32(DonateValue);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildGold)
      {
        oprot.WriteFieldBegin(new TField("guildGold", TType.I32, 3));
        oprot.WriteI32(GuildGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastSignInDate)
      {
        oprot.WriteFieldBegin(new TField("lastSignInDate", TType.I32, 4));
        oprot.WriteI32(LastSignInDate);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Degree prints its member name, or its number when it has no name.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUpdateGuildPropertyMsg(");
      sb.Append("Degree: ");
      sb.Append(Degree);
      sb.Append(",DonateValue: ");
      sb.Append(DonateValue);
      sb.Append(",GuildGold: ");
      sb.Append(GuildGold);
      sb.Append(",LastSignInDate: ");
      sb.Append(LastSignInDate);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One list of BaseItemInfo structs at id 1.
  /// </summary>
  [Serializable]
  public class SCUpdateItemInfoMsg : TBase
  {
    private List<BaseItemInfo> _updateItems;

    public List<BaseItemInfo> UpdateItems
    {
      get { return _updateItems; }
      set { __isset.updateItems = true; _updateItems = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool updateItems;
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
            // Built from the header count, with each element reading itself.
            if (field.Type == TType.List)
            {
              List<BaseItemInfo> _c1 = new List<BaseItemInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BaseItemInfo _s4 = new BaseItemInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              UpdateItems = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCUpdateItemInfoMsg"));
      // No element may be null when the list is written.
      if (UpdateItems != null && __isset.updateItems)
      {
        oprot.WriteFieldBegin(new TField("updateItems", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, UpdateItems.Count));
        foreach (BaseItemInfo _e1 in UpdateItems)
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
      StringBuilder sb = new StringBuilder("SCUpdateItemInfoMsg(");
      sb.Append("UpdateItems: ");
      sb.Append(UpdateItems);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I16, CurretRank, at id 1.
  /// </summary>
  [Serializable]
  public class SCUpdateMusicRankInfoMsg : TBase
  {
    private short _curretRank;

    public short CurretRank
    {
      get { return _curretRank; }
      set { __isset.curretRank = true; _curretRank = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool curretRank;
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
            // Only an I16 tag is accepted, and the short holds -32768 to 32767.
            if (field.Type == TType.I16)
              CurretRank = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("SCUpdateMusicRankInfoMsg"));
      // Written whenever it is flagged.
      if (__isset.curretRank)
      {
        oprot.WriteFieldBegin(new TField("curretRank", TType.I16, 1));
        oprot.WriteI16(CurretRank);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUpdateMusicRankInfoMsg(");
      sb.Append("CurretRank: ");
      sb.Append(CurretRank);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// LockState as a byte at id 1, Pswd as a String at id 2, StageId as I32 at id 3 and Watch as a
  /// Bool at id 4.
  /// </summary>
  [Serializable]
  public class SCUpdateRoomLockStateMsg : TBase
  {
    private byte _lockState;
    private string _pswd;
    private int _stageId;
    private bool _watch;

    public byte LockState
    {
      get { return _lockState; }
      set { __isset.lockState = true; _lockState = value; }
    }

    public string Pswd
    {
      get { return _pswd; }
      set { __isset.pswd = true; _pswd = value; }
    }

    public int StageId
    {
      get { return _stageId; }
      set { __isset.stageId = true; _stageId = value; }
    }

    public bool Watch
    {
      get { return _watch; }
      set { __isset.watch = true; _watch = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool lockState;
      public bool pswd;
      public bool stageId;
      public bool watch;
    }

    /// <summary>
    /// Four independent ids, each checked against its own wire type.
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
              LockState = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Pswd = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              StageId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Bool)
              Watch = iprot.ReadBool();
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
      oprot.WriteStructBegin(new TStruct("SCUpdateRoomLockStateMsg"));
      if (__isset.lockState)
      {
        oprot.WriteFieldBegin(new TField("lockState", TType.Byte, 1));
        oprot.WriteByte(LockState);
        oprot.WriteFieldEnd();
      }
      // Pswd is left out when null, even if its flag is raised.
      if (Pswd != null && __isset.pswd)
      {
        oprot.WriteFieldBegin(new TField("pswd", TType.String, 2));
        oprot.WriteString(Pswd);
        oprot.WriteFieldEnd();
      }
      if (__isset.stageId)
      {
        oprot.WriteFieldBegin(new TField("stageId", TType.I32, 3));
        oprot.WriteI32(StageId);
        oprot.WriteFieldEnd();
      }
      if (__isset.watch)
      {
        oprot.WriteFieldBegin(new TField("watch", TType.Bool, 4));
        oprot.WriteBool(Watch);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Pswd is appended as is, so its text appears in the output.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUpdateRoomLockStateMsg(");
      sb.Append("LockState: ");
      sb.Append(LockState);
      sb.Append(",Pswd: ");
      sb.Append(Pswd);
      sb.Append(",StageId: ");
      sb.Append(StageId);
      sb.Append(",Watch: ");
      sb.Append(Watch);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Mode, SongId, SongLvl and StageId as I32 and Pswd as a String, at ids 1 to 5.
  /// </summary>
  [Serializable]
  public class SCUpdateRoomMusicMsg : TBase
  {
    private int _mode;
    private string _pswd;
    /// <summary>
    /// SongId here is an int sent as I32, while SCStartPrepareDanceMsg carries its SongId as I16.
    /// Each class accepts only its own width.
    /// </summary>
    private int _songId;
    private int _songLvl;
    private int _stageId;

    public int Mode
    {
      get { return _mode; }
      set { __isset.mode = true; _mode = value; }
    }

    public string Pswd
    {
      get { return _pswd; }
      set { __isset.pswd = true; _pswd = value; }
    }

    public int SongId
    {
      get { return _songId; }
      set { __isset.songId = true; _songId = value; }
    }

    public int SongLvl
    {
      get { return _songLvl; }
      set { __isset.songLvl = true; _songLvl = value; }
    }

    public int StageId
    {
      get { return _stageId; }
      set { __isset.stageId = true; _stageId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool mode;
      public bool pswd;
      public bool songId;
      public bool songLvl;
      public bool stageId;
    }

    /// <summary>
    /// Fields are matched by id and type, and missing ones keep their earlier state.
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
              Mode = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Pswd = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              SongId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              SongLvl = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              StageId = iprot.ReadI32();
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
    /// Output order is mode, pswd, songId, songLvl, stageId.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCUpdateRoomMusicMsg"));
      if (__isset.mode)
      {
        oprot.WriteFieldBegin(new TField("mode", TType.I32, 1));
        oprot.WriteI32(Mode);
        oprot.WriteFieldEnd();
      }
      if (Pswd != null && __isset.pswd)
      {
        oprot.WriteFieldBegin(new TField("pswd", TType.String, 2));
        oprot.WriteString(Pswd);
        oprot.WriteFieldEnd();
      }
      if (__isset.songId)
      {
        oprot.WriteFieldBegin(new TField("songId", TType.I32, 3));
        oprot.WriteI32(SongId);
        oprot.WriteFieldEnd();
      }
      if (__isset.songLvl)
      {
        oprot.WriteFieldBegin(new TField("songLvl", TType.I32, 4));
        oprot.WriteI32(SongLvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.stageId)
      {
        oprot.WriteFieldBegin(new TField("stageId", TType.I32, 5));
        oprot.WriteI32(StageId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUpdateRoomMusicMsg(");
      sb.Append("Mode: ");
      sb.Append(Mode);
      sb.Append(",Pswd: ");
      sb.Append(Pswd);
      sb.Append(",SongId: ");
      sb.Append(SongId);
      sb.Append(",SongLvl: ");
      sb.Append(SongLvl);
      sb.Append(",StageId: ");
      sb.Append(StageId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One list of URLInfo structs at id 1.
  /// </summary>
  [Serializable]
  public class SCUrlInfoMsg : TBase
  {
    private List<URLInfo> _urlInfoList;

    public List<URLInfo> UrlInfoList
    {
      get { return _urlInfoList; }
      set { __isset.urlInfoList = true; _urlInfoList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool urlInfoList;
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
            // Each URLInfo is decoded by its own Read.
            if (field.Type == TType.List)
            {
              List<URLInfo> _c1 = new List<URLInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                URLInfo _s4 = new URLInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              UrlInfoList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCUrlInfoMsg"));
      // Written with a Struct element tag and the list count.
      if (UrlInfoList != null && __isset.urlInfoList)
      {
        oprot.WriteFieldBegin(new TField("urlInfoList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, UrlInfoList.Count));
        foreach (URLInfo _e1 in UrlInfoList)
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
      StringBuilder sb = new StringBuilder("SCUrlInfoMsg(");
      sb.Append("UrlInfoList: ");
      sb.Append(UrlInfoList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One list of UseItemCondition structs at id 1.
  /// </summary>
  [Serializable]
  public class SCUseItemConditionMsg : TBase
  {
    private List<UseItemCondition> _conditions;

    public List<UseItemCondition> Conditions
    {
      get { return _conditions; }
      set { __isset.conditions = true; _conditions = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool conditions;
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
            // Rebuilt on each decode that carries id 1.
            if (field.Type == TType.List)
            {
              List<UseItemCondition> _c1 = new List<UseItemCondition>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                UseItemCondition _s4 = new UseItemCondition();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Conditions = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCUseItemConditionMsg"));
      // Sent only when non-null and flagged.
      if (Conditions != null && __isset.conditions)
      {
        oprot.WriteFieldBegin(new TField("conditions", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Conditions.Count));
        foreach (UseItemCondition _e1 in Conditions)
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
      StringBuilder sb = new StringBuilder("SCUseItemConditionMsg(");
      sb.Append("Conditions: ");
      sb.Append(Conditions);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Seven fields: a string list, an I16, a FuncParam list, two I64 values, a Bool and a list of
  /// I64 values.
  /// </summary>
  [Serializable]
  public class SCUseItemResultMsg : TBase
  {
    /// <summary>
    /// Argv holds strings, and nothing here ties its size to any other field.
    /// </summary>
    private List<string> _argv;
    private short _failMessageId;
    private List<FuncParam> _funcRespParamList;
    private long _instanceId;
    private bool _result;
    /// <summary>
    /// TargetCharIds holds longs and travels as a list with I64 elements.
    /// </summary>
    private List<long> _targetCharIds;
    private long _userCharId;

    public List<string> Argv
    {
      get { return _argv; }
      set { __isset.argv = true; _argv = value; }
    }

    public short FailMessageId
    {
      get { return _failMessageId; }
      set { __isset.failMessageId = true; _failMessageId = value; }
    }

    public List<FuncParam> FuncRespParamList
    {
      get { return _funcRespParamList; }
      set { __isset.funcRespParamList = true; _funcRespParamList = value; }
    }

    public long InstanceId
    {
      get { return _instanceId; }
      set { __isset.instanceId = true; _instanceId = value; }
    }

    public bool Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public List<long> TargetCharIds
    {
      get { return _targetCharIds; }
      set { __isset.targetCharIds = true; _targetCharIds = value; }
    }

    public long UserCharId
    {
      get { return _userCharId; }
      set { __isset.userCharId = true; _userCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool argv;
      public bool failMessageId;
      public bool funcRespParamList;
      public bool instanceId;
      public bool result;
      public bool targetCharIds;
      public bool userCharId;
    }

    /// <summary>
    /// Each id is checked against its expected type. Example: {5: Bool true, 7: I64 11} sets only
    /// Result and UserCharId.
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
            // The string list for id 1 is read with one ReadString per counted entry.
            if (field.Type == TType.List)
            {
              List<string> _c1 = new List<string>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadString());
              }
              iprot.ReadListEnd();
              Argv = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              FailMessageId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // FuncParam elements read themselves.
            if (field.Type == TType.List)
            {
              List<FuncParam> _c1 = new List<FuncParam>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                FuncParam _s4 = new FuncParam();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              FuncRespParamList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I64)
              InstanceId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Bool)
              Result = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            // Id 6 is read as I64 elements; the element tag in the header is not compared.
            if (field.Type == TType.List)
            {
              List<long> _c1 = new List<long>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI64());
              }
              iprot.ReadListEnd();
              TargetCharIds = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I64)
              UserCharId = iprot.ReadI64();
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
    /// Output follows ids 1 to 7. Each of the three lists needs a non-null reference as well as its
    /// flag.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCUseItemResultMsg"));
      if (Argv != null && __isset.argv)
      {
        oprot.WriteFieldBegin(new TField("argv", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.String, Argv.Count));
        foreach (string _e1 in Argv)
        {
          oprot.WriteString(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.failMessageId)
      {
        oprot.WriteFieldBegin(new TField("failMessageId", TType.I16, 2));
        oprot.WriteI16(FailMessageId);
        oprot.WriteFieldEnd();
      }
      if (FuncRespParamList != null && __isset.funcRespParamList)
      {
        oprot.WriteFieldBegin(new TField("funcRespParamList", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.Struct, FuncRespParamList.Count));
        foreach (FuncParam _e1 in FuncRespParamList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.instanceId)
      {
        oprot.WriteFieldBegin(new TField("instanceId", TType.I64, 4));
        oprot.WriteI64(InstanceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Bool, 5));
        oprot.WriteBool(Result);
        oprot.WriteFieldEnd();
      }
      // The header declares I64 elements, and every entry goes out through WriteI64.
      if (TargetCharIds != null && __isset.targetCharIds)
      {
        oprot.WriteFieldBegin(new TField("targetCharIds", TType.List, 6));
        oprot.WriteListBegin(new TList(TType.I64, TargetCharIds.Count));
        foreach (long _e1 in TargetCharIds)
        {
          oprot.WriteI64(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.userCharId)
      {
        oprot.WriteFieldBegin(new TField("userCharId", TType.I64, 7));
        oprot.WriteI64(UserCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The three lists print as type names; the numbers and Result print directly.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUseItemResultMsg(");
      sb.Append("Argv: ");
      sb.Append(Argv);
      sb.Append(",FailMessageId: ");
      sb.Append(FailMessageId);
      sb.Append(",FuncRespParamList: ");
      sb.Append(FuncRespParamList);
      sb.Append(",InstanceId: ");
      sb.Append(InstanceId);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(",TargetCharIds: ");
      sb.Append(TargetCharIds);
      sb.Append(",UserCharId: ");
      sb.Append(UserCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields are defined; the struct carries only Stop.
  /// </summary>
  [Serializable]
  public class SCUseSMSInviteCodeMsg : TBase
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
      // Writes an empty struct.
      oprot.WriteStructBegin(new TStruct("SCUseSMSInviteCodeMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUseSMSInviteCodeMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// BindCharId as I64 at id 1 and CharList, a list of BusinessCardInfo, at id 2.
  /// </summary>
  [Serializable]
  public class SCUserCharListMsg : TBase
  {
    private long _bindCharId;
    private List<BusinessCardInfo> _charList;

    public long BindCharId
    {
      get { return _bindCharId; }
      set { __isset.bindCharId = true; _bindCharId = value; }
    }

    public List<BusinessCardInfo> CharList
    {
      get { return _charList; }
      set { __isset.charList = true; _charList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bindCharId;
      public bool charList;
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
              BindCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // CharList is rebuilt in full on each Read that carries id 2.
            if (field.Type == TType.List)
            {
              List<BusinessCardInfo> _c1 = new List<BusinessCardInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BusinessCardInfo _s4 = new BusinessCardInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CharList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCUserCharListMsg"));
      if (__isset.bindCharId)
      {
        oprot.WriteFieldBegin(new TField("bindCharId", TType.I64, 1));
        oprot.WriteI64(BindCharId);
        oprot.WriteFieldEnd();
      }
      // No element may be null when CharList is written.
      if (CharList != null && __isset.charList)
      {
        oprot.WriteFieldBegin(new TField("charList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, CharList.Count));
        foreach (BusinessCardInfo _e1 in CharList)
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
      StringBuilder sb = new StringBuilder("SCUserCharListMsg(");
      sb.Append("BindCharId: ");
      sb.Append(BindCharId);
      sb.Append(",CharList: ");
      sb.Append(CharList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Forty-six optional fields at ids 1 to 46, the widest message here: numbers of four widths,
  /// strings, a byte array, five number lists, two enums carried as I32, a byte-to-int map and a
  /// nested VipRight. Read fills whatever subset arrives, and Write sends whatever subset is
  /// flagged and non-null.
  /// </summary>
  [Serializable]
  public class SCUserInfoMsg : TBase
  {
    /// <summary>
    /// Numeric backing fields start at 0. Strings, lists, Flags, the map and VipRight start at
    /// null, and the two enums at their zero value.
    /// </summary>
    private int _accountId;
    private int _activeLevel;
    private int _activeVal;
    private int _awordVersion;
    private string _bindEmail;
    private int _bodyAdjVal;
    private List<byte> _byteCounterList;
    private List<short> _byteDayLoopCounterList;
    private long _charId;
    /// <summary>
    /// Constellation is an enum in memory and is sent as I32 at id 10.
    /// </summary>
    private Constellation _constellation;
    private string _cookie;
    private int _coupon;
    private int _cup;
    private int _exp;
    /// <summary>
    /// Flags is raw bytes under the String wire type, at id 15.
    /// </summary>
    private byte[] _flags;
    private int _freeIb;
    private int _friendType;
    private long _guildId;
    private string _guildName;
    private string _headIconId;
    private int _ib;
    private List<int> _intCounterList;
    private List<int> _intDayLoopCounterList;
    private short _level;
    /// <summary>
    /// LuckDay is another enum carried as I32, at id 25.
    /// </summary>
    private LuckDay _luckDay;
    private int _mailPageSize;
    private byte _modelId;
    private string _name;
    private bool _newClientVersion;
    private int _nonPointIb;
    private int _point;
    private int _popularityLevel;
    private long _popularityTotal;
    private int _rechargeIb;
    private byte _sex;
    private List<short> _shortCounterList;
    private List<short> _shortDayLoopCounterList;
    private int _skinColor;
    private byte _stature;
    private short _tagId;
    private bool _tempUser;
    private int _totalRecharge;
    /// <summary>
    /// VipDecalIds has the same byte-to-I32 map shape as in SCSetVipDecalResultMsg, here at id 43.
    /// </summary>
    private Dictionary<byte, int> _vipDecalIds;
    private int _vipDiamond;
    private int _vipLevel;
    private VipRight _vipRight;

    public int AccountId
    {
      get { return _accountId; }
      set { __isset.accountId = true; _accountId = value; }
    }

    public int ActiveLevel
    {
      get { return _activeLevel; }
      set { __isset.activeLevel = true; _activeLevel = value; }
    }

    public int ActiveVal
    {
      get { return _activeVal; }
      set { __isset.activeVal = true; _activeVal = value; }
    }

    public int AwordVersion
    {
      get { return _awordVersion; }
      set { __isset.awordVersion = true; _awordVersion = value; }
    }

    public string BindEmail
    {
      get { return _bindEmail; }
      set { __isset.bindEmail = true; _bindEmail = value; }
    }

    public int BodyAdjVal
    {
      get { return _bodyAdjVal; }
      set { __isset.bodyAdjVal = true; _bodyAdjVal = value; }
    }

    public List<byte> ByteCounterList
    {
      get { return _byteCounterList; }
      set { __isset.byteCounterList = true; _byteCounterList = value; }
    }

    public List<short> ByteDayLoopCounterList
    {
      get { return _byteDayLoopCounterList; }
      set { __isset.byteDayLoopCounterList = true; _byteDayLoopCounterList = value; }
    }

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Constellation Constellation
    {
      get { return _constellation; }
      set { __isset.constellation = true; _constellation = value; }
    }

    public string Cookie
    {
      get { return _cookie; }
      set { __isset.cookie = true; _cookie = value; }
    }

    public int Coupon
    {
      get { return _coupon; }
      set { __isset.coupon = true; _coupon = value; }
    }

    public int Cup
    {
      get { return _cup; }
      set { __isset.cup = true; _cup = value; }
    }

    public int Exp
    {
      get { return _exp; }
      set { __isset.exp = true; _exp = value; }
    }

    public byte[] Flags
    {
      get { return _flags; }
      set { __isset.flags = true; _flags = value; }
    }

    public int FreeIb
    {
      get { return _freeIb; }
      set { __isset.freeIb = true; _freeIb = value; }
    }

    public int FriendType
    {
      get { return _friendType; }
      set { __isset.friendType = true; _friendType = value; }
    }

    public long GuildId
    {
      get { return _guildId; }
      set { __isset.guildId = true; _guildId = value; }
    }

    public string GuildName
    {
      get { return _guildName; }
      set { __isset.guildName = true; _guildName = value; }
    }

    public string HeadIconId
    {
      get { return _headIconId; }
      set { __isset.headIconId = true; _headIconId = value; }
    }

    public int Ib
    {
      get { return _ib; }
      set { __isset.ib = true; _ib = value; }
    }

    public List<int> IntCounterList
    {
      get { return _intCounterList; }
      set { __isset.intCounterList = true; _intCounterList = value; }
    }

    public List<int> IntDayLoopCounterList
    {
      get { return _intDayLoopCounterList; }
      set { __isset.intDayLoopCounterList = true; _intDayLoopCounterList = value; }
    }

    public short Level
    {
      get { return _level; }
      set { __isset.level = true; _level = value; }
    }

    public LuckDay LuckDay
    {
      get { return _luckDay; }
      set { __isset.luckDay = true; _luckDay = value; }
    }

    public int MailPageSize
    {
      get { return _mailPageSize; }
      set { __isset.mailPageSize = true; _mailPageSize = value; }
    }

    public byte ModelId
    {
      get { return _modelId; }
      set { __isset.modelId = true; _modelId = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public bool NewClientVersion
    {
      get { return _newClientVersion; }
      set { __isset.newClientVersion = true; _newClientVersion = value; }
    }

    public int NonPointIb
    {
      get { return _nonPointIb; }
      set { __isset.nonPointIb = true; _nonPointIb = value; }
    }

    public int Point
    {
      get { return _point; }
      set { __isset.point = true; _point = value; }
    }

    public int PopularityLevel
    {
      get { return _popularityLevel; }
      set { __isset.popularityLevel = true; _popularityLevel = value; }
    }

    public long PopularityTotal
    {
      get { return _popularityTotal; }
      set { __isset.popularityTotal = true; _popularityTotal = value; }
    }

    public int RechargeIb
    {
      get { return _rechargeIb; }
      set { __isset.rechargeIb = true; _rechargeIb = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public List<short> ShortCounterList
    {
      get { return _shortCounterList; }
      set { __isset.shortCounterList = true; _shortCounterList = value; }
    }

    public List<short> ShortDayLoopCounterList
    {
      get { return _shortDayLoopCounterList; }
      set { __isset.shortDayLoopCounterList = true; _shortDayLoopCounterList = value; }
    }

    public int SkinColor
    {
      get { return _skinColor; }
      set { __isset.skinColor = true; _skinColor = value; }
    }

    public byte Stature
    {
      get { return _stature; }
      set { __isset.stature = true; _stature = value; }
    }

    public short TagId
    {
      get { return _tagId; }
      set { __isset.tagId = true; _tagId = value; }
    }

    public bool TempUser
    {
      get { return _tempUser; }
      set { __isset.tempUser = true; _tempUser = value; }
    }

    public int TotalRecharge
    {
      get { return _totalRecharge; }
      set { __isset.totalRecharge = true; _totalRecharge = value; }
    }

    public Dictionary<byte, int> VipDecalIds
    {
      get { return _vipDecalIds; }
      set { __isset.vipDecalIds = true; _vipDecalIds = value; }
    }

    public int VipDiamond
    {
      get { return _vipDiamond; }
      set { __isset.vipDiamond = true; _vipDiamond = value; }
    }

    public int VipLevel
    {
      get { return _vipLevel; }
      set { __isset.vipLevel = true; _vipLevel = value; }
    }

    public VipRight VipRight
    {
      get { return _vipRight; }
      set { __isset.vipRight = true; _vipRight = value; }
    }

    /// <summary>
    /// One flag per field, 46 in all.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool accountId;
      public bool activeLevel;
      public bool activeVal;
      public bool awordVersion;
      public bool bindEmail;
      public bool bodyAdjVal;
      public bool byteCounterList;
      public bool byteDayLoopCounterList;
      public bool charId;
      public bool constellation;
      public bool cookie;
      public bool coupon;
      public bool cup;
      public bool exp;
      public bool flags;
      public bool freeIb;
      public bool friendType;
      public bool guildId;
      public bool guildName;
      public bool headIconId;
      public bool ib;
      public bool intCounterList;
      public bool intDayLoopCounterList;
      public bool level;
      public bool luckDay;
      public bool mailPageSize;
      public bool modelId;
      public bool name;
      public bool newClientVersion;
      public bool nonPointIb;
      public bool point;
      public bool popularityLevel;
      public bool popularityTotal;
      public bool rechargeIb;
      public bool sex;
      public bool shortCounterList;
      public bool shortDayLoopCounterList;
      public bool skinColor;
      public bool stature;
      public bool tagId;
      public bool tempUser;
      public bool totalRecharge;
      public bool vipDecalIds;
      public bool vipDiamond;
      public bool vipLevel;
      public bool vipRight;
    }

    /// <summary>
    /// With 46 cases, a struct may carry any subset. Example: {9: I64, 28: String} sets CharId and
    /// Name and leaves the other 44 properties and flags as they were.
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
              AccountId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ActiveLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              ActiveVal = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              AwordVersion = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              BindEmail = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
              BodyAdjVal = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.List)
            {
              List<byte> _c1 = new List<byte>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadByte());
              }
              iprot.ReadListEnd();
              ByteCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.List)
            {
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              ByteDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            // Any int is accepted into Constellation.
            if (field.Type == TType.I32)
              Constellation = (Constellation)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.String)
              Cookie = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.I32)
              Coupon = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.I32)
              Cup = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.I32)
              Exp = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            // Decoded with ReadBinary when tagged String.
            if (field.Type == TType.String)
              Flags = iprot.ReadBinary();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 16:
            if (field.Type == TType.I32)
              FreeIb = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 17:
            if (field.Type == TType.I32)
              FriendType = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 18:
            if (field.Type == TType.I64)
              GuildId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 19:
            if (field.Type == TType.String)
              GuildName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 20:
            if (field.Type == TType.String)
              HeadIconId = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 21:
            if (field.Type == TType.I32)
              Ib = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 22:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              IntCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 23:
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              IntDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 24:
            if (field.Type == TType.I16)
              Level = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 25:
            // LuckDay uses the same unchecked cast as Constellation.
            if (field.Type == TType.I32)
              LuckDay = (LuckDay)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 26:
            if (field.Type == TType.I32)
              MailPageSize = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 27:
            if (field.Type == TType.Byte)
              ModelId = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 28:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 29:
            if (field.Type == TType.Bool)
              NewClientVersion = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 30:
            if (field.Type == TType.I32)
              NonPointIb = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 31:
            if (field.Type == TType.I32)
              Point = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 32:
            if (field.Type == TType.I32)
              PopularityLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 33:
            if (field.Type == TType.I64)
              PopularityTotal = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 34:
            if (field.Type == TType.I32)
              RechargeIb = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 35:
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 36:
            if (field.Type == TType.List)
            {
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              ShortCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 37:
            if (field.Type == TType.List)
            {
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              ShortDayLoopCounterList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 38:
            if (field.Type == TType.I32)
              SkinColor = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 39:
            if (field.Type == TType.Byte)
              Stature = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 40:
            if (field.Type == TType.I16)
              TagId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 41:
            if (field.Type == TType.Bool)
              TempUser = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 42:
            if (field.Type == TType.I32)
              TotalRecharge = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 43:
            // Keys are read as bytes and values as I32, and a repeated key keeps the last value.
            if (field.Type == TType.Map)
            {
              Dictionary<byte, int> _c1 = new Dictionary<byte, int>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                byte _k4;
                int _v5;
                _k4 = iprot.ReadByte();
                _v5 = iprot.ReadI32();
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              VipDecalIds = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 44:
            if (field.Type == TType.I32)
              VipDiamond = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 45:
            if (field.Type == TType.I32)
              VipLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 46:
            // A fresh VipRight is read on each occurrence of id 46.
            if (field.Type == TType.Struct)
            {
              VipRight _s1 = new VipRight();
              _s1.Read(iprot);
              VipRight = _s1;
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

    /// <summary>
    /// Writes the flagged fields from id 1 to 46.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCUserInfoMsg"));
      if (__isset.accountId)
      {
        oprot.WriteFieldBegin(new TField("accountId", TType.I32, 1));
        oprot.WriteI32(AccountId);
        oprot.WriteFieldEnd();
      }
      if (__isset.activeLevel)
      {
        oprot.WriteFieldBegin(new TField("activeLevel", TType.I32, 2));
        oprot.WriteI32(ActiveLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.activeVal)
      {
        oprot.WriteFieldBegin(new TField("activeVal", TType.I32, 3));
        oprot.WriteI32(ActiveVal);
        oprot.WriteFieldEnd();
      }
      if (__isset.awordVersion)
      {
        oprot.WriteFieldBegin(new TField("awordVersion", TType.I32, 4));
        oprot.WriteI32(AwordVersion);
        oprot.WriteFieldEnd();
      }
      if (BindEmail != null && __isset.bindEmail)
      {
        oprot.WriteFieldBegin(new TField("bindEmail", TType.String, 5));
        oprot.WriteString(BindEmail);
        oprot.WriteFieldEnd();
      }
      if (__isset.bodyAdjVal)
      {
        oprot.WriteFieldBegin(new TField("bodyAdjVal", TType.I32, 6));
        oprot.WriteI32(BodyAdjVal);
        oprot.WriteFieldEnd();
      }
      if (ByteCounterList != null && __isset.byteCounterList)
      {
        oprot.WriteFieldBegin(new TField("byteCounterList", TType.List, 7));
        oprot.WriteListBegin(new TList(TType.Byte, ByteCounterList.Count));
        foreach (byte _e1 in ByteCounterList)
        {
          oprot.WriteByte(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (ByteDayLoopCounterList != null && __isset.byteDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("byteDayLoopCounterList", TType.List, 8));
        oprot.WriteListBegin(new TList(TType.I16, ByteDayLoopCounterList.Count));
        foreach (short _e1 in ByteDayLoopCounterList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 9));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      // Constellation is sent as its underlying int.
      if (__isset.constellation)
      {
        oprot.WriteFieldBegin(new TField("constellation", TType.I32, 10));
        oprot.WriteI32((int)Constellation);
        oprot.WriteFieldEnd();
      }
      if (Cookie != null && __isset.cookie)
      {
        oprot.WriteFieldBegin(new TField("cookie", TType.String, 11));
        oprot.WriteString(Cookie);
        oprot.WriteFieldEnd();
      }
      if (__isset.coupon)
      {
        oprot.WriteFieldBegin(new TField("coupon", TType.I32, 12));
        oprot.WriteI32(Coupon);
        oprot.WriteFieldEnd();
      }
      if (__isset.cup)
      {
        oprot.WriteFieldBegin(new TField("cup", TType.I32, 13));
        oprot.WriteI32(Cup);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp)
      {
        oprot.WriteFieldBegin(new TField("exp", TType.I32, 14));
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      // Flags is sent with WriteBinary.
      if (Flags != null && __isset.flags)
      {
        oprot.WriteFieldBegin(new TField("flags", TType.String, 15));
        oprot.WriteBinary(Flags);
        oprot.WriteFieldEnd();
      }
      if (__isset.freeIb)
      {
        oprot.WriteFieldBegin(new TField("freeIb", TType.I32, 16));
        oprot.WriteI32(FreeIb);
        oprot.WriteFieldEnd();
      }
      if (__isset.friendType)
      {
        oprot.WriteFieldBegin(new TField("friendType", TType.I32, 17));
        oprot.WriteI32(FriendType);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildId)
      {
        oprot.WriteFieldBegin(new TField("guildId", TType.I64, 18));
        oprot.WriteI64(GuildId);
        oprot.WriteFieldEnd();
      }
      if (GuildName != null && __isset.guildName)
      {
        oprot.WriteFieldBegin(new TField("guildName", TType.String, 19));
        oprot.WriteString(GuildName);
        oprot.WriteFieldEnd();
      }
      if (HeadIconId != null && __isset.headIconId)
      {
        oprot.WriteFieldBegin(new TField("headIconId", TType.String, 20));
        oprot.WriteString(HeadIconId);
        oprot.WriteFieldEnd();
      }
      if (__isset.ib)
      {
        oprot.WriteFieldBegin(new TField("ib", TType.I32, 21));
        oprot.WriteI32(Ib);
        oprot.WriteFieldEnd();
      }
      if (IntCounterList != null && __isset.intCounterList)
      {
        oprot.WriteFieldBegin(new TField("intCounterList", TType.List, 22));
        oprot.WriteListBegin(new TList(TType.I32, IntCounterList.Count));
        foreach (int _e1 in IntCounterList)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (IntDayLoopCounterList != null && __isset.intDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("intDayLoopCounterList", TType.List, 23));
        oprot.WriteListBegin(new TList(TType.I32, IntDayLoopCounterList.Count));
        foreach (int _e1 in IntDayLoopCounterList)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.level)
      {
        oprot.WriteFieldBegin(new TField("level", TType.I16, 24));
        oprot.WriteI16(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.luckDay)
      {
        oprot.WriteFieldBegin(new TField("luckDay", TType.I32, 25));
        oprot.WriteI32((int)LuckDay);
        oprot.WriteFieldEnd();
      }
      if (__isset.mailPageSize)
      {
        oprot.WriteFieldBegin(new TField("mailPageSize", TType.I32, 26));
        oprot.WriteI32(MailPageSize);
        oprot.WriteFieldEnd();
      }
      if (__isset.modelId)
      {
        oprot.WriteFieldBegin(new TField("modelId", TType.Byte, 27));
        oprot.WriteByte(ModelId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 28));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.newClientVersion)
      {
        oprot.WriteFieldBegin(new TField("newClientVersion", TType.Bool, 29));
        oprot.WriteBool(NewClientVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.nonPointIb)
      {
        oprot.WriteFieldBegin(new TField("nonPointIb", TType.I32, 30));
        oprot.WriteI32(NonPointIb);
        oprot.WriteFieldEnd();
      }
      if (__isset.point)
      {
        oprot.WriteFieldBegin(new TField("point", TType.I32, 31));
        oprot.WriteI32(Point);
        oprot.WriteFieldEnd();
      }
      if (__isset.popularityLevel)
      {
        oprot.WriteFieldBegin(new TField("popularityLevel", TType.I32, 32));
        oprot.WriteI32(PopularityLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.popularityTotal)
      {
        oprot.WriteFieldBegin(new TField("popularityTotal", TType.I64, 33));
        oprot.WriteI64(PopularityTotal);
        oprot.WriteFieldEnd();
      }
      if (__isset.rechargeIb)
      {
        oprot.WriteFieldBegin(new TField("rechargeIb", TType.I32, 34));
        oprot.WriteI32(RechargeIb);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 35));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      if (ShortCounterList != null && __isset.shortCounterList)
      {
        oprot.WriteFieldBegin(new TField("shortCounterList", TType.List, 36));
        oprot.WriteListBegin(new TList(TType.I16, ShortCounterList.Count));
        foreach (short _e1 in ShortCounterList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (ShortDayLoopCounterList != null && __isset.shortDayLoopCounterList)
      {
        oprot.WriteFieldBegin(new TField("shortDayLoopCounterList", TType.List, 37));
        oprot.WriteListBegin(new TList(TType.I16, ShortDayLoopCounterList.Count));
        foreach (short _e1 in ShortDayLoopCounterList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.skinColor)
      {
        oprot.WriteFieldBegin(new TField("skinColor", TType.I32, 38));
        oprot.WriteI32(SkinColor);
        oprot.WriteFieldEnd();
      }
      if (__isset.stature)
      {
        oprot.WriteFieldBegin(new TField("stature", TType.Byte, 39));
        oprot.WriteByte(Stature);
        oprot.WriteFieldEnd();
      }
      if (__isset.tagId)
      {
        oprot.WriteFieldBegin(new TField("tagId", TType.I16, 40));
        oprot.WriteI16(TagId);
        oprot.WriteFieldEnd();
      }
      if (__isset.tempUser)
      {
        oprot.WriteFieldBegin(new TField("tempUser", TType.Bool, 41));
        oprot.WriteBool(TempUser);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalRecharge)
      {
        oprot.WriteFieldBegin(new TField("totalRecharge", TType.I32, 42));
        oprot.WriteI32(TotalRecharge);
        oprot.WriteFieldEnd();
      }
      // Map header (Byte, I32, Count), with entries in dictionary enumeration order.
      if (VipDecalIds != null && __isset.vipDecalIds)
      {
        oprot.WriteFieldBegin(new TField("vipDecalIds", TType.Map, 43));
        oprot.WriteMapBegin(new TMap(TType.Byte, TType.I32, VipDecalIds.Count));
        foreach (byte _e1 in VipDecalIds.Keys)
        {
          oprot.WriteByte(_e1);
          oprot.WriteI32(VipDecalIds[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.vipDiamond)
      {
        oprot.WriteFieldBegin(new TField("vipDiamond", TType.I32, 44));
        oprot.WriteI32(VipDiamond);
        oprot.WriteFieldEnd();
      }
      if (__isset.vipLevel)
      {
        oprot.WriteFieldBegin(new TField("vipLevel", TType.I32, 45));
        oprot.WriteI32(VipLevel);
        oprot.WriteFieldEnd();
      }
      // VipRight is written as a nested struct.
      if (VipRight != null && __isset.vipRight)
      {
        oprot.WriteFieldBegin(new TField("vipRight", TType.Struct, 46));
        VipRight.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all 46 values. Lists, Flags and the map appear as type names. Cookie, Name and
    /// BindEmail appear as plain text. VipRight is null-checked.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUserInfoMsg(");
      sb.Append("AccountId: ");
      sb.Append(AccountId);
      sb.Append(",ActiveLevel: ");
      sb.Append(ActiveLevel);
      sb.Append(",ActiveVal: ");
      sb.Append(ActiveVal);
      sb.Append(",AwordVersion: ");
      sb.Append(AwordVersion);
      sb.Append(",BindEmail: ");
      sb.Append(BindEmail);
      sb.Append(",BodyAdjVal: ");
      sb.Append(BodyAdjVal);
      sb.Append(",ByteCounterList: ");
      sb.Append(ByteCounterList);
      sb.Append(",ByteDayLoopCounterList: ");
      sb.Append(ByteDayLoopCounterList);
      sb.Append(",CharId: ");
      sb.Append(CharId);
      sb.Append(",Constellation: ");
      sb.Append(Constellation);
      sb.Append(",Cookie: ");
      sb.Append(Cookie);
      sb.Append(",Coupon: ");
      sb.Append(Coupon);
      sb.Append(",Cup: ");
      sb.Append(Cup);
      sb.Append(",Exp: ");
      sb.Append(Exp);
      sb.Append(",Flags: ");
      sb.Append(Flags);
      sb.Append(",FreeIb: ");
      sb.Append(FreeIb);
      sb.Append(",FriendType: ");
      sb.Append(FriendType);
      sb.Append(",GuildId: ");
      sb.Append(GuildId);
      sb.Append(",GuildName: ");
      sb.Append(GuildName);
      sb.Append(",HeadIconId: ");
      sb.Append(HeadIconId);
      sb.Append(",Ib: ");
      sb.Append(Ib);
      sb.Append(",IntCounterList: ");
      sb.Append(IntCounterList);
      sb.Append(",IntDayLoopCounterList: ");
      sb.Append(IntDayLoopCounterList);
      sb.Append(",Level: ");
      sb.Append(Level);
      sb.Append(",LuckDay: ");
      sb.Append(LuckDay);
      sb.Append(",MailPageSize: ");
      sb.Append(MailPageSize);
      sb.Append(",ModelId: ");
      sb.Append(ModelId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",NewClientVersion: ");
      sb.Append(NewClientVersion);
      sb.Append(",NonPointIb: ");
      sb.Append(NonPointIb);
      sb.Append(",Point: ");
      sb.Append(Point);
      sb.Append(",PopularityLevel: ");
      sb.Append(PopularityLevel);
      sb.Append(",PopularityTotal: ");
      sb.Append(PopularityTotal);
      sb.Append(",RechargeIb: ");
      sb.Append(RechargeIb);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",ShortCounterList: ");
      sb.Append(ShortCounterList);
      sb.Append(",ShortDayLoopCounterList: ");
      sb.Append(ShortDayLoopCounterList);
      sb.Append(",SkinColor: ");
      sb.Append(SkinColor);
      sb.Append(",Stature: ");
      sb.Append(Stature);
      sb.Append(",TagId: ");
      sb.Append(TagId);
      sb.Append(",TempUser: ");
      sb.Append(TempUser);
      sb.Append(",TotalRecharge: ");
      sb.Append(TotalRecharge);
      sb.Append(",VipDecalIds: ");
      sb.Append(VipDecalIds);
      sb.Append(",VipDiamond: ");
      sb.Append(VipDiamond);
      sb.Append(",VipLevel: ");
      sb.Append(VipLevel);
      sb.Append(",VipRight: ");
      sb.Append(VipRight == null ? "<null>" : VipRight.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two nested structs: PrizeInfo at id 1 and PrizeFieldInfo at id 2.
  /// </summary>
  [Serializable]
  public class SCUserPrizeInfosMsg : TBase
  {
    private PrizeInfo _prize;
    private PrizeFieldInfo _prizeFieldInfos;

    public PrizeInfo Prize
    {
      get { return _prize; }
      set { __isset.prize = true; _prize = value; }
    }

    public PrizeFieldInfo PrizeFieldInfos
    {
      get { return _prizeFieldInfos; }
      set { __isset.prizeFieldInfos = true; _prizeFieldInfos = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool prize;
      public bool prizeFieldInfos;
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
            // A fresh PrizeInfo is read for each occurrence of id 1.
            if (field.Type == TType.Struct)
            {
              PrizeInfo _s1 = new PrizeInfo();
              _s1.Read(iprot);
              Prize = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Struct)
            {
              PrizeFieldInfo _s1 = new PrizeFieldInfo();
              _s1.Read(iprot);
              PrizeFieldInfos = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCUserPrizeInfosMsg"));
      // Each nested struct needs a non-null value as well as its flag.
      if (Prize != null && __isset.prize)
      {
        oprot.WriteFieldBegin(new TField("prize", TType.Struct, 1));
        Prize.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PrizeFieldInfos != null && __isset.prizeFieldInfos)
      {
        oprot.WriteFieldBegin(new TField("prizeFieldInfos", TType.Struct, 2));
        PrizeFieldInfos.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both structs are null-checked and printed with their own ToString.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCUserPrizeInfosMsg(");
      sb.Append("Prize: ");
      sb.Append(Prize == null ? "<null>" : Prize.ToString());
      sb.Append(",PrizeFieldInfos: ");
      sb.Append(PrizeFieldInfos == null ? "<null>" : PrizeFieldInfos.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One list of I32 values at id 1.
  /// </summary>
  [Serializable]
  public class SCVIPAvatarListMsg : TBase
  {
    private List<int> _itemList;

    public List<int> ItemList
    {
      get { return _itemList; }
      set { __isset.itemList = true; _itemList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemList;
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
            // One ReadI32 call per counted element.
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              ItemList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCVIPAvatarListMsg"));
      // The header is (I32, Count).
      if (ItemList != null && __isset.itemList)
      {
        oprot.WriteFieldBegin(new TField("itemList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.I32, ItemList.Count));
        foreach (int _e1 in ItemList)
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
      StringBuilder sb = new StringBuilder("SCVIPAvatarListMsg(");
      sb.Append("ItemList: ");
      sb.Append(ItemList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields are defined; whatever the struct holds is skipped.
  /// </summary>
  [Serializable]
  public class SCVIPGiftMsg : TBase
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
      // Writes an empty struct.
      oprot.WriteStructBegin(new TStruct("SCVIPGiftMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCVIPGiftMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One map at id 1 from VipDiamond enum keys, sent as I32, to lists of VIPPrice structs: a map of
  /// lists, nested two levels deep.
  /// </summary>
  [Serializable]
  public class SCVIPPriceMsg : TBase
  {
    /// <summary>
    /// The outer dictionary and each inner list are separate objects, and Write walks both levels.
    /// </summary>
    private Dictionary<VipDiamond, List<VIPPrice>> _prices;

    public Dictionary<VipDiamond, List<VIPPrice>> Prices
    {
      get { return _prices; }
      set { __isset.prices = true; _prices = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool prices;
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
            // Only the outer Map tag is checked. Each key is read as I32, and each value as a list
            // of structs.
            if (field.Type == TType.Map)
            {
              Dictionary<VipDiamond, List<VIPPrice>> _c1 = new Dictionary<VipDiamond, List<VIPPrice>>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                VipDiamond _k4;
                List<VIPPrice> _v5;
                // Keys are cast from int without any range check.
                _k4 = (VipDiamond)iprot.ReadI32();
                // For every map entry, a new list is built from its own list header, so lists
                // under different keys never share elements.
                List<VIPPrice> _c6 = new List<VIPPrice>();
                TList _h7 = iprot.ReadListBegin();
                for (int _i8 = 0; _i8 < _h7.Count; ++_i8)
                {
                  VIPPrice _s9 = new VIPPrice();
                  _s9.Read(iprot);
                  _c6.Add(_s9);
                }
                iprot.ReadListEnd();
                _v5 = _c6;
                // A repeated key replaces the earlier list.
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              Prices = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCVIPPriceMsg"));
      if (Prices != null && __isset.prices)
      {
        oprot.WriteFieldBegin(new TField("prices", TType.Map, 1));
        // The outer header declares I32 keys and List values, with Prices.Count entries.
        oprot.WriteMapBegin(new TMap(TType.I32, TType.List, Prices.Count));
        foreach (VipDiamond _e1 in Prices.Keys)
        {
          // Each key is sent as its underlying int.
          oprot.WriteI32((int)_e1);
          // Each inner list gets its own header with Struct elements and its own count. Example: a
          // map with one key holding three prices writes the map header (I32, List, 1), the key, a
          // list header (Struct, 3), three price structs and the list end.
          oprot.WriteListBegin(new TList(TType.Struct, Prices[_e1].Count));
          foreach (VIPPrice _e2 in Prices[_e1])
          {
            _e2.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The map prints as its type name.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCVIPPriceMsg(");
      sb.Append("Prices: ");
      sb.Append(Prices);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// No fields are defined; Read skips all content up to Stop.
  /// </summary>
  [Serializable]
  public class SCVipActivityTaskListMsg : TBase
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
      // Writes an empty struct.
      oprot.WriteStructBegin(new TStruct("SCVipActivityTaskListMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCVipActivityTaskListMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Items, a list of MallItem structs at id 1, with StartIndex and TotalSize as I32 at ids 2 and 3
  /// and Version as I16 at id 4.
  /// </summary>
  [Serializable]
  public class SCVipAlmirahListMsg : TBase
  {
    private List<MallItem> _items;
    /// <summary>
    /// StartIndex, TotalSize and Items.Count are not checked against one another here.
    /// </summary>
    private int _startIndex;
    private int _totalSize;
    private short _version;

    public List<MallItem> Items
    {
      get { return _items; }
      set { __isset.items = true; _items = value; }
    }

    public int StartIndex
    {
      get { return _startIndex; }
      set { __isset.startIndex = true; _startIndex = value; }
    }

    public int TotalSize
    {
      get { return _totalSize; }
      set { __isset.totalSize = true; _totalSize = value; }
    }

    public short Version
    {
      get { return _version; }
      set { __isset.version = true; _version = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool items;
      public bool startIndex;
      public bool totalSize;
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
            // Items is rebuilt on each decode that carries id 1.
            if (field.Type == TType.List)
            {
              List<MallItem> _c1 = new List<MallItem>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                MallItem _s4 = new MallItem();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Items = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              StartIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              TotalSize = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I16)
              Version = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("SCVipAlmirahListMsg"));
      // Items must be non-null to be sent.
      if (Items != null && __isset.items)
      {
        oprot.WriteFieldBegin(new TField("items", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MallItem _e1 in Items)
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
      if (__isset.totalSize)
      {
        oprot.WriteFieldBegin(new TField("totalSize", TType.I32, 3));
        oprot.WriteI32(TotalSize);
        oprot.WriteFieldEnd();
      }
      if (__isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.I16, 4));
        oprot.WriteI16(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Items prints as its type name.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCVipAlmirahListMsg(");
      sb.Append("Items: ");
      sb.Append(Items);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(",TotalSize: ");
      sb.Append(TotalSize);
      sb.Append(",Version: ");
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I16 Version at id 1.
  /// </summary>
  [Serializable]
  public class SCVipAlmirahVersionMsg : TBase
  {
    private short _version;

    public short Version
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
            // Only an I16 is accepted.
            if (field.Type == TType.I16)
              Version = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("SCVipAlmirahVersionMsg"));
      // Written whenever it is flagged.
      if (__isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.I16, 1));
        oprot.WriteI16(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCVipAlmirahVersionMsg(");
      sb.Append("Version: ");
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two I32 fields: Id at id 1 and Result at id 2.
  /// </summary>
  [Serializable]
  public class SCVipGetLevelPrizeMsg : TBase
  {
    private int _id;
    private int _result;

    public int Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public int Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
      public bool result;
    }

    /// <summary>
    /// A type mismatch at either id is skipped.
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
              Id = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Result = iprot.ReadI32();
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
    /// Both ints go out in id order when flagged.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCVipGetLevelPrizeMsg"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.I32, 1));
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.I32, 2));
        oprot.WriteI32(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCVipGetLevelPrizeMsg(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same ids, types and code as SCVipGetLevelPrizeMsg.
  /// </summary>
  [Serializable]
  public class SCVipGetPrizeInfoMsg : TBase
  {
    private int _id;
    private int _result;

    public int Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public int Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
      public bool result;
    }

    /// <summary>
    /// Both ids accept only I32.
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
              Id = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Result = iprot.ReadI32();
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
    /// Written in id order.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCVipGetPrizeInfoMsg"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.I32, 1));
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.I32, 2));
        oprot.WriteI32(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCVipGetPrizeInfoMsg(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Id as I32 at id 1, plus ItemPrizeList and NumberPrizeList at ids 2 and 3.
  /// </summary>
  [Serializable]
  public class SCVipLevelPrizeMsg : TBase
  {
    private int _id;
    private List<ItemPrize> _itemPrizeList;
    private List<NumberPrize> _numberPrizeList;

    public int Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public List<ItemPrize> ItemPrizeList
    {
      get { return _itemPrizeList; }
      set { __isset.itemPrizeList = true; _itemPrizeList = value; }
    }

    public List<NumberPrize> NumberPrizeList
    {
      get { return _numberPrizeList; }
      set { __isset.numberPrizeList = true; _numberPrizeList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
      public bool itemPrizeList;
      public bool numberPrizeList;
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
              Id = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // ItemPrize elements are read into a fresh list.
            if (field.Type == TType.List)
            {
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizeList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.List)
            {
              List<NumberPrize> _c1 = new List<NumberPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                NumberPrize _s4 = new NumberPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              NumberPrizeList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCVipLevelPrizeMsg"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.I32, 1));
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      // Each list is sent independently.
      if (ItemPrizeList != null && __isset.itemPrizeList)
      {
        oprot.WriteFieldBegin(new TField("itemPrizeList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizeList.Count));
        foreach (ItemPrize _e1 in ItemPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (NumberPrizeList != null && __isset.numberPrizeList)
      {
        oprot.WriteFieldBegin(new TField("numberPrizeList", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.Struct, NumberPrizeList.Count));
        foreach (NumberPrize _e1 in NumberPrizeList)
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
      StringBuilder sb = new StringBuilder("SCVipLevelPrizeMsg(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(",ItemPrizeList: ");
      sb.Append(ItemPrizeList);
      sb.Append(",NumberPrizeList: ");
      sb.Append(NumberPrizeList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// CurrentLevel at id 1 and SourceLevel at id 2, both I32. No ordering between them is checked.
  /// </summary>
  [Serializable]
  public class SCVipLevelUpMsg : TBase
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

    /// <summary>
    /// Each level is stored only when tagged I32.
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

    /// <summary>
    /// Written in id order, so CurrentLevel comes before SourceLevel.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCVipLevelUpMsg"));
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
      StringBuilder sb = new StringBuilder("SCVipLevelUpMsg(");
      sb.Append("CurrentLevel: ");
      sb.Append(CurrentLevel);
      sb.Append(",SourceLevel: ");
      sb.Append(SourceLevel);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same layout as SCVipLevelPrizeMsg.
  /// </summary>
  [Serializable]
  public class SCVipPrizeInfoMsg : TBase
  {
    private int _id;
    private List<ItemPrize> _itemPrizeList;
    private List<NumberPrize> _numberPrizeList;

    public int Id
    {
      get { return _id; }
      set { __isset.id = true; _id = value; }
    }

    public List<ItemPrize> ItemPrizeList
    {
      get { return _itemPrizeList; }
      set { __isset.itemPrizeList = true; _itemPrizeList = value; }
    }

    public List<NumberPrize> NumberPrizeList
    {
      get { return _numberPrizeList; }
      set { __isset.numberPrizeList = true; _numberPrizeList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool id;
      public bool itemPrizeList;
      public bool numberPrizeList;
    }

    /// <summary>
    /// Matches ids 1 to 3.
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
              Id = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizeList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.List)
            {
              List<NumberPrize> _c1 = new List<NumberPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                NumberPrize _s4 = new NumberPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              NumberPrizeList = _c1;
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

    /// <summary>
    /// Written in id order.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCVipPrizeInfoMsg"));
      if (__isset.id)
      {
        oprot.WriteFieldBegin(new TField("id", TType.I32, 1));
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (ItemPrizeList != null && __isset.itemPrizeList)
      {
        oprot.WriteFieldBegin(new TField("itemPrizeList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizeList.Count));
        foreach (ItemPrize _e1 in ItemPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (NumberPrizeList != null && __isset.numberPrizeList)
      {
        oprot.WriteFieldBegin(new TField("numberPrizeList", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.Struct, NumberPrizeList.Count));
        foreach (NumberPrize _e1 in NumberPrizeList)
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
      StringBuilder sb = new StringBuilder("SCVipPrizeInfoMsg(");
      sb.Append("Id: ");
      sb.Append(Id);
      sb.Append(",ItemPrizeList: ");
      sb.Append(ItemPrizeList);
      sb.Append(",NumberPrizeList: ");
      sb.Append(NumberPrizeList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One list of bytes at id 1.
  /// </summary>
  [Serializable]
  public class SCVipPrizeUpdateMsg : TBase
  {
    private List<byte> _levelPrizeList;

    public List<byte> LevelPrizeList
    {
      get { return _levelPrizeList; }
      set { __isset.levelPrizeList = true; _levelPrizeList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool levelPrizeList;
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
            // ReadByte is called once per counted element.
            if (field.Type == TType.List)
            {
              List<byte> _c1 = new List<byte>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadByte());
              }
              iprot.ReadListEnd();
              LevelPrizeList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCVipPrizeUpdateMsg"));
      // The header is (Byte, Count).
      if (LevelPrizeList != null && __isset.levelPrizeList)
      {
        oprot.WriteFieldBegin(new TField("levelPrizeList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Byte, LevelPrizeList.Count));
        foreach (byte _e1 in LevelPrizeList)
        {
          oprot.WriteByte(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCVipPrizeUpdateMsg(");
      sb.Append("LevelPrizeList: ");
      sb.Append(LevelPrizeList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two prize lists: ItemPrize at id 1 and NumberPrize at id 2.
  /// </summary>
  [Serializable]
  public class SCVipQueryRedPrizeMsg : TBase
  {
    private List<ItemPrize> _itemPrizeList;
    private List<NumberPrize> _numberPrizeList;

    public List<ItemPrize> ItemPrizeList
    {
      get { return _itemPrizeList; }
      set { __isset.itemPrizeList = true; _itemPrizeList = value; }
    }

    public List<NumberPrize> NumberPrizeList
    {
      get { return _numberPrizeList; }
      set { __isset.numberPrizeList = true; _numberPrizeList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool itemPrizeList;
      public bool numberPrizeList;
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
          // A fresh ItemPrize list.
          case 1:
            if (field.Type == TType.List)
            {
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrizeList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<NumberPrize> _c1 = new List<NumberPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                NumberPrize _s4 = new NumberPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              NumberPrizeList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCVipQueryRedPrizeMsg"));
      // The lists are sent independently.
      if (ItemPrizeList != null && __isset.itemPrizeList)
      {
        oprot.WriteFieldBegin(new TField("itemPrizeList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrizeList.Count));
        foreach (ItemPrize _e1 in ItemPrizeList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (NumberPrizeList != null && __isset.numberPrizeList)
      {
        oprot.WriteFieldBegin(new TField("numberPrizeList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, NumberPrizeList.Count));
        foreach (NumberPrize _e1 in NumberPrizeList)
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
      StringBuilder sb = new StringBuilder("SCVipQueryRedPrizeMsg(");
      sb.Append("ItemPrizeList: ");
      sb.Append(ItemPrizeList);
      sb.Append(",NumberPrizeList: ");
      sb.Append(NumberPrizeList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// CharId and ConId as I64 at ids 1 and 2, TimeStamps as an I32 list at id 3 and VoiceKeys as a
  /// string list at id 4.
  /// </summary>
  [Serializable]
  public class SCVoiceMailListMsg : TBase
  {
    private long _charId;
    private long _conId;
    /// <summary>
    /// TimeStamps and VoiceKeys are separate lists, and nothing here makes their lengths match.
    /// </summary>
    private List<int> _timeStamps;
    private List<string> _voiceKeys;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public long ConId
    {
      get { return _conId; }
      set { __isset.conId = true; _conId = value; }
    }

    public List<int> TimeStamps
    {
      get { return _timeStamps; }
      set { __isset.timeStamps = true; _timeStamps = value; }
    }

    public List<string> VoiceKeys
    {
      get { return _voiceKeys; }
      set { __isset.voiceKeys = true; _voiceKeys = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool conId;
      public bool timeStamps;
      public bool voiceKeys;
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
            if (field.Type == TType.I64)
              ConId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // I32 elements are assumed for id 3.
            if (field.Type == TType.List)
            {
              List<int> _c1 = new List<int>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI32());
              }
              iprot.ReadListEnd();
              TimeStamps = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            // Strings are read one per counted entry.
            if (field.Type == TType.List)
            {
              List<string> _c1 = new List<string>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadString());
              }
              iprot.ReadListEnd();
              VoiceKeys = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCVoiceMailListMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.conId)
      {
        oprot.WriteFieldBegin(new TField("conId", TType.I64, 2));
        oprot.WriteI64(ConId);
        oprot.WriteFieldEnd();
      }
      // Header (I32, Count), followed by the values.
      if (TimeStamps != null && __isset.timeStamps)
      {
        oprot.WriteFieldBegin(new TField("timeStamps", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.I32, TimeStamps.Count));
        foreach (int _e1 in TimeStamps)
        {
          oprot.WriteI32(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (VoiceKeys != null && __isset.voiceKeys)
      {
        oprot.WriteFieldBegin(new TField("voiceKeys", TType.List, 4));
        oprot.WriteListBegin(new TList(TType.String, VoiceKeys.Count));
        foreach (string _e1 in VoiceKeys)
        {
          oprot.WriteString(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCVoiceMailListMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",ConId: ");
      sb.Append(ConId);
      sb.Append(",TimeStamps: ");
      sb.Append(TimeStamps);
      sb.Append(",VoiceKeys: ");
      sb.Append(VoiceKeys);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32, BlessCount, at id 1.
  /// </summary>
  [Serializable]
  public class SCWeddingBlessCountMsg : TBase
  {
    private int _blessCount;

    public int BlessCount
    {
      get { return _blessCount; }
      set { __isset.blessCount = true; _blessCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool blessCount;
    }

    /// <summary>
    /// Only an I32 is accepted.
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
              BlessCount = iprot.ReadI32();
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
    /// Written whenever it is flagged.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCWeddingBlessCountMsg"));
      if (__isset.blessCount)
      {
        oprot.WriteFieldBegin(new TField("blessCount", TType.I32, 1));
        oprot.WriteI32(BlessCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCWeddingBlessCountMsg(");
      sb.Append("BlessCount: ");
      sb.Append(BlessCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One WeddingStep enum carried as I32, at id 1.
  /// </summary>
  [Serializable]
  public class SCWeddingStepMsg : TBase
  {
    private WeddingStep _nextWeddingStep;

    public WeddingStep NextWeddingStep
    {
      get { return _nextWeddingStep; }
      set { __isset.nextWeddingStep = true; _nextWeddingStep = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool nextWeddingStep;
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
            // The cast is unchecked, so any int is kept.
            if (field.Type == TType.I32)
              NextWeddingStep = (WeddingStep)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCWeddingStepMsg"));
      // Sent as its underlying int.
      if (__isset.nextWeddingStep)
      {
        oprot.WriteFieldBegin(new TField("nextWeddingStep", TType.I32, 1));
        oprot.WriteI32((int)NextWeddingStep);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCWeddingStepMsg(");
      sb.Append("NextWeddingStep: ");
      sb.Append(NextWeddingStep);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Ten fields: four strings, two I64 values, two bytes, an I32 and a nested PlayerBaseInfo
  /// struct.
  /// </summary>
  [Serializable]
  public class SCWhisperMsg : TBase
  {
    private string _content;
    private long _fromAccountId;
    private long _fromCharId;
    private string _fromHeaderIcon;
    private string _fromName;
    /// <summary>
    /// FromPlayer is a nested struct.
    /// </summary>
    private PlayerBaseInfo _fromPlayer;
    private byte _fromSex;
    private int _fromVipLevel;
    private string _soundNameKey;
    private byte _status;

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public long FromAccountId
    {
      get { return _fromAccountId; }
      set { __isset.fromAccountId = true; _fromAccountId = value; }
    }

    public long FromCharId
    {
      get { return _fromCharId; }
      set { __isset.fromCharId = true; _fromCharId = value; }
    }

    public string FromHeaderIcon
    {
      get { return _fromHeaderIcon; }
      set { __isset.fromHeaderIcon = true; _fromHeaderIcon = value; }
    }

    public string FromName
    {
      get { return _fromName; }
      set { __isset.fromName = true; _fromName = value; }
    }

    public PlayerBaseInfo FromPlayer
    {
      get { return _fromPlayer; }
      set { __isset.fromPlayer = true; _fromPlayer = value; }
    }

    public byte FromSex
    {
      get { return _fromSex; }
      set { __isset.fromSex = true; _fromSex = value; }
    }

    public int FromVipLevel
    {
      get { return _fromVipLevel; }
      set { __isset.fromVipLevel = true; _fromVipLevel = value; }
    }

    public string SoundNameKey
    {
      get { return _soundNameKey; }
      set { __isset.soundNameKey = true; _soundNameKey = value; }
    }

    public byte Status
    {
      get { return _status; }
      set { __isset.status = true; _status = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool fromAccountId;
      public bool fromCharId;
      public bool fromHeaderIcon;
      public bool fromName;
      public bool fromPlayer;
      public bool fromSex;
      public bool fromVipLevel;
      public bool soundNameKey;
      public bool status;
    }

    /// <summary>
    /// Matches ids 1 to 10.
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
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              FromAccountId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I64)
              FromCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
              FromHeaderIcon = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.String)
              FromName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            // A fresh PlayerBaseInfo is read for id 6.
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              FromPlayer = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.Byte)
              FromSex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I32)
              FromVipLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.String)
              SoundNameKey = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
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

    /// <summary>
    /// Written in id order.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCWhisperMsg"));
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (__isset.fromAccountId)
      {
        oprot.WriteFieldBegin(new TField("fromAccountId", TType.I64, 2));
        oprot.WriteI64(FromAccountId);
        oprot.WriteFieldEnd();
      }
      if (__isset.fromCharId)
      {
        oprot.WriteFieldBegin(new TField("fromCharId", TType.I64, 3));
        oprot.WriteI64(FromCharId);
        oprot.WriteFieldEnd();
      }
      if (FromHeaderIcon != null && __isset.fromHeaderIcon)
      {
        oprot.WriteFieldBegin(new TField("fromHeaderIcon", TType.String, 4));
        oprot.WriteString(FromHeaderIcon);
        oprot.WriteFieldEnd();
      }
      if (FromName != null && __isset.fromName)
      {
        oprot.WriteFieldBegin(new TField("fromName", TType.String, 5));
        oprot.WriteString(FromName);
        oprot.WriteFieldEnd();
      }
      // Nested struct.
      if (FromPlayer != null && __isset.fromPlayer)
      {
        oprot.WriteFieldBegin(new TField("fromPlayer", TType.Struct, 6));
        FromPlayer.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.fromSex)
      {
        oprot.WriteFieldBegin(new TField("fromSex", TType.Byte, 7));
        oprot.WriteByte(FromSex);
        oprot.WriteFieldEnd();
      }
      if (__isset.fromVipLevel)
      {
        oprot.WriteFieldBegin(new TField("fromVipLevel", TType.I32, 8));
        oprot.WriteI32(FromVipLevel);
        oprot.WriteFieldEnd();
      }
      if (SoundNameKey != null && __isset.soundNameKey)
      {
        oprot.WriteFieldBegin(new TField("soundNameKey", TType.String, 9));
        oprot.WriteString(SoundNameKey);
        oprot.WriteFieldEnd();
      }
      if (__isset.status)
      {
        oprot.WriteFieldBegin(new TField("status", TType.Byte, 10));
        oprot.WriteByte(Status);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// FromPlayer is null-checked.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCWhisperMsg(");
      sb.Append("Content: ");
      sb.Append(Content);
      sb.Append(",FromAccountId: ");
      sb.Append(FromAccountId);
      sb.Append(",FromCharId: ");
      sb.Append(FromCharId);
      sb.Append(",FromHeaderIcon: ");
      sb.Append(FromHeaderIcon);
      sb.Append(",FromName: ");
      sb.Append(FromName);
      sb.Append(",FromPlayer: ");
      sb.Append(FromPlayer == null ? "<null>" : FromPlayer.ToString());
      sb.Append(",FromSex: ");
      sb.Append(FromSex);
      sb.Append(",FromVipLevel: ");
      sb.Append(FromVipLevel);
      sb.Append(",SoundNameKey: ");
      sb.Append(SoundNameKey);
      sb.Append(",Status: ");
      sb.Append(Status);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// CharId as I64 at id 1, Type as a WishType enum carried as I32 at id 2, and Wishes as a list at
  /// id 3.
  /// </summary>
  [Serializable]
  public class SCWishListMsg : TBase
  {
    private long _charId;
    private WishType _type;
    private List<Wish> _wishes;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public WishType Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public List<Wish> Wishes
    {
      get { return _wishes; }
      set { __isset.wishes = true; _wishes = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool type;
      public bool wishes;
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
            // The enum cast is unchecked.
            if (field.Type == TType.I32)
              Type = (WishType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.List)
            {
              List<Wish> _c1 = new List<Wish>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                Wish _s4 = new Wish();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Wishes = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCWishListMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 2));
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      // Wishes must be non-null to be sent.
      if (Wishes != null && __isset.wishes)
      {
        oprot.WriteFieldBegin(new TField("wishes", TType.List, 3));
        oprot.WriteListBegin(new TList(TType.Struct, Wishes.Count));
        foreach (Wish _e1 in Wishes)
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
      StringBuilder sb = new StringBuilder("SCWishListMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(",Wishes: ");
      sb.Append(Wishes);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Argv as a string list at id 1, MessageId as I16 at id 2 and Type as I32 at id 3.
  /// </summary>
  [Serializable]
  public class SCWorldNoticeMsg : TBase
  {
    private List<string> _argv;
    private short _messageId;
    private int _type;

    public List<string> Argv
    {
      get { return _argv; }
      set { __isset.argv = true; _argv = value; }
    }

    public short MessageId
    {
      get { return _messageId; }
      set { __isset.messageId = true; _messageId = value; }
    }

    /// <summary>
    /// Type is a plain int here, unlike the enum-typed Type in SCStartFreeLotteryMsg, so no cast is
    /// made.
    /// </summary>
    public int Type
    {
      get { return _type; }
      set { __isset.type = true; _type = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool argv;
      public bool messageId;
      public bool type;
    }

    /// <summary>
    /// Each id is matched against its own wire type.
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
            if (field.Type == TType.List)
            {
              List<string> _c1 = new List<string>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadString());
              }
              iprot.ReadListEnd();
              Argv = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I16)
              MessageId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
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

    /// <summary>
    /// Written in id order.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCWorldNoticeMsg"));
      if (Argv != null && __isset.argv)
      {
        oprot.WriteFieldBegin(new TField("argv", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.String, Argv.Count));
        foreach (string _e1 in Argv)
        {
          oprot.WriteString(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.messageId)
      {
        oprot.WriteFieldBegin(new TField("messageId", TType.I16, 2));
        oprot.WriteI16(MessageId);
        oprot.WriteFieldEnd();
      }
      if (__isset.type)
      {
        oprot.WriteFieldBegin(new TField("type", TType.I32, 3));
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCWorldNoticeMsg(");
      sb.Append("Argv: ");
      sb.Append(Argv);
      sb.Append(",MessageId: ");
      sb.Append(MessageId);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32, IdHadTaken, at id 1.
  /// </summary>
  [Serializable]
  public class SCYearsOfMarriedMsg : TBase
  {
    private int _idHadTaken;

    public int IdHadTaken
    {
      get { return _idHadTaken; }
      set { __isset.idHadTaken = true; _idHadTaken = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool idHadTaken;
    }

    /// <summary>
    /// Only an I32 is accepted.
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
              IdHadTaken = iprot.ReadI32();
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
    /// Written whenever it is flagged.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCYearsOfMarriedMsg"));
      if (__isset.idHadTaken)
      {
        oprot.WriteFieldBegin(new TField("idHadTaken", TType.I32, 1));
        oprot.WriteI32(IdHadTaken);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCYearsOfMarriedMsg(");
      sb.Append("IdHadTaken: ");
      sb.Append(IdHadTaken);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
