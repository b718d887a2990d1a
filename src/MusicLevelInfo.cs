/*
 * Holds a level's star rating and display time, and reads or writes them as a Thrift struct with
 * field 1 as a 32-bit integer and field 2 as a string. Each property setter records in __isset
 * that its value was assigned, and Write sends only flagged fields. Read assigns through the same
 * setters, so a decoded object flags exactly the fields that arrived.
 */
using System;
using Thrift.Protocol;
[Serializable]
public class MusicLevelInfo : TBase
{
  private int _m_nStarLevel;
  private string _m_szDisplayTime;
  /// <summary>
  /// Flags start false, are set only by the property setters and are never cleared, so assigning
  /// the default value still counts as set.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool m_nStarLevel;
    public bool m_szDisplayTime;
  }
  public MusicLevelInfo() {
  }
  public int M_nStarLevel
  {
    get
    {
      return _m_nStarLevel;
    }
    set
    {
      __isset.m_nStarLevel = true;
      this._m_nStarLevel = value;
    }
  }
  
  public string M_szDisplayTime
  {
    get
    {
      return _m_szDisplayTime;
    }
    set
    {
      __isset.m_szDisplayTime = true;
      this._m_szDisplayTime = value;
    }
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
          // A field with the expected id but a different wire type is skipped instead of read,
          // which leaves the property and its flag untouched.
          if (field.Type == TType.I32) {
            M_nStarLevel = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            M_szDisplayTime = iprot.ReadString();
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
    TStruct struc = new TStruct("MusicLevelInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.m_nStarLevel) {
      field.Name = "m_nStarLevel";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(M_nStarLevel);
      oprot.WriteFieldEnd();
    }
    // A display time that was assigned null has its flag raised but is still omitted, so a reader
    // sees it as never sent.
    if (M_szDisplayTime != null && __isset.m_szDisplayTime) {
      field.Name = "m_szDisplayTime";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(M_szDisplayTime);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }
  
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MusicLevelInfo(");
    __sb.Append("M_nStarLevel: ");
    __sb.Append(M_nStarLevel);
    __sb.Append(",M_szDisplayTime: ");
    __sb.Append(M_szDisplayTime);
    __sb.Append(")");
    return __sb.ToString();
  }
}
