/*
 * Carries an integer id, a package string and a list of object names, encoded as Thrift fields 1,
 * 2 and 3. The setters raise __isset flags, and Write checks those flags. Write also skips the
 * string and the list when they are null even if flagged, so a flagged null reads back as an
 * absent field with its flag false.
 */
using System; 
using System.Collections.Generic; 
using System.Text; 
using Thrift; 
using Thrift.Collections; 
using Thrift.Protocol; 
using Thrift.Transport; 
 [Serializable] public class HelpSetting : TBase {
  private int _nId;
  private string _szPKG;
  private List<string> _vObjName;

  public int NId {
   get {
    return _nId;
   }
   set {
    __isset.nId = true;
    this._nId = value;
   }
  }

  public string SzPKG {
   get {
    return _szPKG;
   }
   set {
    __isset.szPKG = true;
    this._szPKG = value;
   }
  }

  public List<string> VObjName {
   get {
    return _vObjName;
   }
   set {
    __isset.vObjName = true;
    this._vObjName = value;
   }
  }


  public Isset __isset;
  [Serializable] public struct Isset {
    public bool nId;
    public bool szPKG;
    public bool vObjName;
  }

  /// <summary>
  /// Returns 0 when no list was read or set, for example when field 3 was missing from the input,
  /// so callers need no null check.
  /// </summary>
  public int ObjCount()
  {
      return VObjName == null ? 0 : VObjName.Count;
  }

  /// <summary>
  /// Reads fields until the stop marker. A wrong type or an unknown id is skipped, and absent
  /// fields keep their earlier values.
  /// </summary>
  public void Read (TProtocol iprot) {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            NId = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            SzPKG = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            // Each read of field 3 starts a fresh list, so only the last list read is kept. The
            // element count comes from the list header, and each element is read as a string
            // without checking the header's element type.
            VObjName = new List<string>();
            {
              TList _list26 = iprot.ReadListBegin();
              for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
              {
                string _elem28;
                _elem28 = iprot.ReadString();
                VObjName.Add(_elem28);
              }
              iprot.ReadListEnd();
            }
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
    TStruct struc = new TStruct("HelpSetting");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.nId) {
      field.Name = "nId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(NId);
      oprot.WriteFieldEnd();
    }
    // Both conditions are needed, because the flag alone would let a null string reach
    // WriteString.
    if (SzPKG != null && __isset.szPKG) {
      field.Name = "szPKG";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SzPKG);
      oprot.WriteFieldEnd();
    }
    if (VObjName != null && __isset.vObjName) {
      field.Name = "vObjName";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, VObjName.Count));
        foreach (string _iter29 in VObjName)
        {
          oprot.WriteString(_iter29);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null SzPKG appends nothing. VObjName prints through List's default ToString, which gives the
  /// type name rather than the names it holds.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("HelpSetting(");
    __sb.Append("NId: ");
    __sb.Append(NId);
    __sb.Append(",SzPKG: ");
    __sb.Append(SzPKG);
    __sb.Append(",VObjName: ");
    __sb.Append(VObjName);
    __sb.Append(")");
    return __sb.ToString();
  }

}
