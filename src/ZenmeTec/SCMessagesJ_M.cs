/*
 * Server messages (SC...Msg, J to M) of the game protocol.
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
  /// Data-carrier classes, each implementing TBase, that move one server message to and from a
  /// Thrift protocol stream, with a private field, a flag-raising property and a public flag struct
  /// per value. A caller fills properties and calls Write, or calls Read on a protocol positioned
  /// at a struct start, and the message is then filled in place. Nested structs such as
  /// SCChapterInfoResultMsg, RoomMemberInfo, Wish or MallItem are read by building a fresh instance
  /// and calling its Read, and written by calling its Write. One call on the outer message
  /// therefore walks the whole tree. Three of the classes carry no fields at all, and
  /// SCMusicLockInfoMsg is the only one holding a map.
  /// </summary>
  [Serializable]
  public class SCJoinDanceRoomMsg : TBase
  {
    /// <summary>
    /// Held as an enum but carried as I32; Read casts any integer to RoomChannel, so a number with
    /// no named member is kept as a bare number rather than rejected.
    /// </summary>
    private RoomChannel _channel;
    /// <summary>
    /// A complete SCChapterInfoResultMsg embedded as field 2; its own Read and Write handle its
    /// inner fields, so this class never looks inside it.
    /// </summary>
    private SCChapterInfoResultMsg _chapterInfo;
    private long _leaderCharId;
    private byte _lockState;
    private int _maxMemberSize;
    /// <summary>
    /// Null until assigned or read; each successful read of field 6 swaps in a brand new list,
    /// never appending to one left by an earlier read.
    /// </summary>
    private List<RoomMemberInfo> _members;
    private int _mode;
    private bool _quickStart;
    private int _roomId;
    /// <summary>
    /// Like _channel, an enum carried as its underlying int (field 10), so any 32-bit value
    /// round-trips even if CreateRoomType does not name it.
    /// </summary>
    private CreateRoomType _roomType;
    private int _sceneId;
    private int _songId;
    private int _songLvl;
    private int _stageId;
    private bool _watch;

    /// <summary>
    /// Assigning any value, even default(RoomChannel), raises the flag so Write sends field 1;
    /// never assigning it keeps it off the wire although the getter still returns the default.
    /// </summary>
    public RoomChannel Channel
    {
      get { return _channel; }
      set { __isset.channel = true; _channel = value; }
    }

    public SCChapterInfoResultMsg ChapterInfo
    {
      get { return _chapterInfo; }
      set { __isset.chapterInfo = true; _chapterInfo = value; }
    }

    public long LeaderCharId
    {
      get { return _leaderCharId; }
      set { __isset.leaderCharId = true; _leaderCharId = value; }
    }

    public byte LockState
    {
      get { return _lockState; }
      set { __isset.lockState = true; _lockState = value; }
    }

    public int MaxMemberSize
    {
      get { return _maxMemberSize; }
      set { __isset.maxMemberSize = true; _maxMemberSize = value; }
    }

    /// <summary>
    /// Assigning null still raises the flag, but Write also tests for null, so field 6 is left out
    /// in that case.
    /// </summary>
    public List<RoomMemberInfo> Members
    {
      get { return _members; }
      set { __isset.members = true; _members = value; }
    }

    public int Mode
    {
      get { return _mode; }
      set { __isset.mode = true; _mode = value; }
    }

    public bool QuickStart
    {
      get { return _quickStart; }
      set { __isset.quickStart = true; _quickStart = value; }
    }

    public int RoomId
    {
      get { return _roomId; }
      set { __isset.roomId = true; _roomId = value; }
    }

    public CreateRoomType RoomType
    {
      get { return _roomType; }
      set { __isset.roomType = true; _roomType = value; }
    }

    public int SceneId
    {
      get { return _sceneId; }
      set { __isset.sceneId = true; _sceneId = value; }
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

    public bool Watch
    {
      get { return _watch; }
      set { __isset.watch = true; _watch = value; }
    }

    /// <summary>
    /// A public field, not a property, so callers can write msg.__isset.roomId = false to drop a
    /// field from Write without touching its value. Read only ever raises flags, so a reused
    /// instance keeps flags from earlier reads.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// All flags start false because bool defaults to false; being a struct, copying __isset copies
    /// the flags rather than sharing them.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool channel;
      public bool chapterInfo;
      public bool leaderCharId;
      public bool lockState;
      public bool maxMemberSize;
      public bool members;
      public bool mode;
      public bool quickStart;
      public bool roomId;
      public bool roomType;
      public bool sceneId;
      public bool songId;
      public bool songLvl;
      public bool stageId;
      public bool watch;
    }

    /// <summary>
    /// A field is accepted only when both its id and its wire type match. For example, field 9
    /// arriving as I64 instead of I32 is skipped, and RoomId keeps its prior value and flag. A
    /// repeated id is read again and the later value wins; fields absent from the stream leave
    /// their properties as they were.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop ends the field list; ReadStructEnd afterwards closes the struct, leaving the
        // protocol just past this message.
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          // The cast accepts any integer: 99 becomes (RoomChannel)99 even if the enum has no
          // member 99, and ToString later prints 99 instead of a name.
          case 1:
            if (field.Type == TType.I32)
              Channel = (RoomChannel)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Struct)
            {
              // A new instance per occurrence means a second field 2 replaces the first instead of
              // merging into it; the nested Read consumes everything through that struct's own
              // Stop.
              SCChapterInfoResultMsg _s1 = new SCChapterInfoResultMsg();
              _s1.Read(iprot);
              ChapterInfo = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I64)
              LeaderCharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.Byte)
              LockState = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.I32)
              MaxMemberSize = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.List)
            {
              // The element count comes from the list header; a header of 3 reads exactly three
              // RoomMemberInfo structs, each filled by its own Read, in stream order.
              List<RoomMemberInfo> _c1 = new List<RoomMemberInfo>();
              TList _h2 = iprot.ReadListBegin();
              // A count of 0 yields an empty but non-null list with the flag raised, which Write
              // later sends again as an empty list, unlike an absent field that leaves Members
              // null.
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                RoomMemberInfo _s4 = new RoomMemberInfo();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              // The list is assigned only after every element has been read, so if an element's
              // Read throws, Members and its flag keep their earlier state.
              Members = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
              Mode = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.Bool)
              QuickStart = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 9:
            if (field.Type == TType.I32)
              RoomId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.I32)
              RoomType = (CreateRoomType)iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.I32)
              SceneId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.I32)
              SongId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 13:
            if (field.Type == TType.I32)
              SongLvl = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 14:
            if (field.Type == TType.I32)
              StageId = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 15:
            if (field.Type == TType.Bool)
              Watch = iprot.ReadBool();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          // Ids outside 1 to 15 are skipped using their wire type, so a stream carrying extra
          // fields still parses and only the known ones are kept.
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every field, matched or skipped, to keep the protocol's field framing in step
        // before the next ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Fields go out in ascending id order, each wrapped in field begin and end, then a Stop
    /// marker. Example: with only RoomId = 7 and Members = null assigned through properties, the
    /// output is struct begin, field 9 as I32 7, Stop, struct end; Members is dropped by its null
    /// check although its flag is up.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCJoinDanceRoomMsg"));
      if (__isset.channel)
      {
        oprot.WriteFieldBegin(new TField("channel", TType.I32, 1));
        // The enum is written as its underlying int, matching the I32 cast that Read applies to
        // field 1.
        oprot.WriteI32((int)Channel);
        oprot.WriteFieldEnd();
      }
      // Reference-typed fields need the null test because a raised flag alone does not prove a
      // value is present.
      if (ChapterInfo != null && __isset.chapterInfo)
      {
        oprot.WriteFieldBegin(new TField("chapterInfo", TType.Struct, 2));
        ChapterInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.leaderCharId)
      {
        oprot.WriteFieldBegin(new TField("leaderCharId", TType.I64, 3));
        oprot.WriteI64(LeaderCharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.lockState)
      {
        oprot.WriteFieldBegin(new TField("lockState", TType.Byte, 4));
        oprot.WriteByte(LockState);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxMemberSize)
      {
        oprot.WriteFieldBegin(new TField("maxMemberSize", TType.I32, 5));
        oprot.WriteI32(MaxMemberSize);
        oprot.WriteFieldEnd();
      }
      if (Members != null && __isset.members)
      {
        oprot.WriteFieldBegin(new TField("members", TType.List, 6));
        // The header count is taken from Members.Count before the loop; the list must not change
        // during the loop, since foreach over a modified List throws and the header would no
        // longer match the elements written.
        oprot.WriteListBegin(new TList(TType.Struct, Members.Count));
        foreach (RoomMemberInfo _e1 in Members)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.mode)
      {
        oprot.WriteFieldBegin(new TField("mode", TType.I32, 7));
        oprot.WriteI32(Mode);
        oprot.WriteFieldEnd();
      }
      if (__isset.quickStart)
      {
        oprot.WriteFieldBegin(new TField("quickStart", TType.Bool, 8));
        oprot.WriteBool(QuickStart);
        oprot.WriteFieldEnd();
      }
      if (__isset.roomId)
      {
        oprot.WriteFieldBegin(new TField("roomId", TType.I32, 9));
        oprot.WriteI32(RoomId);
        oprot.WriteFieldEnd();
      }
      if (__isset.roomType)
      {
        oprot.WriteFieldBegin(new TField("roomType", TType.I32, 10));
        // Same int form as Channel, so the reader's cast in case 10 restores the same
        // CreateRoomType value.
        oprot.WriteI32((int)RoomType);
        oprot.WriteFieldEnd();
      }
      if (__isset.sceneId)
      {
        oprot.WriteFieldBegin(new TField("sceneId", TType.I32, 11));
        oprot.WriteI32(SceneId);
        oprot.WriteFieldEnd();
      }
      if (__isset.songId)
      {
        oprot.WriteFieldBegin(new TField("songId", TType.I32, 12));
        oprot.WriteI32(SongId);
        oprot.WriteFieldEnd();
      }
      if (__isset.songLvl)
      {
        oprot.WriteFieldBegin(new TField("songLvl", TType.I32, 13));
        oprot.WriteI32(SongLvl);
        oprot.WriteFieldEnd();
      }
      if (__isset.stageId)
      {
        oprot.WriteFieldBegin(new TField("stageId", TType.I32, 14));
        oprot.WriteI32(StageId);
        oprot.WriteFieldEnd();
      }
      if (__isset.watch)
      {
        oprot.WriteFieldBegin(new TField("watch", TType.Bool, 15));
        oprot.WriteBool(Watch);
        oprot.WriteFieldEnd();
      }
      // Stop is written even when no field was set, so an untouched message still becomes a valid
      // empty struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints raw values whatever the flags say, so an unset int shows 0 just like a sent 0; use
    /// __isset to tell them apart.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCJoinDanceRoomMsg(");
      sb.Append("Channel: ");
      sb.Append(Channel);
      sb.Append(",ChapterInfo: ");
      // A nested struct prints through its own ToString, and null is spelled out as <null> instead
      // of being left blank.
      sb.Append(ChapterInfo == null ? "<null>" : ChapterInfo.ToString());
      sb.Append(",LeaderCharId: ");
      sb.Append(LeaderCharId);
      sb.Append(",LockState: ");
      sb.Append(LockState);
      sb.Append(",MaxMemberSize: ");
      sb.Append(MaxMemberSize);
      sb.Append(",Members: ");
      // Members goes through List.ToString, which prints the list's type name rather than its
      // elements; a null list appends nothing, so the label is followed straight by the next one.
      sb.Append(Members);
      sb.Append(",Mode: ");
      sb.Append(Mode);
      sb.Append(",QuickStart: ");
      sb.Append(QuickStart);
      sb.Append(",RoomId: ");
      sb.Append(RoomId);
      sb.Append(",RoomType: ");
      sb.Append(RoomType);
      sb.Append(",SceneId: ");
      sb.Append(SceneId);
      sb.Append(",SongId: ");
      sb.Append(SongId);
      sb.Append(",SongLvl: ");
      sb.Append(SongLvl);
      sb.Append(",StageId: ");
      sb.Append(StageId);
      sb.Append(",Watch: ");
      sb.Append(Watch);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Two levels of different widths: CurrentLevel travels as a 16-bit I16 and SourceLevel as a
  /// 32-bit I32, and each side must use the same width for a field to be accepted.
  /// </summary>
  [Serializable]
  public class SCLevelUpMsg : TBase
  {
    private short _currentLevel;
    private int _sourceLevel;

    public short CurrentLevel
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
          // An I32 sent for field 1 does not match I16 and is skipped, so CurrentLevel stays 0
          // with its flag down.
          case 1:
            if (field.Type == TType.I16)
              CurrentLevel = iprot.ReadI16();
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
      oprot.WriteStructBegin(new TStruct("SCLevelUpMsg"));
      if (__isset.currentLevel)
      {
        oprot.WriteFieldBegin(new TField("currentLevel", TType.I16, 1));
        // Any short fits I16 exactly, so no range check is needed here; values above 32767 cannot
        // be held in CurrentLevel in the first place.
        oprot.WriteI16(CurrentLevel);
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

    /// <summary>
    /// Both levels are printed even when unset, appearing as 0.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCLevelUpMsg(");
      sb.Append("CurrentLevel: ");
      sb.Append(CurrentLevel);
      sb.Append(",SourceLevel: ");
      sb.Append(SourceLevel);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields; the message's arrival is its whole content. Read still consumes and discards
  /// any fields a sender includes.
  /// </summary>
  [Serializable]
  public class SCLimitSaleActivityBuyMsg : TBase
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
          // Every field id lands in this default branch, so Read never changes the object; it only
          // advances the protocol past the struct.
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCLimitSaleActivityBuyMsg"));
      // The output is just struct begin, Stop and struct end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCLimitSaleActivityBuyMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one list of LimitSaleItem structs as field 1.
  /// </summary>
  [Serializable]
  public class SCLimitSaleActivityItemMsg : TBase
  {
    private List<LimitSaleItem> _limitSaleItems;

    public List<LimitSaleItem> LimitSaleItems
    {
      get { return _limitSaleItems; }
      set { __isset.limitSaleItems = true; _limitSaleItems = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool limitSaleItems;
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
              // For a header count of 2, two LimitSaleItem objects are built and each reads its
              // own fields before the next starts.
              List<LimitSaleItem> _c1 = new List<LimitSaleItem>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                LimitSaleItem _s4 = new LimitSaleItem();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              LimitSaleItems = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCLimitSaleActivityItemMsg"));
      // A non-null empty list is still sent, as a header with count 0, and a reader turns that
      // into an empty list rather than leaving the property null.
      if (LimitSaleItems != null && __isset.limitSaleItems)
      {
        oprot.WriteFieldBegin(new TField("limitSaleItems", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, LimitSaleItems.Count));
        foreach (LimitSaleItem _e1 in LimitSaleItems)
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
      StringBuilder sb = new StringBuilder("SCLimitSaleActivityItemMsg(");
      sb.Append("LimitSaleItems: ");
      // List.ToString prints the type name, so the items themselves do not appear in this text.
      sb.Append(LimitSaleItems);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one list of LimitSaleActivity structs as field 1; the property has the same name as
  /// its element type.
  /// </summary>
  [Serializable]
  public class SCLimitSaleActivityMsg : TBase
  {
    private List<LimitSaleActivity> _limitSaleActivity;

    /// <summary>
    /// C# resolves the shared name by context: where a type is expected, LimitSaleActivity means
    /// the element type, and in expressions it means this property. Renaming either one changes
    /// which is meant in Read and Write.
    /// </summary>
    public List<LimitSaleActivity> LimitSaleActivity
    {
      get { return _limitSaleActivity; }
      set { __isset.limitSaleActivity = true; _limitSaleActivity = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool limitSaleActivity;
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
              // Here LimitSaleActivity is the type, while the assignment after the loop targets
              // the property.
              List<LimitSaleActivity> _c1 = new List<LimitSaleActivity>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                LimitSaleActivity _s4 = new LimitSaleActivity();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              LimitSaleActivity = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCLimitSaleActivityMsg"));
      if (LimitSaleActivity != null && __isset.limitSaleActivity)
      {
        oprot.WriteFieldBegin(new TField("limitSaleActivity", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, LimitSaleActivity.Count));
        // The first LimitSaleActivity is the element type, the second the property holding the
        // list.
        foreach (LimitSaleActivity _e1 in LimitSaleActivity)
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
      StringBuilder sb = new StringBuilder("SCLimitSaleActivityMsg(");
      sb.Append("LimitSaleActivity: ");
      sb.Append(LimitSaleActivity);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Three strings as fields 1 to 3, ids following the alphabetical order of clientSecret, token
  /// and userId.
  /// </summary>
  [Serializable]
  public class SCLocalTokenMsg : TBase
  {
    private string _clientSecret;
    private string _token;
    private string _userId;

    public string ClientSecret
    {
      get { return _clientSecret; }
      set { __isset.clientSecret = true; _clientSecret = value; }
    }

    public string Token
    {
      get { return _token; }
      set { __isset.token = true; _token = value; }
    }

    public string UserId
    {
      get { return _userId; }
      set { __isset.userId = true; _userId = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool clientSecret;
      public bool token;
      public bool userId;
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
            // A string field is taken only with TType.String; any other wire type for id 1 is
            // skipped and ClientSecret stays as it was.
            if (field.Type == TType.String)
              ClientSecret = iprot.ReadString();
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
              UserId = iprot.ReadString();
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
      oprot.WriteStructBegin(new TStruct("SCLocalTokenMsg"));
      // Each string is held back when null even if its flag is raised, so a message built with
      // Token = null omits field 2.
      if (ClientSecret != null && __isset.clientSecret)
      {
        oprot.WriteFieldBegin(new TField("clientSecret", TType.String, 1));
        oprot.WriteString(ClientSecret);
        oprot.WriteFieldEnd();
      }
      if (Token != null && __isset.token)
      {
        oprot.WriteFieldBegin(new TField("token", TType.String, 2));
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (UserId != null && __isset.userId)
      {
        oprot.WriteFieldBegin(new TField("userId", TType.String, 3));
        oprot.WriteString(UserId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All three strings appear in the output exactly as stored; a null one appends nothing after
    /// its label.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCLocalTokenMsg(");
      sb.Append("ClientSecret: ");
      sb.Append(ClientSecret);
      sb.Append(",Token: ");
      sb.Append(Token);
      sb.Append(",UserId: ");
      sb.Append(UserId);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one list of ConstellationLotteryItem structs as field 1.
  /// </summary>
  [Serializable]
  public class SCLotteryResultMsg : TBase
  {
    private List<ConstellationLotteryItem> _itemList;

    public List<ConstellationLotteryItem> ItemList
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
            if (field.Type == TType.List)
            {
              // Built fresh on every read of field 1, so results from a previous message read into
              // the same object are replaced, not extended.
              List<ConstellationLotteryItem> _c1 = new List<ConstellationLotteryItem>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                ConstellationLotteryItem _s4 = new ConstellationLotteryItem();
                _s4.Read(iprot);
                _c1.Add(_s4);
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
      oprot.WriteStructBegin(new TStruct("SCLotteryResultMsg"));
      if (ItemList != null && __isset.itemList)
      {
        oprot.WriteFieldBegin(new TField("itemList", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, ItemList.Count));
        foreach (ConstellationLotteryItem _e1 in ItemList)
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
      StringBuilder sb = new StringBuilder("SCLotteryResultMsg(");
      sb.Append("ItemList: ");
      sb.Append(ItemList);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Pairs a 64-bit character id with an optional CloseFriendInfo struct.
  /// </summary>
  [Serializable]
  public class SCLoverInfoMsg : TBase
  {
    private long _charId;
    private CloseFriendInfo _loverInfo;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public CloseFriendInfo LoverInfo
    {
      get { return _loverInfo; }
      set { __isset.loverInfo = true; _loverInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool loverInfo;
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
            // Must arrive as I64; an I32-typed field 1 is skipped rather than widened, leaving
            // CharId at its prior value.
            if (field.Type == TType.I64)
              CharId = iprot.ReadI64();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.Struct)
            {
              CloseFriendInfo _s1 = new CloseFriendInfo();
              _s1.Read(iprot);
              LoverInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCLoverInfoMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      // LoverInfo may be omitted while CharId is sent; a reader then keeps LoverInfo null and
      // ToString prints <null>.
      if (LoverInfo != null && __isset.loverInfo)
      {
        oprot.WriteFieldBegin(new TField("loverInfo", TType.Struct, 2));
        LoverInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCLoverInfoMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",LoverInfo: ");
      sb.Append(LoverInfo == null ? "<null>" : LoverInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Holds two optional nested responses and a GameIndex. Nothing here ties GameIndex to which
  /// response is present: both, one or neither may be set, and Write sends whichever are non-null
  /// and flagged.
  /// </summary>
  [Serializable]
  public class SCLoversGameMsg : TBase
  {
    private LoversAQGameResp _aqGameResp;
    private int _gameIndex;
    private LoversTouchHeartGameResp _touchHeartGameResp;

    public LoversAQGameResp AqGameResp
    {
      get { return _aqGameResp; }
      set { __isset.aqGameResp = true; _aqGameResp = value; }
    }

    public int GameIndex
    {
      get { return _gameIndex; }
      set { __isset.gameIndex = true; _gameIndex = value; }
    }

    public LoversTouchHeartGameResp TouchHeartGameResp
    {
      get { return _touchHeartGameResp; }
      set { __isset.touchHeartGameResp = true; _touchHeartGameResp = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool aqGameResp;
      public bool gameIndex;
      public bool touchHeartGameResp;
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
              // The braces around each if-body give each _s1 its own block scope; without them the
              // _s1 declarations in cases 1 and 3 would clash in the switch's shared scope.
              LoversAQGameResp _s1 = new LoversAQGameResp();
              _s1.Read(iprot);
              AqGameResp = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
              GameIndex = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.Struct)
            {
              LoversTouchHeartGameResp _s1 = new LoversTouchHeartGameResp();
              _s1.Read(iprot);
              TouchHeartGameResp = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCLoversGameMsg"));
      if (AqGameResp != null && __isset.aqGameResp)
      {
        oprot.WriteFieldBegin(new TField("aqGameResp", TType.Struct, 1));
        AqGameResp.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.gameIndex)
      {
        oprot.WriteFieldBegin(new TField("gameIndex", TType.I32, 2));
        oprot.WriteI32(GameIndex);
        oprot.WriteFieldEnd();
      }
      // Independent of field 1: sending TouchHeartGameResp does not require or clear AqGameResp.
      if (TouchHeartGameResp != null && __isset.touchHeartGameResp)
      {
        oprot.WriteFieldBegin(new TField("touchHeartGameResp", TType.Struct, 3));
        TouchHeartGameResp.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCLoversGameMsg(");
      sb.Append("AqGameResp: ");
      sb.Append(AqGameResp == null ? "<null>" : AqGameResp.ToString());
      sb.Append(",GameIndex: ");
      sb.Append(GameIndex);
      sb.Append(",TouchHeartGameResp: ");
      sb.Append(TouchHeartGameResp == null ? "<null>" : TouchHeartGameResp.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Mixes two nested structs, a list of LoversGame and two ints, with ids 1 to 5 in name order.
  /// </summary>
  [Serializable]
  public class SCLoversModeInitMsg : TBase
  {
    private LoversDynInit _dynInit;
    private List<LoversGame> _gameList;
    private int _maxPower;
    private int _touchHeartSendMsgTime;
    private LoversTrdInit _trdInit;

    public LoversDynInit DynInit
    {
      get { return _dynInit; }
      set { __isset.dynInit = true; _dynInit = value; }
    }

    public List<LoversGame> GameList
    {
      get { return _gameList; }
      set { __isset.gameList = true; _gameList = value; }
    }

    public int MaxPower
    {
      get { return _maxPower; }
      set { __isset.maxPower = true; _maxPower = value; }
    }

    public int TouchHeartSendMsgTime
    {
      get { return _touchHeartSendMsgTime; }
      set { __isset.touchHeartSendMsgTime = true; _touchHeartSendMsgTime = value; }
    }

    public LoversTrdInit TrdInit
    {
      get { return _trdInit; }
      set { __isset.trdInit = true; _trdInit = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool dynInit;
      public bool gameList;
      public bool maxPower;
      public bool touchHeartSendMsgTime;
      public bool trdInit;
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
              LoversDynInit _s1 = new LoversDynInit();
              _s1.Read(iprot);
              DynInit = _s1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.List)
            {
              // A header count of 4 reads four LoversGame structs in order; a count of 0 leaves an
              // empty, flagged list.
              List<LoversGame> _c1 = new List<LoversGame>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                LoversGame _s4 = new LoversGame();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              GameList = _c1;
            }
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.I32)
              MaxPower = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              TouchHeartSendMsgTime = iprot.ReadI32();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.Struct)
            {
              LoversTrdInit _s1 = new LoversTrdInit();
              _s1.Read(iprot);
              TrdInit = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCLoversModeInitMsg"));
      if (DynInit != null && __isset.dynInit)
      {
        oprot.WriteFieldBegin(new TField("dynInit", TType.Struct, 1));
        DynInit.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (GameList != null && __isset.gameList)
      {
        oprot.WriteFieldBegin(new TField("gameList", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, GameList.Count));
        foreach (LoversGame _e1 in GameList)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.maxPower)
      {
        oprot.WriteFieldBegin(new TField("maxPower", TType.I32, 3));
        oprot.WriteI32(MaxPower);
        oprot.WriteFieldEnd();
      }
      if (__isset.touchHeartSendMsgTime)
      {
        oprot.WriteFieldBegin(new TField("touchHeartSendMsgTime", TType.I32, 4));
        oprot.WriteI32(TouchHeartSendMsgTime);
        oprot.WriteFieldEnd();
      }
      // Like DynInit, written only when non-null and flagged; the two ints in between are written
      // on their flag alone.
      if (TrdInit != null && __isset.trdInit)
      {
        oprot.WriteFieldBegin(new TField("trdInit", TType.Struct, 5));
        TrdInit.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The nested structs print through their own ToString or &lt;null&gt;, while GameList shows
    /// only its type name.
    /// </summary>
    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCLoversModeInitMsg(");
      sb.Append("DynInit: ");
      sb.Append(DynInit == null ? "<null>" : DynInit.ToString());
      sb.Append(",GameList: ");
      sb.Append(GameList);
      sb.Append(",MaxPower: ");
      sb.Append(MaxPower);
      sb.Append(",TouchHeartSendMsgTime: ");
      sb.Append(TouchHeartSendMsgTime);
      sb.Append(",TrdInit: ");
      sb.Append(TrdInit == null ? "<null>" : TrdInit.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one Wish struct; as with LimitSaleActivity, the property shares its name with its
  /// type.
  /// </summary>
  [Serializable]
  public class SCMakeWishOkMsg : TBase
  {
    private Wish _wish;

    public Wish Wish
    {
      get { return _wish; }
      set { __isset.wish = true; _wish = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool wish;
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
              // Wish on the left is the type and in new Wish() also the type; the assignment below
              // targets the property.
              Wish _s1 = new Wish();
              _s1.Read(iprot);
              Wish = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCMakeWishOkMsg"));
      if (Wish != null && __isset.wish)
      {
        oprot.WriteFieldBegin(new TField("wish", TType.Struct, 1));
        Wish.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCMakeWishOkMsg(");
      sb.Append("Wish: ");
      // Wish here is the property, so the null test checks the stored value, not the type.
      sb.Append(Wish == null ? "<null>" : Wish.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one list of MallItem structs as field 1.
  /// </summary>
  [Serializable]
  public class SCMallInfosMsg : TBase
  {
    private List<MallItem> _items;

    public List<MallItem> Items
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
              // Replaced on every read of field 1; entries are added in stream order, so Items[0]
              // is the first struct on the wire.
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
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot)
    {
      oprot.WriteStructBegin(new TStruct("SCMallInfosMsg"));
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCMallInfosMsg(");
      sb.Append("Items: ");
      sb.Append(Items);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A page of MallItem structs plus category, sex, sort and paging values. The class does not
  /// relate StartIndex, Items.Count and TotalSize; each is sent and read as an independent number.
  /// </summary>
  [Serializable]
  public class SCMallItemsInfoMsg : TBase
  {
    /// <summary>
    /// Because ids follow name order, the three category bytes get ids 1, 3 and 7 rather than 1 to
    /// 3. Readers match by id, so a renamed field must keep its old id.
    /// </summary>
    private byte _firstCategory;
    private List<MallItem> _items;
    private byte _secondCategory;
    private int _sex;
    private byte _sortType;
    private int _startIndex;
    private byte _thirdCategory;
    private int _totalSize;

    public byte FirstCategory
    {
      get { return _firstCategory; }
      set { __isset.firstCategory = true; _firstCategory = value; }
    }

    public List<MallItem> Items
    {
      get { return _items; }
      set { __isset.items = true; _items = value; }
    }

    public byte SecondCategory
    {
      get { return _secondCategory; }
      set { __isset.secondCategory = true; _secondCategory = value; }
    }

    public int Sex
    {
      get { return _sex; }
      set { __isset.sex = true; _sex = value; }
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

    public int TotalSize
    {
      get { return _totalSize; }
      set { __isset.totalSize = true; _totalSize = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool firstCategory;
      public bool items;
      public bool secondCategory;
      public bool sex;
      public bool sortType;
      public bool startIndex;
      public bool thirdCategory;
      public bool totalSize;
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
            // Each category and the sort type must arrive as Byte; the ints around them must
            // arrive as I32, or they are skipped.
            if (field.Type == TType.Byte)
              FirstCategory = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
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
          case 3:
            if (field.Type == TType.Byte)
              SecondCategory = iprot.ReadByte();
            else
              TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.I32)
              Sex = iprot.ReadI32();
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
          case 8:
            if (field.Type == TType.I32)
              TotalSize = iprot.ReadI32();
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
      oprot.WriteStructBegin(new TStruct("SCMallItemsInfoMsg"));
      if (__isset.firstCategory)
      {
        oprot.WriteFieldBegin(new TField("firstCategory", TType.Byte, 1));
        oprot.WriteByte(FirstCategory);
        oprot.WriteFieldEnd();
      }
      // Items is the only reference field here, so it alone needs the null test; the seven value
      // fields are sent on their flag.
      if (Items != null && __isset.items)
      {
        oprot.WriteFieldBegin(new TField("items", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MallItem _e1 in Items)
        {
          _e1.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.secondCategory)
      {
        oprot.WriteFieldBegin(new TField("secondCategory", TType.Byte, 3));
        oprot.WriteByte(SecondCategory);
        oprot.WriteFieldEnd();
      }
      if (__isset.sex)
      {
        oprot.WriteFieldBegin(new TField("sex", TType.I32, 4));
        oprot.WriteI32(Sex);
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
      if (__isset.totalSize)
      {
        oprot.WriteFieldBegin(new TField("totalSize", TType.I32, 8));
        oprot.WriteI32(TotalSize);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      // Byte values print as decimal numbers, e.g. a FirstCategory of 3 shows as 3.
      StringBuilder sb = new StringBuilder("SCMallItemsInfoMsg(");
      sb.Append("FirstCategory: ");
      sb.Append(FirstCategory);
      sb.Append(",Items: ");
      sb.Append(Items);
      sb.Append(",SecondCategory: ");
      sb.Append(SecondCategory);
      sb.Append(",Sex: ");
      sb.Append(Sex);
      sb.Append(",SortType: ");
      sb.Append(SortType);
      sb.Append(",StartIndex: ");
      sb.Append(StartIndex);
      sb.Append(",ThirdCategory: ");
      sb.Append(ThirdCategory);
      sb.Append(",TotalSize: ");
      sb.Append(TotalSize);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// A single 16-bit version number as field 1.
  /// </summary>
  [Serializable]
  public class SCMallVersionMsg : TBase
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
            // An I32 sent for field 1 is skipped, leaving Version 0 and its flag false.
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
      oprot.WriteStructBegin(new TStruct("SCMallVersionMsg"));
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
      StringBuilder sb = new StringBuilder("SCMallVersionMsg(");
      sb.Append("Version: ");
      sb.Append(Version);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields; Read skips whatever arrives and Write sends an empty struct.
  /// </summary>
  [Serializable]
  public class SCMusicHighScoreMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCMusicHighScoreMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCMusicHighScoreMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one map from 16-bit keys to single bytes as field 1.
  /// </summary>
  [Serializable]
  public class SCMusicLockInfoMsg : TBase
  {
    private Dictionary<short, byte> _data;

    public Dictionary<short, byte> Data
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
            if (field.Type == TType.Map)
            {
              // Each entry is read as key then value, I16 then byte, for the header's count. A
              // repeated key overwrites through the indexer instead of throwing as Add would, so
              // keys 5 and 5 with values 1 and 2 leave one entry, 5 to 2.
              Dictionary<short, byte> _c1 = new Dictionary<short, byte>();
              TMap _h2 = iprot.ReadMapBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                short _k4;
                byte _v5;
                _k4 = iprot.ReadI16();
                _v5 = iprot.ReadByte();
                _c1[_k4] = _v5;
              }
              iprot.ReadMapEnd();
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
      oprot.WriteStructBegin(new TStruct("SCMusicLockInfoMsg"));
      if (Data != null && __isset.data)
      {
        oprot.WriteFieldBegin(new TField("data", TType.Map, 1));
        // The header declares I16 keys, byte values and Data.Count entries, matching the per-entry
        // reads in Read.
        oprot.WriteMapBegin(new TMap(TType.I16, TType.Byte, Data.Count));
        // Entries go out in the dictionary's enumeration order, which is not guaranteed sorted by
        // key; each value is fetched by a lookup on its key.
        foreach (short _e1 in Data.Keys)
        {
          oprot.WriteI16(_e1);
          oprot.WriteByte(Data[_e1]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCMusicLockInfoMsg(");
      sb.Append("Data: ");
      // Dictionary.ToString prints the type name, not the entries.
      sb.Append(Data);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Has no fields; Read skips whatever arrives and Write sends an empty struct.
  /// </summary>
  [Serializable]
  public class SCMusicRecordInfoMsg : TBase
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
      oprot.WriteStructBegin(new TStruct("SCMusicRecordInfoMsg"));
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCMusicRecordInfoMsg(");
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one list of Donate structs as field 1.
  /// </summary>
  [Serializable]
  public class SCMyDonatesMsg : TBase
  {
    private List<Donate> _donates;

    public List<Donate> Donates
    {
      get { return _donates; }
      set { __isset.donates = true; _donates = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool donates;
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
              // A header count of 2 produces two Donate objects, each read fully before the next
              // begins.
              List<Donate> _c1 = new List<Donate>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                Donate _s4 = new Donate();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Donates = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCMyDonatesMsg"));
      if (Donates != null && __isset.donates)
      {
        oprot.WriteFieldBegin(new TField("donates", TType.List, 1));
        oprot.WriteListBegin(new TList(TType.Struct, Donates.Count));
        foreach (Donate _e1 in Donates)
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
      StringBuilder sb = new StringBuilder("SCMyDonatesMsg(");
      sb.Append("Donates: ");
      sb.Append(Donates);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Pairs a 64-bit character id with a list of Wish structs, the same struct type SCMakeWishOkMsg
  /// carries singly.
  /// </summary>
  [Serializable]
  public class SCMyGiftsMsg : TBase
  {
    private long _charId;
    private List<Wish> _datas;

    public long CharId
    {
      get { return _charId; }
      set { __isset.charId = true; _charId = value; }
    }

    public List<Wish> Datas
    {
      get { return _datas; }
      set { __isset.datas = true; _datas = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool charId;
      public bool datas;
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
              // Datas is rebuilt on each read of field 2; CharId, read separately as field 1, does
              // not affect it.
              List<Wish> _c1 = new List<Wish>();
              TList _h2 = iprot.ReadListBegin();
              for (int _i3 = 0; _i3 < _h2.Count; ++_i3)
              {
                Wish _s4 = new Wish();
                _s4.Read(iprot);
                _c1.Add(_s4);
              }
              iprot.ReadListEnd();
              Datas = _c1;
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
      oprot.WriteStructBegin(new TStruct("SCMyGiftsMsg"));
      if (__isset.charId)
      {
        oprot.WriteFieldBegin(new TField("charId", TType.I64, 1));
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      // The list may be sent without CharId and vice versa, since each field has its own flag.
      if (Datas != null && __isset.datas)
      {
        oprot.WriteFieldBegin(new TField("datas", TType.List, 2));
        oprot.WriteListBegin(new TList(TType.Struct, Datas.Count));
        foreach (Wish _e1 in Datas)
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
      StringBuilder sb = new StringBuilder("SCMyGiftsMsg(");
      sb.Append("CharId: ");
      sb.Append(CharId);
      sb.Append(",Datas: ");
      sb.Append(Datas);
      sb.Append(")");
      return sb.ToString();
    }
  }

  /// <summary>
  /// Carries one GuildBaseInfo struct as field 1.
  /// </summary>
  [Serializable]
  public class SCMyGuildInfoResultMsg : TBase
  {
    private GuildBaseInfo _myGuildInfo;

    public GuildBaseInfo MyGuildInfo
    {
      get { return _myGuildInfo; }
      set { __isset.myGuildInfo = true; _myGuildInfo = value; }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool myGuildInfo;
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
              // A fresh GuildBaseInfo per read means a second field 1 replaces the first rather
              // than merging into it.
              GuildBaseInfo _s1 = new GuildBaseInfo();
              _s1.Read(iprot);
              MyGuildInfo = _s1;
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
      oprot.WriteStructBegin(new TStruct("SCMyGuildInfoResultMsg"));
      if (MyGuildInfo != null && __isset.myGuildInfo)
      {
        oprot.WriteFieldBegin(new TField("myGuildInfo", TType.Struct, 1));
        MyGuildInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("SCMyGuildInfoResultMsg(");
      sb.Append("MyGuildInfo: ");
      // Prints <null> when no guild info is held, whether never set or explicitly set to null.
      sb.Append(MyGuildInfo == null ? "<null>" : MyGuildInfo.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }
}
