/*
 * Client config: the stage points the battle effects appear at.
 */
using Thrift.Protocol;

/// <summary>
/// Holds four stage point names used by battle effects. Each setter raises its __isset flag, Read
/// fills fields 1 to 4 from strings, and Write sends only names that are both flagged and non-null.
/// </summary>
[System.Serializable]
public class StagePointClient : TBase
{
    private string _btlEnterEffectT1Point;
    private string _btlEnterEffectT2Point;
    private string _btlShowtimeEffectPoint;
    private string _btlEndingEffectPoint;

    /// <summary>
    /// Flags raised by the setters and never cleared here; Write checks them together with a null
    /// test.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Assigning null still raises the flag, but Write skips null values anyway.
    /// </summary>
    public string BtlEnterEffectT1Point
    {
        get { return _btlEnterEffectT1Point; }
        set
        {
            __isset.btlEnterEffectT1Point = true;
            _btlEnterEffectT1Point = value;
        }
    }

    public string BtlEnterEffectT2Point
    {
        get { return _btlEnterEffectT2Point; }
        set
        {
            __isset.btlEnterEffectT2Point = true;
            _btlEnterEffectT2Point = value;
        }
    }

    public string BtlShowtimeEffectPoint
    {
        get { return _btlShowtimeEffectPoint; }
        set
        {
            __isset.btlShowtimeEffectPoint = true;
            _btlShowtimeEffectPoint = value;
        }
    }

    public string BtlEndingEffectPoint
    {
        get { return _btlEndingEffectPoint; }
        set
        {
            __isset.btlEndingEffectPoint = true;
            _btlEndingEffectPoint = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool btlEnterEffectT1Point;
        public bool btlEnterEffectT2Point;
        public bool btlShowtimeEffectPoint;
        public bool btlEndingEffectPoint;
    }

    /// <summary>
    /// Reads until the Stop marker. Ids 1 to 4 must arrive as strings; any other type, and any
    /// other id, is skipped so that the following fields still line up.
    /// </summary>
    public void Read(TProtocol iprot)
    {
        iprot.ReadStructBegin();
        while (true)
        {
            TField field = iprot.ReadFieldBegin();
            if (field.Type == TType.Stop)
            {
                break;
            }
            // Matching is by id only, so the lower-case Name strings that Write sets play no part
            // in reading.
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.String)
                    {
                        BtlEnterEffectT1Point = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.String)
                    {
                        BtlEnterEffectT2Point = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 3:
                    if (field.Type == TType.String)
                    {
                        BtlShowtimeEffectPoint = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 4:
                    if (field.Type == TType.String)
                    {
                        BtlEndingEffectPoint = iprot.ReadString();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                // Unknown ids are skipped whole, so extra fields do not break parsing.
                default:
                    TProtocolUtil.Skip(iprot, field.Type);
                    break;
            }
            // Closes each field before the loop reads the next header.
            iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes ids 1 to 4 in order, then the Stop marker that ends Read's loop; the single TField is
    /// refilled before each field.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("StagePointClient"));
        TField field = new TField();
        // The value must be non-null and flagged; a string that was set to null is left out.
        if (BtlEnterEffectT1Point != null && __isset.btlEnterEffectT1Point)
        {
            field.Name = "btlEnterEffectT1Point";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BtlEnterEffectT1Point);
            oprot.WriteFieldEnd();
        }
        if (BtlEnterEffectT2Point != null && __isset.btlEnterEffectT2Point)
        {
            field.Name = "btlEnterEffectT2Point";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BtlEnterEffectT2Point);
            oprot.WriteFieldEnd();
        }
        if (BtlShowtimeEffectPoint != null && __isset.btlShowtimeEffectPoint)
        {
            field.Name = "btlShowtimeEffectPoint";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BtlShowtimeEffectPoint);
            oprot.WriteFieldEnd();
        }
        if (BtlEndingEffectPoint != null && __isset.btlEndingEffectPoint)
        {
            field.Name = "btlEndingEffectPoint";
            field.Type = TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(BtlEndingEffectPoint);
            oprot.WriteFieldEnd();
        }
        // Read's loop ends only on this marker.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every name whether or not it was set; null ones add nothing after the colon.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("StagePointClient(");
        sb.Append("BtlEnterEffectT1Point: ");
        sb.Append(BtlEnterEffectT1Point);
        sb.Append(",BtlEnterEffectT2Point: ");
        sb.Append(BtlEnterEffectT2Point);
        sb.Append(",BtlShowtimeEffectPoint: ");
        sb.Append(BtlShowtimeEffectPoint);
        sb.Append(",BtlEndingEffectPoint: ");
        sb.Append(BtlEndingEffectPoint);
        sb.Append(")");
        return sb.ToString();
    }
}
