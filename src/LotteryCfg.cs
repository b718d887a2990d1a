/*
 * Holds twenty numeric lottery settings and moves them over a Thrift protocol: three general
 * doubles, three tiers of batch count, speed, rate and bonus count, and five egg-animation
 * timings. Every property setter raises a matching flag in __isset, and that flag set is the state
 * Read and Write share. Read assigns through the setters, so each field it accepts becomes
 * flagged. Write sends only flagged fields, in ascending ID order from 1 to 20, and ends with the
 * stop marker that Read's loop waits for. ToString prints all twenty values whatever the flags
 * say, so an unset field shows as 0.
 */
using System; 
using System.Text; 
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class LotteryCfg : TBase
{
  /// <summary>
  /// Backing fields, each paired by name with a flag in Isset. Assigning one directly inside the
  /// class bypasses its flag, so Write would leave that value out.
  /// </summary>
  private double _Param_1;
  private double _Param_2;
  private double _Param_3;
  /// <summary>
  /// The tier fields repeat the same int, double, double, int shape for tiers 1, 2 and 3. Their
  /// wire IDs run four per tier, so tier n uses IDs 4n to 4n+3: tier 1 is 4 to 7, tier 2 is 8 to 11
  /// and tier 3 is 12 to 15.
  /// </summary>
  private int _batchnumber_1;
  private double _bonusspeed_1;
  private double _bonusrate_1;
  private int _bonusnumber_1;
  private int _batchnumber_2;
  private double _bonusspeed_2;
  private double _bonusrate_2;
  private int _bonusnumber_2;
  private int _batchnumber_3;
  private double _bonusspeed_3;
  private double _bonusrate_3;
  private int _bonusnumber_3;
  /// <summary>
  /// The five timing values are doubles sent under IDs 16 to 20; only the number travels, and this
  /// class attaches no unit to it.
  /// </summary>
  private double _LotteryEggAutoStopTime;
  private double _LotteryEggSparkleChangeTime;
  private double _LotteryEggAnimationStopTime;
  private double _LotteryEggKickTime;
  private double _LotteryHideEggTime;

  /// <summary>
  /// Presence flags, all false at first because the fields of a new object are zeroed, so a fresh
  /// LotteryCfg writes only the stop marker. The field is public, so a caller can clear a flag to
  /// drop a value from the next Write without changing the value itself.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool Param_1;
    public bool Param_2;
    public bool Param_3;
    public bool batchnumber_1;
    public bool bonusspeed_1;
    public bool bonusrate_1;
    public bool bonusnumber_1;
    public bool batchnumber_2;
    public bool bonusspeed_2;
    public bool bonusrate_2;
    public bool bonusnumber_2;
    public bool batchnumber_3;
    public bool bonusspeed_3;
    public bool bonusrate_3;
    public bool bonusnumber_3;
    public bool LotteryEggAutoStopTime;
    public bool LotteryEggSparkleChangeTime;
    public bool LotteryEggAnimationStopTime;
    public bool LotteryEggKickTime;
    public bool LotteryHideEggTime;
  }

  /// <summary>
  /// Leaves every value at 0 and every flag false; a value becomes present only through its setter
  /// or through Read.
  /// </summary>
  public LotteryCfg() {
  }

  /// <summary>
  /// Each setter records presence before it stores, so even assigning 0 marks the field for
  /// writing. After Param_1 = 0, Write sends field 1 with 0.0, while an untouched Param_1 is left
  /// out. Getters never look at the flag.
  /// </summary>
  public double Param_1
  {
    get
    {
      return _Param_1;
    }
    set
    {
      __isset.Param_1 = true;
      this._Param_1 = value;
    }
  }

  public double Param_2
  {
    get
    {
      return _Param_2;
    }
    set
    {
      __isset.Param_2 = true;
      this._Param_2 = value;
    }
  }

  public double Param_3
  {
    get
    {
      return _Param_3;
    }
    set
    {
      __isset.Param_3 = true;
      this._Param_3 = value;
    }
  }

  /// <summary>
  /// Int properties map to Thrift I32, so any int value round-trips without narrowing.
  /// </summary>
  public int Batchnumber_1
  {
    get
    {
      return _batchnumber_1;
    }
    set
    {
      __isset.batchnumber_1 = true;
      this._batchnumber_1 = value;
    }
  }

  public double Bonusspeed_1
  {
    get
    {
      return _bonusspeed_1;
    }
    set
    {
      __isset.bonusspeed_1 = true;
      this._bonusspeed_1 = value;
    }
  }

  public double Bonusrate_1
  {
    get
    {
      return _bonusrate_1;
    }
    set
    {
      __isset.bonusrate_1 = true;
      this._bonusrate_1 = value;
    }
  }

  public int Bonusnumber_1
  {
    get
    {
      return _bonusnumber_1;
    }
    set
    {
      __isset.bonusnumber_1 = true;
      this._bonusnumber_1 = value;
    }
  }

  public int Batchnumber_2
  {
    get
    {
      return _batchnumber_2;
    }
    set
    {
      __isset.batchnumber_2 = true;
      this._batchnumber_2 = value;
    }
  }

  public double Bonusspeed_2
  {
    get
    {
      return _bonusspeed_2;
    }
    set
    {
      __isset.bonusspeed_2 = true;
      this._bonusspeed_2 = value;
    }
  }

  public double Bonusrate_2
  {
    get
    {
      return _bonusrate_2;
    }
    set
    {
      __isset.bonusrate_2 = true;
      this._bonusrate_2 = value;
    }
  }

  public int Bonusnumber_2
  {
    get
    {
      return _bonusnumber_2;
    }
    set
    {
      __isset.bonusnumber_2 = true;
      this._bonusnumber_2 = value;
    }
  }

  public int Batchnumber_3
  {
    get
    {
      return _batchnumber_3;
    }
    set
    {
      __isset.batchnumber_3 = true;
      this._batchnumber_3 = value;
    }
  }

  public double Bonusspeed_3
  {
    get
    {
      return _bonusspeed_3;
    }
    set
    {
      __isset.bonusspeed_3 = true;
      this._bonusspeed_3 = value;
    }
  }

  public double Bonusrate_3
  {
    get
    {
      return _bonusrate_3;
    }
    set
    {
      __isset.bonusrate_3 = true;
      this._bonusrate_3 = value;
    }
  }

  public int Bonusnumber_3
  {
    get
    {
      return _bonusnumber_3;
    }
    set
    {
      __isset.bonusnumber_3 = true;
      this._bonusnumber_3 = value;
    }
  }

  /// <summary>
  /// The timing setters follow the same rule as the others: any assignment, including 0, flags the
  /// field.
  /// </summary>
  public double LotteryEggAutoStopTime
  {
    get
    {
      return _LotteryEggAutoStopTime;
    }
    set
    {
      __isset.LotteryEggAutoStopTime = true;
      this._LotteryEggAutoStopTime = value;
    }
  }

  public double LotteryEggSparkleChangeTime
  {
    get
    {
      return _LotteryEggSparkleChangeTime;
    }
    set
    {
      __isset.LotteryEggSparkleChangeTime = true;
      this._LotteryEggSparkleChangeTime = value;
    }
  }

  public double LotteryEggAnimationStopTime
  {
    get
    {
      return _LotteryEggAnimationStopTime;
    }
    set
    {
      __isset.LotteryEggAnimationStopTime = true;
      this._LotteryEggAnimationStopTime = value;
    }
  }

  public double LotteryEggKickTime
  {
    get
    {
      return _LotteryEggKickTime;
    }
    set
    {
      __isset.LotteryEggKickTime = true;
      this._LotteryEggKickTime = value;
    }
  }

  public double LotteryHideEggTime
  {
    get
    {
      return _LotteryHideEggTime;
    }
    set
    {
      __isset.LotteryHideEggTime = true;
      this._LotteryHideEggTime = value;
    }
  }


  /// <summary>
  /// Fills this object from a struct on iprot by looping over field headers until a Stop type
  /// appears. A field is taken only when both its ID and its wire type match. A mismatch or an
  /// unknown ID is skipped whole with TProtocolUtil.Skip, which keeps the stream aligned for the
  /// next header. Flags are never cleared here, so reading into an object that already holds values
  /// keeps any field the incoming data lacks.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // The loop ends only when the writer sends a Stop field, which Write always does last.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // A repeated ID is handled again, and since each hit goes through the setter, the later
      // value wins.
      switch (field.ID)
      {
        case 1:
          // If field 1 arrives as I32 instead of Double, it is skipped and Param_1 and its flag
          // stay as they were; the value is not converted.
          if (field.Type == TType.Double) {
            Param_1 = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Double) {
            Param_2 = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Double) {
            Param_3 = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // ID 4 expects I32, so a double arriving under this ID is skipped rather than truncated
          // into Batchnumber_1.
          if (field.Type == TType.I32) {
            Batchnumber_1 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Double) {
            Bonusspeed_1 = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Double) {
            Bonusrate_1 = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Bonusnumber_1 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Batchnumber_2 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Double) {
            Bonusspeed_2 = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.Double) {
            Bonusrate_2 = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Bonusnumber_2 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Batchnumber_3 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.Double) {
            Bonusspeed_3 = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Double) {
            Bonusrate_3 = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            Bonusnumber_3 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.Double) {
            LotteryEggAutoStopTime = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.Double) {
            LotteryEggSparkleChangeTime = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.Double) {
            LotteryEggAnimationStopTime = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.Double) {
            LotteryEggKickTime = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.Double) {
            LotteryHideEggTime = iprot.ReadDouble();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 20 are skipped whole, so the read can continue past fields this class
        // does not know.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every header except Stop, including skipped ones, so begin and end calls stay
      // paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes only flagged fields, in ID order. With no flags set, the output is just the struct
  /// begin, a stop field and the struct end.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("LotteryCfg");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field, so each block must set Name, Type and ID
    // before WriteFieldBegin, or values left from the previous field would go out.
    TField field = new TField();
    // Each block writes its value through the getter after the flag check. The Type given here
    // must match the type Read checks for the same ID, or Read will skip the value.
    if (__isset.Param_1) {
      field.Name = "Param_1";
      field.Type = TType.Double;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Param_1);
      oprot.WriteFieldEnd();
    }
    if (__isset.Param_2) {
      field.Name = "Param_2";
      field.Type = TType.Double;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Param_2);
      oprot.WriteFieldEnd();
    }
    if (__isset.Param_3) {
      field.Name = "Param_3";
      field.Type = TType.Double;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Param_3);
      oprot.WriteFieldEnd();
    }
    // Int fields use TType.I32 and WriteI32, matching the cases for IDs 4, 7, 8, 11, 12 and 15 in
    // Read.
    if (__isset.batchnumber_1) {
      field.Name = "batchnumber_1";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Batchnumber_1);
      oprot.WriteFieldEnd();
    }
    if (__isset.bonusspeed_1) {
      field.Name = "bonusspeed_1";
      field.Type = TType.Double;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Bonusspeed_1);
      oprot.WriteFieldEnd();
    }
    if (__isset.bonusrate_1) {
      field.Name = "bonusrate_1";
      field.Type = TType.Double;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Bonusrate_1);
      oprot.WriteFieldEnd();
    }
    if (__isset.bonusnumber_1) {
      field.Name = "bonusnumber_1";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Bonusnumber_1);
      oprot.WriteFieldEnd();
    }
    if (__isset.batchnumber_2) {
      field.Name = "batchnumber_2";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Batchnumber_2);
      oprot.WriteFieldEnd();
    }
    if (__isset.bonusspeed_2) {
      field.Name = "bonusspeed_2";
      field.Type = TType.Double;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Bonusspeed_2);
      oprot.WriteFieldEnd();
    }
    if (__isset.bonusrate_2) {
      field.Name = "bonusrate_2";
      field.Type = TType.Double;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Bonusrate_2);
      oprot.WriteFieldEnd();
    }
    if (__isset.bonusnumber_2) {
      field.Name = "bonusnumber_2";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Bonusnumber_2);
      oprot.WriteFieldEnd();
    }
    if (__isset.batchnumber_3) {
      field.Name = "batchnumber_3";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Batchnumber_3);
      oprot.WriteFieldEnd();
    }
    if (__isset.bonusspeed_3) {
      field.Name = "bonusspeed_3";
      field.Type = TType.Double;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Bonusspeed_3);
      oprot.WriteFieldEnd();
    }
    if (__isset.bonusrate_3) {
      field.Name = "bonusrate_3";
      field.Type = TType.Double;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Bonusrate_3);
      oprot.WriteFieldEnd();
    }
    if (__isset.bonusnumber_3) {
      field.Name = "bonusnumber_3";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Bonusnumber_3);
      oprot.WriteFieldEnd();
    }
    // The timing blocks use IDs 16 to 20 as doubles, mirroring the last five cases in Read.
    if (__isset.LotteryEggAutoStopTime) {
      field.Name = "LotteryEggAutoStopTime";
      field.Type = TType.Double;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(LotteryEggAutoStopTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.LotteryEggSparkleChangeTime) {
      field.Name = "LotteryEggSparkleChangeTime";
      field.Type = TType.Double;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(LotteryEggSparkleChangeTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.LotteryEggAnimationStopTime) {
      field.Name = "LotteryEggAnimationStopTime";
      field.Type = TType.Double;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(LotteryEggAnimationStopTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.LotteryEggKickTime) {
      field.Name = "LotteryEggKickTime";
      field.Type = TType.Double;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(LotteryEggKickTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.LotteryHideEggTime) {
      field.Name = "LotteryHideEggTime";
      field.Type = TType.Double;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(LotteryHideEggTime);
      oprot.WriteFieldEnd();
    }
    // The stop field ends Read's loop; without it a reader would go on to parse whatever follows
    // as field headers.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists all twenty values in ID order without looking at __isset, so it cannot tell an unset
  /// field from one set to 0. Numbers go through StringBuilder.Append, which formats them with the
  /// current culture.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("LotteryCfg(");
    __sb.Append("Param_1: ");
    __sb.Append(Param_1);
    __sb.Append(",Param_2: ");
    __sb.Append(Param_2);
    __sb.Append(",Param_3: ");
    __sb.Append(Param_3);
    // Labels use the property names, which differ in case from the wire names Write sends for the
    // tier fields: Batchnumber_1 here versus batchnumber_1 in Write.
    __sb.Append(",Batchnumber_1: ");
    __sb.Append(Batchnumber_1);
    __sb.Append(",Bonusspeed_1: ");
    __sb.Append(Bonusspeed_1);
    __sb.Append(",Bonusrate_1: ");
    __sb.Append(Bonusrate_1);
    __sb.Append(",Bonusnumber_1: ");
    __sb.Append(Bonusnumber_1);
    __sb.Append(",Batchnumber_2: ");
    __sb.Append(Batchnumber_2);
    __sb.Append(",Bonusspeed_2: ");
    __sb.Append(Bonusspeed_2);
    __sb.Append(",Bonusrate_2: ");
    __sb.Append(Bonusrate_2);
    __sb.Append(",Bonusnumber_2: ");
    __sb.Append(Bonusnumber_2);
    __sb.Append(",Batchnumber_3: ");
    __sb.Append(Batchnumber_3);
    __sb.Append(",Bonusspeed_3: ");
    __sb.Append(Bonusspeed_3);
    __sb.Append(",Bonusrate_3: ");
    __sb.Append(Bonusrate_3);
    __sb.Append(",Bonusnumber_3: ");
    __sb.Append(Bonusnumber_3);
    __sb.Append(",LotteryEggAutoStopTime: ");
    __sb.Append(LotteryEggAutoStopTime);
    __sb.Append(",LotteryEggSparkleChangeTime: ");
    __sb.Append(LotteryEggSparkleChangeTime);
    __sb.Append(",LotteryEggAnimationStopTime: ");
    __sb.Append(LotteryEggAnimationStopTime);
    __sb.Append(",LotteryEggKickTime: ");
    __sb.Append(LotteryEggKickTime);
    __sb.Append(",LotteryHideEggTime: ");
    __sb.Append(LotteryHideEggTime);
    // The closing parenthesis ends the text; there is no trailing separator after the last value.
    __sb.Append(")");
    return __sb.ToString();
  }

}
