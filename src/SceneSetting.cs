using System;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// 主UI场景设置 (one scene of the main menu); the client reads none of its fields, so Read skips them.
/// </summary>
[Serializable]
public class SceneSetting : TBase
{
  public void Read(TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) {
        break;
      }
      TProtocolUtil.Skip(iprot, field.Type);
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("SceneSetting");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("SceneSetting(");
    __sb.Append(")");
    return __sb.ToString();
  }

}
