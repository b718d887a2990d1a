/*
 * Holds one solo-dance record as a Thrift struct with five int-backed values: solo ID, dance ID, a
 * speed enum, a type enum and a join ID. Every property setter raises a matching flag in __isset.
 * Read fills values through those setters, so only fields actually found in the stream are
 * flagged. Write emits only flagged fields, so a read-then-write round trip keeps the same set of
 * fields. Read skips unknown field IDs and fields whose wire type does not match.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
[Serializable]
public partial class DanceSoloList : TBase
{
  /// <summary>
  /// DanceSoloListReader.Array2Hash uses this value as the Hashtable key for the record.
  /// </summary>
  private int _nDanceSoloID;
  private int _nDanceID;
  private EDanceSoloSpeed _eDanceSoloSpeed;
  private EDanceSoloType _eDanceSoloType;
  private int _nDanceSoloJoinID;

  public DanceSoloList() {
    // The constructor assigns the backing field, not the property, so __isset.nDanceSoloID stays
    // false and a fresh object writes no field 1 until the ID is set.
    this._nDanceSoloID = 0;
  }

  public int NDanceSoloID {
    get {
      return _nDanceSoloID;
    }
    set {
      // Any assignment, even 0, flags the field, and Write will then emit it.
      __isset.nDanceSoloID = true;
      this._nDanceSoloID = value;
    }
  }


  public int NDanceID {
    get {
      return _nDanceID;
    }
    set {
      __isset.nDanceID = true;
      this._nDanceID = value;
    }
  }


  /// <summary>
  /// 
  /// <seealso cref="EDanceSoloSpeed"/>
  /// </summary>
  public EDanceSoloSpeed EDanceSoloSpeed {
    get {
      return _eDanceSoloSpeed;
    }
    set {
      __isset.eDanceSoloSpeed = true;
      this._eDanceSoloSpeed = value;
    }
  }


  /// <summary>
  /// 
  /// <seealso cref="EDanceSoloType"/>
  /// </summary>
  public EDanceSoloType EDanceSoloType {
    get {
      return _eDanceSoloType;
    }
    set {
      __isset.eDanceSoloType = true;
      this._eDanceSoloType = value;
    }
  }


  public int NDanceSoloJoinID {
    get {
      return _nDanceSoloJoinID;
    }
    set {
      __isset.nDanceSoloJoinID = true;
      this._nDanceSoloJoinID = value;
    }
  }


  /// <summary>
  /// The presence flags checked by Write are only ever set to true by the property setters and are
  /// never cleared here.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool nDanceSoloID;
    public bool nDanceID;
    public bool eDanceSoloSpeed;
    public bool eDanceSoloType;
    public bool nDanceSoloJoinID;
  }

  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The loop ends only on the Stop marker that closes the struct's field list.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // If field 1 arrives with a wire type other than I32, it is skipped rather than read,
          // and its flag stays false.
          if (field.Type == TType.I32) {
            NDanceSoloID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            NDanceID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            // The raw int is cast with no range check, so an integer that matches no named member
            // still becomes an EDanceSoloSpeed value.
            EDanceSoloSpeed = (EDanceSoloSpeed)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            EDanceSoloType = (EDanceSoloType)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            NDanceSoloJoinID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs are consumed and ignored, so a stream that carries extra fields still
        // parses.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("DanceSoloList");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused, and its name, type and ID are overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    if (__isset.nDanceSoloID) {
      field.Name = "nDanceSoloID";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDanceSoloID);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDanceID) {
      field.Name = "nDanceID";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDanceID);
      oprot.WriteFieldEnd();
    }
    if (__isset.eDanceSoloSpeed) {
      field.Name = "eDanceSoloSpeed";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      // Enums go back on the wire as their underlying int, which mirrors the cast in Read.
      oprot.WriteI32((int)EDanceSoloSpeed);
      oprot.WriteFieldEnd();
    }
    if (__isset.eDanceSoloType) {
      field.Name = "eDanceSoloType";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)EDanceSoloType);
      oprot.WriteFieldEnd();
    }
    if (__isset.nDanceSoloJoinID) {
      field.Name = "nDanceSoloJoinID";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NDanceSoloJoinID);
      oprot.WriteFieldEnd();
    }
    // This Stop marker is what ends the field loop in Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// All five values are printed whether or not they are flagged, so unset fields show their
  /// defaults.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("DanceSoloList(");
    __sb.Append("NDanceSoloID: ");
    __sb.Append(NDanceSoloID);
    __sb.Append(",NDanceID: ");
    __sb.Append(NDanceID);
    __sb.Append(",EDanceSoloSpeed: ");
    __sb.Append(EDanceSoloSpeed);
    __sb.Append(",EDanceSoloType: ");
    __sb.Append(EDanceSoloType);
    __sb.Append(",NDanceSoloJoinID: ");
    __sb.Append(NDanceSoloJoinID);
    __sb.Append(")");
    return __sb.ToString();
  }

}
