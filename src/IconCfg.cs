/*
 * Carries six icon name strings as an Apache Thrift struct with field ids 1 to 6. Every property
 * setter also raises the matching flag in __isset. Read fills properties from a protocol by field
 * id, and Write emits only the fields whose flag is raised and whose value is not null. Because of
 * this, an instance built in code and then written sends only what was assigned, while an instance
 * that was read writes back what it received.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Implements TBase through Read and Write. The Serializable attribute also lets the record take
/// part in .NET serialization.
/// </summary>
[Serializable]
public class IconCfg : TBase
{
  private string _CheckIcon;
  private string _FreeIBIcon;
  private string _IBIcon;
  private string _CreditIcon;
  private string _ExpIcon;
  private string _PopIcon;

  /// <summary>
  /// Has one flag per property. The flags start false and are raised only by the setters, and since
  /// __isset is a public field a caller can also clear them by hand.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool CheckIcon;
    public bool FreeIBIcon;
    public bool IBIcon;
    public bool CreditIcon;
    public bool ExpIcon;
    public bool PopIcon;
  }

  public IconCfg() {
  }

  public string CheckIcon {
    get {
      return _CheckIcon;
    }
    set {
      // The flag is raised even when null is assigned, but Write still skips a null value, so both
      // conditions are needed for a field to be sent.
      __isset.CheckIcon = true;
      this._CheckIcon = value;
    }
  }

  public string FreeIBIcon {
    get {
      return _FreeIBIcon;
    }
    set {
      __isset.FreeIBIcon = true;
      this._FreeIBIcon = value;
    }
  }

  public string IBIcon {
    get {
      return _IBIcon;
    }
    set {
      __isset.IBIcon = true;
      this._IBIcon = value;
    }
  }

  public string CreditIcon {
    get {
      return _CreditIcon;
    }
    set {
      __isset.CreditIcon = true;
      this._CreditIcon = value;
    }
  }

  public string ExpIcon {
    get {
      return _ExpIcon;
    }
    set {
      __isset.ExpIcon = true;
      this._ExpIcon = value;
    }
  }

  public string PopIcon {
    get {
      return _PopIcon;
    }
    set {
      __isset.PopIcon = true;
      this._PopIcon = value;
    }
  }

  public Isset __isset;

  /// <summary>
  /// Loops over fields until the Stop marker and matches each one by numeric id. A field whose type
  /// is not String is skipped, which leaves its property and flag as they were. Fields missing from
  /// the input keep any value they had before Read.
  /// </summary>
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
          if (field.Type == TType.String) {
            CheckIcon = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            FreeIBIcon = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            IBIcon = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            CreditIcon = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            ExpIcon = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            PopIcon = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field ids are skipped whole, so newer data with more fields still reads without
        // error.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in id order. For example, with only CheckIcon and PopIcon assigned, the output
  /// holds field 1, then field 6, then Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("IconCfg");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field, with its name, type and id overwritten before
    // each write.
    TField field = new TField();
    if (CheckIcon != null && __isset.CheckIcon) {
      field.Name = "CheckIcon";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CheckIcon);
      oprot.WriteFieldEnd();
    }
    if (FreeIBIcon != null && __isset.FreeIBIcon) {
      field.Name = "FreeIBIcon";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(FreeIBIcon);
      oprot.WriteFieldEnd();
    }
    if (IBIcon != null && __isset.IBIcon) {
      field.Name = "IBIcon";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(IBIcon);
      oprot.WriteFieldEnd();
    }
    if (CreditIcon != null && __isset.CreditIcon) {
      field.Name = "CreditIcon";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CreditIcon);
      oprot.WriteFieldEnd();
    }
    if (ExpIcon != null && __isset.ExpIcon) {
      field.Name = "ExpIcon";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ExpIcon);
      oprot.WriteFieldEnd();
    }
    if (PopIcon != null && __isset.PopIcon) {
      field.Name = "PopIcon";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PopIcon);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all six properties whatever their flags. A null string appends nothing, so an unset
  /// icon shows as an empty value after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("IconCfg(");
    __sb.Append("CheckIcon: ");
    __sb.Append(CheckIcon);
    __sb.Append(",FreeIBIcon: ");
    __sb.Append(FreeIBIcon);
    __sb.Append(",IBIcon: ");
    __sb.Append(IBIcon);
    __sb.Append(",CreditIcon: ");
    __sb.Append(CreditIcon);
    __sb.Append(",ExpIcon: ");
    __sb.Append(ExpIcon);
    __sb.Append(",PopIcon: ");
    __sb.Append(PopIcon);
    __sb.Append(")");
    return __sb.ToString();
  }

}
