/*
 * Wraps a list of DanceSoloList records as Thrift field 1. Read builds a fresh list and lets each
 * element parse itself from the stream. Write emits the list only when it is both non-null and
 * flagged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
[Serializable]
public partial class DanceSoloListArray : TBase
{
  /// <summary>
  /// The list is null until it is assigned or read.
  /// </summary>
  private List<DanceSoloList> _vDanceSoloList;

  public DanceSoloListArray() {
  }

  public List<DanceSoloList> VDanceSoloList {
    get {
      return _vDanceSoloList;
    }
    set {
      __isset.vDanceSoloList = true;
      this._vDanceSoloList = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool vDanceSoloList;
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
          if (field.Type == TType.List) {
            {
              // Assigning through the property flags the field, and a repeated field 1 replaces
              // the earlier list instead of appending to it.
              VDanceSoloList = new List<DanceSoloList>();
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                DanceSoloList _elem2;
                _elem2 = new DanceSoloList();
                _elem2 = new DanceSoloList();
                // Each element reads its own struct, including that struct's Stop marker, before
                // the next element starts.
                _elem2.Read(iprot);
                VDanceSoloList.Add(_elem2);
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
    TStruct struc = new TStruct("DanceSoloListArray");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The null check keeps Count from being called on a null list that was assigned through the
    // property and flagged.
    if (VDanceSoloList != null && __isset.vDanceSoloList) {
      field.Name = "vDanceSoloList";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The element count is written before the elements, and Read loops exactly that many
        // times.
        oprot.WriteListBegin(new TList(TType.Struct, VDanceSoloList.Count));
        foreach (DanceSoloList _iter3 in VDanceSoloList)
        {
          _iter3.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("DanceSoloListArray(");
    __sb.Append("VDanceSoloList: ");
    // Appending the List object prints its ToString result, not the records it contains.
    __sb.Append(VDanceSoloList);
    __sb.Append(")");
    return __sb.ToString();
  }

}
