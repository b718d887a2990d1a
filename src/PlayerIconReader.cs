/*
 * Defines PlayerIcon, a record of four strings and an int, and PlayerIconArray, a list of them.
 * Both are read from and written to a Thrift protocol with presence flags that the setters raise
 * and Write checks. PlayerIconReader loads a PlayerIconArray from a stream through
 * XmlObjDeserializer, and Array2Hash files each entry into a caller's Hashtable keyed by SzId.
 * Unlike the PlatformShare table, a repeated key here throws instead of being ignored, so the
 * source data must keep SzId unique.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public partial class PlayerIcon : Thrift.Protocol.TBase
{

  /// <summary>
  /// Serves as the key in Array2Hash; as a string key it matches by value and case-sensitively in
  /// the Hashtable.
  /// </summary>
  private string _szId;
  private string _szIconPKG;
  private int _bSex;
  private string _FirstIconPKG;
  private string _SecondIconPKG;
  [Serializable]
  public struct Isset {
    public bool szId;
    public bool szIconPKG;
    public bool bSex;
    public bool FirstIconPKG;
    public bool SecondIconPKG;
  }

  public Isset __isset;

  public PlayerIcon() {
  }

  public string SzId
  {
    get {
      return _szId;
    }
    set {
      __isset.szId = true;
      this._szId = value;
    }
  }

  public string SzIconPKG
  {
    get {
      return _szIconPKG;
    }
    set {
      __isset.szIconPKG = true;
      this._szIconPKG = value;
    }
  }

  /// <summary>
  /// Stored as a plain int with no range check; Read accepts any I32 sent under ID 3.
  /// </summary>
  public int BSex
  {
    get {
      return _bSex;
    }
    set {
      __isset.bSex = true;
      this._bSex = value;
    }
  }

  public string FirstIconPKG
  {
    get {
      return _FirstIconPKG;
    }
    set {
      __isset.FirstIconPKG = true;
      this._FirstIconPKG = value;
    }
  }

  public string SecondIconPKG
  {
    get {
      return _SecondIconPKG;
    }
    set {
      __isset.SecondIconPKG = true;
      this._SecondIconPKG = value;
    }
  }

  /// <summary>
  /// IDs 1, 2, 4 and 5 are expected as strings and ID 3 as an I32; mismatched types and unknown IDs
  /// are skipped, leaving those properties unset. An empty string that arrives still counts as set.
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
          if (field.Type == Thrift.Protocol.TType.String) {
            SzId = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.String) {
            SzIconPKG = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.I32) {
            BSex = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.String) {
            FirstIconPKG = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == Thrift.Protocol.TType.String) {
            SecondIconPKG = iprot.ReadString();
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
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerIcon");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    // Strings are written only when non-null and flagged, while bSex depends only on its flag, so
    // a fresh object writes nothing but the stop marker.
    if (SzId != null && __isset.szId) {
      field.Name = "szId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SzId);
      oprot.WriteFieldEnd();
    }
    if (SzIconPKG != null && __isset.szIconPKG) {
      field.Name = "szIconPKG";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SzIconPKG);
      oprot.WriteFieldEnd();
    }
    if (__isset.bSex) {
      field.Name = "bSex";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BSex);
      oprot.WriteFieldEnd();
    }
    if (FirstIconPKG != null && __isset.FirstIconPKG) {
      field.Name = "FirstIconPKG";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(FirstIconPKG);
      oprot.WriteFieldEnd();
    }
    if (SecondIconPKG != null && __isset.SecondIconPKG) {
      field.Name = "SecondIconPKG";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SecondIconPKG);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Unset strings print as nothing, and an unset BSex prints 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("PlayerIcon(");
    __sb.Append("SzId: ");
    __sb.Append(SzId);
    __sb.Append(",SzIconPKG: ");
    __sb.Append(SzIconPKG);
    __sb.Append(",BSex: ");
    __sb.Append(BSex);
    __sb.Append(",FirstIconPKG: ");
    __sb.Append(FirstIconPKG);
    __sb.Append(",SecondIconPKG: ");
    __sb.Append(SecondIconPKG);
    __sb.Append(")");
    return __sb.ToString();
  }

}


// PlayerIcon数组类型
[Serializable]
public partial class PlayerIconArray : Thrift.Protocol.TBase
{
  private List<PlayerIcon> _vPlayerIcon;
  [Serializable]
  public struct Isset {
    public bool vPlayerIcon;
  }

  public Isset __isset;

  public PlayerIconArray() {
  }

  public List<PlayerIcon> VPlayerIcon
  {
    get {
      return _vPlayerIcon;
    }
    set {
      __isset.vPlayerIcon = true;
      this._vPlayerIcon = value;
    }
  }

  /// <summary>
  /// Same scheme as PlatformShareArray.Read: a repeated field 1 replaces the list, the header's
  /// Count sets how many elements are read, and each element consumes its own struct through its
  /// stop marker.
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
              VPlayerIcon = new List<PlayerIcon>();
              Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
              for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
              {
                PlayerIcon _elem5;
                _elem5 = new PlayerIcon();
                _elem5 = new PlayerIcon();
                _elem5.Read(iprot);
                VPlayerIcon.Add(_elem5);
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
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PlayerIconArray");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    // A null list is omitted even when flagged, and an empty list is written as a header with
    // count 0; each element writes its own struct, ending with its stop marker.
    if (VPlayerIcon != null && __isset.vPlayerIcon) {
      field.Name = "vPlayerIcon";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, VPlayerIcon.Count));
        foreach (PlayerIcon _iter6 in VPlayerIcon)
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
  /// Prints the list's type name, since List&lt;T&gt; does not override ToString.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("PlayerIconArray(");
    __sb.Append("vPlayerIcon: ");
    __sb.Append(VPlayerIcon);
    __sb.Append(")");
    return __sb.ToString();
  }

}

public class PlayerIconReader
{

  public PlayerIconReader()
  {
  }

  /// <summary>
  /// Passes the stream to XmlObjDeserializer.DeserialObj and returns its result unchanged.
  /// </summary>
  public static PlayerIconArray ParsePlayerIcon(Stream stream)
  {
    PlayerIconArray vPlayerIcon = XmlObjDeserializer.DeserialObj<PlayerIconArray>(stream);
    return vPlayerIcon;
  }

  /// <summary>
  /// Adds every icon under SzId with no duplicate check. Hashtable.Add throws ArgumentException
  /// when the key is already present, including keys left from earlier calls, and
  /// ArgumentNullException when SzId is null. Entries added before the throw stay in the table. For
  /// example, SzIds "a", "b", "a" add two entries and then throw on the third.
  /// </summary>
  public static void Array2Hash(PlayerIconArray vPlayerIcon, ref Hashtable mapPlayerIcon)
  {
    foreach (PlayerIcon info in vPlayerIcon.VPlayerIcon )
    {
      mapPlayerIcon.Add(info.SzId, info);
    }
  }

}
