/*
 * Holds twenty-four integer camera settings, grouped by the Dyn, Tra, Btl and Partner prefixes
 * plus a few standalone values, and moves them through a Thrift protocol. Every property setter
 * raises a matching flag in __isset, and that flag, not the value, decides whether Write emits the
 * field. Read walks the incoming fields by numeric ID and assigns through those same setters, so
 * anything read is flagged and will be written back out. ToString ignores the flags and prints
 * every value, so a setting that was never read shows as 0.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Xml.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Implements TBase so callers can load or save it through any TProtocol; because Isset is also
/// marked Serializable, the presence flags travel with the values under runtime serialization.
/// </summary>
[Serializable]
public class CameraCfg : TBase
{
  /// <summary>
  /// Backing fields start at 0, and a 0 here cannot tell an unset setting from one set to 0; only
  /// the matching __isset flag can.
  /// </summary>
  private int _DynEnterCamera;
  private int _DynEnterBeforeCamera;
  private int _DynEnterAfterCamera;
  private int _DynEndingCamera;
  private int _DynCountDownAfterCamera;
  private int _TraEnterCamera;
  private int _TraEnterBeforeCamera;
  private int _TraEnterAfterCamera;
  private int _TraEndingCamera;
  private int _TraCountDownAfterCamera;
  private int _BtlEnterCamera1;
  private int _BtlEnterCamera2;
  private int _BtlEnterBeforeCamera;
  private int _BtlEnterAfterCamera;
  private int _BtlEndingCamera;
  private int _BtlCountDownAfterCamera;
  private int _SameDistanceRandomCameraMax;
  private int _IPhone4InputCamera;
  private int _IPhone4ShowTimeCamera;
  private int _PartnerEnterCamera;
  private int _PartnerEnterBeforeCamera;
  private int _PartnerEnterAfterCamera;
  private int _PartnerCountDownAfterCamera;
  private int _PartnerEndingCamera;

  /// <summary>
  /// Every property follows this shape: the getter returns the backing field and the setter also
  /// flips the __isset flag. Assigning 0 still counts as set, so after cfg.DynEnterCamera = 0 Write
  /// emits field 1 with value 0, while a fresh object emits nothing for it.
  /// </summary>
  public int DynEnterCamera
  {
    get
    {
      return _DynEnterCamera;
    }
    set
    {
      // Nothing in this class clears a flag once raised, so an assigned setting stays in every
      // later Write.
      __isset.DynEnterCamera = true;
      this._DynEnterCamera = value;
    }
  }

  public int DynEnterBeforeCamera
  {
    get
    {
      return _DynEnterBeforeCamera;
    }
    set
    {
      __isset.DynEnterBeforeCamera = true;
      this._DynEnterBeforeCamera = value;
    }
  }

  public int DynEnterAfterCamera
  {
    get
    {
      return _DynEnterAfterCamera;
    }
    set
    {
      __isset.DynEnterAfterCamera = true;
      this._DynEnterAfterCamera = value;
    }
  }

  public int DynEndingCamera
  {
    get
    {
      return _DynEndingCamera;
    }
    set
    {
      __isset.DynEndingCamera = true;
      this._DynEndingCamera = value;
    }
  }

  public int DynCountDownAfterCamera
  {
    get
    {
      return _DynCountDownAfterCamera;
    }
    set
    {
      __isset.DynCountDownAfterCamera = true;
      this._DynCountDownAfterCamera = value;
    }
  }

  /// <summary>
  /// The Tra group mirrors the Dyn group one for one, on field IDs 6 to 10 instead of 1 to 5, in
  /// the same order: enter, enter-before, enter-after, ending, countdown-after.
  /// </summary>
  public int TraEnterCamera
  {
    get
    {
      return _TraEnterCamera;
    }
    set
    {
      __isset.TraEnterCamera = true;
      this._TraEnterCamera = value;
    }
  }

  public int TraEnterBeforeCamera
  {
    get
    {
      return _TraEnterBeforeCamera;
    }
    set
    {
      __isset.TraEnterBeforeCamera = true;
      this._TraEnterBeforeCamera = value;
    }
  }

  public int TraEnterAfterCamera
  {
    get
    {
      return _TraEnterAfterCamera;
    }
    set
    {
      __isset.TraEnterAfterCamera = true;
      this._TraEnterAfterCamera = value;
    }
  }

  public int TraEndingCamera
  {
    get
    {
      return _TraEndingCamera;
    }
    set
    {
      __isset.TraEndingCamera = true;
      this._TraEndingCamera = value;
    }
  }

  public int TraCountDownAfterCamera
  {
    get
    {
      return _TraCountDownAfterCamera;
    }
    set
    {
      __isset.TraCountDownAfterCamera = true;
      this._TraCountDownAfterCamera = value;
    }
  }

  /// <summary>
  /// The Btl group has two enter settings, BtlEnterCamera1 and BtlEnterCamera2, on IDs 11 and 12,
  /// which pushes its remaining four settings onto IDs 13 to 16.
  /// </summary>
  public int BtlEnterCamera1
  {
    get
    {
      return _BtlEnterCamera1;
    }
    set
    {
      __isset.BtlEnterCamera1 = true;
      this._BtlEnterCamera1 = value;
    }
  }

  public int BtlEnterCamera2
  {
    get
    {
      return _BtlEnterCamera2;
    }
    set
    {
      __isset.BtlEnterCamera2 = true;
      this._BtlEnterCamera2 = value;
    }
  }

  public int BtlEnterBeforeCamera
  {
    get
    {
      return _BtlEnterBeforeCamera;
    }
    set
    {
      __isset.BtlEnterBeforeCamera = true;
      this._BtlEnterBeforeCamera = value;
    }
  }

  public int BtlEnterAfterCamera
  {
    get
    {
      return _BtlEnterAfterCamera;
    }
    set
    {
      __isset.BtlEnterAfterCamera = true;
      this._BtlEnterAfterCamera = value;
    }
  }

  public int BtlEndingCamera
  {
    get
    {
      return _BtlEndingCamera;
    }
    set
    {
      __isset.BtlEndingCamera = true;
      this._BtlEndingCamera = value;
    }
  }

  public int BtlCountDownAfterCamera
  {
    get
    {
      return _BtlCountDownAfterCamera;
    }
    set
    {
      __isset.BtlCountDownAfterCamera = true;
      this._BtlCountDownAfterCamera = value;
    }
  }

  /// <summary>
  /// Field 17 stands outside the prefixed groups; this class stores and transfers it without
  /// checking its range.
  /// </summary>
  public int SameDistanceRandomCameraMax
  {
    get
    {
      return _SameDistanceRandomCameraMax;
    }
    set
    {
      __isset.SameDistanceRandomCameraMax = true;
      this._SameDistanceRandomCameraMax = value;
    }
  }

  /// <summary>
  /// Fields 18 and 19 form their own pair and are handled exactly like the others.
  /// </summary>
  public int IPhone4InputCamera
  {
    get
    {
      return _IPhone4InputCamera;
    }
    set
    {
      __isset.IPhone4InputCamera = true;
      this._IPhone4InputCamera = value;
    }
  }

  public int IPhone4ShowTimeCamera
  {
    get
    {
      return _IPhone4ShowTimeCamera;
    }
    set
    {
      __isset.IPhone4ShowTimeCamera = true;
      this._IPhone4ShowTimeCamera = value;
    }
  }

  /// <summary>
  /// The Partner group uses IDs 20 to 24, and unlike Dyn and Tra its countdown-after setting (23)
  /// comes before its ending setting (24), so pair groups by name, not by position.
  /// </summary>
  public int PartnerEnterCamera
  {
    get
    {
      return _PartnerEnterCamera;
    }
    set
    {
      __isset.PartnerEnterCamera = true;
      this._PartnerEnterCamera = value;
    }
  }

  public int PartnerEnterBeforeCamera
  {
    get
    {
      return _PartnerEnterBeforeCamera;
    }
    set
    {
      __isset.PartnerEnterBeforeCamera = true;
      this._PartnerEnterBeforeCamera = value;
    }
  }

  public int PartnerEnterAfterCamera
  {
    get
    {
      return _PartnerEnterAfterCamera;
    }
    set
    {
      __isset.PartnerEnterAfterCamera = true;
      this._PartnerEnterAfterCamera = value;
    }
  }

  public int PartnerCountDownAfterCamera
  {
    get
    {
      return _PartnerCountDownAfterCamera;
    }
    set
    {
      __isset.PartnerCountDownAfterCamera = true;
      this._PartnerCountDownAfterCamera = value;
    }
  }

  public int PartnerEndingCamera
  {
    get
    {
      return _PartnerEndingCamera;
    }
    set
    {
      __isset.PartnerEndingCamera = true;
      this._PartnerEndingCamera = value;
    }
  }


  /// <summary>
  /// Public presence flags. Isset is a struct, so var f = cfg.__isset gives a copy, and setting
  /// f.DynEnterCamera leaves cfg unchanged; write through cfg.__isset directly to change what Write
  /// emits.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// One bool per setting, named like its property; all start false, since a struct's bools default
  /// to false.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool DynEnterCamera;
    public bool DynEnterBeforeCamera;
    public bool DynEnterAfterCamera;
    public bool DynEndingCamera;
    public bool DynCountDownAfterCamera;
    public bool TraEnterCamera;
    public bool TraEnterBeforeCamera;
    public bool TraEnterAfterCamera;
    public bool TraEndingCamera;
    public bool TraCountDownAfterCamera;
    public bool BtlEnterCamera1;
    public bool BtlEnterCamera2;
    public bool BtlEnterBeforeCamera;
    public bool BtlEnterAfterCamera;
    public bool BtlEndingCamera;
    public bool BtlCountDownAfterCamera;
    public bool SameDistanceRandomCameraMax;
    public bool IPhone4InputCamera;
    public bool IPhone4ShowTimeCamera;
    public bool PartnerEnterCamera;
    public bool PartnerEnterBeforeCamera;
    public bool PartnerEnterAfterCamera;
    public bool PartnerCountDownAfterCamera;
    public bool PartnerEndingCamera;
  }

  /// <summary>
  /// Leaves every value at 0 and every flag false, so Write on a fresh object outputs an empty
  /// struct: begin, stop marker, end.
  /// </summary>
  public CameraCfg() {
  }

  /// <summary>
  /// Reads field headers until the stop marker and dispatches on field ID. It never resets state
  /// first, so reading into an already filled object keeps old values and flags for every ID the
  /// input lacks. A repeated ID simply overwrites the earlier value. A field with ID 1 to 24 but a
  /// wire type other than I32 is skipped, leaving the property and its flag untouched, and IDs
  /// outside 1 to 24 are skipped too, so extra fields in the input do not break the read.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // Must pair with the ReadStructEnd after the loop.
    iprot.ReadStructBegin();
    while (true)
    {
      // The header carries the wire type and numeric ID; only the ID is used for matching, never
      // the name.
      TField field = iprot.ReadFieldBegin();
      // Stop is the only way out of this loop, which is why Write always ends with WriteFieldStop.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Assigning through the property, not the backing field, is what marks the value as
          // present for a later Write.
          if (field.Type == TType.I32) {
            DynEnterCamera = iprot.ReadI32();
          } else { 
            // Skip consumes the value according to its declared type, so the stream stays aligned
            // for the next header.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Cases 2 to 24 repeat the pattern of case 1: one ID, one I32 setting, skip on a type
        // mismatch.
        case 2:
          if (field.Type == TType.I32) {
            DynEnterBeforeCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            DynEnterAfterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            DynEndingCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            DynCountDownAfterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            TraEnterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            TraEnterBeforeCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            TraEnterAfterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            TraEndingCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            TraCountDownAfterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            BtlEnterCamera1 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            BtlEnterCamera2 = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I32) {
            BtlEnterBeforeCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I32) {
            BtlEnterAfterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I32) {
            BtlEndingCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.I32) {
            BtlCountDownAfterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I32) {
            SameDistanceRandomCameraMax = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I32) {
            IPhone4InputCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I32) {
            IPhone4ShowTimeCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.I32) {
            PartnerEnterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            PartnerEnterBeforeCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.I32) {
            PartnerEnterAfterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.I32) {
            PartnerCountDownAfterCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.I32) {
            PartnerEndingCamera = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are consumed the same way, so data carrying more fields still reads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs after every field, whether matched or skipped, keeping begin and end calls paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Emits only flagged settings, in ascending ID order from 1 to 24, each as an I32 field, then
  /// the stop marker. Setting a value through its property is the only way in this class to get it
  /// written.
  /// </summary>
  public void Write(TProtocol oprot) {
    // The struct name goes to the protocol, but Read never checks it and matches fields by ID
    // alone.
    TStruct struc = new TStruct("CameraCfg");
    oprot.WriteStructBegin(struc);
    // One TField is reused: every block overwrites Name, Type and ID before WriteFieldBegin, so a
    // new block must set all three or it inherits the previous field's header.
    TField field = new TField();
    // The ID written in each block must equal the case label in Read, or the value is read back
    // into a different setting or skipped.
    if (__isset.DynEnterCamera) {
      field.Name = "DynEnterCamera";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DynEnterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.DynEnterBeforeCamera) {
      field.Name = "DynEnterBeforeCamera";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DynEnterBeforeCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.DynEnterAfterCamera) {
      field.Name = "DynEnterAfterCamera";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DynEnterAfterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.DynEndingCamera) {
      field.Name = "DynEndingCamera";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DynEndingCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.DynCountDownAfterCamera) {
      field.Name = "DynCountDownAfterCamera";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DynCountDownAfterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.TraEnterCamera) {
      field.Name = "TraEnterCamera";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TraEnterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.TraEnterBeforeCamera) {
      field.Name = "TraEnterBeforeCamera";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TraEnterBeforeCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.TraEnterAfterCamera) {
      field.Name = "TraEnterAfterCamera";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TraEnterAfterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.TraEndingCamera) {
      field.Name = "TraEndingCamera";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TraEndingCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.TraCountDownAfterCamera) {
      field.Name = "TraCountDownAfterCamera";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TraCountDownAfterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.BtlEnterCamera1) {
      field.Name = "BtlEnterCamera1";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BtlEnterCamera1);
      oprot.WriteFieldEnd();
    }
    if (__isset.BtlEnterCamera2) {
      field.Name = "BtlEnterCamera2";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BtlEnterCamera2);
      oprot.WriteFieldEnd();
    }
    if (__isset.BtlEnterBeforeCamera) {
      field.Name = "BtlEnterBeforeCamera";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BtlEnterBeforeCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.BtlEnterAfterCamera) {
      field.Name = "BtlEnterAfterCamera";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BtlEnterAfterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.BtlEndingCamera) {
      field.Name = "BtlEndingCamera";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BtlEndingCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.BtlCountDownAfterCamera) {
      field.Name = "BtlCountDownAfterCamera";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BtlCountDownAfterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.SameDistanceRandomCameraMax) {
      field.Name = "SameDistanceRandomCameraMax";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SameDistanceRandomCameraMax);
      oprot.WriteFieldEnd();
    }
    if (__isset.IPhone4InputCamera) {
      field.Name = "IPhone4InputCamera";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(IPhone4InputCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.IPhone4ShowTimeCamera) {
      field.Name = "IPhone4ShowTimeCamera";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(IPhone4ShowTimeCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.PartnerEnterCamera) {
      field.Name = "PartnerEnterCamera";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PartnerEnterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.PartnerEnterBeforeCamera) {
      field.Name = "PartnerEnterBeforeCamera";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PartnerEnterBeforeCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.PartnerEnterAfterCamera) {
      field.Name = "PartnerEnterAfterCamera";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PartnerEnterAfterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.PartnerCountDownAfterCamera) {
      field.Name = "PartnerCountDownAfterCamera";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PartnerCountDownAfterCamera);
      oprot.WriteFieldEnd();
    }
    if (__isset.PartnerEndingCamera) {
      field.Name = "PartnerEndingCamera";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PartnerEndingCamera);
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends Read's loop; without it a reader finds no end to this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all 24 values in ID order whatever the flags say, so an unset setting and one set to 0
  /// look the same here; use __isset to tell them apart.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("CameraCfg(");
    __sb.Append("DynEnterCamera: ");
    __sb.Append(DynEnterCamera);
    __sb.Append(",DynEnterBeforeCamera: ");
    __sb.Append(DynEnterBeforeCamera);
    __sb.Append(",DynEnterAfterCamera: ");
    __sb.Append(DynEnterAfterCamera);
    __sb.Append(",DynEndingCamera: ");
    __sb.Append(DynEndingCamera);
    __sb.Append(",DynCountDownAfterCamera: ");
    __sb.Append(DynCountDownAfterCamera);
    __sb.Append(",TraEnterCamera: ");
    __sb.Append(TraEnterCamera);
    __sb.Append(",TraEnterBeforeCamera: ");
    __sb.Append(TraEnterBeforeCamera);
    __sb.Append(",TraEnterAfterCamera: ");
    __sb.Append(TraEnterAfterCamera);
    __sb.Append(",TraEndingCamera: ");
    __sb.Append(TraEndingCamera);
    __sb.Append(",TraCountDownAfterCamera: ");
    __sb.Append(TraCountDownAfterCamera);
    __sb.Append(",BtlEnterCamera1: ");
    __sb.Append(BtlEnterCamera1);
    __sb.Append(",BtlEnterCamera2: ");
    __sb.Append(BtlEnterCamera2);
    __sb.Append(",BtlEnterBeforeCamera: ");
    __sb.Append(BtlEnterBeforeCamera);
    __sb.Append(",BtlEnterAfterCamera: ");
    __sb.Append(BtlEnterAfterCamera);
    __sb.Append(",BtlEndingCamera: ");
    __sb.Append(BtlEndingCamera);
    __sb.Append(",BtlCountDownAfterCamera: ");
    __sb.Append(BtlCountDownAfterCamera);
    __sb.Append(",SameDistanceRandomCameraMax: ");
    __sb.Append(SameDistanceRandomCameraMax);
    __sb.Append(",IPhone4InputCamera: ");
    __sb.Append(IPhone4InputCamera);
    __sb.Append(",IPhone4ShowTimeCamera: ");
    __sb.Append(IPhone4ShowTimeCamera);
    __sb.Append(",PartnerEnterCamera: ");
    __sb.Append(PartnerEnterCamera);
    __sb.Append(",PartnerEnterBeforeCamera: ");
    __sb.Append(PartnerEnterBeforeCamera);
    __sb.Append(",PartnerEnterAfterCamera: ");
    __sb.Append(PartnerEnterAfterCamera);
    __sb.Append(",PartnerCountDownAfterCamera: ");
    __sb.Append(PartnerCountDownAfterCamera);
    __sb.Append(",PartnerEndingCamera: ");
    __sb.Append(PartnerEndingCamera);
    __sb.Append(")");
    return __sb.ToString();
  }

}
