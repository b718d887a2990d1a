/*
 * Holds three integer limits for a wish list and moves them through a Thrift protocol using field
 * IDs 1 to 3. Setters raise a flag in __isset on every assignment, Read assigns through them, and
 * Write emits only flagged fields. A limit that was never assigned is therefore absent from the
 * output rather than written as 0.
 */
using System;
using System.Text;
using Thrift.Protocol;
[Serializable]
public class WishCfg : TBase
{
  private int _MaxWishItemCount;
  private int _MaxWishesCount;
  private int _DoneWishesKeepTime;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool MaxWishItemCount;
    public bool MaxWishesCount;
    public bool DoneWishesKeepTime;
  }

  public int MaxWishItemCount
  {
    get
    {
      return _MaxWishItemCount;
    }
    set
    {
      __isset.MaxWishItemCount = true;
      this._MaxWishItemCount = value;
    }
  }

  public int MaxWishesCount
  {
    get
    {
      return _MaxWishesCount;
    }
    set
    {
      __isset.MaxWishesCount = true;
      this._MaxWishesCount = value;
    }
  }

  public int DoneWishesKeepTime
  {
    get
    {
      return _DoneWishesKeepTime;
    }
    set
    {
      __isset.DoneWishesKeepTime = true;
      this._DoneWishesKeepTime = value;
    }
  }


  public WishCfg() {
  }

  /// <summary>
  /// Fields may arrive in any order, and unknown IDs or mismatched types are skipped. Fields
  /// missing from the stream keep their earlier value and flag, so reusing an instance can keep
  /// stale limits.
  /// </summary>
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
          if (field.Type == TType.I32) {
            MaxWishItemCount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            MaxWishesCount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            DoneWishesKeepTime = iprot.ReadI32();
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
  /// Writes fields 1 to 3 in order when flagged, then always writes the stop marker, so even an
  /// empty record forms a complete struct.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("WishCfg");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.MaxWishItemCount) {
      field.Name = "MaxWishItemCount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxWishItemCount);
      oprot.WriteFieldEnd();
    }
    if (__isset.MaxWishesCount) {
      field.Name = "MaxWishesCount";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxWishesCount);
      oprot.WriteFieldEnd();
    }
    if (__isset.DoneWishesKeepTime) {
      field.Name = "DoneWishesKeepTime";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DoneWishesKeepTime);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all three values whether they are flagged or not, so unset limits show as 0, the same
  /// as limits explicitly set to 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("WishCfg(");
    __sb.Append("MaxWishItemCount: ");
    __sb.Append(MaxWishItemCount);
    __sb.Append(",MaxWishesCount: ");
    __sb.Append(MaxWishesCount);
    __sb.Append(",DoneWishesKeepTime: ");
    __sb.Append(DoneWishesKeepTime);
    __sb.Append(")");
    return __sb.ToString();
  }

}
