/*
 * Wraps a list of HelpSetting records as Thrift field 1 and reads and writes each element through
 * HelpSetting's own Read and Write. A null or unflagged list is left out of Write.
 */
using System; 
using System.Collections.Generic; 
using System.Text; 
using Thrift; 
using Thrift.Collections; 
using Thrift.Protocol; 
using Thrift.Transport; 
 [Serializable] public class HelpSettingArray : TBase {
  private List<HelpSetting> _vHelpSetting;

  public List<HelpSetting> VHelpSetting {
   get {
    return _vHelpSetting;
   }
   set {
    __isset.vHelpSetting = true;
    this._vHelpSetting = value;
   }
  }


  public Isset __isset;
  [Serializable] public struct Isset {
    public bool vHelpSetting;
  }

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
          if (field.Type == TType.List) {
            // Each read of field 1 builds a new list, so entries are never merged with an earlier
            // one. An empty list header gives an empty list that is not null.
            VHelpSetting = new List<HelpSetting>();
            {
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                HelpSetting _elem24;
                _elem24 = new HelpSetting();
                _elem24 = new HelpSetting();
                // The element decodes itself, including its own stop marker, which leaves iprot
                // positioned at the next list element.
                _elem24.Read(iprot);
                VHelpSetting.Add(_elem24);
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
    TStruct struc = new TStruct("HelpSettingArray");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (VHelpSetting != null && __isset.vHelpSetting) {
      field.Name = "vHelpSetting";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header fixes the element type and the count before any element is written. The
        // foreach throws if the list changes while it runs.
        oprot.WriteListBegin(new TList(TType.Struct, VHelpSetting.Count));
        foreach (HelpSetting _iter25 in VHelpSetting)
        {
          _iter25.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("HelpSettingArray(");
    __sb.Append("VHelpSetting: ");
    __sb.Append(VHelpSetting);
    __sb.Append(")");
    return __sb.ToString();
  }

}
