/*
 * Server messages (SC...Msg, A to C) of the game protocol.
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
  /// Carries one nested struct, acceptCourse, as field 1 with the Struct wire type. The nested
  /// CourseTaskData reads and writes itself through the same protocol object, so its bytes sit
  /// inline between this struct's field header and field end. An exception thrown while the nested
  /// struct reads propagates straight out of this Read. Calling Read twice on one instance replaces
  /// AcceptCourse with a fresh object instead of merging into the old one. Other code that holds
  /// the old reference keeps seeing the old data.
  /// </summary>
  [Serializable]
  public class SCAcceptCourseTaskMsg : TBase
  {
    private CourseTaskData _acceptCourse;

    public CourseTaskData AcceptCourse
    {
      get { return _acceptCourse; }
      set { __isset.acceptCourse = true; _acceptCourse = value; }
    }

    /// <summary>
    /// __isset is a value-type struct held in a public field. Writing msg.__isset.acceptCourse =
    /// false changes the message itself, but var f = msg.__isset; f.acceptCourse = false changes
    /// only the copy f. Clearing the flag in place drops field 1 from the next Write while
    /// AcceptCourse still holds its object, so the flag, not the value, decides what goes out.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool acceptCourse;
    }

    /// <summary>
    /// Loops to the stop marker, so fields may arrive in any order. If id 1 arrives twice, the
    /// second struct replaces the first. Nothing is cleared beforehand: on an instance that already
    /// holds AcceptCourse, a stream without id 1 leaves the old object and its raised flag in
    /// place. Each field is closed with ReadFieldEnd and the struct with ReadStructEnd, keeping
    /// begin and end calls paired for the protocol.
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
              // A new instance is filled first and assigned only afterwards. If its Read throws,
              // AcceptCourse and its flag keep their previous state instead of pointing at a
              // half-read object.
              CourseTaskData _s1 = new CourseTaskData();
              _s1.Read(iprot);
              AcceptCourse = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCAcceptCourseTaskMsg"));
      // The null check guards the nested Write call. With the flag raised but AcceptCourse set to
      // null, the field is left out instead of throwing, and the reader then sees no field 1 at
      // all.
      if (AcceptCourse != null && __isset.acceptCourse)
      {
        oprot.WriteFieldBegin(new TField("acceptCourse", TType.Struct, 1));
        AcceptCourse.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAcceptCourseTaskMsg(");
      sb.Append("AcceptCourse: ");
      sb.Append(AcceptCourse == null ? "<null>" : AcceptCourse.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Declares no fields, so every incoming field, whatever its id, goes through the default branch
  /// and is skipped; the object's only content is its type. Write produces the struct begin, the
  /// stop marker and the struct end, and ToString gives SCAcceptGuildTaskMsg(). There is no Isset
  /// struct and no __isset member to consult on this type.
  /// </summary>
  [Serializable]
  public class SCAcceptGuildTaskMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCAcceptGuildTaskMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAcceptGuildTaskMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Single bool field, id 1. The flag is what separates an explicit false from an absent result.
  /// After reading a stream that holds result=false, Result is false and __isset.result is true. An
  /// empty stream leaves both false, so callers that need the distinction must test the flag rather
  /// than the value.
  /// </summary>
  [Serializable]
  public class SCActiveCourseTaskResultMsg : TBase
  {
    private bool _result;

    public bool Result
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
            // Only the Bool wire type is accepted. An I32 sent under id 1 is skipped, so Result
            // stays at its previous value (false on a fresh object) and the flag is not raised.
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCActiveCourseTaskResultMsg"));
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Bool, 1));
        oprot.WriteBool(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCActiveCourseTaskResultMsg(");
      sb.Append("Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32 field, currentLevel, id 1. The value is taken as sent, with no range check: zero or a
  /// negative number is stored and written back unchanged. Writing a fresh instance without setting
  /// CurrentLevel sends no field, which a reader sees as a missing level, not as level 0, because
  /// its __isset.currentLevel stays false.
  /// </summary>
  [Serializable]
  public class SCActiveLevelUpMsg : TBase
  {
    private int _currentLevel;

    public int CurrentLevel
    {
      get { return _currentLevel; }
      set { __isset.currentLevel = true; _currentLevel = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool currentLevel;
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
              CurrentLevel = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCActiveLevelUpMsg"));
      if (__isset.currentLevel)
      {
        oprot.WriteFieldBegin(new TField("currentLevel", TType.I32, 1));
        oprot.WriteI32(CurrentLevel);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCActiveLevelUpMsg(");
      sb.Append("CurrentLevel: ");
      sb.Append(CurrentLevel);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Same shape as SCActiveCourseTaskResultMsg: a bool result under id 1. Read never resets fields,
  /// so reading a stream without id 1 into an instance that already holds Result = true leaves true
  /// in place with its flag still raised. A reused object can therefore report the result of an
  /// earlier message; a new instance per read avoids that.
  /// </summary>
  [Serializable]
  public class SCActiveUseCodeResultMsg : TBase
  {
    private bool _result;

    public bool Result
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCActiveUseCodeResultMsg"));
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Bool, 1));
        oprot.WriteBool(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCActiveUseCodeResultMsg(");
      sb.Append("Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Four fields: content (1, string), notices (2, list of GameNotice structs), title (3, string)
  /// and version (4, I64). The three reference fields each need a non-null value to be written.
  /// Version, a value type, is written whenever its flag is up, even when it is 0. A stream may
  /// hold any subset; for example, title and version alone leave Content and Notices as they were
  /// before the read.
  /// </summary>
  [Serializable]
  public class SCActivityNoticeMsg : TBase
  {
    private string _content;
    private List<GameNotice> _notices;
    private string _title;
    private long _version;

    public string Content
    {
      get { return _content; }
      set { __isset.content = true; _content = value; }
    }

    public List<GameNotice> Notices
    {
      get { return _notices; }
      set { __isset.notices = true; _notices = value; }
    }

    public string Title
    {
      get { return _title; }
      set { __isset.title = true; _title = value; }
    }

    public long Version
    {
      get { return _version; }
      set { __isset.version = true; _version = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool notices;
      public bool title;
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
            if (field.Type == TType.String)
              Content = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              // The list is built in a local and assigned only after ReadListEnd, so an exception
              // part way through leaves Notices as it was. The loop trusts the count in the list
              // header: a header of 3 reads exactly three GameNotice structs. The element type
              // stored in the header is not compared with Struct, so a mismatched header would be
              // read as structs anyway.
              List<GameNotice> _c1 = new List<GameNotice>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                GameNotice _s4 = new GameNotice();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Notices = _c1;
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
          case 4:
            if (field.Type == TType.I64)
              Version = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("SCActivityNoticeMsg"));
      if (Content != null && __isset.content)
      {
        oprot.WriteFieldBegin(new TField("content", TType.String, 1));
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      if (Notices != null && __isset.notices)
      {
        oprot.WriteFieldBegin(new TField("notices", TType.List, 2));
        // The header carries the element type and Notices.Count before any element is written.
        // Every entry must be non-null: a null entry makes _e1.Write throw after the header is
        // already out, leaving the protocol in the middle of a list. Elements go out in list
        // order, index 0 first.
        oprot.WriteListBegin(new TList(TType.Struct, Notices.Count));
        foreach (GameNotice _e1 in Notices)
        {
          _e1.Write(oprot);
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
      if (__isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.I64, 4));
        oprot.WriteI64(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCActivityNoticeMsg(");
      sb.Append("Content: ");
      sb.Append(Content);
      sb.Append(",Notices: ");
      // StringBuilder.Append(object) calls the list's own ToString, which for List<T> gives the
      // type name rather than the elements. The dump therefore shows the list's type, not its
      // notices, and a null list appends nothing after the label.
      sb.Append(Notices);
      sb.Append(",Title: ");
      sb.Append(Title);
      sb.Append(",Version: ");
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A list of GMActivityType enum values travels as a list of I32. An empty list is still written,
  /// as a header with count 0, and is read back as an empty, flagged list. A null list is left out
  /// entirely, so the reader's TypeList stays null and unflagged. The two cases are distinguishable
  /// on the receiving side only through __isset.typeList and the null check.
  /// </summary>
  [Serializable]
  public class SCActivityUpdateMsg : TBase
  {
    private List<GMActivityType> _typeList;

    public List<GMActivityType> TypeList
    {
      get { return _typeList; }
      set { __isset.typeList = true; _typeList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool typeList;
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
              List<GMActivityType> _c1 = new List<GMActivityType>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                // The cast does not validate. An I32 with no matching GMActivityType member, say
                // 999, is stored as that number, kept in TypeList, and written back as 999 by
                // Write.
                _c1.Add((GMActivityType)iprot.ReadI32());
              }
              iprot.ReadListEnd();
              TypeList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCActivityUpdateMsg"));
      if (TypeList != null && __isset.typeList)
      {
        oprot.WriteFieldBegin(new TField("typeList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.I32, TypeList.Count));
        foreach (GMActivityType _e1 in TypeList)
        {
          oprot.WriteI32((int)_e1);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCActivityUpdateMsg(");
      sb.Append("TypeList: ");
      sb.Append(TypeList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Single nested struct, targetCardInfo (id 1, BusinessCardInfo). A fresh BusinessCardInfo is
  /// created on every read, so a reference another component holds to the old TargetCardInfo keeps
  /// the old data after this message is read again. A field under id 1 with any wire type other
  /// than Struct is skipped, and TargetCardInfo then stays null on a fresh instance.
  /// </summary>
  [Serializable]
  public class SCAddActionListMsg : TBase
  {
    private BusinessCardInfo _targetCardInfo;

    public BusinessCardInfo TargetCardInfo
    {
      get { return _targetCardInfo; }
      set { __isset.targetCardInfo = true; _targetCardInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool targetCardInfo;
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
              BusinessCardInfo _s1 = new BusinessCardInfo();
              _s1.Read(iprot);
              TargetCardInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCAddActionListMsg"));
      if (TargetCardInfo != null && __isset.targetCardInfo)
      {
        oprot.WriteFieldBegin(new TField("targetCardInfo", TType.Struct, 1));
        TargetCardInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAddActionListMsg(");
      sb.Append("TargetCardInfo: ");
      sb.Append(TargetCardInfo == null ? "<null>" : TargetCardInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds a list of BaseItemInfo under id 1. Elements are appended in stream order, so
  /// BaseItems[0] is the first item the sender wrote, and Write emits them in the list's current
  /// order. Sorting or editing the list between Read and Write changes the output order
  /// accordingly.
  /// </summary>
  [Serializable]
  public class SCAddBagItemsMsg : TBase
  {
    private List<BaseItemInfo> _baseItems;

    public List<BaseItemInfo> BaseItems
    {
      get { return _baseItems; }
      set { __isset.baseItems = true; _baseItems = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool baseItems;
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
              List<BaseItemInfo> _c1 = new List<BaseItemInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BaseItemInfo _s4 = new BaseItemInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              BaseItems = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCAddBagItemsMsg"));
      // An empty list and a null list differ on the wire. BaseItems = new List<BaseItemInfo>()
      // writes field 1 with count 0 and reads back flagged and empty. BaseItems = null, although
      // flagged by the setter, writes nothing, and the reader keeps BaseItems null and unflagged.
      if (BaseItems != null && __isset.baseItems)
      {
        oprot.WriteFieldBegin(new TField("baseItems", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, BaseItems.Count));
        foreach (BaseItemInfo _e1 in BaseItems)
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
      StringBuilder sb = new StringBuilder("SCAddBagItemsMsg(");
      sb.Append("BaseItems: ");
      sb.Append(BaseItems);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two fields: charId (id 1, I64) and name (id 2, string). They are independent: nothing ties
  /// Name to CharId, and a stream can carry either one alone. A CharId sent as I32 instead of I64
  /// is skipped, so a fresh instance keeps CharId 0 with __isset.charId false.
  /// </summary>
  [Serializable]
  public class SCAddCloseFriendRequestMsg : TBase
  {
    private long _charId;
    private string _name;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool name;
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
      oprot.WriteStructBegin(new TStruct("SCAddCloseFriendRequestMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      // A null Name is skipped even with its flag raised. CharId, a value type, has no such check
      // and is written whenever flagged.
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 2));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAddCloseFriendRequestMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Three fields: info (1, CloseFriendInfo struct), name (2, string) and result (3, I32). Result
  /// is a plain int whose codes are not defined in this class, and Read stores whatever value
  /// arrives. Info and Name may each be absent, in which case they keep whatever the instance held
  /// before, null on a fresh object. ToString prints Info through its own ToString or &lt;null&gt;,
  /// then Name, then Result in decimal.
  /// </summary>
  [Serializable]
  public class SCAddCloseFriendResultMsg : TBase
  {
    private CloseFriendInfo _info;
    private string _name;
    private int _result;

    public CloseFriendInfo Info
    {
      get { return _info; }
      set { __isset.info = true; _info = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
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
      public bool info;
      public bool name;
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
            if (field.Type == TType.Struct)
            {
              CloseFriendInfo _s1 = new CloseFriendInfo();
              _s1.Read(iprot);
              Info = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("SCAddCloseFriendResultMsg"));
      if (Info != null && __isset.info)
      {
        oprot.WriteFieldBegin(new TField("info", TType.Struct, 1));
        Info.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 2));
        oprot.WriteString(Name);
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
      StringBuilder sb = new StringBuilder("SCAddCloseFriendResultMsg(");
      sb.Append("Info: ");
      sb.Append(Info == null ? "<null>" : Info.ToString());
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. Read still calls ReadStructBegin, reads field headers until Stop, and
  /// calls ReadStructEnd. Any fields a sender includes are therefore consumed and dropped rather
  /// than left in the stream, where they would throw off whatever is read next.
  /// </summary>
  [Serializable]
  public class SCAddCoupleEffectMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCAddCoupleEffectMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAddCoupleEffectMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Wire layout matches SCBecomeFriendMsg exactly: id 1, Struct, BusinessCardInfo. Bytes written
  /// by one class read correctly into the other, because the binary protocol does not put struct
  /// names or field names on the wire, only types and ids. ToString still tells them apart by the
  /// class name at the front.
  /// </summary>
  [Serializable]
  public class SCAddFriendNotifyMsg : TBase
  {
    private BusinessCardInfo _info;

    public BusinessCardInfo Info
    {
      get { return _info; }
      set { __isset.info = true; _info = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool info;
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
              BusinessCardInfo _s1 = new BusinessCardInfo();
              _s1.Read(iprot);
              Info = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCAddFriendNotifyMsg"));
      if (Info != null && __isset.info)
      {
        oprot.WriteFieldBegin(new TField("info", TType.Struct, 1));
        Info.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAddFriendNotifyMsg(");
      sb.Append("Info: ");
      sb.Append(Info == null ? "<null>" : Info.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One RoomMemberInfo under id 1. ToString prints the nested struct through its own ToString, or
  /// &lt;null&gt; when it is missing, so a dump of this message shows the member's fields inline.
  /// Each read builds a new RoomMemberInfo, and an id 1 with a non-Struct wire type is skipped
  /// without touching MemberInfo.
  /// </summary>
  [Serializable]
  public class SCAddRoomMemberMsg : TBase
  {
    private RoomMemberInfo _memberInfo;

    public RoomMemberInfo MemberInfo
    {
      get { return _memberInfo; }
      set { __isset.memberInfo = true; _memberInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool memberInfo;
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
              RoomMemberInfo _s1 = new RoomMemberInfo();
              _s1.Read(iprot);
              MemberInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCAddRoomMemberMsg"));
      if (MemberInfo != null && __isset.memberInfo)
      {
        oprot.WriteFieldBegin(new TField("memberInfo", TType.Struct, 1));
        MemberInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAddRoomMemberMsg(");
      sb.Append("MemberInfo: ");
      sb.Append(MemberInfo == null ? "<null>" : MemberInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Three fields: itemPrize (1, list of ItemPrize), numberProze (2, list of NumberPrize) and type
  /// (3, byte). The property ItemPrize shares its name with its element type. Inside this class C#
  /// still binds new ItemPrize() and the foreach element type to the type, and the bare name in
  /// expressions to the property. Renaming either one therefore changes which symbol each use
  /// refers to. Each list case builds its own locals in its own block, so the two lists never share
  /// state during a read.
  /// </summary>
  [Serializable]
  public class SCAllGuildRewardsMsg : TBase
  {
    private List<ItemPrize> _itemPrize;
    private List<NumberPrize> _numberProze;
    private byte _type;

    public List<ItemPrize> ItemPrize
    {
      get { return _itemPrize; }
      set { __isset.itemPrize = true; _itemPrize = value; }
    }

    public List<NumberPrize> NumberProze
    {
      get { return _numberProze; }
      set { __isset.numberProze = true; _numberProze = value; }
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
      public bool itemPrize;
      public bool numberProze;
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
              List<ItemPrize> _c1 = new List<ItemPrize>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ItemPrize _s4 = new ItemPrize();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ItemPrize = _c1;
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
              NumberProze = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            // Type is an unsigned byte, 0 to 255, stored without conversion or range check.
            // ToString prints it as a decimal number, for example Type: 3.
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCAllGuildRewardsMsg"));
      if (ItemPrize != null && __isset.itemPrize)
      {
        oprot.WriteFieldBegin(new TField("itemPrize", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ItemPrize.Count));
        foreach (ItemPrize _e1 in ItemPrize)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (NumberProze != null && __isset.numberProze)
      {
        oprot.WriteFieldBegin(new TField("numberProze", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, NumberProze.Count));
        foreach (NumberPrize _e1 in NumberProze)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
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

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAllGuildRewardsMsg(");
      sb.Append("ItemPrize: ");
      sb.Append(ItemPrize);
      sb.Append(",NumberProze: ");
      sb.Append(NumberProze);
      sb.Append(",Type: ");
      sb.Append(Type);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A list of PurchaseInfo (id 1) with a byte version (id 2). Version is written when flagged even
  /// if it is 0, so a reader can tell a sent 0 from a missing version by __isset.version. The byte
  /// holds 0 to 255 and is compared with nothing here. The list follows the same rules as the other
  /// struct lists: count from the header, fresh elements, and assignment only after ReadListEnd.
  /// </summary>
  [Serializable]
  public class SCAppPurchaseInfosMsg : TBase
  {
    private List<PurchaseInfo> _purchaseInfos;
    private byte _version;

    public List<PurchaseInfo> PurchaseInfos
    {
      get { return _purchaseInfos; }
      set { __isset.purchaseInfos = true; _purchaseInfos = value; }
    }

    public byte Version
    {
      get { return _version; }
      set { __isset.version = true; _version = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool purchaseInfos;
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
            if (field.Type == TType.List)
            {
              List<PurchaseInfo> _c1 = new List<PurchaseInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                PurchaseInfo _s4 = new PurchaseInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              PurchaseInfos = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
      oprot.WriteStructBegin(new TStruct("SCAppPurchaseInfosMsg"));
      if (PurchaseInfos != null && __isset.purchaseInfos)
      {
        oprot.WriteFieldBegin(new TField("purchaseInfos", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, PurchaseInfos.Count));
        foreach (PurchaseInfo _e1 in PurchaseInfos)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.version)
      {
        oprot.WriteFieldBegin(new TField("version", TType.Byte, 2));
        oprot.WriteByte(Version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAppPurchaseInfosMsg(");
      sb.Append("PurchaseInfos: ");
      sb.Append(PurchaseInfos);
      sb.Append(",Version: ");
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. Write always ends with the stop marker, so ClientThriftSerialize.Serialize
  /// of an instance gives a buffer holding only that marker. DeSerialize of that buffer succeeds on
  /// a fresh instance and leaves nothing changed.
  /// </summary>
  [Serializable]
  public class SCAppStoreRateMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCAppStoreRateMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAppStoreRateMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// ErrorCode (id 1, I32) and GuildId (id 2, I64). The error codes are not interpreted here: 0 and
  /// any other value are stored alike, and only the flag tells whether the sender included the code
  /// at all. GuildId is flagged on its own, so a stream with ErrorCode only leaves GuildId at 0 on
  /// a fresh instance.
  /// </summary>
  [Serializable]
  public class SCApplyGuildResultMsg : TBase
  {
    private int _errorCode;
    private long _guildId;

    public int ErrorCode
    {
      get { return _errorCode; }
      set { __isset.errorCode = true; _errorCode = value; }
    }

    public long GuildId
    {
      get { return _guildId; }
      set { __isset.guildId = true; _guildId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool errorCode;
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
            if (field.Type == TType.I32)
              ErrorCode = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
      oprot.WriteStructBegin(new TStruct("SCApplyGuildResultMsg"));
      if (__isset.errorCode)
      {
        oprot.WriteFieldBegin(new TField("errorCode", TType.I32, 1));
        oprot.WriteI32(ErrorCode);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildId)
      {
        oprot.WriteFieldBegin(new TField("guildId", TType.I64, 2));
        oprot.WriteI64(GuildId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCApplyGuildResultMsg(");
      sb.Append("ErrorCode: ");
      sb.Append(ErrorCode);
      sb.Append(",GuildId: ");
      sb.Append(GuildId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries a list of GuildMemInfo (1) with two I32 values, startIndex (2) and totalCount (3). The
  /// three are not checked against each other. For example, StartIndex 20 with TotalCount 5 and an
  /// empty MemList reads without error, so any range check is left to the caller. Each value can be
  /// absent on its own, and its flag records whether it came.
  /// </summary>
  [Serializable]
  public class SCApplyListResultMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCApplyListResultMsg"));
      if (MemList != null && __isset.memList)
      {
        oprot.WriteFieldBegin(new TField("memList", TType.List, 1));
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
      StringBuilder sb = new StringBuilder("SCApplyListResultMsg(");
      sb.Append("MemList: ");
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
  /// Field-less message. Read consumes and skips everything up to Stop. Write's output is the same
  /// for every instance, since there is nothing to flag and nothing to vary.
  /// </summary>
  [Serializable]
  public class SCAskCanWatchMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCAskCanWatchMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAskCanWatchMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I64, leaderCharId, id 1. Read accepts only I64 here, so an I32 sent under id 1 is skipped.
  /// The reader then keeps LeaderCharId at 0 and the flag false on a fresh object, the same state
  /// as when the field is missing.
  /// </summary>
  [Serializable]
  public class SCAskWeddingWitnessMsg : TBase
  {
    private long _leaderCharId;

    public long LeaderCharId
    {
      get { return _leaderCharId; }
      set { __isset.leaderCharId = true; _leaderCharId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool leaderCharId;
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
              LeaderCharId = iprot.ReadI64();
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
      oprot.WriteStructBegin(new TStruct("SCAskWeddingWitnessMsg"));
      if (__isset.leaderCharId)
      {
        oprot.WriteFieldBegin(new TField("leaderCharId", TType.I64, 1));
        oprot.WriteI64(LeaderCharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCAskWeddingWitnessMsg(");
      sb.Append("LeaderCharId: ");
      sb.Append(LeaderCharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Three fields: bagCount (1, I32), items (2, list of BaseItemInfo) and maxBagCount (3, I32).
  /// Read does not compare BagCount or MaxBagCount with Items.Count: a stream with BagCount 5 and
  /// two items yields exactly those values. Fields may arrive in any order, while Write always
  /// emits them by ascending id, so rewriting a message can reorder its bytes without changing its
  /// content.
  /// </summary>
  [Serializable]
  public class SCBagItemsInfoMsg : TBase
  {
    private int _bagCount;
    private List<BaseItemInfo> _items;
    private int _maxBagCount;

    public int BagCount
    {
      get { return _bagCount; }
      set { __isset.bagCount = true; _bagCount = value; }
    }

    public List<BaseItemInfo> Items
    {
      get { return _items; }
      set { __isset.items = true; _items = value; }
    }

    public int MaxBagCount
    {
      get { return _maxBagCount; }
      set { __isset.maxBagCount = true; _maxBagCount = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool bagCount;
      public bool items;
      public bool maxBagCount;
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
              BagCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
              Items = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              MaxBagCount = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCBagItemsInfoMsg"));
      if (__isset.bagCount)
      {
        oprot.WriteFieldBegin(new TField("bagCount", TType.I32, 1));
        oprot.WriteI32(BagCount);
        oprot.WriteFieldEnd();
      }
      if (Items != null && __isset.items)
      {
        oprot.WriteFieldBegin(new TField("items", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (BaseItemInfo _e1 in Items)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.maxBagCount)
      {
        oprot.WriteFieldBegin(new TField("maxBagCount", TType.I32, 3));
        oprot.WriteI32(MaxBagCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBagItemsInfoMsg(");
      sb.Append("BagCount: ");
      sb.Append(BagCount);
      sb.Append(",Items: ");
      sb.Append(Items);
      sb.Append(",MaxBagCount: ");
      sb.Append(MaxBagCount);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A single list of BattleDancePartData under id 1. Each element is a fresh object read in place,
  /// so after every Read the list holds new instances and none of the old ones are reused. A null
  /// element in Data makes Write throw part way through the list.
  /// </summary>
  [Serializable]
  public class SCBattleDanceInputInfoMsg : TBase
  {
    private List<BattleDancePartData> _data;

    public List<BattleDancePartData> Data
    {
      get { return _data; }
      set { __isset.data = true; _data = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool data;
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
              List<BattleDancePartData> _c1 = new List<BattleDancePartData>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BattleDancePartData _s4 = new BattleDancePartData();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Data = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCBattleDanceInputInfoMsg"));
      if (Data != null && __isset.data)
      {
        oprot.WriteFieldBegin(new TField("data", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Data.Count));
        foreach (BattleDancePartData _e1 in Data)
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
      StringBuilder sb = new StringBuilder("SCBattleDanceInputInfoMsg(");
      sb.Append("Data: ");
      sb.Append(Data);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds actions, a map from I64 keys to I32 values (id 1), and winTeamId (id 2, I32). The key
  /// and value types in the map header are not checked on read: Read assumes I64 keys and I32
  /// values and reads them in that pattern for as many entries as the header counts.
  /// </summary>
  [Serializable]
  public class SCBattleDancePartResultInfoMsg : TBase
  {
    private Dictionary<long, int> _actions;
    private int _winTeamId;

    public Dictionary<long, int> Actions
    {
      get { return _actions; }
      set { __isset.actions = true; _actions = value; }
    }

    public int WinTeamId
    {
      get { return _winTeamId; }
      set { __isset.winTeamId = true; _winTeamId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool actions;
      public bool winTeamId;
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
              Dictionary<long, int> _c1 = new Dictionary<long, int>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                long _k4;
                int _v5;
                _k4 = iprot.ReadI64();
                _v5 = iprot.ReadI32();
                // The indexer assignment lets a later duplicate key win. A stream with entries 7→1
                // and 7→2 and a header count of 2 ends as one entry, 7→2, so Actions.Count can be
                // smaller than the header count. Add would throw on the duplicate instead.
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
              Actions = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              WinTeamId = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCBattleDancePartResultInfoMsg"));
      if (Actions != null && __isset.actions)
      {
        oprot.WriteFieldBegin(new TField("actions", TType.Map, 1));
        // The map header declares I64 keys, I32 values and Actions.Count entries, and each pair
        // then follows key first. Pairs go out in the dictionary's enumeration order rather than
        // sorted by key, so the byte order of the entries can differ between dictionaries with the
        // same contents.
        oprot.WriteMapBegin(new TMap(TType.I64, TType.I32, Actions.Count));
        foreach (long _e1 in Actions.Keys)
        {
          oprot.WriteI64(_e1);
          oprot.WriteI32(Actions[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.winTeamId)
      {
        oprot.WriteFieldBegin(new TField("winTeamId", TType.I32, 2));
        oprot.WriteI32(WinTeamId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBattleDancePartResultInfoMsg(");
      sb.Append("Actions: ");
      sb.Append(Actions);
      sb.Append(",WinTeamId: ");
      sb.Append(WinTeamId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Five numeric fields of differing widths: charId (1, I64), curCombo (2, I16), keyResult (3,
  /// byte), partMark (4, I32) and totalMark (5, I32). Each id accepts only its own width, so a
  /// curCombo sent as I32 would be skipped here. Any subset may arrive, and fields that are not
  /// sent keep their prior values.
  /// </summary>
  [Serializable]
  public class SCBattleDanceSyncInfoMsg : TBase
  {
    private long _charId;
    private short _curCombo;
    private byte _keyResult;
    private int _partMark;
    private int _totalMark;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public short CurCombo
    {
      get { return _curCombo; }
      set { __isset.curCombo = true; _curCombo = value; }
    }

    public byte KeyResult
    {
      get { return _keyResult; }
      set { __isset.keyResult = true; _keyResult = value; }
    }

    public int PartMark
    {
      get { return _partMark; }
      set { __isset.partMark = true; _partMark = value; }
    }

    public int TotalMark
    {
      get { return _totalMark; }
      set { __isset.totalMark = true; _totalMark = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool curCombo;
      public bool keyResult;
      public bool partMark;
      public bool totalMark;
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
            // An I16 holds −32768 to 32767, and ReadI16 returns the value as sent, with no
            // clamping.
            if (field.Type == TType.I16)
              CurCombo = iprot.ReadI16();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              KeyResult = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              PartMark = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              TotalMark = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCBattleDanceSyncInfoMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.curCombo)
      {
        oprot.WriteFieldBegin(new TField("curCombo", TType.I16, 2));
        oprot.WriteI16(CurCombo);
        oprot.WriteFieldEnd();
      }
      if (__isset.keyResult)
      {
        oprot.WriteFieldBegin(new TField("keyResult", TType.Byte, 3));
        oprot.WriteByte(KeyResult);
        oprot.WriteFieldEnd();
      }
      if (__isset.partMark)
      {
        oprot.WriteFieldBegin(new TField("partMark", TType.I32, 4));
        oprot.WriteI32(PartMark);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalMark)
      {
        oprot.WriteFieldBegin(new TField("totalMark", TType.I32, 5));
        oprot.WriteI32(TotalMark);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBattleDanceSyncInfoMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",CurCombo: ");
      sb.Append(CurCombo);
      sb.Append(",KeyResult: ");
      sb.Append(KeyResult);
      sb.Append(",PartMark: ");
      sb.Append(PartMark);
      sb.Append(",TotalMark: ");
      sb.Append(TotalMark);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// List of BattleDanceTeamInfo under id 1. The count comes from the header, each element is
  /// freshly built, and the list is assigned only after ReadListEnd. A list sent under id 1 with a
  /// non-List wire type is skipped, leaving TeamInfo unchanged.
  /// </summary>
  [Serializable]
  public class SCBattleDanceTeamInfoMsg : TBase
  {
    private List<BattleDanceTeamInfo> _teamInfo;

    public List<BattleDanceTeamInfo> TeamInfo
    {
      get { return _teamInfo; }
      set { __isset.teamInfo = true; _teamInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool teamInfo;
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
              List<BattleDanceTeamInfo> _c1 = new List<BattleDanceTeamInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                BattleDanceTeamInfo _s4 = new BattleDanceTeamInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              TeamInfo = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCBattleDanceTeamInfoMsg"));
      if (TeamInfo != null && __isset.teamInfo)
      {
        oprot.WriteFieldBegin(new TField("teamInfo", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, TeamInfo.Count));
        foreach (BattleDanceTeamInfo _e1 in TeamInfo)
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
      StringBuilder sb = new StringBuilder("SCBattleDanceTeamInfoMsg(");
      sb.Append("TeamInfo: ");
      sb.Append(TeamInfo);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Fields: info (1, CloseFriendInfo), name (2, string) and result (3). Result is an sbyte
  /// although the wire type is Byte, so Read and Write cast between byte and sbyte, and the cast
  /// keeps the bit pattern in both directions. Nothing here ties Result to the
  /// SCBeLoversResultMsg_Result enum; it stays a raw sbyte.
  /// </summary>
  [Serializable]
  public class SCBeLoversResultMsg : TBase
  {
    private CloseFriendInfo _info;
    private string _name;
    private sbyte _result;

    public CloseFriendInfo Info
    {
      get { return _info; }
      set { __isset.info = true; _info = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public sbyte Result
    {
      get { return _result; }
      set { __isset.result = true; _result = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool info;
      public bool name;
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
            if (field.Type == TType.Struct)
            {
              CloseFriendInfo _s1 = new CloseFriendInfo();
              _s1.Read(iprot);
              Info = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.String)
              Name = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Byte)
              Result = (sbyte)iprot.ReadByte();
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
      oprot.WriteStructBegin(new TStruct("SCBeLoversResultMsg"));
      if (Info != null && __isset.info)
      {
        oprot.WriteFieldBegin(new TField("info", TType.Struct, 1));
        Info.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 2));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.Byte, 3));
        // Casting back restores the original byte: −1 is written as 255 and −56 as 200, so a value
        // read by Read round-trips unchanged.
        oprot.WriteByte((byte)Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBeLoversResultMsg(");
      sb.Append("Info: ");
      sb.Append(Info == null ? "<null>" : Info.ToString());
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// charId (1, I64) and name (2, string), the same layout as SCAddCloseFriendRequestMsg. Only the
  /// struct name differs, and the binary protocol does not put that on the wire, so bytes of one
  /// parse as the other.
  /// </summary>
  [Serializable]
  public class SCBeMyLoverRequestMsg : TBase
  {
    private long _charId;
    private string _name;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool name;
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
      oprot.WriteStructBegin(new TStruct("SCBeMyLoverRequestMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 2));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBeMyLoverRequestMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Name: ");
      sb.Append(Name);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One BusinessCardInfo under id 1. Each read into the same instance swaps Info for a new object.
  /// Write sends whatever Info currently references, so changes made to that object after reading
  /// show up in the next Write.
  /// </summary>
  [Serializable]
  public class SCBecomeFriendMsg : TBase
  {
    private BusinessCardInfo _info;

    public BusinessCardInfo Info
    {
      get { return _info; }
      set { __isset.info = true; _info = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool info;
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
              BusinessCardInfo _s1 = new BusinessCardInfo();
              _s1.Read(iprot);
              Info = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCBecomeFriendMsg"));
      if (Info != null && __isset.info)
      {
        oprot.WriteFieldBegin(new TField("info", TType.Struct, 1));
        Info.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBecomeFriendMsg(");
      sb.Append("Info: ");
      sb.Append(Info == null ? "<null>" : Info.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32 under id 1, vipDiamond. The value is stored as sent, with no bounds, and a negative
  /// value is kept. ToString shows it in decimal, for example VipDiamond: 300.
  /// </summary>
  [Serializable]
  public class SCBecomeVIPMsg : TBase
  {
    private int _vipDiamond;

    public int VipDiamond
    {
      get { return _vipDiamond; }
      set { __isset.vipDiamond = true; _vipDiamond = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool vipDiamond;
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
              VipDiamond = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCBecomeVIPMsg"));
      if (__isset.vipDiamond)
      {
        oprot.WriteFieldBegin(new TField("vipDiamond", TType.I32, 1));
        oprot.WriteI32(VipDiamond);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBecomeVIPMsg(");
      sb.Append("VipDiamond: ");
      sb.Append(VipDiamond);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. Its ToString is always SCBeginCountDownMsg(), whatever Read consumed,
  /// because skipped fields leave no trace on the object.
  /// </summary>
  [Serializable]
  public class SCBeginCountDownMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCBeginCountDownMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBeginCountDownMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. Read must still be given a protocol positioned at the start of a struct,
  /// and its loop consumes every field up to the stop marker, so the stream ends up just past this
  /// struct.
  /// </summary>
  [Serializable]
  public class SCBeginLoadMusicMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCBeginLoadMusicMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBeginLoadMusicMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. The default branch's Skip relies on the wire type in each field header to
  /// know how much to consume, including whole nested structs, lists and maps.
  /// </summary>
  [Serializable]
  public class SCBeginShowMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCBeginShowMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBeginShowMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. No Isset is declared, so there is no __isset member to consult on this
  /// type, unlike the messages that carry fields.
  /// </summary>
  [Serializable]
  public class SCBind3rdAccountResultMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCBind3rdAccountResultMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBind3rdAccountResultMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One I32 result, id 1. The codes are not interpreted here. The only distinction this class
  /// keeps is between a sent value, which can be any int including 0, and no value, shown by
  /// __isset.result staying false.
  /// </summary>
  [Serializable]
  public class SCBindEmailMsg : TBase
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCBindEmailMsg"));
      if (__isset.result)
      {
        oprot.WriteFieldBegin(new TField("result", TType.I32, 1));
        oprot.WriteI32(Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBindEmailMsg(");
      sb.Append("Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One string, name, id 1. Read stores the string that ReadString returns, so when the flag is
  /// raised by Read, Name holds that string. Only a caller assigning null can produce a raised flag
  /// with a null value, and Write then omits the field.
  /// </summary>
  [Serializable]
  public class SCBindUserNameMsg : TBase
  {
    private string _name;

    public string Name
    {
      get { return _name; }
      set { __isset.name = true; _name = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool name;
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
      oprot.WriteStructBegin(new TStruct("SCBindUserNameMsg"));
      if (Name != null && __isset.name)
      {
        oprot.WriteFieldBegin(new TField("name", TType.String, 1));
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBindUserNameMsg(");
      sb.Append("Name: ");
      sb.Append(Name);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// bindCharId (1, I64) and result (2, I32). Either can be absent. A reader that receives only
  /// result keeps BindCharId at its previous value, 0 on a fresh instance, so the pair should be
  /// read together with both flags.
  /// </summary>
  [Serializable]
  public class SCBindUserNameResMsg : TBase
  {
    private long _bindCharId;
    private int _result;

    public long BindCharId
    {
      get { return _bindCharId; }
      set { __isset.bindCharId = true; _bindCharId = value; }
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
      public bool bindCharId;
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
            if (field.Type == TType.I64)
              BindCharId = iprot.ReadI64();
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCBindUserNameResMsg"));
      if (__isset.bindCharId)
      {
        oprot.WriteFieldBegin(new TField("bindCharId", TType.I64, 1));
        oprot.WriteI64(BindCharId);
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
      StringBuilder sb = new StringBuilder("SCBindUserNameResMsg(");
      sb.Append("BindCharId: ");
      sb.Append(BindCharId);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two lists with different element types: avatarItems (1, AvatarItemInfo) and vipAvatarInfoList
  /// (2, AvatarInfo). Each case builds its own list, so if one field arrives with a wrong wire type
  /// it is skipped without touching the other. Either list may be written alone, and a null one is
  /// left out even when flagged.
  /// </summary>
  [Serializable]
  public class SCBodyItemsInfoMsg : TBase
  {
    private List<AvatarItemInfo> _avatarItems;
    private List<AvatarInfo> _vipAvatarInfoList;

    public List<AvatarItemInfo> AvatarItems
    {
      get { return _avatarItems; }
      set { __isset.avatarItems = true; _avatarItems = value; }
    }

    public List<AvatarInfo> VipAvatarInfoList
    {
      get { return _vipAvatarInfoList; }
      set { __isset.vipAvatarInfoList = true; _vipAvatarInfoList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool avatarItems;
      public bool vipAvatarInfoList;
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
              List<AvatarItemInfo> _c1 = new List<AvatarItemInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                AvatarItemInfo _s4 = new AvatarItemInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              AvatarItems = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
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
              VipAvatarInfoList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCBodyItemsInfoMsg"));
      if (AvatarItems != null && __isset.avatarItems)
      {
        oprot.WriteFieldBegin(new TField("avatarItems", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, AvatarItems.Count));
        foreach (AvatarItemInfo _e1 in AvatarItems)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (VipAvatarInfoList != null && __isset.vipAvatarInfoList)
      {
        oprot.WriteFieldBegin(new TField("vipAvatarInfoList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, VipAvatarInfoList.Count));
        foreach (AvatarInfo _e1 in VipAvatarInfoList)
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
      StringBuilder sb = new StringBuilder("SCBodyItemsInfoMsg(");
      sb.Append("AvatarItems: ");
      sb.Append(AvatarItems);
      sb.Append(",VipAvatarInfoList: ");
      sb.Append(VipAvatarInfoList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. Instances carry no state, so one instance can be written any number of
  /// times with identical output.
  /// </summary>
  [Serializable]
  public class SCBuySingleItemSuccMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCBuySingleItemSuccMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCBuySingleItemSuccMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. Fields sent to it are discarded by Skip and never reappear on Write, so
  /// reading and then rewriting this message does not pass them on.
  /// </summary>
  [Serializable]
  public class SCCancelCoupleEffectMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCCancelCoupleEffectMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCCancelCoupleEffectMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// avatarInfos (1, list of AvatarInfo) and charId (2, I64). The list may arrive without charId or
  /// the other way round, and the reader's flags record which one came. Each read replaces the
  /// whole list with a new one, whose entries are new AvatarInfo objects in stream order.
  /// </summary>
  [Serializable]
  public class SCChangeAvatarMsg : TBase
  {
    private List<AvatarInfo> _avatarInfos;
    private long _charId;

    public List<AvatarInfo> AvatarInfos
    {
      get { return _avatarInfos; }
      set { __isset.avatarInfos = true; _avatarInfos = value; }
    }

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool avatarInfos;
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
              AvatarInfos = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
      oprot.WriteStructBegin(new TStruct("SCChangeAvatarMsg"));
      if (AvatarInfos != null && __isset.avatarInfos)
      {
        oprot.WriteFieldBegin(new TField("avatarInfos", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, AvatarInfos.Count));
        foreach (AvatarInfo _e1 in AvatarInfos)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 2));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCChangeAvatarMsg(");
      sb.Append("AvatarInfos: ");
      sb.Append(AvatarInfos);
      sb.Append(",CharId: ");
      sb.Append(CharId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. Read and Write touch no members, so the instance's state is the same
  /// before and after either call.
  /// </summary>
  [Serializable]
  public class SCChapterBuyTimesResultMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCChapterBuyTimesResultMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCChapterBuyTimesResultMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Twelve fields with ids 1 to 12: chapterTaskId, couterProcessList, level, mode, musicid,
  /// operType, and six prize lists. There is one item list and one money list for each of one, two
  /// and three stars. Because ids follow the names, the star lists are not in star order: one star
  /// takes 6 and 7, three stars 9 and 10, and two stars 11 and 12. Keep these ids fixed when adding
  /// fields, since peers match fields by id alone.
  /// </summary>
  [Serializable]
  public class SCChapterInfoResultMsg : TBase
  {
    private int _chapterTaskId;
    private List<CourseTaskProcess> _couterProcessList;
    private int _level;
    private int _mode;
    private int _musicid;
    private List<ItemPrize> _oneStarItemPrizes;
    private List<NumberPrize> _oneStarMoneyPrizes;
    private ChapterOperType _operType;
    private List<ItemPrize> _threeStarItemPrizes;
    private List<NumberPrize> _threeStarMoneyPrizes;
    private List<ItemPrize> _twoStarItemPrizes;
    private List<NumberPrize> _twoStarMoneyPrizes;

    public int ChapterTaskId
    {
      get { return _chapterTaskId; }
      set { __isset.chapterTaskId = true; _chapterTaskId = value; }
    }

    public List<CourseTaskProcess> CouterProcessList
    {
      get { return _couterProcessList; }
      set { __isset.couterProcessList = true; _couterProcessList = value; }
    }

    public int Level
    {
      get { return _level; }
      set { __isset.level = true; _level = value; }
    }

    public int Mode
    {
      get { return _mode; }
      set { __isset.mode = true; _mode = value; }
    }

    public int Musicid
    {
      get { return _musicid; }
      set { __isset.musicid = true; _musicid = value; }
    }

    public List<ItemPrize> OneStarItemPrizes
    {
      get { return _oneStarItemPrizes; }
      set { __isset.oneStarItemPrizes = true; _oneStarItemPrizes = value; }
    }

    public List<NumberPrize> OneStarMoneyPrizes
    {
      get { return _oneStarMoneyPrizes; }
      set { __isset.oneStarMoneyPrizes = true; _oneStarMoneyPrizes = value; }
    }

    public ChapterOperType OperType
    {
      get { return _operType; }
      set { __isset.operType = true; _operType = value; }
    }

    public List<ItemPrize> ThreeStarItemPrizes
    {
      get { return _threeStarItemPrizes; }
      set { __isset.threeStarItemPrizes = true; _threeStarItemPrizes = value; }
    }

    public List<NumberPrize> ThreeStarMoneyPrizes
    {
      get { return _threeStarMoneyPrizes; }
      set { __isset.threeStarMoneyPrizes = true; _threeStarMoneyPrizes = value; }
    }

    public List<ItemPrize> TwoStarItemPrizes
    {
      get { return _twoStarItemPrizes; }
      set { __isset.twoStarItemPrizes = true; _twoStarItemPrizes = value; }
    }

    public List<NumberPrize> TwoStarMoneyPrizes
    {
      get { return _twoStarMoneyPrizes; }
      set { __isset.twoStarMoneyPrizes = true; _twoStarMoneyPrizes = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool chapterTaskId;
      public bool couterProcessList;
      public bool level;
      public bool mode;
      public bool musicid;
      public bool oneStarItemPrizes;
      public bool oneStarMoneyPrizes;
      public bool operType;
      public bool threeStarItemPrizes;
      public bool threeStarMoneyPrizes;
      public bool twoStarItemPrizes;
      public bool twoStarMoneyPrizes;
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
              ChapterTaskId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<CourseTaskProcess> _c1 = new List<CourseTaskProcess>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                CourseTaskProcess _s4 = new CourseTaskProcess();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CouterProcessList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Level = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              Mode = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              Musicid = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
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
              OneStarItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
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
              OneStarMoneyPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            // The I32 is cast to ChapterOperType without validation. The six declared members span
            // 0 to 5, and a received 7 is kept as an unnamed value that ToString prints as 7.
            if (field.Type == TType.I32)
              OperType = (ChapterOperType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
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
              ThreeStarItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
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
              ThreeStarMoneyPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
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
              TwoStarItemPrizes = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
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
              TwoStarMoneyPrizes = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCChapterInfoResultMsg"));
      if (__isset.chapterTaskId)
      {
        oprot.WriteFieldBegin(new TField("chapterTaskId", TType.I32, 1));
        oprot.WriteI32(ChapterTaskId);
        oprot.WriteFieldEnd();
      }
      if (CouterProcessList != null && __isset.couterProcessList)
      {
        oprot.WriteFieldBegin(new TField("couterProcessList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, CouterProcessList.Count));
        foreach (CourseTaskProcess _e1 in CouterProcessList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.level)
      {
        oprot.WriteFieldBegin(new TField("level", TType.I32, 3));
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.mode)
      {
        oprot.WriteFieldBegin(new TField("mode", TType.I32, 4));
        oprot.WriteI32(Mode);
        oprot.WriteFieldEnd();
      }
      if (__isset.musicid)
      {
        oprot.WriteFieldBegin(new TField("musicid", TType.I32, 5));
        oprot.WriteI32(Musicid);
        oprot.WriteFieldEnd();
      }
      if (OneStarItemPrizes != null && __isset.oneStarItemPrizes)
      {
        oprot.WriteFieldBegin(new TField("oneStarItemPrizes", TType.List, 6));
        oprot.WriteListBegin(new TList(TType.Struct, OneStarItemPrizes.Count));
        foreach (ItemPrize _e1 in OneStarItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (OneStarMoneyPrizes != null && __isset.oneStarMoneyPrizes)
      {
        oprot.WriteFieldBegin(new TField("oneStarMoneyPrizes", TType.List, 7));
        oprot.WriteListBegin(new TList(TType.Struct, OneStarMoneyPrizes.Count));
        foreach (NumberPrize _e1 in OneStarMoneyPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.operType)
      {
        oprot.WriteFieldBegin(new TField("operType", TType.I32, 8));
        // The enum goes out as its underlying int, for example REFRESH as 2 and BUYFREETIMES as 5.
        // Reordering the ChapterOperType members would therefore change the numbers sent.
        oprot.WriteI32((int)OperType);
        oprot.WriteFieldEnd();
      }
      if (ThreeStarItemPrizes != null && __isset.threeStarItemPrizes)
      {
        oprot.WriteFieldBegin(new TField("threeStarItemPrizes", TType.List, 9));
        oprot.WriteListBegin(new TList(TType.Struct, ThreeStarItemPrizes.Count));
        foreach (ItemPrize _e1 in ThreeStarItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (ThreeStarMoneyPrizes != null && __isset.threeStarMoneyPrizes)
      {
        oprot.WriteFieldBegin(new TField("threeStarMoneyPrizes", TType.List, 10));
        oprot.WriteListBegin(new TList(TType.Struct, ThreeStarMoneyPrizes.Count));
        foreach (NumberPrize _e1 in ThreeStarMoneyPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (TwoStarItemPrizes != null && __isset.twoStarItemPrizes)
      {
        oprot.WriteFieldBegin(new TField("twoStarItemPrizes", TType.List, 11));
        oprot.WriteListBegin(new TList(TType.Struct, TwoStarItemPrizes.Count));
        foreach (ItemPrize _e1 in TwoStarItemPrizes)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (TwoStarMoneyPrizes != null && __isset.twoStarMoneyPrizes)
      {
        oprot.WriteFieldBegin(new TField("twoStarMoneyPrizes", TType.List, 12));
        oprot.WriteListBegin(new TList(TType.Struct, TwoStarMoneyPrizes.Count));
        foreach (NumberPrize _e1 in TwoStarMoneyPrizes)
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
      StringBuilder sb = new StringBuilder("SCChapterInfoResultMsg(");
      sb.Append("ChapterTaskId: ");
      sb.Append(ChapterTaskId);
      sb.Append(",CouterProcessList: ");
      sb.Append(CouterProcessList);
      sb.Append(",Level: ");
      sb.Append(Level);
      sb.Append(",Mode: ");
      sb.Append(Mode);
      sb.Append(",Musicid: ");
      sb.Append(Musicid);
      sb.Append(",OneStarItemPrizes: ");
      sb.Append(OneStarItemPrizes);
      sb.Append(",OneStarMoneyPrizes: ");
      sb.Append(OneStarMoneyPrizes);
      sb.Append(",OperType: ");
      // A named enum value prints by member name, for example NEXT, while the prize lists print as
      // their type name.
      sb.Append(OperType);
      sb.Append(",ThreeStarItemPrizes: ");
      sb.Append(ThreeStarItemPrizes);
      sb.Append(",ThreeStarMoneyPrizes: ");
      sb.Append(ThreeStarMoneyPrizes);
      sb.Append(",TwoStarItemPrizes: ");
      sb.Append(TwoStarItemPrizes);
      sb.Append(",TwoStarMoneyPrizes: ");
      sb.Append(TwoStarMoneyPrizes);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. Write emits no field even for a freshly read instance, because Read keeps
  /// nothing it consumes.
  /// </summary>
  [Serializable]
  public class SCCharAndPopularityRewardsMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCCharAndPopularityRewardsMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCCharAndPopularityRewardsMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Eleven fields: content (1), fromAccountId (2), fromCharHeadIcon (3), fromCharId (4),
  /// fromCharVipLevel (5), fromName (6), fromPlayer (7, PlayerBaseInfo), guildId (8), scope (9),
  /// sex (10, byte) and soundNameKey (11). Any subset may arrive, and each field not sent stays at
  /// its prior value. A reused instance can therefore pair a new Content with a name left over from
  /// an earlier message.
  /// </summary>
  [Serializable]
  public class SCChatMsg : TBase
  {
    private string _content;
    private long _fromAccountId;
    private string _fromCharHeadIcon;
    private long _fromCharId;
    private int _fromCharVipLevel;
    private string _fromName;
    private PlayerBaseInfo _fromPlayer;
    private long _guildId;
    private int _scope;
    private byte _sex;
    private string _soundNameKey;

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

    public string FromCharHeadIcon
    {
      get { return _fromCharHeadIcon; }
      set { __isset.fromCharHeadIcon = true; _fromCharHeadIcon = value; }
    }

    public long FromCharId
    {
      get { return _fromCharId; }
      set { __isset.fromCharId = true; _fromCharId = value; }
    }

    public int FromCharVipLevel
    {
      get { return _fromCharVipLevel; }
      set { __isset.fromCharVipLevel = true; _fromCharVipLevel = value; }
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

    public long GuildId
    {
      get { return _guildId; }
      set { __isset.guildId = true; _guildId = value; }
    }

    public int Scope
    {
      get { return _scope; }
      set { __isset.scope = true; _scope = value; }
    }

    public byte Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
    }

    public string SoundNameKey
    {
      get { return _soundNameKey; }
      set { __isset.soundNameKey = true; _soundNameKey = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool content;
      public bool fromAccountId;
      public bool fromCharHeadIcon;
      public bool fromCharId;
      public bool fromCharVipLevel;
      public bool fromName;
      public bool fromPlayer;
      public bool guildId;
      public bool scope;
      public bool sex;
      public bool soundNameKey;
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
            if (field.Type == TType.I64)
              FromAccountId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
              FromCharHeadIcon = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I64)
              FromCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              FromCharVipLevel = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.String)
              FromName = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            // FromPlayer is rebuilt from scratch on each read. The separate FromName, FromCharId
            // and the other sender fields sit alongside it; they are neither derived from it nor
            // checked against it.
            if (field.Type == TType.Struct)
            {
              PlayerBaseInfo _s1 = new PlayerBaseInfo();
              _s1.Read(iprot);
              FromPlayer = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.I64)
              GuildId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.I32)
              Scope = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            // Sex is an unsigned byte taken as sent; no mapping of its values appears here.
            if (field.Type == TType.Byte)
              Sex = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.String)
              SoundNameKey = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("SCChatMsg"));
      // The four string fields (content, fromCharHeadIcon, fromName, soundNameKey) and the struct
      // fromPlayer need non-null values to be written. The six numeric fields are written on their
      // flags alone.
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
      if (FromCharHeadIcon != null && __isset.fromCharHeadIcon)
      {
        oprot.WriteFieldBegin(new TField("fromCharHeadIcon", TType.String, 3));
        oprot.WriteString(FromCharHeadIcon);
        oprot.WriteFieldEnd();
      }
      if (__isset.fromCharId)
      {
        oprot.WriteFieldBegin(new TField("fromCharId", TType.I64, 4));
        oprot.WriteI64(FromCharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.fromCharVipLevel)
      {
        oprot.WriteFieldBegin(new TField("fromCharVipLevel", TType.I32, 5));
        oprot.WriteI32(FromCharVipLevel);
        oprot.WriteFieldEnd();
      }
      if (FromName != null && __isset.fromName)
      {
        oprot.WriteFieldBegin(new TField("fromName", TType.String, 6));
        oprot.WriteString(FromName);
        oprot.WriteFieldEnd();
      }
      if (FromPlayer != null && __isset.fromPlayer)
      {
        oprot.WriteFieldBegin(new TField("fromPlayer", TType.Struct, 7));
        FromPlayer.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildId)
      {
        oprot.WriteFieldBegin(new TField("guildId", TType.I64, 8));
        oprot.WriteI64(GuildId);
        oprot.WriteFieldEnd();
      }
      if (__isset.scope)
      {
        oprot.WriteFieldBegin(new TField("scope", TType.I32, 9));
        oprot.WriteI32(Scope);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.Byte, 10));
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      if (SoundNameKey != null && __isset.soundNameKey)
      {
        oprot.WriteFieldBegin(new TField("soundNameKey", TType.String, 11));
        oprot.WriteString(SoundNameKey);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCChatMsg(");
      sb.Append("Content: ");
      sb.Append(Content);
      sb.Append(",FromAccountId: ");
      sb.Append(FromAccountId);
      sb.Append(",FromCharHeadIcon: ");
      sb.Append(FromCharHeadIcon);
      sb.Append(",FromCharId: ");
      sb.Append(FromCharId);
      sb.Append(",FromCharVipLevel: ");
      sb.Append(FromCharVipLevel);
      sb.Append(",FromName: ");
      sb.Append(FromName);
      sb.Append(",FromPlayer: ");
      sb.Append(FromPlayer == null ? "<null>" : FromPlayer.ToString());
      sb.Append(",GuildId: ");
      sb.Append(GuildId);
      sb.Append(",Scope: ");
      sb.Append(Scope);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",SoundNameKey: ");
      sb.Append(SoundNameKey);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// tipInfo (1, string) and versionType (2, VersionUpdateType sent as I32). A missing versionType
  /// leaves VersionType at its enum default 0 on a fresh instance, which by value looks the same as
  /// a sent 0. __isset.versionType tells the two apart.
  /// </summary>
  [Serializable]
  public class SCCheckClientVersionMsg : TBase
  {
    private string _tipInfo;
    private VersionUpdateType _versionType;

    public string TipInfo
    {
      get { return _tipInfo; }
      set { __isset.tipInfo = true; _tipInfo = value; }
    }

    public VersionUpdateType VersionType
    {
      get { return _versionType; }
      set { __isset.versionType = true; _versionType = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool tipInfo;
      public bool versionType;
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
              TipInfo = iprot.ReadString();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            // Any I32 is accepted by the cast, including values with no VersionUpdateType member.
            if (field.Type == TType.I32)
              VersionType = (VersionUpdateType)iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCCheckClientVersionMsg"));
      if (TipInfo != null && __isset.tipInfo)
      {
        oprot.WriteFieldBegin(new TField("tipInfo", TType.String, 1));
        oprot.WriteString(TipInfo);
        oprot.WriteFieldEnd();
      }
      if (__isset.versionType)
      {
        oprot.WriteFieldBegin(new TField("versionType", TType.I32, 2));
        oprot.WriteI32((int)VersionType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCCheckClientVersionMsg(");
      sb.Append("TipInfo: ");
      sb.Append(TipInfo);
      sb.Append(",VersionType: ");
      sb.Append(VersionType);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// charId (1, I64) and closeFriendList (2, list of CloseFriendInfo). The list is replaced
  /// wholesale on each read, never appended to. An earlier CloseFriendList is lost when a new one
  /// arrives and kept when the field is absent.
  /// </summary>
  [Serializable]
  public class SCCloseFriendsListMsg : TBase
  {
    private long _charId;
    private List<CloseFriendInfo> _closeFriendList;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public List<CloseFriendInfo> CloseFriendList
    {
      get { return _closeFriendList; }
      set { __isset.closeFriendList = true; _closeFriendList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool closeFriendList;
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
            if (field.Type == TType.List)
            {
              List<CloseFriendInfo> _c1 = new List<CloseFriendInfo>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                CloseFriendInfo _s4 = new CloseFriendInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              CloseFriendList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCCloseFriendsListMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (CloseFriendList != null && __isset.closeFriendList)
      {
        oprot.WriteFieldBegin(new TField("closeFriendList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, CloseFriendList.Count));
        foreach (CloseFriendInfo _e1 in CloseFriendList)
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
      StringBuilder sb = new StringBuilder("SCCloseFriendsListMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",CloseFriendList: ");
      sb.Append(CloseFriendList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A single nested CollectExchangeInfo under id 1. Any wire type other than Struct under that id
  /// is skipped, so Activity stays null on a fresh instance. ToString prints the nested dump
  /// inline, or &lt;null&gt;.
  /// </summary>
  [Serializable]
  public class SCCollectExcharngeActivityInfoMsg : TBase
  {
    private CollectExchangeInfo _activity;

    public CollectExchangeInfo Activity
    {
      get { return _activity; }
      set { __isset.activity = true; _activity = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activity;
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
              CollectExchangeInfo _s1 = new CollectExchangeInfo();
              _s1.Read(iprot);
              Activity = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCCollectExcharngeActivityInfoMsg"));
      if (Activity != null && __isset.activity)
      {
        oprot.WriteFieldBegin(new TField("activity", TType.Struct, 1));
        Activity.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCCollectExcharngeActivityInfoMsg(");
      sb.Append("Activity: ");
      sb.Append(Activity == null ? "<null>" : Activity.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// courseId (1, I32) and result (2, bool). They are read independently, so a stream carrying only
  /// result leaves CourseId at its previous value. Callers that pair the two should check
  /// __isset.courseId as well as __isset.result.
  /// </summary>
  [Serializable]
  public class SCCompleteCourseTaskResultMsg : TBase
  {
    private int _courseId;
    private bool _result;

    public int CourseId
    {
      get { return _courseId; }
      set { __isset.courseId = true; _courseId = value; }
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
      public bool courseId;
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCCompleteCourseTaskResultMsg"));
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

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCCompleteCourseTaskResultMsg(");
      sb.Append("CourseId: ");
      sb.Append(CourseId);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// activityId (1, I16) and detailInfo (2, ComposeActivityDetail). ActivityId is a short, so a
  /// peer must send id 1 as I16 for it to be kept; an I32 there is skipped. Its range is −32768 to
  /// 32767.
  /// </summary>
  [Serializable]
  public class SCComposeActivityDetailMsg : TBase
  {
    private short _activityId;
    private ComposeActivityDetail _detailInfo;

    public short ActivityId
    {
      get { return _activityId; }
      set { __isset.activityId = true; _activityId = value; }
    }

    public ComposeActivityDetail DetailInfo
    {
      get { return _detailInfo; }
      set { __isset.detailInfo = true; _detailInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityId;
      public bool detailInfo;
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
            if (field.Type == TType.Struct)
            {
              ComposeActivityDetail _s1 = new ComposeActivityDetail();
              _s1.Read(iprot);
              DetailInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCComposeActivityDetailMsg"));
      if (__isset.activityId)
      {
        oprot.WriteFieldBegin(new TField("activityId", TType.I16, 1));
        oprot.WriteI16(ActivityId);
        oprot.WriteFieldEnd();
      }
      if (DetailInfo != null && __isset.detailInfo)
      {
        oprot.WriteFieldBegin(new TField("detailInfo", TType.Struct, 2));
        DetailInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCComposeActivityDetailMsg(");
      sb.Append("ActivityId: ");
      sb.Append(ActivityId);
      sb.Append(",DetailInfo: ");
      sb.Append(DetailInfo == null ? "<null>" : DetailInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// activityCount (1, I32), activityList (2, list of ComposeActivity) and index (3, I32). Read
  /// does not compare ActivityCount with ActivityList.Count, nor bound Index by either. For
  /// example, a stream with ActivityCount 10, three entries and Index 3 is stored exactly so.
  /// </summary>
  [Serializable]
  public class SCComposeActivityMsg : TBase
  {
    private int _activityCount;
    private List<ComposeActivity> _activityList;
    private int _index;

    public int ActivityCount
    {
      get { return _activityCount; }
      set { __isset.activityCount = true; _activityCount = value; }
    }

    public List<ComposeActivity> ActivityList
    {
      get { return _activityList; }
      set { __isset.activityList = true; _activityList = value; }
    }

    public int Index
    {
      get { return _index; }
      set { __isset.index = true; _index = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityCount;
      public bool activityList;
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
            if (field.Type == TType.I32)
              ActivityCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<ComposeActivity> _c1 = new List<ComposeActivity>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ComposeActivity _s4 = new ComposeActivity();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              ActivityList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              Index = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCComposeActivityMsg"));
      if (__isset.activityCount)
      {
        oprot.WriteFieldBegin(new TField("activityCount", TType.I32, 1));
        oprot.WriteI32(ActivityCount);
        oprot.WriteFieldEnd();
      }
      if (ActivityList != null && __isset.activityList)
      {
        oprot.WriteFieldBegin(new TField("activityList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, ActivityList.Count));
        foreach (ComposeActivity _e1 in ActivityList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.index)
      {
        oprot.WriteFieldBegin(new TField("index", TType.I32, 3));
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCComposeActivityMsg(");
      sb.Append("ActivityCount: ");
      sb.Append(ActivityCount);
      sb.Append(",ActivityList: ");
      sb.Append(ActivityList);
      sb.Append(",Index: ");
      sb.Append(Index);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two I32 fields, activityCount (1) and activityVersion (2), each written when flagged even at
  /// 0. ToString shows, for example, ActivityCount: 4,ActivityVersion: 2 inside the parentheses.
  /// </summary>
  [Serializable]
  public class SCComposeActivityVesionMsg : TBase
  {
    private int _activityCount;
    private int _activityVersion;

    public int ActivityCount
    {
      get { return _activityCount; }
      set { __isset.activityCount = true; _activityCount = value; }
    }

    public int ActivityVersion
    {
      get { return _activityVersion; }
      set { __isset.activityVersion = true; _activityVersion = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool activityCount;
      public bool activityVersion;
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
              ActivityCount = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              ActivityVersion = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCComposeActivityVesionMsg"));
      if (__isset.activityCount)
      {
        oprot.WriteFieldBegin(new TField("activityCount", TType.I32, 1));
        oprot.WriteI32(ActivityCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.activityVersion)
      {
        oprot.WriteFieldBegin(new TField("activityVersion", TType.I32, 2));
        oprot.WriteI32(ActivityVersion);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCComposeActivityVesionMsg(");
      sb.Append("ActivityCount: ");
      sb.Append(ActivityCount);
      sb.Append(",ActivityVersion: ");
      sb.Append(ActivityVersion);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// constellationId (1, byte) and dataList (2, list of ConstellationData). ConstellationId stays a
  /// plain byte: nothing here converts it to the Constellation enum or checks its range.
  /// </summary>
  [Serializable]
  public class SCConstellationItemsMsg : TBase
  {
    private byte _constellationId;
    private List<ConstellationData> _dataList;

    public byte ConstellationId
    {
      get { return _constellationId; }
      set { __isset.constellationId = true; _constellationId = value; }
    }

    public List<ConstellationData> DataList
    {
      get { return _dataList; }
      set { __isset.dataList = true; _dataList = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool constellationId;
      public bool dataList;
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
              ConstellationId = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              List<ConstellationData> _c1 = new List<ConstellationData>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ConstellationData _s4 = new ConstellationData();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              DataList = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCConstellationItemsMsg"));
      if (__isset.constellationId)
      {
        oprot.WriteFieldBegin(new TField("constellationId", TType.Byte, 1));
        oprot.WriteByte(ConstellationId);
        oprot.WriteFieldEnd();
      }
      if (DataList != null && __isset.dataList)
      {
        oprot.WriteFieldBegin(new TField("dataList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, DataList.Count));
        foreach (ConstellationData _e1 in DataList)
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
      StringBuilder sb = new StringBuilder("SCConstellationItemsMsg(");
      sb.Append("ConstellationId: ");
      sb.Append(ConstellationId);
      sb.Append(",DataList: ");
      sb.Append(DataList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message. The switch holds only a default branch, so any field a sender includes is
  /// skipped by its own wire type.
  /// </summary>
  [Serializable]
  public class SCConstellationSwapItemMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCConstellationSwapItemMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCConstellationSwapItemMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// One list of I64 values, conIds, id 1. Elements are plain longs read straight into the list,
  /// with no wrapper structs. Duplicates are kept, so a stream with 5, 5, 9 gives ConIds three
  /// entries.
  /// </summary>
  [Serializable]
  public class SCConversationListMsg : TBase
  {
    private List<long> _conIds;

    public List<long> ConIds
    {
      get { return _conIds; }
      set { __isset.conIds = true; _conIds = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool conIds;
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
              List<long> _c1 = new List<long>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                _c1.Add(iprot.ReadI64());
              }
              iprot.ReadListEnd();
              ConIds = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCConversationListMsg"));
      if (ConIds != null && __isset.conIds)
      {
        oprot.WriteFieldBegin(new TField("conIds", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.I64, ConIds.Count));
        foreach (long _e1 in ConIds)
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
      StringBuilder sb = new StringBuilder("SCConversationListMsg(");
      sb.Append("ConIds: ");
      sb.Append(ConIds);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// errorCode (1, I32) and result (2, I32). Both are plain ints with no meaning assigned in this
  /// class, so the flags are the only sign of which one the sender filled in.
  /// </summary>
  [Serializable]
  public class SCCreateCharResultMsg : TBase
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

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCCreateCharResultMsg"));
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
      StringBuilder sb = new StringBuilder("SCCreateCharResultMsg(");
      sb.Append("ErrorCode: ");
      sb.Append(ErrorCode);
      sb.Append(",Result: ");
      sb.Append(Result);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Field-less message; ToString yields SCCreateNewCharMsg().
  /// </summary>
  [Serializable]
  public class SCCreateNewCharMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCCreateNewCharMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCCreateNewCharMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// charId (1, I64) and intimacy (2, I32). Intimacy is stored as sent, with no bound. The two
  /// fields are flagged separately, so a stream with only intimacy leaves CharId as it was.
  /// </summary>
  [Serializable]
  public class SCCurrentIntimacyMsg : TBase
  {
    private long _charId;
    private int _intimacy;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public int Intimacy
    {
      get { return _intimacy; }
      set { __isset.intimacy = true; _intimacy = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool intimacy;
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
              Intimacy = iprot.ReadI32();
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
    /// Write emits charId before intimacy whatever order Read saw them in, because the order of
    /// these blocks fixes the output order.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCCurrentIntimacyMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.intimacy)
      {
        oprot.WriteFieldBegin(new TField("intimacy", TType.I32, 2));
        oprot.WriteI32(Intimacy);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCCurrentIntimacyMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Intimacy: ");
      sb.Append(Intimacy);
      sb.Append(")");
      return sb.ToString();
    }
  }
}
