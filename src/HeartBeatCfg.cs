/*
 * Holds one set of twenty integer settings and moves them to and from a Thrift protocol. Each
 * property setter marks a matching flag in __isset. Read fills the properties through those
 * setters, so every field it decodes becomes marked. Write sends only marked fields, each under a
 * fixed numeric id from 1 to 20, so Read and Write must agree on every id and type. A record
 * written and read back keeps exactly the fields that were set, while ToString prints all twenty
 * values whether set or not.
 */
using System; 
using System.Text; 
using Thrift; 
using Thrift.Collections; 
using Thrift.Protocol; 
using Thrift.Transport; 
 /// <summary>
 /// Implements TBase so Thrift protocols, and other structs that hold this one, can read and write
 /// it as a struct. The [Serializable] attribute also lets .NET serialization copy the private
 /// fields together with the __isset flags.
 /// </summary>
 [Serializable] public class HeartBeatCfg : TBase {
  /// <summary>
  /// Backing fields start at 0 and stay 0 for any field absent from the input. Because 0 is also a
  /// legal value, only the matching __isset flag tells an unset field from a zero one.
  /// </summary>
  private int _PerfectAward;
  private int _GreatAward;
  private int _GoodAward;
  private int _MissAward;
  private int _PerfectTime;
  private int _GreatTime;
  private int _GoodTime;
  private int _MoveSpeed;
  private int _SlitherDistance;
  private int _ClickNumber;
  private int _CircleAngle;
  private int _HeartBeatUI;
  private int _ReadyTime;
  private int _StartTime;
  private int _MiddleTime;
  private int _FinishTime;
  private int _LeftEffect;
  private int _RightEffect;
  private int _MoveEffect;
  private int _CloseEffect;

  /// <summary>
  /// Every property has this shape: the setter raises its flag and then stores the value, so
  /// assigning even 0 marks the field for Write. The getter never checks the flag.
  /// </summary>
  public int PerfectAward {
   get {
    return _PerfectAward;
   }
   set {
    __isset.PerfectAward = true;
    this._PerfectAward = value;
   }
  }

  public int GreatAward {
   get {
    return _GreatAward;
   }
   set {
    __isset.GreatAward = true;
    this._GreatAward = value;
   }
  }

  public int GoodAward {
   get {
    return _GoodAward;
   }
   set {
    __isset.GoodAward = true;
    this._GoodAward = value;
   }
  }

  public int MissAward {
   get {
    return _MissAward;
   }
   set {
    __isset.MissAward = true;
    this._MissAward = value;
   }
  }

  /// <summary>
  /// This is wire id 5 in both Read and Write, and PerfectTime, GreatTime and GoodTime use ids 5, 6
  /// and 7. Renaming a property changes nothing on the wire, but changing its id means data written
  /// with the old id no longer maps to it.
  /// </summary>
  public int PerfectTime {
   get {
    return _PerfectTime;
   }
   set {
    __isset.PerfectTime = true;
    this._PerfectTime = value;
   }
  }

  public int GreatTime {
   get {
    return _GreatTime;
   }
   set {
    __isset.GreatTime = true;
    this._GreatTime = value;
   }
  }

  public int GoodTime {
   get {
    return _GoodTime;
   }
   set {
    __isset.GoodTime = true;
    this._GoodTime = value;
   }
  }

  public int MoveSpeed {
   get {
    return _MoveSpeed;
   }
   set {
    __isset.MoveSpeed = true;
    this._MoveSpeed = value;
   }
  }

  public int SlitherDistance {
   get {
    return _SlitherDistance;
   }
   set {
    __isset.SlitherDistance = true;
    this._SlitherDistance = value;
   }
  }

  public int ClickNumber {
   get {
    return _ClickNumber;
   }
   set {
    __isset.ClickNumber = true;
    this._ClickNumber = value;
   }
  }

  public int CircleAngle {
   get {
    return _CircleAngle;
   }
   set {
    __isset.CircleAngle = true;
    this._CircleAngle = value;
   }
  }

  public int HeartBeatUI {
   get {
    return _HeartBeatUI;
   }
   set {
    __isset.HeartBeatUI = true;
    this._HeartBeatUI = value;
   }
  }

  /// <summary>
  /// Ids 13 to 16 belong to ReadyTime, StartTime, MiddleTime and FinishTime. The values are stored
  /// as given, with no order or range check between them.
  /// </summary>
  public int ReadyTime {
   get {
    return _ReadyTime;
   }
   set {
    __isset.ReadyTime = true;
    this._ReadyTime = value;
   }
  }

  public int StartTime {
   get {
    return _StartTime;
   }
   set {
    __isset.StartTime = true;
    this._StartTime = value;
   }
  }

  public int MiddleTime {
   get {
    return _MiddleTime;
   }
   set {
    __isset.MiddleTime = true;
    this._MiddleTime = value;
   }
  }

  public int FinishTime {
   get {
    return _FinishTime;
   }
   set {
    __isset.FinishTime = true;
    this._FinishTime = value;
   }
  }

  /// <summary>
  /// Ids 17 to 20 cover the four effect fields, which form the last block in both Read and Write.
  /// </summary>
  public int LeftEffect {
   get {
    return _LeftEffect;
   }
   set {
    __isset.LeftEffect = true;
    this._LeftEffect = value;
   }
  }

  public int RightEffect {
   get {
    return _RightEffect;
   }
   set {
    __isset.RightEffect = true;
    this._RightEffect = value;
   }
  }

  public int MoveEffect {
   get {
    return _MoveEffect;
   }
   set {
    __isset.MoveEffect = true;
    this._MoveEffect = value;
   }
  }

  public int CloseEffect {
   get {
    return _CloseEffect;
   }
   set {
    __isset.CloseEffect = true;
    this._CloseEffect = value;
   }
  }


  /// <summary>
  /// The flags are public and can be changed directly. Clearing one drops that field from the next
  /// Write without touching its value. Setting one makes Write send whatever the backing field
  /// holds, which is 0 by default.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// Isset is a value type, so a new HeartBeatCfg starts with every flag false, and Write on it
  /// emits only the stop marker.
  /// </summary>
  [Serializable] public struct Isset {
    public bool PerfectAward;
    public bool GreatAward;
    public bool GoodAward;
    public bool MissAward;
    public bool PerfectTime;
    public bool GreatTime;
    public bool GoodTime;
    public bool MoveSpeed;
    public bool SlitherDistance;
    public bool ClickNumber;
    public bool CircleAngle;
    public bool HeartBeatUI;
    public bool ReadyTime;
    public bool StartTime;
    public bool MiddleTime;
    public bool FinishTime;
    public bool LeftEffect;
    public bool RightEffect;
    public bool MoveEffect;
    public bool CloseEffect;
  }

  /// <summary>
  /// Decodes one struct from iprot, and fields may arrive in any order. Each known id that carries
  /// an I32 goes through its property setter, which also marks the field. Fields not present are
  /// left untouched, so reading into an object that already holds data keeps the earlier values and
  /// flags for those fields.
  /// </summary>
  public void Read (TProtocol iprot) {
    TField field;
    iprot.ReadStructBegin();
    // Runs once per field until the stop field arrives. No field count is sent, so the loop
    // depends on the writer ending the struct with WriteFieldStop, as Write does.
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A known id with the wrong type is skipped rather than converted, so the property and
          // its flag stay as they were. Every case below applies the same check.
          if (field.Type == TType.I32) {
            PerfectAward = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            GreatAward = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            GoodAward = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            MissAward = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            PerfectTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            GreatTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            GoodTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            MoveSpeed = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            SlitherDistance = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            ClickNumber = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            CircleAngle = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            HeartBeatUI = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            ReadyTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            StartTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            MiddleTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            FinishTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            LeftEffect = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            RightEffect = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            MoveEffect = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            CloseEffect = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // An unknown id, such as a field 21 from a writer with extra fields, is skipped according
        // to its type, so reading stays aligned on the next field.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, whether it was skipped or not, so each ReadFieldBegin
      // stays paired with an end call.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Encodes only the flagged fields, in id order from 1 to 20. For example, a record with only
  /// PerfectAward and CloseEffect set writes fields 1 and 20 and then the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("HeartBeatCfg");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field. Each block overwrites Name, Type and ID before
    // calling WriteFieldBegin, so all three must be set in every block.
    TField field = new TField();
    // Only the flag is checked here, because an int field cannot be null.
    if (__isset.PerfectAward) {
      field.Name = "PerfectAward";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PerfectAward);
      oprot.WriteFieldEnd();
    }
    if (__isset.GreatAward) {
      field.Name = "GreatAward";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GreatAward);
      oprot.WriteFieldEnd();
    }
    if (__isset.GoodAward) {
      field.Name = "GoodAward";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GoodAward);
      oprot.WriteFieldEnd();
    }
    if (__isset.MissAward) {
      field.Name = "MissAward";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MissAward);
      oprot.WriteFieldEnd();
    }
    if (__isset.PerfectTime) {
      field.Name = "PerfectTime";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PerfectTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.GreatTime) {
      field.Name = "GreatTime";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GreatTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.GoodTime) {
      field.Name = "GoodTime";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GoodTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.MoveSpeed) {
      field.Name = "MoveSpeed";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MoveSpeed);
      oprot.WriteFieldEnd();
    }
    if (__isset.SlitherDistance) {
      field.Name = "SlitherDistance";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SlitherDistance);
      oprot.WriteFieldEnd();
    }
    if (__isset.ClickNumber) {
      field.Name = "ClickNumber";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ClickNumber);
      oprot.WriteFieldEnd();
    }
    if (__isset.CircleAngle) {
      field.Name = "CircleAngle";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CircleAngle);
      oprot.WriteFieldEnd();
    }
    if (__isset.HeartBeatUI) {
      field.Name = "HeartBeatUI";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HeartBeatUI);
      oprot.WriteFieldEnd();
    }
    if (__isset.ReadyTime) {
      field.Name = "ReadyTime";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ReadyTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.StartTime) {
      field.Name = "StartTime";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(StartTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.MiddleTime) {
      field.Name = "MiddleTime";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MiddleTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.FinishTime) {
      field.Name = "FinishTime";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FinishTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.LeftEffect) {
      field.Name = "LeftEffect";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LeftEffect);
      oprot.WriteFieldEnd();
    }
    if (__isset.RightEffect) {
      field.Name = "RightEffect";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RightEffect);
      oprot.WriteFieldEnd();
    }
    if (__isset.MoveEffect) {
      field.Name = "MoveEffect";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MoveEffect);
      oprot.WriteFieldEnd();
    }
    if (__isset.CloseEffect) {
      field.Name = "CloseEffect";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CloseEffect);
      oprot.WriteFieldEnd();
    }
    // This stop marker is what ends the loop in Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field regardless of __isset, so an unset field shows as 0 and looks the same as
  /// one set to 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("HeartBeatCfg(");
    __sb.Append("PerfectAward: ");
    __sb.Append(PerfectAward);
    __sb.Append(",GreatAward: ");
    __sb.Append(GreatAward);
    __sb.Append(",GoodAward: ");
    __sb.Append(GoodAward);
    __sb.Append(",MissAward: ");
    __sb.Append(MissAward);
    __sb.Append(",PerfectTime: ");
    __sb.Append(PerfectTime);
    __sb.Append(",GreatTime: ");
    __sb.Append(GreatTime);
    __sb.Append(",GoodTime: ");
    __sb.Append(GoodTime);
    __sb.Append(",MoveSpeed: ");
    __sb.Append(MoveSpeed);
    __sb.Append(",SlitherDistance: ");
    __sb.Append(SlitherDistance);
    __sb.Append(",ClickNumber: ");
    __sb.Append(ClickNumber);
    __sb.Append(",CircleAngle: ");
    __sb.Append(CircleAngle);
    __sb.Append(",HeartBeatUI: ");
    __sb.Append(HeartBeatUI);
    __sb.Append(",ReadyTime: ");
    __sb.Append(ReadyTime);
    __sb.Append(",StartTime: ");
    __sb.Append(StartTime);
    __sb.Append(",MiddleTime: ");
    __sb.Append(MiddleTime);
    __sb.Append(",FinishTime: ");
    __sb.Append(FinishTime);
    __sb.Append(",LeftEffect: ");
    __sb.Append(LeftEffect);
    __sb.Append(",RightEffect: ");
    __sb.Append(RightEffect);
    __sb.Append(",MoveEffect: ");
    __sb.Append(MoveEffect);
    __sb.Append(",CloseEffect: ");
    __sb.Append(CloseEffect);
    __sb.Append(")");
    return __sb.ToString();
  }

}
