/*
 * Holds the settings for one whole ceremony and moves them through a Thrift protocol. Each
 * property setter stores its value and raises a matching flag in __isset. Read fills the record
 * through those setters, so every field found in the stream gets flagged, and Write emits only
 * flagged fields, in field-ID order. Nine WeddingStepCfg records and a list of WishMessageData
 * elements are nested, and both Read and Write hand the same protocol to each of them so they
 * consume or emit their own bytes inline. Field IDs 1 to 16 are the wire contract that Read and
 * Write must agree on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
[Serializable]
public class WeddingCfg : TBase
{
  /// <summary>
  /// Backing fields start at 0 or null, and the getters return them as they are, so a getter cannot
  /// tell an unset field from one set to 0 or null; only __isset can.
  /// </summary>
  private int _StageID;
  private WeddingStepCfg _ReadyStep;
  private WeddingStepCfg _StartStep;
  private WeddingStepCfg _EntranceStep;
  private WeddingStepCfg _SwearStep;
  private WeddingStepCfg _SwapStep;
  private WeddingStepCfg _WishStep;
  private WeddingStepCfg _ThankStep;
  private WeddingStepCfg _FinishStep;
  private List<WishMessageData> _WishMessage;
  private int _WitnessMoney;
  private int _GuestMoney;
  private int _MusicID;
  private int _EndGroomActionID;
  private int _EndBrideActionID;
  private int _EndWitnessActionID;

  /// <summary>
  /// Public and mutable: clearing a flag here drops that field from Write without touching its
  /// value, and raising one makes Write emit the current value even when it is 0.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool StageID;
    public bool ReadyStep;
    public bool StartStep;
    public bool EntranceStep;
    public bool SwearStep;
    public bool SwapStep;
    public bool WishStep;
    public bool ThankStep;
    public bool FinishStep;
    public bool WishMessage;
    public bool WitnessMoney;
    public bool GuestMoney;
    public bool MusicID;
    public bool EndGroomActionID;
    public bool EndBrideActionID;
    public bool EndWitnessActionID;
  }

  /// <summary>
  /// Every setter flags its field on each assignment, including one that stores 0, so after any
  /// assignment Write will emit the field.
  /// </summary>
  public int StageID
  {
    get
    {
      return _StageID;
    }
    set
    {
      __isset.StageID = true;
      this._StageID = value;
    }
  }

  /// <summary>
  /// Assigning null still raises the flag, but Write also checks for null, so a null step and an
  /// unset step produce the same output.
  /// </summary>
  public WeddingStepCfg ReadyStep
  {
    get
    {
      return _ReadyStep;
    }
    set
    {
      __isset.ReadyStep = true;
      this._ReadyStep = value;
    }
  }

  public WeddingStepCfg StartStep
  {
    get
    {
      return _StartStep;
    }
    set
    {
      __isset.StartStep = true;
      this._StartStep = value;
    }
  }

  public WeddingStepCfg EntranceStep
  {
    get
    {
      return _EntranceStep;
    }
    set
    {
      __isset.EntranceStep = true;
      this._EntranceStep = value;
    }
  }

  public WeddingStepCfg SwearStep
  {
    get
    {
      return _SwearStep;
    }
    set
    {
      __isset.SwearStep = true;
      this._SwearStep = value;
    }
  }

  public WeddingStepCfg SwapStep
  {
    get
    {
      return _SwapStep;
    }
    set
    {
      __isset.SwapStep = true;
      this._SwapStep = value;
    }
  }

  public WeddingStepCfg WishStep
  {
    get
    {
      return _WishStep;
    }
    set
    {
      __isset.WishStep = true;
      this._WishStep = value;
    }
  }

  public WeddingStepCfg ThankStep
  {
    get
    {
      return _ThankStep;
    }
    set
    {
      __isset.ThankStep = true;
      this._ThankStep = value;
    }
  }

  public WeddingStepCfg FinishStep
  {
    get
    {
      return _FinishStep;
    }
    set
    {
      __isset.FinishStep = true;
      this._FinishStep = value;
    }
  }

  public List<WishMessageData> WishMessage
  {
    get
    {
      return _WishMessage;
    }
    set
    {
      __isset.WishMessage = true;
      this._WishMessage = value;
    }
  }

  public int WitnessMoney
  {
    get
    {
      return _WitnessMoney;
    }
    set
    {
      __isset.WitnessMoney = true;
      this._WitnessMoney = value;
    }
  }

  public int GuestMoney
  {
    get
    {
      return _GuestMoney;
    }
    set
    {
      __isset.GuestMoney = true;
      this._GuestMoney = value;
    }
  }

  public int MusicID
  {
    get
    {
      return _MusicID;
    }
    set
    {
      __isset.MusicID = true;
      this._MusicID = value;
    }
  }

  public int EndGroomActionID
  {
    get
    {
      return _EndGroomActionID;
    }
    set
    {
      __isset.EndGroomActionID = true;
      this._EndGroomActionID = value;
    }
  }

  public int EndBrideActionID
  {
    get
    {
      return _EndBrideActionID;
    }
    set
    {
      __isset.EndBrideActionID = true;
      this._EndBrideActionID = value;
    }
  }

  public int EndWitnessActionID
  {
    get
    {
      return _EndWitnessActionID;
    }
    set
    {
      __isset.EndWitnessActionID = true;
      this._EndWitnessActionID = value;
    }
  }


  /// <summary>
  /// Leaves every flag false, so a fresh record written before any property is set produces only an
  /// empty struct with its stop marker.
  /// </summary>
  public WeddingCfg() {
  }

  /// <summary>
  /// Reads one struct whose fields may arrive in any order. Only fields present in the stream are
  /// assigned, and absent ones keep whatever value and flag the instance already had, so a second
  /// Read on the same instance can mix old and new data.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();

    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      // The stop marker is the loop's only exit, and every field up to it must be fully consumed
      // for the protocol to land on it.
      if (field.Type == TType.Stop) { 
        break;
      }

      switch (field.ID)
      {
        case 1:
          // A field whose ID matches but whose wire type does not is skipped whole, leaving
          // StageID and its flag untouched; every case below uses the same type check.
          if (field.Type == TType.I32) {
            StageID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            // A new step object is created for each occurrence, so if field 2 appears twice, the
            // later one replaces the earlier rather than merging into it.
            ReadyStep = new WeddingStepCfg();
            ReadyStep.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            StartStep = new WeddingStepCfg();
            StartStep.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            EntranceStep = new WeddingStepCfg();
            EntranceStep.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            SwearStep = new WeddingStepCfg();
            SwearStep.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Struct) {
            SwapStep = new WeddingStepCfg();
            SwapStep.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            WishStep = new WeddingStepCfg();
            WishStep.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            ThankStep = new WeddingStepCfg();
            ThankStep.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            FinishStep = new WeddingStepCfg();
            FinishStep.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              // The list is replaced, not appended to, so a repeated field 10 or a second Read
              // discards earlier messages. A list count of 0 yields an empty list that is still
              // flagged as set.
              WishMessage = new List<WishMessageData>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                WishMessageData _elem12;
                _elem12 = new WishMessageData();
                // Each element reads its own struct from the stream, so the loop must run exactly
                // Count times to leave the protocol at the list's end.
                _elem12.Read(iprot);
                WishMessage.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            WitnessMoney = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            GuestMoney = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            MusicID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            EndGroomActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            EndBrideActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            EndWitnessActionID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs are skipped, so data carrying extra fields still reads, but those
        // fields are dropped and will not come back out of Write.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every field, whether it was read or skipped, to keep the protocol's begin and
      // end calls paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes flagged fields in ascending ID order and then a stop marker, which is what ends Read's
  /// loop on the receiving side.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("WeddingCfg");
    oprot.WriteStructBegin(struc);
    // One header is reused, and each block sets Name, Type and ID before calling WriteFieldBegin.
    // A block that left one of these out would carry over the previous field's value.
    TField field = new TField();
    // Integer fields depend on the flag alone: a flagged 0 is written, while a nonzero value whose
    // flag was cleared through __isset is not.
    if (__isset.StageID) {
      field.Name = "StageID";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(StageID);
      oprot.WriteFieldEnd();
    }
    // Reference fields need both the flag and a non-null value before anything is written.
    if (ReadyStep != null && __isset.ReadyStep) {
      field.Name = "ReadyStep";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      ReadyStep.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (StartStep != null && __isset.StartStep) {
      field.Name = "StartStep";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      StartStep.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (EntranceStep != null && __isset.EntranceStep) {
      field.Name = "EntranceStep";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      EntranceStep.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (SwearStep != null && __isset.SwearStep) {
      field.Name = "SwearStep";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      SwearStep.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (SwapStep != null && __isset.SwapStep) {
      field.Name = "SwapStep";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      SwapStep.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (WishStep != null && __isset.WishStep) {
      field.Name = "WishStep";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      WishStep.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (ThankStep != null && __isset.ThankStep) {
      field.Name = "ThankStep";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      ThankStep.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (FinishStep != null && __isset.FinishStep) {
      field.Name = "FinishStep";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      FinishStep.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (WishMessage != null && __isset.WishMessage) {
      field.Name = "WishMessage";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        // The list header records struct elements and the current Count, so the list must not
        // change during the loop, and every element must be non-null because each one writes
        // itself.
        oprot.WriteListBegin(new TList(TType.Struct, WishMessage.Count));
        foreach (WishMessageData _iter13 in WishMessage)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.WitnessMoney) {
      field.Name = "WitnessMoney";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WitnessMoney);
      oprot.WriteFieldEnd();
    }
    if (__isset.GuestMoney) {
      field.Name = "GuestMoney";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GuestMoney);
      oprot.WriteFieldEnd();
    }
    if (__isset.MusicID) {
      field.Name = "MusicID";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MusicID);
      oprot.WriteFieldEnd();
    }
    if (__isset.EndGroomActionID) {
      field.Name = "EndGroomActionID";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EndGroomActionID);
      oprot.WriteFieldEnd();
    }
    if (__isset.EndBrideActionID) {
      field.Name = "EndBrideActionID";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EndBrideActionID);
      oprot.WriteFieldEnd();
    }
    if (__isset.EndWitnessActionID) {
      field.Name = "EndWitnessActionID";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EndWitnessActionID);
      oprot.WriteFieldEnd();
    }
    // The stop marker is written even when no field was flagged, so the output is always a
    // complete struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whether it is flagged or not, so unset integers show as 0 and unset steps
  /// as &lt;null&gt;; nested steps print through their own ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("WeddingCfg(");
    __sb.Append("StageID: ");
    __sb.Append(StageID);
    __sb.Append(",ReadyStep: ");
    __sb.Append(ReadyStep == null ? "<null>" : ReadyStep.ToString());
    __sb.Append(",StartStep: ");
    __sb.Append(StartStep == null ? "<null>" : StartStep.ToString());
    __sb.Append(",EntranceStep: ");
    __sb.Append(EntranceStep == null ? "<null>" : EntranceStep.ToString());
    __sb.Append(",SwearStep: ");
    __sb.Append(SwearStep == null ? "<null>" : SwearStep.ToString());
    __sb.Append(",SwapStep: ");
    __sb.Append(SwapStep == null ? "<null>" : SwapStep.ToString());
    __sb.Append(",WishStep: ");
    __sb.Append(WishStep == null ? "<null>" : WishStep.ToString());
    __sb.Append(",ThankStep: ");
    __sb.Append(ThankStep == null ? "<null>" : ThankStep.ToString());
    __sb.Append(",FinishStep: ");
    __sb.Append(FinishStep == null ? "<null>" : FinishStep.ToString());
    __sb.Append(",WishMessage: ");
    // The list is appended as a plain object, so a null list adds no text at all rather than the
    // <null> marker the steps get.
    __sb.Append(WishMessage);
    __sb.Append(",WitnessMoney: ");
    __sb.Append(WitnessMoney);
    __sb.Append(",GuestMoney: ");
    __sb.Append(GuestMoney);
    __sb.Append(",MusicID: ");
    __sb.Append(MusicID);
    __sb.Append(",EndGroomActionID: ");
    __sb.Append(EndGroomActionID);
    __sb.Append(",EndBrideActionID: ");
    __sb.Append(EndBrideActionID);
    __sb.Append(",EndWitnessActionID: ");
    __sb.Append(EndWitnessActionID);
    __sb.Append(")");
    return __sb.ToString();
  }

}
