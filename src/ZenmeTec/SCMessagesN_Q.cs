/*
 * Server messages (SC...Msg, N to Q) of the game protocol.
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
  /// Carries one optional list of BusinessCardInfo records under field id 1. The list travels as a
  /// Thrift list of structs. Each element encodes and decodes itself through its own Read and
  /// Write, so this class only frames the count, the element type and the field around them.
  /// </summary>
  [Serializable]
  public class SCNearCharacterMsg : TBase
  {
    /// <summary>
    /// Backing field. Read reaches it only through the CharInfos setter, so the value and its flag
    /// always change together during decoding.
    /// </summary>
    private List<BusinessCardInfo> _charInfos;

    public List<BusinessCardInfo> CharInfos
    {
      get { return _charInfos; }
      // Assigning null still raises the flag, yet Write then leaves the field out because of its
      // null test. So null and never-set look the same on the wire. An empty list is not null: it
      // is sent as field 1 with a count of 0.
      set { __isset.charInfos = true; _charInfos = value; }
    }

    /// <summary>
    /// __isset is a public, mutable struct field. A caller can lower a flag directly, as in
    /// msg.__isset.charInfos = false, to keep a value in memory but omit it from the next Write. In
    /// this class only the setter raises the flag.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// The nested struct carries the [Serializable] attribute as well. Without it, .NET
    /// serialization of this [Serializable] class would fail on the __isset field, because every
    /// field of a serializable class must itself be serializable.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool charInfos;
    }

    /// <summary>
    /// Reads field headers until the Stop marker. A field with id 1 but a wire type other than List
    /// is skipped like an unknown one, leaving CharInfos and its flag untouched. Read never clears
    /// flags or earlier values. Reading into a reused instance therefore keeps data from the
    /// previous message for any field the new one lacks.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      // The value ReadStructBegin returns is ignored, so any struct name the writer's protocol
      // carries plays no part in decoding.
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
              // The list is built in a local and assigned only after ReadListEnd. If reading an
              // element throws, CharInfos keeps its earlier value instead of holding a half-filled
              // list.
              List<BusinessCardInfo> _c1 = new List<BusinessCardInfo>();
              TList _h2 = iprot.ReadListBegin();
              // The loop runs exactly the count from the list header. A header count of 0 yields
              // an empty, non-null list and still raises the flag. The element type in the header
              // is never compared with Struct.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BusinessCardInfo _s4 = new BusinessCardInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CharInfos = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // ReadFieldEnd follows every field, skipped ones included, which keeps protocols that
        // track field nesting in step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the set fields in ascending id order. The Stop marker and the struct end come last
    /// even when no field was written, so a reader always finds where this struct stops.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCNearCharacterMsg"));
      if (CharInfos != null && __isset.charInfos)
      {
        oprot.WriteFieldBegin(new TField("charInfos", TType.List, 1));
        // The count written into the header must equal the number of element writes that follow,
        // because the reader loops by that count. For example, 3 cards give header (Struct, 3),
        // then three nested structs, then the list end.
        oprot.WriteListBegin(new TList(TType.Struct, CharInfos.Count));
        foreach (BusinessCardInfo _e1 in CharInfos)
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
    /// StringBuilder.Append(object) calls the list's own ToString, which for List&lt;T&gt; yields
    /// the type name rather than the elements. A null list appends nothing.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCNearCharacterMsg(");
      sb.Append("CharInfos: ");
      sb.Append(CharInfos);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields, so there is no __isset struct. Two instances differ only in their type.
  /// </summary>
  [Serializable]
  public class SCNewAwardNotificationMsg : TBase
  {
    /// <summary>
    /// The only case is default, so every incoming field of any id or type is skipped until Stop. A
    /// sender that adds fields to this message is still read without error, but their values are
    /// dropped.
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

    /// <summary>
    /// Writes an empty struct: the begin, the Stop marker, then the end.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCNewAwardNotificationMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Yields the fixed text SCNewAwardNotificationMsg() for every instance.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCNewAwardNotificationMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds one optional string, Name, under field id 1 with wire type String.
  /// </summary>
  [Serializable]
  public class SCNewCharRandNameMsg : TBase
  {
    private string _name;

    public string Name
    {
      get { return _name; }
      // An empty string is not null, so it raises the flag and Write sends a String field of
      // length zero. Only null is left out.
      set { __isset.name = true; _name = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
    }

    /// <summary>
    /// If id 1 arrives twice, the second value replaces the first, because each passes through the
    /// setter. A non-String type under id 1 is skipped, and Name keeps its prior state.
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
              Name = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("SCNewCharRandNameMsg"));
      // Both tests matter. The flag test honours a flag lowered by hand through __isset even when
      // Name still holds text. The null test keeps WriteString from receiving null after null was
      // assigned through the setter.
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 1));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null Name appends nothing, so the output reads SCNewCharRandNameMsg(Name: ) with no
    /// marker. This differs from the &lt;null&gt; that the struct-valued fields in this file print.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCNewCharRandNameMsg(");
      sb.Append("Name: ");
      sb.Append(Name);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries an optional list of PrizeFieldInfo structs under id 1, framed the same way as
  /// SCNearCharacterMsg. Each element is created fresh with new PrizeFieldInfo() and fills itself
  /// through its own Read.
  /// </summary>
  [Serializable]
  public class SCNewGMPrizesMsg : TBase
  {
    private List<PrizeFieldInfo> _prizeFieldInfos;

    public List<PrizeFieldInfo> PrizeFieldInfos
    {
      get { return _prizeFieldInfos; }
      set { __isset.prizeFieldInfos = true; _prizeFieldInfos = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool prizeFieldInfos;
    }

    /// <summary>
    /// A List-typed id 1 is read element by element. Any other type or id goes to
    /// TProtocolUtil.Skip, which consumes the whole value, nested contents included, so the next
    /// field header is read from the right position.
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
              List<PrizeFieldInfo> _c1 = new List<PrizeFieldInfo>();
              TList _h2 = iprot.ReadListBegin();
              // Example: a header with count 2 triggers two PrizeFieldInfo reads, then
              // ReadListEnd. PrizeFieldInfos then holds a list of 2 and its flag is raised.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                PrizeFieldInfo _s4 = new PrizeFieldInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              PrizeFieldInfos = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCNewGMPrizesMsg"));
      // The list is written with element type Struct. The reader above checks only the outer field
      // type, not the element type recorded in the header.
      if (PrizeFieldInfos != null && __isset.prizeFieldInfos)
      {
        oprot.WriteFieldBegin(new TField("prizeFieldInfos", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, PrizeFieldInfos.Count));
        foreach (PrizeFieldInfo _e1 in PrizeFieldInfos)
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
    /// Appends the list through Append(object), so the text shows the list's type name rather than
    /// its prizes.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCNewGMPrizesMsg(");
      sb.Append("PrizeFieldInfos: ");
      sb.Append(PrizeFieldInfos);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Another message with no fields of its own. Its Read, Write and ToString behave like those of
  /// SCNewAwardNotificationMsg and differ only in the struct name written.
  /// </summary>
  [Serializable]
  public class SCNewLoginAwardMsg : TBase
  {
    /// <summary>
    /// Skips every field it meets until Stop, so nothing from the wire is kept.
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

    /// <summary>
    /// The struct name given to TStruct is never checked by any Read in this file, since each
    /// ignores what ReadStructBegin returns. Decoding therefore does not depend on it.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCNewLoginAwardMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCNewLoginAwardMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Wraps one optional nested Mail struct under id 1. The nested struct is read and written by
  /// Mail's own methods, between this class's field begin and field end calls.
  /// </summary>
  [Serializable]
  public class SCNewMailMsg : TBase
  {
    private Mail _mail;

    public Mail Mail
    {
      get { return _mail; }
      set { __isset.mail = true; _mail = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool mail;
    }

    /// <summary>
    /// A fresh Mail is created for each id 1 field, so a repeated field replaces the earlier object
    /// rather than merging into it. A non-Struct type under id 1 is skipped.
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
            if (field.Type == TType.Struct)
            {
              // The nested object is assigned to Mail only after its own Read returns. A failure
              // inside the nested read leaves Mail as it was.
              Mail _s1 = new Mail();
              _s1.Read(iprot);
              Mail = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCNewMailMsg"));
      // The nested write sits between WriteFieldBegin and WriteFieldEnd. The reader's case 1 then
      // finds a Struct field whose body Mail.Read consumes.
      if (Mail != null && __isset.mail)
      {
        oprot.WriteFieldBegin(new TField("mail", TType.Struct, 1));
        Mail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null Mail prints &lt;null&gt;. A set one prints Mail's own ToString, nested inside the
    /// parentheses.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCNewMailMsg(");
      sb.Append("Mail: ");
      sb.Append(Mail == null ? "<null>" : Mail.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Pairs an int CurCourseId (id 1, I32) with an optional nested CourseTaskData (id 2, Struct).
  /// The two are read and written independently, so either can be present without the other.
  /// </summary>
  [Serializable]
  public class SCNextCourseMsg : TBase
  {
    private int _curCourseId;
    private CourseTaskData _nextCourseTaskData;

    public int CurCourseId
    {
      get { return _curCourseId; }
      // The int has no null to test, so its flag alone decides whether Write sends it. Assigning 0
      // through the setter still sends a 0.
      set { __isset.curCourseId = true; _curCourseId = value; }
    }

    public CourseTaskData NextCourseTaskData
    {
      get { return _nextCourseTaskData; }
      set { __isset.nextCourseTaskData = true; _nextCourseTaskData = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool curCourseId;
      public bool nextCourseTaskData;
    }

    /// <summary>
    /// Fields may arrive in any order, since the switch goes by id rather than position. For
    /// example, id 2 before id 1 fills NextCourseTaskData first and CurCourseId second, with the
    /// same end state as the reverse order.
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
              CurCourseId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Struct)
            {
              // A new CourseTaskData reads its own body, then replaces any earlier one through the
              // setter.
              CourseTaskData _s1 = new CourseTaskData();
              _s1.Read(iprot);
              NextCourseTaskData = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCNextCourseMsg"));
      // An unset course id is omitted entirely, although the getter returns 0. A reader of the
      // sent message sees its flag false, not a 0 value.
      if (__isset.curCourseId)
      {
        oprot.WriteFieldBegin(new TField("curCourseId", TType.I32, 1));
        oprot.WriteI32(CurCourseId);
        oprot.WriteFieldEnd();
      }
      if (NextCourseTaskData != null && __isset.nextCourseTaskData)
      {
        oprot.WriteFieldBegin(new TField("nextCourseTaskData", TType.Struct, 2));
        NextCourseTaskData.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// CurCourseId prints as 0 when never set, so this text cannot tell unset from zero;
    /// __isset.curCourseId can. A null NextCourseTaskData prints &lt;null&gt;.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCNextCourseMsg(");
      sb.Append("CurCourseId: ");
      sb.Append(CurCourseId);
      sb.Append(",NextCourseTaskData: ");
      sb.Append(NextCourseTaskData == null ? "<null>" : NextCourseTaskData.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries an optional list of Notification structs under id 1. The list is read into a new
  /// List&lt;Notification&gt; and written with element type Struct.
  /// </summary>
  [Serializable]
  public class SCNotificationListMsg : TBase
  {
    private List<Notification> _notificationList;

    public List<Notification> NotificationList
    {
      get { return _notificationList; }
      set { __isset.notificationList = true; _notificationList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool notificationList;
    }

    /// <summary>
    /// Each Notification is read into its own new instance. No instance is reused between elements
    /// or between calls.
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
              List<Notification> _c1 = new List<Notification>();
              // The loop follows only the header count. With a count of 0, ReadListEnd follows at
              // once and NotificationList becomes an empty list with its flag raised.
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                Notification _s4 = new Notification();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              NotificationList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCNotificationListMsg"));
      // Order is kept across a round trip. Read appends in arrival order, and foreach over a
      // List<T> goes from index 0 upward, so each Notification keeps its index.
      if (NotificationList != null && __isset.notificationList)
      {
        oprot.WriteFieldBegin(new TField("notificationList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, NotificationList.Count));
        foreach (Notification _e1 in NotificationList)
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
    /// The list appears as its type name through Append(object), or as nothing when null.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCNotificationListMsg(");
      sb.Append("NotificationList: ");
      sb.Append(NotificationList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries three optional fields: a list of i64 values (id 1), a map from i64 to i32 (id 2) and
  /// an i32 Tid (id 3). The list and map hold plain values, so no nested Read or Write calls are
  /// made.
  /// </summary>
  [Serializable]
  public class SCOnlineFriendListMsg : TBase
  {
    private List<long> _onlineFriendCharIdList;
    private Dictionary<long, int> _onlineFriendRomeIdList;
    private int _tid;

    public List<long> OnlineFriendCharIdList
    {
      get { return _onlineFriendCharIdList; }
      set { __isset.onlineFriendCharIdList = true; _onlineFriendCharIdList = value; }
    }

    public Dictionary<long, int> OnlineFriendRomeIdList
    {
      get { return _onlineFriendRomeIdList; }
      set { __isset.onlineFriendRomeIdList = true; _onlineFriendRomeIdList = value; }
    }

    public int Tid
    {
      get { return _tid; }
      set { __isset.tid = true; _tid = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool onlineFriendCharIdList;
      public bool onlineFriendRomeIdList;
      public bool tid;
    }

    /// <summary>
    /// Each case checks the wire type first. A map sent under id 1, or a list under id 2, is
    /// skipped whole, and that property keeps its prior state.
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
              // Elements are read straight with ReadI64. The element type declared in the list
              // header is not compared with I64.
              List<long> _c1 = new List<long>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI64());
              }
              iprot.ReadListEnd();
              OnlineFriendCharIdList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Map)
            {
              // The map is built in a local and assigned after ReadMapEnd. A failure partway
              // therefore leaves OnlineFriendRomeIdList unchanged.
              Dictionary<long, int> _c1 = new Dictionary<long, int>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                long _k4;
                int _v5;
                // For each entry the key is read before the value, matching the order in which
                // Write emits them.
                _k4 = iprot.ReadI64();
                _v5 = iprot.ReadI32();
                // Indexer assignment lets a repeated key overwrite rather than throw, as Add
                // would. For example, entries (7, 1) then (7, 2) leave a single entry 7 → 2 and a
                // Count of 1, although the header said 2.
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              OnlineFriendRomeIdList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Tid = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCOnlineFriendListMsg"));
      if (OnlineFriendCharIdList != null && __isset.onlineFriendCharIdList)
      {
        oprot.WriteFieldBegin(new TField("onlineFriendCharIdList", TType.List, 1));
        // The header declares I64 elements and the current count. Each id then goes out through
        // WriteI64, in list order.
        oprot.WriteListBegin(new TList(TType.I64, OnlineFriendCharIdList.Count));
        foreach (long _e1 in OnlineFriendCharIdList)
        {
          oprot.WriteI64(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (OnlineFriendRomeIdList != null && __isset.onlineFriendRomeIdList)
      {
        oprot.WriteFieldBegin(new TField("onlineFriendRomeIdList", TType.Map, 2));
        // The map header carries key type I64, value type I32 and Dictionary.Count, which equals
        // the number of keys the loop below visits.
        oprot.WriteMapBegin(new TMap(TType.I64, TType.I32, OnlineFriendRomeIdList.Count));
        // Walks Keys and looks each value up again by key. Pairs come out in the Dictionary's
        // enumeration order. Read does not depend on that order, because it rebuilds the map by
        // key.
        foreach (long _e1 in OnlineFriendRomeIdList.Keys)
        {
          oprot.WriteI64(_e1);
          oprot.WriteI32(OnlineFriendRomeIdList[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      // Tid goes out whenever it was set through its property, including when its value is 0.
      if (__isset.tid)
      {
        oprot.WriteFieldBegin(new TField("tid", TType.I32, 3));
        oprot.WriteI32(Tid);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both collections print only their type names through Append(object). Tid prints its number,
    /// 0 when unset.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCOnlineFriendListMsg(");
      sb.Append("OnlineFriendCharIdList: ");
      sb.Append(OnlineFriendCharIdList);
      sb.Append(",OnlineFriendRomeIdList: ");
      sb.Append(OnlineFriendRomeIdList);
      sb.Append(",Tid: ");
      sb.Append(Tid);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds three optional values: a short LangId sent as I16 (id 1), a ResultOperType enum sent as
  /// its I32 number (id 2) and an int Result (id 3).
  /// </summary>
  [Serializable]
  public class SCOperResultMsg : TBase
  {
    private short _langId;
    private ResultOperType _operType;
    private int _result;

    public short LangId
    {
      get { return _langId; }
      set { __isset.langId = true; _langId = value; }
    }

    public ResultOperType OperType
    {
      get { return _operType; }
      set { __isset.operType = true; _operType = value; }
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
      public bool langId;
      public bool operType;
      public bool result;
    }

    /// <summary>
    /// LangId is accepted only with wire type I16. An I32 under id 1 is skipped rather than
    /// narrowed, so the sender must use the 16-bit type for the value to be kept.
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
              LangId = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // The cast to ResultOperType accepts any int, including numbers with no named member.
            // Such a value is stored as it is and written back unchanged by Write.
            if (field.Type == TType.I32)
              OperType = (ResultOperType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCOperResultMsg"));
      if (__isset.langId)
      {
        oprot.WriteFieldBegin(new TField("langId", TType.I16, 1));
        oprot.WriteI16(LangId);
        oprot.WriteFieldEnd();
      }
      if (__isset.operType)
      {
        oprot.WriteFieldBegin(new TField("operType", TType.I32, 2));
        // The enum is written through an int cast, so its underlying number, not its name, is what
        // travels.
        oprot.WriteI32((int)OperType);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.I32, 3));
        oprot.WriteI32(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCOperResultMsg(");
      sb.Append("LangId: ");
      sb.Append(LangId);
      sb.Append(",OperType: ");
      // Appending an enum prints its member name, or the bare number when the value has no named
      // member.
      sb.Append(OperType);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one optional long, WishId, under id 1 as an I64.
  /// </summary>
  [Serializable]
  public class SCOverWishOkMsg : TBase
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

    /// <summary>
    /// Only an I64 under id 1 sets WishId. An I32 in that place is skipped, not widened.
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
      oprot.WriteStructBegin(new TStruct("SCOverWishOkMsg"));
      // WishId is sent whenever its flag is raised, whatever the value, 0 and negative numbers
      // included.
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
      StringBuilder sb = new StringBuilder("SCOverWishOkMsg(");
      sb.Append("WishId: ");
      sb.Append(WishId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one optional int, Increment, under id 1 as I32. The value passes through as read, with
  /// no range check, so negative numbers travel too.
  /// </summary>
  [Serializable]
  public class SCPeriodAddPowerResultMsg : TBase
  {
    private int _increment;

    public int Increment
    {
      get { return _increment; }
      set { __isset.increment = true; _increment = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool increment;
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
              Increment = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCPeriodAddPowerResultMsg"));
      // An Increment never assigned stays out of the message. The receiver then has
      // __isset.increment false and a getter value of 0.
      if (__isset.increment)
      {
        oprot.WriteFieldBegin(new TField("increment", TType.I32, 1));
        oprot.WriteI32(Increment);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPeriodAddPowerResultMsg(");
      sb.Append("Increment: ");
      sb.Append(Increment);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Combines a PicAction enum (id 1, I32), a string Pic (id 2) and an int State (id 3). Each is
  /// optional and each is checked on its own in Write.
  /// </summary>
  [Serializable]
  public class SCPicActionResultMsg : TBase
  {
    private PicAction _action;
    private string _pic;
    private int _state;

    public PicAction Action
    {
      get { return _action; }
      set { __isset.action = true; _action = value; }
    }

    public string Pic
    {
      get { return _pic; }
      set { __isset.pic = true; _pic = value; }
    }

    public int State
    {
      get { return _state; }
      set { __isset.state = true; _state = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool action;
      public bool pic;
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
            // As with the other enum fields in this file, the cast keeps any I32 number without
            // checking it against PicAction's members.
            if (field.Type == TType.I32)
              Action = (PicAction)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Pic here is a plain string, accepted only with the String wire type.
            if (field.Type == TType.String)
              Pic = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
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
      oprot.WriteStructBegin(new TStruct("SCPicActionResultMsg"));
      if (__isset.action)
      {
        oprot.WriteFieldBegin(new TField("action", TType.I32, 1));
        oprot.WriteI32((int)Action);
        oprot.WriteFieldEnd();
      }
      // Pic is the only field in this message with a null test. Action and State are value types,
      // so only their flags decide whether they are written.
      if (Pic != null && __isset.pic)
      {
        oprot.WriteFieldBegin(new TField("pic", TType.String, 2));
        oprot.WriteString(Pic);
        oprot.WriteFieldEnd();
      }
      if (__isset.state)
      {
        oprot.WriteFieldBegin(new TField("state", TType.I32, 3));
        oprot.WriteI32(State);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null Pic appends nothing. Action prints its enum name or number, and State its int, which
    /// is 0 when unset.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPicActionResultMsg(");
      sb.Append("Action: ");
      sb.Append(Action);
      sb.Append(",Pic: ");
      sb.Append(Pic);
      sb.Append(",State: ");
      sb.Append(State);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Wraps one optional nested Picture under id 1. Unlike SCPicActionResultMsg, whose Pic is a
  /// string, this Pic is a struct read and written by Picture's own methods.
  /// </summary>
  [Serializable]
  public class SCPicUploadOkMsg : TBase
  {
    private Picture _pic;

    public Picture Pic
    {
      get { return _pic; }
      set { __isset.pic = true; _pic = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool pic;
    }

    /// <summary>
    /// Only a Struct under id 1 is taken as the Picture. A String there is skipped, so a sender
    /// using the string form of Pic leaves this one unset.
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
            if (field.Type == TType.Struct)
            {
              // A new Picture is created for each such field and assigned only after its own Read
              // completes.
              Picture _s1 = new Picture();
              _s1.Read(iprot);
              Pic = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCPicUploadOkMsg"));
      if (Pic != null && __isset.pic)
      {
        oprot.WriteFieldBegin(new TField("pic", TType.Struct, 1));
        Pic.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPicUploadOkMsg(");
      sb.Append("Pic: ");
      // A null Pic prints <null>. Otherwise Picture's own text is placed inline.
      sb.Append(Pic == null ? "<null>" : Pic.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds four optional fields: a long CharId (id 1), a string CharName (id 2), a list of Picture
  /// structs Ps (id 3) and an int Total (id 4). Nothing in the class ties Total to Ps.Count, so the
  /// two may differ.
  /// </summary>
  [Serializable]
  public class SCPicturesMsg : TBase
  {
    private long _charId;
    private string _charName;
    private List<Picture> _ps;
    private int _total;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public string CharName
    {
      get { return _charName; }
      set { __isset.charName = true; _charName = value; }
    }

    public List<Picture> Ps
    {
      get { return _ps; }
      set { __isset.ps = true; _ps = value; }
    }

    public int Total
    {
      get { return _total; }
      set { __isset.total = true; _total = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool charName;
      public bool ps;
      public bool total;
    }

    /// <summary>
    /// Field cases are independent. For example, a message carrying only ids 1 and 3 sets CharId
    /// and Ps and their flags. CharName stays null and Total stays 0, both with flags false.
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
            if (field.Type == TType.String)
              CharName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.List)
            {
              // Each Picture is read into a new instance and appended in wire order. The list
              // replaces Ps only once the whole list has been read.
              List<Picture> _c1 = new List<Picture>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                Picture _s4 = new Picture();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Ps = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              Total = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCPicturesMsg"));
      // Write emits fields in id order 1 to 4. The null check applies only to the two
      // reference-typed fields, CharName and Ps.
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (CharName != null && __isset.charName)
      {
        oprot.WriteFieldBegin(new TField("charName", TType.String, 2));
        oprot.WriteString(CharName);
        oprot.WriteFieldEnd();
      }
      if (Ps != null && __isset.ps)
      {
        oprot.WriteFieldBegin(new TField("ps", TType.List, 3));
        // The header count is Ps.Count at this moment. For example, 5 pictures with Total set to
        // 20 send a list count of 5 and, separately, a Total of 20.
        oprot.WriteListBegin(new TList(TType.Struct, Ps.Count));
        foreach (Picture _e1 in Ps)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.total)
      {
        oprot.WriteFieldBegin(new TField("total", TType.I32, 4));
        oprot.WriteI32(Total);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Ps prints as its list type name. CharName prints nothing when null.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPicturesMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",CharName: ");
      sb.Append(CharName);
      sb.Append(",Ps: ");
      sb.Append(Ps);
      sb.Append(",Total: ");
      sb.Append(Total);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds two optional values: a long OrderId (id 1, I64) and an int Status (id 2, I32). Both are
  /// value types, so only their flags govern Write.
  /// </summary>
  [Serializable]
  public class SCPointOrderAppealMsg : TBase
  {
    private long _orderId;
    private int _status;

    public long OrderId
    {
      get { return _orderId; }
      set { __isset.orderId = true; _orderId = value; }
    }

    public int Status
    {
      get { return _status; }
      set { __isset.status = true; _status = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool orderId;
      public bool status;
    }

    /// <summary>
    /// An unknown id such as 3 is skipped, so this reader takes messages that carry extra fields
    /// and keeps only the two it knows.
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
              OrderId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              Status = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCPointOrderAppealMsg"));
      if (__isset.orderId)
      {
        oprot.WriteFieldBegin(new TField("orderId", TType.I64, 1));
        oprot.WriteI64(OrderId);
        oprot.WriteFieldEnd();
      }
      if (__isset.status)
      {
        oprot.WriteFieldBegin(new TField("status", TType.I32, 2));
        oprot.WriteI32(Status);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPointOrderAppealMsg(");
      sb.Append("OrderId: ");
      sb.Append(OrderId);
      sb.Append(",Status: ");
      sb.Append(Status);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds three optional values: a PointMallErrorCode enum (id 1), a long OrderId (id 2) and an
  /// int Result (id 3). The enum comes first on the wire.
  /// </summary>
  [Serializable]
  public class SCPointOrderCheckMsg : TBase
  {
    private PointMallErrorCode _errorCode;
    private long _orderId;
    private int _result;

    public PointMallErrorCode ErrorCode
    {
      get { return _errorCode; }
      set { __isset.errorCode = true; _errorCode = value; }
    }

    public long OrderId
    {
      get { return _orderId; }
      set { __isset.orderId = true; _orderId = value; }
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
      public bool orderId;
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
            // ErrorCode takes any I32 through the cast, whether or not it names a member of
            // PointMallErrorCode.
            if (field.Type == TType.I32)
              ErrorCode = (PointMallErrorCode)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I64)
              OrderId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCPointOrderCheckMsg"));
      // An ErrorCode never assigned is omitted. A reader's getter then returns the enum's default,
      // the value with number 0, and its flag stays false.
      if (__isset.errorCode)
      {
        oprot.WriteFieldBegin(new TField("errorCode", TType.I32, 1));
        oprot.WriteI32((int)ErrorCode);
        oprot.WriteFieldEnd();
      }
      if (__isset.orderId)
      {
        oprot.WriteFieldBegin(new TField("orderId", TType.I64, 2));
        oprot.WriteI64(OrderId);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.I32, 3));
        oprot.WriteI32(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPointOrderCheckMsg(");
      sb.Append("ErrorCode: ");
      sb.Append(ErrorCode);
      sb.Append(",OrderId: ");
      sb.Append(OrderId);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries only a long OrderId under id 1 as I64. Its Read and Write follow the same pattern as
  /// SCOverWishOkMsg, apart from the names.
  /// </summary>
  [Serializable]
  public class SCPointOrderIdMsg : TBase
  {
    private long _orderId;

    public long OrderId
    {
      get { return _orderId; }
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
            if (field.Type == TType.I64)
              OrderId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("SCPointOrderIdMsg"));
      if (__isset.orderId)
      {
        oprot.WriteFieldBegin(new TField("orderId", TType.I64, 1));
        oprot.WriteI64(OrderId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPointOrderIdMsg(");
      sb.Append("OrderId: ");
      sb.Append(OrderId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries an optional list of PointOrderInfo structs under id 1.
  /// </summary>
  [Serializable]
  public class SCPointOrderMsg : TBase
  {
    private List<PointOrderInfo> _orders;

    public List<PointOrderInfo> Orders
    {
      get { return _orders; }
      set { __isset.orders = true; _orders = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool orders;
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
              // The list is built locally, filled up to the header count, then assigned. An empty
              // list on the wire becomes an empty Orders with its flag raised.
              List<PointOrderInfo> _c1 = new List<PointOrderInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                PointOrderInfo _s4 = new PointOrderInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Orders = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCPointOrderMsg"));
      // An empty Orders still sends id 1 with a count of 0, so the receiver sees an empty list
      // rather than an absent field.
      if (Orders != null && __isset.orders)
      {
        oprot.WriteFieldBegin(new TField("orders", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Orders.Count));
        foreach (PointOrderInfo _e1 in Orders)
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
      StringBuilder sb = new StringBuilder("SCPointOrderMsg(");
      sb.Append("Orders: ");
      sb.Append(Orders);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one optional short, ErrorId, under id 1 as I16.
  /// </summary>
  [Serializable]
  public class SCPopLevelPrizeTipMsg : TBase
  {
    private short _errorId;

    public short ErrorId
    {
      get { return _errorId; }
      set { __isset.errorId = true; _errorId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool errorId;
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
            // Only I16 is accepted for ErrorId. Other integer widths under id 1 are skipped.
            if (field.Type == TType.I16)
              ErrorId = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("SCPopLevelPrizeTipMsg"));
      if (__isset.errorId)
      {
        oprot.WriteFieldBegin(new TField("errorId", TType.I16, 1));
        // WriteI16 takes the full short range, -32768 to 32767, so no narrowing happens between
        // the property and the wire.
        oprot.WriteI16(ErrorId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPopLevelPrizeTipMsg(");
      sb.Append("ErrorId: ");
      sb.Append(ErrorId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds two optional ints: CurrentLevel at id 1, written before SourceLevel at id 2. No relation
  /// between the two levels is checked.
  /// </summary>
  [Serializable]
  public class SCPopularityLevelUpMsg : TBase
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
    /// Each level is kept only if it arrives as I32. Either may be absent, leaving its getter at 0
    /// and its flag false.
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCPopularityLevelUpMsg"));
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
      StringBuilder sb = new StringBuilder("SCPopularityLevelUpMsg(");
      sb.Append("CurrentLevel: ");
      sb.Append(CurrentLevel);
      sb.Append(",SourceLevel: ");
      sb.Append(SourceLevel);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A message with no declared fields, handled the same way as SCNewLoginAwardMsg.
  /// </summary>
  [Serializable]
  public class SCPowerNotEnoughMsg : TBase
  {
    /// <summary>
    /// Any field present is skipped and discarded. Only the Stop marker ends the loop.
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
      oprot.WriteStructBegin(new TStruct("SCPowerNotEnoughMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPowerNotEnoughMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds two optional values: a long CharId (id 1, I64) and an int Status (id 2, I32).
  /// </summary>
  [Serializable]
  public class SCPrepareDanceStatusMsg : TBase
  {
    private long _charId;
    private int _status;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int Status
    {
      get { return _status; }
      set { __isset.status = true; _status = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool status;
    }

    /// <summary>
    /// CharId needs I64 on the wire. An I32 under id 1 is skipped rather than widened.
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
              Status = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCPrepareDanceStatusMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.status)
      {
        oprot.WriteFieldBegin(new TField("status", TType.I32, 2));
        oprot.WriteI32(Status);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCPrepareDanceStatusMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Status: ");
      sb.Append(Status);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one optional int, ItemId, under id 1 as I32.
  /// </summary>
  [Serializable]
  public class SCPutOnSuccessMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCPutOnSuccessMsg"));
      // An ItemId of 0 assigned through the setter is still sent. An ItemId that was never set is
      // left out.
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
      StringBuilder sb = new StringBuilder("SCPutOnSuccessMsg(");
      sb.Append("ItemId: ");
      sb.Append(ItemId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Another message with no declared fields. Read skips everything it meets, and Write emits only
  /// the Stop marker inside the struct.
  /// </summary>
  [Serializable]
  public class SCQueryBind3rdInfoResultMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCQueryBind3rdInfoResultMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCQueryBind3rdInfoResultMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a list of shorts (id 1), a list of lists of MusicRankPrize structs (id 2) and a string
  /// Title (id 3). Prizes is the only field in this file nested two list levels deep.
  /// </summary>
  [Serializable]
  public class SCQueryMusicActivityMsg : TBase
  {
    private List<short> _musicIdList;
    private List<List<MusicRankPrize>> _prizes;
    private string _title;

    public List<short> MusicIdList
    {
      get { return _musicIdList; }
      set { __isset.musicIdList = true; _musicIdList = value; }
    }

    public List<List<MusicRankPrize>> Prizes
    {
      get { return _prizes; }
      set { __isset.prizes = true; _prizes = value; }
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
      public bool musicIdList;
      public bool prizes;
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
            if (field.Type == TType.List)
            {
              // Ids are read with ReadI16. The element type in the list header is not checked
              // against I16.
              List<short> _c1 = new List<short>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI16());
              }
              iprot.ReadListEnd();
              MusicIdList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              // The outer and inner lists each have their own header, count and ReadListEnd. Each
              // inner list is added whole after its own end, so the outer order matches the wire.
              List<List<MusicRankPrize>> _c1 = new List<List<MusicRankPrize>>();
              TList _h2 = iprot.ReadListBegin();
              // Example: an outer count of 2, with a first inner count of 1 and a second of 0,
              // gives Prizes = [[p], []]. The empty inner list is kept as an element.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                List<MusicRankPrize> _c4 = new List<MusicRankPrize>();
                TList _h5 = iprot.ReadListBegin();
                // The inner loop uses its own header _h5 and index _i6, so the outer count in _h2
                // and the index _i3 are left alone.
                for (int _i6 = 0; _i6 < _h5.Count; ++_i6)
                {
                  MusicRankPrize _s7 = new MusicRankPrize();
                  _s7.Read(iprot);
                  _c4.Add(_s7);
                }
                iprot.ReadListEnd();
                _c1.Add(_c4);
              }
              iprot.ReadListEnd();
              Prizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCQueryMusicActivityMsg"));
      if (MusicIdList != null && __isset.musicIdList)
      {
        oprot.WriteFieldBegin(new TField("musicIdList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.I16, MusicIdList.Count));
        foreach (short _e1 in MusicIdList)
        {
          oprot.WriteI16(_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Prizes != null && __isset.prizes)
      {
        oprot.WriteFieldBegin(new TField("prizes", TType.List, 2));
        // The outer header declares element type List and Prizes.Count. Each inner list then
        // writes its own Struct header and count.
        oprot.WriteListBegin(new TList(TType.List, Prizes.Count));
        foreach (List<MusicRankPrize> _e1 in Prizes)
        {
          // Example: Prizes [[a, b], []] writes outer (List, 2), then inner (Struct, 2), a, b,
          // end, then inner (Struct, 0), end, then the outer end.
          oprot.WriteListBegin(new TList(TType.Struct, _e1.Count));
          foreach (MusicRankPrize _e2 in _e1)
          {
            _e2.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title)
      {
        oprot.WriteFieldBegin(new TField("title", TType.String, 3));
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCQueryMusicActivityMsg(");
      sb.Append("MusicIdList: ");
      sb.Append(MusicIdList);
      sb.Append(",Prizes: ");
      // Prizes prints only its outer list type name. MusicIdList does the same, and a null Title
      // appends nothing.
      sb.Append(Prizes);
      sb.Append(",Title: ");
      sb.Append(Title);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries an optional list of QuickMatchDancer structs under id 1, named dancerList.
  /// </summary>
  [Serializable]
  public class SCQuickDanceEnterInfoMsg : TBase
  {
    private List<QuickMatchDancer> _dancerList;

    public List<QuickMatchDancer> DancerList
    {
      get { return _dancerList; }
      set { __isset.dancerList = true; _dancerList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool dancerList;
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
              List<QuickMatchDancer> _c1 = new List<QuickMatchDancer>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                QuickMatchDancer _s4 = new QuickMatchDancer();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              DancerList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCQuickDanceEnterInfoMsg"));
      // The field id, field type and element type match those of SCQuickMatchCharList. Only the
      // names passed to TField and TStruct differ, and neither class's Read looks at names.
      if (DancerList != null && __isset.dancerList)
      {
        oprot.WriteFieldBegin(new TField("dancerList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, DancerList.Count));
        foreach (QuickMatchDancer _e1 in DancerList)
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
      StringBuilder sb = new StringBuilder("SCQuickDanceEnterInfoMsg(");
      sb.Append("DancerList: ");
      sb.Append(DancerList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds an optional list of QuickMatchDancer structs under id 1, framed like
  /// SCQuickDanceEnterInfoMsg. Either class's Read accepts what the other's Write produces, because
  /// only ids and types are checked.
  /// </summary>
  [Serializable]
  public class SCQuickMatchCharList : TBase
  {
    private List<QuickMatchDancer> _quickMatchCharList;

    public List<QuickMatchDancer> QuickMatchCharList
    {
      get { return _quickMatchCharList; }
      set { __isset.quickMatchCharList = true; _quickMatchCharList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool quickMatchCharList;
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
              List<QuickMatchDancer> _c1 = new List<QuickMatchDancer>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                QuickMatchDancer _s4 = new QuickMatchDancer();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              QuickMatchCharList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCQuickMatchCharList"));
      // An empty QuickMatchCharList is still sent as id 1 with a count of 0. Only null, or a
      // lowered flag, leaves the field out.
      if (QuickMatchCharList != null && __isset.quickMatchCharList)
      {
        oprot.WriteFieldBegin(new TField("quickMatchCharList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, QuickMatchCharList.Count));
        foreach (QuickMatchDancer _e1 in QuickMatchCharList)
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
      StringBuilder sb = new StringBuilder("SCQuickMatchCharList(");
      sb.Append("QuickMatchCharList: ");
      sb.Append(QuickMatchCharList);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
