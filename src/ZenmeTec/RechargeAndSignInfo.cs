/*
 * Holds one promotion record as a Thrift struct and moves it to and from a Thrift protocol.
 * Setters raise flags in the nested Isset struct. Write emits fields 1 to 6 only when they are
 * flagged, and also non-null for the prize list and the text. Read fills the fields through the
 * same setters until the stop marker, so a decoded record re-encodes with the fields it arrived
 * with. Prize entries read and write themselves.
 */
using Thrift.Protocol;

namespace ZenmeTec
{
  [System.Serializable]
  public class RechargeAndSignInfo : Thrift.Protocol.TBase
  {
    private GMActivityType _type;
    private GMActivitySubType _subType;
    private long _beginTime;
    private long _endTime;
    private System.Collections.Generic.List<ActivityPrizeInfo> _prizeList;
    private string _content;
    /// <summary>
    /// Public flag set. Assigning directly to it, or to the private fields, bypasses the setters,
    /// and Write follows the flags, not the values.
    /// </summary>
    public RechargeAndSignInfo.Isset __isset;

    public GMActivityType Type
    {
      get
      {
        return this._type;
      }
      set
      {
        // Type is an enum value type, so the flag alone decides whether it is sent; an explicit
        // assignment of the enum's zero value is still written.
        this.__isset.type = true;
        this._type = value;
      }
    }

    public GMActivitySubType SubType
    {
      get
      {
        return this._subType;
      }
      set
      {
        this.__isset.subType = true;
        this._subType = value;
      }
    }

    public long BeginTime
    {
      get
      {
        return this._beginTime;
      }
      set
      {
        this.__isset.beginTime = true;
        this._beginTime = value;
      }
    }

    public long EndTime
    {
      get
      {
        return this._endTime;
      }
      set
      {
        this.__isset.endTime = true;
        this._endTime = value;
      }
    }

    public System.Collections.Generic.List<ActivityPrizeInfo> PrizeList
    {
      get
      {
        return this._prizeList;
      }
      set
      {
        this.__isset.prizeList = true;
        this._prizeList = value;
      }
    }

    public string Content
    {
      get
      {
        return this._content;
      }
      set
      {
        this.__isset.content = true;
        this._content = value;
      }
    }

    public void Read(Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField tfield;
        if ((tfield = iprot.ReadFieldBegin()).Type != TType.Stop)
        {
          switch (tfield.ID)
          {
            case 1:
              if (tfield.Type == TType.I32)
              {
                // The 32-bit value is cast without a range check, so a number outside the defined
                // GMActivityType members is kept as is and written back unchanged.
                this.Type = (GMActivityType) iprot.ReadI32();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 2:
              if (tfield.Type == TType.I32)
              {
                this.SubType = (GMActivitySubType) iprot.ReadI32();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 3:
              if (tfield.Type == TType.I64)
              {
                // Times are taken as raw 64-bit integers; nothing here converts them or checks
                // that BeginTime is not after EndTime.
                this.BeginTime = iprot.ReadI64();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 4:
              if (tfield.Type == TType.I64)
              {
                this.EndTime = iprot.ReadI64();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 5:
              if (tfield.Type == TType.List)
              {
                // Assigning the new list raises its flag at once. A list header with count 0
                // therefore leaves an empty PrizeList that counts as present and is written back
                // as an empty list.
                this.PrizeList = new System.Collections.Generic.List<ActivityPrizeInfo>();
                TList tlist = iprot.ReadListBegin();
                for (int index = 0; index < tlist.Count; ++index)
                {
                  // Each prize consumes its own nested struct; the count in the list header alone
                  // decides how many are read.
                  ActivityPrizeInfo _elem1 = new ActivityPrizeInfo();
                  _elem1.Read(iprot);
                  this.PrizeList.Add(_elem1);
                }
                iprot.ReadListEnd();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            case 6:
              if (tfield.Type == TType.String)
              {
                this.Content = iprot.ReadString();
                break;
              }
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
            default:
              // Unknown IDs, such as a field 7, are skipped whole so the rest of the struct still
              // decodes.
              TProtocolUtil.Skip(iprot, tfield.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        else
          break;
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot)
    {
      TStruct tstruct = new TStruct("RechargeAndSignInfo");
      oprot.WriteStructBegin(tstruct);
      // One TField is reused; its name, type and ID are overwritten before every WriteFieldBegin.
      TField tfield = new TField();
      if (this.__isset.type)
      {
        tfield.Name = "type";
        tfield.Type = TType.I32;
        tfield.ID = 1;
        oprot.WriteFieldBegin(tfield);
        // The enum goes out as its underlying 32-bit integer, matching the I32 cast in Read.
        oprot.WriteI32((int) this.Type);
        oprot.WriteFieldEnd();
      }
      if (this.__isset.subType)
      {
        tfield.Name = "subType";
        tfield.Type = TType.I32;
        tfield.ID = 2;
        oprot.WriteFieldBegin(tfield);
        oprot.WriteI32((int) this.SubType);
        oprot.WriteFieldEnd();
      }
      if (this.__isset.beginTime)
      {
        tfield.Name = "beginTime";
        tfield.Type = TType.I64;
        tfield.ID = 3;
        oprot.WriteFieldBegin(tfield);
        oprot.WriteI64(this.BeginTime);
        oprot.WriteFieldEnd();
      }
      if (this.__isset.endTime)
      {
        tfield.Name = "endTime";
        tfield.Type = TType.I64;
        tfield.ID = 4;
        oprot.WriteFieldBegin(tfield);
        oprot.WriteI64(this.EndTime);
        oprot.WriteFieldEnd();
      }
      if (this.PrizeList != null && this.__isset.prizeList)
      {
        tfield.Name = "prizeList";
        tfield.Type = TType.List;
        tfield.ID = 5;
        oprot.WriteFieldBegin(tfield);
        TList tlist = new TList(TType.Struct, this.PrizeList.Count);
        oprot.WriteListBegin(tlist);
        using (System.Collections.Generic.List<ActivityPrizeInfo>.Enumerator enumerator = this.PrizeList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            ActivityPrizeInfo current = enumerator.Current;
            // Elements must be non-null, since Write is called on each one directly.
            current.Write(oprot);
          }
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // A Content assigned null keeps its flag raised but is left off the wire.
      if (this.Content != null && this.__isset.content)
      {
        tfield.Name = "content";
        tfield.Type = TType.String;
        tfield.ID = 6;
        oprot.WriteFieldBegin(tfield);
        oprot.WriteString(this.Content);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("RechargeAndSignInfo(");
      stringBuilder.Append("Type: ");
      stringBuilder.Append((object) this.Type);
      stringBuilder.Append(",SubType: ");
      stringBuilder.Append((object) this.SubType);
      stringBuilder.Append(",BeginTime: ");
      stringBuilder.Append(this.BeginTime);
      stringBuilder.Append(",EndTime: ");
      stringBuilder.Append(this.EndTime);
      stringBuilder.Append(",PrizeList: ");
      // The prize list prints as its type name, and a null Content appends nothing.
      stringBuilder.Append((object) this.PrizeList);
      stringBuilder.Append(",Content: ");
      stringBuilder.Append(this.Content);
      stringBuilder.Append(")");
      return stringBuilder.ToString();
    }

    [System.Serializable]
    public struct Isset
    {
      public bool type;
      public bool subType;
      public bool beginTime;
      public bool endTime;
      public bool prizeList;
      public bool content;
    }
  }
}
