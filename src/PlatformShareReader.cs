/*
 * Defines PlatformShare, a record of an int Id, two strings and an ESharePicType, and
 * PlatformShareArray, a list of those records. Both can be read from and written to a Thrift
 * protocol, using per-field presence flags that the setters raise and Write checks.
 * PlatformShareReader loads a PlatformShareArray from a stream through XmlObjDeserializer.
 * Array2Hash then takes that array and copies its entries into a caller's Hashtable keyed by Id,
 * so the two run in that order.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Collections;
using System.Collections.Generic;

// 平台分享图片类型
[Serializable]
public partial class PlatformShare : Thrift.Protocol.TBase
{

  private int _Id;
  private string _Desc;
  private ESharePicType _PicType;
  private string _PicPath;
  [Serializable]
  public struct Isset {
    public bool Id;
    public bool Desc;
    public bool PicType;
    public bool PicPath;
  }

  public Isset __isset;

  public PlatformShare() {
  }

  public int Id
  {
    get {
      return _Id;
    }
    set {
      __isset.Id = true;
      this._Id = value;
    }
  }

  public string Desc
  {
    get {
      return _Desc;
    }
    set {
      __isset.Desc = true;
      this._Desc = value;
    }
  }

  public ESharePicType PicType
  {
    get {
      return _PicType;
    }
    set {
      __isset.PicType = true;
      this._PicType = value;
    }
  }

  public string PicPath
  {
    get {
      return _PicPath;
    }
    set {
      __isset.PicPath = true;
      this._PicPath = value;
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
            Id = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.String) {
            Desc = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.I32) {
            // The wire int is cast straight to ESharePicType; C# accepts any int in this cast, so
            // a number with no matching enum member is stored as is and written back unchanged by
            // Write.
            PicType = (ESharePicType)iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.String) {
            PicPath = iprot.ReadString();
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
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlatformShare");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (__isset.Id) {
      field.Name = "Id";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Id);
      oprot.WriteFieldEnd();
    }
    // String fields need both a non-null value and the flag: assigning null through Desc raises
    // the flag, but the field is still left out of the output.
    if (Desc != null && __isset.Desc) {
      field.Name = "Desc";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    if (__isset.PicType) {
      field.Name = "PicType";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PicType);
      oprot.WriteFieldEnd();
    }
    if (PicPath != null && __isset.PicPath) {
      field.Name = "PicPath";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PicPath);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Appending a null string adds nothing, so an unset Desc prints as "Desc: " with no value, while
  /// an unset Id prints 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("PlatformShare(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",PicType: ");
    __sb.Append(PicType);
    __sb.Append(",PicPath: ");
    __sb.Append(PicPath);
    __sb.Append(")");
    return __sb.ToString();
  }

}


// PlatformShare数组类型
[Serializable]
public partial class PlatformShareArray : Thrift.Protocol.TBase
{
  private List<PlatformShare> _vPlatformShare;
  [Serializable]
  public struct Isset {
    public bool vPlatformShare;
  }

  public Isset __isset;

  public PlatformShareArray() {
  }

  public List<PlatformShare> VPlatformShare
  {
    get {
      return _vPlatformShare;
    }
    set {
      __isset.vPlatformShare = true;
      this._vPlatformShare = value;
    }
  }

  /// <summary>
  /// Each time field 1 arrives a new list replaces the old one, so only the last field 1 in a
  /// stream survives. The header's Count fixes how many elements are read. Each element's own Read
  /// consumes its struct up to its stop marker, leaving the stream on the next element.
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
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              VPlatformShare = new List<PlatformShare>();
              Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
              for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
              {
                PlatformShare _elem5;
                _elem5 = new PlatformShare();
                _elem5 = new PlatformShare();
                _elem5.Read(iprot);
                VPlatformShare.Add(_elem5);
              }
              iprot.ReadListEnd();
            }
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
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlatformShareArray");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    // A null list is left out even when flagged, and an empty list is written as a header with
    // count 0. The header declares element type Struct, so a reader can skip the whole list
    // without knowing PlatformShare.
    if (VPlatformShare != null && __isset.vPlatformShare) {
      field.Name = "vPlatformShare";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, VPlatformShare.Count));
        foreach (PlatformShare _iter6 in VPlatformShare)
        {
          _iter6.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// List&lt;T&gt; does not override ToString, so this prints the list's type name rather than its
  /// elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("PlatformShareArray(");
    __sb.Append("VPlatformShare: ");
    __sb.Append(VPlatformShare);
    __sb.Append(")");
    return __sb.ToString();
  }

}

public class PlatformShareReader
{

  public PlatformShareReader()
  {
  }

  /// <summary>
  /// Passes the stream to XmlObjDeserializer.DeserialObj and returns its result unchanged.
  /// </summary>
  public static PlatformShareArray ParsePlatformShare(Stream stream)
  {
    PlatformShareArray vPlatformShare = XmlObjDeserializer.DeserialObj<PlatformShareArray>(stream);
    return vPlatformShare;
  }

  /// <summary>
  /// Adds each record under its Id, boxed as an int key; the Contains check makes the first record
  /// for an Id win and silently drops later ones. For example, Ids 3, 7, 3 leave two entries,
  /// keeping the first 3. Entries already in the table are never replaced, and a record whose Id
  /// was never set is keyed under 0. VPlatformShare must be non-null, since foreach over a null
  /// list throws.
  /// </summary>
  public static void Array2Hash(PlatformShareArray vPlatformShare, ref Hashtable mapPlatformShare)
  {
    foreach (PlatformShare info in vPlatformShare.VPlatformShare )
    {
      if (!mapPlatformShare.Contains(info.Id))
      {
        mapPlatformShare.Add(info.Id, info);
      }
    }
  }

}
