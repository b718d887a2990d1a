/*
 * Holds the request bodies the client sends to the game server, each a struct that a Thrift
 * protocol can read and write. Callers assign properties, and every setter also raises the
 * matching flag in the public __isset struct. Write then emits only the flagged fields, so an
 * unset field is absent on the wire rather than sent as zero. Read walks the incoming fields until
 * the Stop marker and assigns known IDs through the same setters, so their flags come on; it skips
 * unknown IDs and wrong wire types. Two messages carry no fields and act as bare signals, and
 * ToString formats every value for logging whether or not it was set.
 */
namespace ZenmeTec {
  /// <summary>
  /// Pages through a character's donations with CharId (field 1, i64), StartIndex (field 2, i32)
  /// and Size (field 3, i32). The peer matches fields by ID and wire type, so changing either one
  /// here makes the other side skip the value and treat it as unset.
  /// </summary>
  [System.Serializable]
  public class CSMyDonatesMsg : Thrift.Protocol.TBase {
    /// <summary>
    /// The backing fields start at zero, and a zero by itself does not mean unset; only the __isset
    /// flags record whether a value was assigned.
    /// </summary>
    private long _charId;
    private int _startIndex;
    private int _size;

    public CSMyDonatesMsg() {
    }

    public long CharId {
      get {
        return _charId;
      }
      // Every assignment marks the field as set, even an assignment of 0, so Write will send it.
      // No member of this class ever clears a flag again.
      set {
        __isset.charId = true;
        this._charId = value;
      }
    }

    public int StartIndex {
      get {
        return _startIndex;
      }
      set {
        __isset.startIndex = true;
        this._startIndex = value;
      }
    }

    public int Size {
      get {
        return _size;
      }
      set {
        __isset.size = true;
        this._size = value;
      }
    }

    /// <summary>
    /// Public and writable. Clearing a flag by hand keeps the value in the property but drops it
    /// from Write. Setting a flag directly, without going through the property, sends the current
    /// backing value, which is 0 if nothing was assigned.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool charId;
      public bool startIndex;
      public bool size;
    }

    /// <summary>
    /// Fills this instance from the protocol. Nothing is reset first, so on a reused instance a
    /// field missing from the input keeps its earlier value and flag. Example: the input holds
    /// field 1 as i64 42 and field 3 as i32 20. Afterwards CharId is 42 and Size is 20, while
    /// StartIndex stays 0 with __isset.startIndex false.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker is the only way out of this loop, so input that never supplies one
        // leaves the read unfinished.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // A known ID that arrives with an unexpected wire type is skipped, with no exception;
          // field 1 sent as an i32, for example, leaves CharId and its flag unchanged.
          case 1:
            if (field.Type == Thrift.Protocol.TType.I64) {
              CharId = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              StartIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Size = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed and dropped. A peer that sends extra fields can therefore
          // still be read, but the extra values are lost.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct begin, then each flagged field in ascending ID order, then the Stop marker
    /// and the struct end. With only CharId = 42 and Size = 20 set, the output is field 1 (i64 42),
    /// field 3 (i32 20) and Stop. StartIndex is left out, so a reader sees it as unset rather than
    /// as 0.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSMyDonatesMsg");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field. Each block overwrites Name, Type and ID before
      // WriteFieldBegin; a block that skipped one of those assignments would repeat the previous
      // field's header.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.charId) {
        field.Name = "charId";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      if (__isset.startIndex) {
        field.Name = "startIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.size) {
        field.Name = "size";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      // The Stop marker lets the peer's read loop end. It is written even when no flag is set,
      // which yields an empty struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three values regardless of their flags, so an unset field shows as 0 and cannot
    /// be told apart from a 0 that was sent.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSMyDonatesMsg(");
      __sb.Append("CharId: ");
      __sb.Append(CharId);
      __sb.Append(",StartIndex: ");
      __sb.Append(StartIndex);
      __sb.Append(",Size: ");
      __sb.Append(Size);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// Has the same field layout as the donations request, with CharId, StartIndex and Size on IDs 1,
  /// 2 and 3 and the same wire types. Only the struct name passed to the protocol differs, so the
  /// fields alone do not tell the two messages apart.
  /// </summary>
  [System.Serializable]
  public class CSMyGiftsMsg : Thrift.Protocol.TBase {
    private long _charId;
    private int _startIndex;
    private int _size;

    public CSMyGiftsMsg() {
    }

    public long CharId {
      get {
        return _charId;
      }
      // Like every setter here, this raises the flag before storing the value. The order makes no
      // difference, because nothing reads the flag in between.
      set {
        __isset.charId = true;
        this._charId = value;
      }
    }

    public int StartIndex {
      get {
        return _startIndex;
      }
      set {
        __isset.startIndex = true;
        this._startIndex = value;
      }
    }

    public int Size {
      get {
        return _size;
      }
      set {
        __isset.size = true;
        this._size = value;
      }
    }

    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool charId;
      public bool startIndex;
      public bool size;
    }

    /// <summary>
    /// Follows the same rules as the donations reader: setters raise flags, mismatched types and
    /// unknown IDs are skipped, and nothing is cleared before reading starts.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              StartIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Size = iprot.ReadI32();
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
    /// The receiving Read keys on IDs, not on position, so the order of these blocks changes only
    /// the byte order of the output. Renumbering an ID breaks the mapping with the peer.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSMyGiftsMsg");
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
      if (__isset.startIndex) {
        field.Name = "startIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.size) {
        field.Name = "size";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The output shows 0 for fields that were never set, the same as for fields that were
    /// explicitly set to 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSMyGiftsMsg(");
      __sb.Append("CharId: ");
      __sb.Append(CharId);
      __sb.Append(",StartIndex: ");
      __sb.Append(StartIndex);
      __sb.Append(",Size: ");
      __sb.Append(Size);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// Requests one page of nearby characters using StartIndex (ID 1) and PageSize (ID 2), both i32.
  /// Unlike the donation and gift requests, it carries no character ID, and the page size sits on
  /// ID 2 instead of ID 3.
  /// </summary>
  [System.Serializable]
  public class CSNearQueryCharacterMsg : Thrift.Protocol.TBase {
    private int _startIndex;
    private int _pageSize;

    public CSNearQueryCharacterMsg() {
    }

    public int StartIndex {
      get {
        return _startIndex;
      }
      set {
        __isset.startIndex = true;
        this._startIndex = value;
      }
    }

    public int PageSize {
      get {
        return _pageSize;
      }
      set {
        __isset.pageSize = true;
        this._pageSize = value;
      }
    }

    /// <summary>
    /// Holds the flags for the two paging fields. With neither set, Write sends an empty struct,
    /// and a reader gets both values as 0 with both flags false.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool startIndex;
      public bool pageSize;
    }

    /// <summary>
    /// Both known IDs expect an i32. An i64 sent for either one is skipped rather than narrowed, so
    /// the property keeps its prior value.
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
              StartIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PageSize = iprot.ReadI32();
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
    /// Each paging value goes out only if its setter ran. Setting PageSize alone produces a single
    /// field with ID 2.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSNearQueryCharacterMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.startIndex) {
        field.Name = "startIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.pageSize) {
        field.Name = "pageSize";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PageSize);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows both paging values, including unset ones as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSNearQueryCharacterMsg(");
      __sb.Append("StartIndex: ");
      __sb.Append(StartIndex);
      __sb.Append(",PageSize: ");
      __sb.Append(PageSize);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// Carries a single WeddingStep value on ID 1, sent on the wire as its i32 number.
  /// </summary>
  [System.Serializable]
  public class CSNextWeddingStepMsg : Thrift.Protocol.TBase {
    private WeddingStep _nextWeddingStep;

    public CSNextWeddingStepMsg() {
    }

    /// <summary>
    /// The getter returns the enum's default, the member numbered 0, until a value is assigned or
    /// read.
    /// </summary>
    public WeddingStep NextWeddingStep {
      get {
        return _nextWeddingStep;
      }
      set {
        __isset.nextWeddingStep = true;
        this._nextWeddingStep = value;
      }
    }

    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool nextWeddingStep;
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
              // The cast performs no range check. Any i32, including one that WeddingStep does not
              // define, is stored and flagged as set.
              NextWeddingStep = (WeddingStep)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSNextWeddingStepMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.nextWeddingStep) {
        field.Name = "nextWeddingStep";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // Writes the enum's underlying number, so changing the numbers assigned in WeddingStep
        // changes what goes on the wire.
        oprot.WriteI32((int)NextWeddingStep);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSNextWeddingStepMsg(");
      __sb.Append("NextWeddingStep: ");
      // Appending an enum prints its member name, or the bare number for an undefined value such
      // as one taken unchecked by Read.
      __sb.Append(NextWeddingStep);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// Has no fields; sending the message is the whole request. Its body on the wire is only the
  /// struct framing and the Stop marker.
  /// </summary>
  [System.Serializable]
  public class CSPeriodAddPowerMsg : Thrift.Protocol.TBase {

    public CSPeriodAddPowerMsg() {
    }

    /// <summary>
    /// Still walks and skips every incoming field, which leaves the protocol positioned after this
    /// struct even if the peer sends fields.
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

    /// <summary>
    /// Builds no TField, since nothing is written between the struct begin and the Stop marker.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSPeriodAddPowerMsg");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSPeriodAddPowerMsg(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// Applies a PicAction, given as an i32 on ID 1, to a picture string Pic on ID 2 for a CharId
  /// given as an i64 on ID 3.
  /// </summary>
  [System.Serializable]
  public class CSPicActionMsg : Thrift.Protocol.TBase {
    private PicAction _action;
    private string _pic;
    private long _charId;

    public CSPicActionMsg() {
    }

    public PicAction Action {
      get {
        return _action;
      }
      set {
        __isset.action = true;
        this._action = value;
      }
    }

    /// <summary>
    /// Assigning null still raises __isset.pic, but Write leaves the field out because it also
    /// tests for null.
    /// </summary>
    public string Pic {
      get {
        return _pic;
      }
      set {
        __isset.pic = true;
        this._pic = value;
      }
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

    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool action;
      public bool pic;
      public bool charId;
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
              // Like the wedding step, this cast accepts any i32 without checking that PicAction
              // defines it.
              Action = (PicAction)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Pic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I64) {
              CharId = iprot.ReadI64();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSPicActionMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.action) {
        field.Name = "action";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Action);
        oprot.WriteFieldEnd();
      }
      // A string is sent only when it is both flagged and non-null. After Pic = null the flag is
      // true, yet the field is omitted, so the reader sees pic as unset.
      if (Pic != null && __isset.pic) {
        field.Name = "pic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Pic);
        oprot.WriteFieldEnd();
      }
      // CharId is written whenever its flag is set, independent of whether Action or Pic went out.
      if (__isset.charId) {
        field.Name = "charId";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(CharId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSPicActionMsg(");
      __sb.Append("Action: ");
      __sb.Append(Action);
      __sb.Append(",Pic: ");
      // A null Pic appends nothing, so the text reads "Pic: ,CharId: ...".
      __sb.Append(Pic);
      __sb.Append(",CharId: ");
      __sb.Append(CharId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// Asks for a character's pictures by CharId (ID 1, i64) within the range StartIndex (ID 2) to
  /// EndIndex (ID 3), both i32. Nothing here relates the two indexes, so an EndIndex below
  /// StartIndex is sent unchanged.
  /// </summary>
  [System.Serializable]
  public class CSPicShowMsg : Thrift.Protocol.TBase {
    private long _charId;
    private int _startIndex;
    private int _endIndex;

    public CSPicShowMsg() {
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

    public int StartIndex {
      get {
        return _startIndex;
      }
      set {
        __isset.startIndex = true;
        this._startIndex = value;
      }
    }

    public int EndIndex {
      get {
        return _endIndex;
      }
      set {
        __isset.endIndex = true;
        this._endIndex = value;
      }
    }

    /// <summary>
    /// Holds one flag per field. Setting StartIndex without EndIndex leaves endIndex false, and
    /// Write then omits ID 3.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool charId;
      public bool startIndex;
      public bool endIndex;
    }

    /// <summary>
    /// Reads the three fields with the usual type checks. An index that arrives as i64 is skipped
    /// and not truncated.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              StartIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              EndIndex = iprot.ReadI32();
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
    /// With CharId = 7, StartIndex = 0 and EndIndex = 9 all set, the output is field 1 (i64 7),
    /// field 2 (i32 0), field 3 (i32 9) and Stop. The zero start is still sent because its flag is
    /// set.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSPicShowMsg");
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
      if (__isset.startIndex) {
        field.Name = "startIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.endIndex) {
        field.Name = "endIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EndIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSPicShowMsg(");
      __sb.Append("CharId: ");
      __sb.Append(CharId);
      __sb.Append(",StartIndex: ");
      __sb.Append(StartIndex);
      __sb.Append(",EndIndex: ");
      __sb.Append(EndIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// Carries two strings, Pic on ID 1 and Thumbnails on ID 2. Nothing here checks their content or
  /// length.
  /// </summary>
  [System.Serializable]
  public class CSPicUploadMsg : Thrift.Protocol.TBase {
    private string _pic;
    private string _thumbnails;

    public CSPicUploadMsg() {
    }

    public string Pic {
      get {
        return _pic;
      }
      // The setter accepts null and an empty string alike, and both raise the flag.
      set {
        __isset.pic = true;
        this._pic = value;
      }
    }

    public string Thumbnails {
      get {
        return _thumbnails;
      }
      set {
        __isset.thumbnails = true;
        this._thumbnails = value;
      }
    }

    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool pic;
      public bool thumbnails;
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
            if (field.Type == Thrift.Protocol.TType.String) {
              // An empty string read here is stored and flagged, and Write sends it back, because
              // Write holds back only null.
              Pic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Thumbnails = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSPicUploadMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Each string needs both its flag and a non-null value. With Pic set and Thumbnails never
      // assigned, only field 1 is written.
      if (Pic != null && __isset.pic) {
        field.Name = "pic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Pic);
        oprot.WriteFieldEnd();
      }
      if (Thumbnails != null && __isset.thumbnails) {
        field.Name = "thumbnails";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Thumbnails);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Null strings print as nothing between their labels.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSPicUploadMsg(");
      __sb.Append("Pic: ");
      __sb.Append(Pic);
      __sb.Append(",Thumbnails: ");
      __sb.Append(Thumbnails);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// Carries a single OrderId as an i64 on ID 1.
  /// </summary>
  [System.Serializable]
  public class CSPointOrderAppealMsg : Thrift.Protocol.TBase {
    private long _orderId;

    public CSPointOrderAppealMsg() {
    }

    public long OrderId {
      get {
        return _orderId;
      }
      set {
        __isset.orderId = true;
        this._orderId = value;
      }
    }

    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool orderId;
    }

    /// <summary>
    /// An OrderId sent with a different wire type is skipped. It stays 0 and unflagged, and Write
    /// would then omit it.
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
              OrderId = iprot.ReadI64();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSPointOrderAppealMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // When the flag is unset, the output is an empty struct with only the Stop marker, not an
      // OrderId of 0.
      if (__isset.orderId) {
        field.Name = "orderId";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(OrderId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSPointOrderAppealMsg(");
      __sb.Append("OrderId: ");
      __sb.Append(OrderId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// Pairs OrderId (i64, ID 1) with a CheckCode string (ID 2).
  /// </summary>
  [System.Serializable]
  public class CSPointOrderCheckMsg : Thrift.Protocol.TBase {
    private long _orderId;
    private string _checkCode;

    public CSPointOrderCheckMsg() {
    }

    public long OrderId {
      get {
        return _orderId;
      }
      set {
        __isset.orderId = true;
        this._orderId = value;
      }
    }

    public string CheckCode {
      get {
        return _checkCode;
      }
      set {
        __isset.checkCode = true;
        this._checkCode = value;
      }
    }

    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool orderId;
      public bool checkCode;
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
            if (field.Type == Thrift.Protocol.TType.I64) {
              OrderId = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A CheckCode sent with a non-string wire type is skipped and left as it was.
            if (field.Type == Thrift.Protocol.TType.String) {
              CheckCode = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSPointOrderCheckMsg");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.orderId) {
        field.Name = "orderId";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(OrderId);
        oprot.WriteFieldEnd();
      }
      // CheckCode is written only when it is flagged and non-null; an empty string still goes out.
      if (CheckCode != null && __isset.checkCode) {
        field.Name = "checkCode";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CheckCode);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSPointOrderCheckMsg(");
      __sb.Append("OrderId: ");
      __sb.Append(OrderId);
      __sb.Append(",CheckCode: ");
      __sb.Append(CheckCode);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
namespace ZenmeTec {
  /// <summary>
  /// A second field-less signal. Every instance writes the same output: the struct begin, the Stop
  /// marker and the struct end.
  /// </summary>
  [System.Serializable]
  public class CSPrepareDanceFinishMsg : Thrift.Protocol.TBase {

    public CSPrepareDanceFinishMsg() {
    }

    /// <summary>
    /// Any fields the peer adds are consumed and dropped, so this instance is unchanged by reading.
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

    /// <summary>
    /// Needs no flags and no TField, since there is never a field to write.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CSPrepareDanceFinishMsg");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Always yields the struct name followed by empty parentheses.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CSPrepareDanceFinishMsg(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
