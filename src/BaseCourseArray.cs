using ZenmeTec;
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using UnityEngine;
using Object=System.Object;

#if !SILVERLIGHT
[Serializable]
#endif
public class BaseCourseArray: TBase
{
  private List<BaseCourse> _vBaseCourse;

  public List<BaseCourse> VBaseCourse {
    get {
      return _vBaseCourse;
    }
    set {
      __isset.vBaseCourse = true;
      this._vBaseCourse = value;
    }
  }


  public Isset __isset;
#if !SILVERLIGHT
  [Serializable]
#endif
  public struct Isset {
    public bool vBaseCourse;
  }

  #region Constructors

  public BaseCourseArray() {
  }

  #endregion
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
          if (field.Type == TType.List) {
            {
              VBaseCourse = new List<BaseCourse>();
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                BaseCourse _elem2 = new BaseCourse();
                _elem2 = new BaseCourse();
                _elem2.Read(iprot);
                VBaseCourse.Add(_elem2);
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
    TStruct struc = new TStruct("BaseCourseArray");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (VBaseCourse != null && __isset.vBaseCourse) {
      field.Name = "vBaseCourse";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, VBaseCourse.Count));
        foreach (BaseCourse _iter3 in VBaseCourse)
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
    StringBuilder __sb = new StringBuilder("BaseCourseArray(");
    __sb.Append("VBaseCourse: ");
    __sb.Append(VBaseCourse);
    __sb.Append(")");
    return __sb.ToString();
  }

}
