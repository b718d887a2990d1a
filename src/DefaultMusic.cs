/*
 * Holds a single integer ID as Thrift field 1, following the same pattern of presence flags set by
 * the property setter.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
[Serializable]
public partial class DefaultMusic : TBase
{
  private int _nId;

  public DefaultMusic() {
    // The default of -1 goes into the backing field, so the flag stays false. An object that was
    // never read or set therefore writes no field and reports -1.
    this._nId = -1;
  }

  public int nId {
    get {
      return _nId;
    }
    set {
      __isset.nId = true;
      this._nId = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool nId;
  }

  public void Read (TProtocol iprot)
  {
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
            nId = iprot.ReadI32();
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
    TStruct struc = new TStruct("DefaultMusic");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.nId) {
      field.Name = "nId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The field is emitted only after nId has been assigned or read, so a default -1 is never
      // put on the wire.
      oprot.WriteI32(nId);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("DefaultMusic(");
    // ToString prints the value even when it is unflagged, for example -1 on a fresh object.
    __sb.Append("NId: ");
    __sb.Append(nId);
    __sb.Append(")");
    return __sb.ToString();
  }

}
