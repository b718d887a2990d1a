/*
 * Holds a list of resource-name strings as Thrift field 1, plus a count helper. Setting the list
 * flags it. Read builds a fresh list of strings, and Write emits it only when it is non-null and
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
public partial class DefaultResName : TBase
{
  /// <summary>
  /// The list is null until ResName is assigned or read from a stream.
  /// </summary>
  private List<string> _ResName;

    public List<string> ResName
    {
        get
        {
            return _ResName;    
        } 
        set
        {
            __isset.ResName = true;
            this._ResName = value;
        }
    }
    /// <summary>
    /// This assumes ResName has already been set or read, because Count is taken from it directly.
    /// </summary>
    public int GetResCount()
    {
        return ResName.Count;
    }
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool ResName;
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
              // A fresh list is created for each field 1 that is read, so it replaces any earlier
              // one instead of merging with it.
              ResName = new List<string>();
              TList _list36 = iprot.ReadListBegin();
              for( int _i37 = 0; _i37 < _list36.Count; ++_i37)
              {
                string _elem38;
                _elem38 = null;
                // Strings are read one at a time, as many as the count in the list header.
                _elem38 = iprot.ReadString();
                ResName.Add(_elem38);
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
    TStruct struc = new TStruct("DefaultResName");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The null check lets a flagged but null list be skipped instead of dereferenced.
    if (ResName != null && __isset.ResName) {
      field.Name = "ResName";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The element type and count in the list header tell Read how many strings to expect.
        oprot.WriteListBegin(new TList(TType.String, ResName.Count));
        foreach (string _iter39 in ResName)
        {
          oprot.WriteString(_iter39);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("DefaultResName(");
    __sb.Append("ResName: ");
    __sb.Append(ResName);
    __sb.Append(")");
    return __sb.ToString();
  }

}
