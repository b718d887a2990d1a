/*
 * Holds the staging for one ceremony step as eleven integer settings and moves them through a
 * Thrift protocol. Setters raise a flag in __isset, Read assigns through those setters, and Write
 * emits only flagged fields in ID order 1 to 11. WeddingCfg nests one of these per step and passes
 * it the protocol in the middle of its own stream. Read must therefore stop exactly at this
 * struct's stop marker so the parent can carry on from there.
 */
using System;
using System.Text;
using Thrift.Protocol;
[Serializable]
public class WeddingStepCfg : TBase
{
  private int _MinTime;
  private int _CameraID;
  private int _StagePointID;
  private int _EffectID;
  private int _EffectTime;
  private int _OppositeSexActionID;
  private int _MaleSameSexActionID;
  private int _FemaleSameSexActionID;
  private int _WitnessActionID;
  private int _GroomActionID;
  private int _BrideActionID;

  /// <summary>
  /// These flags are the only record of which values were supplied. Every property returns 0 when
  /// unset, which looks the same as an explicit 0 unless the flag is checked.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool MinTime;
    public bool CameraID;
    public bool StagePointID;
    public bool EffectID;
    public bool EffectTime;
    public bool OppositeSexActionID;
    public bool MaleSameSexActionID;
    public bool FemaleSameSexActionID;
    public bool WitnessActionID;
    public bool GroomActionID;
    public bool BrideActionID;
  }

  /// <summary>
  /// The setter flags the field on every assignment, including one that stores 0, and all ten
  /// properties below behave the same way, so Write emits anything that has been assigned.
  /// </summary>
  public int MinTime
  {
    get
    {
      return _MinTime;
    }
    set
    {
      __isset.MinTime = true;
      this._MinTime = value;
    }
  }

  public int CameraID
  {
    get
    {
      return _CameraID;
    }
    set
    {
      __isset.CameraID = true;
      this._CameraID = value;
    }
  }

  public int StagePointID
  {
    get
    {
      return _StagePointID;
    }
    set
    {
      __isset.StagePointID = true;
      this._StagePointID = value;
    }
  }

  public int EffectID
  {
    get
    {
      return _EffectID;
    }
    set
    {
      __isset.EffectID = true;
      this._EffectID = value;
    }
  }

  public int EffectTime
  {
    get
    {
      return _EffectTime;
    }
    set
    {
      __isset.EffectTime = true;
      this._EffectTime = value;
    }
  }

  public int OppositeSexActionID
  {
    get
    {
      return _OppositeSexActionID;
    }
    set
    {
      __isset.OppositeSexActionID = true;
      this._OppositeSexActionID = value;
    }
  }

  public int MaleSameSexActionID
  {
    get
    {
      return _MaleSameSexActionID;
    }
    set
    {
      __isset.MaleSameSexActionID = true;
      this._MaleSameSexActionID = value;
    }
  }

  public int FemaleSameSexActionID
  {
    get
    {
      return _FemaleSameSexActionID;
    }
    set
    {
      __isset.FemaleSameSexActionID = true;
      this._FemaleSameSexActionID = value;
    }
  }

  public int WitnessActionID
  {
    get
    {
      return _WitnessActionID;
    }
    set
    {
      __isset.WitnessActionID = true;
      this._WitnessActionID = value;
    }
  }

  public int GroomActionID
  {
    get
    {
      return _GroomActionID;
    }
    set
    {
      __isset.GroomActionID = true;
      this._GroomActionID = value;
    }
  }

  public int BrideActionID
  {
    get
    {
      return _BrideActionID;
    }
    set
    {
      __isset.BrideActionID = true;
      this._BrideActionID = value;
    }
  }


  /// <summary>
  /// All flags start false, so an untouched instance writes as an empty struct and prints every
  /// value as 0.
  /// </summary>
  public WeddingStepCfg() {
  }

  /// <summary>
  /// Usually consumes a struct nested in a parent stream. Every field, recognised or not, must be
  /// fully read or skipped so the parent resumes at the right place. Fields absent from the stream
  /// keep their earlier value and flag.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();

    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // Stop ends this struct, and it is the point where WeddingCfg's Read continues with its own
      // next field.
      if (field.Type == TType.Stop) { 
        break;
      }

      switch (field.ID)
      {
        case 1:
          // On a type mismatch for a known ID, the value is skipped and MinTime and its flag stay
          // as they were; every case below behaves the same way.
          if (field.Type == TType.I32) {
            MinTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            CameraID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            StagePointID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            EffectID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            EffectTime = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            OppositeSexActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            MaleSameSexActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            FemaleSameSexActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            WitnessActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            GroomActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            BrideActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs above 11 are skipped and lost, so Write never reproduces them.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called for every field, read or skipped, so the protocol's begin and end calls stay
      // paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits flagged fields in ID order and then always a stop marker; the parent relies on that
  /// marker to find where this nested struct ends.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("WeddingStepCfg");
    oprot.WriteStructBegin(struc);
    // One header is reused, and each block sets its Name, Type and ID again before writing, so
    // none of them may be left out.
    TField field = new TField();
    if (__isset.MinTime) {
      field.Name = "MinTime";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MinTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.CameraID) {
      field.Name = "CameraID";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CameraID);
      oprot.WriteFieldEnd();
    }
    if (__isset.StagePointID) {
      field.Name = "StagePointID";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(StagePointID);
      oprot.WriteFieldEnd();
    }
    if (__isset.EffectID) {
      field.Name = "EffectID";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EffectID);
      oprot.WriteFieldEnd();
    }
    if (__isset.EffectTime) {
      field.Name = "EffectTime";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EffectTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.OppositeSexActionID) {
      field.Name = "OppositeSexActionID";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(OppositeSexActionID);
      oprot.WriteFieldEnd();
    }
    if (__isset.MaleSameSexActionID) {
      field.Name = "MaleSameSexActionID";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaleSameSexActionID);
      oprot.WriteFieldEnd();
    }
    if (__isset.FemaleSameSexActionID) {
      field.Name = "FemaleSameSexActionID";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FemaleSameSexActionID);
      oprot.WriteFieldEnd();
    }
    if (__isset.WitnessActionID) {
      field.Name = "WitnessActionID";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WitnessActionID);
      oprot.WriteFieldEnd();
    }
    if (__isset.GroomActionID) {
      field.Name = "GroomActionID";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GroomActionID);
      oprot.WriteFieldEnd();
    }
    if (__isset.BrideActionID) {
      field.Name = "BrideActionID";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BrideActionID);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Shows all eleven values regardless of flags, so an unset field and one set to 0 print the
  /// same; for example, a fresh instance prints every value as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("WeddingStepCfg(");
    __sb.Append("MinTime: ");
    __sb.Append(MinTime);
    __sb.Append(",CameraID: ");
    __sb.Append(CameraID);
    __sb.Append(",StagePointID: ");
    __sb.Append(StagePointID);
    __sb.Append(",EffectID: ");
    __sb.Append(EffectID);
    __sb.Append(",EffectTime: ");
    __sb.Append(EffectTime);
    __sb.Append(",OppositeSexActionID: ");
    __sb.Append(OppositeSexActionID);
    __sb.Append(",MaleSameSexActionID: ");
    __sb.Append(MaleSameSexActionID);
    __sb.Append(",FemaleSameSexActionID: ");
    __sb.Append(FemaleSameSexActionID);
    __sb.Append(",WitnessActionID: ");
    __sb.Append(WitnessActionID);
    __sb.Append(",GroomActionID: ");
    __sb.Append(GroomActionID);
    __sb.Append(",BrideActionID: ");
    __sb.Append(BrideActionID);
    __sb.Append(")");
    return __sb.ToString();
  }

}
