/*
 * Request messages the client serializes through Thrift's TBase contract, one class per message,
 * each pairing private backing fields with an Isset struct of presence flags. A property setter
 * stores a value and raises its flag. Write emits only flagged fields, with strings also needing a
 * non-null value, in ascending ID order and then the stop marker. Read walks incoming fields until
 * that marker and assigns through the same setters, so the flags reflect what arrived; unknown IDs
 * and mismatched wire types are skipped, not rejected.
 */
namespace ZenmeTec {
  
  /// <summary>
  /// Carries only a sex byte as field 1; if nothing is assigned, Write sends an empty struct and
  /// the receiver gets no sex value at all.
  /// </summary>
  [System.Serializable]
  public class CSRandCharNameMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// Backing value for Sex; it reads as 0 until assigned, but that 0 is only transmitted once the
    /// setter has run.
    /// </summary>
    private byte _sex;
    
    /// <summary>
    /// Presence flags, one per field, consulted by Write to decide what goes on the wire; the
    /// struct is public, so a caller can also clear a flag to drop an already assigned value from
    /// the next Write.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool sex;
    }
    
    /// <summary>
    /// All flags start false on construction and nothing in the class resets them, so once a value
    /// is assigned or read it is sent on every later Write of this instance.
    /// </summary>
    public Isset __isset;
    
    public CSRandCharNameMsg() {
    }
    
    /// <summary>
    /// Assigning any value, including 0, marks the field present: Sex = 0 writes field 1 carrying
    /// byte 0, while never assigning leaves field 1 out of the message.
    /// </summary>
    public byte Sex {
      get {
        return _sex;
      }
      set {
        __isset.sex = true;
        this._sex = value;
      }
    }
    
    /// <summary>
    /// Fills this instance from a protocol positioned at the start of the struct; fields absent
    /// from the stream keep their current value and flag, so reading into a reused instance can mix
    /// old and new data.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // One field is consumed per pass until the stop marker; the order of fields in the stream
      // does not matter because dispatch is by ID.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker ends the struct; breaking here, before ReadFieldEnd, mirrors how Write
        // closes with WriteFieldStop and no matching field end.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch uses the numeric ID, not the field name, so IDs here must agree with the peer's
        // numbering.
        switch (field.ID)
        {
          case 1:
            // The wire type must also match: a field 1 arriving as I32 instead of Byte is skipped
            // and Sex stays unset.
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Sex = iprot.ReadByte();
            } else { 
              // Skip consumes the value's bytes according to its declared type so the next
              // ReadFieldBegin starts on a field boundary.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed and dropped rather than raising an error, so a peer may send
          // extra fields without breaking this reader.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for handled and skipped fields alike so the protocol's per-field bookkeeping
        // stays balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    /// <summary>
    /// Serializes the present fields in ascending ID order, then the stop marker; with no flag set
    /// the output is just an empty struct.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSRandCharNameMsg");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field; each block sets Name, Type and ID before
      // WriteFieldBegin, so nothing carries over from one field to the next.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The flag alone decides presence here, since a byte value cannot be null.
      if (__isset.sex) {
        field.Name = "sex";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Sex);
        oprot.WriteFieldEnd();
      }
      // The terminator is required even when fields were written: without it the peer's read loop
      // would keep looking for another field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    /// <summary>
    /// Shows the raw value even when the flag is unset, so output of "Sex: 0" does not show whether
    /// field 1 will be sent.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSRandCharNameMsg(");
      __sb.Append("Sex: ");
      __sb.Append(Sex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// 随机加入一个剧情房间。
  /// </summary>
  [System.Serializable]
  public class CSRandJoinChapterRoomMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// No fields exist, so every instance serializes identically as an empty struct.
    /// </summary>
    public CSRandJoinChapterRoomMsg() {
    }
    
    /// <summary>
    /// Every incoming field falls to the default branch and is skipped, so Read only consumes bytes
    /// up to the stop marker.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSRandJoinChapterRoomMsg");
      oprot.WriteStructBegin(struc);
      // Only the stop marker sits between struct begin and end; it is still needed so the reader's
      // loop terminates.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSRandJoinChapterRoomMsg(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// 随机加入一个舞蹈房间。
  /// </summary>
  [System.Serializable]
  public class CSRandJoinDanceRoomMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// Sent as field 1 with wire type Byte, so it holds 0 to 255 in this class.
    /// </summary>
    private byte _mode;
    /// <summary>
    /// Enum value sent as field 2, converted to and from a 32-bit integer.
    /// </summary>
    private RoomChannel _channel;
    
    [System.Serializable]
    public struct Isset {
      public bool mode;
      public bool channel;
    }
    
    public Isset __isset;
    
    public CSRandJoinDanceRoomMsg() {
    }
    
    public byte Mode {
      get {
        return _mode;
      }
      set {
        __isset.mode = true;
        this._mode = value;
      }
    }
    
    /// <summary>
    /// 
    /// <seealso cref="RoomChannel"/>
    /// </summary>
    public RoomChannel Channel {
      get {
        return _channel;
      }
      set {
        __isset.channel = true;
        this._channel = value;
      }
    }
    
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Mode = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The int is cast to RoomChannel without checking that it names a defined member, so
              // an unrecognised number such as 7 is kept as (RoomChannel)7.
              Channel = (RoomChannel)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    /// <summary>
    /// Worked case: with only Mode = 2 assigned, the output is field 1 (Byte, 2) then stop; channel
    /// is left out, and a reader keeps Channel at the enum's zero value.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSRandJoinDanceRoomMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.mode) {
        field.Name = "mode";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Mode);
        oprot.WriteFieldEnd();
      }
      // Written through its int value, the inverse of the cast in Read, so both sides agree on the
      // numbering.
      if (__isset.channel) {
        field.Name = "channel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Channel);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    /// <summary>
    /// Enum values print as the member name when defined and as the plain number otherwise,
    /// following standard enum formatting.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSRandJoinDanceRoomMsg(");
      __sb.Append("Mode: ");
      __sb.Append(Mode);
      __sb.Append(",Channel: ");
      __sb.Append(Channel);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// Another field-less request: Write sends struct begin, stop and end only, and Read discards
  /// whatever fields arrive.
  /// </summary>
  [System.Serializable]
  public class CSRandQuickMatchCharListMsg : Thrift.Protocol.TBase
  {
    
    public CSRandQuickMatchCharListMsg() {
    }
    
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSRandQuickMatchCharListMsg");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSRandQuickMatchCharListMsg(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  [System.Serializable]
  public class CSRandomQueryCharacterMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// Travels as field 1 in 16-bit signed form, so TagId ranges from -32768 to 32767.
    /// </summary>
    private short _tagId;
    
    [System.Serializable]
    public struct Isset {
      public bool tagId;
    }
    
    public Isset __isset;
    
    public CSRandomQueryCharacterMsg() {
    }
    
    public short TagId {
      get {
        return _tagId;
      }
      set {
        __isset.tagId = true;
        this._tagId = value;
      }
    }
    
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Only an I16 field 1 is accepted; a tag sent as I32 would be skipped and TagId left
            // unset.
            if (field.Type == Thrift.Protocol.TType.I16) {
              TagId = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSRandomQueryCharacterMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // When TagId was never assigned no tag is sent, which differs from sending tag 0.
      if (__isset.tagId) {
        field.Name = "tagId";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(TagId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSRandomQueryCharacterMsg(");
      __sb.Append("TagId: ");
      __sb.Append(TagId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// 刷新玩家所持有的星魂物品数量列表。
  /// </summary>
  [System.Serializable]
  public class CSRefConstellationItemsMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// Enum sent as I32 field 1; Read casts whatever int arrives without a range check.
    /// </summary>
    private RefreshType _type;
    /// <summary>
    /// Field 2, one byte wide, so ids run from 0 to 255.
    /// </summary>
    private byte _constellationId;
    
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool constellationId;
    }
    
    public Isset __isset;
    
    public CSRefConstellationItemsMsg() {
    }
    
    /// <summary>
    /// 刷新数据的类型
    /// <seealso cref="RefreshType"/>
    /// </summary>
    public RefreshType Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }
    
    /// <summary>
    /// 星系ID
    /// </summary>
    public byte ConstellationId {
      get {
        return _constellationId;
      }
      set {
        __isset.constellationId = true;
        this._constellationId = value;
      }
    }
    
    /// <summary>
    /// Both fields are optional on read: a stream with only field 2 sets ConstellationId and leaves
    /// Type unflagged at its zero value.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = (RefreshType)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ConstellationId = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSRefConstellationItemsMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Each field has its own flag guard and they are written in ID order, so either can be sent
      // alone or both together.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.constellationId) {
        field.Name = "constellationId";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ConstellationId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSRefConstellationItemsMsg(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",ConstellationId: ");
      __sb.Append(ConstellationId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// 刷新每日课程的任务。
  /// </summary>
  [System.Serializable]
  public class CSRefreshDailyCourseTaskMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// Field 1 as a 32-bit signed integer.
    /// </summary>
    private int _courseId;
    
    [System.Serializable]
    public struct Isset {
      public bool courseId;
    }
    
    public Isset __isset;
    
    public CSRefreshDailyCourseTaskMsg() {
    }
    
    /// <summary>
    /// 课程Id
    /// </summary>
    public int CourseId {
      get {
        return _courseId;
      }
      set {
        __isset.courseId = true;
        this._courseId = value;
      }
    }
    
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Any I32 value is accepted, negatives included; no range is applied here.
            if (field.Type == Thrift.Protocol.TType.I32) {
              CourseId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSRefreshDailyCourseTaskMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Omitted entirely when CourseId was never assigned, which differs from sending course 0.
      if (__isset.courseId) {
        field.Name = "courseId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CourseId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSRefreshDailyCourseTaskMsg(");
      __sb.Append("CourseId: ");
      __sb.Append(CourseId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// 观众请求观看对话消息
  /// </summary>
  [System.Serializable]
  public class CSReponseWatchMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// Room identifier, sent as I32 field 1.
    /// </summary>
    private int _roomId;
    
    [System.Serializable]
    public struct Isset {
      public bool roomId;
    }
    
    public Isset __isset;
    
    public CSReponseWatchMsg() {
    }
    
    public int RoomId {
      get {
        return _roomId;
      }
      set {
        __isset.roomId = true;
        this._roomId = value;
      }
    }
    
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RoomId = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSReponseWatchMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Without an assigned RoomId the message writes an empty struct.
      if (__isset.roomId) {
        field.Name = "roomId";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RoomId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSReponseWatchMsg(");
      __sb.Append("RoomId: ");
      __sb.Append(RoomId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  [System.Serializable]
  public class CSReportChatMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// Field 1, one byte on the wire.
    /// </summary>
    private byte _scope;
    /// <summary>
    /// Field 2, carried as a 64-bit integer.
    /// </summary>
    private long _reportedCharId;
    /// <summary>
    /// Field 3; it may be null, in which case Write leaves it out even when its flag is set.
    /// </summary>
    private string _content;
    /// <summary>
    /// 是否语音聊天
    /// </summary>
    private bool _sound;
    
    /// <summary>
    /// Four flags, one per field, each raised only by the matching property setter.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool scope;
      public bool reportedCharId;
      public bool content;
      public bool sound;
    }
    
    public Isset __isset;
    
    public CSReportChatMsg() {
    }
    
    public byte Scope {
      get {
        return _scope;
      }
      set {
        __isset.scope = true;
        this._scope = value;
      }
    }
    
    public long ReportedCharId {
      get {
        return _reportedCharId;
      }
      set {
        __isset.reportedCharId = true;
        this._reportedCharId = value;
      }
    }
    
    /// <summary>
    /// Assigning null still raises the flag; Write also checks the value, so a null Content is left
    /// out rather than passed to WriteString.
    /// </summary>
    public string Content {
      get {
        return _content;
      }
      set {
        __isset.content = true;
        this._content = value;
      }
    }
    
    public bool Sound {
      get {
        return _sound;
      }
      set {
        __isset.sound = true;
        this._sound = value;
      }
    }
    
    /// <summary>
    /// Each of the four IDs has its own expected type (Byte, I64, String, Bool); a mismatch skips
    /// only that one field, so the rest still load.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Scope = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I64) {
              ReportedCharId = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Content = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Sound = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    /// <summary>
    /// Worked case: Scope = 1, ReportedCharId = 42, Content = null, Sound = true writes fields 1, 2
    /// and 4, then stop; field 3 is absent because of the null guard.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSReportChatMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.scope) {
        field.Name = "scope";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Scope);
        oprot.WriteFieldEnd();
      }
      if (__isset.reportedCharId) {
        field.Name = "reportedCharId";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(ReportedCharId);
        oprot.WriteFieldEnd();
      }
      // Needs both a non-null value and the flag; a flagged null is dropped here instead of
      // reaching WriteString.
      if (Content != null && __isset.content) {
        field.Name = "content";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Content);
        oprot.WriteFieldEnd();
      }
      // A bool is flagged like any other field, so Sound = false is still sent explicitly as field
      // 4.
      if (__isset.sound) {
        field.Name = "sound";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Sound);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSReportChatMsg(");
      __sb.Append("Scope: ");
      __sb.Append(Scope);
      __sb.Append(",ReportedCharId: ");
      __sb.Append(ReportedCharId);
      __sb.Append(",Content: ");
      // A null Content appends nothing, so the output reads "Content: ,Sound: ..." with an empty
      // gap.
      __sb.Append(Content);
      __sb.Append(",Sound: ");
      __sb.Append(Sound);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// 请求刷新玩家所持有的星魂物品数量列表。
  /// </summary>
  [System.Serializable]
  public class CSReqConstellationItemsMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// Sole field, Byte with ID 1; the refresh message carries a constellation id too, but as ID 2,
    /// so the two messages do not share numbering.
    /// </summary>
    private byte _constellationId;
    
    [System.Serializable]
    public struct Isset {
      public bool constellationId;
    }
    
    public Isset __isset;
    
    public CSReqConstellationItemsMsg() {
    }
    
    /// <summary>
    /// 星系ID
    /// </summary>
    public byte ConstellationId {
      get {
        return _constellationId;
      }
      set {
        __isset.constellationId = true;
        this._constellationId = value;
      }
    }
    
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ConstellationId = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSReqConstellationItemsMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Without an assigned id this request has no fields at all.
      if (__isset.constellationId) {
        field.Name = "constellationId";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ConstellationId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSReqConstellationItemsMsg(");
      __sb.Append("ConstellationId: ");
      __sb.Append(ConstellationId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// 请求开始星魂抽奖
  /// </summary>
  [System.Serializable]
  public class CSReqConstellationLotteryMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// Field 1, one byte.
    /// </summary>
    private byte _constellationId;
    /// <summary>
    /// Field 2 in 16-bit signed form, so the largest count that fits is 32767; negative values are
    /// representable and pass through unchanged.
    /// </summary>
    private short _count;
    
    [System.Serializable]
    public struct Isset {
      public bool constellationId;
      public bool count;
    }
    
    public Isset __isset;
    
    public CSReqConstellationLotteryMsg() {
    }
    
    /// <summary>
    /// 星系ID
    /// </summary>
    public byte ConstellationId {
      get {
        return _constellationId;
      }
      set {
        __isset.constellationId = true;
        this._constellationId = value;
      }
    }
    
    /// <summary>
    /// 抽奖次数
    /// </summary>
    public short Count {
      get {
        return _count;
      }
      set {
        __isset.count = true;
        this._count = value;
      }
    }
    
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              ConstellationId = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A Count sent as I32 instead of I16 is skipped, leaving Count unset while
            // ConstellationId can still load.
            if (field.Type == Thrift.Protocol.TType.I16) {
              Count = iprot.ReadI16();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSReqConstellationLotteryMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.constellationId) {
        field.Name = "constellationId";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(ConstellationId);
        oprot.WriteFieldEnd();
      }
      // Count is guarded separately, so a message with only ConstellationId assigned writes field
      // 1 and then stop.
      if (__isset.count) {
        field.Name = "count";
        field.Type = Thrift.Protocol.TType.I16;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Count);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSReqConstellationLotteryMsg(");
      __sb.Append("ConstellationId: ");
      __sb.Append(ConstellationId);
      __sb.Append(",Count: ");
      __sb.Append(Count);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// Field-less request: Write produces an empty struct and Read skips everything up to the stop
  /// marker.
  /// </summary>
  [System.Serializable]
  public class CSReqStartRoomDanceMsg : Thrift.Protocol.TBase
  {
    
    public CSReqStartRoomDanceMsg() {
    }
    
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSReqStartRoomDanceMsg");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSReqStartRoomDanceMsg(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// Same empty shape as the start-dance request, differing only in the struct name given to
  /// WriteStructBegin and ToString.
  /// </summary>
  [System.Serializable]
  public class CSReqStartWeddingMsg : Thrift.Protocol.TBase
  {
    
    public CSReqStartWeddingMsg() {
    }
    
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSReqStartWeddingMsg");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSReqStartWeddingMsg(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
namespace ZenmeTec {
  
  /// <summary>
  /// 帮助心愿
  /// </summary>
  [System.Serializable]
  public class CSRequestHelpWishMsg : Thrift.Protocol.TBase
  {
    
    /// <summary>
    /// 角色ID
    /// </summary>
    private long _charId;
    /// <summary>
    /// 心愿ID
    /// </summary>
    private long _wishId;
    /// <summary>
    /// 角色名称
    /// </summary>
    private string _charName;
    
    /// <summary>
    /// Flags for the two ids and the name; the ids go out as I64 fields 1 and 2, the name as String
    /// field 3.
    /// </summary>
    [System.Serializable]
    public struct Isset {
      public bool charId;
      public bool wishId;
      public bool charName;
    }
    
    public Isset __isset;
    
    public CSRequestHelpWishMsg() {
    }
    
    public long CharId {
      get {
        return _charId;
      }
      set {
        __isset.charId = true;
        this._charId = value;
      }
    }
    
    public long WishId {
      get {
        return _wishId;
      }
      set {
        __isset.wishId = true;
        this._wishId = value;
      }
    }
    
    /// <summary>
    /// As with Content in the report message, a null assignment raises the flag but Write still
    /// leaves the name out.
    /// </summary>
    public string CharName {
      get {
        return _charName;
      }
      set {
        __isset.charName = true;
        this._charName = value;
      }
    }
    
    /// <summary>
    /// Fields are matched by ID and type in any order; CharId and WishId are both I64, so the type
    /// check alone cannot tell them apart and only the IDs keep them straight.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I64) {
              CharId = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I64) {
              WishId = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              CharName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }
    
    /// <summary>
    /// Writes the ids first, then the name; with CharId = 5, WishId = 9 and no name assigned, the
    /// output is two I64 fields followed by stop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSRequestHelpWishMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.charId) {
        field.Name = "charId";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.wishId) {
        field.Name = "wishId";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(WishId);
        oprot.WriteFieldEnd();
      }
      // The null test guards WriteString, so the flag alone is not enough to send field 3.
      if (CharName != null && __isset.charName) {
        field.Name = "charName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CharName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    
    /// <summary>
    /// Prints every value regardless of flags; unassigned ids show as 0 and an unassigned CharName
    /// leaves an empty gap.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSRequestHelpWishMsg(");
      __sb.Append("CharId: ");
      __sb.Append(CharId);
      __sb.Append(",WishId: ");
      __sb.Append(WishId);
      __sb.Append(",CharName: ");
      __sb.Append(CharName);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
  
}
