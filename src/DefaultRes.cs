/*
 * Holds a list of integer resource IDs as Thrift field 1. It also has helpers that return the
 * count and pick an ID by an index that wraps around the list. Read and Write use the same
 * presence-flag pattern as the other records.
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
public partial class DefaultRes : TBase
{
  private List<int> _nId;
    /// <summary>
    /// An index past the end wraps modulo the count. For example, with NId = [10, 20, 30], index 4
    /// gives 4 % 3 = 1, which returns 20.
    /// </summary>
    public int getDefaultResByIndex(int index)
    {
        if(NId == null || NId.Count == 0)
        {
            // An empty list yields 0 instead of an ID.
            return 0;
        }
        // An in-range index is returned directly, and only indices at or beyond Count reach the
        // modulo.
        if(index < NId.Count)
        {
            return NId[index];
        }
        int nResIndex = 0;
        nResIndex = index % NId.Count;
        return NId[nResIndex];
    }
    public int getResCount()
    {
        // A null list counts as zero resources.
        if (NId == null)
            return 0;
        return NId.Count;
    }
  public List<int> NId {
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
          if (field.Type == TType.List) {
            {
              // Each field 1 that is read starts a new list, which replaces any earlier one.
              NId = new List<int>();
              TList _list30 = iprot.ReadListBegin();
              for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
              {
                int _elem32;
                _elem32 = 0;
                _elem32 = iprot.ReadI32();
                NId.Add(_elem32);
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
    TStruct struc = new TStruct("DefaultRes");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The list is written only when it is non-null and flagged, which keeps Count from being
    // called on a null list.
    if (NId != null && __isset.nId) {
      field.Name = "nId";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The count is written ahead of the ints so that Read knows how many I32 values to
        // consume.
        oprot.WriteListBegin(new TList(TType.I32, NId.Count));
        foreach (int _iter33 in NId)
        {
          oprot.WriteI32(_iter33);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("DefaultRes(");
    __sb.Append("NId: ");
    __sb.Append(NId);
    __sb.Append(")");
    return __sb.ToString();
  }

}
