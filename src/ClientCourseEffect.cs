/*
 * Carries six integer course effect settings and moves them to and from a Thrift protocol under
 * field ids 1 to 6. As in ClientCfg, setters raise a flag in __isset, Read assigns through them,
 * and Write emits only flagged fields, followed by a stop marker. Because an int cannot be null,
 * the flag alone decides presence: an unset field reads as 0 through its property, yet it is
 * omitted when written.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class ClientCourseEffect : TBase
{
  /// <summary>
  /// Backing values default to 0. Assigning them directly bypasses the flag and keeps them out of
  /// Write.
  /// </summary>
  private int _enabledstanding;
  private int _background;
  private int _giveup;
  private int _reload;
  private int _enablebloom;
  private int _award;

  public int Enabledstanding
  {
    get
    {
      return this._enabledstanding;
    }
    set
    {
      this.__isset.enabledstanding = true;
      this._enabledstanding = value;
    }
  }

  public int Background
  {
    get
    {
      return this._background;
    }
    set
    {
      this.__isset.background = true;
      this._background = value;
    }
  }

  public int Giveup
  {
    get
    {
      return this._giveup;
    }
    set
    {
      this.__isset.giveup = true;
      this._giveup = value;
    }
  }

  public int Reload
  {
    get
    {
      return this._reload;
    }
    set
    {
      this.__isset.reload = true;
      this._reload = value;
    }
  }

  public int Enablebloom
  {
    get
    {
      return this._enablebloom;
    }
    set
    {
      this.__isset.enablebloom = true;
      this._enablebloom = value;
    }
  }

  public int Award
  {
    get
    {
      return this._award;
    }
    set
    {
      this.__isset.award = true;
      this._award = value;
    }
  }

  /// <summary>
  /// The only record of which values were set. Nothing in this class clears a flag once raised,
  /// though the public field can be reset from outside.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset
  {
    public bool enabledstanding;
    public bool background;
    public bool giveup;
    public bool reload;
    public bool enablebloom;
    public bool award;
  }

  /// <summary>
  /// Reads I32 fields 1 to 6 through the setters. A known id that arrives with another wire type,
  /// such as field 2 as a string, is skipped, so Background keeps its earlier value and flag.
  /// Fields absent from the message are likewise left as they were.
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
          if (field.Type == TType.I32) {
            this.Enabledstanding = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            this.Background = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            this.Giveup = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            this.Reload = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            this.Enablebloom = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            this.Award = iprot.ReadI32();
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

  /// <summary>
  /// Emits each field whose flag is set, in id order, whatever its value. Example: after Giveup = 0
  /// on a new object, field 3 is written with 0, while the never-set Reload is left out, even
  /// though both read back as 0.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("ClientCourseEffect");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.enabledstanding) {
      field.Name = "enabledstanding";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Enabledstanding);
      oprot.WriteFieldEnd();
    }
    if (__isset.background) {
      field.Name = "background";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Background);
      oprot.WriteFieldEnd();
    }
    if (__isset.giveup) {
      field.Name = "giveup";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Giveup);
      oprot.WriteFieldEnd();
    }
    if (__isset.reload) {
      field.Name = "reload";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reload);
      oprot.WriteFieldEnd();
    }
    if (__isset.enablebloom) {
      field.Name = "enablebloom";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Enablebloom);
      oprot.WriteFieldEnd();
    }
    if (__isset.award) {
      field.Name = "award";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Award);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all six values unconditionally, so here an unset field shows as 0 and cannot be told
  /// apart from one explicitly set to 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("ClientCourseEffect(");
    __sb.Append("Enabledstanding: ");
    __sb.Append(Enabledstanding);
    __sb.Append(",Background: ");
    __sb.Append(Background);
    __sb.Append(",Giveup: ");
    __sb.Append(Giveup);
    __sb.Append(",Reload: ");
    __sb.Append(Reload);
    __sb.Append(",Enablebloom: ");
    __sb.Append(Enablebloom);
    __sb.Append(",Award: ");
    __sb.Append(Award);
    __sb.Append(")");
    return __sb.ToString();
  }

}
