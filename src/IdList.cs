/*
 * Wraps a list of int ids as an Apache Thrift struct with one list field, id 1. The constructor
 * starts with an empty list and raises its flag, so Write emits the list, including any ids added
 * to it, unless nIdArray is set to null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class IdList : TBase
{
  private List<int> _nIdArray;

  [Serializable]
  public struct Isset {
    public bool nIdArray;
  }

  /// <summary>
  /// Creating the list here lets callers add ids right away without a null check. The flag is raised
  /// here too, so ids added to it are written.
  /// </summary>
  public IdList() {
    this._nIdArray = new List<int>();
    this.__isset.nIdArray = true;
  }

  public List<int> nIdArray {
    get {
      return _nIdArray;
    }
    set {
      __isset.nIdArray = true;
      this._nIdArray = value;
    }
  }

  public Isset __isset;

  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    TList _list23;
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              // Assigns a new list through the setter, which raises the flag and drops any earlier
              // contents. The ids are then added in wire order, with duplicates kept.
              nIdArray = new List<int>();
              _list23 = iprot.ReadListBegin();
              for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
              {
                int _elem25 = 0;
                _elem25 = iprot.ReadI32();
                nIdArray.Add(_elem25);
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
    TStruct struc = new TStruct("IdList");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (nIdArray != null && __isset.nIdArray) {
      field.Name = "nIdArray";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // Writes the element type and count before the values. For example, the ids 3 and 7 are
        // written as a header of I32 and 2, followed by 3 and then 7.
        oprot.WriteListBegin(new TList(TType.I32, nIdArray.Count));
        foreach (int _iter26 in nIdArray)
        {
          oprot.WriteI32(_iter26);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("IdList(");
    __sb.Append("NIdArray: ");
    // Appends the List object itself, so the output shows the list's type name rather than the ids
    // it holds.
    __sb.Append(nIdArray);
    __sb.Append(")");
    return __sb.ToString();
  }

}
