/*
 * Holds one camera row, made of a short ID, three integers and two resource name strings, and
 * reads or writes it through a Thrift protocol. As with the other record, each setter raises an
 * __isset flag and Write emits only flagged fields, but the two strings are also left out when
 * null. Read matches fields by ID and expected wire type, I16 for the ID, I32 for the integers and
 * String for the names, and skips anything else.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Xml.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// 镜头配置表
/// </summary>
[Serializable]
public class CameraList : TBase
{
  /// <summary>
  /// Field 1 travels as I16, so only values from -32768 to 32767 fit; a field 1 sent as I32 is
  /// skipped by Read rather than narrowed.
  /// </summary>
  private short _ID;
  private int _Direction;
  private int _Distance;
  private int _GroupID;
  /// <summary>
  /// Both strings start null.
  /// </summary>
  private string _CameraGroup;
  private string _Camera;

  /// <summary>
  /// ID
  /// </summary>
  public short ID
  {
    get
    {
      return _ID;
    }
    set
    {
      __isset.ID = true;
      this._ID = value;
    }
  }

  /// <summary>
  /// 朝向
  /// </summary>
  public int Direction
  {
    get
    {
      return _Direction;
    }
    set
    {
      __isset.Direction = true;
      this._Direction = value;
    }
  }

  /// <summary>
  /// 距离
  /// </summary>
  public int Distance
  {
    get
    {
      return _Distance;
    }
    set
    {
      __isset.Distance = true;
      this._Distance = value;
    }
  }

  /// <summary>
  /// 组号
  /// </summary>
  public int GroupID
  {
    get
    {
      return _GroupID;
    }
    set
    {
      __isset.GroupID = true;
      this._GroupID = value;
    }
  }

  /// <summary>
  /// 镜头组资源名
  /// </summary>
  public string CameraGroup
  {
    get
    {
      return _CameraGroup;
    }
    // Assigning null still sets the flag, but Write checks for null first, so the field is simply
    // left out.
    set
    {
      __isset.CameraGroup = true;
      this._CameraGroup = value;
    }
  }

  /// <summary>
  /// 镜头资源名
  /// </summary>
  public string Camera
  {
    get
    {
      return _Camera;
    }
    set
    {
      __isset.Camera = true;
      this._Camera = value;
    }
  }


  /// <summary>
  /// Struct copy rules apply here too: change flags through obj.__isset itself, not through a local
  /// copy.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool ID;
    public bool Direction;
    public bool Distance;
    public bool GroupID;
    public bool CameraGroup;
    public bool Camera;
  }

  public CameraList() {
  }

  /// <summary>
  /// Uses the same read loop as the other record and does not clear previous state, so absent
  /// fields keep whatever the object already held.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // Only an I16 header fills ID; any other type for field 1 is skipped and ID keeps its
          // previous value.
          if (field.Type == TType.I16) {
            ID = iprot.ReadI16();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Direction = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Distance = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            GroupID = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          // Names are accepted only with the String wire type; a field 5 of any other type is
          // skipped.
          if (field.Type == TType.String) {
            CameraGroup = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Camera = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("CameraList");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.ID) {
      field.Name = "ID";
      field.Type = TType.I16;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI16(ID);
      oprot.WriteFieldEnd();
    }
    if (__isset.Direction) {
      field.Name = "Direction";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Direction);
      oprot.WriteFieldEnd();
    }
    if (__isset.Distance) {
      field.Name = "Distance";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Distance);
      oprot.WriteFieldEnd();
    }
    if (__isset.GroupID) {
      field.Name = "GroupID";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GroupID);
      oprot.WriteFieldEnd();
    }
    // A flagged but null name is omitted, so reading the output back yields null with the flag
    // false.
    if (CameraGroup != null && __isset.CameraGroup) {
      field.Name = "CameraGroup";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CameraGroup);
      oprot.WriteFieldEnd();
    }
    if (Camera != null && __isset.Camera) {
      field.Name = "Camera";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Camera);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// StringBuilder.Append with a null string appends nothing, so a missing name prints as an empty
  /// slot, for example "CameraGroup: ,Camera: )".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("CameraList(");
    __sb.Append("ID: ");
    __sb.Append(ID);
    __sb.Append(",Direction: ");
    __sb.Append(Direction);
    __sb.Append(",Distance: ");
    __sb.Append(Distance);
    __sb.Append(",GroupID: ");
    __sb.Append(GroupID);
    __sb.Append(",CameraGroup: ");
    __sb.Append(CameraGroup);
    __sb.Append(",Camera: ");
    __sb.Append(Camera);
    __sb.Append(")");
    return __sb.ToString();
  }

}
