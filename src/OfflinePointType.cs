/*
 * Base config: points earned offline.
 */
using Thrift.Protocol;

[System.Serializable]
public class OfflinePointType : TBase
{
    /// <summary>
    /// Backing fields for Thrift fields 1 and 2; set them through the properties so the flags stay
    /// in step.
    /// </summary>
    private int _nMaxPointPerDay;
    private int _nPointToCardRatio;

    /// <summary>
    /// Per-field flags set by the setters; Write sends a field only if its flag is set, so a field
    /// never assigned is left out rather than sent as 0.
    /// </summary>
    public Isset __isset;

    public int nMaxPointPerDay
    {
        get { return _nMaxPointPerDay; }
        // Sets the flag before storing, even when the value equals the current one.
        set
        {
            __isset.nMaxPointPerDay = true;
            _nMaxPointPerDay = value;
        }
    }

    public int nPointToCardRatio
    {
        get { return _nPointToCardRatio; }
        set
        {
            __isset.nPointToCardRatio = true;
            _nPointToCardRatio = value;
        }
    }

    [System.Serializable]
    public struct Isset
    {
        public bool nMaxPointPerDay;
        public bool nPointToCardRatio;
    }

    /// <summary>
    /// Field 1 goes to nMaxPointPerDay and field 2 to nPointToCardRatio, each only if sent as I32;
    /// other IDs or types are skipped. Values not in the stream keep what the object held before.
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
            switch (field.ID)
            {
                case 1:
                    if (field.Type == TType.I32)
                    {
                        nMaxPointPerDay = iprot.ReadI32();
                    }
                    else
                    {
                        TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == TType.I32)
                    {
                        nPointToCardRatio = iprot.ReadI32();
                    }
                    else
                    {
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
    /// Writes nMaxPointPerDay as field 1 and nPointToCardRatio as field 2 when flagged, then the
    /// stop field.
    /// </summary>
    public void Write(TProtocol oprot)
    {
        oprot.WriteStructBegin(new TStruct("OfflinePointType"));
        TField field = new TField();
        if (__isset.nMaxPointPerDay)
        {
            field.Name = "nMaxPointPerDay";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(nMaxPointPerDay);
            oprot.WriteFieldEnd();
        }
        if (__isset.nPointToCardRatio)
        {
            field.Name = "nPointToCardRatio";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(nPointToCardRatio);
            oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows both values regardless of their flags.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("OfflinePointType(");
        sb.Append("nMaxPointPerDay: ");
        sb.Append(nMaxPointPerDay);
        sb.Append(",nPointToCardRatio: ");
        sb.Append(nPointToCardRatio);
        sb.Append(")");
        return sb.ToString();
    }
}
