/*
 * Carries 23 integer chat settings between server and client as one Thrift struct. Each property
 * setter records in __isset that its value was given. Write emits only the flagged fields. Read
 * fills fields through the same setters, so anything read is flagged and will be written back. The
 * constructor sets defaults without flagging them, so a fresh object serializes as an empty struct
 * even though nMaxReportPerDay reads 20. ToString ignores the flags and prints every value, and
 * the field IDs 1 to 23 used in Read and Write must stay paired.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Marked Serializable, so .NET serialization copies the private backing fields and the __isset
/// struct together; a copy keeps its flags and therefore writes the same fields as its source.
/// </summary>
[Serializable]
public class ChatSetting : TBase
{
  /// <summary>
  /// Backing fields hold the raw values. Assigning them directly, as the constructor does, leaves
  /// the __isset flag untouched, while going through the property sets it. Fields from
  /// _CompanyTextCDTimePay on get no constructor value and start at the language default of 0.
  /// </summary>
  private int _nWorldTextCDTimePay;
  private int _nWorldTextCDTime;
  private int _nWorldVoicePay;
  private int _nWhisperVoicePay;
  private int _nSpeakerTextPay;
  private int _nSpeakerVoicePay;
  private int _nSpeakerMsgPushCDTime;
  private int _nRoomTextCDTimePay;
  private int _nRoomTextCDTime;
  private int _nRoomVoicePay;
  private int _nMaxReportPerDay;
  private int _nReportInterval;
  private int _CompanyTextCDTimePay;
  private int _CompanyVoicePay;
  private int _CompanyTextCDTime;
  private int _WorldVoiceCDTime;
  private int _WorldChatCDItemId;
  private int _WorldTextCDItemNum;
  private int _WorldVoiceCDItemNum;
  private int _WorldTextCDResectCostType;
  private int _WorldVoiceCDResectCostType;
  private int _WorldTextCDPay;
  private int _WorldVoiceCDPay;

  /// <summary>
  /// Every property has this shape: the getter returns the backing field, and the setter flags the
  /// field before storing the value.
  /// </summary>
  public int nWorldTextCDTimePay
  {
    get
    {
      return _nWorldTextCDTimePay;
    }
    // Any assignment flags the field as present, even one that stores 0 or repeats the current
    // value. No setter clears the flag; only a direct write to __isset removes a field from
    // Write's output.
    set
    {
      __isset.nWorldTextCDTimePay = true;
      this._nWorldTextCDTimePay = value;
    }
  }

  public int nWorldTextCDTime
  {
    get
    {
      return _nWorldTextCDTime;
    }
    set
    {
      __isset.nWorldTextCDTime = true;
      this._nWorldTextCDTime = value;
    }
  }

  public int nWorldVoicePay
  {
    get
    {
      return _nWorldVoicePay;
    }
    set
    {
      __isset.nWorldVoicePay = true;
      this._nWorldVoicePay = value;
    }
  }

  public int nWhisperVoicePay
  {
    get
    {
      return _nWhisperVoicePay;
    }
    set
    {
      __isset.nWhisperVoicePay = true;
      this._nWhisperVoicePay = value;
    }
  }

  public int nSpeakerTextPay
  {
    get
    {
      return _nSpeakerTextPay;
    }
    set
    {
      __isset.nSpeakerTextPay = true;
      this._nSpeakerTextPay = value;
    }
  }

  public int nSpeakerVoicePay
  {
    get
    {
      return _nSpeakerVoicePay;
    }
    set
    {
      __isset.nSpeakerVoicePay = true;
      this._nSpeakerVoicePay = value;
    }
  }

  public int nSpeakerMsgPushCDTime
  {
    get
    {
      return _nSpeakerMsgPushCDTime;
    }
    set
    {
      __isset.nSpeakerMsgPushCDTime = true;
      this._nSpeakerMsgPushCDTime = value;
    }
  }

  public int nRoomTextCDTimePay
  {
    get
    {
      return _nRoomTextCDTimePay;
    }
    set
    {
      __isset.nRoomTextCDTimePay = true;
      this._nRoomTextCDTimePay = value;
    }
  }

  public int nRoomTextCDTime
  {
    get
    {
      return _nRoomTextCDTime;
    }
    set
    {
      __isset.nRoomTextCDTime = true;
      this._nRoomTextCDTime = value;
    }
  }

  public int nRoomVoicePay
  {
    get
    {
      return _nRoomVoicePay;
    }
    set
    {
      __isset.nRoomVoicePay = true;
      this._nRoomVoicePay = value;
    }
  }

  public int nMaxReportPerDay
  {
    get
    {
      return _nMaxReportPerDay;
    }
    set
    {
      __isset.nMaxReportPerDay = true;
      this._nMaxReportPerDay = value;
    }
  }

  public int nReportInterval
  {
    get
    {
      return _nReportInterval;
    }
    set
    {
      __isset.nReportInterval = true;
      this._nReportInterval = value;
    }
  }

  public int CompanyTextCDTimePay
  {
    get
    {
      return _CompanyTextCDTimePay;
    }
    set
    {
      __isset.CompanyTextCDTimePay = true;
      this._CompanyTextCDTimePay = value;
    }
  }

  public int CompanyVoicePay
  {
    get
    {
      return _CompanyVoicePay;
    }
    set
    {
      __isset.CompanyVoicePay = true;
      this._CompanyVoicePay = value;
    }
  }

  public int CompanyTextCDTime
  {
    get
    {
      return _CompanyTextCDTime;
    }
    set
    {
      __isset.CompanyTextCDTime = true;
      this._CompanyTextCDTime = value;
    }
  }

  public int WorldVoiceCDTime
  {
    get
    {
      return _WorldVoiceCDTime;
    }
    set
    {
      __isset.WorldVoiceCDTime = true;
      this._WorldVoiceCDTime = value;
    }
  }

  public int WorldChatCDItemId
  {
    get
    {
      return _WorldChatCDItemId;
    }
    set
    {
      __isset.WorldChatCDItemId = true;
      this._WorldChatCDItemId = value;
    }
  }

  public int WorldTextCDItemNum
  {
    get
    {
      return _WorldTextCDItemNum;
    }
    set
    {
      __isset.WorldTextCDItemNum = true;
      this._WorldTextCDItemNum = value;
    }
  }

  public int WorldVoiceCDItemNum
  {
    get
    {
      return _WorldVoiceCDItemNum;
    }
    set
    {
      __isset.WorldVoiceCDItemNum = true;
      this._WorldVoiceCDItemNum = value;
    }
  }

  public int WorldTextCDResectCostType
  {
    get
    {
      return _WorldTextCDResectCostType;
    }
    set
    {
      __isset.WorldTextCDResectCostType = true;
      this._WorldTextCDResectCostType = value;
    }
  }

  public int WorldVoiceCDResectCostType
  {
    get
    {
      return _WorldVoiceCDResectCostType;
    }
    set
    {
      __isset.WorldVoiceCDResectCostType = true;
      this._WorldVoiceCDResectCostType = value;
    }
  }

  public int WorldTextCDPay
  {
    get
    {
      return _WorldTextCDPay;
    }
    set
    {
      __isset.WorldTextCDPay = true;
      this._WorldTextCDPay = value;
    }
  }

  /// <summary>
  /// WorldVoiceCDPay holds the highest ID, 23. A new setting needs a backing field, a property, an
  /// Isset flag, a Read case, a Write block and a ToString entry, with the same unused ID in both
  /// Read and Write.
  /// </summary>
  public int WorldVoiceCDPay
  {
    get
    {
      return _WorldVoiceCDPay;
    }
    set
    {
      __isset.WorldVoiceCDPay = true;
      this._WorldVoiceCDPay = value;
    }
  }


  /// <summary>
  /// Public per-field presence flags held by value. Outside code can set or clear one flag
  /// directly: clearing __isset.nReportInterval makes Write omit field 12 while the property still
  /// returns its value.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// All flags start false in a new instance, the language default for bool, and stay false until
  /// the matching setter runs, either from user code or from Read.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool nWorldTextCDTimePay;
    public bool nWorldTextCDTime;
    public bool nWorldVoicePay;
    public bool nWhisperVoicePay;
    public bool nSpeakerTextPay;
    public bool nSpeakerVoicePay;
    public bool nSpeakerMsgPushCDTime;
    public bool nRoomTextCDTimePay;
    public bool nRoomTextCDTime;
    public bool nRoomVoicePay;
    public bool nMaxReportPerDay;
    public bool nReportInterval;
    public bool CompanyTextCDTimePay;
    public bool CompanyVoicePay;
    public bool CompanyTextCDTime;
    public bool WorldVoiceCDTime;
    public bool WorldChatCDItemId;
    public bool WorldTextCDItemNum;
    public bool WorldVoiceCDItemNum;
    public bool WorldTextCDResectCostType;
    public bool WorldVoiceCDResectCostType;
    public bool WorldTextCDPay;
    public bool WorldVoiceCDPay;
  }

  /// <summary>
  /// Assigns the backing fields rather than the properties, so no flag is set. After construction
  /// every __isset member is false and Write emits only the stop marker, although nMaxReportPerDay
  /// already reads 20 and nReportInterval reads 3.
  /// </summary>
  public ChatSetting() {
    this._nWorldTextCDTimePay = 0;

    this._nWorldTextCDTime = 0;

    this._nWorldVoicePay = 0;

    this._nWhisperVoicePay = 0;

    this._nSpeakerTextPay = 0;

    this._nSpeakerVoicePay = 0;

    this._nSpeakerMsgPushCDTime = 0;

    this._nRoomTextCDTimePay = 0;

    this._nRoomTextCDTime = 0;

    this._nRoomVoicePay = 0;

    // A non-zero default. A message without field 11 leaves this at 20 after Read, but the flag
    // stays false, so writing the object back drops the value again.
    this._nMaxReportPerDay = 20;

    // Like the 20 above, this 3 survives a Read that lacks field 12 and stays unflagged.
    this._nReportInterval = 3;

  }

  /// <summary>
  /// Reads field headers until the Stop marker and dispatches on the numeric ID, not the name.
  /// Existing values and flags are not cleared first, so reading into a reused object merges the
  /// new message over the old one: a field absent from the message keeps its earlier value and
  /// flag. If an ID appears twice, the later value wins.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // The loop has no count or length; it ends only when a Stop header is read.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // Cases 1 to 23 must match Write's IDs one to one. Every field is I32, so a swapped ID
      // passes the type check and silently puts the value into the wrong property.
      switch (field.ID)
      {
        case 1:
          // The type check handles a peer that sends ID 1 with another type. That value is skipped
          // rather than misread, and nWorldTextCDTimePay keeps its prior value and flag.
          if (field.Type == TType.I32) {
            nWorldTextCDTimePay = iprot.ReadI32();
          } else { 
            // Skip consumes the whole value of the stated type, so the next ReadFieldBegin starts
            // at the following header; without it the reader would lose its place in the stream.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            nWorldTextCDTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            nWorldVoicePay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            nWhisperVoicePay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            nSpeakerTextPay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            nSpeakerVoicePay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            nSpeakerMsgPushCDTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            nRoomTextCDTimePay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            nRoomTextCDTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            nRoomVoicePay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            // Assigning through the property replaces the 20 default and flags the field, so the
            // value is written back even when the wire value equals 20.
            nMaxReportPerDay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            nReportInterval = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            CompanyTextCDTimePay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            CompanyVoicePay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            CompanyTextCDTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            WorldVoiceCDTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            WorldChatCDItemId = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            WorldTextCDItemNum = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            WorldVoiceCDItemNum = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            WorldTextCDResectCostType = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            WorldVoiceCDResectCostType = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.I32) {
            WorldTextCDPay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.I32) {
            WorldVoiceCDPay = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 23 are skipped. Their values are dropped and Write never reproduces
        // them.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every field, including skipped ones, so each ReadFieldBegin has its matching
      // end call.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits only flagged fields, in ascending ID order, each as an I32 tagged with its ID and name.
  /// Example: after setting only nRoomVoicePay = 5, the output is the struct header, field 10
  /// holding 5, and the stop marker; the defaults 20 and 3 are not sent.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("ChatSetting");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field. Each block overwrites Name, Type and ID
    // before WriteFieldBegin, so a block that skipped one of them would carry over the previous
    // field's value.
    TField field = new TField();
    if (__isset.nWorldTextCDTimePay) {
      field.Name = "nWorldTextCDTimePay";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nWorldTextCDTimePay);
      oprot.WriteFieldEnd();
    }
    if (__isset.nWorldTextCDTime) {
      field.Name = "nWorldTextCDTime";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nWorldTextCDTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.nWorldVoicePay) {
      field.Name = "nWorldVoicePay";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nWorldVoicePay);
      oprot.WriteFieldEnd();
    }
    if (__isset.nWhisperVoicePay) {
      field.Name = "nWhisperVoicePay";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nWhisperVoicePay);
      oprot.WriteFieldEnd();
    }
    if (__isset.nSpeakerTextPay) {
      field.Name = "nSpeakerTextPay";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nSpeakerTextPay);
      oprot.WriteFieldEnd();
    }
    if (__isset.nSpeakerVoicePay) {
      field.Name = "nSpeakerVoicePay";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nSpeakerVoicePay);
      oprot.WriteFieldEnd();
    }
    if (__isset.nSpeakerMsgPushCDTime) {
      field.Name = "nSpeakerMsgPushCDTime";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nSpeakerMsgPushCDTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.nRoomTextCDTimePay) {
      field.Name = "nRoomTextCDTimePay";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nRoomTextCDTimePay);
      oprot.WriteFieldEnd();
    }
    if (__isset.nRoomTextCDTime) {
      field.Name = "nRoomTextCDTime";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nRoomTextCDTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.nRoomVoicePay) {
      field.Name = "nRoomVoicePay";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nRoomVoicePay);
      oprot.WriteFieldEnd();
    }
    // Written only when flagged, so the constructor's 20 never goes out on its own. A ChatSetting
    // on the receiving side that gets no field 11 keeps its own constructor default instead.
    if (__isset.nMaxReportPerDay) {
      field.Name = "nMaxReportPerDay";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nMaxReportPerDay);
      oprot.WriteFieldEnd();
    }
    if (__isset.nReportInterval) {
      field.Name = "nReportInterval";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(nReportInterval);
      oprot.WriteFieldEnd();
    }
    if (__isset.CompanyTextCDTimePay) {
      field.Name = "CompanyTextCDTimePay";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CompanyTextCDTimePay);
      oprot.WriteFieldEnd();
    }
    if (__isset.CompanyVoicePay) {
      field.Name = "CompanyVoicePay";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CompanyVoicePay);
      oprot.WriteFieldEnd();
    }
    if (__isset.CompanyTextCDTime) {
      field.Name = "CompanyTextCDTime";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CompanyTextCDTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.WorldVoiceCDTime) {
      field.Name = "WorldVoiceCDTime";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WorldVoiceCDTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.WorldChatCDItemId) {
      field.Name = "WorldChatCDItemId";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WorldChatCDItemId);
      oprot.WriteFieldEnd();
    }
    if (__isset.WorldTextCDItemNum) {
      field.Name = "WorldTextCDItemNum";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WorldTextCDItemNum);
      oprot.WriteFieldEnd();
    }
    if (__isset.WorldVoiceCDItemNum) {
      field.Name = "WorldVoiceCDItemNum";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WorldVoiceCDItemNum);
      oprot.WriteFieldEnd();
    }
    if (__isset.WorldTextCDResectCostType) {
      field.Name = "WorldTextCDResectCostType";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WorldTextCDResectCostType);
      oprot.WriteFieldEnd();
    }
    if (__isset.WorldVoiceCDResectCostType) {
      field.Name = "WorldVoiceCDResectCostType";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WorldVoiceCDResectCostType);
      oprot.WriteFieldEnd();
    }
    if (__isset.WorldTextCDPay) {
      field.Name = "WorldTextCDPay";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WorldTextCDPay);
      oprot.WriteFieldEnd();
    }
    if (__isset.WorldVoiceCDPay) {
      field.Name = "WorldVoiceCDPay";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WorldVoiceCDPay);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends Read's loop; without it the reader would take whatever follows
    // in the stream as more fields.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all 23 values whether flagged or not, so an unset field and a field set to 0 look the
  /// same. Labels for the n-prefixed properties start with a capital N and so differ from the
  /// property names.
  /// </summary>
  public override string ToString() {
    // The builder starts with the type name and an open parenthesis. Each later label begins with
    // a comma, so the first label has none.
    StringBuilder __sb = new StringBuilder("ChatSetting(");
    __sb.Append("NWorldTextCDTimePay: ");
    __sb.Append(nWorldTextCDTimePay);
    __sb.Append(",NWorldTextCDTime: ");
    __sb.Append(nWorldTextCDTime);
    __sb.Append(",NWorldVoicePay: ");
    __sb.Append(nWorldVoicePay);
    __sb.Append(",NWhisperVoicePay: ");
    __sb.Append(nWhisperVoicePay);
    __sb.Append(",NSpeakerTextPay: ");
    __sb.Append(nSpeakerTextPay);
    __sb.Append(",NSpeakerVoicePay: ");
    __sb.Append(nSpeakerVoicePay);
    __sb.Append(",NSpeakerMsgPushCDTime: ");
    __sb.Append(nSpeakerMsgPushCDTime);
    __sb.Append(",NRoomTextCDTimePay: ");
    __sb.Append(nRoomTextCDTimePay);
    __sb.Append(",NRoomTextCDTime: ");
    __sb.Append(nRoomTextCDTime);
    __sb.Append(",NRoomVoicePay: ");
    __sb.Append(nRoomVoicePay);
    __sb.Append(",NMaxReportPerDay: ");
    __sb.Append(nMaxReportPerDay);
    __sb.Append(",NReportInterval: ");
    __sb.Append(nReportInterval);
    __sb.Append(",CompanyTextCDTimePay: ");
    __sb.Append(CompanyTextCDTimePay);
    __sb.Append(",CompanyVoicePay: ");
    __sb.Append(CompanyVoicePay);
    __sb.Append(",CompanyTextCDTime: ");
    __sb.Append(CompanyTextCDTime);
    __sb.Append(",WorldVoiceCDTime: ");
    __sb.Append(WorldVoiceCDTime);
    __sb.Append(",WorldChatCDItemId: ");
    __sb.Append(WorldChatCDItemId);
    __sb.Append(",WorldTextCDItemNum: ");
    __sb.Append(WorldTextCDItemNum);
    __sb.Append(",WorldVoiceCDItemNum: ");
    __sb.Append(WorldVoiceCDItemNum);
    __sb.Append(",WorldTextCDResectCostType: ");
    __sb.Append(WorldTextCDResectCostType);
    __sb.Append(",WorldVoiceCDResectCostType: ");
    __sb.Append(WorldVoiceCDResectCostType);
    __sb.Append(",WorldTextCDPay: ");
    __sb.Append(WorldTextCDPay);
    __sb.Append(",WorldVoiceCDPay: ");
    __sb.Append(WorldVoiceCDPay);
    __sb.Append(")");
    return __sb.ToString();
  }

}
